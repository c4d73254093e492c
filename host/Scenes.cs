using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds the scenes "Intro" and "Game" as the editor would have set them up: the objects, the scripts on
	/// them and the references between the project's own scripts. Unset widget and object fields are filled by
	/// the engine stand-in when the scene loads.
	/// </summary>
	public static partial class Scenes
	{
		/// <summary>Locks drawn over a button: while the lock shows, a tap on the button lands on the lock.</summary>
		public static Dictionary<GameObject, GameObject> Covers = new Dictionary<GameObject, GameObject>();

		/// <summary>Full-screen covers: while one shows, it takes every tap but those on the objects drawn above it.</summary>
		public static Dictionary<GameObject, GameObject[]> ScreenCovers = new Dictionary<GameObject, GameObject[]>();

		public static void Register()
		{
			Engine.RegisterScene("Intro", BuildIntro);
			Engine.RegisterScene("Game", BuildGame);
		}

		static void BuildIntro()
		{
			// The persistent object: IntroManager keeps it across scenes with DontDestroyOnLoad.
			GameObject global = Obj("g_Global", null);
			global.AddComponent<Global>();
			global.AddComponent<UserInfo>();

			GlobalToast toast = global.AddComponent<GlobalToast>();
			toast.oGlobalToast = Obj("Toast", global.transform, false);
			toast.lbl_Msg = Add<UILabel>("lbl_Msg", toast.oGlobalToast.transform);
			toast.sprite_BG = toast.oGlobalToast.AddComponent<UISprite>();
			// The toast pops in, holds two seconds and fades out from the background's own alpha.
			toast._tweenScale = toast.oGlobalToast.AddComponent<TweenScale>();
			toast._tweenScale.from = new Vector3(0.8f, 0.8f, 1f);
			toast._tweenScale.duration = 0.2f;
			toast._tweenAlpha = toast.oGlobalToast.AddComponent<TweenAlpha>();
			toast._tweenAlpha.from = 0.85f;
			toast._tweenAlpha.to = 0f;
			toast._tweenAlpha.delay = 2f;
			toast._tweenAlpha.duration = 1f;

			IntroManager intro = Add<IntroManager>("IntroManager", null);
			intro.g_Global = global;
			intro.g_GameStartButton = Button<GameSceneGO>("Button_GameStart", intro.transform, false).gameObject;
			intro.g_GameExitPopup = Obj("g_GameExitPopup", intro.transform, false);
			intro.lbl_LoadData = Add<UILabel>("lbl_LoadData", intro.transform, false);
			ButtonManager exit = Button<ButtonManager>("Button_Exit", intro.g_GameExitPopup.transform);
			exit.Index = 99;
			exit.g_Window = intro.g_GameExitPopup;
			Button<WindowHide>("Button_Cancel", intro.g_GameExitPopup.transform).g_Window = intro.g_GameExitPopup;
		}

		// ---------------------------------------------------------------- helpers

		static GameObject Obj(string name, Transform parent, bool active = true)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent);
			go.SetActive(active);
			return go;
		}

		static T Add<T>(string name, Transform parent, bool active = true) where T : Component
		{
			return Obj(name, parent, active).AddComponent<T>();
		}

		/// <summary>A tappable object: a collider and an NGUI button beside the script.</summary>
		static T Button<T>(string name, Transform parent, bool active = true) where T : Component
		{
			GameObject go = Obj(name, parent, active);
			go.AddComponent<Collider>();
			go.AddComponent<UIButton>();
			return go.AddComponent<T>();
		}

		static ButtonManager ButtonManager(string name, Transform parent, int index, Game game, GameObject window = null)
		{
			ButtonManager b = Button<ButtonManager>(name, parent);
			b.Index = index;
			b._game = game;
			b.g_GameManager = game.gameObject;
			b.g_Window = window;
			return b;
		}

		static BottomUIBTN BottomButton(string name, Transform parent, int index, Game game, GameObject window = null)
		{
			BottomUIBTN b = Button<BottomUIBTN>(name, parent);
			b.index = index;
			b._gameManager = game;
			b.g_Window = window;
			return b;
		}

		/// <summary>A window or popup with a close button.</summary>
		static GameObject Window(string name, Transform parent)
		{
			GameObject window = Obj(name, parent, false);
			Button<WindowHide>("Button_Close", window.transform).g_Window = window;
			return window;
		}

		static UILabel Label(string name, Transform parent) { return Add<UILabel>(name, parent); }

		static T[] Many<T>(string prefix, int count, Transform parent, bool active = true) where T : Component
		{
			T[] list = new T[count];
			for (int i = 0; i < count; i++) list[i] = Add<T>(prefix + (i + 1), parent, active);
			return list;
		}

		static GameObject[] Objs(string prefix, int count, Transform parent, bool active)
		{
			GameObject[] list = new GameObject[count];
			for (int i = 0; i < count; i++) list[i] = Obj(prefix + (i + 1), parent, active);
			return list;
		}

		/// <summary>An object pool of count items; withLabels gives each the pool_child its labels need.</summary>
		static ObjectPool Pool(string name, Transform parent, int count, bool withLabels)
		{
			ObjectPool pool = Add<ObjectPool>(name, parent);
			pool.m_iObjectMaxCount = count;
			pool.g_Object = new GameObject[count];
			for (int i = 0; i < count; i++)
			{
				pool.g_Object[i] = Obj("Item" + i, pool.transform, false);
				if (withLabels) pool.g_Object[i].AddComponent<pool_child>();
			}
			return pool;
		}
	}
}
