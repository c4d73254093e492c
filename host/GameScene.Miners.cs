/*
 * Builds the miner panel and the worker prefabs. A hire button and a UIFloorManager on the panel
 * share the WorkerManager. The weapon window's UIWeaponManager goes to every worker row and to the
 * weapon upgrade button. Each of fifteen rows gets upgrade, evolution and weapon buttons that
 * point back at it. WorkerPrefab then makes ten worker assets, and Notice gives each worker two
 * speed notices bound to it.
 */
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// The miner tab: hiring and the 15 worker rows; the weapon window; the 10 worker prefabs.
		static void BuildMiners(Transform panel, Transform popups, Game game, WorkerManager workers, MineManager mine, UIManager ui)
		{
			WorkerHireBTN hire = Button<WorkerHireBTN>("Button_Hire", panel);
			hire.Index = 1;
			hire._mineManager = mine;
			hire._workerManager = workers;
			// AddComponent hands the new UIFloorManager to the hire button. The GetComponent below
			// finds that same component to give it the WorkerManager.
			hire._uiFloorManager = panel.gameObject.AddComponent<UIFloorManager>();
			hire._game = game;
			panel.gameObject.GetComponent<UIFloorManager>()._workerManager = workers;

			GameObject weaponWindow = Window("UIWeapon", popups);
			UIWeaponManager weapon = weaponWindow.AddComponent<UIWeaponManager>();
			weapon._workerManager = workers;
			ui.g_UIWeapon = weaponWindow;
			WeaponUpgradeBTN upgradeWeapon = Button<WeaponUpgradeBTN>("Button_WeaponUpgrade", weaponWindow.transform);
			upgradeWeapon._game = game;
			upgradeWeapon._uiWeaponManager = weapon;
			upgradeWeapon._mineManager = mine;

			for (int i = 0; i < 15; i++)
			{
				UIWorkerList row = Add<UIWorkerList>("WorkerList" + (i + 1).ToString("00"), panel, false);
				row.iListIndex = i + 1;
				row._weaponManager = weapon;
				// workers._WorkerList is filled 0-based while iListIndex runs 1..15.
				workers._WorkerList[i] = row;
				WorkerUpgradeBTN up = Button<WorkerUpgradeBTN>("g_UpgradeBTN", row.transform);
				up._game = game;
				up._workerManager = workers;
				up._workerList = row;
				row.g_UpgradeBTN = up.gameObject;
				WorkerEvolutionBTN evolve = Button<WorkerEvolutionBTN>("g_EvolutionBTN", row.transform, false);
				evolve._game = game;
				evolve._workerManager = workers;
				evolve._workerList = row;
				row.g_EvolutionBTN = evolve.gameObject;
				Button<UIWorkerWeaponBTN>("Button_Weapon", row.transform)._workerList = row;
			}

			// g_Worker is filled at 1..10 and slot 0 is never set, so the array needs at least 11
			// slots.
			for (int i = 1; i <= 10; i++) workers.g_Worker[i] = WorkerPrefab(i);
		}

		static GameObject WorkerPrefab(int index)
		{
			// Built with no parent, so the worker sits outside the UI root.
			GameObject prefab = Engine.MakeAsset(Obj("Worker" + index.ToString("00"), null));
			Worker worker = prefab.AddComponent<Worker>();
			worker.iWorkerIndex = index;
			// Seconds of digging at the ore face (Worker.pickSound's example).
			worker.fWorkTime = 2f;
			// t_Worker and _transform both hold the prefab's own transform.
			worker.t_Worker = prefab.transform;
			worker._transform = prefab.transform;
			worker._workerInfo = prefab.AddComponent<WorkerInfo>();
			WorkerSprite sprite = prefab.AddComponent<WorkerSprite>();
			worker._workerSprite = sprite;
			// Each body part gets a one-element sprite array under the prefab.
			sprite.sprite_head = Many<UISprite>("sprite_head", 1, prefab.transform);
			sprite.sprite_body = Many<UISprite>("sprite_body", 1, prefab.transform);
			sprite.sprite_body2 = Many<UISprite>("sprite_body2", 1, prefab.transform);
			sprite.sprite_armLeft = Many<UISprite>("sprite_armLeft", 1, prefab.transform);
			sprite.sprite_armRight = Many<UISprite>("sprite_armRight", 1, prefab.transform);
			sprite.sprite_legLeft = Many<UISprite>("sprite_legLeft", 1, prefab.transform);
			sprite.sprite_legRight = Many<UISprite>("sprite_legRight", 1, prefab.transform);
			sprite.sprite_sword = Many<UISprite>("sprite_sword", 1, prefab.transform);
			sprite.sprite_pickaxe = Many<UISprite>("sprite_pickaxe", 1, prefab.transform);
			// The look the editor gave each prefab: its evolution (index - 1), the first pickaxe and sword.
			worker.SetWorkerSkin(index - 1, 0);
			worker.SetWorkerWeaponSkin(0);
			// Types 0 and 1 tell the two WorkerSpeedCTR notices apart. Both are children of the
			// worker and hold it in _worker.
			worker.g_NoticeSpeedUp = Notice("g_NoticeSpeedUp", 0, worker);
			worker.g_NoticeSpeedDown = Notice("g_NoticeSpeedDown", 1, worker);
			return prefab;
		}

		static GameObject Notice(string name, int type, Worker worker)
		{
			GameObject notice = Obj(name, worker.transform, false);
			notice.AddComponent<Collider>();
			WorkerSpeedCTR speed = notice.AddComponent<WorkerSpeedCTR>();
			speed.iType = type;
			speed._worker = worker;
			return notice;
		}
	}
}
