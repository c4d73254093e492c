/*
 * Acts as the central UI controller. Awake exposes the instance through the static _uiManager.
 * Start applies the one-time paid-version grant and selects bottom tab 1. Update makes Escape
 * close the first open popup it finds or, when none is open, open the exit popup. ShowBottomUI
 * hides every bottom panel and its paired button object, then shows only the chosen pair.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static UIManager	_uiManager;

	public GameObject[] g_UIBottomMain;
	public GameObject[] g_UIBottomButtonDis;

	public GameObject	g_TouchCollect;

	[Header("[New ore, boss]")]
	public GameObject	g_NoticeImage_BOSS;
	public GameObject	g_BossLock;
	public GameObject	g_ArtifactLock;
	public UINewOrePopup _newOrePopup;
	public UINewBossPopup _newBossPopup;
	public UINewArtifactPopup _newArtifactPopup;
	
	[Header("[Popup]")]
	public GameObject	g_UITreasureBox_GoldAdsPopup;
	public GameObject	g_ExitPopup;
	public ContentsOpenToast _ContentsOpenToast;
	public GameObject	g_NoAdsButton;
	public GameObject	g_TreasureBoxItemPopup;
	public GameObject	g_TreasureBoxItem_AdsPopup;
	public GameObject	g_GetNewOrePopup;
	public GameObject	g_GetNewBossPopup;
	public GameObject	g_BossNoTimePopup;
	public GameObject	g_WeaponEvolutionPopup;
	public GameObject	g_CouponPopup;
	public GameObject	g_SystemPopupA;
	public GameObject	g_SystemPopupB;

	public GameObject	g_UIOption;
	public GameObject	g_UIWeapon;

	public GameObject	g_VipReward;

	public Game _gameManager;

	//===================================================================
	// Unity Functions.
	//===================================================================
	void Awake()
	{
		_uiManager = GetComponent<UIManager> ();
	}

	void Start()
	{
		// In the paid version the no-ads button is hidden. Global.VIP_REWARD works as a flag: the
		// SetGold, SetJwel and SetEvolSt grants run only while it is 0, and it is set to 1 first
		// so later starts skip them.
		if (Global.m_bVersionIsPaid)
		{
			g_NoAdsButton.SetActive(false);
			if (Global.VIP_REWARD == 0)
			{
				Global.VIP_REWARD = 1;
				g_VipReward.SetActive(true);
				_gameManager.SetGold(100L);
				_gameManager.SetJwel(100);
                _gameManager.SetEvolSt(20);
			}
		}

		// Tab 1 is the starting bottom panel; the index must lie within g_UIBottomMain.
		ShowBottomUI (1);
	}

	void Update()
	{
		// Escape closes one popup per press, checked in a fixed order from the system popups down
		// to the weapon UI; the first active one wins, so two open popups need two presses.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (g_SystemPopupA.activeSelf)
			{
				g_SystemPopupA.SetActive(false);
			}
			else if (g_SystemPopupB.activeSelf)
			{
				g_SystemPopupB.SetActive(false);
			}
			else if (g_TreasureBoxItemPopup.activeSelf)
			{
				g_TreasureBoxItemPopup.SetActive(false);
			}
			else if (g_TreasureBoxItem_AdsPopup.activeSelf)
			{
				g_TreasureBoxItem_AdsPopup.SetActive(false);
			}
			else if (g_GetNewOrePopup.activeSelf)
			{
				g_GetNewOrePopup.SetActive(false);
			}
			else if (g_GetNewBossPopup.activeSelf)
			{
				g_GetNewBossPopup.SetActive(false);
			}
			else if (g_BossNoTimePopup.activeSelf)
			{
				g_BossNoTimePopup.SetActive(false);
			}
			else if (g_WeaponEvolutionPopup.activeSelf)
			{
				g_WeaponEvolutionPopup.SetActive(false);
			}
			else if (g_CouponPopup.activeSelf)
			{
				g_CouponPopup.SetActive(false);
			}
			else if (g_UIOption.activeSelf)
			{
				g_UIOption.SetActive(false);
			}
			else if (g_UIWeapon.activeSelf)
			{
				g_UIWeapon.SetActive(false);
			}
			else if (g_ExitPopup.activeSelf)
			{
				g_ExitPopup.SetActive(false);
			}
			else
			{
				// With nothing else open, Escape opens the exit popup; the next press reaches the
				// branch above and closes it.
				g_ExitPopup.SetActive(true);
			}
		}
	}

	//===================================================================
	// Custom Functions.
	//===================================================================
	public void ShowBottomUI(int _index)
	{
		// The loop uses g_UIBottomMain.Length for both arrays, so g_UIBottomButtonDis needs at
		// least as many entries.
		for (int i = 0; i < g_UIBottomMain.Length; i++)
		{
			g_UIBottomMain[i].SetActive(false);
			g_UIBottomButtonDis[i].SetActive(false);
		}

		g_UIBottomMain [_index].SetActive (true);
		g_UIBottomButtonDis [_index].SetActive (true);
	}
}
