/*
 * Static helpers shared across the game: a reversible character cipher driven by a 256-entry shift
 * table, base64 and TripleDES-backed PlayerPrefs storage, hierarchy searches, string trimming and
 * formatting, regex input checks, button and active-state toggles, and a percent roll. The cipher
 * needs MakeBaseKeyData or MakeKeyData to fill HashTable before EncodeData or DecodeData run. Both
 * directions must use the same table, because decoding subtracts exactly the shift that encoding
 * added. The other helpers keep no state.
 */
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System;

using UnityEngine;

public static class Utility
{
    /// <summary>
    /// Per-position shift added to each character's code; character i uses entry i % 256, so the
    /// pattern repeats every 256 characters.
    /// </summary>
    static int[] HashTable = new int[256];
    static int[] BaseKeyTable = new int[10];

    public static void MakeBaseKeyData() // 기본 key 값 생성
    {
        BaseKeyTable[0] = 194;
        BaseKeyTable[1] = 230;
        BaseKeyTable[2] = 59;
        BaseKeyTable[3] = 56;
        BaseKeyTable[4] = 97;
        BaseKeyTable[5] = 220;
        BaseKeyTable[6] = 125;
        BaseKeyTable[7] = 45;
        BaseKeyTable[8] = 25;
        BaseKeyTable[9] = 51;


        // Each entry becomes its own index plus the key value picked by index mod 10, wrapped into
        // 0..255.
        for(int i = 0; i < 256; i++)
        {
            HashTable[i] = (i + BaseKeyTable[i % 10]) % 256;
        }
    }


    /// <summary>
    /// loginKey must have at least 10 characters, since positions 0 to 9 are read; the result
    /// replaces whatever MakeBaseKeyData produced.
    /// </summary>
    public static void MakeKeyData(string loginKey) // 로그인시 해시 매핑 데이터 생성
    {
        for(int i = 0; i < 256; i++)
        {
            HashTable[i] = (i + loginKey[i % 10]) % 256;
        }

        for(int i = 0; i < 256; i++)
        {
            // Because 3 and 256 share no factor, i*3%256 visits every index exactly once, so each
            // entry gets one extra offset and is wrapped back into 0..255.
            HashTable[i*3%256] += i+loginKey[i%10];
            HashTable[i*3%256] %= 256;    
        }
    }

    /// <summary>
    /// Output is always twice the input length and uses only lowercase letters, digits and
    /// uppercase letters.
    /// </summary>
    public static string EncodeData(string SourceStr)
    {
        string FinalStr = string.Empty;
        int ConvertInt;

        for (int i = 0; i < SourceStr.Length; i++)
        {
            ConvertInt = SourceStr[i];
            ConvertInt = ConvertInt + HashTable[i % 256];
            ConvertInt %= 256;

            // The shifted code (0..255) is split into a remainder mod 62 and a multiple of 62. For
            // example, 200 gives val1 14 and 200 - 14 = 186, so val2 is 3.
            int val1 = ConvertInt % 62;
            int val2;

            // Since ConvertInt is at most 255, the multiple is one of 0, 62, 124, 186 or 248,
            // which puts val2 in 0..4.
            if (ConvertInt - val1 == 0)
                val2 = 0;
            else if (ConvertInt - val1 == 62)
                val2 = 1;
            else if (ConvertInt - val1 == 124)
                val2 = 2;
            else if (ConvertInt - val1 == 186)
                val2 = 3;
            else if (ConvertInt - val1 == 248)
                val2 = 4;
            else
                val2 = 5;

            char converChr;

            // val1 처리
            if (val1 < 26)
                converChr = (char)(val1 + 97);
            else if (val1 < 36)
                converChr = (char)(val1 + 48 - 26);
            else
                converChr = (char)(val1 + 65 - 36);

            FinalStr += converChr;

            // val2 처리
            if (val2 < 26)
                converChr = (char)(val2 + 97);
            else if (val2 < 36)
                converChr = (char)(val2 + 48 - 26);
            else
                converChr = (char)(val2 + 65 - 36);

            FinalStr += converChr;
        }

        return FinalStr;
    }

    /// <summary>
    /// Reverses EncodeData for text made with the same HashTable, reading characters in pairs; an
    /// odd trailing character is ignored.
    /// </summary>
    public static string DecodeData(string SourceStr)
    {
        string FinalStr = string.Empty;

        int val1;
        int val2;
        int ConvertInt;

        for (int i = 0; i < SourceStr.Length / 2; i++)
        {
            val1 = SourceStr[i * 2];
            val2 = SourceStr[i * 2 + 1];

            // Inverts EncodeData's alphabet: lowercase goes back to 0..25, digits to 26..35, and
            // anything else is treated as uppercase 36..61.
            if (val1 >= 97 && val1 <= 122)
                val1 -= 97;
            else if (val1 >= 48 && val1 <= 57)
                val1 = val1 - 48 + 26;
            else
                val1 = val1 - 65 + 36;

            if (val2 >= 97 && val2 <= 122)
                val2 -= 97;
            else if (val2 >= 48 && val2 <= 57)
                val2 = val2 - 48 + 26;
            else
                val2 = val2 - 65 + 36;

            // Rebuilds the shifted code, so the pair "o","d" gives 14 + 3*62 = 200; adding 256
            // before subtracting the shift keeps the value non-negative before the wrap to 0..255.
            val2 = val2 % 5 * 62;
            ConvertInt = (val1 + val2) + 256 - HashTable[i % 256];
            ConvertInt %= 256;
            FinalStr += System.Convert.ToChar(ConvertInt);
        }

        return FinalStr;
    }

	/// <summary>
	/// Walks every descendant of go depth-first, but not go itself, and grows list by one slot for
	/// each exact name match, in visit order.
	/// </summary>
	static void Find(ref GameObject[] list, GameObject go, string name)
	{
		foreach(Transform t in go.transform)
		{
			if(t.name == name)
			{
				Array.Resize<GameObject>(ref list, list.Length + 1);
				list[list.Length - 1] = t.gameObject;
			}
			Find(ref list, t.gameObject, name);
		}
	}
	/// <summary>
	/// Returns an empty array when nothing matches.
	/// </summary>
	public static GameObject[] FindGameObjects(GameObject go, string name)
	{
		GameObject[] obj = new GameObject[0];
		Find(ref obj, go, name);
		return obj;
	}

    /// <summary>
    /// Checks a child, then that child's whole subtree, before moving to its next sibling; returns
    /// the first match or null. go itself is never compared.
    /// </summary>
    public static GameObject FindGameObject(GameObject go, string name)
    {
        foreach (Transform t in go.transform)
        {
            if (t.name == name)
            {
                return t.gameObject;
            }
            GameObject ret = FindGameObject(t.gameObject, name);
            if (ret != null)
            {
                return ret;
            }
        }
        return null;
    }

    /// <summary>
    /// Uses ASCII bytes, so characters outside ASCII do not survive a round trip; Base64Encoding
    /// lets the caller choose the encoding.
    /// </summary>
    public static string EncodeTo64(string toEncode)
    {
        byte[] toEncodeAsBytes = System.Text.Encoding.ASCII.GetBytes(toEncode);
        string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);
        return returnValue;
    }

    public static string Base64Encoding(string EncodingText, Encoding oEncoding)
    {
        // Encoding 가 Null 일경우 UFT8 형식으로 인코딩함
        if (oEncoding == null) oEncoding = Encoding.UTF8;

        // Decode with Base64Decoding and the same encoding to get the original text back.
        byte[] oBytesEncoding = oEncoding.GetBytes(EncodingText);
        return System.Convert.ToBase64String(oBytesEncoding);
    }

    /// <summary> 
    /// Base 64 Encoding 된 문자열을 원문자열로 Decoding 
    /// </summary> 
    public static string Base64Decoding(string DecodingText, Encoding oEncoding)
    {
        // Encoding 가 Null 일경우 UFT8 형식으로 인코딩함
        if (oEncoding == null) oEncoding = Encoding.UTF8;

        // Throws FormatException when DecodingText is not valid base64.
        byte[] oBytesDecoding = System.Convert.FromBase64String(DecodingText);
        return oEncoding.GetString(oBytesDecoding);
    }
    #region setStringKey, getStringKey

    /// <summary>
    /// Stores _value in PlayerPrefs after TripleDES encryption in ECB mode under _secret, then
    /// base64. The PlayerPrefs key is the MD5 hash of _key read as a UTF-8 string, so GetMDString
    /// finds the entry by hashing the same _key. _secret must be a valid TripleDES key length of 16
    /// or 24 bytes.
    /// </summary>
    public static void SetMDString(string _key, string _value, byte[] _secret)
    {
        MD5 _MD5 = MD5.Create();
        byte[] _hashed = _MD5.ComputeHash(UTF8Encoding.UTF8.GetBytes(_key));
        string _hashKey = UTF8Encoding.UTF8.GetString(_hashed);
        byte[] _data = Encoding.UTF8.GetBytes(_value);
        TripleDES _cryptoKey = new TripleDESCryptoServiceProvider();
        _cryptoKey.Key = _secret;
        _cryptoKey.Mode = CipherMode.ECB;
        ICryptoTransform _transform = _cryptoKey.CreateEncryptor();
        byte[] _inProcessData = _transform.TransformFinalBlock(_data, 0, _data.Length);
        string _hashString = Convert.ToBase64String(_inProcessData);
        PlayerPrefs.SetString(_hashKey, _hashString);

        Debug.Log("SetString hashKey: " + _hashKey + " Encrypted Data: " + _hashString);
    }

    /// <summary>
    /// Reverses SetMDString with the same key hashing, then base64-decodes and TripleDES-decrypts;
    /// _secret must match the one used when storing.
    /// </summary>
    public static string GetMDString(string _key, byte[] _secret)
    {
        MD5 _MD5 = MD5.Create();
        byte[] _hashed = _MD5.ComputeHash(UTF8Encoding.UTF8.GetBytes(_key));
        string _hashKey = UTF8Encoding.UTF8.GetString(_hashed);
        string _hashValue = PlayerPrefs.GetString(_hashKey);
        byte[] _inputBytes = Convert.FromBase64String(_hashValue);
        TripleDES _cryptoKey = new TripleDESCryptoServiceProvider();
        _cryptoKey.Key = _secret;
        _cryptoKey.Mode = CipherMode.ECB;
        ICryptoTransform _transform = _cryptoKey.CreateDecryptor();
        byte[] _result = _transform.TransformFinalBlock(_inputBytes, 0, _inputBytes.Length);
        string _resultStr = Encoding.UTF8.GetString(_result);

        Debug.Log("GetString hashKey: " + _hashKey + " GetData: " + _hashValue);

        return _resultStr;
    }
    #endregion

    //##############################################
    // Name : 글자수만큼 잘라서 표시
    //============================================== 
    public static string StringCut(string _String, int num)
    {
        string _retString = string.Empty;

        if (_String.Length > num)
        {
            _retString = _String.Substring(0, num);
            _retString += "...";
        }
        else
        {
            _retString = _String;
        }

        return _retString;
    }


    //##############################################
    // Name : 숫자 Comma 표시 (int)
    //==============================================  
    public static string SetComma(int num)
    {
        int retInt = num;
        string tempString = string.Format("{0}", retInt.ToString("n0"));
        return tempString;
    }

    //##############################################
    // Name : 숫자 Comma 표시 (long)
    //==============================================  
    public static string SetComma(long num)
    {
        long retInt = num;
        string tempString = string.Format("{0}", retInt.ToString("n0"));
        return tempString;
    }

    //##############################################
    // Name : 숫자 Comma 표시 (string)
    //==============================================  
    public static string SetComma(string num)
    {
        long retInt = long.Parse(num);
        string tempString = string.Format("{0}", retInt.ToString("n0"));
        return tempString;
    }

    //##############################################
    // Name : 글자 바이트 카운트
    //==============================================  
    public static string CheckByte(string str, int iLength)
    {
        string _retString = string.Empty;

        int nLength = 0;                //string.Length는 한글이 1바이트로 KO_KR 기준으로 한글이 1byte이라 IndexOf나 Length는 쓰지 못해 Byte계산
        System.Text.Encoding ems1 = System.Text.Encoding.Default;
        if(iLength < ems1.GetBytes(str).Length)      //바이트계산이 maxLength보다 작은 경우.
        {
            // Stops just before the first character whose bytes would push the running total past
            // iLength.
            for (int i = 0; i < iLength; i++)
            {
                string temp = str.Substring(i, 1);
                nLength += ems1.GetBytes(temp).Length;
                if (nLength > iLength)                     //nLength가 maxLength보다 커진 경우.
                    break;
                _retString = _retString + temp;
            }
            _retString += "...";
        }
        else
        {
            _retString = str;
        }

        return _retString;
    }

    /// <summary>
    /// Null or empty text always fails, even though every pattern accepts empty input, and an
    /// unknown type returns false.
    /// </summary>
    public static bool IsRegexMatch(int type, string plainText)
    {
        Regex pattern = null;

        switch (type)
        {
            case 1: // Regex 숫자,
                pattern = new Regex(@"^[0-9]*$");
                break;
            case 2: // Regex 영문
                pattern = new Regex(@"^[a-zA-Z]*$");
                break;
            case 3: // Regex 한글
                pattern = new Regex(@"^[가-힣]*$");
                break;
            case 4: // Regex 영문/숫자
                pattern = new Regex(@"^[a-zA-Z0-9]*$");
                break;
            case 5: // Regex 영문/숫자/한글
                // The range ㄱ-힣 covers every code point from U+3131 to U+D7A3, so unlike case 3 it
                // also admits lone jamo and the blocks in between.
                pattern = new Regex(@"^[a-zA-Z0-9ㄱ-힣]*$");
                break;
            case 6: // Regex 영문/숫자/한글/특문(.)(@)
                pattern = new Regex(@"^[a-zA-Z0-9ㄱ-힣@.]*$");
                break;
            case 7: // 이메일형식체크
                // Requires one or more local-part characters, an @, a domain, and a final part of
                // 2 to 4 letters.
                pattern = new Regex(@"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4}$");
                break;
            case 8: // Regex 숫자-
                pattern = new Regex(@"^[0-9-]*$");
                break;
            case 9: // Regex 영문/숫자/특수문자
                pattern = new Regex(@"^[a-zA-Z0-9\{\}\[\]\/?.,;:|\)*~`!^\-_+<>@\#$%^\\\=\(\)]*$");
                break;
            default:
                return false;
        }

        return true && !string.IsNullOrEmpty(plainText) && pattern.IsMatch(plainText);
    }

    //##############################################
    // Name : 자식 오브젝트 찾기
    //==============================================
    public static GameObject GetChildObj(GameObject _ParentObj, string _ChildName)
    {
        if (_ParentObj.transform.Find(_ChildName) == null)
        {
            return null;
        }

        GameObject childobj = _ParentObj.transform.Find(_ChildName).gameObject;
        return childobj;
    }

    //##############################################
    // Name : 버튼 활성화 / 비활성화
    //==============================================  
    public static void ButtonDisable(GameObject ToButton)
    {

        // Acts only when the state actually changes. Turning UIButton off and on makes its
        // OnDisable and OnEnable run again after the collider switch. Needs both a Collider and a
        // UIButton on the object.
        if (ToButton.transform.GetComponent<Collider>().enabled)
        {
            ToButton.transform.GetComponent<Collider>().enabled = false;
            ToButton.GetComponent<UIButton>().enabled = false;
            ToButton.GetComponent<UIButton>().enabled = true;
        }
    }
    public static void ButtonEnable(GameObject ToButton)
    {

        if (!ToButton.transform.GetComponent<Collider>().enabled)
        {
            ToButton.transform.GetComponent<Collider>().enabled = true;
            ToButton.GetComponent<UIButton>().enabled = false;
            ToButton.GetComponent<UIButton>().enabled = true;
        }
    }


    //##############################################
    // Name : gameObject SetActive
    //==============================================  
    public static void NullChkObjectActive(GameObject obj, bool active)
    {
        // A null obj is ignored, and SetActive is called only when activeSelf differs from the
        // requested state.
        if (active)
        {
            if (obj != null && !obj.activeSelf)
                obj.SetActive(true);
        }
        else
        {
            if (obj != null && obj.activeSelf)
                obj.SetActive(false);
        }
    }

    public static bool bProbability(int Prob)
    {

        // The integer overload excludes its upper bound, so iResult is 1..100 and Prob acts as a
        // percentage. 30 succeeds on 30 of 100 outcomes, 0 or less never succeeds, and 100 or more
        // always does.
        int iResult = UnityEngine.Random.Range(1, 101);

        if (iResult <= Prob)
            return true;
        else
            return false;
    }
}
