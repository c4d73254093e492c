/*
 * Drives the mine's ore panel: it mirrors OreManager's per-ore counts into list rows with their
 * sale value, shows the cart's current load against a capacity derived from the upgrade level, and
 * shows the next capacity and the upgrade cost. Per-ore auto-sell and lock flags are kept in
 * encrypted preferences under one key per ore and mirrored in static arrays indexed by ore id 1 to
 * 20. Awake caches the stored levels, OnEnable rebuilds the whole panel through InitMineList, and
 * UpdateMineList or UpdateOneMineList refresh counts after ore changes, as UIOreSellBTN does after
 * each sale.
 */
using UnityEngine;

public class UIMineManager : MonoBehaviour
{
	/// <summary>
	/// Cached copy of LOADAGE_LEVEL, filled in Awake; GetLoageUpgradePrice and InitMineList read
	/// this field rather than the stored preference, so a value written only to LOADAGE_LEVEL is
	/// not seen by this class until Awake runs again.
	/// </summary>
	public static int m_iLoadAgeLevel = 0;

	/// <summary>
	/// Cached copy of MINE_FLOOR_LEVEL, filled in Awake.
	/// </summary>
	public static int m_iMineFloorLevel = 0;

	/// <summary>
	/// Shows the capacity for the current level; set only in InitMineList.
	/// </summary>
	public UILabel lbl_MaxLoadage;

	/// <summary>
	/// Shows the summed count of all 20 ore slots; UpdateOneMineList refreshes it only when asked
	/// to refresh everything.
	/// </summary>
	public UILabel lbl_CurrentLoadage;

	public UILabel lbl_NextLoadage;

	/// <summary>
	/// Shows the price from GetLoageUpgradePrice.
	/// </summary>
	public UILabel lbl_UpgradeGold;

	public UILabel lbl_MineFloorUpgradeTitle;

	public UILabel lbl_MineFloorUpgradePrice;

	public GameObject g_UIMineManager;

	public GameObject g_UIOreAllSellBTN;

	/// <summary>
	/// Its iCollectIndex sets how many ore rows InitMineList activates.
	/// </summary>
	public MineManager _mineManager;

	public GameObject[] g_OreCart = new GameObject[5];

	/// <summary>
	/// Row k shows ore id k+1: its count comes from OreManager.m_iCurrentOre[k+1] and its price
	/// from OreManager.l_OreSellPrice[k].
	/// </summary>
	public UIOreList[] _oreList = new UIOreList[20];

	/// <summary>
	/// Zero-based mirror of OreManager.m_iCurrentOre[1..20], so slot i holds ore id i+1; it is
	/// refilled before every total so the sum never uses stale counts.
	/// </summary>
	public static int[] iOreCount = new int[20];

	/// <summary>
	/// Indexed directly by ore id 1 to 20, hence 21 slots; InitMineList fills slot 0 with 0 because
	/// GetAutoSellState returns 0 for any id outside 1 to 20.
	/// </summary>
	public static int[] m_iOreAutoSellState = new int[21];

	/// <summary>
	/// Same layout as the auto-sell array; UIOreSellBTN skips any ore whose entry here is above 0
	/// when selling everything.
	/// </summary>
	public static int[] m_iOreLockState = new int[21];

	/// <summary>
	/// Cart capacity for a level: 300 + Level^2.2 * 380, truncated. Level 0 gives 300, level 1
	/// gives 680, level 2 gives about 2,046.
	/// </summary>
	public static int GetMaxLoageValue(int Level)
	{
		return (int)(300f + Mathf.Pow(Level, 2.2f) * 380f);
	}

	/// <summary>
	/// Price to reach the next level, using the cached m_iLoadAgeLevel plus one: level 0 gives 350
	/// + 1 * 420 = 770, level 1 gives 350 + 2^2.5 * 420, about 2,725, and level 2 about 6,897. The
	/// int cast truncates the float result.
	/// </summary>
	public static int GetLoageUpgradePrice()
	{
		return (int)(350f + Mathf.Pow(UIMineManager.m_iLoadAgeLevel + 1f, 2.5f) * 420f);
	}

	/// <summary>
	/// Copies the stored levels into the static caches before InitMineList reads them; Unity runs
	/// Awake before the first OnEnable of the same object.
	/// </summary>
	void Awake()
	{
		UIMineManager.m_iMineFloorLevel = UIMineManager.MINE_FLOOR_LEVEL;
		UIMineManager.m_iLoadAgeLevel = UIMineManager.LOADAGE_LEVEL;
	}

	/// <summary>
	/// Rebuilds every label and row each time the panel is enabled, so values that changed while it
	/// was hidden show on reopening.
	/// </summary>
	void OnEnable()
	{
		this.InitMineList();
	}

	/// <summary>
	/// Refreshes one row for a 1-based ore id; ids of 0 or below are ignored. The row is
	/// _oreList[index - 1] and its price uses l_OreSellPrice[index - 1], while the count uses
	/// m_iCurrentOre[index]. With bAllReflash the load total is first recomputed from all 20 slots.
	/// Example: id 3 holding 12 ores priced 5 shows "x 12" and 60 in row 2.
	/// </summary>
	public void UpdateOneMineList(int index, bool bAllReflash)
	{
		if (index <= 0)
		{
			return;
		}
		int iOreTotalCount = 0;
		if (bAllReflash)
		{
			for (int i = 0; i < UIMineManager.iOreCount.Length; i++)
			{
				UIMineManager.iOreCount[i] = OreManager.m_iCurrentOre[i + 1];
				iOreTotalCount += UIMineManager.iOreCount[i];
			}
			this.lbl_CurrentLoadage.text = Utility.SetComma(iOreTotalCount);
		}
		this._oreList[index - 1].lbl_OreCount.text = "x " + Utility.SetComma(OreManager.m_iCurrentOre[index]);
		this._oreList[index - 1].lbl_OrePrice.text = Utility.SetComma(OreManager.m_iCurrentOre[index] * OreManager.l_OreSellPrice[index - 1]);
	}

	/// <summary>
	/// Refreshes the load total and every visible row. The total always sums 20 slots while rows
	/// run to Global.CURRENT_MAX_ORE, so that value must not exceed the 20 rows in _oreList.
	/// </summary>
	public void UpdateMineList()
	{
		int iOreTotalCount = 0;
		for (int i = 0; i < UIMineManager.iOreCount.Length; i++)
		{
			UIMineManager.iOreCount[i] = OreManager.m_iCurrentOre[i + 1];
			iOreTotalCount += UIMineManager.iOreCount[i];
		}
		this.lbl_CurrentLoadage.text = Utility.SetComma(iOreTotalCount);
		for (int j = 0; j < Global.CURRENT_MAX_ORE; j++)
		{
			this._oreList[j].lbl_OreCount.text = "x " + Utility.SetComma(OreManager.m_iCurrentOre[j + 1]);
			this._oreList[j].lbl_OrePrice.text = Utility.SetComma(OreManager.m_iCurrentOre[j + 1] * OreManager.l_OreSellPrice[j]);
		}
	}

	/// <summary>
	/// Full rebuild: reloads both flag arrays from preferences, recomputes the load total, sets the
	/// capacity, next-capacity and upgrade-price labels from the cached level, fills rows up to
	/// Global.CURRENT_MAX_ORE, then activates the first iCollectIndex rows. Rows beyond that count
	/// are not deactivated here and keep whatever active state they had.
	/// </summary>
	public void InitMineList()
	{
		int iOreTotalCount = 0;
		// Both flag arrays have 21 slots, so one loop fills both.
		for (int i = 0; i < UIMineManager.m_iOreAutoSellState.Length; i++)
		{
			UIMineManager.m_iOreAutoSellState[i] = UIMineManager.GetAutoSellState(i);
			UIMineManager.m_iOreLockState[i] = UIMineManager.GetOreLocklState(i);
		}
		for (int j = 0; j < UIMineManager.iOreCount.Length; j++)
		{
			UIMineManager.iOreCount[j] = OreManager.m_iCurrentOre[j + 1];
			iOreTotalCount += UIMineManager.iOreCount[j];
		}
		// Capacity comes from the cached level; at level 0 this label shows 300 and the next-level
		// label shows 680.
		this.lbl_MaxLoadage.text = Utility.SetComma(UIMineManager.GetMaxLoageValue(UIMineManager.m_iLoadAgeLevel));
		this.lbl_CurrentLoadage.text = Utility.SetComma(iOreTotalCount);
		this.lbl_NextLoadage.text = Cs_Localization_UITEXT.GetGameText(14) + " : " + Utility.SetComma(UIMineManager.GetMaxLoageValue(UIMineManager.m_iLoadAgeLevel + 1));
		this.lbl_UpgradeGold.text = Utility.SetComma(UIMineManager.GetLoageUpgradePrice());
		for (int k = 0; k < Global.CURRENT_MAX_ORE; k++)
		{
			this._oreList[k].lbl_OreCount.text = "x " + Utility.SetComma(OreManager.m_iCurrentOre[k + 1]);
			this._oreList[k].lbl_OrePrice.text = Utility.SetComma(OreManager.m_iCurrentOre[k + 1] * OreManager.l_OreSellPrice[k]);
		}
		// iCollectIndex must not exceed 20, the length of _oreList.
		for (int l = 0; l < this._mineManager.iCollectIndex; l++)
		{
			this._oreList[l].gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Stores a flag for ore id 1 to 20 in both the static array and its own preference key,
	/// keeping the two in step. Ids of 0 or below are ignored; above 20 the array write throws
	/// before any preference is touched, since the array has 21 slots.
	/// </summary>
	public static void SetAutoSellState(int _index, int _state)
	{
		if (_index <= 0)
		{
			return;
		}
		UIMineManager.m_iOreAutoSellState[_index] = _state;
		switch (_index)
		{
		case 1:
			UIMineManager.ORE_ATSELL_STATE_01 = _state;
			break;
		case 2:
			UIMineManager.ORE_ATSELL_STATE_02 = _state;
			break;
		case 3:
			UIMineManager.ORE_ATSELL_STATE_03 = _state;
			break;
		case 4:
			UIMineManager.ORE_ATSELL_STATE_04 = _state;
			break;
		case 5:
			UIMineManager.ORE_ATSELL_STATE_05 = _state;
			break;
		case 6:
			UIMineManager.ORE_ATSELL_STATE_06 = _state;
			break;
		case 7:
			UIMineManager.ORE_ATSELL_STATE_07 = _state;
			break;
		case 8:
			UIMineManager.ORE_ATSELL_STATE_08 = _state;
			break;
		case 9:
			UIMineManager.ORE_ATSELL_STATE_09 = _state;
			break;
		case 10:
			UIMineManager.ORE_ATSELL_STATE_10 = _state;
			break;
		case 11:
			UIMineManager.ORE_ATSELL_STATE_11 = _state;
			break;
		case 12:
			UIMineManager.ORE_ATSELL_STATE_12 = _state;
			break;
		case 13:
			UIMineManager.ORE_ATSELL_STATE_13 = _state;
			break;
		case 14:
			UIMineManager.ORE_ATSELL_STATE_14 = _state;
			break;
		case 15:
			UIMineManager.ORE_ATSELL_STATE_15 = _state;
			break;
		case 16:
			UIMineManager.ORE_ATSELL_STATE_16 = _state;
			break;
		case 17:
			UIMineManager.ORE_ATSELL_STATE_17 = _state;
			break;
		case 18:
			UIMineManager.ORE_ATSELL_STATE_18 = _state;
			break;
		case 19:
			UIMineManager.ORE_ATSELL_STATE_19 = _state;
			break;
		case 20:
			UIMineManager.ORE_ATSELL_STATE_20 = _state;
			break;
		}
	}

	/// <summary>
	/// Reads the flag straight from preferences, not from the static array; any id outside 1 to 20
	/// returns 0.
	/// </summary>
	public static int GetAutoSellState(int _index)
	{
		switch (_index)
		{
		case 1:
			return UIMineManager.ORE_ATSELL_STATE_01;
		case 2:
			return UIMineManager.ORE_ATSELL_STATE_02;
		case 3:
			return UIMineManager.ORE_ATSELL_STATE_03;
		case 4:
			return UIMineManager.ORE_ATSELL_STATE_04;
		case 5:
			return UIMineManager.ORE_ATSELL_STATE_05;
		case 6:
			return UIMineManager.ORE_ATSELL_STATE_06;
		case 7:
			return UIMineManager.ORE_ATSELL_STATE_07;
		case 8:
			return UIMineManager.ORE_ATSELL_STATE_08;
		case 9:
			return UIMineManager.ORE_ATSELL_STATE_09;
		case 10:
			return UIMineManager.ORE_ATSELL_STATE_10;
		case 11:
			return UIMineManager.ORE_ATSELL_STATE_11;
		case 12:
			return UIMineManager.ORE_ATSELL_STATE_12;
		case 13:
			return UIMineManager.ORE_ATSELL_STATE_13;
		case 14:
			return UIMineManager.ORE_ATSELL_STATE_14;
		case 15:
			return UIMineManager.ORE_ATSELL_STATE_15;
		case 16:
			return UIMineManager.ORE_ATSELL_STATE_16;
		case 17:
			return UIMineManager.ORE_ATSELL_STATE_17;
		case 18:
			return UIMineManager.ORE_ATSELL_STATE_18;
		case 19:
			return UIMineManager.ORE_ATSELL_STATE_19;
		case 20:
			return UIMineManager.ORE_ATSELL_STATE_20;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Same pattern as SetAutoSellState for the lock flags: array slot and preference key are
	/// written together, and ids of 0 or below are ignored.
	/// </summary>
	public static void SetOreLockState(int _index, int _state)
	{
		if (_index <= 0)
		{
			return;
		}
		UIMineManager.m_iOreLockState[_index] = _state;
		switch (_index)
		{
		case 1:
			UIMineManager.ORE_LOCK_STATE_01 = _state;
			break;
		case 2:
			UIMineManager.ORE_LOCK_STATE_02 = _state;
			break;
		case 3:
			UIMineManager.ORE_LOCK_STATE_03 = _state;
			break;
		case 4:
			UIMineManager.ORE_LOCK_STATE_04 = _state;
			break;
		case 5:
			UIMineManager.ORE_LOCK_STATE_05 = _state;
			break;
		case 6:
			UIMineManager.ORE_LOCK_STATE_06 = _state;
			break;
		case 7:
			UIMineManager.ORE_LOCK_STATE_07 = _state;
			break;
		case 8:
			UIMineManager.ORE_LOCK_STATE_08 = _state;
			break;
		case 9:
			UIMineManager.ORE_LOCK_STATE_09 = _state;
			break;
		case 10:
			UIMineManager.ORE_LOCK_STATE_10 = _state;
			break;
		case 11:
			UIMineManager.ORE_LOCK_STATE_11 = _state;
			break;
		case 12:
			UIMineManager.ORE_LOCK_STATE_12 = _state;
			break;
		case 13:
			UIMineManager.ORE_LOCK_STATE_13 = _state;
			break;
		case 14:
			UIMineManager.ORE_LOCK_STATE_14 = _state;
			break;
		case 15:
			UIMineManager.ORE_LOCK_STATE_15 = _state;
			break;
		case 16:
			UIMineManager.ORE_LOCK_STATE_16 = _state;
			break;
		case 17:
			UIMineManager.ORE_LOCK_STATE_17 = _state;
			break;
		case 18:
			UIMineManager.ORE_LOCK_STATE_18 = _state;
			break;
		case 19:
			UIMineManager.ORE_LOCK_STATE_19 = _state;
			break;
		case 20:
			UIMineManager.ORE_LOCK_STATE_20 = _state;
			break;
		}
	}

	/// <summary>
	/// Reads the lock flag from preferences for ids 1 to 20 and returns 0 for any other id;
	/// InitMineList uses it to refill m_iOreLockState.
	/// </summary>
	public static int GetOreLocklState(int _index)
	{
		switch (_index)
		{
		case 1:
			return UIMineManager.ORE_LOCK_STATE_01;
		case 2:
			return UIMineManager.ORE_LOCK_STATE_02;
		case 3:
			return UIMineManager.ORE_LOCK_STATE_03;
		case 4:
			return UIMineManager.ORE_LOCK_STATE_04;
		case 5:
			return UIMineManager.ORE_LOCK_STATE_05;
		case 6:
			return UIMineManager.ORE_LOCK_STATE_06;
		case 7:
			return UIMineManager.ORE_LOCK_STATE_07;
		case 8:
			return UIMineManager.ORE_LOCK_STATE_08;
		case 9:
			return UIMineManager.ORE_LOCK_STATE_09;
		case 10:
			return UIMineManager.ORE_LOCK_STATE_10;
		case 11:
			return UIMineManager.ORE_LOCK_STATE_11;
		case 12:
			return UIMineManager.ORE_LOCK_STATE_12;
		case 13:
			return UIMineManager.ORE_LOCK_STATE_13;
		case 14:
			return UIMineManager.ORE_LOCK_STATE_14;
		case 15:
			return UIMineManager.ORE_LOCK_STATE_15;
		case 16:
			return UIMineManager.ORE_LOCK_STATE_16;
		case 17:
			return UIMineManager.ORE_LOCK_STATE_17;
		case 18:
			return UIMineManager.ORE_LOCK_STATE_18;
		case 19:
			return UIMineManager.ORE_LOCK_STATE_19;
		case 20:
			return UIMineManager.ORE_LOCK_STATE_20;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Reads or writes the stored level on every access with no caching; m_iLoadAgeLevel holds the
	/// copy used for display.
	/// </summary>
	public static int LOADAGE_LEVEL
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("LOADAGE_LEVEL");
		}
		set
		{
			EncryptedPlayerPrefs.SetInt("LOADAGE_LEVEL", value);
		}
	}

	/// <summary>
	/// Stored mine floor level, read into m_iMineFloorLevel by Awake.
	/// </summary>
	public static int MINE_FLOOR_LEVEL
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("MINE_FLOOR_LEVEL");
		}
		set
		{
			EncryptedPlayerPrefs.SetInt("MINE_FLOOR_LEVEL", value);
		}
	}

	/// <summary>
	/// One stored auto-sell flag per ore id, each under its own key; SetAutoSellState and
	/// GetAutoSellState map ore ids 1 to 20 onto these twenty properties.
	/// </summary>
	public static int ORE_ATSELL_STATE_01
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_01");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_01", value);
		}
	}

	public static int ORE_ATSELL_STATE_02
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_02");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_02", value);
		}
	}

	public static int ORE_ATSELL_STATE_03
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_03");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_03", value);
		}
	}

	public static int ORE_ATSELL_STATE_04
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_04");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_04", value);
		}
	}

	public static int ORE_ATSELL_STATE_05
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_05");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_05", value);
		}
	}

	public static int ORE_ATSELL_STATE_06
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_06");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_06", value);
		}
	}

	public static int ORE_ATSELL_STATE_07
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_07");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_07", value);
		}
	}

	public static int ORE_ATSELL_STATE_08
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_08");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_08", value);
		}
	}

	public static int ORE_ATSELL_STATE_09
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_09");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_09", value);
		}
	}

	public static int ORE_ATSELL_STATE_10
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_10");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_10", value);
		}
	}

	public static int ORE_ATSELL_STATE_11
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_11");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_11", value);
		}
	}

	public static int ORE_ATSELL_STATE_12
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_12");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_12", value);
		}
	}

	public static int ORE_ATSELL_STATE_13
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_13");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_13", value);
		}
	}

	public static int ORE_ATSELL_STATE_14
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_14");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_14", value);
		}
	}

	public static int ORE_ATSELL_STATE_15
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_15");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_15", value);
		}
	}

	public static int ORE_ATSELL_STATE_16
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_16");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_16", value);
		}
	}

	public static int ORE_ATSELL_STATE_17
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_17");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_17", value);
		}
	}

	public static int ORE_ATSELL_STATE_18
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_18");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_18", value);
		}
	}

	public static int ORE_ATSELL_STATE_19
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_19");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_19", value);
		}
	}

	public static int ORE_ATSELL_STATE_20
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_ATSELL_STATE_20");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_ATSELL_STATE_20", value);
		}
	}

	/// <summary>
	/// Lock flags stored per ore id under separate keys, mapped from ids 1 to 20 by SetOreLockState
	/// and GetOreLocklState.
	/// </summary>
	public static int ORE_LOCK_STATE_01
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_01");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_01", value);
		}
	}

	public static int ORE_LOCK_STATE_02
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_02");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_02", value);
		}
	}

	public static int ORE_LOCK_STATE_03
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_03");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_03", value);
		}
	}

	public static int ORE_LOCK_STATE_04
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_04");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_04", value);
		}
	}

	public static int ORE_LOCK_STATE_05
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_05");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_05", value);
		}
	}

	public static int ORE_LOCK_STATE_06
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_06");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_06", value);
		}
	}

	public static int ORE_LOCK_STATE_07
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_07");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_07", value);
		}
	}

	public static int ORE_LOCK_STATE_08
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_08");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_08", value);
		}
	}

	public static int ORE_LOCK_STATE_09
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_09");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_09", value);
		}
	}

	public static int ORE_LOCK_STATE_10
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_10");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_10", value);
		}
	}

	public static int ORE_LOCK_STATE_11
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_11");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_11", value);
		}
	}

	public static int ORE_LOCK_STATE_12
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_12");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_12", value);
		}
	}

	public static int ORE_LOCK_STATE_13
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_13");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_13", value);
		}
	}

	public static int ORE_LOCK_STATE_14
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_14");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_14", value);
		}
	}

	public static int ORE_LOCK_STATE_15
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_15");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_15", value);
		}
	}

	public static int ORE_LOCK_STATE_16
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_16");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_16", value);
		}
	}

	public static int ORE_LOCK_STATE_17
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_17");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_17", value);
		}
	}

	public static int ORE_LOCK_STATE_18
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_18");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_18", value);
		}
	}

	public static int ORE_LOCK_STATE_19
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_19");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_19", value);
		}
	}

	public static int ORE_LOCK_STATE_20
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("ORE_LOCK_STATE_20");
		}

		set
		{
			EncryptedPlayerPrefs.SetInt("ORE_LOCK_STATE_20", value);
		}
	}
}
