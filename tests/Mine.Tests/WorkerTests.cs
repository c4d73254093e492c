/*
 * Drives miners from the Miner tab: hiring against gold and the per-floor cap, level upgrades up
 * to 15, evolution with stones, boost and exhaustion notices, mine floor upgrades, and restoring
 * miners after a restart. The seeds treat SetWorkerUpgrade as evolution × 16 + level, so 16 × 9 +
 * 15 is evolution 9 at level 15. Miner maps a 1-based row number to the current worker list.
 */
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class WorkerTests : GameTest
	{
		string Toast { get { return Text("Toast/lbl_Msg"); } }

		Worker Miner(int flowIndex) { return Find("WorkerManager").GetComponent<WorkerManager>()._currentWorker[flowIndex - 1]; }

		[Fact]
		public void HireTakesGoldUntilShortOpensTheBossTabAtTheFifthAndStopsAtTheCap()
		{
			StartGame();
			// 400 gold minus 100 leaves 300, and the next hire costs 200.
			Run("click Button_Hire");
			Assert.Equal(300, Gold);
			Assert.Equal("(1/7)", Text("lbl_WorkerCount"));
			Assert.Equal("200", Text("lbl_WorkerBuyPrice"));
			Run("wait 1");
			// A hired miner walks in, so after 1 s it is left of x 250.
			Assert.True(Miner(1).transform.localPosition.x < 250f);
			Run("click Button_Hire");
			// The second hire leaves 100, which is too little for the third.
			Run("click Button_Hire");
			Assert.Equal("Not enough Golds", Toast);
			Assert.Equal(100, Gold);
			Assert.Equal("(2/7)", Text("lbl_WorkerCount"));

			Global.MY_GOLD = "20000";
			Run("click Button_Hire");
			Run("click Button_Hire");
			// The fourth miner shows no notice; the fifth opens the Boss Dungeon and removes
			// g_BossLock.
			Assert.False(Shown("ContentsOpenToast"));
			Run("click Button_Hire");
			Assert.Equal("Boss Dungeon Opened!", Text("ContentsOpenToast/lbl_TextDetail"));
			Assert.False(Shown("g_BossLock"));
			Run("click Button_Hire");
			Run("click Button_Hire");
			// Hires three to seven take 11,810 of the 20,000; the eighth is refused at the cap of
			// 7 without charging.
			Assert.Equal(8190, Gold);
			Run("click Button_Hire");
			Assert.Equal("Miner capacity exceeded\nUpgrade Mine in the 'Mine' tab", Toast);
			Assert.Equal(8190, Gold);
			Assert.Equal("(7/7)", Text("lbl_WorkerCount"));
		}

		[Fact]
		public void UpgradeRaisesTheLevelPriceAndPickaxeAndIsRefusedWhenGoldIsShortOrAtLevel15()
		{
			WorkerManager.WORKER_COUNT = 2;
			WorkerManager.SetWorkerUpgrade(1, 2);
			WorkerManager.SetWorkerUpgrade(2, 14);
			Global.MY_GOLD = "174";
			StartGame();
			// Going from level 2 to 3 costs 16 (174 → 158), and the next step costs 21.
			Run("click WorkerList01/g_UpgradeBTN");
			Assert.Equal(158, Gold);
			Assert.Equal("Lv.3 Wild Goblin", Text("WorkerList01/lbl_WorkerName"));
			Assert.Equal("21", Text("WorkerList01/lbl_UpgradePrice"));
			Assert.Equal("pickax01", Miner(1)._workerSprite.sprite_pickaxe[0].spriteName);

			// Going from level 14 to 15 costs 153 (158 → 5) and brings pickax05. It also hides the
			// upgrade button, so the next click reports it not active, and evolution then needs
			// one stone.
			Run("click WorkerList02/g_UpgradeBTN");
			Assert.Equal(5, Gold);
			Assert.Equal("Lv.15 Wild Goblin", Text("WorkerList02/lbl_WorkerName"));
			Assert.Equal("pickax05", Miner(2)._workerSprite.sprite_pickaxe[0].spriteName);
			Assert.Contains("not active", Run("click WorkerList02/g_UpgradeBTN"));
			Assert.Equal("x 1", Text("WorkerList02/lbl_EvolutionPrice"));

			// Five gold is short of the 21 needed, so the level stays at 3.
			Run("click WorkerList01/g_UpgradeBTN");
			Assert.Equal("Not enough Golds", Toast);
			Assert.Equal(5, Gold);
			Assert.Equal("Lv.3 Wild Goblin", Text("WorkerList01/lbl_WorkerName"));
		}

		[Fact]
		public void EvolveTakesStonesAndGoldForTheNextLookAndIsRefusedWithoutThemOrAtEvolution9()
		{
			WorkerManager.WORKER_COUNT = 2;
			WorkerManager.SetWorkerUpgrade(1, 15);
			WorkerManager.SetWorkerUpgrade(2, 16 * 9 + 15);
			Global.MY_GOLD = "170";
			StartGame();
			// Without a stone the check fails before gold is considered; with a stone but only 170
			// gold it fails on gold and keeps the stone.
			Run("click WorkerList01/g_EvolutionBTN");
			Assert.Equal("Not enough Evol stone", Toast);
			ItemManager.EVOLSTONE_COUNT_01 = 1;
			Run("click WorkerList01/g_EvolutionBTN");
			Assert.Equal("Not enough Golds", Toast);
			Assert.Equal(1, ItemManager.EVOLSTONE_COUNT_01);
			Assert.Equal("Lv.15 Wild Goblin", Text("WorkerList01/lbl_WorkerName"));

			Global.MY_GOLD = "200";
			// Evolution costs one stone and 171 gold (200 → 29), resets to Lv.0 under the next
			// form with damage 22, and reopens upgrades.
			Run("click WorkerList01/g_EvolutionBTN");
			Assert.Equal(0, ItemManager.EVOLSTONE_COUNT_01);
			Assert.Equal(29, Gold);
			Assert.Equal("Lv.0 Normal Goblin", Text("WorkerList01/lbl_WorkerName"));
			Assert.Equal("22", Text("WorkerList01/lbl_Damage"));
			Assert.True(Shown("WorkerList01/g_UpgradeBTN"));
			Assert.Equal("goblin_02_body", Miner(1)._workerSprite.sprite_body[0].spriteName);
			Assert.Equal(2, Miner(1).iWorkerIndex);

			ItemManager.EVOLSTONE_COUNT_01 = 100;
			Global.MY_GOLD = "100000000000";
			Run("click WorkerList02/g_EvolutionBTN");
			// Evolution 9 is the end, so the attempt is refused and nothing is taken.
			Assert.Equal("You cannot evolve anymore", Toast);
			Assert.Equal(16 * 9 + 15, WorkerManager.GetWorkerUpgrade(2));
			Assert.Equal(100, ItemManager.EVOLSTONE_COUNT_01);
		}

		// Waits (bounded) for the miner's boost or exhaustion notice to come up after a dig.
		GameObject Notice(Worker worker, bool boost)
		{
			GameObject notice = boost ? worker.g_NoticeSpeedUp : worker.g_NoticeSpeedDown;
			// Waits up to 4000 half-second steps, 2000 s in all, for the notice to come up.
			for (int i = 0; i < 4000 && !notice.activeSelf; i++) Run("wait 0.5");
			Assert.True(notice.activeSelf);
			return notice;
		}

		[Fact]
		public void ABoostNoticeTappedSpeedsTheMinerUpAndAnExhaustionNoticeSlowsItUntilTappedOrTimedOut()
		{
			WorkerManager.WORKER_COUNT = 1;
			StartGame();
			Worker miner = Miner(1);
			GameObject notice = Notice(miner, true);
			// Tapping a boost raises the speed from 110 to 170.5 for about 5 s.
			Assert.Equal(110f, miner.GetWorkerMoveSpeed());
			Run("press g_NoticeSpeedUp");
			Assert.False(notice.activeSelf);
			Assert.Equal(110f * 1.55f, miner.GetWorkerMoveSpeed(), 3);
			Run("wait 5.1");
			Assert.Equal(110f, miner.GetWorkerMoveSpeed());

			notice = Notice(miner, false);
			// Exhaustion cuts the speed to 46.2 until tapped, which restores 110 at once.
			Assert.Equal(110f * 0.42f, miner.GetWorkerMoveSpeed(), 3);
			Run("press g_NoticeSpeedDown");
			Assert.False(notice.activeSelf);
			Assert.Equal(110f, miner.GetWorkerMoveSpeed());

			notice = Notice(miner, false);
			Assert.Equal(110f * 0.42f, miner.GetWorkerMoveSpeed(), 3);
			// Left alone, the exhaustion notice times out within 16 s and the speed returns to
			// 110.
			for (int i = 0; i < 160 && notice.activeSelf; i++) Run("wait 0.1");
			Assert.False(notice.activeSelf);
			Assert.Equal(110f, miner.GetWorkerMoveSpeed());
		}

		[Fact]
		public void FloorUpgradeRaisesTheCapUntilMaxAndIsRefusedWhenGoldIsShort()
		{
			Global.MY_GOLD = "82500";
			StartGame();
			Run("click Tab_Cave");
			Run("click Button_FloorPlus");
			Assert.True(Shown("UIFloorUpgrade"));
			Assert.Equal("5,500", Text("lbl_MineFloorUpgradePrice"));
			// Going from level 1 to 2 costs 5,500 (82,500 → 77,000), raises the cap from 7 to 9,
			// and swaps the floor art. The next level costs 77,000 and raises the cap to 11.
			Run("click Button_FloorUpgrade");
			Run("wait 1");
			Assert.Equal(77000, Gold);
			Assert.Equal("Lv2. Mine Upgrade", Text("lbl_MineFloorUpgradeTitle"));
			Assert.Equal("77,000", Text("lbl_MineFloorUpgradePrice"));
			Assert.Equal("(0/9)", Text("lbl_WorkerCount"));
			Assert.True(Shown("MineManager/g_MineFloor2"));
			Assert.False(Shown("MineManager/g_MineFloor1"));
			Run("click Button_FloorUpgrade");
			Run("wait 1");
			Assert.Equal(0, Gold);
			Assert.Equal("(0/11)", Text("lbl_WorkerCount"));
			Run("click Button_FloorUpgrade");
			Run("wait 1");
			Assert.Equal("Not enough Golds", Text("Toast/lbl_Msg"));
			// At 0 gold the 1,450,000 step is refused.
			Assert.Equal("1,450,000", Text("lbl_MineFloorUpgradePrice"));

			Global.MY_GOLD = "30000000";
			for (int i = 0; i < 3; i++)
			{
				Run("click Button_FloorUpgrade");
				Run("wait 1");
			}
			// From 30,000,000 the last two steps cost 28,950,000 together. At level 5 the price
			// reads MAX, and the cap is 15.
			Assert.Equal(1050000, Gold);
			Assert.Equal("Lv5. Mine Upgrade", Text("lbl_MineFloorUpgradeTitle"));
			Assert.Equal("MAX", Text("lbl_MineFloorUpgradePrice"));
			Assert.Equal("(0/15)", Text("lbl_WorkerCount"));
		}

		[Fact]
		public void ARestartBringsBackEveryHiredMinerWithItsLevelAndEvolution()
		{
			WorkerManager.WORKER_COUNT = 1;
			WorkerManager.SetWorkerUpgrade(1, 15);
			ItemManager.EVOLSTONE_COUNT_01 = 1;
			Global.MY_GOLD = "1000";
			StartGame();
			Run("click WorkerList01/g_EvolutionBTN");
			Run("click Button_Hire");
			for (int i = 0; i < 3; i++) Run("click WorkerList02/g_UpgradeBTN");
			// Evolving takes 171, the second hire 200 and the three upgrades 38, so the starting
			// 1000 ends at 591.
			Assert.Equal(591, Gold);

			Restart();
			Assert.Equal("(2/7)", Text("lbl_WorkerCount"));
			Assert.Equal("Lv.0 Normal Goblin", Text("WorkerList01/lbl_WorkerName"));
			Assert.Equal("Lv.3 Wild Goblin", Text("WorkerList02/lbl_WorkerName"));
			// iWorkerIndex follows evolution: 2 for the evolved miner and 1 for the new one.
			Assert.Equal(2, Miner(1).iWorkerIndex);
			Assert.Equal("goblin_02_body", Miner(1)._workerSprite.sprite_body[0].spriteName);
			Assert.Equal(1, Miner(2).iWorkerIndex);
			Assert.Equal("pickax01", Miner(2)._workerSprite.sprite_pickaxe[0].spriteName);
		}
	}
}
