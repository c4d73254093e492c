/*
 * Covers weapon upgrades started from a miner's row. Ore and gold costs are checked in that order,
 * the +16 step turns a weapon into the next kind, and boss strikes deal the weapon's damage.
 * Weapon level is seeded per miner with SetWorkerWeaponUpgrade before StartGame, and the row and
 * window labels are read back after each click.
 */
using System.Collections.Generic;
using Xunit;

namespace Mine.Tests
{
	public class WeaponTests : GameTest
	{
		string Toast { get { return Text("Toast/lbl_Msg"); } }

		[Fact]
		public void TheWindowOpensFromARowAndAnUpgradeIsRefusedForOreOrGoldThenTakesBoth()
		{
			WorkerManager.WORKER_COUNT = 2;
			OreManager.SetOre(1, 8);
			Global.MY_GOLD = "499";
			StartGame();
			Run("click WorkerList02/Button_Weapon");
			Assert.True(Shown("UIWeapon"));
			Assert.Equal("Stone Sword", Text("UIWeapon/lbl_WeaponName"));
			Assert.Equal("+0", Text("UIWeapon/lbl_WeaponUpgrade"));
			Assert.Equal("5", Text("UIWeapon/lbl_WeaponDamage"));
			Assert.Equal("5%", Text("UIWeapon/lbl_WeaponCriProb"));
			Assert.Equal("x 9", Text("UIWeapon/lbl_UpgradeOre"));
			Assert.Equal("500", Text("UIWeapon/lbl_UpgradeGold"));

			// With 8 of the 9 ore the ore check fails first and gold is untouched; with 9 ore and
			// 499 gold the gold check fails and the ore stays.
			Run("click Button_WeaponUpgrade");
			Assert.Equal("Not enough Stone", Toast);
			Assert.Equal(499, Gold);
			OreManager.SetOre(1, 9);
			Run("click Button_WeaponUpgrade");
			Assert.Equal("Not enough Golds", Toast);
			Assert.Equal(9, OreManager.m_iCurrentOre[1]);
			Assert.Equal("+0", Text("UIWeapon/lbl_WeaponUpgrade"));

			Global.MY_GOLD = "500";
			// Success takes all 9 ore and 500 gold and raises damage by 1 to 6, on miner 2's row
			// only.
			Run("click Button_WeaponUpgrade");
			Assert.Equal("Upgrade Succeed!", Toast);
			Assert.Equal(0, Gold);
			Assert.Equal(0, OreManager.m_iCurrentOre[1]);
			Assert.Equal("+1", Text("UIWeapon/lbl_WeaponUpgrade"));
			Assert.Equal("6", Text("UIWeapon/lbl_WeaponDamage"));
			Assert.Equal("+1", Text("WorkerList02/lbl_weaponUpgrade"));
			Assert.Equal("6", Text("WorkerList02/lbl_Damage"));
			Assert.Equal("+0", Text("WorkerList01/lbl_weaponUpgrade"));
			Run("click Tab_Cave");
			Assert.Equal("x 0", Text("OreList01/lbl_OreCount"));
		}

		[Fact]
		public void TheSixteenthUpgradeTurnsTheWeaponIntoTheNextOne()
		{
			WorkerManager.WORKER_COUNT = 1;
			// Level 15 is the last Stone Sword level. This step costs the whole 8000 gold and
			// yields a Coal Sword +0 at 6% critical, whose next step costs 14 of ore 2 and 1,000
			// gold.
			UIWeaponManager.SetWorkerWeaponUpgrade(1, 15);
			OreManager.SetOre(1, 84);
			Global.MY_GOLD = "8000";
			StartGame();
			Run("click WorkerList01/Button_Weapon");
			Assert.Equal("+15", Text("UIWeapon/lbl_WeaponUpgrade"));
			Run("click Button_WeaponUpgrade");
			Assert.Equal(0, Gold);
			Assert.Equal("Coal Sword", Text("UIWeapon/lbl_WeaponName"));
			Assert.Equal("+0", Text("UIWeapon/lbl_WeaponUpgrade"));
			Assert.Equal("6%", Text("UIWeapon/lbl_WeaponCriProb"));
			Assert.Equal("sword_02", Find("UIWeapon/sprite_WeaponIcon").GetComponent<UISprite>().spriteName);
			Assert.Equal("ore_02", Find("UIWeapon/sprite_UpgradeOre").GetComponent<UISprite>().spriteName);
			Assert.Equal("x 14", Text("UIWeapon/lbl_UpgradeOre"));
			Assert.Equal("1,000", Text("UIWeapon/lbl_UpgradeGold"));
			Assert.Equal("sword_02", Find("WorkerList01/sprite_weaponImage").GetComponent<UISprite>().spriteName);
			Assert.Equal("+0", Text("WorkerList01/lbl_weaponUpgrade"));
		}

		[Fact]
		public void BossStrikesDealTheWeaponsDamageAtItsCriticalRate()
		{
			WorkerManager.WORKER_COUNT = 5;
			for (int i = 1; i <= 5; i++) UIWeaponManager.SetWorkerWeaponUpgrade(i, 16);
			// The Coal Sword (damage 5 + 2 x 16 = 37) strikes critically every time here: 1.5 x 37 = 55 a strike.
			UIWeaponManager.GetWeaponCriProb[1] = 100;
			StartGame();
			Run("click Tab_Boss");
			Run("click BossList01/Button_Fight");
			HashSet<string> hp = new HashSet<string>();
			// Samples every 25 ms for up to 30 s; every HP shown must be one of the 55-step
			// values, ending at 0.
			for (int i = 0; i < 1200 && !hp.Contains("0"); i++)
			{
				Run("wait 0.025");
				hp.Add(Text("BossManager/lbl_BossHP"));
			}
			Assert.Subset(new HashSet<string> { "220", "165", "110", "55", "0" }, hp);
			Assert.Contains("0", hp);
			Worker miner = Find("WorkerManager").GetComponent<WorkerManager>()._currentWorker[0];
			// The miner's own sprite shows sword_02 as well.
			Assert.Equal("sword_02", miner._workerSprite.sprite_sword[0].spriteName);
		}
	}
}
