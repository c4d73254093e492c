/*
 * Checks the option screen. Music reads the background music source, and Effects counts the clips
 * the effects source has played, giving 0 when there is no source. Sound and camera choices are
 * made by clicks and rechecked after Restart to show they persist.
 */
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class OptionTests : GameTest
	{
		AudioSource Music { get { return BGM_Sound.Instance.GetComponent<AudioSource>(); } }

		int Effects { get { AudioSource s = Sound_Effect.Instance.GetComponent<AudioSource>(); return s == null ? 0 : s.played.Count; } }

		void OpenOptions()
		{
			Run("click Button_Option");
			Run("wait 0.1");
		}

		[Fact]
		public void SoundSwitchesFlipMarksAndSoundAndHoldAfterRestart()
		{
			StartGame();
			OpenOptions();
			Assert.True(Shown("g_BGM_ON") && Shown("g_SFX_ON"));
			Assert.Equal("BGM_Sound [active] playing \"Ave Marimba\", played 1 (last \"Ave Marimba\")", Run("show BGM_Sound"));
			Run("click Button_BGM");
			Run("click Button_SFX");
			// A value of 1 in these flags goes with the OFF marks.
			Assert.Equal(1, Global.BGM_CHK);
			Assert.Equal(1, Global.SFX_CHK);
			Assert.True(Shown("g_BGM_OFF") && Shown("g_SFX_OFF"));
			Assert.False(Shown("g_BGM_ON") || Shown("g_SFX_ON"));
			Assert.False(Music.isPlaying);
			int effects = Effects;
			// With effects off, a tab click adds no played clip.
			Run("click Tab_Cave");
			Assert.Equal(effects, Effects);

			Restart();
			Assert.False(Music.isPlaying);
			Run("click Tab_Cave");
			Assert.Equal(0, Effects);
			OpenOptions();
			Assert.True(Shown("g_BGM_OFF") && Shown("g_SFX_OFF"));
			Run("click Button_BGM");
			Run("click Button_SFX");
			Assert.True(Music.isPlaying);
			Assert.Equal("Ave Marimba", Music.clip.name);
			Run("click Tab_Cave");
			Assert.Equal(1, Effects);
		}

		[Fact]
		public void ContactCouponAchievementsAndLeaderboard()
		{
			StartGame();
			OpenOptions();
			Run("click Button_CS");
			// Only the start of the logged mailto link, with its URL-encoded body, is matched.
			Assert.Contains("OpenURL: mailto:support@mailhost.example?subject=Mine%20Cs&body=%0A%0AgameName%20%3A%20Mine%2C%20", Log.ToString());
			Run("click Button_Coupon");
			Assert.True(Shown("UICoupon"));
			// The user is signed out first, so the achievement button has to sign in before the
			// screen request is logged.
			Social.localUser.authenticated = false;
			Run("click Button_Achievement");
			Assert.True(Social.localUser.authenticated);
			Assert.Contains("[Social] achievements screen requested", Log.ToString());
			Run("click Button_Leaderboard");
			Assert.Equal("Preparing for update", Text("lbl_Msg"));
		}

		[Fact]
		public void CameraChoicesLightTheirButtonAndAreSaved()
		{
			StartGame();
			OpenOptions();
			// Zoom 1 and rotate 2 are the default marks.
			Assert.True(Shown("ZoomMark1") && Shown("RotateMark2"));
			Run("click Button_Zoom3");
			Run("click Button_Rotate1");
			Assert.True(Shown("ZoomMark3") && Shown("RotateMark1"));
			Assert.False(Shown("ZoomMark1") || Shown("RotateMark2"));

			Restart();
			OpenOptions();
			Assert.True(Shown("ZoomMark3") && Shown("RotateMark1"));
			Assert.False(Shown("ZoomMark1") || Shown("RotateMark2"));
		}
	}
}
