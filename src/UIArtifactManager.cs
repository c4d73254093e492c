/*
 * Holds the artifact state as static arrays indexed by artifact number 1 to 15: levels, computed
 * ability values and the owned count. It also has lookups that turn an artifact number into a
 * name, sprite, detail text and upgrade prices. Levels live in m_iArtifactLevel for fast reads and
 * are mirrored to EncryptedPlayerPrefs through SetArtifactLevel. InitArtifactList rebuilds the
 * visible list, the owned-artifact index list in UIArtifactBuyBTN and the next buy price from the
 * cached levels. Any change to a level must therefore be followed by InitArtifactList before the
 * UI shows it.
 */
using UnityEngine;

public class UIArtifactManager : MonoBehaviour {

    #region STATIC VALUE

    /// <summary>  보유한 유물 개수  </summary>
    public static int m_iArtifactEnableCount = 0;

	/// <summary>  유물 능력치  </summary>
	public static float[] m_fArtifactAbilityValue = new float[15+1];

    /// <summary>  유물별 레벨당 능력치  </summary>
    public static float[] fArtifactAbilValue = new float[15] {3f, 2f, 1f, 2f, 3f, 3f, 0.5f, 3f, 1f, 1f, 5f, 4f, 3f, 1f, 1f };

	/// <summary>  유물 소환비용  </summary>
    public static int[] iCoreBuyPrice = new int[15] { 15, 30, 60, 100, 150, 210, 280, 360, 450, 550, 660, 780, 910, 1050, 1200 };
	
	/// <summary>  유물 레벨  </summary>
    public static int[] m_iArtifactLevel = new int[15 + 1];

    #endregion

    /// <summary>  게임 메니저  </summary>
    public Game _gameManager;
	
	/// <summary>  구매 비용  </summary>
	public UILabel lbl_BuyPrice;
	
	/// <summary>  유물 리스트 생성 그리드  </summary>
	public UIGrid _uiArtifactListGrid;
	
	/// <summary>  유물 리스트 UI  </summary>
	public UIArtifactList[] _uiArtifactList = new UIArtifactList[15];


	/// <summary>  유물 능력치 계산  </summary>
	public static void InitArtifactAbilityData(int _index)
	{
        // Valid only for indices 1 to 15. m_fArtifactAbilityValue and m_iArtifactLevel are sized
        // 16 and used 1-based, while fArtifactAbilValue has 15 entries and is used 0-based, hence
        // the minus one. For example, artifact 7 at level 4 gives 4 * 0.5 = 2.
        m_fArtifactAbilityValue[_index] = m_iArtifactLevel[_index] * fArtifactAbilValue[_index - 1];
	}
	
    /// <summary> 유물의 능력치 스트링 </summary>
	public static string GetArtifactDetail(int index, int _value)
	{
        // An index outside 1 to 15 matches no case and returns this empty string.
        string str_Artifact = string.Empty;

		// Each case passes level times per-level value into a text whose id is 213 + 2 * index, so
		// index 1 uses 215 and index 15 uses 243. The matching name ids in GetArtifactName sit one
		// below, at 212 + 2 * index.
		switch(index)
		{
        case 1:
            //황금 손
            str_Artifact = Cs_Localization_UITEXT.GetGameText(215, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 2:
            //날카로운 검
            str_Artifact = Cs_Localization_UITEXT.GetGameText(217, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 3:
            //왕관
            str_Artifact = Cs_Localization_UITEXT.GetGameText(219, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 4:
            //가방
            str_Artifact = Cs_Localization_UITEXT.GetGameText(221, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 5:
            //졸지는 악마
            str_Artifact = Cs_Localization_UITEXT.GetGameText(223, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 6:
            //고대 유적
            str_Artifact = Cs_Localization_UITEXT.GetGameText(225, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        // Artifact 7 gains 0.5 per level, so its value is formatted with "F1" to keep one decimal.
        // Level 3 shows "1.5" and level 4 shows "2.0". The other artifacts step by whole numbers,
        // so their default format shows no fraction.
        case 7:
            //파괴된 제단
            str_Artifact = Cs_Localization_UITEXT.GetGameText(227, (_value * fArtifactAbilValue[index - 1]).ToString("F1"));
            break;
        case 8:
            //이상한 돌
            str_Artifact = Cs_Localization_UITEXT.GetGameText(229, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 9:
            //빛나는 돌기
            str_Artifact = Cs_Localization_UITEXT.GetGameText(231, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 10:
            //운석
            str_Artifact = Cs_Localization_UITEXT.GetGameText(233, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 11:
            //악취 나는 늪
            str_Artifact = Cs_Localization_UITEXT.GetGameText(235, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 12:
            //분수대
            str_Artifact = Cs_Localization_UITEXT.GetGameText(237, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 13:
            //고급 천막
            str_Artifact = Cs_Localization_UITEXT.GetGameText(239, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 14:
            //살육자의 가방
            str_Artifact = Cs_Localization_UITEXT.GetGameText(241, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        case 15:
            //신비한 정
            str_Artifact = Cs_Localization_UITEXT.GetGameText(243, (_value * fArtifactAbilValue[index - 1]).ToString());
            break;
        }
		
		return str_Artifact;
	}
	
	/// <summary> 유물 이름 </summary>
	public static string GetArtifactName(int index)
    {
        // Indices outside 1 to 15 fall through to the empty string below.
        switch (index)
        {
            case 1:
                //황금 손
                return Cs_Localization_UITEXT.GetGameText(214);
            case 2:
                //날카로운 검
                return Cs_Localization_UITEXT.GetGameText(216);
            case 3:
                //왕관
                return Cs_Localization_UITEXT.GetGameText(218);
            case 4:
                //가방
                return Cs_Localization_UITEXT.GetGameText(220);
            case 5:
                //졸지는 악마
                return Cs_Localization_UITEXT.GetGameText(222);
            case 6:
                //고대 유적
                return Cs_Localization_UITEXT.GetGameText(224);
            case 7:
                //파괴된 제단
                return Cs_Localization_UITEXT.GetGameText(226);
            case 8:
                //이상한 돌
                return Cs_Localization_UITEXT.GetGameText(228);
            case 9:
                //빛나는 돌기
                return Cs_Localization_UITEXT.GetGameText(230);
            case 10:
                //운석
                return Cs_Localization_UITEXT.GetGameText(232);
            case 11:
                //악취 나는 늪
                return Cs_Localization_UITEXT.GetGameText(234);
            case 12:
                //분수대
                return Cs_Localization_UITEXT.GetGameText(236);
            case 13:
                //고급 천막
                return Cs_Localization_UITEXT.GetGameText(238);
            case 14:
                //살육자의 가방
                return Cs_Localization_UITEXT.GetGameText(240);
            case 15:
                //신비한 정
                return Cs_Localization_UITEXT.GetGameText(242);
        }
        return string.Empty;
	}
	
	/// <summary> 유물 스프라이트 이름 </summary>
	public static string GetArtifactSpriteName(int index)
	{
		// Sprite names follow "artifact_" plus the two-digit index; any other index gives an empty
		// name.
		switch(index)
		{
            case 1:
                //황금 손
                return "artifact_01";
            case 2:
                //날카로운 검
                return "artifact_02";
            case 3:
                //왕관
                return "artifact_03";
            case 4:
                //가방
                return "artifact_04";
            case 5:
                //졸지는 악마
                return "artifact_05";
            case 6:
                //고대 유적
                return "artifact_06";
            case 7:
                //파괴된 제단
                return "artifact_07";
            case 8:
                //이상한 돌
                return "artifact_08";
            case 9:
                //빛나는 돌기
                return "artifact_09";
            case 10:
                //운석
                return "artifact_10";
            case 11:
                //악취 나는 늪
                return "artifact_11";
            case 12:
                //분수대
                return "artifact_12";
            case 13:
                //고급 천막
                return "artifact_13";
            case 14:
                //살육자의 가방
                return "artifact_14";
            case 15:
                //신비한 정
                return "artifact_15";
		}
		
		return string.Empty;
	}

    /// <summary>
    /// Building the list in Awake means the rows and buy price reflect the cached levels before the
    /// panel's first frame.
    /// </summary>
    void Awake()
    {
        InitArtifactList();
    }

    /// <summary>  유물 리스트 초기화  </summary>
    public void InitArtifactList()
    {
        //초기화
        m_iArtifactEnableCount = 0;
        // The list is cleared before refilling so repeated calls do not duplicate indices. After
        // the loop it holds each owned artifact number once, in ascending order.
        UIArtifactBuyBTN.ArtifactRandValue.Clear();

        //보유하고 있는 유물 리스트 생성
        for (int i = 0; i < 15; i++)
        {
            //전투력 초기화
            if (m_iArtifactLevel[i + 1] > 0)
            {
                // An artifact counts as owned when its level is above zero. Rows for artifacts at
                // level zero are not touched here, so they keep whatever active state they already
                // had.
                UIArtifactBuyBTN.ArtifactRandValue.Add(i + 1);
                m_iArtifactEnableCount += 1;
                _uiArtifactList[i].gameObject.SetActive(true);
                // Row i in _uiArtifactList shows artifact i + 1, so the inspector order of the 15
                // rows must match artifact numbers 1 to 15.
                _uiArtifactList[i].InitList(i + 1);
                // The ability value is recomputed only for owned artifacts. An artifact whose
                // level is zero keeps its previous value in m_fArtifactAbilityValue.
                InitArtifactAbilityData(i + 1);
            }
        }

        //구매비용 초기화
        if (m_iArtifactEnableCount > 14)
        {
            // With all 15 owned there is no next price, because iCoreBuyPrice has indices only up
            // to 14.
            lbl_BuyPrice.text = "MAX";
        }
        else
        {
            // The owned count indexes the next price directly, so owning 3 artifacts shows
            // iCoreBuyPrice[3] = 100.
            lbl_BuyPrice.text = Utility.SetComma(iCoreBuyPrice[m_iArtifactEnableCount]);
        }

        //리스트 UI 정렬
        _uiArtifactListGrid.Reposition();
    }
	
	/// <summary> 유물 업그레이드 비용 Gold 계산 </summary>
	public static int GetArtifactUpgradePrice_GOLD(int Index, int _Lv)
	{
		int iPrice = 0;
		
		// Three cost tiers by artifact number, each computing (level * base) raised to an exponent
		// plus a flat fee. Artifact 1 at level 1 costs 18^3 + 1400 = 7232, and at level 2 costs
		// 36^3 + 1400 = 48056. The cast truncates toward zero. An index outside 1 to 15 returns 0.
		// At level 25 the largest tier-3 value is about 2.4e8, which is still within int range.
		if(Index == 1 || Index == 3 || Index == 4 || Index == 6 || Index == 8 || Index == 11)
		{
			//1.	유물 1,3,4,6,8,11
			iPrice = (int)Mathf.Pow(_Lv * 18f, 3f) + 1400;
		}
		else if(Index == 2 || Index == 5 || Index == 7 || Index == 9 || Index == 10 || Index == 12 || Index == 13)
		{
			//2.	유물 2,5,7,9,10,12,13
			iPrice = (int)Mathf.Pow(_Lv * 20f, 3.03f) + 2200;
		}
		else if(Index == 14 || Index == 15)
		{
			//3.	유물 14,15
			iPrice = (int)Mathf.Pow(_Lv * 22f, 3.06f) + 3200;
		}
		
		return iPrice;
	}
	
	/// <summary> 유물 업그레이드 비용 DemonEyeP 계산 </summary>
	public static int GetArtifactUpgradePrice_DEMONEYE(int Index, int _Lv)
	{
		int iPrice = 0;
		
		// Same tiers as the gold price but with smaller exponents. Artifact 1 at level 1 costs
		// (int)(2^1.8) + 2 = 3 + 2 = 5, and at level 0 only the flat 2. An index outside 1 to 15
		// returns 0.
		if(Index == 1 || Index == 3 || Index == 4 || Index == 6 || Index == 8 || Index == 11)
		{
			//1.	유물 1,3,4,6,8,11
			iPrice = (int)Mathf.Pow(_Lv * 2f, 1.8f) + 2;
		}
		else if(Index == 2 || Index == 5 || Index == 7 || Index == 9 || Index == 10 || Index == 12 || Index == 13)
		{
			//2.	유물 2,5,7,9,10,12,13
			iPrice = (int)Mathf.Pow(_Lv * 2f, 1.87f) + 4;
		}
		else if(Index == 14 || Index == 15)
		{
			//3.	유물 14,15
			iPrice = (int)Mathf.Pow(_Lv * 2f, 1.95f) + 6;
		}
		
		return iPrice;
	}

	#region EncryptedPlayerPrefs
	
	/// <summary>
	/// Each of the 15 properties reads and writes one artifact's level in EncryptedPlayerPrefs
	/// under a key named after the property. The only difference between them is the two-digit
	/// number in the key.
	/// </summary>
	public static int ARTIFACT_LEVEL_01
	{
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_01", value);}
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_01");}
	}

	public static int ARTIFACT_LEVEL_02
	{
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_02");}
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_02", value);}
	}

	public static int ARTIFACT_LEVEL_03
	{
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_03", value);}
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_03");}
	}

	public static int ARTIFACT_LEVEL_04
	{
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_04", value);}
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_04");}
	}

	public static int ARTIFACT_LEVEL_05
	{
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_05", value);}
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_05");}
	}

	public static int ARTIFACT_LEVEL_06
	{
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_06", value);}
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_06");}
	}

	public static int ARTIFACT_LEVEL_07
	{
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_07", value);}
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_07");}
	}

	public static int ARTIFACT_LEVEL_08
	{
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_08", value);}
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_08");}
	}

	public static int ARTIFACT_LEVEL_09
	{
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_09", value);}
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_09");}
	}

	public static int ARTIFACT_LEVEL_10
	{
		set{EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_10", value);}
		get{return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_10");}
	}

    public static int ARTIFACT_LEVEL_11
    {
        set { EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_11", value); }
        get { return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_11"); }
    }

    public static int ARTIFACT_LEVEL_12
    {
        set { EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_12", value); }
        get { return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_12"); }
    }

    public static int ARTIFACT_LEVEL_13
    {
        set { EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_13", value); }
        get { return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_13"); }
    }

    public static int ARTIFACT_LEVEL_14
    {
        set { EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_14", value); }
        get { return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_14"); }
    }

    public static int ARTIFACT_LEVEL_15
    {
        set { EncryptedPlayerPrefs.SetInt("ARTIFACT_LEVEL_15", value); }
        get { return EncryptedPlayerPrefs.GetInt("ARTIFACT_LEVEL_15"); }
    }

    public static void SetArtifactLevel(int _index, int _value)
    {
        // The cached array is updated first so UI reads see the new level immediately. Index 0 is
        // written to the array but matches no case, so it is never persisted.
        m_iArtifactLevel[_index] = _value;

        switch(_index)
        {
            case 1: ARTIFACT_LEVEL_01 = _value; break;
            case 2: ARTIFACT_LEVEL_02 = _value; break;
            case 3: ARTIFACT_LEVEL_03 = _value; break;
            case 4: ARTIFACT_LEVEL_04 = _value; break;
            case 5: ARTIFACT_LEVEL_05 = _value; break;
            case 6: ARTIFACT_LEVEL_06 = _value; break;
            case 7: ARTIFACT_LEVEL_07 = _value; break;
            case 8: ARTIFACT_LEVEL_08 = _value; break;
            case 9: ARTIFACT_LEVEL_09 = _value; break;
            case 10: ARTIFACT_LEVEL_10 = _value; break;
            case 11: ARTIFACT_LEVEL_11 = _value; break;
            case 12: ARTIFACT_LEVEL_12 = _value; break;
            case 13: ARTIFACT_LEVEL_13 = _value; break;
            case 14: ARTIFACT_LEVEL_14 = _value; break;
            case 15: ARTIFACT_LEVEL_15 = _value; break;
        }
    }

    /// <summary>
    /// Reads the persisted value directly rather than the cached m_iArtifactLevel. Indices outside
    /// 1 to 15 give 0.
    /// </summary>
    public static int GetArtifactLevel(int _index)
    {
        switch (_index)
        {
            case 1: return ARTIFACT_LEVEL_01;
            case 2: return ARTIFACT_LEVEL_02;
            case 3: return ARTIFACT_LEVEL_03;
            case 4: return ARTIFACT_LEVEL_04;
            case 5: return ARTIFACT_LEVEL_05;
            case 6: return ARTIFACT_LEVEL_06;
            case 7: return ARTIFACT_LEVEL_07;
            case 8: return ARTIFACT_LEVEL_08;
            case 9: return ARTIFACT_LEVEL_09;
            case 10: return ARTIFACT_LEVEL_10;
            case 11: return ARTIFACT_LEVEL_11;
            case 12: return ARTIFACT_LEVEL_12;
            case 13: return ARTIFACT_LEVEL_13;
            case 14: return ARTIFACT_LEVEL_14;
            case 15: return ARTIFACT_LEVEL_15;
        }

        //없음
        return 0;
    }

	#endregion
}
