/*
 * Plays boss fights end to end. Miners sets the worker count and each worker's upgrade before
 * StartGame, Fight taps a row's fight button, and Until polls in half-second waits for an ending
 * popup. The tests cover what the fight screen blocks, clear rewards and the clear step, the
 * cooldown after a loss and the ways past it, and which rows and tabs a clear unlocks.
 */
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class BossTests : GameTest
	{
		// Five miners at the given upgrade value (15 = level 15: 20 damage each, enough for the first bosses).
		void Miners(int upgrade)
		{
			WorkerManager.WORKER_COUNT = 5;
			for (int i = 1; i <= 5; i++) WorkerManager.SetWorkerUpgrade(i, upgrade);
		}

		// Taps the row's fight button and waits (bounded) until the fight ends in the named popup.
		void Fight(int boss, string end)
		{
			Run("click Tab_Boss");
			Assert.Equal("", Run("click BossList" + boss.ToString("00") + "/Button_Fight"));
			Until(end);
		}

		/// <summary>
		/// At most 120 waits of 0.5 s, so a fight gets 60 s of game time before the assert fails.
		/// </summary>
		void Until(string end)
		{
			for (int i = 0; i < 120 && !Shown(end); i++) Run("wait 0.5");
			Assert.True(Shown(end));
		}

		void AssertRedToast(string text)
		{
			Assert.Equal(text, Text("Toast/lbl_Msg"));
			Assert.Equal(new Color(1, 0.2352941176f, 0.2352941176f, 0.85f), Find("Toast").GetComponent<UISprite>().color);
			Find("Toast/lbl_Msg").GetComponent<UILabel>().text = "";
		}

		[Fact]
		public void MinersChargeAndStrikeBoss1UntilItFallsThenTheClearPaysAndOpensBoss2()
		{
			Miners(15);
			StartGame();
			Run("click Tab_Boss");
			Assert.False(Shown("BossList02"));
			Run("click BossList01/Button_Fight");
			Run("wait 8");
			Assert.False(Shown("g_MineContainer"));
			// During the fight, the reply names g_TouchCollect as lying over the tab, and
			// UIBottom2 stays hidden.
			Assert.Equal("UI Root/UIManager/g_TouchCollect lies over it: tapped", Run("click Tab_Miner"));
			Assert.False(Shown("UIBottom2"));
			// 220 is treated as boss 1's full HP, so any lower value after 8 s means a strike
			// landed.
			int hp = int.Parse(Text("lbl_BossHP"));
			Assert.True(hp < 220, "no strike landed: " + hp);
			Until("g_UIBossClear");
			Assert.Equal("0", Text("lbl_BossHP"));
			Assert.Equal(1, BossUIManager.BOSS_CLEAR_STEP);
			Assert.Equal(1, MissionManager.BOSS_KILL_CNT);
			Assert.Equal("You found new Boss\n[ Mushman ]", Text("lbl_NewBossText"));
			// Rewards are random, so only their ranges are checked, and then that the labels show
			// the same counts.
			Assert.InRange(ItemManager.EVOLSTONE_COUNT_01, 1, 2);
			Assert.InRange(ItemManager.DEMONEYE_COUNT_01, 0, 1);
			Assert.Equal(ItemManager.EVOLSTONE_COUNT_01.ToString(), Text("lbl_MyEvolSt"));
			Assert.Equal(ItemManager.DEMONEYE_COUNT_01.ToString(), Text("lbl_MyDemonEye"));
			Assert.Equal("0", Text("lbl_MyJewel"));

			Assert.Equal("", Run("click g_GetNewBossPopup/Button_Close"));
			Assert.False(Shown("g_GetNewBossPopup"));
			Assert.True(Shown("g_UIBossClear"));
			// Return, then 3 s for the switch back to the mine. The game type must read MINE
			// again, and boss 2's row must now be listed.
			Run("click Button_Return");
			Run("wait 3");
			Assert.True(Shown("g_MineContainer"));
			Assert.False(Shown("g_BossContainer"));
			Assert.Equal(Game.GameType.MINE, Find("GameManager").GetComponent<Game>()._gameType);
			Assert.Equal("", Run("click Tab_Boss"));
			Assert.True(Shown("BossList02"));
			Assert.Equal("Mushman", Text("BossList02/lbl_BossName"));
			Assert.True(Shown("BossList01/g_ClearImage"));
		}

		[Fact]
		public void ALostFightShowsTheFailPopupAndACooldownShortenedByBossMasterThatBlocksTheNextFightWhoseQuitPopupQuits()
		{
			// Miners at upgrade 0 cannot win, so the fight runs to the fail popup. Artifact 13 at
			// level 1 is the only bonus set.
			Miners(0);
			UIArtifactManager.SetArtifactLevel(13, 1);
			StartGame();
			Run("click Tab_Boss");
			Run("click BossList01/Button_Fight");
			Assert.Equal("UI Root/UIManager/g_TouchCollect lies over it: tapped", Run("click Tab_Artifact"));
			Until("g_UIBossFail");
			Assert.Equal(0, BossUIManager.BOSS_CLEAR_STEP);
			Assert.Equal(0, MissionManager.BOSS_KILL_CNT);
			Run("wait 1.6");
			// Trace: 11 to 12 s remain 1.6 s after the fail, the label reads 00:08 after 3 s more
			// and 00:03 after 5 s more, and 7 s more passes zero, so the later tap is let in.
			Assert.InRange(BossUIManager.iBossFightRemainTime, 11f, 12f);
			Run("wait 3");
			Assert.True(Shown("g_MineContainer"));
			Run("click Tab_Boss");
			Assert.Equal("Remaining time 00:08", Text("lbl_FightRemainTime"));
			Run("wait 5");
			Assert.Equal("Remaining time 00:03", Text("lbl_FightRemainTime"));
			Run("click BossList01/Button_Fight");
			Assert.True(Shown("g_BossNoTimePopup"));
			Assert.False(Shown("g_BossContainer"));
			Run("key escape");
			Run("wait 7");
			Run("click BossList01/Button_Fight");
			Assert.False(Shown("g_BossNoTimePopup"));
			Assert.True(Shown("g_BossContainer"));
			// Escape during the fight brings up g_ExitPopup, whose Exit button must set
			// Engine.Quitting.
			Run("key escape");
			Run("click g_ExitPopup/Button_Exit");
			Assert.True(Engine.Quitting);
		}

		[Fact]
		public void DuringTheCooldownCrystalsJewelsOrAVideoLetThePlayerIn()
		{
			BossUIManager.BOSS_CLEAR_STEP = 1;
			Miners(0);
			StartGame();
			BossManager boss = Find("BossManager").GetComponent<BossManager>();
			// The cooldown and jewels are set on the statics after StartGame, so the first fight
			// tap meets the no-time popup.
			BossUIManager.iBossFightRemainTime = 15f;
			Global.MY_JEWEL = 12;
			Run("click Tab_Boss");
			Run("click BossList02/Button_Fight");
			// Boss 2's jewel price is 8 and boss 1's is 6. The crystal button refuses 12 and takes
			// all of 13, while the jewel button refuses 7 and takes exactly 8.
			Assert.Equal("x 8", Text("Button_Jewel/lbl_resetPrice"));
			Run("click Button_Crystal");
			AssertRedToast("Not enough Crystals");
			Assert.True(Shown("g_BossNoTimePopup"));
			Assert.Equal(12, Global.MY_JEWEL);
			// The video path only has to log a rewardedVideo request and zero the cooldown.
			Run("click Button_Video");
			Assert.Contains("rewardedVideo", Log.ToString());
			Assert.Equal(0f, BossUIManager.iBossFightRemainTime);

			BossUIManager.iBossFightRemainTime = 15f;
			Global.MY_JEWEL = 13;
			Run("key escape");
			Run("click BossList01/Button_Fight");
			Assert.Equal("x 6", Text("Button_Jewel/lbl_resetPrice"));
			Run("click Button_Crystal");
			Assert.Equal(0, Global.MY_JEWEL);
			Assert.Equal("0", Text("lbl_MyJewel"));
			Assert.False(Shown("g_BossNoTimePopup"));
			Assert.False(Shown("UIBottom3"));
			Assert.Equal(1, boss.iCurrentBossIndex);
			Assert.True(Shown("g_BossContainer"));
			Until("g_UIBossFail");
			Run("wait 5");

			Global.MY_JEWEL = 7;
			Run("click Tab_Boss");
			Run("click BossList02/Button_Fight");
			Run("click Button_Jewel");
			AssertRedToast("Not enough Crystals");
			Global.MY_JEWEL = 8;
			Run("click Button_Jewel");
			Assert.Equal(0, Global.MY_JEWEL);
			Assert.False(Shown("g_BossNoTimePopup"));
			Assert.Equal(2, boss.iCurrentBossIndex);
			Assert.True(Shown("g_BossContainer"));
		}

		[Fact]
		public void AReplayPaysButOnlyTheTopBossRaisesTheStepAndTheFourthOpensTheArtifactTab()
		{
			BossUIManager.BOSS_CLEAR_STEP = 3;
			// This is a larger upgrade value than the 15 used elsewhere. The test needs it to
			// clear boss 4 within Until's 60 s.
			Miners(9 * 16 + 15);
			StartGame();
			Assert.True(Shown("g_ArtifactLock"));
			Fight(1, "g_UIBossClear");
			// Replaying boss 1 below the top step pays rewards, but it leaves the step at 3 and
			// shows no new-boss popup.
			Assert.Equal(3, BossUIManager.BOSS_CLEAR_STEP);
			Assert.False(Shown("g_GetNewBossPopup"));
			Assert.True(Shown("g_ArtifactLock"));
			Assert.True(ItemManager.EVOLSTONE_COUNT_01 >= 1);
			Run("click Button_Return");
			Run("wait 3");

			Fight(4, "g_UIBossClear");
			Assert.Equal(4, BossUIManager.BOSS_CLEAR_STEP);
			// The kill count is 2 because the replay and the boss 4 clear both count.
			Assert.Equal(2, MissionManager.BOSS_KILL_CNT);
			Assert.True(Shown("g_GetNewBossPopup"));
			Assert.False(Shown("g_ArtifactLock"));
			Assert.Equal("Artifact Opened!", Text("ContentsOpenToast/lbl_TextDetail"));
			Assert.True(Shown("ContentsOpenToast"));
			Run("click Button_Return");
			Run("wait 3");
			Assert.Equal("", Run("click Tab_Artifact"));
			Assert.True(Shown("Button_ArtifactBuy"));
		}
	}
}
