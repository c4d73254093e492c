// Stand-in for Unity's small engine types and services (no Unity here): maths, time, input, application,
// logging, the attributes the scripts carry.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Mathf
	{
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
	}

	public static class Random
	{
		static System.Random s_Random = new System.Random();

		public static void InitState(int seed) { s_Random = new System.Random(seed); }
		public static int Range(int min, int max) { return max <= min ? min : s_Random.Next(min, max); }
		/// <summary>
		/// NextDouble is below 1, so max is never returned here, unlike Unity's float Range, which
		/// includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static int frameCount;
		internal static double s_dTime;
		internal static double s_dRealTime;

		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			s_dTime += deltaTime;
			s_dRealTime += dt;
			frameCount++;
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		public static bool multiTouchEnabled;
		internal static KeyCode s_Pending;
		static KeyCode s_Down;

		/// <summary>True for the one frame after the host's key press.</summary>
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && s_Down == key; }
		/// <summary>
		/// True only in the frame of the press, unlike Unity, where GetKey stays true for as long
		/// as the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key) { return GetKeyDown(key); }

		internal static void BeginFrame()
		{
			s_Down = s_Pending;
			s_Pending = KeyCode.None;
		}

		internal static void EndFrame() { s_Down = KeyCode.None; }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Gives the host's OS version string here, not a device model name as Unity does.
		/// </summary>
		public static string deviceModel = Environment.OSVersion.VersionString;
	}

	public enum SystemLanguage
	{
		English = 10,
		Korean = 23,
		Unknown = 42
	}

	public class AsyncOperation : YieldInstruction
	{
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string version = "1.0";
		/// <summary>
		/// Fixed here, unlike Unity, which reads the device's language; version is likewise fixed
		/// rather than taken from the build.
		/// </summary>
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			Engine.RequestScene(levelName);
			return new AsyncOperation();
		}

		public static void Quit() { Engine.QuitRequested = true; }

		/// <summary>No browser or mail program here: the address is printed.</summary>
		public static void OpenURL(string url) { Engine.Output.WriteLine("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Output.WriteLine(message); }
		public static void LogWarning(object message) { Engine.Output.WriteLine("Warning: " + message); }

		public static void LogError(object message)
		{
			Engine.ErrorCount++;
			Engine.Output.WriteLine("Error: " + message);
		}
	}

	public class WWW
	{
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	public class Font : Object
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header) { this.header = header; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.UI
{
	/// <summary>Nothing of Unity's UI is used; the namespace is imported by Cs_Localization_UITEXT.</summary>
	internal static class NamespaceMarker
	{
	}
}
