/*
 * Holds ore data for ids 1..20: saved counts in EncryptedPlayerPrefs under ORE_01..ORE_20, a
 * cached copy in m_iCurrentOre, a fixed price table, localized names, and two sets of sprite
 * names. SetOre writes both the cache and storage, while GetOre always reads storage. The cache
 * therefore matches storage only once it has been filled and every change since has gone through
 * SetOre. The switch tables map each id to its own property or string. GetOre and the sprite
 * lookups fall to a default for ids outside 1..20.
 */
using UnityEngine;

/// <summary>
/// Ore counts, prices, names and sprites. Ore ids run 1..20: m_iCurrentOre and the saved counts are
/// read at [id], l_OreSellPrice at [id - 1].
/// </summary>
public class OreManager : MonoBehaviour
{
	/// <summary>
	/// Sized 21 so ore ids 1..20 index directly; slot 0 is unused. Game.Awake fills it from the saved
	/// counts.
	/// </summary>
	public static int[] m_iCurrentOre = new int[21];

	/// <summary>
	/// Unit price of each ore, read at [id - 1]: 5 x id x id, from 5 for Stone to 2,000 for Ruby.
	/// </summary>
	public static int[] l_OreSellPrice = new int[]
	{ 5, 20, 45, 80, 125, 180, 245, 320, 405, 500, 605, 720, 845, 980, 1125, 1280, 1445, 1620, 1805, 2000 };

	/// <summary>
	/// Each ORE_xx goes to storage on every get and set, under its own key.
	/// </summary>
	public static int			ORE_01
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_01"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_01", value); }
	}
	public static int			ORE_02
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_02"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_02", value); }
	}
	public static int			ORE_03
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_03"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_03", value); }
	}
	public static int			ORE_04
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_04"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_04", value); }
	}
	public static int			ORE_05
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_05"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_05", value); }
	}
	public static int			ORE_06
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_06"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_06", value); }
	}
	public static int			ORE_07
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_07"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_07", value); }
	}
	public static int			ORE_08
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_08"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_08", value); }
	}
	public static int			ORE_09
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_09"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_09", value); }
	}
	public static int			ORE_10
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_10"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_10", value); }
	}
	public static int			ORE_11
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_11"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_11", value); }
	}
	public static int			ORE_12
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_12"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_12", value); }
	}
	public static int			ORE_13
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_13"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_13", value); }
	}
	public static int			ORE_14
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_14"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_14", value); }
	}
	public static int			ORE_15
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_15"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_15", value); }
	}
	public static int			ORE_16
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_16"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_16", value); }
	}
	public static int			ORE_17
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_17"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_17", value); }
	}
	public static int			ORE_18
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_18"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_18", value); }
	}
	public static int			ORE_19
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_19"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_19", value); }
	}
	public static int			ORE_20
	{
		get { return EncryptedPlayerPrefs.GetInt("ORE_20"); }
		set { EncryptedPlayerPrefs.SetInt("ORE_20", value); }
	}

	/// <summary>
	/// Saves the count and keeps m_iCurrentOre in step. Ids of 0 or below are ignored.
	/// </summary>
	public static void SetOre(int _index, int _count)
	{
		// Rejects 0 and negatives before the array write. Ids above 20 pass this test, so callers
		// must keep the id at most 20, the cache's last slot.
		if (_index <= 0)
		{
			return;
		}
		// The cache is written before storage, so once the switch runs both hold the same count.
		m_iCurrentOre[_index] = _count;
		// There is no default case, so storage is written only for ids 1..20.
		switch (_index)
		{
		case 1: 	ORE_01 = _count;	break;
		case 2: 	ORE_02 = _count;	break;
		case 3: 	ORE_03 = _count;	break;
		case 4: 	ORE_04 = _count;	break;
		case 5: 	ORE_05 = _count;	break;
		case 6: 	ORE_06 = _count;	break;
		case 7: 	ORE_07 = _count;	break;
		case 8: 	ORE_08 = _count;	break;
		case 9: 	ORE_09 = _count;	break;
		case 10:	ORE_10 = _count;	break;
		case 11:	ORE_11 = _count;	break;
		case 12:	ORE_12 = _count;	break;
		case 13:	ORE_13 = _count;	break;
		case 14:	ORE_14 = _count;	break;
		case 15:	ORE_15 = _count;	break;
		case 16:	ORE_16 = _count;	break;
		case 17:	ORE_17 = _count;	break;
		case 18:	ORE_18 = _count;	break;
		case 19:	ORE_19 = _count;	break;
		case 20:	ORE_20 = _count;	break;
		}
	}

	/// <summary>
	/// Ids outside 1..20 read as 0.
	/// </summary>
	public static int GetOre(int _index)
	{
		// Reads storage, not m_iCurrentOre.
		switch (_index)
		{
		case 1: 	return ORE_01;
		case 2: 	return ORE_02;
		case 3: 	return ORE_03;
		case 4: 	return ORE_04;
		case 5: 	return ORE_05;
		case 6: 	return ORE_06;
		case 7: 	return ORE_07;
		case 8: 	return ORE_08;
		case 9: 	return ORE_09;
		case 10:	return ORE_10;
		case 11:	return ORE_11;
		case 12:	return ORE_12;
		case 13:	return ORE_13;
		case 14:	return ORE_14;
		case 15:	return ORE_15;
		case 16:	return ORE_16;
		case 17:	return ORE_17;
		case 18:	return ORE_18;
		case 19:	return ORE_19;
		case 20:	return ORE_20;
		default:	return 0;
		}
	}

	/// <summary>
	/// Name of ore id _index + 1 (0-based), texts 161 (Stone) to 180 (Ruby).
	/// </summary>
	public static string str_OreTitle(int _index)
	{
		// Takes a 0-based index, unlike the rest of this class: ore id 3 is passed as 2 and reads
		// text 163. Nothing limits _index, so values outside 0..19 read texts beyond the ore
		// names.
		return Cs_Localization_UITEXT.GetGameText(161 + _index);
	}

	public static string GetOreSpriteName(int _index)
	{
		// 1-based like GetOre: id 7 gives ore_07, and 0 or anything above 20 gives string.Empty.
		switch (_index)
		{
		case 1: 	return "ore_01";
		case 2: 	return "ore_02";
		case 3: 	return "ore_03";
		case 4: 	return "ore_04";
		case 5: 	return "ore_05";
		case 6: 	return "ore_06";
		case 7: 	return "ore_07";
		case 8: 	return "ore_08";
		case 9: 	return "ore_09";
		case 10:	return "ore_10";
		case 11:	return "ore_11";
		case 12:	return "ore_12";
		case 13:	return "ore_13";
		case 14:	return "ore_14";
		case 15:	return "ore_15";
		case 16:	return "ore_16";
		case 17:	return "ore_17";
		case 18:	return "ore_18";
		case 19:	return "ore_19";
		case 20:	return "ore_20";
		default:	return string.Empty;
		}
	}

	public static string GetOreSpriteName_MAIN(int _index)
	{
		// Same mapping with the ore_main_ prefix. It is kept parallel to GetOreSpriteName, so a
		// new ore needs a case in both.
		switch (_index)
		{
		case 1: 	return "ore_main_01";
		case 2: 	return "ore_main_02";
		case 3: 	return "ore_main_03";
		case 4: 	return "ore_main_04";
		case 5: 	return "ore_main_05";
		case 6: 	return "ore_main_06";
		case 7: 	return "ore_main_07";
		case 8: 	return "ore_main_08";
		case 9: 	return "ore_main_09";
		case 10:	return "ore_main_10";
		case 11:	return "ore_main_11";
		case 12:	return "ore_main_12";
		case 13:	return "ore_main_13";
		case 14:	return "ore_main_14";
		case 15:	return "ore_main_15";
		case 16:	return "ore_main_16";
		case 17:	return "ore_main_17";
		case 18:	return "ore_main_18";
		case 19:	return "ore_main_19";
		case 20:	return "ore_main_20";
		default:	return string.Empty;
		}
	}
}
