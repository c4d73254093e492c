/*
 * Drives the intro screen. It sets frame and touch settings, initialises Play Games, purchasing
 * and Unity Ads once per process, applies the saved sound settings and shows a Korean or English
 * title. It then tries a Play Games sign-in and reveals the start button 2 seconds after success,
 * or through a fallback at about 8.5 seconds if sign-in has not succeeded by then. LoadSaveData
 * shows a loading label and, after a fixed wait, loads the Game scene asynchronously. Static flags
 * stop initialisation and sign-in from repeating when the intro scene loads again.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class IntroManager : MonoBehaviour
{
    public static int LOGIN_INDEX
    {
        get
        {
            return EncryptedPlayerPrefs.GetInt("LOGIN_INDEX");
        }
        set
        {
            EncryptedPlayerPrefs.SetInt("LOGIN_INDEX", value);
        }
    }

    public GameObject g_GameStartButton;

    public GameObject g_GameExitPopup;

    public UILabel lbl_LoadData;

    /// <summary>
    /// The flag is static, so it survives scene reloads: the first Awake sets it and later ones
    /// find it already true.
    /// </summary>
    public static bool m_bStartFlag;

    public static bool m_bStartFlag2;

    public GameObject g_Global;

    public GameObject g_IntroTitle_Kor;

    public GameObject g_IntroTitle_Eng;

    private bool bLoginSuccess;

    private void Awake()
    {
        Input.multiTouchEnabled = true;
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 45;
        Screen.sleepTimeout = -1;
        // On the first pass g_Global is kept across scene changes. On a return to the intro the
        // scene's new copy is destroyed, so only the first one remains.
        if (!IntroManager.m_bStartFlag)
        {
            IntroManager.m_bStartFlag = true;
            this.PluginInit();
            UnityEngine.Object.DontDestroyOnLoad(this.g_Global);
        }
        else
        {
            UnityEngine.Object.Destroy(this.g_Global);
        }
        if (Global.SFX_CHK == 0)
        {
            Sound_Effect.Instance.SOUNDEFFECT_ON();
            Sound_Effect_Second.Instance.SOUNDEFFECT_ON();
            Sound_Effect_Third.Instance.SOUNDEFFECT_ON();
            Sound_Effect_Four.Instance.SOUNDEFFECT_ON();
            Sound_Effect_Five.Instance.SOUNDEFFECT_ON();
        }
        else
        {
            Sound_Effect.Instance.SOUNDEFFECT_OFF();
            Sound_Effect_Second.Instance.SOUNDEFFECT_OFF();
            Sound_Effect_Third.Instance.SOUNDEFFECT_OFF();
            Sound_Effect_Four.Instance.SOUNDEFFECT_OFF();
            Sound_Effect_Five.Instance.SOUNDEFFECT_OFF();
        }
        if (Global.BGM_CHK == 0)
        {
            BGM_Sound.Instance.SOUNDBGM_ON();
        }
        else
        {
            BGM_Sound.Instance.SOUNDBGM_OFF();
        }
        this.g_IntroTitle_Kor.SetActive(false);
        this.g_IntroTitle_Eng.SetActive(false);
        // The check compares the enum name, so every system language other than Korean shows the
        // English title.
        if (Application.systemLanguage.ToString() == "Korean")
        {
            this.g_IntroTitle_Kor.SetActive(true);
        }
        else
        {
            this.g_IntroTitle_Eng.SetActive(true);
        }
        this.InitSaveData();
    }

    private void PluginInit()
    {
        try
        {
            // The try block means a Play Games activation error is only logged, and purchasing and
            // ads still initialise afterwards.
            GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
            GooglePlayGames.PlayGamesPlatform.Activate();
        }
        catch (Exception e)
        {
            Debug.Log(" PlayGamesPlatform.Activate  error = " + e);
        }
        PluginMng.Instance.InitializePurchasing();
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        }
    }

    public void TryAuthentification()
    {
        this.bLoginSuccess = false;
        base.StartCoroutine(this._TryAuthentification());
    }

    /// <summary>
    /// Timeline from the call: at 0.5 s the 7-second fallback check starts, and at 1 s sign-in
    /// begins. On success the button appears 2 s after the callback; if sign-in has not succeeded
    /// by 7.5 s, CheckStart shows the button at 8.5 s.
    /// </summary>
    private IEnumerator _TryAuthentification()
    {
        Debug.Log("Try to authentification...");
        yield return new WaitForSeconds(0.5f);
        base.StartCoroutine(this.CheckStart());
        yield return new WaitForSeconds(0.5f);
        // The callback may arrive after this coroutine has ended. Failure leaves bLoginSuccess
        // false, so the fallback in CheckStart shows the button.
        Social.localUser.Authenticate(delegate(bool success)
        {
            if (success)
            {
                this.bLoginSuccess = true;
                base.StartCoroutine(this.delayGameStartButton(2f));
            }
        });
        yield return new WaitForSeconds(0.5f);
    }

    private IEnumerator CheckStart()
    {
        yield return new WaitForSeconds(7f);
        if (!this.bLoginSuccess)
        {
            base.StartCoroutine(this.delayGameStartButton(1f));
        }
    }

    private void Update()
    {
        this.lobbyUpdate();
    }

    /// <summary>
    /// m_bStartFlag2 is static, so sign-in is tried once per process rather than on every intro
    /// load.
    /// </summary>
    private void InitSaveData()
    {
        if (!IntroManager.m_bStartFlag2)
        {
            IntroManager.m_bStartFlag2 = true;
            this.TryAuthentification();
        }
    }

    private IEnumerator delayGameStartButton(float _startDelay)
    {
        yield return new WaitForSeconds(_startDelay);
        this.g_GameStartButton.SetActive(true);
    }

    public IEnumerator delayGameStart()
    {
        yield return new WaitForSeconds(2.3f);
        Application.LoadLevelAsync("Game");
    }

    public void LoadSaveData()
    {
        base.StartCoroutine(this._loadSaveData());
    }

    /// <summary>
    /// Three rounds of three 0.38 s waits give 3.42 s with the label shown. delayGameStart then
    /// adds 2.3 s, so the Game scene starts loading about 5.72 s after the call.
    /// </summary>
    private IEnumerator _loadSaveData()
    {
        this.lbl_LoadData.gameObject.SetActive(true);
        float seconds = 0.38f;
        for (int i = 0; i < 3; i++)
        {
            yield return new WaitForSeconds(seconds);
            yield return new WaitForSeconds(seconds);
            yield return new WaitForSeconds(seconds);
        }
        yield return new WaitForSeconds(0f);
        base.StartCoroutine(this.delayGameStart());
    }

    private void lobbyUpdate()
    {
        base.StartCoroutine(this._lobbyUpdate());
    }

    /// <summary>
    /// Started from Update every frame, the body runs at once up to yield null, so each Escape
    /// press toggles the exit popup in the frame it happens.
    /// </summary>
    private IEnumerator _lobbyUpdate()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!this.g_GameExitPopup.activeSelf)
            {
                this.g_GameExitPopup.SetActive(true);
            }
            else
            {
                this.g_GameExitPopup.SetActive(false);
            }
        }
        yield return null;
    }
}
