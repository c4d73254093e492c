/*
 * Runs the mine scene. On load it registers itself as the shared static instance, reads the saved
 * ore counts and sound settings, then sets the frame rate, currency labels, the four timed item
 * buffs and the repeating treasure-box drop. Most of the state it touches is held in static
 * properties on Global, UIItemManager and ItemManager, so its methods change those values and then
 * redraw the matching label through SetCurrency. Each buff pairs a Set method, which copies the
 * stored remaining count into a working counter, with a coroutine that lowers that counter once
 * every 59 seconds and writes each step back. Other scripts reach this object through _gameManager
 * to add currency, spawn workers, fade the screen or request an interstitial ad.
 */
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine;

public class Game : MonoBehaviour
{
    public enum GameType
    {
        MINE,
        BOSS
    }

    public GameType _gameType;
    /// <summary>
    /// Set in Awake to this component, so other scripts can reach the scene's Game without holding
    /// a reference; if two Game objects exist, the later Awake wins.
    /// </summary>
    public static Game _gameManager;

    public UILabel lbl_myGold;

    public UILabel lbl_MyJewel;

    public UILabel lbl_MyEvolSt;

    public UILabel lbl_MyDemonEye;

    public Loading _loading;

    public MissionManager _missionManager;

    public MineManager _mineManager;

    public UIMineManager _uiMineManager;

    public WorkerManager _workerManager;

    public BossManager _bossManager;

    public BossUIManager _uiBossManager;

    public UIItemManager _uiItemManager;

    public AdMobManager _adMobManager;

    public GameObject g_MovieRewardPopup;

    public UILabel lbl_movieRewardValue;

    public GameObject g_DefaultItemPopup;

    public UILabel lbl_DefaultRewardTitle;

    public UISprite sprite_DefaultRewardIcon;

    public UISprite sprite_DefaultRewardIcon_Ore;

    public UILabel lbl_DefaultRewardValue;

    public UILabel lbl_DefaultRewardDetail;

    public GameObject g_TreasureBox;

    public GameObject g_TempTreasureBox;

    public GameObject g_MineContainer;

    public GameObject g_BossContainer;

    public GameObject g_StartHandPoint_WorkerHire;

    public TweenAlpha _tweenAlpha_GameFade;

    /// <summary>
    /// Slot order is 0 move speed, 1 collect value, 2 collect speed, 3 cheer, and lbl_BuffTime uses
    /// the same order, so both arrays need at least four entries.
    /// </summary>
    public UISprite[] sprite_BuffIcon;

    public UILabel[] lbl_BuffTime;

    private InterstitialAd interstitial;

    public ObjectPool _poolDefaultHit;

    public ObjectPool _poolCriticalHit;

    public ObjectPool _poolWorkerText;

    public GameObject g_Effect_MineUpgrade;

    public GameObject g_TreasureBoxWorker;

    private void Awake()
    {
        Game._gameManager = base.GetComponent<Game>();
        // Index 0 is skipped because ore slots are numbered from 1, matching the
        // OreManager.SetOre(l + 1, ...) calls in Global's first-run setup.
        for (int i = 1; i < OreManager.m_iCurrentOre.Length; i++)
        {
            OreManager.m_iCurrentOre[i] = OreManager.GetOre(i);
        }
        // A stored value of 0 means on and any other value means off, for all five effect channels
        // together.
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
        // The track is requested in both branches, so whether it is heard depends only on the on
        // or off call made just above.
        BGM_Sound.Instance.SOUNDPLAY_BGM("Ave Marimba");
    }

    private void Start()
    {
        // Restores normal speed so that a time scale left by another scene does not carry over
        // into the mine.
        Time.timeScale = 1f;
        Input.multiTouchEnabled = true;
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 40;
        // -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen awake while the game runs.
        Screen.sleepTimeout = -1;
        // 0 matches none of the numbered cases in SetCurrency, so all four currency labels are
        // drawn.
        this.SetCurrency(0);
        // The first box drops 250 seconds minus artifact ability 1 after start; for example, a
        // value of 30 gives 220 s. Every later drop is scheduled by SetTreasureBox itself.
        base.Invoke("SetTreasureBox", 250f - UIArtifactManager.m_fArtifactAbilityValue[1]);
        // Each call resumes a buff that still has remaining count from its stored value.
        this.SetItemMoveSpeed();
        this.SetItemColValueUp();
        this.SetItemColSpeedUp();
        this.SetItemCheerUp();
        this._mineManager.SetMineFloor(0f);
        // Boss mode unlocks once the worker count reaches BOSS_OPEN_LIMIT, which is 5 in Global.
        if (WorkerManager.m_iWorkerCount >= Global.BOSS_OPEN_LIMIT)
        {
            UIManager._uiManager.g_BossLock.SetActive(false);
        }
        // Artifacts unlock once the boss clear step reaches ARTIFACT_OPEN_LIMIT, which is 4 in
        // Global.
        if (BossUIManager.BOSS_CLEAR_STEP >= Global.ARTIFACT_OPEN_LIMIT)
        {
            UIManager._uiManager.g_ArtifactLock.SetActive(false);
        }
        // With no workers yet, the hand pointer on the worker hire button is shown.
        if (WorkerManager.m_iWorkerCount <= 0)
        {
            this.g_StartHandPoint_WorkerHire.SetActive(true);
        }
    }

    /// <summary>
    /// Draws the buff dimmed, copies the stored count into the working counter and shows it. The
    /// countdown starts only when that count is above zero.
    /// </summary>
    public void SetItemMoveSpeed()
    {
        this.sprite_BuffIcon[0].color = new Color(0.58f, 0.58f, 0.58f, 0.58f);
        UIItemManager.temp_ItemMoveSpeedUp = UIItemManager.ITEM_MOVE_SPEEDUP;
        this.lbl_BuffTime[0].text = UIItemManager.temp_ItemMoveSpeedUp.ToString();
        if (UIItemManager.temp_ItemMoveSpeedUp > 0)
        {
            // Stopping by name before starting leaves a single countdown running; otherwise a
            // second call would add another loop and the count would drop twice per interval.
            base.StopCoroutine("_SetITEMMoveSpeed");
            base.StartCoroutine("_SetITEMMoveSpeed");
        }
    }

    /// <summary>
    /// Lights the icon, then every 59 seconds takes one from the counter, redraws the label and
    /// writes the value back to ITEM_MOVE_SPEEDUP, which SetItemMoveSpeed reads on its next call.
    /// For example, a count of 3 shows 2, 1 and 0 at 59, 118 and 177 seconds, then dims the icon
    /// and ends the loop.
    /// </summary>
    private IEnumerator _SetITEMMoveSpeed()
    {
        this.sprite_BuffIcon[0].color = new Color(1f, 1f, 1f, 1f);
        while (UIItemManager.temp_ItemMoveSpeedUp > 0)
        {
            yield return new WaitForSeconds(59f);
            UIItemManager.temp_ItemMoveSpeedUp--;
            this.lbl_BuffTime[0].text = UIItemManager.temp_ItemMoveSpeedUp.ToString();
            if (UIItemManager.temp_ItemMoveSpeedUp <= 0)
            {
                // The clamp stops a counter that was lowered elsewhere during the wait from being
                // stored as a negative number.
                UIItemManager.temp_ItemMoveSpeedUp = 0;
                this.sprite_BuffIcon[0].color = new Color(0.58f, 0.58f, 0.58f, 0.58f);
            }
            UIItemManager.ITEM_MOVE_SPEEDUP = UIItemManager.temp_ItemMoveSpeedUp;
        }
    }

    /// <summary>
    /// Uses the same pattern as SetItemMoveSpeed, with slot 1 and ITEM_COL_VALUEUP.
    /// </summary>
    public void SetItemColValueUp()
    {
        this.sprite_BuffIcon[1].color = new Color(0.58f, 0.58f, 0.58f, 0.58f);
        UIItemManager.temp_ItemColValueUp = UIItemManager.ITEM_COL_VALUEUP;
        this.lbl_BuffTime[1].text = UIItemManager.temp_ItemColValueUp.ToString();
        if (UIItemManager.temp_ItemColValueUp > 0)
        {
            base.StopCoroutine("_SetItemColValueUp");
            base.StartCoroutine("_SetItemColValueUp");
        }
    }

    /// <summary>
    /// Counts down slot 1 in the same way as _SetITEMMoveSpeed.
    /// </summary>
    private IEnumerator _SetItemColValueUp()
    {
        this.sprite_BuffIcon[1].color = new Color(1f, 1f, 1f, 1f);
        while (UIItemManager.temp_ItemColValueUp > 0)
        {
            yield return new WaitForSeconds(59f);
            UIItemManager.temp_ItemColValueUp--;
            this.lbl_BuffTime[1].text = UIItemManager.temp_ItemColValueUp.ToString();
            if (UIItemManager.temp_ItemColValueUp <= 0)
            {
                UIItemManager.temp_ItemColValueUp = 0;
                this.sprite_BuffIcon[1].color = new Color(0.58f, 0.58f, 0.58f, 0.58f);
            }
            UIItemManager.ITEM_COL_VALUEUP = UIItemManager.temp_ItemColValueUp;
        }
    }

    /// <summary>
    /// Uses the same pattern as SetItemMoveSpeed, with slot 2 and ITEM_COL_SPEEDUP.
    /// </summary>
    public void SetItemColSpeedUp()
    {
        this.sprite_BuffIcon[2].color = new Color(0.58f, 0.58f, 0.58f, 0.58f);
        UIItemManager.temp_ItemColSpeedUp = UIItemManager.ITEM_COL_SPEEDUP;
        this.lbl_BuffTime[2].text = UIItemManager.temp_ItemColSpeedUp.ToString();
        if (UIItemManager.temp_ItemColSpeedUp > 0)
        {
            base.StopCoroutine("_SetItemColSpeedUp");
            base.StartCoroutine("_SetItemColSpeedUp");
        }
    }

    /// <summary>
    /// Counts down slot 2 in the same way as _SetITEMMoveSpeed.
    /// </summary>
    private IEnumerator _SetItemColSpeedUp()
    {
        this.sprite_BuffIcon[2].color = new Color(1f, 1f, 1f, 1f);
        while (UIItemManager.temp_ItemColSpeedUp > 0)
        {
            yield return new WaitForSeconds(59f);
            UIItemManager.temp_ItemColSpeedUp--;
            this.lbl_BuffTime[2].text = UIItemManager.temp_ItemColSpeedUp.ToString();
            if (UIItemManager.temp_ItemColSpeedUp <= 0)
            {
                UIItemManager.temp_ItemColSpeedUp = 0;
                this.sprite_BuffIcon[2].color = new Color(0.58f, 0.58f, 0.58f, 0.58f);
            }
            UIItemManager.ITEM_COL_SPEEDUP = UIItemManager.temp_ItemColSpeedUp;
        }
    }

    /// <summary>
    /// Uses the same pattern as SetItemMoveSpeed, with slot 3 and ITEM_CHEERUP.
    /// </summary>
    public void SetItemCheerUp()
    {
        this.sprite_BuffIcon[3].color = new Color(0.58f, 0.58f, 0.58f, 0.58f);
        UIItemManager.temp_ItemCheerUp = UIItemManager.ITEM_CHEERUP;
        this.lbl_BuffTime[3].text = UIItemManager.temp_ItemCheerUp.ToString();
        if (UIItemManager.temp_ItemCheerUp > 0)
        {
            base.StopCoroutine("_SetItemCheerUp");
            base.StartCoroutine("_SetItemCheerUp");
        }
    }

    /// <summary>
    /// Counts down slot 3 in the same way as _SetITEMMoveSpeed.
    /// </summary>
    private IEnumerator _SetItemCheerUp()
    {
        this.sprite_BuffIcon[3].color = new Color(1f, 1f, 1f, 1f);
        while (UIItemManager.temp_ItemCheerUp > 0)
        {
            yield return new WaitForSeconds(59f);
            UIItemManager.temp_ItemCheerUp--;
            this.lbl_BuffTime[3].text = UIItemManager.temp_ItemCheerUp.ToString();
            if (UIItemManager.temp_ItemCheerUp <= 0)
            {
                UIItemManager.temp_ItemCheerUp = 0;
                this.sprite_BuffIcon[3].color = new Color(0.58f, 0.58f, 0.58f, 0.58f);
            }
            UIItemManager.ITEM_CHEERUP = UIItemManager.temp_ItemCheerUp;
        }
    }

    /// <summary>
    /// Reschedules itself before the cap check, so the timer keeps running even when no box can be
    /// added. Each wait is a whole number from 200 to 499 seconds minus artifact ability 1; for
    /// example, a roll of 350 with a value of 30 waits 320 s.
    /// </summary>
    private void SetTreasureBox()
    {
        base.Invoke("SetTreasureBox", UnityEngine.Random.Range(200, 500) - UIArtifactManager.m_fArtifactAbilityValue[1]);
        // The counter holds the boxes on the floor, so no box is dropped while two lie there.
        if (TreasureBox.m_iBoxCount >= 2)
        {
            return;
        }
        // The count only rises here, so drops resume only after the count falls below two again.
        TreasureBox.m_iBoxCount++;
        GameObject treasureBox = UnityEngine.Object.Instantiate(this.g_TreasureBox) as GameObject;
        // The box is parented under the mine floor with unit scale so that local coordinates
        // apply. x is random within ±250 and y is fixed at -126.
        treasureBox.transform.parent = this._mineManager.g_Floor_Mine.transform;
        treasureBox.transform.localScale = Vector3.one;
        treasureBox.transform.localPosition = new Vector3(UnityEngine.Random.Range(-250f, 250f), -126f, 0f);
        this.g_TempTreasureBox = gameObject;
    }

    /// <summary>
    /// Spawns the worker prefab at _index on the mine floor at x 250 and passes duration as its
    /// DestroyTime. A duration of zero or less gives an ordinary worker that this method does not
    /// track.
    /// </summary>
    public void MakeWorker(int _index, float duration)
    {
        GameObject workerObject = UnityEngine.Object.Instantiate(this._workerManager.g_Worker[_index]) as GameObject;
        workerObject.transform.parent = this._mineManager.g_Floor_Mine.transform;
        workerObject.transform.localPosition = new Vector3(250f, -111f, 0f);
        workerObject.transform.localScale = Vector3.one;
        Worker worker = workerObject.GetComponent<Worker>();
        worker.DestroyTime = duration;
        if (duration > 0f)
        {
            // The older timed worker goes, so the countdown that ends removes its own worker.
            if (this.g_TreasureBoxWorker != null)
            {
                UnityEngine.Object.Destroy(this.g_TreasureBoxWorker);
            }
            this.g_TreasureBoxWorker = workerObject;
        }
    }

    /// <summary>
    /// Starts by name without stopping earlier runs, so a second call during a fade runs alongside
    /// the first on the same tween.
    /// </summary>
    public void ShowGameFede()
    {
        base.StartCoroutine("_showGameFade");
    }

    private IEnumerator _showGameFade()
    {
        this._tweenAlpha_GameFade.from = 0f;
        this._tweenAlpha_GameFade.to = 1f;
        this._tweenAlpha_GameFade.enabled = true;
        // ResetToBeginning restarts the tween from the new from value. The 2.75 s wait includes
        // the fade-in's own length, and the fade-out then runs from 1 to 0.
        this._tweenAlpha_GameFade.ResetToBeginning();
        yield return new WaitForSeconds(2.75f);
        this._tweenAlpha_GameFade.from = 1f;
        this._tweenAlpha_GameFade.to = 0f;
        this._tweenAlpha_GameFade.enabled = true;
        this._tweenAlpha_GameFade.ResetToBeginning();
    }

    /// <summary>
    /// Does nothing when NO_ADS is 1 or more or the paid flag is set; otherwise it waits _delay
    /// seconds and asks AdMobManager for an interstitial.
    /// </summary>
    public void ShowAdmob(float _delay)
    {
        if (UIItemManager.NO_ADS >= 1 || Global.m_bVersionIsPaid)
        {
            return;
        }
        base.StartCoroutine(this._showAdmob(_delay));
    }

    private IEnumerator _showAdmob(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        this._adMobManager.ShowInterstitialAd();
    }

    /// <summary>
    /// Redraws only the label chosen by _num: 1 gold, 2 MY_JEWEL, 3 EVOLSTONE_COUNT_01, 4
    /// DEMONEYE_COUNT_01. Any other value, such as the 0 from Start, redraws all four.
    /// </summary>
    public void SetCurrency(int _num)
    {
        if (_num == 1)
        {
            this.lbl_myGold.text = Utility.SetComma(Global.MY_GOLD);
        }
        else if (_num == 2)
        {
            this.lbl_MyJewel.text = Utility.SetComma(Global.MY_JEWEL);
        }
        else if (_num == 3)
        {
            this.lbl_MyEvolSt.text = Utility.SetComma(ItemManager.EVOLSTONE_COUNT_01);
        }
        else if (_num == 4)
        {
            this.lbl_MyDemonEye.text = Utility.SetComma(ItemManager.DEMONEYE_COUNT_01);
        }
        else
        {
            this.lbl_myGold.text = Utility.SetComma(Global.MY_GOLD);
            this.lbl_MyJewel.text = Utility.SetComma(Global.MY_JEWEL);
            this.lbl_MyEvolSt.text = Utility.SetComma(ItemManager.EVOLSTONE_COUNT_01);
            this.lbl_MyDemonEye.text = Utility.SetComma(ItemManager.DEMONEYE_COUNT_01);
        }
    }

    /// <summary>
    /// Gold is held as text. It is parsed to long, changed by _value (negative to spend) and
    /// floored at zero; for example, "400" with -500 becomes "0". The stored text must parse as a
    /// long, or long.Parse throws.
    /// </summary>
    public void SetGold(long _value)
    {
        long lGold = long.Parse(Global.MY_GOLD);
        lGold += _value;
        if (lGold <= 0L)
        {
            lGold = 0L;
        }
        Global.MY_GOLD = lGold.ToString();
        this.SetCurrency(1);
    }

    /// <summary>
    /// The jewel sound plays on every call, including spends and changes of zero, before the total
    /// is floored at zero.
    /// </summary>
    public void SetJwel(int _value)
    {
        Sound_Effect.Instance.SOUNDPLAY_EFFECT("jewel");
        Global.MY_JEWEL += _value;
        if (Global.MY_JEWEL <= 0)
        {
            Global.MY_JEWEL = 0;
        }
        this.SetCurrency(2);
    }

    /// <summary>
    /// Like SetGold, this adds _value, floors the result at zero and redraws only its own label.
    /// </summary>
    public void SetEvolSt(int _value)
    {
        ItemManager.EVOLSTONE_COUNT_01 += _value;
        if (ItemManager.EVOLSTONE_COUNT_01 <= 0)
        {
            ItemManager.EVOLSTONE_COUNT_01 = 0;
        }
        this.SetCurrency(3);
    }

    /// <summary>
    /// Uses the same add, floor and redraw steps as SetEvolSt, with label 4.
    /// </summary>
    public void SetDemonEye(int _value)
    {
        ItemManager.DEMONEYE_COUNT_01 += _value;
        if (ItemManager.DEMONEYE_COUNT_01 <= 0)
        {
            ItemManager.DEMONEYE_COUNT_01 = 0;
        }
        this.SetCurrency(4);
    }
}
