/*
 * Builds the shared popups: the exit popup, the new ore, boss and artifact popups, and a
 * content-open toast. It also builds the default reward popup, whose labels and sprites belong to
 * Game, and the VIP reward panel with its close button. The reward popup is one object held both
 * as Game.g_DefaultItemPopup and as UIManager.g_TreasureBoxItemPopup. BackedWindow makes a window
 * and a separate backdrop as siblings under popups, and gives both to one WindowHide close button.
 */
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

			// The UINewOrePopup is added straight onto the new window, and its _uiMineManager is
			// set at once.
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
			// The close button's g_Window is the VIP panel itself, the object that holds the
			// button.
			Button<WindowDestroy>("Button_Close", ui.g_VipReward.transform).g_Window = ui.g_VipReward;

			// The windows WindowHide knows by name: closing one also hides its backdrop (g_EtcObj). Nothing
			// in the game opens them.
			BackedWindow("UIMission", "Button_Close", popups);
			BackedWindow("UIInventory", "Button_exitINVEN", popups);
			BackedWindow("GiftPopup", "Button_Close", popups);
		}

		static void BackedWindow(string name, string closeName, Transform popups)
		{
			// The backdrop is a sibling of the window, not its parent, so hiding the window alone
			// would leave the backdrop showing. That is why the close button gets both.
			GameObject back = Obj(name + "_Back", popups, false);
			GameObject window = Obj(name, popups, false);
			WindowHide close = Button<WindowHide>(closeName, window.transform);
			close.g_Window = window;
			close.g_EtcObj = back;
		}
	}
}
