using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// The boss tab: the 40 boss rows and their fight buttons, the no-time popup, the clear and fail popups.
		static void BuildBoss(Transform panel, Transform popups, Game game, BossManager boss, UIManager ui)
		{
			BossUIManager list = panel.gameObject.AddComponent<BossUIManager>();
			game._uiBossManager = list;
			boss.g_UIBossManager = panel.gameObject;

			GameObject noTime = Window("g_BossNoTimePopup", popups);
			ui.g_BossNoTimePopup = noTime;
			ButtonManager crystal = ButtonManager("Button_Crystal", noTime.transform, 31, game, noTime);
			list._bossRemainTimeResetBTN = EnterButton("Button_Jewel", noTime, 0, game);
			EnterButton("Button_Video", noTime, 1, game);

			for (int i = 0; i < 40; i++)
			{
				UIBossList row = Add<UIBossList>("BossList" + (i + 1).ToString("00"), panel, false);
				row.iBossIndex = i + 1;
				list._UIBossList[i] = row;
				BossFightBTN fight = Button<BossFightBTN>("Button_Fight", row.transform);
				fight.iBossIndex = i + 1;
				fight.g_Window = panel.gameObject;
				fight._bossNoFightBTN = crystal;
			}

			boss.g_UIBossClear = Obj("g_UIBossClear", popups, false);
			UIButton back = Button<UIButton>("Button_Return", boss.g_UIBossClear.transform);
			EventDelegate.Add(back.onClick, boss.BossClearReturn);
			boss.g_UIBossFail = Obj("g_UIBossFail", popups, false);

			// The touch collector a fight shows over the screens; only the boss floor and the Popups panel,
			// the fight's end windows among it, lie above it.
			ui.g_TouchCollect = Obj("g_TouchCollect", ui.transform, false);
			ui.g_TouchCollect.AddComponent<Collider>();
			ScreenCovers[ui.g_TouchCollect] = new[] { game.g_BossContainer, popups.gameObject };
		}

		static BossRemainTimeResetBTN EnterButton(string name, GameObject popup, int type, Game game)
		{
			BossRemainTimeResetBTN b = Button<BossRemainTimeResetBTN>(name, popup.transform);
			b.iType = type;
			b._gameManager = game;
			b.g_Window = popup;
			return b;
		}

		// The artifact tab: the draw button and the 15 artifact rows in their grid.
		static void BuildArtifacts(Transform panel, Game game, UIManager ui)
		{
			UIArtifactManager artifacts = panel.gameObject.AddComponent<UIArtifactManager>();
			artifacts._gameManager = game;
			artifacts._uiArtifactListGrid = Add<UIGrid>("ArtifactGrid", panel);
			for (int i = 0; i < 15; i++)
			{
				UIArtifactList row = Add<UIArtifactList>("Artifact" + (i + 1).ToString("00"), artifacts._uiArtifactListGrid.transform, false);
				row.iArtifactIndex = i + 1;
				artifacts._uiArtifactList[i] = row;
				UIArtifactUpgradeBTN up = Button<UIArtifactUpgradeBTN>("Button_Upgrade", row.transform);
				up._artifactManager = artifacts;
				up._artifactList = row;
			}
			Button<UIArtifactBuyBTN>("Button_ArtifactBuy", panel)._artifactManager = artifacts;
		}
	}
}
