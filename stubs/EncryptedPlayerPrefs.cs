// Stands in for the EncryptedPlayerPrefs plug-in: each value is kept AES-encrypted in PlayerPrefs under the hex SHA-256 of its key.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	static readonly byte[] AesKey = Hash("EncryptedPlayerPrefs stand-in");

	static byte[] Hash(string s) { return SHA256.HashData(Encoding.UTF8.GetBytes(s)); }

	// The IV comes from the key, so one value saved under two keys looks different.
	static byte[] IV(string key) { return Hash("iv:" + key)[..16]; }

	public static void SetString(string key, string value)
	{
		using Aes aes = Aes.Create();
		aes.Key = AesKey;
		PlayerPrefs.SetString(Convert.ToHexString(Hash(key)), Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(value), IV(key))));
	}

	/// <summary>A missing key reads as "".</summary>
	public static string GetString(string key)
	{
		string stored = PlayerPrefs.GetString(Convert.ToHexString(Hash(key)));
		if (stored == "") return "";
		using Aes aes = Aes.Create();
		aes.Key = AesKey;
		return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(stored), IV(key)));
	}

	public static void SetInt(string key, int value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }
	public static int GetInt(string key) { string s = GetString(key); return s == "" ? 0 : int.Parse(s, CultureInfo.InvariantCulture); }
	public static void SetFloat(string key, float value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }
	public static float GetFloat(string key) { string s = GetString(key); return s == "" ? 0f : float.Parse(s, CultureInfo.InvariantCulture); }
}
