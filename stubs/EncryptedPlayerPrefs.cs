// Stands in for the EncryptedPlayerPrefs plug-in: each value is kept AES-encrypted in PlayerPrefs under the SHA-256 of its key.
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

	// Bytes are written as letters a..p (a nibble each), so the file holds no digits a saved number could be read from.
	static string Letters(byte[] bytes)
	{
		StringBuilder sb = new StringBuilder();
		foreach (byte b in bytes) sb.Append((char)('a' + (b >> 4))).Append((char)('a' + (b & 15)));
		return sb.ToString();
	}

	static byte[] Bytes(string letters)
	{
		byte[] bytes = new byte[letters.Length / 2];
		for (int i = 0; i < bytes.Length; i++) bytes[i] = (byte)((letters[2 * i] - 'a') << 4 | (letters[2 * i + 1] - 'a'));
		return bytes;
	}

	public static void SetString(string key, string value)
	{
		using Aes aes = Aes.Create();
		aes.Key = AesKey;
		PlayerPrefs.SetString(Letters(Hash(key)), Letters(aes.EncryptCbc(Encoding.UTF8.GetBytes(value), IV(key))));
	}

	/// <summary>A missing key reads as "".</summary>
	public static string GetString(string key)
	{
		string stored = PlayerPrefs.GetString(Letters(Hash(key)));
		if (stored == "") return "";
		using Aes aes = Aes.Create();
		aes.Key = AesKey;
		return Encoding.UTF8.GetString(aes.DecryptCbc(Bytes(stored), IV(key)));
	}

	public static void SetInt(string key, int value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }
	public static int GetInt(string key) { string s = GetString(key); return s == "" ? 0 : int.Parse(s, CultureInfo.InvariantCulture); }
	public static void SetFloat(string key, float value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }
	public static float GetFloat(string key) { string s = GetString(key); return s == "" ? 0f : float.Parse(s, CultureInfo.InvariantCulture); }
}
