/*
 * Sets up the cave panel when the scene is built. It makes twenty ore rows. Each row gets sell,
 * auto-sell and lock buttons that point back at the row and at the shared Game, MineManager and
 * UIMineManager. It also adds a sell-all button, the floor upgrade and floor mine popups, and a
 * twenty-entry mine-make window. All of these get their references here rather than looking them
 * up. It finishes by building the craft windows on the same panel.
 */
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// The cave tab: the ore store with its rows, selling, the cart and floor upgrades, the mine-make list and
		// crafting.
		static void BuildCave(Transform panel, Transform popups, Game game, MineManager mine, UIMineManager uiMine, FloorLocalManager floor)
		{
			panel.gameObject.AddComponent<UIEnableCheck>()._uiMineManager = uiMine;
			uiMine.g_UIMineManager = panel.gameObject;
			// Row i gets ore id i + 1 and fills uiMine._oreList[i], so _oreList is read 0-based
			// while iOreIndx runs 1..20. The array must hold at least 20 slots.
			for (int i = 0; i < 20; i++)
			{
				UIOreList row = Add<UIOreList>("OreList" + (i + 1).ToString("00"), panel, false);
				row.iOreIndx = i + 1;
				row.g_AutoSellCheck = Obj("g_AutoSellCheck", row.transform, false);
				row.g_SellLockCheck = Obj("g_SellLockCheck", row.transform, false);
				uiMine._oreList[i] = row;
				UIOreSellBTN sell = Button<UIOreSellBTN>("Button_Sell", row.transform);
				sell._game = game;
				sell._uiMineManager = uiMine;
				sell._mineManager = mine;
				sell._oreList = row;
				UIOreListButton auto = Button<UIOreListButton>("Button_AutoSell", row.transform);
				auto._buttonType = UIOreListButton.ButtokType.ORE_AUTO_SELL;
				auto._oreList = row;
				// Each toggle button's g_Window is the row check mark made just above, so the
				// marks must exist before the buttons are wired.
				auto.g_Window = row.g_AutoSellCheck;
				UIOreListButton lockButton = Button<UIOreListButton>("Button_Lock", row.transform);
				lockButton._buttonType = UIOreListButton.ButtokType.ORE_LOCK;
				lockButton._oreList = row;
				lockButton.g_Window = row.g_SellLockCheck;
			}
			// Unlike the row sell buttons, this one gets no _oreList.
			UIOreSellBTN sellAll = Button<UIOreSellBTN>("Button_SellAll", panel);
			sellAll._game = game;
			sellAll._uiMineManager = uiMine;
			sellAll._mineManager = mine;
			uiMine.g_UIOreAllSellBTN = sellAll.gameObject;
			ButtonManager("Button_LoadageUpgrade", panel, 21, game)._uiMineManager = uiMine;

			GameObject floorUpgrade = Window("UIFloorUpgrade", popups);
			Button<FloorPlusBTN>("Button_FloorPlus", panel).g_Window = floorUpgrade;
			ButtonManager("Button_FloorUpgrade", floorUpgrade.transform, 22, game)._uiMineManager = uiMine;

			GameObject floorMine = Window("UIFloorMine", popups);
			floorMine.AddComponent<UIFloorMineManager>();
			// The floor button sits under the mine floor object, not the cave panel, and the floor
			// also keeps it in _floorMineBTN.
			FloorMineBTN floorButton = Button<FloorMineBTN>("Button_Floor", floor.transform);
			floorButton.Index = 1;
			floorButton.g_Window = floorMine;
			floor._floorMineBTN = floorButton;

			GameObject mineMake = Window("UIMineMake", popups);
			MineMakeList makeList = mineMake.AddComponent<MineMakeList>();
			for (int i = 0; i < 20; i++)
			{
				MineMakeBTN make = Button<MineMakeBTN>("MineMake" + (i + 1).ToString("00"), mineMake.transform);
				make.Index = i + 1;
				make._mineMakeList = makeList;
			}
			UINextMineMakeBTN next = Button<UINextMineMakeBTN>("Button_NextMineMake", mineMake.transform);
			next.g_Window = mineMake;
			next._mineManager = mine;
			next._game = game;
			ButtonManager("Button_MineMake", panel, 11, game, mineMake);
			BuildCraft(panel, popups, game);
		}
	}
}
