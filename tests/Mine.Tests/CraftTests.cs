/*
 * Exercises crafting from the cave tab. Craft selects a recipe, taps the craft button and waits 7
 * s for the gauge, after which exactly one of the complete and fail popups must be up. Success is
 * read back from CraftManager's saved state, and a failure can be turned into a success by paying
 * crystals.
 */
using Xunit;

namespace Mine.Tests
{
	public class CraftTests : GameTest
	{
		/// <summary>Opens recipe index, taps craft and lets the gauge fill; true when it ended in success.</summary>
		bool Craft(int index)
		{
			Run("click CraftSelect" + index.ToString("00"));
			Assert.Equal("", Run("click Button_Craft"));
			Run("wait 7");
			Assert.True(Shown("UICraftComplete") != Shown("UICraftFail"));
			return Shown("UICraftComplete");
		}

		[Fact]
		public void CraftButtonFillsTheGaugeAndSuccessSavesTheRecipe()
		{
			StartGame();
			Run("click Tab_Cave");
			Run("click Button_CraftList");
			Run("click CraftSelect01");
			Assert.True(Shown("UICraftPaper"));
			Assert.Equal("3,000", Text("lbl_CraftBTN_GoldPrice"));
			Assert.Equal("제작하기 (87%)", Text("lbl_CraftBTN_ProbValue"));
			Run("click Button_Craft");
			Assert.True(Shown("g_CraftGauge"));
			// While the gauge runs, the close button's collider is off, so the paper stays up
			// until the 7 s have passed.
			Assert.Contains("collider off", Run("click UICraftPaper/Button_Close"));
			Run("wait 3");
			Assert.True(Shown("UICraftPaper"));
			Run("wait 4");
			Assert.False(Shown("UICraftPaper"));
			// Crafting is random, so recipe 1 is retried up to 20 times until one attempt
			// succeeds.
			for (int i = 0; i < 20 && !Shown("UICraftComplete"); i++)
			{
				Run("click UICraftFail/Button_Close");
				Craft(1);
			}
			Assert.Equal("제작을 성공하였습니다!", Text("lbl_Msg"));
			Assert.Equal(1, CraftManager.GetCraftState(1));

			Run("click UICraftComplete/Button_Close");
			Run("click CraftSelect01");
			Assert.Equal("완료된 제작서입니다", Text("lbl_Msg"));
			Assert.False(Shown("UICraftPaper"));
		}

		[Fact]
		public void FailedCraftTurnsToSuccessForItsCrystals()
		{
			StartGame();
			Run("click Tab_Cave");
			Run("click Button_CraftList");
			// Counts down from recipe 20 until a craft fails. If recipes 20 to 11 all succeed, the
			// fail assert below stops the test.
			int index = 20;
			while (index > 10 && Craft(index)) index--;
			Assert.True(Shown("UICraftFail"));
			Assert.Equal("제작에 실패하였습니다", Text("lbl_Msg"));
			Assert.Equal(0, CraftManager.GetCraftState(index));
			// The price array is zero-based, so recipe 20's price is at index 19.
			int price = CraftPaper.iCraftBTN_CashPrice[index - 1];
			Assert.Equal(price.ToString(), Text("lbl_CraftFailPopup_Cost"));

			Global.MY_JEWEL = price - 1;
			Run("click Button_Pay");
			Assert.Equal("수정이 부족합니다", Text("lbl_Msg"));
			Assert.True(Shown("UICraftFail"));
			Assert.Equal(price - 1, Global.MY_JEWEL);

			// price + 5 leaves 5 only if exactly the price was taken.
			Global.MY_JEWEL = price + 5;
			Run("click Button_Pay");
			Assert.Equal(5, Global.MY_JEWEL);
			Assert.False(Shown("UICraftFail"));
			Assert.True(Shown("UICraftComplete"));
			Assert.Equal(1, CraftManager.GetCraftState(index));
		}
	}
}
