// Stand-in for the Unity player loop (no Unity here): the object registry, the life-cycle calls, frames on
// game time, coroutines, Invoke, deferred Destroy, Instantiate's deep copy, and scene loading for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Invocation
		{
			public MonoBehaviour m_Owner;
			public string m_Method;
			public double m_dTime;
			public int m_iFrame;
		}

		static List<GameObject> s_Objects = new List<GameObject>();
		static List<GameObject> s_Built = new List<GameObject>();
		static List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static List<Coroutine> s_Coroutines = new List<Coroutine>();
		static List<Invocation> s_Invokes = new List<Invocation>();
		static List<Object> s_PendingDestroy = new List<Object>();
		static Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
		static Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
		static Action s_NoUpdate = () => { };
		static bool s_bLoading;
		static bool s_bDirty;
		static string s_PendingScene;

		/// <summary>Where the game's log goes; the host prints it, tests may swap it.</summary>
		public static TextWriter Output = Console.Out;
		/// <summary>Exceptions and errors logged since the last reset.</summary>
		public static int ErrorCount;
		public static bool QuitRequested;
		public static bool Quitting;

		public static IEnumerable<GameObject> Objects
		{
			get { foreach (GameObject go in s_Objects.ToArray()) if (!go.m_bDestroyed && !go.IsAsset) yield return go; }
		}

		/// <summary>Marks an object built by the host as an asset (a prefab): kept out of the scene's life cycle.</summary>
		public static GameObject MakeAsset(GameObject go)
		{
			go.m_bAsset = true;
			return go;
		}

		public static void RegisterScene(string name, Action build) { s_Scenes[name] = build; }

		internal static void RequestScene(string name) { s_PendingScene = name; }

		internal static void Register(GameObject go)
		{
			s_Objects.Add(go);
			if (s_bLoading) s_Built.Add(go);
		}

		internal static Component CreateComponent(Type type, GameObject go)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = go;
			go.m_Components.Add(c);
			if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
			return c;
		}

		// ---------------------------------------------------------------- life cycle

		internal static void Activate(MonoBehaviour mb)
		{
			GameObject go = mb.gameObject;
			if (s_bLoading || mb.m_bDestroyed || go.IsAsset) return;
			if (go.activeInHierarchy && !mb.m_bAwoken)
			{
				mb.m_bAwoken = true;
				Call(mb, "Awake");
			}
			bool on = go.activeInHierarchy && mb.enabled && !mb.m_bDestroyed;
			if (on != mb.m_bOn)
			{
				mb.m_bOn = on;
				Call(mb, on ? "OnEnable" : "OnDisable");
			}
			if (!go.activeInHierarchy) StopCoroutines(mb, c => true);
		}

		internal static void Refresh(GameObject go)
		{
			if (s_bLoading || go.m_bDestroyed) return;
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour mb) Activate(mb);
			foreach (Transform t in go.transform.m_Children.ToArray()) Refresh(t.gameObject);
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			if (s_Methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == name && m.GetParameters().Length <= 1 && (found == null || m.GetParameters().Length == 0)) found = m;
			return s_Methods[key] = found;
		}

		static void Call(MonoBehaviour mb, string method)
		{
			MethodInfo m = FindMethod(mb.GetType(), method);
			if (m != null && m.GetParameters().Length == 0) Run(() => m.Invoke(mb, null));
		}

		internal static void Run(Action action)
		{
			try { action(); }
			catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
			catch (Exception e) { LogException(e); }
		}

		internal static void LogException(Exception e)
		{
			ErrorCount++;
			Output.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
		}

		/// <summary>Unity's SendMessage: calls the named method on every script of the object.</summary>
		internal static void Send(GameObject go, string method, object value)
		{
			// An object that has no script with the method is passed over silently; Unity's
			// SendMessage by default logs an error that the message had no receiver.
			foreach (Component c in go.m_Components.ToArray())
			{
				MethodInfo m = c is MonoBehaviour ? FindMethod(c.GetType(), method) : null;
				if (m != null && !c.m_bDestroyed) Run(() => m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }));
			}
		}

		// ---------------------------------------------------------------- frames

		/// <summary>Runs one frame at the rate the game set (60 when unset).</summary>
		public static void Frame()
		{
			// The step is fixed, not measured: 1/targetFrameRate seconds, or 1/60 when unset, so
			// Time.deltaTime is the same every frame, unlike on a device.
			Time.Advance(1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60));
			Input.BeginFrame();
			MonoBehaviour[] list = s_Behaviours.ToArray();
			foreach (MonoBehaviour mb in list)
			{
				if (mb.m_bOn && !mb.m_bStarted && !mb.m_bDestroyed)
				{
					mb.m_bStarted = true;
					Call(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in list)
			{
				if (!mb.m_bOn || !mb.m_bStarted || mb.m_bDestroyed) continue;
				if (mb.m_Update == null)
				{
					MethodInfo m = FindMethod(mb.GetType(), "Update");
					mb.m_Update = m == null || m.GetParameters().Length > 0 ? s_NoUpdate : (Action)m.CreateDelegate(typeof(Action), mb);
				}
				if (mb.m_Update != s_NoUpdate) Run(mb.m_Update);
			}
			RunInvokes();
			RunCoroutines();
			Holoville.HOTween.HOTween.Update();
			Input.EndFrame();
			FlushDestroy();
			if (QuitRequested) Quit();
			else if (s_PendingScene != null)
			{
				// A scene requested during this frame is built all at once at its end, whereas
				// Unity's LoadLevelAsync finishes over later frames.
				string name = s_PendingScene;
				s_PendingScene = null;
				LoadScene(name);
			}
		}

		/// <summary>Runs frames until the given seconds of unscaled game time have passed, or the game quits.</summary>
		public static void RunSeconds(float seconds)
		{
			double end = Time.s_dRealTime + seconds - 1e-6;
			while (Time.s_dRealTime < end && !Quitting) Frame();
		}

		public static void PressKey(KeyCode key) { Input.s_Pending = key; }

		/// <summary>Quits as Unity does: OnApplicationQuit on every active script, then the prefs are saved.</summary>
		public static void Quit()
		{
			if (Quitting) return;
			Quitting = true;
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
				if (!mb.m_bDestroyed && mb.gameObject.activeInHierarchy && !mb.gameObject.IsAsset) Call(mb, "OnApplicationQuit");
			// Unity follows OnApplicationQuit with OnDisable and OnDestroy on every object; here
			// scripts get only OnApplicationQuit before the prefs are saved.
			PlayerPrefs.Save();
		}

		// ---------------------------------------------------------------- coroutines and Invoke

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { m_Owner = owner, m_Routine = routine, m_Name = name };
			s_Coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.m_Routine.MoveNext(); }
			catch (Exception e) { LogException(e); more = false; }
			if (!more) c.m_bDone = true;
			if (c.m_bDone) return;
			// null waits a frame, WaitForSeconds at least a frame and the seconds of game time.
			c.m_iResumeFrame = Time.frameCount + 1;
			// Only WaitForSeconds is told apart: any other yielded value, a yielded Coroutine
			// included, resumes after one frame here, while Unity waits for a yielded coroutine to
			// finish.
			c.m_dResumeTime = c.m_Routine.Current is WaitForSeconds w ? Time.s_dTime + w.m_Seconds : -1;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_bDone) continue;
				if (Time.frameCount < c.m_iResumeFrame || Time.s_dTime < c.m_dResumeTime - 1e-6) continue;
				Step(c);
			}
			s_Coroutines.RemoveAll(c => c.m_bDone);
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in s_Coroutines)
				if (c.m_Owner == (object)owner && match(c)) c.m_bDone = true;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time)
		{
			s_Invokes.Add(new Invocation { m_Owner = owner, m_Method = method, m_dTime = Time.s_dTime + time, m_iFrame = Time.frameCount + 1 });
		}

		static void RunInvokes()
		{
			foreach (Invocation inv in s_Invokes.ToArray())
			{
				if (Time.frameCount < inv.m_iFrame || Time.s_dTime < inv.m_dTime - 1e-6) continue;
				s_Invokes.Remove(inv);
				if (!inv.m_Owner.m_bDestroyed) Call(inv.m_Owner, inv.m_Method);
			}
		}

		// ---------------------------------------------------------------- finding and destroying

		internal static GameObject Find(string name)
		{
			// This matches the whole name only; Unity's GameObject.Find also reads a name
			// containing '/' as a path through the hierarchy.
			foreach (GameObject go in Objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		internal static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Objects)
			{
				Component c = go.activeInHierarchy ? go.GetComponent(type) : null;
				if (c != null) return c;
			}
			return null;
		}

		internal static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !obj.m_bDestroyed && !s_PendingDestroy.Contains(obj)) s_PendingDestroy.Add(obj);
		}

		/// <summary>Destroys what Destroy marked; Unity does it at the end of the frame.</summary>
		public static void FlushDestroy()
		{
			while (s_PendingDestroy.Count > 0)
			{
				Object[] list = s_PendingDestroy.ToArray();
				s_PendingDestroy.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
			if (!s_bDirty) return;
			s_bDirty = false;
			s_Objects.RemoveAll(go => go.m_bDestroyed);
			s_Behaviours.RemoveAll(mb => mb.m_bDestroyed);
			s_Invokes.RemoveAll(inv => inv.m_Owner.m_bDestroyed);
		}

		static void DestroyNow(Object o)
		{
			// A destroyed script gets OnDisable here, through Refresh or directly, but never
			// OnDestroy, which Unity calls after OnDisable.
			if (o.m_bDestroyed) return;
			s_bDirty = true;
			if (o is GameObject go)
			{
				go.m_bActiveSelf = false;
				Refresh(go);
				go.transform.DetachRaw();
				Kill(go);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour mb)
				{
					if (mb.m_bOn)
					{
						mb.m_bOn = false;
						Call(mb, "OnDisable");
					}
					StopCoroutines(mb, x => true);
				}
				c.gameObject.m_Components.Remove(c);
				c.m_bDestroyed = true;
			}
		}

		static void Kill(GameObject go)
		{
			foreach (Transform t in go.transform.m_Children.ToArray()) Kill(t.gameObject);
			foreach (Component c in go.m_Components)
			{
				c.m_bDestroyed = true;
				if (c is MonoBehaviour mb) StopCoroutines(mb, x => true);
			}
			go.m_bDestroyed = true;
		}

		// ---------------------------------------------------------------- scenes

		/// <summary>Loads a registered scene as Unity does after reading a scene file: the old scene goes (but
		/// what DontDestroyOnLoad kept), the build runs, unset fields are filled, then Awake and OnEnable.</summary>
		public static void LoadScene(string name)
		{
			if (!s_Scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject go in s_Objects.ToArray())
				if (!go.m_bDestroyed && go.transform.parent == null && !go.m_bDontDestroy) DestroyNow(go);
			FlushDestroy();
			s_bLoading = true;
			s_Built.Clear();
			try
			{
				build();
				FillFields();
			}
			finally
			{
				s_bLoading = false;
			}
			foreach (GameObject go in s_Built.ToArray())
				if (go.transform.parent == null) Refresh(go);
		}

		// A scene file sets every serialized reference; the ones the host leaves unset get an object of their own.
		static void FillFields()
		{
			for (int i = 0; i < s_Built.Count; i++)
			{
				GameObject go = s_Built[i];
				foreach (Component c in go.m_Components.ToArray())
				{
					if (c.GetType().Assembly == typeof(Engine).Assembly) continue;
					foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					{
						Type t = f.FieldType;
						if (f.IsDefined(typeof(NonSerializedAttribute))) continue;
						if (Fillable(t))
						{
							if (f.GetValue(c) == null) f.SetValue(c, MakeChild(go, f.Name, t));
						}
						else if (t.IsArray && Fillable(t.GetElementType()) && f.GetValue(c) is Array arr)
						{
							for (int k = 0; k < arr.Length; k++)
								if (arr.GetValue(k) == null) arr.SetValue(MakeChild(go, f.Name + k, t.GetElementType()), k);
						}
					}
				}
			}
		}

		static bool Fillable(Type t)
		{
			return t == typeof(GameObject) || t == typeof(Transform)
				|| typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Engine).Assembly && !t.IsAbstract
				&& t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);
		}

		static object MakeChild(GameObject parent, string name, Type type)
		{
			GameObject child = new GameObject(name);
			child.transform.SetParent(parent.transform);
			if (type == typeof(GameObject))
			{
				child.m_bActiveSelf = false;
				return child;
			}
			return type == typeof(Transform) ? child.transform : child.AddComponent(type);
		}

		// ---------------------------------------------------------------- Instantiate

		internal static GameObject Clone(GameObject source)
		{
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component[]> pairs = new List<Component[]>();
			GameObject copy = CloneNode(source, null, map, pairs);
			copy.name = source.name + "(Clone)";
			foreach (Component[] p in pairs) CopyFields(p[0], p[1], map);
			Refresh(copy);
			return copy;
		}

		static GameObject CloneNode(GameObject s, Transform parent, Dictionary<object, object> map, List<Component[]> pairs)
		{
			GameObject d = new GameObject(s.name);
			d.m_bActiveSelf = s.m_bActiveSelf;
			Transform st = s.transform, dt = d.transform;
			dt.localPosition = st.localPosition;
			dt.localEulerAngles = st.localEulerAngles;
			dt.localScale = st.localScale;
			if (parent != null) dt.AttachRaw(parent);
			map[s] = d;
			map[st] = dt;
			foreach (Component c in s.m_Components.ToArray())
			{
				if (c is Transform) continue;
				Component n = CreateComponent(c.GetType(), d);
				map[c] = n;
				pairs.Add(new[] { c, n });
			}
			foreach (Transform child in st.m_Children.ToArray()) CloneNode(child.gameObject, dt, map, pairs);
			return d;
		}

		// Unity copies the serialized fields: public ones and [SerializeField] ones (all of a stand-in's own).
		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
					if (!f.IsPublic && t.Assembly != typeof(Engine).Assembly && !f.IsDefined(typeof(SerializeField))) continue;
					f.SetValue(to, MapValue(f.GetValue(from), map));
				}
			}
		}

		static object MapValue(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			if (map.TryGetValue(v, out object mapped)) return mapped;
			if (v is Array arr)
			{
				Type et = arr.GetType().GetElementType();
				if (et.IsValueType || et == typeof(string)) return arr.Clone();
				Array na = Array.CreateInstance(et, arr.Length);
				for (int i = 0; i < arr.Length; i++) na.SetValue(MapValue(arr.GetValue(i), map), i);
				return na;
			}
			return v;
		}
	}
}
