/*
 * After 4 s of intro, the start button loads the game scene with 400 gold and no miners hired out
 * of 7.
 */
using Xunit;

namespace Mine.Tests
{
	public class StartTests : GameTest
	{
		[Fact]
		public void StartButtonLoadsTheGameSceneWithTheStartingGold()
		{
			Run("wait 4");
			Assert.True(Shown("Button_GameStart"));
			Run("click Button_GameStart");
			Run("wait 1");
			Assert.True(Shown("GameManager"));
			Assert.Equal("400", Text("lbl_myGold"));
			Assert.Equal("(0/7)", Text("lbl_WorkerCount"));
		}
	}
}
