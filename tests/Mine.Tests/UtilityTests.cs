/*
 * Checks the Utility helpers directly: save encoding under the base and a keyed table, Base64 and
 * hashed PlayerPrefs, text cutting and comma grouping, the nine regex types, object search and
 * switching, and bProbability. The key table made by MakeBaseKeyData or MakeKeyData is shared
 * state, so encoding depends on whichever was called last.
 */
using System.Text;
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class UtilityTests : GameTest
	{
		[Fact]
		public void SaveEncodingComesBackWholeUnderEachKeyTable()
		{
			string text = "Gold=1234567;Ore_07=89 {ok}";
			Utility.MakeBaseKeyData();
			string coded = Utility.EncodeData(text);
			// Each character becomes two alphanumeric characters, so the 27-character text encodes
			// to 54.
			Assert.Equal(text.Length * 2, coded.Length);
			Assert.Matches("^[a-zA-Z0-9]*$", coded);
			Assert.Equal(text, Utility.DecodeData(coded));
			Utility.MakeKeyData("player-0042");
			// After MakeKeyData the same text encodes differently, yet it still decodes correctly
			// with the new table.
			Assert.NotEqual(coded, Utility.EncodeData(text));
			Assert.Equal(text, Utility.DecodeData(Utility.EncodeData(text)));
		}

		[Fact]
		public void Base64AndTheHashedPrefsComeBackWhole()
		{
			Assert.Equal("TWluZXI=", Utility.EncodeTo64("Miner"));
			string korean = "광부 고용";
			// A null encoding gives the same result as standard UTF-8 Base64.
			Assert.Equal(System.Convert.ToBase64String(Encoding.UTF8.GetBytes(korean)), Utility.Base64Encoding(korean, null));
			Assert.Equal(korean, Utility.Base64Decoding(Utility.Base64Encoding(korean, null), null));
			Assert.Equal(korean, Utility.Base64Decoding(Utility.Base64Encoding(korean, Encoding.Unicode), Encoding.Unicode));

			byte[] secret = Encoding.ASCII.GetBytes("0123456789abcdefGHIJKLMN");
			Utility.SetMDString("bestScore", "98765", secret);
			// The value is not stored under the plain key name, yet it reads back with the same
			// key bytes.
			Assert.False(PlayerPrefs.HasKey("bestScore"));
			Assert.Equal("98765", Utility.GetMDString("bestScore", secret));
		}

		[Fact]
		public void TextsAreCutCheckedAndCommaed()
		{
			// Longer text keeps its first n characters plus "...", while text of exactly n
			// characters is returned unchanged.
			Assert.Equal("Treas...", Utility.StringCut("Treasure box", 5));
			Assert.Equal("Box", Utility.StringCut("Box", 3));
			Assert.Equal("abcd...", Utility.CheckByte("abcdefgh", 4));
			Assert.Equal("abc", Utility.CheckByte("abc", 3));
			Assert.Equal("1,234,567", Utility.SetComma(1234567));
			Assert.Equal("12,345,678,901", Utility.SetComma(12345678901L));
			Assert.Equal("-5,000", Utility.SetComma("-5000"));
		}

		[Fact]
		public void RegexTypesMatchTheirOwnTextOnly()
		{
			string[] good = { "0123", "Miner", "광부", "Ab12", "광부Ab1", "a.b@c", "me@mine.com", "010-1234", "a{b}[c]!?" };
			string[] bad = { "12a", "Mi ner", "광부1", "Ab_1", "광부 1", "a#b", "me@mine", "010 1234", "a b" };
			// Each type accepts its own good sample and rejects the paired bad one and the empty
			// string; types 0 and 10 match nothing.
			for (int type = 1; type <= 9; type++)
			{
				Assert.True(Utility.IsRegexMatch(type, good[type - 1]), "type " + type);
				Assert.False(Utility.IsRegexMatch(type, bad[type - 1]), "type " + type);
				Assert.False(Utility.IsRegexMatch(type, ""));
			}
			Assert.False(Utility.IsRegexMatch(0, "0123"));
			Assert.False(Utility.IsRegexMatch(10, "0123"));
		}

		[Fact]
		public void ObjectsAreFoundAndButtonsAndObjectsSwitched()
		{
			GameObject root = new GameObject("Root");
			GameObject a = new GameObject("Item");
			a.transform.SetParent(root.transform);
			GameObject b = new GameObject("Item");
			b.transform.SetParent(a.transform);
			// FindGameObject returns a, the outer Item; FindGameObjects returns both with a first;
			// a missing name gives null.
			Assert.Same(a, Utility.FindGameObject(root, "Item"));
			Assert.Equal(new[] { a, b }, Utility.FindGameObjects(root, "Item"));
			Assert.Null(Utility.FindGameObject(root, "None"));
			Assert.Same(a, Utility.GetChildObj(root, "Item"));
			Assert.Null(Utility.GetChildObj(a, "None"));

			Collider collider = a.AddComponent<Collider>();
			UIButton button = a.AddComponent<UIButton>();
			// Disabling turns off the collider only; the UIButton stays enabled.
			Utility.ButtonDisable(a);
			Assert.False(collider.enabled);
			Assert.True(button.enabled);
			Utility.ButtonEnable(a);
			Assert.True(collider.enabled);

			Utility.NullChkObjectActive(b, false);
			Assert.False(b.activeSelf);
			Utility.NullChkObjectActive(b, true);
			Assert.True(b.activeSelf);
			// A null object is ignored without throwing.
			Utility.NullChkObjectActive(null, true);
		}

		[Fact]
		public void ProbabilityHoldsAtItsEdgesAndBetween()
		{
			int hits = 0;
			for (int i = 0; i < 1000; i++)
			{
				Assert.False(Utility.bProbability(0));
				Assert.True(Utility.bProbability(100));
				if (Utility.bProbability(30)) hits++;
			}
			// At 30% over 1000 tries the mean is 300 with a standard deviation near 14.5, so
			// 220–380 allows about 5.5 deviations either way.
			Assert.InRange(hits, 220, 380);
		}
	}
}
