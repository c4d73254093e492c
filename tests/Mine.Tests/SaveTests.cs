/*
 * Checks what survives a Restart. Gold, hired miners and the boss countdown carry over, while
 * setting NEW_PLAYER_01 to 0 makes the next start wipe gold, ore, missions and cart level back to
 * their defaults.
 */
using Xunit;

namespace Mine.Tests
{
	public class SaveTests : GameTest
	{
		[Fact]
		public void HiredMinerGoldAndBossCountdownComeBackAfterARestart()
		{
			Assert.Equal(1, Global.NEW_PLAYER_01);
			Assert.Equal(2050, MineManager.CUR_ORE_DURA);
			StartGame();
			Run("click Tab_Miner");
			Run("click Button_Hire");
			Assert.Equal(300, Gold);
			// Seeding 100 and then waiting 7 s means the countdown keeps running, so after the
			// restart it comes back no higher than 94.1.
			BossUIManager.iBossFightRemainTime = 100f;
			Run("wait 7");
			Restart();
			Assert.Equal("300", Text("lbl_myGold"));
			Assert.Equal("(1/7)", Text("lbl_WorkerCount"));
			Assert.InRange(BossUIManager.iBossFightRemainTime, 80f, 94.1f);
		}

		[Fact]
		public void AStartWithNewPlayerAtZeroResetsTheSave()
		{
			Global.MY_GOLD = "5";
			OreManager.SetOre(3, 9);
			MissionManager.MISSION_STEP_02 = 4;
			UIMineManager.LOADAGE_LEVEL = 2;
			Global.NEW_PLAYER_01 = 0;
			Restart();
			Assert.Equal("400", Text("lbl_myGold"));
			Assert.Equal(0, OreManager.m_iCurrentOre[3]);
			Assert.Equal(0, MissionManager.MISSION_STEP_02);
			Assert.Equal("300", Text("lbl_MaxLoadage"));
		}
	}
}
