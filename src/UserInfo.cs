/*
 * Keeps one UserInfo component alive across scene loads and holds static language and font
 * selections.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public class UserInfo : MonoBehaviour
{
	/// <summary>
	/// Returns null once the application is quitting; otherwise finds an existing instance or
	/// creates a new GameObject carrying one.
	/// </summary>
	public static UserInfo Instance
	{
		get
		{
			if (UserInfo.applicationIsQuitting)
			{
				Debug.LogWarning("UserInfo applicationIsQuitting");
				return null;
			}
			if (UserInfo._instance == null)
			{
				UserInfo._instance = (UnityEngine.Object.FindObjectOfType(typeof(UserInfo)) as UserInfo);
				if (UserInfo._instance == null)
				{
					Debug.Log("UserInfo Instance Create");
					UserInfo._instance = new GameObject("UserInfo").AddComponent<UserInfo>();
				}
			}
			return UserInfo._instance;
		}
	}

	/// <summary>
	/// The first instance survives scene loads; later ones destroy only their component, leaving
	/// their GameObject in place.
	/// </summary>
	private void Awake()
	{
		if (UserInfo._instance == null)
		{
			UserInfo._instance = this;
			UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		}
		else if (UserInfo._instance != this)
		{
			Debug.LogWarning("A singleton already exists! Destroying new one.");
			UnityEngine.Object.Destroy(this);
		}
	}

	private void OnApplicationQuit()
	{
		// Set so that Instance stops creating new objects during shutdown.
		UserInfo.applicationIsQuitting = true;
	}

	public static string m_szUserLanguage;

	public static int m_iSelectLanguageIndex = 0;

	public static Font m_CurrentFont = null;

	public static Font m_DefaultFont = null;

	public static Font m_KoreanFont = null;

	private static UserInfo _instance;

	private static bool applicationIsQuitting = false;
}
