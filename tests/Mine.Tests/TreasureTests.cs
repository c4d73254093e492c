/*
 * Follows treasure boxes and timed miners by counting active engine objects by name. Boxes arrive
 * on a timer, at most two lie on the floor at once, and a tap gives one of three rewards. A miner
 * made with a lifetime leaves when it runs out, and a newer one replaces it.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class TreasureTests : GameTest
	{
		static int Count(string name) { return Engine.Objects.Count(o => o.name == name && o.activeInHierarchy); }

		// Waits for the next box, up to the longest gap.
		void WaitForBox()
		{
			// Eleven 50 s waits cover 550 s, the longest gap allowed here.
			for (int i = 0; i < 11 && Count("TreasureBox(Clone)") == 0; i++) Run("wait 50");
			Assert.Equal(1, Count("TreasureBox(Clone)"));
		}

		[Fact]
		public void ABoxComesAfter250SecondsAndATapGivesOneRewardThatGrowsWithTheFloor()
		{
			UIMineManager.MINE_FLOOR_LEVEL = 1;
			StartGame();
			// There is no box at 248 s but one by 251 s, so the first box arrives at 250 s.
			Run("wait 248");
			Assert.Equal(0, Count("TreasureBox(Clone)"));
			Run("wait 3");
			string seen = "";
			// Up to 15 boxes are opened until the gold, special-miner and ore rewards have each
			// been seen; seen collects g, s and o once each.
			for (int box = 1; box <= 15 && seen.Length < 3; box++)
			{
				WaitForBox();
				long gold = Gold;
				int ore = OreManager.m_iCurrentOre[1];
				Assert.Equal("", Run("click TreasureBox(Clone)"));
				Assert.Equal(0, Count("TreasureBox(Clone)"));
				Assert.Equal(box, MissionManager.STACK_GET_TBOX);
				Assert.True(Shown("g_DefaultItemPopup"));
				string detail = Text("lbl_DefaultRewardDetail");
				if (detail == Cs_Localization_UITEXT.GetGameText(54))
				{
					seen += seen.Contains('g') ? "" : "g";
					// At floor level 1 the gold reward is 10,000.
					Assert.Equal(gold + 10000, Gold);
					Assert.Equal("10,000", Text("lbl_DefaultRewardValue"));
					Assert.Equal(Cs_Localization_UITEXT.GetGameText(53), Text("lbl_DefaultRewardTitle"));
					Assert.Equal("icon_gold", Find("sprite_DefaultRewardIcon").GetComponent<UISprite>().spriteName);
				}
				else if (detail == Cs_Localization_UITEXT.GetGameText(186))
				{
					seen += seen.Contains('s') ? "" : "s";
					Assert.Equal(1, Count("Worker07(Clone)"));
					Assert.Equal(WorkerManager.GetWorkerName(7), Text("lbl_DefaultRewardTitle"));
				}
				else
				{
					seen += seen.Contains('o') ? "" : "o";
					// The ore reward is 100 of the first ore, shown with the ore icon in place of
					// the default one.
					Assert.Equal(ore + 100, OreManager.m_iCurrentOre[1]);
					Assert.Equal("x 100", Text("lbl_DefaultRewardValue"));
					Assert.Equal(Cs_Localization_UITEXT.GetGameText(60, OreManager.str_OreTitle(0)), detail);
					Assert.True(Shown("sprite_DefaultRewardIcon_Ore"));
					Assert.False(Shown("sprite_DefaultRewardIcon"));
				}
				Run("click g_DefaultItemPopup/Button_Close");
			}
			Assert.Equal(3, seen.Length);
		}

		[Fact]
		public void AtMostTwoBoxesLieOnTheFloorAndTakingOneLetsTheNextCome()
		{
			StartGame();
			// Three timers have run by 1,250 s.
			Run("wait 1300");
			Assert.Equal(2, Count("TreasureBox(Clone)"));
			Run("click TreasureBox(Clone)");
			Run("click g_DefaultItemPopup/Button_Close");
			Assert.Equal(1, Count("TreasureBox(Clone)"));
			Run("wait 500");
			Assert.Equal(2, Count("TreasureBox(Clone)"));
		}

		[Fact]
		public void OnlyTheNewestTimedMinerStaysAndItLeavesAfterItsTime()
		{
			StartGame();
			// The second miner, made at 100 s, replaces the first and counts its own 180 s. At 271
			// s one is still there, past the first miner's 180 s end, and by 291 s, past 280 s,
			// none is left.
			Game._gameManager.MakeWorker(7, 180f);
			Run("wait 100");
			Game._gameManager.MakeWorker(7, 180f);
			Run("wait 1");
			Assert.Equal(1, Count("Worker07(Clone)"));
			Run("wait 170");
			Assert.Equal(1, Count("Worker07(Clone)"));
			Run("wait 20");
			Assert.Equal(0, Count("Worker07(Clone)"));
		}
	}
}
