/*
 * Runs the store and ad paths. It covers intro plugin setup and sign-in, each of the twelve shop
 * products being declined by default, paid purchases granting once, packages capping at three, and
 * interstitials stopping after No Ads or in the paid build. Buy arms a paid result with
 * PayNextPurchaseForTest when asked and then confirms popup A; without it the store declines.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Mine.Tests
{
	public class ShopTests : GameTest
	{
		void Buy(string button, bool pay = false)
		{
			// The arming holds for the next purchase only, so a later unpaid Buy is declined.
			if (pay) UnityPurchasing.PayNextPurchaseForTest();
			Run("click " + button);
			Run("click g_SystemPopupA/Button_Confirm");
		}

		/// <summary>Switches tabs 200 times (each switch may show an ad) and counts the interstitials shown so far.</summary>
		int Interstitials()
		{
			for (int i = 0; i < 100; i++)
			{
				Run("click Tab_Cave");
				Run("click Tab_Miner");
			}
			Run("wait 1");
			// The log is cumulative, so the count includes every interstitial since the game
			// began, and callers compare totals.
			return Log.ToString().Split("[AdMob] interstitial shown").Length - 1;
		}

		[Fact]
		public void IntroSetsUpThePluginsAndShowsStartAfterSignIn()
		{
			Assert.Contains("[PlayGames] platform activated", Log.ToString());
			Assert.Contains("[Store] initialised with 12 products", Log.ToString());
			Assert.Contains("[UnityAds] initialized", Log.ToString());
			// Sign-in completes between 0.9 and 2.1 s, and the start button appears within a
			// further second.
			Run("wait 0.9");
			Assert.False(Social.localUser.authenticated);
			Run("wait 1.2");
			Assert.True(Social.localUser.authenticated);
			Assert.False(Shown("Button_GameStart"));
			Run("wait 1");
			Assert.True(Shown("Button_GameStart"));
		}

		[Fact]
		public void EachShopButtonAsksTheStoreForItsProductAndADeclineGrantsNothing()
		{
			StartGame();
			Run("click Tab_Shop");
			string[] gems = { "90", "450", "1,000", "3,150", "5,700", "12,500" };
			string[] buttons = { "Pack01", "Pack02", "Pack11", "Pack12", "Pack13", "NoAds" };
			// Indices 0–5 are the gem buttons, 6–10 the five packages on the Limit tab, and 11 No
			// Ads on the Item tab, matching the order of S_Product_Name.
			for (int i = 0; i < 12; i++)
			{
				if (i == 6) Run("click Button_ShopLimit");
				if (i == 11) Run("click Button_ShopItem");
				Run("click Button_" + (i < 6 ? "Gem" + (i + 1) : buttons[i - 6]));
				Assert.Equal(i < 6 ? "Do you want to buy " + gems[i] + " Crystals?" : i < 11 ? "Do you want to buy Package Item?"
					: "Do you want to buy NO ADS?", Text("g_SystemPopupA/lbl_Text"));
				Run("click g_SystemPopupA/Button_Confirm");
				Assert.False(Shown("g_SystemPopupA"));
				// Unarmed, each purchase is logged as declined, the popup closes, and the red
				// toast shows.
				Assert.Contains("[Store] " + PluginMng.S_Product_Name[i] + ": declined", Log.ToString());
				Assert.Equal("Try again later", Text("lbl_Msg"));
				Assert.Equal(1f, Find("Toast").GetComponent<UISprite>().color.r);
			}
			Assert.Equal(0, Global.MY_JEWEL);
			Assert.Equal(400, Gold);
			Assert.Equal(0, UIItemManager.PACKAGE_BUY_01 + UIItemManager.PACKAGE_BUY_13 + UIItemManager.NO_ADS);
			Assert.Equal(0, UIItemManager.ITEM_COL_SPEEDUP + ItemManager.EVOLSTONE_COUNT_01);
		}

		[Fact]
		public void PaidPurchaseGrantsOnceAndAPackageAtMostThreeTimes()
		{
			StartGame();
			Run("click Tab_Shop");
			// Gem3 gives 1000 crystals; the unarmed repeat that follows leaves the total at 1000.
			Buy("Button_Gem3", true);
			Assert.Equal(1000, Global.MY_JEWEL);
			Assert.Equal("1,000", Text("lbl_MyJewel"));
			Buy("Button_Gem3");
			Assert.Equal(1000, Global.MY_JEWEL);

			Run("click Button_ShopLimit");
			for (int i = 1; i <= 3; i++)
			{
				// Each Pack13 purchase adds 30 speed-up and 30 cheer-up items.
				Buy("Button_Pack13", true);
				Assert.Equal(i, UIItemManager.PACKAGE_BUY_13);
				Assert.Equal(30 * i, UIItemManager.ITEM_COL_SPEEDUP);
				Assert.Equal(30 * i, UIItemManager.ITEM_CHEERUP);
			}
			// Even with a payment armed, the fourth attempt is refused before the confirm popup
			// opens.
			UnityPurchasing.PayNextPurchaseForTest();
			Run("click Button_Pack13");
			Assert.False(Shown("g_SystemPopupA"));
			Assert.Equal("You cannot buy anymore", Text("lbl_Msg"));
			Assert.Equal(3, UIItemManager.PACKAGE_BUY_13);
		}

		[Fact]
		public void NoInterstitialAfterNoAdsOrInThePaidBuild()
		{
			StartGame();
			int shown = Interstitials();
			Assert.True(shown > 0);
			Run("click Tab_Shop");
			Run("click Button_ShopItem");
			Buy("Button_NoAds", true);
			Assert.Equal(1, UIItemManager.NO_ADS);
			// An unchanged total means no interstitial showed during the 200 switches.
			Assert.Equal(shown, Interstitials());

			UIItemManager.NO_ADS = 0;
			Global.m_bVersionIsPaid = true;
			Assert.Equal(shown, Interstitials());
		}
	}
}
