using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The host's commands: the player's taps, the back key and the passing of time, as Unity's input and
	/// player loop would hand them to the game, and "show" to read what is on screen.
	/// </summary>
	public static class Commands
	{
		/// <summary>Runs one command line and returns what it shows ("" when nothing).</summary>
		public static string Execute(string line)
		{
			string[] words = line.Trim().Split(' ', 3, System.StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) return string.Empty;
			string arg = words.Length > 1 ? words[1] : null;
			string result;
			switch (words[0])
			{
			case "wait":
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) return "wait needs seconds";
				Engine.RunSeconds(seconds);
				return string.Empty;
			case "click":
				result = Tap(arg, "OnClick");
				break;
			case "press":
				result = Tap(arg, "OnPress");
				break;
			case "pick":
				result = Pick(arg, words.Length > 2 ? words[2] : null);
				break;
			case "key":
				if (arg != "escape") return "only 'key escape' is known";
				Engine.PressKey(KeyCode.Escape);
				Engine.Frame();
				return string.Empty;
			case "show":
				GameObject go = Find(arg);
				return go == null ? "no object '" + arg + "'" : Describe(go);
			case "quit":
				Engine.Quit();
				return string.Empty;
			default:
				return "unknown command '" + words[0] + "' (wait, click, press, pick, key, show, quit)";
			}
			Engine.FlushDestroy();
			if (Engine.QuitRequested) Engine.Quit();
			return result;
		}

		/// <summary>The object whose name, or the end of whose path, is the given one; an active one first.</summary>
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			GameObject inactive = null;
			foreach (GameObject go in Engine.Objects)
			{
				string path = PathOf(go);
				if (path != name && !path.EndsWith("/" + name)) continue;
				if (go.activeInHierarchy) return go;
				if (inactive == null) inactive = go;
			}
			return inactive;
		}

		public static string PathOf(GameObject go)
		{
			return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
		}

		public static string Describe(GameObject go)
		{
			string text = PathOf(go) + (go.activeInHierarchy ? " [active]" : " [inactive]");
			UILabel label = go.GetComponent<UILabel>();
			UISprite sprite = go.GetComponent<UISprite>();
			if (label != null) text += " \"" + label.text.Replace("\n", "\\n") + "\"";
			else if (sprite != null) text += " sprite=" + sprite.spriteName + " fill=" + sprite.fillAmount.ToString("0.###", CultureInfo.InvariantCulture);
			UIWidget widget = label != null ? label : sprite;
			if (widget != null && !widget.color.Equals(Color.white))
			{
				Color c = widget.color;
				text += string.Format(CultureInfo.InvariantCulture, " color={0:0.##},{1:0.##},{2:0.##},{3:0.##}", c.r, c.g, c.b, c.a);
			}
			AudioSource source = go.GetComponent<AudioSource>();
			if (source != null)
			{
				text += source.isPlaying ? " playing" : " stopped";
				if (source.clip != null) text += " \"" + source.clip.name + "\"";
				text += ", played " + source.played.Count;
				if (source.played.Count > 0) text += " (last \"" + source.played[source.played.Count - 1] + "\")";
			}
			return text;
		}

		// A tap as NGUI hands it on: to an active object whose collider, if any, is on; a full-screen cover
		// that the object is not drawn above, or else a lock drawn over the object, takes the tap while it shows.
		static string Tap(string name, string message)
		{
			GameObject go = Find(name);
			if (go == null) return "no object '" + name + "'";
			if (!go.activeInHierarchy) return PathOf(go) + " is not active";
			GameObject cover = CoverOver(go);
			if (cover != null)
			{
				go = cover;
				name = PathOf(cover) + " lies over it: ";
			}
			else name = string.Empty;
			Collider collider = go.GetComponent<Collider>();
			if (collider != null && !collider.enabled) return PathOf(go) + " does not take taps now (collider off)";
			go.SendMessage(message);
			return name.Length > 0 ? name + "tapped" : string.Empty;
		}

		static GameObject CoverOver(GameObject go)
		{
			foreach (KeyValuePair<GameObject, GameObject[]> screen in Scenes.ScreenCovers)
				if (screen.Key.activeInHierarchy && !System.Array.Exists(screen.Value, above => Under(go.transform, above.transform))) return screen.Key;
			return Scenes.Covers.TryGetValue(go, out GameObject cover) && cover.activeInHierarchy ? cover : null;
		}

		static bool Under(Transform t, Transform above)
		{
			for (; t != null; t = t.parent) if (t == above) return true;
			return false;
		}

		static string Pick(string name, string item)
		{
			GameObject go = Find(name);
			UIPopupList list = go == null ? null : go.GetComponent<UIPopupList>();
			if (list == null || !go.activeInHierarchy) return "no open popup list '" + name + "'";
			if (!list.items.Contains(item)) return "'" + item + "' is not in " + string.Join(", ", (IEnumerable<string>)list.items);
			list.value = item;
			return string.Empty;
		}
	}
}
