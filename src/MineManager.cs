/*
 * Unity component that tracks which ore the mine is digging and how much of it remains. Both
 * values are saved through EncryptedPlayerPrefs and restored on Start. Start also fills a capacity
 * gauge from the per-ore counts kept in OreManager. Collected amounts reduce the remaining ore;
 * when it reaches zero the next ore unlocks with a fresh amount. SetMineFloor shows the mine floor
 * chosen in UIMineManager after a delay.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class MineManager : MonoBehaviour {

	public Game _gameManager;
	public GameObject[] g_MineFloor = new GameObject[6];
	private float fFloorSizeY = 292f;
	public GameObject g_Floor_Mine;
	public GameObject g_Floor_Boss;
	public Transform t_FloorParent;

	public WorkerManager _workerManager;
	public UIMineManager _uiMineManager;

	public UISprite sprite_oreTotalGauge;
	public UILabel lbl_oreTotalText;		// 광석 누적저장

	public UILabel lbl_oreDuration;		// 광석 수급(남은 시간)
	private FloorLocalManager _floorLocalManager;
	public GameObject g_FloorMineManager;


	public GameObject g_UIFloorMake;

	/// <summary>
	/// Every get and set goes straight to EncryptedPlayerPrefs, so the value survives restarts;
	/// iCollectIndex keeps a working copy.
	/// </summary>
	public static int CUR_ORE_INDEX {
		set {
			EncryptedPlayerPrefs.SetInt ("CUR_ORE_INDEX", value);
		}

		get {
			return EncryptedPlayerPrefs.GetInt ("CUR_ORE_INDEX");
		}
	}

	public static int CUR_ORE_DURA {
		set {
			EncryptedPlayerPrefs.SetInt ("CUR_ORE_DURA", value);
		}

		get {
			return EncryptedPlayerPrefs.GetInt ("CUR_ORE_DURA");
		}
	}

	public int iCollectIndex;

	/// <summary>
	/// Indexed by floor level: the entry at level + 1 is the price shown for the next upgrade, so
	/// level 0 shows 5500.
	/// </summary>
	public static int[] GetMineFloorUpgradePrice = new int[5]{ 0, 5500, 77000, 1450000, 27500000 };
	public static string[] arr_strMineName = new string[5]{ "지하 광산", "수정 광산", "이집트 광산", "보석 광산", "메카닉 광산" };

	// 현재 오르는 OreMain Sprite
	public UISprite sprite_OreMain;

	// 현재 캐고 있는 광석의 남은 수량
	public static int m_iCurrentOreDuration;
	/// <summary>
	/// Slot i mirrors OreManager.m_iCurrentOre[i + 1]; slot 0 of that array is never read here.
	/// </summary>
	public static int[] iOreCount = new int[20];

	void Start () {

		InitMine ();
		UpdateMineGauge ();
	}

	/// <summary>
	/// Amount of ore index to dig before the next ore unlocks, growing by bracket. For example, 3
	/// gives 2250 * (2 * 9) = 40500, 5 gives 2550 * (5 * 11) = 140250, and 16 gives 3200 * (16 * 3
	/// * 24) = 3686400.
	/// </summary>
	public static int GetOreDurtaion(int _oreIndex) {

		if (_oreIndex <= 0) {
			return 0;
		}

		int iOreDurtaion = 0;

		if (_oreIndex == 1) {
			iOreDurtaion = 2050;
		} else if (_oreIndex <= 4) {
			iOreDurtaion = 2250 * ((_oreIndex - 1) * (6 + _oreIndex)) ;
		} else if (_oreIndex <= 10) {
			iOreDurtaion = 2550 * (_oreIndex * (6 + _oreIndex));
		} else if (_oreIndex <= 15) {
			iOreDurtaion = 2800 * (_oreIndex * 2 * (7 + _oreIndex));
		} else {
			iOreDurtaion = 3200 * (_oreIndex * 3 * (8 + _oreIndex));
		}

		return iOreDurtaion;
	}

	public void InitMine () {

		iCollectIndex = CUR_ORE_INDEX;
		m_iCurrentOreDuration = CUR_ORE_DURA;
		lbl_oreDuration.text = m_iCurrentOreDuration.ToString ();

		sprite_OreMain.spriteName = OreManager.GetOreSpriteName_MAIN (iCollectIndex);

		// 염료통 Active
		for( int i = 0; i < iCollectIndex; i++) {
			_uiMineManager._oreList [i].gameObject.SetActive (true);
		}
	}

	public void UpdateMineGauge () {

		int iOreTotalCount = 0;
		int iTotalLoadAge = UIMineManager.GetMaxLoageValue (UIMineManager.m_iLoadAgeLevel);

		for( int i = 0; i < iOreCount.Length; i++) {
			iOreCount [i] = OreManager.m_iCurrentOre [i + 1];
			iOreTotalCount += iOreCount [i];
		}

		lbl_oreTotalText.text = iOreTotalCount + " / " + iTotalLoadAge;
		// The gauge fills by the share of storage capacity in use, e.g. 30 stored of 120 gives
		// 0.25.
		sprite_oreTotalGauge.fillAmount = (float)iOreTotalCount / (float)iTotalLoadAge;
	}

	public void SetMineFloor(float delay) {
		StartCoroutine (_setMineFloor (delay));
	}

	IEnumerator _setMineFloor(float delay) {
		yield return new WaitForSeconds (delay);

		// 기존에 켜져있던 메인화면 숨기기
		for (int i = 0; i < g_MineFloor.Length; i++) {
			g_MineFloor [i].SetActive (false);
		}

		for(int i = 0; i < _uiMineManager.g_OreCart.Length; i++) {
			_uiMineManager.g_OreCart [i].SetActive (false);
		}

		// 현재 설정된 층수의 광산을 보여준다
		int floorLevel = UIMineManager.m_iMineFloorLevel;

		// Floor objects are offset by one from the level, while ore carts are not.
		g_MineFloor [floorLevel + 1].SetActive (true);

		_uiMineManager.g_OreCart [floorLevel].SetActive (true);

		// 지하 몇층 표시 변경.
		_uiMineManager.lbl_MineFloorUpgradeTitle.text = Cs_Localization_UITEXT.GetGameText (15, (floorLevel + 1).ToString());

		// 광산 층수 표시 변경.

		if (floorLevel >= 4) {
			_uiMineManager.lbl_MineFloorUpgradePrice.text = "MAX";
		} else {
			_uiMineManager.lbl_MineFloorUpgradePrice.text = Utility.SetComma (GetMineFloorUpgradePrice [floorLevel + 1]);
		}

		// 광부팀 인원수 표시 변경.
		_workerManager.lbl_WorkerCount.text = "(" + WorkerManager.m_iWorkerCount + "/" + (7 + UIMineManager.m_iMineFloorLevel * 2) + ")";
	}

	public void DecreaseOreDuration(int _collectValue) {

		m_iCurrentOreDuration -= _collectValue;
		// Saved before clamping, but any value at or below zero is overwritten below with the next
		// ore's amount. Any excess beyond zero is dropped.
		CUR_ORE_DURA = m_iCurrentOreDuration;
		if( m_iCurrentOreDuration <= 0 ) {
			m_iCurrentOreDuration = 0;
		}

		lbl_oreDuration.text = m_iCurrentOreDuration.ToString (); 		// 다음 광석 수급 시간 Label

		if (m_iCurrentOreDuration <= 0) {

			// Reads and writes the stored value, then the clamp below keeps both copies at or
			// under Global.CURRENT_MAX_ORE.
			CUR_ORE_INDEX ++;
			iCollectIndex ++;

			if (iCollectIndex >= Global.CURRENT_MAX_ORE) {
				iCollectIndex = Global.CURRENT_MAX_ORE;
				CUR_ORE_INDEX = Global.CURRENT_MAX_ORE;
			}

			// 광석 캐기 미션 활성화
			_gameManager._missionManager.SetMission02 (iCollectIndex);

			m_iCurrentOreDuration = GetOreDurtaion (iCollectIndex);
			CUR_ORE_DURA = m_iCurrentOreDuration;
			lbl_oreDuration.text = m_iCurrentOreDuration.ToString ();

			// 광물 타입 Panel
			sprite_OreMain.spriteName = OreManager.GetOreSpriteName_MAIN (iCollectIndex);

			// New 광석 출현 알림 UI
			UIManager._uiManager._newOrePopup.ShowNewOrePopup (iCollectIndex);

			// 염료통 Active
			for( int i = 0; i < iCollectIndex; i++) {
				_uiMineManager._oreList [i].gameObject.SetActive (true);
			}
		}
	}



	// 광산 층 만들기 진행
	public void StartMakeMineFloor () {

	}
}
