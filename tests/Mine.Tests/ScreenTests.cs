/*
 * Exercises screen navigation and the shared popups through clicks and the escape key. It covers
 * the bottom tabs and their lock overlays, shop sub-tabs, close buttons with backdrops, and the
 * back-key stack that ends in an exit popup. It also checks the system popups, list highlighting,
 * the floor window, the loading overlay's fade and dots, and the fight intro's sliding texts. Run
 * returns an empty string when a click lands, or a message naming what blocked it, which the lock
 * test compares against.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class ScreenTests : GameTest
	{
		// Which of the six bottom panels show, as "010000".
		string Panels() { return string.Concat(Enumerable.Range(1, 6).Select(i => Shown("UIBottom" + i) ? "1" : "0")); }

		/// <summary>
		/// Every toast uses the one Toast sprite, so its colour tells the refusal, fixed-message
		/// and faded states apart.
		/// </summary>
		Color ToastColor() { return Find("Toast").GetComponent<UISprite>().color; }

		[Fact]
		public void BottomTabsSwitchTheScreenSometimesWithAnAdAndTheOptionButtonOpensTheOptions()
		{
			StartGame();
			// The game opens on panel 2, the Miner screen.
			Assert.Equal("010000", Panels());
			Run("click Tab_Cave");
			Assert.Equal("100000", Panels());
			Assert.True(Shown("TabOn1"));
			Assert.False(Shown("TabOn2"));
			Run("click Tab_Mission");
			Assert.Equal("000010", Panels());
			Run("click Tab_Shop");
			Assert.Equal("000001", Panels());
			// Two hundred clicks on the tab already shown must keep panel 2 while each still gives
			// the ad chance a run. The interstitial count must land between 1 and 40.
			for (int i = 0; i < 200; i++) Run("click Tab_Miner");
			Assert.Equal("010000", Panels());
			Run("wait 0.1");
			Assert.InRange(Regex.Matches(Log.ToString(), "interstitial shown").Count, 1, 40);
			Run("click Button_Option");
			Assert.True(Shown("UIOption"));
		}

		[Fact]
		public void LockedTabsToastUntilTheFifthMinerAndTheFourthBossOpenThem()
		{
			WorkerManager.WORKER_COUNT = 4;
			Global.MY_GOLD = "100000000";
			StartGame();
			// With four miners the Boss tab is still under g_BossLock, so the click reports the
			// overlay and shows toast 244 in the refusal shade.
			Assert.Equal("UI Root/Tabs/g_BossLock lies over it: tapped", Run("click Tab_Boss"));
			Assert.Equal(Cs_Localization_UITEXT.GetGameText(244), Text("Toast/lbl_Msg"));
			Assert.Equal(new Color(1, 0.2352941176f, 0.2352941176f, 0.85f), ToastColor());
			Run("click Tab_Artifact");
			Assert.Equal(Cs_Localization_UITEXT.GetGameText(245), Text("Toast/lbl_Msg"));
			Assert.Equal("010000", Panels());
			Run("wait 10");
			// After 10 s the toast has faded to alpha 0.
			Assert.Equal(0f, ToastColor().a);

			// The fifth hire removes the lock, so the same click now lands and opens panel 3.
			Run("click Button_Hire");
			Assert.Equal("", Run("click Tab_Boss"));
			Assert.Equal("001000", Panels());
			Assert.False(Shown("g_NoticeImage_BOSS"));
			// Four cleared bosses open the Artifact tab once the game restarts.
			BossUIManager.BOSS_CLEAR_STEP = 4;
			Restart();
			Assert.Equal("", Run("click Tab_Artifact"));
			Assert.Equal("000100", Panels());
		}

		[Fact]
		public void ShopSubTabsShowOneWindowEachAndLaterButtonsToast()
		{
			StartGame();
			Run("click Tab_Shop");
			string[] tabs = { "Button_ShopJewel", "Button_ShopLimit", "Button_ShopItem" };
			string[] windows = { "ShopJewel", "ShopLimit", "ShopItem" };
			for (int i = 0; i < 3; i++)
			{
				Run("click " + tabs[i]);
				// At each step exactly one window is shown: the one whose tab was just clicked.
				for (int j = 0; j < 3; j++) Assert.Equal(i == j, Shown(windows[j]));
			}
			Run("click Button_Later");
			Assert.Equal(Cs_Localization_UITEXT.GetGameText(202), Text("Toast/lbl_Msg"));
			Run("click Tab_Mission");
			Run("click Button_ComingSoon");
			Assert.Equal(Cs_Localization_UITEXT.GetGameText(111), Text("Toast/lbl_Msg"));
			// The fixed-text toast has its own shades.
			GlobalToast.Instance.ShowGlobalToast(2, "green");
			// Index 2 shows a fixed message, and "green" gives the (0, 0.8, 0) shade at the usual
			// 0.85 alpha.
			Assert.Equal("골드가 부족합니다", Text("Toast/lbl_Msg"));
			Assert.Equal(new Color(0, 0.8f, 0, 0.85f), ToastColor());
		}

		[Fact]
		public void CloseButtonsHideTheirWindowsAndTheNamedOnesTheirBackdropToo()
		{
			StartGame();
			Run("click Button_Option");
			// Pausing first shows that closing the options restores timeScale to 1.
			Time.timeScale = 0f;
			Run("click UIOption/Button_Close");
			Assert.False(Shown("UIOption"));
			Assert.Equal(1f, Time.timeScale);
			foreach (string window in new[] { "UIMission/Button_Close", "UIInventory/Button_exitINVEN", "GiftPopup/Button_Close" })
			{
				string name = window.Split('/')[0];
				Find(name).SetActive(true);
				// Each window and its _Back backdrop are forced active, so the close button must
				// hide both.
				Find(name + "_Back").SetActive(true);
				Run("click " + window);
				Assert.False(Shown(name));
				Assert.False(Shown(name + "_Back"));
			}
			Find("g_VipReward").SetActive(true);
			Run("click g_VipReward/Button_Close");
			// The VIP reward window is destroyed on close, not just hidden.
			Assert.Null(Commands.Find("g_VipReward"));
		}

		[Fact]
		public void BackKeyClosesTheFirstOpenPopupThenAsksToQuitAndTheExitButtonQuits()
		{
			StartGame();
			Run("click Button_Option");
			Run("click Button_Coupon");
			Run("click Tab_Shop");
			Run("click Button_ShopItem");
			Run("click Button_NoAds");
			Assert.Equal(Cs_Localization_UITEXT.GetGameText(157), Text("g_SystemPopupA/lbl_Text"));
			// Escape closes the newest popup first: after the i-th press, only the windows later
			// in this order are still shown.
			string[] order = { "g_SystemPopupA", "UICoupon", "UIOption" };
			for (int i = 0; i < 3; i++)
			{
				Run("key escape");
				for (int j = 0; j < 3; j++) Assert.Equal(j > i, Shown(order[j]));
			}
			Assert.False(Shown("g_ExitPopup"));
			// With no popup left, escape opens the exit popup, a second press closes it, and a
			// third reopens it for the Exit button.
			Run("key escape");
			Assert.True(Shown("g_ExitPopup"));
			Run("key escape");
			Assert.False(Shown("g_ExitPopup"));
			Run("key escape");
			Run("click g_ExitPopup/Button_Exit");
			Assert.True(Engine.Quitting);
		}

		[Fact]
		public void BackKeyOnTheIntroTogglesItsExitPopupWhoseExitQuits()
		{
			// After 4 s of intro, escape toggles the intro's own exit popup, which is a different
			// object from the in-game one.
			Run("wait 4");
			Run("key escape");
			Assert.True(Shown("g_GameExitPopup"));
			Run("key escape");
			Assert.False(Shown("g_GameExitPopup"));
			Assert.False(Engine.Quitting);
			Run("key escape");
			Run("click g_GameExitPopup/Button_Exit");
			Assert.True(Engine.Quitting);
		}

		[Fact]
		public void SystemPopupBShowsTextAndAmount()
		{
			StartGame();
			// A Type B popup shows the given text, formats the amount as "x 500", and leaves Popup
			// A hidden.
			SystempPopup._systemPopup.ShowPopup(SystempPopup.PopupType.TypeB, SystemPopupConfirm.PopupConfirm.SHOP_BUY_GEM01, "Buy?", 500);
			Assert.True(Shown("g_SystemPopupB"));
			Assert.False(Shown("g_SystemPopupA"));
			Assert.Equal("Buy?", Text("g_SystemPopupB/lbl_Text"));
			Assert.Equal("x 500", Text("g_SystemPopupB/lbl_CurrencyValue"));
		}

		[Fact]
		public void MineMakeListHighlightsTheFirstRowOnOpeningAndThenTheTappedOne()
		{
			StartGame();
			Run("click Tab_Cave");
			Run("click Button_MineMake");
			MineMakeList list = Find("UIMineMake").GetComponent<MineMakeList>();
			// Rows reads the first four list backgrounds as 1 for the selected sprite and 0
			// otherwise.
			string Rows() { return string.Concat(list.sprite_ListBG.Take(4).Select(s => s.spriteName == "list_sellected" ? "1" : "0")); }
			Assert.Equal("1000", Rows());
			Run("click MineMake03");
			Assert.Equal("0010", Rows());
			Run("click UIMineMake/Button_Close");
			// Reopening the list resets the highlight to the first row.
			Run("click Button_MineMake");
			Assert.Equal("1000", Rows());
		}

		[Fact]
		public void FloorButtonRemembersItsFloorAndOpensTheFloorWindow()
		{
			StartGame();
			Run("click Button_Floor");
			Assert.True(Shown("UIFloorMine"));
			// Clicking Button_Floor records floor 1 and the g_Floor_Mine manager as the selection,
			// then opens the window.
			Assert.Equal(1, UIFloorManager.m_iFloorSlectIndex);
			Assert.Same(Find("g_Floor_Mine").GetComponent<FloorLocalManager>(), UIFloorManager.m_floorLocalManager);
		}

		[Fact]
		public void LoadingOverlayFadesInWithAPatternAndTipCountsDotsAndFadesOut()
		{
			StartGame();
			Loading loading = Game._gameManager._loading;
			// A 2 s showing fades in from 0 to 1 with one pattern and a tip while the dots grow.
			// The fade-out from 1 to 0 starts at 2 s, and the overlay is gone by 2.6 s. The dots
			// label still reads three dots 5 s later.
			loading.ShowLoading(2f);
			Assert.True(loading.g_UILoading.activeSelf);
			Assert.Equal(1, loading.g_LoadingPatten.Count(p => p.activeSelf));
			Assert.StartsWith("Tip. ", loading.lbl_loadingTipText.text);
			Assert.Equal((0f, 1f), (loading._loadingAlpha.from, loading._loadingAlpha.to));
			Run("wait 1.9");
			Assert.Equal("Loading..", loading.lbl_Loading.text);
			Run("wait 0.2");
			Assert.Equal((1f, 0f), (loading._loadingAlpha.from, loading._loadingAlpha.to));
			Assert.True(loading.g_UILoading.activeSelf);
			Run("wait 0.5");
			Assert.False(loading.g_UILoading.activeSelf);
			Run("wait 5");
			Assert.Equal("Loading...", loading.lbl_Loading.text);
		}

		[Fact]
		public void LoadingShownAgainReplacesTheRunningFadeAndDots()
		{
			StartGame();
			Loading loading = Game._gameManager._loading;
			loading.ShowLoading(2f);
			Run("wait 1.5");
			// The second call at 1.5 s restarts both the fade and the dots. At 2.6 s, when the
			// first showing would already be gone, the overlay is still fading in with no dots,
			// and it hides 2.6 s after the second call.
			loading.ShowLoading(2f);
			Run("wait 1.1");
			Assert.True(loading.g_UILoading.activeSelf);
			Assert.Equal((0f, 1f), (loading._loadingAlpha.from, loading._loadingAlpha.to));
			Assert.Equal("Loading", loading.lbl_Loading.text);
			Run("wait 1.5");
			Assert.False(loading.g_UILoading.activeSelf);
		}

		[Fact]
		public void FightIntroSlidesReadyThenGoInAndOut()
		{
			WorkerManager.WORKER_COUNT = 5;
			StartGame();
			Run("click Tab_Boss");
			Run("click BossList01/Button_Fight");
			StartDirection intro = Find("StartDirection").GetComponent<StartDirection>();
			// At advances time by the given amount and returns the rounded x positions of Ready
			// and Go as "ready go".
			string At(float wait) { Run("wait " + wait); return intro.t_ReadyText.localPosition.x.ToString("0") + " " + intro.t_GoText.localPosition.x.ToString("0"); }
			// At cumulative times of 2.3, 2.9, 3.4, 3.7 and 4.1 s, Ready moves from -800 to 0 to
			// 800, and then Go does the same.
			Assert.Equal("-800 -800", At(2.3f));
			Assert.Equal("0 -800", At(0.6f));
			Assert.Equal("800 -800", At(0.5f));
			Assert.Equal("800 0", At(0.3f));
			Assert.Equal("800 800", At(0.4f));
		}
	}
}
