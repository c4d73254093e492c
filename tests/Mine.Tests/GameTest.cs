using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mine.Tests
{
	/// <summary>
	/// Each test begins as a new start of the program: every static of the game, the host and the stand-ins is
	/// reset, the prefs are empty (or read from a file), and the host loads "Intro". The game's log is kept;
	/// a test fails when the game logged an exception or error.
	/// </summary>
	public abstract class GameTest : IDisposable
	{
		protected StringWriter Log;
		string m_PrefsFile;

		protected GameTest() { Boot(null); }

		void Boot(string prefsFile)
		{
			ResetStatics(typeof(Game).Assembly, typeof(Scenes).Assembly, typeof(Engine).Assembly);
			Log = new StringWriter();
			Engine.Output = Log;
			UnityEngine.Random.InitState(7);
			if (prefsFile != null) PlayerPrefs.UseFile(prefsFile);
			Scenes.Register();
			Engine.LoadScene("Intro");
		}

		/// <summary>Puts every static of the given assemblies back to its first value, as a new start of the
		/// program would: each is cleared, then its type's static constructor runs again.</summary>
		static unsafe void ResetStatics(params Assembly[] assemblies)
		{
			HashSet<Type> done = new HashSet<Type>();
			foreach (Assembly a in assemblies)
			{
				foreach (Type type in a.GetTypes())
				{
					for (Type t = type; t != null && Array.IndexOf(assemblies, t.Assembly) >= 0; t = t.BaseType)
					{
						if (t.Name.StartsWith("<") || t.ContainsGenericParameters || !done.Add(t)) continue;
						foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
						// Reflection will not run a type initializer twice; its code is called directly.
						if (t.TypeInitializer != null) ((delegate*<void>)t.TypeInitializer.MethodHandle.GetFunctionPointer())();
					}
				}
			}
		}

		/// <summary>Waits for the start button, taps it and lets the Game scene load.</summary>
		protected void StartGame()
		{
			Run("wait 4");
			Run("click Button_GameStart");
			Run("wait 1");
		}

		/// <summary>Quits (the prefs are saved to a file) and starts the program again on the same prefs.</summary>
		protected void Restart()
		{
			m_PrefsFile ??= Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
			PlayerPrefs.UseFile(m_PrefsFile);
			Run("quit");
			Assert.True(Engine.ErrorCount == 0, Log.ToString());
			Boot(m_PrefsFile);
			StartGame();
		}

		protected string Run(string command) { return Commands.Execute(command); }

		protected GameObject Find(string name)
		{
			GameObject go = Commands.Find(name);
			Assert.True(go != null, "no object " + name);
			return go;
		}

		protected string Text(string name) { return Find(name).GetComponent<UILabel>().text; }

		protected bool Shown(string name) { return Find(name).activeInHierarchy; }

		protected long Gold { get { return long.Parse(Global.MY_GOLD); } }

		public virtual void Dispose()
		{
			Assert.True(Engine.ErrorCount == 0, Log.ToString());
			if (m_PrefsFile != null) File.Delete(m_PrefsFile);
		}
	}
}
