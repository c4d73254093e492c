using UnityEngine;

/// <summary>
/// Picks the text table's language: the player's choice, which NGUI's Localization saves under
/// "Language", or else the device language.
/// </summary>
public static class LocalizationManager
{
    public static void SetLanguage()
    {
        if (PlayerPrefs.HasKey("Language"))
            UserInfo.m_szUserLanguage = Localization.language;
        else
            UserInfo.m_szUserLanguage = Application.systemLanguage.ToString();
    }
}
