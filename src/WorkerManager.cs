/*
 * Keeps the player's miners: how many there are, each one's persisted upgrade value, and the fixed
 * tables for prices and per-level stats. Awake loads the saved count, then Start spawns that many
 * workers one at a time and fills the upgrade list. The same Worker objects are later moved
 * between the mine floor and the boss floor by the ReMine and Boss coroutines. Each upgrade value
 * packs two numbers: value / 16 is the evolution level (0..9), which picks the prefab and the
 * price row, and value % 16 is the real level (0..15), which picks the price column and the
 * pickaxe skin.
 */
using UnityEngine;
using System.Collections;

public class WorkerManager : MonoBehaviour
{
	public MineManager	_mineManager;

	public UILabel		lbl_WorkerBuyPrice;
	public UILabel		lbl_WorkerCount;

	/// <summary>
	/// Live worker count. It is loaded from WORKER_COUNT in Awake and bounds every loop over
	/// _currentWorker and _WorkerList.
	/// </summary>
	public static int m_iWorkerCount;

	/// <summary>
	/// Prefabs indexed by evolution level + 1, so only slots 1..10 are used by the spawning code.
	/// </summary>
	public GameObject[]			g_Worker = new GameObject[11];
	/// <summary>
	/// Spawned workers in 0-based order, so the worker with flow index n is stored at n - 1.
	/// </summary>
	public Worker[]				_currentWorker = new Worker[15];

	public UIWorkerList[]		_WorkerList = new UIWorkerList[15];

	/// <summary>
	/// Set to the full worker count when workers are sent to the boss floor.
	/// </summary>
	public static int m_iBossAliveCount = 0;

	/// <summary>
	/// Cost of the next worker, indexed by the current count. With 15 entries, valid indices are
	/// 0..14, and SetWorkerList shows "MAX" at 15 instead of reading past the end.
	/// </summary>
	public static int[] iWorkerBuyPrice = new int[]
	{ 100, 200, 210, 500, 1100, 2800, 7200, 14400, 28800, 64800, 152000, 450000, 1200000, 3700000, 8900000 };

	/// <summary>
	/// Upgrade cost indexed as [evolution level 0..9, real level 0..15]. It is stored as long
	/// because later rows pass int's limit; for example, row 8 holds 2268602839.
	/// </summary>
	public static long[,] iWorkerUpgradePrice = new long[,]
	{
		{ 10, 12, 16, 21, 27, 34, 42, 52, 63, 75, 88, 102, 118, 135, 153, 171  }, 
		{ 150, 164, 183, 208, 240, 281, 331, 393, 469, 559, 665, 787, 929, 1091, 1275, 1463 }, 
		{ 1650, 1847, 2067, 2317, 2605, 2942, 3339, 3811, 4374, 5045, 5843, 6787, 7902, 9211, 10741, 12350 },
		{ 9900, 12116, 14596, 17376, 20502, 24032, 28039, 32612, 37861, 43915, 50927, 59071, 68553, 79606, 92495, 106080 },  
		{ 82000, 96539, 114054, 134905, 159507, 188345, 221992, 261126, 306559, 359257, 420369, 491254, 573518, 669045, 780039, 896727 }, 
		{ 600000, 715847, 852712, 1014598, 1206006, 1432020, 1698410, 2011761, 2379632, 2810740, 3315183, 3904688, 4592910, 5395764, 6331811, 7318211 }, 
		{ 5000000, 5859016, 6882270, 8099788, 9546995, 11265419, 13303511, 15717624, 18573182, 21946070, 25924290, 30609916, 36121408, 42596325, 50194498, 58244530 }, 
		{ 40000000, 47030819, 55289543, 65009289, 76465683, 89984186, 105948399, 124809548, 147097366, 173432650, 204541798, 241273697, 284619387, 335734977, 395968375, 460037358 }, 
		{ 330000000, 386436983, 452784435, 530795582, 622554402, 730535425, 857673504, 1007444962, 1183961801, 1392080981, 1637531139, 1927059575, 2268602839, 2671484811, 3146646861, 3652687955 }, 
		{ 2900000000, 3363724380, 3907065702, 4544020400, 5291085682, 6167728192, 7196936397, 8405870351, 9826624512, 11497121689, 13462159056, 15774630546, 18496953953, 21702735726, 25478711959, 29496668710 }
	};

	public static int[] iWorkerMoveSpeed = new int[]
	{ 110, 127, 143, 161, 194, 227, 260, 310, 360, 410 };
	public static int[] iWorkerCollectValue = new int[]
	{ 1, 20, 55, 90, 142, 195, 248, 318, 390, 465 };

	public static int[] m_iWorkerHp = new int[] { 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
	public static int[] m_iWorkerDamage = new int[] { 5, 22, 39, 56, 89, 122, 155, 204, 253, 302 };

	public static int[] m_iWorkerUpgradeDamage = new int[] { 1, 1, 1, 2, 2, 2, 3, 3, 3, 4 };
	public static int[] IncleaseMoveSpeed = new int[] { 1, 1, 1, 2, 2, 2, 3, 3, 3, 3 };
	public static int[] IncleaseCollectValue = new int[] { 1, 2, 2, 3, 3, 3, 4, 4, 4, 5 };

	/// <summary>
	/// Cleared when _ReMineMakeWorker has placed every worker back on the mine floor.
	/// </summary>
	public static bool			m_bWorkerRemakeNotComplete = false;

	public static int[]			arr_UpgradePrice = new int[]
	{ 5, 7, 11, 17, 25, 35, 47, 61, 77, 95 };
	public static int[]			arr_UpgradeIncleasePrice = new int[]
	{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
	public static int[]			m_iWorkerEvolutionStPrice = new int[]
	{ 1, 3, 6, 10, 15, 21, 28, 36, 45, 55 };

	public static int[]			arr_UpgradeMOVEValue = new int[] 
	{ 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
	public static int[]			arr_UpgradeCOLLECTValue = new int[] 
	{ 1, 2, 2, 3, 3, 4, 4, 5, 6, 7 };

	/// <summary>
	/// Saved worker count in EncryptedPlayerPrefs. Every WORKER_UP_nn property below follows the
	/// same pattern, storing one worker's packed upgrade value under its own key.
	/// </summary>
	public static int			WORKER_COUNT
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_COUNT"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_COUNT", value); }
	}
	public static int			WORKER_UP_01
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_01"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_01", value); }
	}
	public static int			WORKER_UP_02
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_02"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_02", value); }
	}
	public static int			WORKER_UP_03
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_03"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_03", value); }
	}
	public static int			WORKER_UP_04
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_04"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_04", value); }
	}
	public static int			WORKER_UP_05
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_05"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_05", value); }
	}
	public static int			WORKER_UP_06
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_06"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_06", value); }
	}
	public static int			WORKER_UP_07
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_07"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_07", value); }
	}
	public static int			WORKER_UP_08
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_08"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_08", value); }
	}
	public static int			WORKER_UP_09
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_09"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_09", value); }
	}
	public static int			WORKER_UP_10
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_10"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_10", value); }
	}
	public static int			WORKER_UP_11
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_11"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_11", value); }
	}
	public static int			WORKER_UP_12
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_12"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_12", value); }
	}
	public static int			WORKER_UP_13
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_13"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_13", value); }
	}
	public static int			WORKER_UP_14
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_14"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_14", value); }
	}
	public static int			WORKER_UP_15
	{
		get { return EncryptedPlayerPrefs.GetInt("WORKER_UP_15"); }
		set { EncryptedPlayerPrefs.SetInt("WORKER_UP_15", value); }
	}

	/// <summary>
	/// In-memory copy of the packed upgrade values, indexed by 1-based flow index (1..15), so slot
	/// 0 is not touched by this class.
	/// </summary>
	public static int[] m_iWorkerUpgradeValue;

	/// <summary>
	/// Localized display name for worker types 1..10. Any other index gives an empty string.
	/// </summary>
	public static string GetWorkerName(int index)
	{
		switch (index)
		{
			
			case 1: return Cs_Localization_UITEXT.GetGameText(187);
			case 2: return Cs_Localization_UITEXT.GetGameText(188);
			case 3: return Cs_Localization_UITEXT.GetGameText(189);
			case 4: return Cs_Localization_UITEXT.GetGameText(190);
			case 5: return Cs_Localization_UITEXT.GetGameText(191);
			case 6: return Cs_Localization_UITEXT.GetGameText(192);
			case 7: return Cs_Localization_UITEXT.GetGameText(193);
			case 8: return Cs_Localization_UITEXT.GetGameText(194);
			case 9: return Cs_Localization_UITEXT.GetGameText(195);
			case 10: return Cs_Localization_UITEXT.GetGameText(196);
				
			default : return string.Empty;
		}

	}
	/// <summary>
	/// Sprite name for worker types 1..10, or an empty string for other values.
	/// </summary>
	public static string GetWorkerSpriteName (int index)
	{

		switch(index)
		{
		case 1:
			return "goblin_01";
		case 2:
			return "goblin_02";
		case 3:
			return "goblin_03";
		case 4:
			return "per_01";
		case 5:
			return "per_02";
		case 6:
			return "per_03";
		case 7:
			return "per_04";
		case 8:
			return "per_05";
		case 9:
			return "per_06";
		case 10:
			return "per_07";
		default :
			return string.Empty;

		}
		
	}
	/// <summary>
	/// Sprite size in pixels. Types 1 and 2 are 52x66, types 3..10 are 52x78, and any other index
	/// gives Vector2.zero.
	/// </summary>
	public static Vector2 GetWorkerSpriteSize(int index)
	{
		switch(index)
		{

		case 1:
			return new Vector2(52f, 66f);
		case 2:
			return new Vector2(52f, 66f);
		case 3:
			return new Vector2(52f, 78f);
		case 4:
			return new Vector2(52f, 78f);
		case 5:
			return new Vector2(52f, 78f);
		case 6:
			return new Vector2(52f, 78f);
		case 7:
			return new Vector2(52f, 78f);
		case 8:
			return new Vector2(52f, 78f);
		case 9:
			return new Vector2(52f, 78f);
		case 10:
			return new Vector2(52f, 78f);
		default :
			return Vector2.zero;

		}
		
	}

	void Awake()
	{
		// Reading the saved count in Awake makes it available before Start spawns workers and
		// builds the list from it.
		m_iWorkerCount = WORKER_COUNT;
	}
	void Start()
	{
		MakeWorker();
		SetWorkerList();
	}

	public void	MakeWorker()
	{
		StartCoroutine(_MakeWorker());
	}
	/// <summary>
	/// Spawns one worker every 0.23 s, so workers enter the floor one after another rather than all
	/// at once.
	/// </summary>
	private IEnumerator _MakeWorker()
	{
		for(int i = 0; i < m_iWorkerCount; i++)
		{
			GameObject	temp_Worket;
			// Evolution level 0..9 maps to prefab slot 1..10. For example, an upgrade value of 37
			// gives level 2 and prefab slot 3.
			temp_Worket = Instantiate(g_Worker[GetWorkerEvolutionLevel(i + 1) + 1]) as GameObject;
			
			temp_Worket.transform.parent		= _mineManager.g_Floor_Mine.transform;
			temp_Worket.transform.localPosition	= new Vector3(250f, -111f, 0f);
			temp_Worket.transform.localScale	= Vector3.one;
			
			Worker _worker			= temp_Worket.GetComponent<Worker>();
			
			_currentWorker[i]		= _worker;
			// The flow index is 1-based so it lines up with the upgrade keys and
			// m_iWorkerUpgradeValue.
			_currentWorker[i].iWorkerFlowIndex  = i + 1;

			// The skin follows the real level; an upgrade value of 37 gives skin level 5.
			_currentWorker[i].SetWorkerPickaxeSkin(GetWorkerRealLevel(i + 1));

			yield return new WaitForSeconds(0.23f);
		}
	}

	public void	ReMineMakeWorker()
	{
		StartCoroutine(_ReMineMakeWorker());
	}
	/// <summary>
	/// Reuses the existing worker objects rather than spawning new ones. Reset to the mine entrance
	/// at 0.2 s intervals.
	/// </summary>
	private IEnumerator _ReMineMakeWorker()
	{
		for(int i = 0; i < m_iWorkerCount; i++)
		{
			GameObject	temp_Worket;
			temp_Worket = _currentWorker[i].gameObject;
			
			temp_Worket.transform.parent		= _mineManager.g_Floor_Mine.transform;
			temp_Worket.transform.localPosition	= new Vector3(250f, -111f, 0f);
			// Clears the 180-degree Y rotation applied on the boss floor.
			temp_Worket.transform.localEulerAngles	= new Vector3(0f, 0f, 0f);
			temp_Worket.transform.localScale	= Vector3.one;
			
			_currentWorker[i].SetWorkerWorking();

			yield return new WaitForSeconds(0.2f);
		}

		m_bWorkerRemakeNotComplete = false;
	}

	public void	BossMakeWorker()
	{
		StartCoroutine(_BossMakeWorker());
	}
	private IEnumerator _BossMakeWorker()
	{
		// Set before the loop, so the alive count is already full while workers are still
		// arriving.
		m_iBossAliveCount = m_iWorkerCount;

		for(int i = 0; i < m_iWorkerCount; i++)
		{
			// Waits before each worker, including the first, so the first worker appears 0.28 s
			// after the call.
			yield return new WaitForSeconds(0.28f);
			
			GameObject	temp_Worket;
			temp_Worket = _currentWorker[i].gameObject;
			
			temp_Worket.transform.parent		= _mineManager.g_Floor_Boss.transform;
			temp_Worket.transform.localPosition	= new Vector3(-680f, -111f, 0f);
			// Flipped 180 degrees on Y to face the other way on the boss floor.
			temp_Worket.transform.localEulerAngles	= new Vector3(0f, 180f, 0f);
			temp_Worket.transform.localScale	= Vector3.one;
			
			_currentWorker[i].SetWorkerBossInit();

			_currentWorker[i].SetWorkerWeaponSkin(UIWeaponManager.GetWorkerWeaponEvolutionLevel(i + 1));

			_currentWorker[i].g_NoticeSpeedUp.SetActive(false);
			_currentWorker[i].g_NoticeSpeedDown.SetActive(false);
			// Resets any touch speed change, and the notices are hidden so no speed change carries
			// into the boss fight.
			_currentWorker[i].fTouchSpeedCRT = 1f;
		}

		if (_mineManager._gameManager.g_TreasureBoxWorker != null)
		{
			Destroy(_mineManager._gameManager.g_TreasureBoxWorker);
		}
	}

	/// <summary>
	/// Updates the buy-price and count labels and shows one list row per owned worker.
	/// </summary>
	public void	SetWorkerList()
	{
		int iCount = m_iWorkerCount;



		if(iCount >= 15)
		{
			lbl_WorkerBuyPrice.text		= "MAX";
		}
		else
		{
			lbl_WorkerBuyPrice.text		= Utility.SetComma(iWorkerBuyPrice[iCount]);
		}

		// The cap shown is 7 plus twice the mine floor level; for example, 5 workers on floor
		// level 2 gives "(5/11)".
		lbl_WorkerCount.text		= "(" + iCount + "/" + (7 + UIMineManager.m_iMineFloorLevel * 2) + ")";



		for(int i = 0; i < iCount; i++)
		{
			_WorkerList[i].gameObject.SetActive(true);
			_WorkerList[i].SetUpgradeInfo(GetWorkerRealLevel(i + 1));
		}
	}

	/// <summary>
	/// Updates the cache and persists to the matching key. An index outside 1..15 updates only the
	/// cache.
	/// </summary>
	public static void SetWorkerUpgrade(int _flowIndex, int _value)
	{
		m_iWorkerUpgradeValue[_flowIndex] = _value;
		
		switch (_flowIndex)
		{
		case 1:	 WORKER_UP_01	= _value;	break;
		case 2:	 WORKER_UP_02	= _value;	break;
		case 3:	 WORKER_UP_03	= _value;	break;
		case 4:	 WORKER_UP_04	= _value;	break;
		case 5:	 WORKER_UP_05	= _value;	break;
		case 6:	 WORKER_UP_06	= _value;	break;
		case 7:	 WORKER_UP_07	= _value;	break;
		case 8:	 WORKER_UP_08	= _value;	break;
		case 9:	 WORKER_UP_09	= _value;	break;
		case 10: WORKER_UP_10	= _value;	break;
		case 11: WORKER_UP_11	= _value;	break;
		case 12: WORKER_UP_12	= _value;	break;
		case 13: WORKER_UP_13	= _value;	break;
		case 14: WORKER_UP_14	= _value;	break;
		case 15: WORKER_UP_15	= _value;	break;
		}
	}
	
	/// <summary>
	/// Reads the persisted value directly. Any index outside 1..15 returns 0.
	/// </summary>
	public static int GetWorkerUpgrade(int _flowIndex)
	{
		switch (_flowIndex)
		{
		case 1:	  return WORKER_UP_01;	
		case 2:	  return WORKER_UP_02;	
		case 3:	  return WORKER_UP_03;	
		case 4:	  return WORKER_UP_04;	
		case 5:	  return WORKER_UP_05;	
		case 6:	  return WORKER_UP_06;	
		case 7:	  return WORKER_UP_07;	
		case 8:	  return WORKER_UP_08;	
		case 9:	  return WORKER_UP_09;	
		case 10:  return WORKER_UP_10;
		case 11:  return WORKER_UP_11;
		case 12:  return WORKER_UP_12;
		case 13:  return WORKER_UP_13;
		case 14:  return WORKER_UP_14;
		case 15:  return WORKER_UP_15;
		default : return 0;
		}
	}

	/// <summary>
	/// Integer division by 16, capped at 9. For example, 37 falls under the 32 threshold, so it
	/// returns 2, and any value of 144 or more returns 9.
	/// </summary>
	public static int GetWorkerEvolutionLevel(int _flowIndex)
	{

		if      (m_iWorkerUpgradeValue[_flowIndex] >= 16 * 9) return 9;
		else if (m_iWorkerUpgradeValue[_flowIndex] >= 16 * 8) return 8;
		else if (m_iWorkerUpgradeValue[_flowIndex] >= 16 * 7) return 7;
		else if (m_iWorkerUpgradeValue[_flowIndex] >= 16 * 6) return 6;
		else if (m_iWorkerUpgradeValue[_flowIndex] >= 16 * 5) return 5;
		else if (m_iWorkerUpgradeValue[_flowIndex] >= 16 * 4) return 4;
		else if (m_iWorkerUpgradeValue[_flowIndex] >= 16 * 3) return 3;
		else if (m_iWorkerUpgradeValue[_flowIndex] >= 16 * 2) return 2;
		else if (m_iWorkerUpgradeValue[_flowIndex] >= 16 * 1) return 1;
		else															 return 0;
	}
	/// <summary>
	/// Position within the current 16-step tier. For example, 37 % 16 gives 5.
	/// </summary>
	public static int GetWorkerRealLevel(int _flowIndex)
	{
		return m_iWorkerUpgradeValue[_flowIndex] % 16;
	}
}
