/*
 * Sets a Korean device before start and checks for Korean labels and for Korean in the language
 * list. After English is picked, the floor-upgrade title must redraw in English at level 2.
 */
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class LanguageTests : GameTest
	{
		[Fact]
		public void AKoreanDeviceShowsKoreanUntilEnglishIsChosenInTheOptions()
		{
			Application.systemLanguage = SystemLanguage.Korean;
			Global.MY_GOLD = "100000";
			StartGame();
			Assert.Equal("Lv1. 광산 개발", Text("lbl_MineFloorUpgradeTitle"));
			Run("click Button_Option");
			Run("wait 0.1");
			Assert.Equal("Korean", Find("LanguageList").GetComponent<UIPopupList>().value);
			Assert.Equal("", Run("pick LanguageList English"));
			Run("click UIOption/Button_Close");
			// A floor upgrade redraws the title.
			Run("click Tab_Cave");
			Run("click Button_FloorPlus");
			Run("click Button_FloorUpgrade");
			Run("wait 1");
			Assert.Equal("Lv2. Mine Upgrade", Text("lbl_MineFloorUpgradeTitle"));
		}
	}
}
