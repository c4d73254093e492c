/*
 * Drives the ore side of the mine through UI commands. It covers hiring a miner so ore arrives,
 * filling the 300-unit cart, using up an ore face, selling single rows or every unlocked ore,
 * auto-selling, and buying a bigger cart. Each test seeds static manager state before StartGame,
 * so the scene loads the seeded values. The helpers then advance game time in one-second steps and
 * read the labels back.
 */
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class OreTests : GameTest
	{
		void HireOneMiner()
		{
			// StartGame must come first so the Miner tab exists; ending on the Cave tab leaves the
			// ore rows and cart labels on screen for the callers.
			StartGame();
			Run("click Tab_Miner");
			Run("click Button_Hire");
			Run("click Tab_Cave");
		}

		// Waits, a second at a time, until the condition holds (at most two minutes of game time).
		void WaitUntil(System.Func<bool> done)
		{
			// done is checked once more after the loop, so a condition that never holds fails the
			// assertion instead of returning quietly.
			for (int i = 0; i < 120 && !done(); i++) Run("wait 1");
			Assert.True(done());
		}

		/// <summary>
		/// The red channel must be exactly 1 while green and blue stay under 0.3; the refusal toast
		/// colour, about (1, 0.235, 0.235), passes.
		/// </summary>
		static bool IsRed(Color c) { return c.r == 1f && c.g < 0.3f && c.b < 0.3f; }

		bool RedOreLabel()
		{
			// Looks at every child under pool_OreFill, active or not, and reports whether any
			// label has turned red.
			foreach (Transform item in Find("pool_OreFill").transform)
				if (IsRed(item.GetComponent<pool_child>().lbl_chilText.color)) return true;
			return false;
		}

		[Fact]
		public void MinedOreFillsTheCartUntilItIsFull()
		{
			// Seeding 298 of the 300 capacity means two mined units fill the cart.
			OreManager.SetOre(1, 298);
			HireOneMiner();
			Assert.Equal("298 / 300", Text("lbl_oreTotalText"));
			WaitUntil(() => OreManager.m_iCurrentOre[1] > 298);
			Assert.Equal("x " + OreManager.m_iCurrentOre[1], Text("OreList01/lbl_OreCount"));
			// Each strike wears the face down from its starting durability of 2050, so the label
			// reads lower once ore has arrived.
			Assert.True(int.Parse(Text("lbl_oreDuration")) < 2050);
			Assert.False(RedOreLabel());
			WaitUntil(() => OreManager.m_iCurrentOre[1] >= 300);
			int full = OreManager.m_iCurrentOre[1];
			Assert.Equal(full + " / 300", Text("lbl_oreTotalText"));
			// Once the cart is full, further strikes show red labels and the stored count stays at
			// its full value, as the next two asserts check.
			WaitUntil(RedOreLabel);
			Assert.Equal(full, OreManager.m_iCurrentOre[1]);
			Assert.Equal(full, OreManager.GetOre(1));
		}

		[Fact]
		public void UsedUpOreFaceBringsTheNextOreWithItsPopupAndRow()
		{
			// A durability of 1 lets the very first strike use up the first face.
			MineManager.CUR_ORE_DURA = 1;
			HireOneMiner();
			Assert.False(Shown("OreList02"));
			WaitUntil(() => Shown("g_GetNewOrePopup"));
			Assert.Equal("Coal", Text("lbl_NewOreTitle"));
			Assert.Equal("ore_02", Find("sprite_NewOre").GetComponent<UISprite>().spriteName);
			Assert.True(Shown("OreList02"));
			Assert.True(Shown("OreList02/g_NewImage"));
			// The new face starts at 18000, and reaching it moves the second mission step to 2.
			Assert.Equal("18000", Text("lbl_oreDuration"));
			Assert.Equal(2, MineManager.CUR_ORE_INDEX);
			Assert.Equal(2, MissionManager.MISSION_STEP_02);
		}

		[Fact]
		public void RowSellSellsItsOreAndSellAllSkipsLockedOres()
		{
			// Ore index 3 unlocks the first three ore rows.
			MineManager.CUR_ORE_INDEX = 3;
			OreManager.SetOre(1, 10);
			OreManager.SetOre(2, 4);
			OreManager.SetOre(3, 2);
			StartGame();
			Run("click Tab_Cave");
			Run("click OreList02/Button_Sell");
			// Starting gold 400 plus 4 units at 20 each gives 480, and the cart then holds 10 + 2
			// = 12.
			Assert.Equal(400 + 4 * 20, Gold);
			Assert.Equal("x 0", Text("OreList02/lbl_OreCount"));
			Assert.Equal("12", Text("lbl_CurrentLoadage"));
			Run("click OreList01/Button_Lock");
			Assert.True(Shown("OreList01/g_SellLockCheck"));
			Run("click Button_SellAll");
			// Row 1 is locked, so Sell All takes only ore 3: 480 + 2 × 45 = 570, leaving all 10 of
			// ore 1.
			Assert.Equal(480 + 2 * 45, Gold);
			Assert.Equal(10, OreManager.GetOre(1));
			Assert.Equal(0, OreManager.GetOre(3));
			Assert.Equal("10 / 300", Text("lbl_oreTotalText"));
			Run("click OreList01/Button_Lock");
			Assert.False(Shown("OreList01/g_SellLockCheck"));
			Run("click Button_SellAll");
			// With the lock off, ore 1 sells at 5 each: 570 + 10 × 5 = 620.
			Assert.Equal(570 + 10 * 5, Gold);
			Assert.Equal("0 / 300", Text("lbl_oreTotalText"));
		}

		[Fact]
		public void AutoSoldOreTurnsToGoldAsItArrives()
		{
			HireOneMiner();
			// Gold is 300 after the hire's 100. With auto-sell on, each unit of ore 1 becomes 5
			// gold as it arrives, so the row stays at 0 and the gain is a multiple of 5.
			Run("click OreList01/Button_AutoSell");
			Assert.True(Shown("OreList01/g_AutoSellCheck"));
			Assert.Equal(1, UIMineManager.ORE_ATSELL_STATE_01);
			WaitUntil(() => Gold > 300);
			Assert.Equal(0, OreManager.m_iCurrentOre[1]);
			Assert.Equal("x 0", Text("OreList01/lbl_OreCount"));
			Assert.Equal(0, (Gold - 300) % 5);
			Run("click OreList01/Button_AutoSell");
			Assert.False(Shown("OreList01/g_AutoSellCheck"));
			WaitUntil(() => OreManager.m_iCurrentOre[1] > 0);
		}

		[Fact]
		public void CartUpgradeIsRefusedWhenGoldIsShortAndRaisesTheCapacityOtherwise()
		{
			StartGame();
			Run("click Tab_Cave");
			// At 400 gold the 770 upgrade is refused without charging. With 1000 gold the charge
			// leaves 230, capacity rises from 300 to 680, and the next step is priced at 2,725.
			Assert.Equal("770", Text("lbl_UpgradeGold"));
			Run("click Button_LoadageUpgrade");
			Assert.True(Shown("Toast"));
			Assert.Equal("Not enough Golds", Text("Toast/lbl_Msg"));
			Assert.True(IsRed(Find("Toast").GetComponent<UISprite>().color));
			Assert.Equal(400, Gold);
			Assert.Equal("300", Text("lbl_MaxLoadage"));
			Global.MY_GOLD = "1000";
			Run("click Button_LoadageUpgrade");
			Assert.Equal(230, Gold);
			Assert.Equal("680", Text("lbl_MaxLoadage"));
			Assert.EndsWith(": 2,046", Text("lbl_NextLoadage"));
			Assert.Equal("2,725", Text("lbl_UpgradeGold"));
			Assert.Equal("0 / 680", Text("lbl_oreTotalText"));
			Assert.Equal(1, UIMineManager.LOADAGE_LEVEL);
			Assert.Equal(1, MissionManager.MISSION_STEP_03);
		}
	}
}
