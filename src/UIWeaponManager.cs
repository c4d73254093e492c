using UnityEngine;

/// <summary>
/// The weapon window of one worker, plus the weapon data. Each worker's weapon is one saved number,
/// where value / 16 is the weapon (evolution 0..19, texts 112..151) and value % 16 its +level.
/// </summary>
public class UIWeaponManager : MonoBehaviour
{
	public int			iWorkerFlowIndex;

	public WorkerManager	_workerManager;

	public GameObject	g_Effect_WeaponUpgrade;

	public UISprite		sprite_WeaponIcon;
	public UILabel		lbl_WeaponName;
	public UILabel		lbl_WeaponDetail;
	public UILabel		lbl_WeaponUpgrade;
	public UILabel		lbl_WeaponDamage;
	public UILabel		lbl_WeaponCriProb;
	public UISprite		sprite_UpgradeOre;
	public UILabel		lbl_UpgradeOre;
	public UILabel		lbl_UpgradeGold;

	/// <summary>
	/// Indexed by flow index 1..15; Global.Awake fills it from the saved values.
	/// </summary>
	public static int[] m_iWorkerWeaponUpValue;

	/// <summary>
	/// Critical rate in percent by weapon evolution: 5 + evolution.
	/// </summary>
	public static int[] GetWeaponCriProb = new int[]
	{ 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };

	/// <summary>
	/// Price of the next upgrade, rows evolution 0..19, columns level 0..15. Ore (of id evolution + 1,
	/// WeaponUpgradeBTN adds 4): 5 x (evolution + 1) x (level + 1). Gold: 500 x (level + 1) x
	/// 2^evolution, from 500 up to about 4.2 billion for the last weapon at +15.
	/// </summary>
	public static int[,] iWorkerWeaponUpPrice_ORE = new int[20, 16];
	public static long[,] iWorkerWeaponUpPrice_GOLD = new long[20, 16];

	static UIWeaponManager()
	{
		for (int i = 0; i < 20; i++)
		{
			for (int j = 0; j < 16; j++)
			{
				iWorkerWeaponUpPrice_ORE[i, j] = 5 * (i + 1) * (j + 1);
				iWorkerWeaponUpPrice_GOLD[i, j] = (500L * (j + 1)) << i;
			}
		}
	}

	public static int			WEAPON_UP_01
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_01"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_01", value); }
	}
	public static int			WEAPON_UP_02
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_02"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_02", value); }
	}
	public static int			WEAPON_UP_03
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_03"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_03", value); }
	}
	public static int			WEAPON_UP_04
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_04"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_04", value); }
	}
	public static int			WEAPON_UP_05
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_05"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_05", value); }
	}
	public static int			WEAPON_UP_06
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_06"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_06", value); }
	}
	public static int			WEAPON_UP_07
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_07"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_07", value); }
	}
	public static int			WEAPON_UP_08
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_08"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_08", value); }
	}
	public static int			WEAPON_UP_09
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_09"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_09", value); }
	}
	public static int			WEAPON_UP_10
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_10"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_10", value); }
	}
	public static int			WEAPON_UP_11
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_11"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_11", value); }
	}
	public static int			WEAPON_UP_12
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_12"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_12", value); }
	}
	public static int			WEAPON_UP_13
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_13"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_13", value); }
	}
	public static int			WEAPON_UP_14
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_14"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_14", value); }
	}
	public static int			WEAPON_UP_15
	{
		get { return EncryptedPlayerPrefs.GetInt("WEAPON_UP_15"); }
		set { EncryptedPlayerPrefs.SetInt("WEAPON_UP_15", value); }
	}

	void OnEnable()
	{
		InitWeapon(iWorkerFlowIndex);
	}

	/// <summary>
	/// Shows the weapon of worker _flowIndex and the price of its next upgrade, and refreshes that
	/// worker's row.
	/// </summary>
	public void InitWeapon(int _flowIndex)
	{
		iWorkerFlowIndex = _flowIndex;
		int iEvolution = GetWorkerWeaponEvolutionLevel(_flowIndex);
		int iLevel = GetWorkerWeaponRealLevel(_flowIndex);

		sprite_WeaponIcon.spriteName = GetWeaponThumbnail(iEvolution + 1);
		lbl_WeaponName.text = Cs_Localization_UITEXT.GetGameText(112 + 2 * iEvolution);
		lbl_WeaponDetail.text = Cs_Localization_UITEXT.GetGameText(113 + 2 * iEvolution);
		lbl_WeaponUpgrade.text = "+" + iLevel;
		lbl_WeaponDamage.text = "" + WorkerInfo.GetDamage(_flowIndex, WorkerManager.GetWorkerEvolutionLevel(_flowIndex) + 1);
		lbl_WeaponCriProb.text = GetWeaponCriProb[iEvolution] + "%";

		// The ore shown is what WeaponUpgradeBTN charges: the table value + 4.
		sprite_UpgradeOre.spriteName = OreManager.GetOreSpriteName(iEvolution + 1);
		lbl_UpgradeOre.text = "x " + Utility.SetComma(iWorkerWeaponUpPrice_ORE[iEvolution, iLevel] + 4);
		lbl_UpgradeGold.text = Utility.SetComma(iWorkerWeaponUpPrice_GOLD[iEvolution, iLevel]);

		_workerManager._WorkerList[_flowIndex - 1].SetUpgradeInfo(WorkerManager.GetWorkerRealLevel(_flowIndex));
	}

	public static void SetWorkerWeaponUpgrade(int _flowIndex, int _value)
	{
		m_iWorkerWeaponUpValue[_flowIndex] = _value;

		switch (_flowIndex)
		{
		case 1:	 WEAPON_UP_01	= _value;	break;
		case 2:	 WEAPON_UP_02	= _value;	break;
		case 3:	 WEAPON_UP_03	= _value;	break;
		case 4:	 WEAPON_UP_04	= _value;	break;
		case 5:	 WEAPON_UP_05	= _value;	break;
		case 6:	 WEAPON_UP_06	= _value;	break;
		case 7:	 WEAPON_UP_07	= _value;	break;
		case 8:	 WEAPON_UP_08	= _value;	break;
		case 9:	 WEAPON_UP_09	= _value;	break;
		case 10:  WEAPON_UP_10	= _value;	break;
		case 11:  WEAPON_UP_11	= _value;	break;
		case 12:  WEAPON_UP_12	= _value;	break;
		case 13:  WEAPON_UP_13	= _value;	break;
		case 14:  WEAPON_UP_14	= _value;	break;
		case 15:  WEAPON_UP_15	= _value;	break;
		}
	}

	public static int GetWorkerWeaponUpgrade(int _flowIndex)
	{
		switch (_flowIndex)
		{
		case 1:	  return WEAPON_UP_01;
		case 2:	  return WEAPON_UP_02;
		case 3:	  return WEAPON_UP_03;
		case 4:	  return WEAPON_UP_04;
		case 5:	  return WEAPON_UP_05;
		case 6:	  return WEAPON_UP_06;
		case 7:	  return WEAPON_UP_07;
		case 8:	  return WEAPON_UP_08;
		case 9:	  return WEAPON_UP_09;
		case 10:   return WEAPON_UP_10;
		case 11:   return WEAPON_UP_11;
		case 12:   return WEAPON_UP_12;
		case 13:   return WEAPON_UP_13;
		case 14:   return WEAPON_UP_14;
		case 15:   return WEAPON_UP_15;
		default : return 0;
		}
	}

	public static int GetWorkerWeaponEvolutionLevel(int _flowIndex)
	{
		// There are 20 weapons, so anything at or above 16 * 19 stays at evolution 19.
		if (m_iWorkerWeaponUpValue[_flowIndex] >= 16 * 19) return 19;
		return m_iWorkerWeaponUpValue[_flowIndex] / 16;
	}

	public static int GetWorkerWeaponRealLevel(int _flowIndex)
	{
		return m_iWorkerWeaponUpValue[_flowIndex] % 16;
	}

	/// <summary>
	/// Weapon bonus to a worker's damage for weapon _evolution at +_level: (evolution + 1) x
	/// (16 x evolution + level), rising with each upgrade, 0 before the first upgrade and 6,380 for
	/// the last weapon at +15.
	/// </summary>
	public static int GetWeaponDamage(int _evolution, int _level)
	{
		return (_evolution + 1) * (16 * _evolution + _level);
	}

	/// <summary>
	/// Sprite of weapon 1..20, the swords BossManager names.
	/// </summary>
	public static string GetWeaponThumbnail(int _weapon)
	{
		return BossManager.getWeaponSpritetName(_weapon);
	}
}
