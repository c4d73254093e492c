/*
 * Stores mission counters and step progress through EncryptedPlayerPrefs, one key per property,
 * named after the property. Each property reads or writes storage on every access and keeps no
 * cached copy. The SetMission methods are instance methods but only touch the static properties.
 * Each writes only when the new value beats the stored one, so progress never goes down through
 * them.
 */
using UnityEngine;

/// <summary>
/// Saved mission counters and the progress of each mission step. There is no mission screen, so
/// each SetMissionxx only keeps the highest value handed in.
/// </summary>
public class MissionManager : MonoBehaviour
{
	/// <summary>
	/// Kept as a string, as gold is.
	/// </summary>
	public static string		STACK_GET_GOLD
	{
		// Passed straight through: the string is stored and returned as given, with no parsing
		// here.
		get { return EncryptedPlayerPrefs.GetString("STACK_GET_GOLD"); }
		set { EncryptedPlayerPrefs.SetString("STACK_GET_GOLD", value); }
	}
	/// <summary>
	/// The counters are set whole by their callers; nothing in this class increments them.
	/// </summary>
	public static int			STACK_GET_TBOX
	{
		get { return EncryptedPlayerPrefs.GetInt("STACK_GET_TBOX"); }
		set { EncryptedPlayerPrefs.SetInt("STACK_GET_TBOX", value); }
	}
	public static int			STACK_WK_UPGRADE
	{
		get { return EncryptedPlayerPrefs.GetInt("STACK_WK_UPGRADE"); }
		set { EncryptedPlayerPrefs.SetInt("STACK_WK_UPGRADE", value); }
	}
	public static int			BOSS_KILL_CNT
	{
		get { return EncryptedPlayerPrefs.GetInt("BOSS_KILL_CNT"); }
		set { EncryptedPlayerPrefs.SetInt("BOSS_KILL_CNT", value); }
	}
	public static int			STACK_WP_UPGRADE
	{
		get { return EncryptedPlayerPrefs.GetInt("STACK_WP_UPGRADE"); }
		set { EncryptedPlayerPrefs.SetInt("STACK_WP_UPGRADE", value); }
	}
	/// <summary>
	/// Steps 01, 04, 07 and 08 have no SetMission method here and change only through direct writes
	/// to these properties.
	/// </summary>
	public static int			MISSION_STEP_01
	{
		get { return EncryptedPlayerPrefs.GetInt("MISSION_STEP_01"); }
		set { EncryptedPlayerPrefs.SetInt("MISSION_STEP_01", value); }
	}
	public static int			MISSION_STEP_02
	{
		get { return EncryptedPlayerPrefs.GetInt("MISSION_STEP_02"); }
		set { EncryptedPlayerPrefs.SetInt("MISSION_STEP_02", value); }
	}
	public static int			MISSION_STEP_03
	{
		get { return EncryptedPlayerPrefs.GetInt("MISSION_STEP_03"); }
		set { EncryptedPlayerPrefs.SetInt("MISSION_STEP_03", value); }
	}
	public static int			MISSION_STEP_04
	{
		get { return EncryptedPlayerPrefs.GetInt("MISSION_STEP_04"); }
		set { EncryptedPlayerPrefs.SetInt("MISSION_STEP_04", value); }
	}
	public static int			MISSION_STEP_05
	{
		get { return EncryptedPlayerPrefs.GetInt("MISSION_STEP_05"); }
		set { EncryptedPlayerPrefs.SetInt("MISSION_STEP_05", value); }
	}
	public static int			MISSION_STEP_06
	{
		get { return EncryptedPlayerPrefs.GetInt("MISSION_STEP_06"); }
		set { EncryptedPlayerPrefs.SetInt("MISSION_STEP_06", value); }
	}
	public static int			MISSION_STEP_07
	{
		get { return EncryptedPlayerPrefs.GetInt("MISSION_STEP_07"); }
		set { EncryptedPlayerPrefs.SetInt("MISSION_STEP_07", value); }
	}
	public static int			MISSION_STEP_08
	{
		get { return EncryptedPlayerPrefs.GetInt("MISSION_STEP_08"); }
		set { EncryptedPlayerPrefs.SetInt("MISSION_STEP_08", value); }
	}
	public static int			MISSION_STEP_09
	{
		get { return EncryptedPlayerPrefs.GetInt("MISSION_STEP_09"); }
		set { EncryptedPlayerPrefs.SetInt("MISSION_STEP_09", value); }
	}

	public void SetMission02(int _oreIndex)
	{
		// Uses strict greater-than. With 5 stored, input 3 or 5 writes nothing and input 7 saves
		// 7.
		if (_oreIndex > MISSION_STEP_02) MISSION_STEP_02 = _oreIndex;
	}

	public void SetMission03(int _loadageLevel)
	{
		if (_loadageLevel > MISSION_STEP_03) MISSION_STEP_03 = _loadageLevel;
	}

	public void SetMission05(int _workerCount)
	{
		// Each call costs one storage read, plus one write only when the count rises.
		if (_workerCount > MISSION_STEP_05) MISSION_STEP_05 = _workerCount;
	}

	public void SetMission06(int _upgradeCount)
	{
		if (_upgradeCount > MISSION_STEP_06) MISSION_STEP_06 = _upgradeCount;
	}

	public void SetMission09(int _upgradeCount)
	{
		if (_upgradeCount > MISSION_STEP_09) MISSION_STEP_09 = _upgradeCount;
	}
}
