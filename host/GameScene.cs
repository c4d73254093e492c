/*
 * Builds the whole Game scene in code. It creates a GameManager object carrying Game and its
 * helper managers, six bottom panels, and the mine, worker, boss and UI managers, then links them
 * to each other. It then lays out the mine floor and the boss floor with their object pools, hands
 * each panel to its Build method, and makes the treasure box prefab. Every cross reference is set
 * before the builders run, since they read fields such as game._uiItemManager.
 */
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// The "Game" scene. Bottom panels start active so their scripts wake with the scene; UIManager.Start
		// then shows the miner tab. Windows and popups start hidden.
		static void BuildGame()
		{
			// Scenes is a static class, so Covers and ScreenCovers outlive a build. They are
			// emptied first so a rebuild drops entries keyed by the previous build's objects.
			Covers.Clear();
			ScreenCovers.Clear();
			Transform root = Obj("UI Root", null).transform;

			GameObject gameObject = Obj("GameManager", root);
			Game game = gameObject.AddComponent<Game>();
			game._missionManager = gameObject.AddComponent<MissionManager>();
			game._uiItemManager = gameObject.AddComponent<UIItemManager>();
			game._adMobManager = gameObject.AddComponent<AdMobManager>();
			game._loading = Add<Loading>("Loading", root);
			game.sprite_BuffIcon = Many<UISprite>("BuffIcon", 4, gameObject.transform);
			game.lbl_BuffTime = Many<UILabel>("BuffTime", 4, gameObject.transform);

			Transform popups = Obj("Popups", root).transform;
			// Panel order fixes each panel's role: 0 cave (which also carries UIMineManager), 1
			// miners, 2 boss, 3 artifacts, 4 coming soon, 5 shop. This matches the Build calls
			// below.
			GameObject[] panels = Objs("UIBottom", 6, root, true);
			MineManager mine = Add<MineManager>("MineManager", root);
			UIMineManager uiMine = panels[0].AddComponent<UIMineManager>();
			WorkerManager workers = Add<WorkerManager>("WorkerManager", root);
			BossManager boss = Add<BossManager>("BossManager", root);
			UIManager ui = Add<UIManager>("UIManager", root);
			game._mineManager = mine;
			game._uiMineManager = uiMine;
			game._workerManager = workers;
			game._bossManager = boss;
			// The managers point at each other in both directions. These are plain field sets, so
			// their order among themselves does not matter, but all of them come before any Build
			// call.
			mine._gameManager = game;
			mine._workerManager = workers;
			mine._uiMineManager = uiMine;
			uiMine._mineManager = mine;
			workers._mineManager = mine;
			boss._gameManager = game;
			boss._uiManager = ui;
			boss._loading = game._loading;
			ui._gameManager = game;

			// The mine floor the workers walk on, and the boss floor they fight on.
			game.g_MineContainer = Obj("g_MineContainer", root);
			FloorLocalManager floor = Add<FloorLocalManager>("g_Floor_Mine", game.g_MineContainer.transform);
			floor.FloorValue = 1;
			floor.pool_OreFill = Pool("pool_OreFill", floor.transform, 10, true);
			mine.g_Floor_Mine = floor.gameObject;
			// The boss container and everything under it are built even though the container
			// starts hidden, so the pools exist before the first boss fight.
			game.g_BossContainer = Obj("g_BossContainer", root, false);
			boss._tweenAlpha_BossContainer = game.g_BossContainer.AddComponent<TweenAlpha>();
			mine.g_Floor_Boss = Obj("g_Floor_Boss", game.g_BossContainer.transform);
			boss._poolBossDamageText = Pool("_poolBossDamageText", game.g_BossContainer.transform, 10, true);
			game._poolDefaultHit = Pool("_poolDefaultHit", game.g_BossContainer.transform, 5, false);
			game._poolCriticalHit = Pool("_poolCriticalHit", game.g_BossContainer.transform, 5, false);
			game._poolWorkerText = Pool("_poolWorkerText", game.g_BossContainer.transform, 5, true);
			Add<StartDirection>("StartDirection", game.g_BossContainer.transform)._bossManager = boss;

			ui.g_UIBottomMain = panels;
			ui.g_UIBottomButtonDis = Objs("TabOn", 6, root, false);
			BuildTabs(root, ui, game, panels);
			BuildCave(panels[0].transform, popups, game, mine, uiMine, floor);
			BuildMiners(panels[1].transform, popups, game, workers, mine, ui);
			BuildBoss(panels[2].transform, popups, game, boss, ui);
			BuildArtifacts(panels[3].transform, game, ui);
			BottomButton("Button_ComingSoon", panels[4].transform, 99, game);
			BuildShop(panels[5].transform, popups, game, ui);
			BuildPopups(popups, game, ui, uiMine);
			BuildOptions(popups, game, ui);

			// The treasure box Game.SetTreasureBox drops: a prefab, kept out of the scene.
			game.g_TreasureBox = Engine.MakeAsset(Obj("TreasureBox", null));
			game.g_TreasureBox.AddComponent<Collider>();
			game.g_TreasureBox.AddComponent<TreasureBox>();
		}

		static void BuildTabs(Transform root, UIManager ui, Game game, GameObject[] panels)
		{
			Transform tabs = Obj("Tabs", root).transform;
			ui.g_NoticeImage_BOSS = Obj("g_NoticeImage_BOSS", tabs, false);
			string[] names = { "Tab_Cave", "Tab_Miner", "Tab_Boss", "Tab_Artifact", "Tab_Mission", "Tab_Shop" };
			// Tab i gets code i + 1, so Tab_Cave is 1 and Tab_Shop is 6. Only Tab_Boss (i == 2)
			// gets the boss notice image as its extra object.
			for (int i = 0; i < names.Length; i++) BottomButton(names[i], tabs, i + 1, game, i == 2 ? ui.g_NoticeImage_BOSS : null);
			ui.g_BossLock = BottomButton("g_BossLock", tabs, 96, game).gameObject;
			ui.g_ArtifactLock = BottomButton("g_ArtifactLock", tabs, 97, game).gameObject;
			// Covers maps each lockable tab to the lock button laid over it. Find must match the
			// tab names in the array above.
			Covers[tabs.Find("Tab_Boss").gameObject] = ui.g_BossLock;
			Covers[tabs.Find("Tab_Artifact").gameObject] = ui.g_ArtifactLock;
		}
	}
}
