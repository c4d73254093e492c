/*
 * Builds the options window. Six OptionBtns are paired by position between the names and types
 * arrays and share one OptionManager. Six camera buttons share the zoom and rotate marks. The
 * coupon window is a separate popup handed to both OptionManager and UIManager.
 */
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// The options window (sound, contact, coupon, achievements, leaderboard, camera choices, language).
		static void BuildOptions(Transform popups, Game game, UIManager ui)
		{
			GameObject window = Window("UIOption", popups);
			ui.g_UIOption = window;
			BottomButton("Button_Option", ui.transform, 10, game, window);
			OptionManager options = window.AddComponent<OptionManager>();
			options.g_Coupon = Window("UICoupon", popups);
			ui.g_CouponPopup = options.g_Coupon;
			string[] names = { "Button_BGM", "Button_SFX", "Button_CS", "Button_Coupon", "Button_Achievement", "Button_Leaderboard" };
			OptionBtn.BUTTON_TYPE[] types = { OptionBtn.BUTTON_TYPE.BGM, OptionBtn.BUTTON_TYPE.SFX, OptionBtn.BUTTON_TYPE.OPTION_CS,
				OptionBtn.BUTTON_TYPE.OPTION_COUPON, OptionBtn.BUTTON_TYPE.OPTION_ACHIEVEMENT, OptionBtn.BUTTON_TYPE.OPTION_LEARDERBOARD };
			// names and types must keep the same length and order, because types is indexed by the
			// position in names.
			for (int i = 0; i < names.Length; i++)
			{
				OptionBtn b = Button<OptionBtn>(names[i], window.transform);
				b._BUTTON_TYPE = types[i];
				b._OptionMng = options;
			}

			// One set of highlight marks, shared by the six camera buttons.
			GameObject[] zoom = Objs("ZoomMark", 3, window.transform, false);
			GameObject[] rotate = Objs("RotateMark", 3, window.transform, false);
			int[] indexes = { 1, 2, 3, 11, 12, 13 };
			foreach (int index in indexes)
			{
				// Indexes below 10 make Button_Zoom1..3. Index 12 makes Button_Rotate2, while
				// b.index keeps 12.
				OptionDetailBTN b = Button<OptionDetailBTN>(index < 10 ? "Button_Zoom" + index : "Button_Rotate" + (index - 10), window.transform);
				b.index = index;
				b._game = game;
				b.g_CameraZoomInBTN = zoom;
				b.g_CameraRotateBTN = rotate;
			}
			Add<LanguageSelection>("LanguageList", window.transform);
		}
	}
}
