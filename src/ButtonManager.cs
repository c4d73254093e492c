/*
 * Handles clicks on upgrade, shop, boss and exit buttons by passing the inspector-set Index to
 * SetClick. The shop cases check purchase limits and then open a confirmation popup; the popup's
 * confirm type decides what is granted. The mine upgrade cases check gold first, spend it through
 * Game, raise a static level in UIMineManager, copy it to its persisted counterpart and refresh
 * the mine views. A branch that finds too little gold or too few jewels shows a red toast and
 * changes nothing.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour {

	/// <summary>
	/// Holds an E_ButtonKind value; values with no case, including NONE, do nothing.
	/// </summary>
	public int Index;
	public GameObject g_GameManager,g_Window,g_Window2;
	public Game _game;
	public UIFloorMineManager _uiFloorMineManager;
	public UIMineManager _uiMineManager;
	public Loading _loading;
	public BossFightBTN _bossFightBTN;

	
	enum E_ButtonKind
	{
		NONE = 0,
		UI_FLOOR_MINE_UPGRADE = 10,
		UI_SHOW_FLOOR_ORE_UPGRADE,
		UI_FLOOR_ORE_UPGRADE,
		UI_MINE_UPGRADE_LOADAGE = 21,
		UI_MINE_CAVE_UPGRADE,
		UI_BOSS_NO_FIGHT = 31,
		UI_SHOP_NOADS = 50,
		UI_SHOP_PACK_01,
		UI_SHOP_PACK_02,
		UI_SHOP_PACK_11 = 55,
		UI_SHOP_PACK_12,
		UI_SHOP_PACK_13,
		UI_SHOP_GEM_01 = 61,
		UI_SHOP_GEM_02,
		UI_SHOP_GEM_03,
		UI_SHOP_GEM_04,
		UI_SHOP_GEM_05,
		UI_SHOP_GEM_06,
		GAME_EXIT = 99,
	}
	
	private void OnClick()
	{
		SetClick(Index);
	}
	
	private void SetClick(int _index)
	{
		switch (_index) {
		// Values 10 and 12 match cases that do nothing.
		case (int)E_ButtonKind.UI_FLOOR_MINE_UPGRADE:
			break;
		case (int)E_ButtonKind.UI_SHOW_FLOOR_ORE_UPGRADE:
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("bottomBTN");
			g_Window.SetActive (true);
			break;

		case (int)E_ButtonKind.UI_SHOP_NOADS:
			SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_NOADS, Cs_Localization_UITEXT.GetGameText(157)
				,0);
			break;
		case (int)E_ButtonKind.UI_SHOP_PACK_01:
				// Each package can be bought at most three times: once its counter in
				// UIItemManager reaches 3, the click shows a toast and returns before any popup.
				if(UIItemManager.PACKAGE_BUY_01>=3)
				{
					GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(158),"red");
					return;
				}
				
				// Nothing is charged or granted here; the confirm type passed to the popup decides
				// what happens when the player accepts.
				SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_PACKAGE01, Cs_Localization_UITEXT.GetGameText(159),
					0);
			break;
		case (int)E_ButtonKind.UI_SHOP_PACK_02:
				if(UIItemManager.PACKAGE_BUY_02>=3)
				{
					GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(158),"red");
					return;
				}

				SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_PACKAGE02, Cs_Localization_UITEXT.GetGameText(159),
					0);
			break;
		case (int)E_ButtonKind.UI_SHOP_PACK_11:
				if(UIItemManager.PACKAGE_BUY_11>=3)
				{
					GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(158),"red");
					return;
				}
				
				SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_PACKAGE11, Cs_Localization_UITEXT.GetGameText(159),
					0);
			break;
		case (int)E_ButtonKind.UI_SHOP_PACK_12:
				if(UIItemManager.PACKAGE_BUY_12>=3)
				{
					GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(158),"red");
					return;
				}
				
				SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_PACKAGE12, Cs_Localization_UITEXT.GetGameText(159),
					0);
			break;
		case (int)E_ButtonKind.UI_SHOP_PACK_13:
				if(UIItemManager.PACKAGE_BUY_13>=3)
				{
					GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(158),"red");
					return;
				}
				
				SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_PACKAGE13, Cs_Localization_UITEXT.GetGameText(159),
					0);
			break;
		case (int)E_ButtonKind.UI_SHOP_GEM_01:
			// The amount string is inserted into localized text 160 while the confirm type decides
			// the grant, so both must be changed together when a gem pack changes.
			SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_GEM01, Cs_Localization_UITEXT.GetGameText(160,"90")
				,0);
			break;
		case (int)E_ButtonKind.UI_SHOP_GEM_02:
			SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_GEM02, Cs_Localization_UITEXT.GetGameText(160,"450")
				,0);
			break;
		case (int)E_ButtonKind.UI_SHOP_GEM_03:
			SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_GEM03, Cs_Localization_UITEXT.GetGameText(160,"1,000")
				,0);
			break;
		case (int)E_ButtonKind.UI_SHOP_GEM_04:
			SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_GEM04, Cs_Localization_UITEXT.GetGameText(160,"3,150")
				,0);
			break;
		case (int)E_ButtonKind.UI_SHOP_GEM_05:
			SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_GEM05, Cs_Localization_UITEXT.GetGameText(160,"5,700")
				,0);
			break;
		case (int)E_ButtonKind.UI_SHOP_GEM_06:
			SystempPopup._systemPopup.ShowPopup (SystempPopup.PopupType.TypeA, SystemPopupConfirm.PopupConfirm.SHOP_BUY_GEM06, Cs_Localization_UITEXT.GetGameText(160,"12,500")
				,0);
			break;
		case (int)E_ButtonKind.UI_BOSS_NO_FIGHT:
			// Skipping the wait costs 13 jewels. With 13 or more, the jewels are taken, the window
			// closes, the remaining boss timer is zeroed and SetFight is called; with fewer, only
			// a toast appears.
			if(Global.MY_JEWEL>=13)
			{
				_game.SetJwel(-13);
				Sound_Effect.Instance.SOUNDPLAY_EFFECT("bottomBTN");
				g_Window.SetActive(false);
				BossUIManager.iBossFightRemainTime = 0f;
				_bossFightBTN.SetFight();
			}
			else
			{
				GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(79),"red");
			}
			break;
		case (int)E_ButtonKind.UI_FLOOR_ORE_UPGRADE:
			break;
		case (int)E_ButtonKind.UI_MINE_UPGRADE_LOADAGE:
			// Gold is kept as a string and parsed to long for the comparison; long.Parse throws if
			// the string is not a whole number.
			if(long.Parse(Global.MY_GOLD)<UIMineManager.GetLoageUpgradePrice()){
				GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(103),"red");
				return;
			}
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("buyWk");
			// The charge is made before m_iLoadAgeLevel is incremented, so both
			// GetLoageUpgradePrice calls run against the same state as the check above.
			_game.SetGold (-UIMineManager.GetLoageUpgradePrice());
			UIMineManager.m_iLoadAgeLevel++;
			// The new level is copied into LOADAGE_LEVEL and passed to the mission manager, then
			// the mine list and gauge are refreshed.
			UIMineManager.LOADAGE_LEVEL = UIMineManager.m_iLoadAgeLevel;
			_game._missionManager.SetMission03(UIMineManager.m_iLoadAgeLevel);
			_uiMineManager.InitMineList();
			_game._mineManager.UpdateMineGauge();
			break;
		case (int)E_ButtonKind.UI_MINE_CAVE_UPGRADE:
			// Floor level is capped at 4. The price comes from the entry for the next level, so
			// level 0 costs element 1 and level 3 costs element 4; level 4 returns before any
			// lookup.
			if(UIMineManager.m_iMineFloorLevel>=4)
				return;
			int mineFloorPrice = MineManager.GetMineFloorUpgradePrice[UIMineManager.m_iMineFloorLevel+1];
			if(long.Parse(Global.MY_GOLD)<mineFloorPrice){
				GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(103),"red");
				return;
			}
			Sound_Effect_Five.Instance.SOUNDPLAY_EFFECT("pyoro17");
			// Deactivating and then reactivating the effect object restarts it even if it is still
			// active from an earlier upgrade, because Unity runs OnEnable again on reactivation.
			_game.g_Effect_MineUpgrade.SetActive(false);
			_game.g_Effect_MineUpgrade.SetActive (true);
			_game.SetGold (-mineFloorPrice);
			UIMineManager.m_iMineFloorLevel++;
			UIMineManager.MINE_FLOOR_LEVEL = UIMineManager.m_iMineFloorLevel;
			_game._mineManager.SetMineFloor (0.5f);
			break;
		case (int)E_ButtonKind.GAME_EXIT:
			// Application.Quit has no effect when running inside the Unity editor.
			Application.Quit ();
			g_Window.SetActive(false);
			break;
	}

}
}
