/*
 * Keeps the shop's saved counters as static int properties over EncryptedPlayerPrefs, one key per
 * property, and four unsaved static ints used as working copies of the buff minutes. Each property
 * reads or writes storage on every access and caches nothing, so only those keys carry values
 * across runs; the temp_ fields start at zero in each run, and nothing in this class loads or
 * saves them.
 */
using UnityEngine;

/// <summary>
/// Saved shop items: minutes left of each buff, the no-ads flag and how often each package was
/// bought. Game counts the buffs down in the temp_ working copies.
/// </summary>
public class UIItemManager : MonoBehaviour
{
	/// <summary>
	/// Nothing here copies these from or back to the ITEM_ properties; that copying is left to the
	/// code that uses them.
	/// </summary>
	public static int temp_ItemMoveSpeedUp;
	public static int temp_ItemColValueUp;
	public static int temp_ItemColSpeedUp;
	public static int temp_ItemCheerUp;

	/// <summary>
	/// The key string is the saved name, so renaming it leaves existing saves under the old key; x
	/// += n on a property costs one read and one write.
	/// </summary>
	public static int			ITEM_MOVE_SPEEDUP
	{
		get { return EncryptedPlayerPrefs.GetInt("ITEM_MOVE_SPEEDUP"); }
		set { EncryptedPlayerPrefs.SetInt("ITEM_MOVE_SPEEDUP", value); }
	}
	public static int			ITEM_COL_VALUEUP
	{
		get { return EncryptedPlayerPrefs.GetInt("ITEM_COL_VALUEUP"); }
		set { EncryptedPlayerPrefs.SetInt("ITEM_COL_VALUEUP", value); }
	}
	public static int			ITEM_COL_SPEEDUP
	{
		get { return EncryptedPlayerPrefs.GetInt("ITEM_COL_SPEEDUP"); }
		set { EncryptedPlayerPrefs.SetInt("ITEM_COL_SPEEDUP", value); }
	}
	public static int			ITEM_CHEERUP
	{
		get { return EncryptedPlayerPrefs.GetInt("ITEM_CHEERUP"); }
		set { EncryptedPlayerPrefs.SetInt("ITEM_CHEERUP", value); }
	}
	public static int			NO_ADS
	{
		get { return EncryptedPlayerPrefs.GetInt("NO_ADS"); }
		set { EncryptedPlayerPrefs.SetInt("NO_ADS", value); }
	}
	public static int			PACKAGE_BUY_01
	{
		get { return EncryptedPlayerPrefs.GetInt("PACKAGE_BUY_01"); }
		set { EncryptedPlayerPrefs.SetInt("PACKAGE_BUY_01", value); }
	}
	public static int			PACKAGE_BUY_02
	{
		get { return EncryptedPlayerPrefs.GetInt("PACKAGE_BUY_02"); }
		set { EncryptedPlayerPrefs.SetInt("PACKAGE_BUY_02", value); }
	}
	public static int			PACKAGE_BUY_11
	{
		get { return EncryptedPlayerPrefs.GetInt("PACKAGE_BUY_11"); }
		set { EncryptedPlayerPrefs.SetInt("PACKAGE_BUY_11", value); }
	}
	public static int			PACKAGE_BUY_12
	{
		get { return EncryptedPlayerPrefs.GetInt("PACKAGE_BUY_12"); }
		set { EncryptedPlayerPrefs.SetInt("PACKAGE_BUY_12", value); }
	}
	public static int			PACKAGE_BUY_13
	{
		get { return EncryptedPlayerPrefs.GetInt("PACKAGE_BUY_13"); }
		set { EncryptedPlayerPrefs.SetInt("PACKAGE_BUY_13", value); }
	}
	public static int			ITEM_BUG_GUARD
	{
		get { return EncryptedPlayerPrefs.GetInt("ITEM_BUG_GUARD"); }
		set { EncryptedPlayerPrefs.SetInt("ITEM_BUG_GUARD", value); }
	}
}
