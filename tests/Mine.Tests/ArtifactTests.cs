/*
 * Drives the artifact tab through GameTest's command strings. Each test seeds static state, such
 * as demon eye counts, gold and artifact levels, before OpenTab sets the boss clear step and
 * starts the game. Draws and upgrades are clicks, and the asserts read labels, the toast color and
 * the managers' static fields. AssertRedToast blanks the toast label after checking it, so a later
 * check cannot pass on a stale message.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class ArtifactTests : GameTest
	{
		// The artifact tab opens after the fourth boss.
		void OpenTab()
		{
			BossUIManager.BOSS_CLEAR_STEP = 4;
			StartGame();
			Assert.Equal("", Run("click Tab_Artifact"));
		}

		void AssertRedToast(string text)
		{
			Assert.Equal(text, Text("Toast/lbl_Msg"));
			Assert.Equal(new Color(1, 0.2352941176f, 0.2352941176f, 0.85f), Find("Toast").GetComponent<UISprite>().color);
			Find("Toast/lbl_Msg").GetComponent<UILabel>().text = "";
		}

		[Fact]
		public void DrawingTakesTheEyesAndGivesANewArtifactUntilTheEyesRunOut()
		{
			// With draw prices of 15, 30 and 60, the eyes array traces 115 − 15 = 100, 100 − 30 =
			// 70 and 70 − 60 = 10. The 10 left is short of the fourth price of 100.
			ItemManager.DEMONEYE_COUNT_01 = 15 + 30 + 60 + 10;
			OpenTab();
			HashSet<int> owned = new HashSet<int>();
			int[] eyes = { 100, 70, 10 };
			for (int draw = 0; draw < 3; draw++)
			{
				Assert.Equal(UIArtifactManager.iCoreBuyPrice[draw].ToString(), Text("lbl_BuyPrice"));
				Run("click Button_ArtifactBuy");
				Assert.Equal(eyes[draw], ItemManager.DEMONEYE_COUNT_01);
				Assert.Equal(eyes[draw].ToString(), Text("lbl_MyDemonEye"));
				// The list grows by one id per draw, so the first id not yet in owned is the new
				// one. owned.Add returning true proves that no artifact repeats.
				int got = UIArtifactBuyBTN.ArtifactRandValue.Find(i => !owned.Contains(i));
				Assert.True(owned.Add(got));
				Assert.Equal(draw + 1, UIArtifactBuyBTN.ArtifactRandValue.Count);
				Assert.Equal(1, UIArtifactManager.GetArtifactLevel(got));
				// Row names pad the id to two digits, so id 7 gives Artifact07.
				string row = "Artifact" + got.ToString("00");
				Assert.True(Shown(row + "/g_NewImage"));
				Assert.Equal("Lv.1 " + UIArtifactManager.GetArtifactName(got), Text(row + "/lbl_Name"));
				Assert.True(Shown("UINewArtifactPopup"));
				Assert.Equal(UIArtifactManager.GetArtifactName(got), Text("lbl_NewArtifactName"));
				Assert.Equal(UIArtifactManager.GetArtifactSpriteName(got), Find("sprite_NewArtifact").GetComponent<UISprite>().spriteName);
			}
			Assert.Equal("100", Text("lbl_BuyPrice"));
			Run("click Button_ArtifactBuy");
			AssertRedToast("Not enough DemonEye");
			Assert.Equal(10, ItemManager.DEMONEYE_COUNT_01);
			Assert.Equal(3, UIArtifactBuyBTN.ArtifactRandValue.Count);
		}

		[Fact]
		public void TheLastDrawGivesTheOneMissingArtifactThenDrawingIsRefused()
		{
			// Ids 1 to 15 are owned at level 3, except 9, so a draw can only give artifact 9. Its
			// price shows as 1,200 with a thousands comma, and 1199 eyes is one short.
			for (int i = 1; i <= 15; i++) if (i != 9) UIArtifactManager.SetArtifactLevel(i, 3);
			ItemManager.DEMONEYE_COUNT_01 = 1199;
			OpenTab();
			Assert.Equal("1,200", Text("lbl_BuyPrice"));
			Run("click Button_ArtifactBuy");
			AssertRedToast("Not enough DemonEye");
			Assert.False(Shown("Artifact09"));
			ItemManager.DEMONEYE_COUNT_01 = 1200;
			Run("click Button_ArtifactBuy");
			Assert.Equal(0, ItemManager.DEMONEYE_COUNT_01);
			Assert.Equal(1, UIArtifactManager.m_iArtifactLevel[9]);
			Assert.Equal(UIArtifactManager.GetArtifactName(9), Text("lbl_NewArtifactName"));
			Assert.True(Shown("Artifact09/g_NewImage"));
			// With all fifteen owned, the price reads MAX, and even 5000 eyes are refused without
			// being charged.
			Assert.Equal("MAX", Text("lbl_BuyPrice"));
			ItemManager.DEMONEYE_COUNT_01 = 5000;
			Run("click Button_ArtifactBuy");
			AssertRedToast("Unable to draw Artifact anymore");
			Assert.Equal(5000, ItemManager.DEMONEYE_COUNT_01);
		}

		[Fact]
		public void AnUpgradePaysTheRowsPricesAndItsBonusReachesTheGame()
		{
			UIArtifactManager.SetArtifactLevel(15, 1);
			int gold = UIArtifactManager.GetArtifactUpgradePrice_GOLD(15, 1), eyes = UIArtifactManager.GetArtifactUpgradePrice_DEMONEYE(15, 1);
			// Gold and eyes are seeded at each price plus 5 and plus 2. The 5 and 2 left
			// afterwards show that exactly the row's two prices were taken.
			Global.MY_GOLD = (gold + 5).ToString();
			ItemManager.DEMONEYE_COUNT_01 = eyes + 2;
			WorkerManager.WORKER_COUNT = 5;
			OpenTab();
			Assert.Equal("Maximum Obtaining amount of DemonEye +1", Text("Artifact15/lbl_Detail"));
			Assert.Equal(Utility.SetComma(gold), Text("Artifact15/lbl_UpgradeGold"));
			Assert.Equal(eyes.ToString(), Text("Artifact15/lbl_UpgradeEye"));
			Run("click Artifact15/Button_Upgrade");
			Assert.Equal(5, Gold);
			Assert.Equal(2, ItemManager.DEMONEYE_COUNT_01);
			Assert.Equal(2, UIArtifactManager.GetArtifactLevel(15));
			Assert.Equal("Lv.2 DemonEye", Text("Artifact15/lbl_Name"));
			Assert.Equal("Maximum Obtaining amount of DemonEye +2", Text("Artifact15/lbl_Detail"));
			Assert.Equal(Utility.SetComma(UIArtifactManager.GetArtifactUpgradePrice_GOLD(15, 2)), Text("Artifact15/lbl_UpgradeGold"));
			Assert.Equal(2f, UIArtifactManager.m_fArtifactAbilityValue[15]);
			// The boss tab's demon eye reward label is where the level-2 bonus is expected to show
			// up.
			Run("click Tab_Boss");
			Assert.Equal("DemonEye (0~3)", Text("BossList01/lbl_Reward_DemonEye"));
		}

		[Fact]
		public void AnUpgradeIsRefusedAtLevel25WithoutEyesOrWithoutGoldAndChargesNothing()
		{
			UIArtifactManager.SetArtifactLevel(1, 25);
			UIArtifactManager.SetArtifactLevel(2, 1);
			Global.MY_GOLD = "100";
			ItemManager.DEMONEYE_COUNT_01 = 1000;
			OpenTab();
			// Artifact 1 at level 25 gets the no-more-upgrades refusal.
			Run("click Artifact01/Button_Upgrade");
			AssertRedToast("Unable to upgrade anymore");
			Run("click Artifact02/Button_Upgrade");
			AssertRedToast("Not enough Golds");
			// Each refusal is tried with only one resource short. The final asserts show that no
			// refusal charged gold or eyes or changed a level.
			ItemManager.DEMONEYE_COUNT_01 = 1;
			Global.MY_GOLD = "100000000";
			Run("click Artifact02/Button_Upgrade");
			AssertRedToast("Not enough DemonEye");
			Assert.Equal(1, ItemManager.DEMONEYE_COUNT_01);
			Assert.Equal(100000000, Gold);
			Assert.Equal(25, UIArtifactManager.GetArtifactLevel(1));
			Assert.Equal(1, UIArtifactManager.GetArtifactLevel(2));
		}
	}
}
