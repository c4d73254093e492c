// Stand-in for NGUI's Localization: the languages come from the header row of the game's localization file
// (Resources/Localization.csv); the player's choice is kept in PlayerPrefs under "Language", as NGUI does;
// before any choice the language is the device's.
using System;
using System.IO;
using UnityEngine;

public static class Localization
{
	static string[] s_Languages;

	public static string[] knownLanguages
	{
		get
		{
			if (s_Languages == null)
			{
				string path = Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.csv");
				string header = File.Exists(path) ? File.ReadAllLines(path)[0].Trim() : null;
				if (header != null) s_Languages = header.Split(',')[1..];
			}
			return s_Languages;
		}
	}

	public static string language
	{
		get
		{
			// No choice yet: the device's language when the file knows it, else the file's first language.
			string device = Application.systemLanguage.ToString();
			string first = knownLanguages == null ? string.Empty : Array.IndexOf(knownLanguages, device) >= 0 ? device : knownLanguages[0];
			return PlayerPrefs.GetString("Language", first);
		}
		set
		{
			if (knownLanguages != null && Array.IndexOf(knownLanguages, value) >= 0) PlayerPrefs.SetString("Language", value);
		}
	}
}
