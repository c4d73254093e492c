/*
 * Holds craft progress for craft indexes 1 to 20 and fills in the completion panel. Each index has
 * its own static property that reads or writes an int through EncryptedPlayerPrefs under a key of
 * CRAFT_FLAG_ plus the two-digit index. SetCraftState and GetCraftState map an index to the
 * matching property; the shown callers write 1 on success and treat any value above 0 as finished.
 * InitCraftComplete reads CraftPaper.m_iSelectCraftIndex, so that value must be set before the
 * panel is built.
 */
using UnityEngine;

public class CraftManager : MonoBehaviour {

	public GameObject g_UICraftComplete;
	public UILabel lbl_CraftCompleteTitle,lbl_CompleteName,lbl_CompleteDetail;
	public UISprite sprite_CompleteIcon;
	public GameObject[] g_CraftPaper  = new GameObject[20];
	public GameObject[] g_Craftpaper_Complete = new GameObject[20];

	/// <summary>
	/// Activates the completion panel and fills its title, icon, name and detail from OreManager
	/// for the selected craft index.
	/// </summary>
	public void InitCraftComplete()
	{
		g_UICraftComplete.SetActive(true);
		lbl_CraftCompleteTitle.text = OreManager.str_OreTitle(CraftPaper.m_iSelectCraftIndex)+" 개발 가능!";
		sprite_CompleteIcon.spriteName = OreManager.GetOreSpriteName(CraftPaper.m_iSelectCraftIndex+1);
		lbl_CompleteName.text = OreManager.str_OreTitle(CraftPaper.m_iSelectCraftIndex);
		// The bracketed hex values are NGUI inline color tags; each [ffffff] returns to the base
		// color after a highlighted phrase, and \n breaks the line.
		lbl_CompleteDetail.text = "[A5DA2B]광물변경[ffffff]이나 [A5DA2B]새로운 층[ffffff]에서\n[FFAE00]"+OreManager.str_OreTitle(CraftPaper.m_iSelectCraftIndex)+" 개발[ffffff]이 가능해졌습니다!";
	}

	/// <summary>
	/// Writes flag to the property matching index; an index outside 1 to 20 matches no case and
	/// nothing is stored.
	/// </summary>
	public static void SetCraftState(int index,int flag)
	{
		switch(index)
		{
		case 1:
			CRAFT_FLAG_01 = flag;
			break;
		case 2:
			CRAFT_FLAG_02 = flag;
			break;
		case 3:
			CRAFT_FLAG_03 = flag;
			break;
		case 4:
			CRAFT_FLAG_04 = flag;
			break;
		case 5:
			CRAFT_FLAG_05 = flag;
			break;
		case 6:
			CRAFT_FLAG_06 = flag;
			break;
		case 7:
			CRAFT_FLAG_07 = flag;
			break;
		case 8:
			CRAFT_FLAG_08 = flag;
			break;
		case 9:
			CRAFT_FLAG_09 = flag;
			break;
		case 10:
			CRAFT_FLAG_10 = flag;
			break;
		case 11:
			CRAFT_FLAG_11 = flag;
			break;
		case 12:
			CRAFT_FLAG_12 = flag;
			break;
		case 13:
			CRAFT_FLAG_13 = flag;
			break;
		case 14:
			CRAFT_FLAG_14 = flag;
			break;
		case 15:
			CRAFT_FLAG_15 = flag;
			break;
		case 16:
			CRAFT_FLAG_16 = flag;
			break;
		case 17:
			CRAFT_FLAG_17 = flag;
			break;
		case 18:
			CRAFT_FLAG_18 = flag;
			break;
		case 19:
			CRAFT_FLAG_19 = flag;
			break;
		case 20:
			CRAFT_FLAG_20 = flag;
			break;
		}
	}

	/// <summary>
	/// Mirrors SetCraftState; an index outside 1 to 20 returns 0, which CraftSelect's check for a
	/// value above 0 reads as not yet crafted.
	/// </summary>
	public static int GetCraftState(int index)
	{
		switch(index)
		{
		case 1:
			return CRAFT_FLAG_01;
		case 2:
			return CRAFT_FLAG_02;
		case 3:
			return CRAFT_FLAG_03;
		case 4:
			return CRAFT_FLAG_04;
		case 5:
			return CRAFT_FLAG_05;
		case 6:
			return CRAFT_FLAG_06;
		case 7:
			return CRAFT_FLAG_07;
		case 8:
			return CRAFT_FLAG_08;
		case 9:
			return CRAFT_FLAG_09;
		case 10:
			return CRAFT_FLAG_10;
		case 11:
			return CRAFT_FLAG_11;
		case 12:
			return CRAFT_FLAG_12;
		case 13:
			return CRAFT_FLAG_13;
		case 14:
			return CRAFT_FLAG_14;
		case 15:
			return CRAFT_FLAG_15;
		case 16:
			return CRAFT_FLAG_16;
		case 17:
			return CRAFT_FLAG_17;
		case 18:
			return CRAFT_FLAG_18;
		case 19:
			return CRAFT_FLAG_19;
		case 20:
			return CRAFT_FLAG_20;
		}
		return 0;
	}

	//Craft :01
	public static int CRAFT_FLAG_01
	{
		get
		{
			// Nothing is cached in this class: every get and set calls EncryptedPlayerPrefs with
			// the key, and properties 02 to 20 follow the same pattern with their own keys.
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_01");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_01",value);
		}
	}
	
	//Craft :02
	public static int CRAFT_FLAG_02
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_02");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_02",value);
		}
	}
	
	//Craft : 03
	public static int CRAFT_FLAG_03
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_03");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_03",value);
		}
	}
	
	//Craft : 04
	public static int CRAFT_FLAG_04
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_04");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_04",value);
		}
	}
	
	//Craft : 05
	public static int CRAFT_FLAG_05
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_05");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_05",value);
		}
	}
	
	//Craft : 06
	public static int CRAFT_FLAG_06
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_06");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_06",value);
		}
	}
	
	//Craft : 07
	public static int CRAFT_FLAG_07
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_07");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_07",value);
		}
	}
	
	//Craft : 08
	public static int CRAFT_FLAG_08
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_08");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_08",value);
		}
	}
	
	//Craft : 09
	public static int CRAFT_FLAG_09
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_09");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_09",value);
		}
	}
	
	//Craft : 10
	public static int CRAFT_FLAG_10
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_10");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_10",value);
		}
	}
	
	//Craft : 11
	public static int CRAFT_FLAG_11
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_11");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_11",value);
		}
	}
	
	//Craft : 12
	public static int CRAFT_FLAG_12
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_12");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_12",value);
		}
	}
	
	//Craft : 13
	public static int CRAFT_FLAG_13
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_13");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_13",value);
		}
	}
	
	//Craft : 14
	public static int CRAFT_FLAG_14
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_14");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_14",value);
		}
	}
	
	//Craft : 15
	public static int CRAFT_FLAG_15
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_15");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_15",value);
		}
	}
	
	//Craft : 16
	public static int CRAFT_FLAG_16
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_16");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_16",value);
		}
	}
	
	//Craft : 17
	public static int CRAFT_FLAG_17
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_17");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_17",value);
		}
	}
	
	//Craft : 18
	public static int CRAFT_FLAG_18
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_18");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_18",value);
		}
	}
	
	//Craft : 19
	public static int CRAFT_FLAG_19
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_19");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_19",value);
		}
	}
	
	//Craft : 20
	public static int CRAFT_FLAG_20
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("CRAFT_FLAG_20");
		}
		set{
			
			EncryptedPlayerPrefs.SetInt("CRAFT_FLAG_20",value);
		}
	}
}
