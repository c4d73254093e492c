using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void BuildPopups(Transform popups, Game game, UIManager ui, UIMineManager uiMine)
		{
			GameObject exit = Window("g_ExitPopup", popups);
			ui.g_ExitPopup = exit;
			ButtonManager("Button_Exit", exit.transform, 99, game, exit);

			UINewOrePopup newOre = Window("g_GetNewOrePopup", popups).AddComponent<UINewOrePopup>();
			newOre._uiMineManager = uiMine;
			ui._newOrePopup = newOre;
			ui.g_GetNewOrePopup = newOre.gameObject;
			ui._newBossPopup = Window("g_GetNewBossPopup", popups).AddComponent<UINewBossPopup>();
			ui.g_GetNewBossPopup = ui._newBossPopup.gameObject;
			ui._newArtifactPopup = Window("UINewArtifactPopup", popups).AddComponent<UINewArtifactPopup>();
			ui._ContentsOpenToast = Add<ContentsOpenToast>("ContentsOpenToast", popups, false);

			GameObject reward = Window("g_DefaultItemPopup", popups);
			game.g_DefaultItemPopup = reward;
			ui.g_TreasureBoxItemPopup = reward;
			game.lbl_DefaultRewardTitle = Label("lbl_DefaultRewardTitle", reward.transform);
			game.sprite_DefaultRewardIcon = Add<UISprite>("sprite_DefaultRewardIcon", reward.transform);
			game.sprite_DefaultRewardIcon_Ore = Add<UISprite>("sprite_DefaultRewardIcon_Ore", reward.transform);
			game.lbl_DefaultRewardValue = Label("lbl_DefaultRewardValue", reward.transform);
			game.lbl_DefaultRewardDetail = Label("lbl_DefaultRewardDetail", reward.transform);

			ui.g_VipReward = Obj("g_VipReward", popups, false);
			Button<WindowDestroy>("Button_Close", ui.g_VipReward.transform).g_Window = ui.g_VipReward;
		}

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
