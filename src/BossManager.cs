/*
 * Runs one boss fight from start to result. ShowBossFight calls InitBoss to set the boss sprite
 * and HP, fades to the boss container, and switches the music, game type and workers before fading
 * the container in. Each worker hit goes through BossHit, which applies artifact bonuses, spawns
 * damage text and hit effects, lowers fCurrentBossHP and updates the HP bar. When HP reaches zero,
 * BossClear grants rewards, may unlock the next boss and fades the container out; BossFail and
 * BossClearReturn lead back to the mine. e_bossState is read by hitAnimaition, so a cleared boss
 * keeps its hit sprite.
 */
using UnityEngine;
using System.Collections;

public class BossManager : MonoBehaviour
{
    /// <summary>
    /// The states a fight moves through: InitBoss sets BATTLE, BossClear sets CLEAR and _BossFail
    /// sets FAIL. In this class only the field initializer sets IDLE.
    /// </summary>
    public enum E_BossState
    {
        IDLE,
        BATTLE,
        CLEAR,
        FAIL
    }

    public E_BossState e_bossState = E_BossState.IDLE;
    public Game _gameManager;
    public UISprite sprite_Boss;
    public GameObject g_UIBossManager;
    public GameObject g_UIBossClear;
    public GameObject g_UIBossFail;
    public GameObject g_Effect_BossDieEffect;
    public UILabel lbl_gauge_HP;

    BossData _bossData;
    /// <summary>
    /// fStartBossHP is the full HP that the bar fill is divided by. fCurrentBossHP is what each hit
    /// subtracts from, and it is clamped to 0 when the boss dies.
    /// </summary>
    float fStartBossHP = 0f;
    float fCurrentBossHP = 0f;

    public ObjectPool _poolBossDamageText;
    public TweenScale _BosshitScale;


    public TweenAlpha _tweenAlpha_BossContainer;

    public Loading _loading;

    public UILabel lbl_BossHP;
    public UISprite sprite_BossHP;

    /// <summary>
    /// A 1-based boss index, valid for 1..40 in the sprite switches below. BossClear compares it
    /// against BossUIManager.BOSS_CLEAR_STEP.
    /// </summary>
    public int iCurrentBossIndex = 0;

    public UIManager _uiManager;

    /// <summary>
    /// Both HP fields come from BossUIManager.GetBossHp for the same index, so boss 2 starts at 880
    /// of 880. The touch-collect object is switched on for the fight, and _bossClearReturn switches
    /// it off again.
    /// </summary>
    public void InitBoss(int _bossIndex)
    {
        e_bossState = E_BossState.BATTLE;

        iCurrentBossIndex = _bossIndex;

        sprite_Boss.spriteName = getBossSpriteName(_bossIndex);

        UIManager._uiManager.g_TouchCollect.SetActive(true);

        fStartBossHP = BossUIManager.GetBossHp(_bossIndex);
        fCurrentBossHP = BossUIManager.GetBossHp(_bossIndex);

        // Dividing the current HP by itself gives a fill of 1, a full bar, for any positive HP.
        sprite_BossHP.fillAmount = (fCurrentBossHP / fCurrentBossHP);
        lbl_BossHP.text = Utility.SetComma((int)fCurrentBossHP);
    }

    /// <summary>
    /// Turns on the boss notice once the shared cooldown has reached 0, the boss UI is closed and
    /// the worker count meets Global.BOSS_OPEN_LIMIT. This method only switches the notice on and
    /// never hides it.
    /// </summary>
    void Update()
    {
        if (BossUIManager.iBossFightRemainTime <= 0f)
        {
            if (!g_UIBossManager.activeSelf)
            {
                if (WorkerManager.m_iWorkerCount >= Global.BOSS_OPEN_LIMIT)
                    _uiManager.g_NoticeImage_BOSS.SetActive(true);
            }
        }
    }

    public void ShowBossFight(int _bossIndex)
    {
        StartCoroutine(_showBossFight(_bossIndex));
    }

    /// <summary>
    /// InitBoss runs before the 1.7 s wait, so HP and sprite are ready while the fade covers the
    /// screen. The mode switch, worker spawn and mine hide all happen behind that fade.
    /// </summary>
    IEnumerator _showBossFight(int _bossIndex)
    {
        InitBoss(_bossIndex);

        _gameManager.ShowGameFede();
        _gameManager.g_BossContainer.SetActive(true);

        yield return new WaitForSeconds(1.7f);

        BGM_Sound.Instance.SOUNDPLAY_BGM("Choose_Your_Path");

        _gameManager._gameType = Game.GameType.BOSS;

        _gameManager._workerManager.BossMakeWorker();

        _gameManager.g_MineContainer.SetActive(false);

        // The fade-in starts 1.8 s after this point and lasts 2.1 s, so the container is fully
        // visible about 5.6 s after ShowBossFight. The fields are set before ResetToBeginning so
        // that the tween restarts from the new from value.
        _tweenAlpha_BossContainer.from = 0f;
        _tweenAlpha_BossContainer.to = 1f;
        _tweenAlpha_BossContainer.delay = 1.8f;
        _tweenAlpha_BossContainer.duration = 2.1f;
        _tweenAlpha_BossContainer.enabled = true;

        _tweenAlpha_BossContainer.ResetToBeginning();
    }

    /// <summary>
    /// Returns true only on a hit that leaves HP at or below 0. _cri 0 is a normal hit and 1 is a
    /// critical hit; any other value leaves iDamage at 0, so HP does not change.
    /// </summary>
    public bool BossHit(int _workerDamage, int _cri)
    {
        int iDamage = 0;

        int iBossDamage = _workerDamage;

        // Artifact slot 12 adds a percentage to all boss damage. For example, 100 damage with a
        // value of 20 becomes 100 + (int)(100 × 0.2) = 120.
        if (UIArtifactManager.m_fArtifactAbilityValue[12] > 0)
        {
            iBossDamage = iBossDamage + (int)(iBossDamage * (UIArtifactManager.m_fArtifactAbilityValue[12] * 0.01f));
        }

        //크리티컬이 아닌거
        if (_cri == 0)
        {
            // Random.Range on ints excludes the upper bound, so ranWork is 0..4 and the hit sound
            // plays for 1..4, which is four hits in five.
            int ranWork = Random.Range(0, 5);

            if (ranWork == 0)
            {
            }
            else
            {
                Sound_Effect_Five.Instance.SOUNDPLAY_EFFECT("hit_p10");
            }

            iDamage = iBossDamage;

            _poolBossDamageText.ObjectMake_LABEL_IMAGE(new Vector3(0, 0, 0), iDamage.ToString(), string.Empty, string.Empty);
            // Integer ranges exclude the top, so the hit effect lands at x 170..209 and y
            // -85..-66.
            _gameManager._poolDefaultHit.ObjectMake(new Vector3(170 + Random.Range(0, 40), -75 + Random.Range(-10, 10), 0), true);
        }
        //크리티컬인거
        else if (_cri == 1)
        {
            Sound_Effect.Instance.SOUNDPLAY_EFFECT("hit79");

            float fAttackPower = 0f;

            // The critical multiplier starts at 1.5, and artifact slot 11 adds its value as a
            // percent. With 30 the multiplier is 1.8, so 120 base damage deals (int)(120 × 1.8) =
            // 216.
            fAttackPower = 1.5f;

            if (UIArtifactManager.m_fArtifactAbilityValue[11] > 0)
            {
                fAttackPower += (UIArtifactManager.m_fArtifactAbilityValue[11] * 0.01f);
            }

            iDamage = (int)(iBossDamage * fAttackPower);

            _poolBossDamageText.ObjectMake_LABEL_IMAGE(new Vector3(0, 0, 0), iDamage.ToString(), "Cri", string.Empty);
            _gameManager._poolCriticalHit.ObjectMake(new Vector3(170 + Random.Range(0, 40), -75 + Random.Range(-10, 10), 0), true);
        }

        fCurrentBossHP -= iDamage;

        // Random.Range(0, 2) yields 0 or 1, so the hit animation plays on about half of all hits,
        // the killing hit included.
        int ran = Random.Range(0, 2);

        if (ran == 1)
        {
            StartCoroutine(hitAnimaition());
        }

        //Boss가 죽으면 
        if (fCurrentBossHP <= 0f)
        {
            // HP is clamped so the bar and label never show a negative value. The method returns
            // before the normal bar update below.
            fCurrentBossHP = 0f;

            sprite_BossHP.fillAmount = 0f;
            lbl_BossHP.text = Utility.SetComma((int)fCurrentBossHP);

            BossClear();

            return true;
        }

        // The fill is the fraction of starting HP that remains; 660 left of 880 gives 0.75.
        sprite_BossHP.fillAmount = (fCurrentBossHP / fStartBossHP);
        lbl_BossHP.text = Utility.SetComma((int)fCurrentBossHP);

        return false;
    }

    /// <summary>
    /// Swaps to the hit sprite for 0.2 s alongside the scale tween, then restores the normal
    /// sprite. If the boss was cleared in the meantime it keeps the hit sprite instead.
    /// </summary>
    IEnumerator hitAnimaition()
    {
        _BosshitScale.ResetToBeginning();
        _BosshitScale.enabled = true;

        sprite_Boss.spriteName = getBossSpriteHitName(iCurrentBossIndex);

        yield return new WaitForSeconds(0.2f);

        if (e_bossState != E_BossState.CLEAR)
        {
            sprite_Boss.spriteName = getBossSpriteName(iCurrentBossIndex);
        }
    }

    void BossClear()
    {
        Debug.Log("Boss Clear!!");

        // The CLEAR state is set before the reward and sprite steps, so a running hitAnimaition no
        // longer restores the normal sprite.
        g_UIBossClear.SetActive(true);

        e_bossState = E_BossState.CLEAR;

        // Clearing the top boss opens the next one; the artifact tab opens at ARTIFACT_OPEN_LIMIT.
        if (iCurrentBossIndex == BossUIManager.BOSS_CLEAR_STEP + 1)
        {
            // Progress advances only when the boss just after the stored step is cleared, so
            // replaying an earlier boss leaves it as it is. For example, a stored step of 4 and a
            // cleared boss 5 stores 5.
            BossUIManager.BOSS_CLEAR_STEP = iCurrentBossIndex;
            // Boss 40 is the last, so no popup is shown for it. The popup receives the cleared
            // index and itself shows the next boss.
            if (iCurrentBossIndex < 40)
                UIManager._uiManager._newBossPopup.ShowNewBossPopup(iCurrentBossIndex);
            if (iCurrentBossIndex == Global.ARTIFACT_OPEN_LIMIT)
            {
                UIManager._uiManager.g_ArtifactLock.SetActive(false);
                UIManager._uiManager._ContentsOpenToast.InitToast(2);
            }
        }

        // The rewards the boss list row shows: demon eyes 0..max, evolution stones floor..max.
        _gameManager.SetDemonEye(Random.Range(0, UIBossList.GetMaxDemonEye(iCurrentBossIndex) + 1));
        // Integer Random.Range excludes the top, hence the +1. With no artifact bonus, clearing
        // boss 5 gives evolution stones 5..7 and demon eyes 0..5.
        _gameManager.SetEvolSt(Random.Range(iCurrentBossIndex, UIBossList.GetMaxEvolST(iCurrentBossIndex) + 1));
        MissionManager.BOSS_KILL_CNT++;

        StopCoroutine(hitAnimaition());

        //Time Slow
        StartCoroutine(bossDieSlow());

        // The hit sprite is set last and stays, because hitAnimaition sees the CLEAR state and
        // does not restore the normal sprite.
        sprite_Boss.spriteName = getBossSpriteHitName(iCurrentBossIndex);

        // The container fades out over 1.5 s with no delay.
        _tweenAlpha_BossContainer.from = 1f;
        _tweenAlpha_BossContainer.to = 0f;
        _tweenAlpha_BossContainer.delay = 0f;
        _tweenAlpha_BossContainer.duration = 1.5f;
        _tweenAlpha_BossContainer.enabled = true;

        _tweenAlpha_BossContainer.ResetToBeginning();
    }

    /// <summary>
    /// The effect is switched off and on so it replays even if it was already active.
    /// WaitForSeconds counts scaled time, so at a time scale of 0.25 the 0.25 s wait lasts about
    /// one real second before normal speed returns.
    /// </summary>
    IEnumerator bossDieSlow()
    {
        Sound_Effect_Four.Instance.SOUNDPLAY_EFFECT("hit64");
        g_Effect_BossDieEffect.SetActive(false);
        g_Effect_BossDieEffect.SetActive(true);
        Time.timeScale = 0.25f;
        yield return new WaitForSeconds(0.25f);
        Time.timeScale = 1f;
    }

    public void BossClearReturn()
    {
        // The worker flag is set before the coroutine, which calls ReMineMakeWorker after its 1.7
        // s wait.
        WorkerManager.m_bWorkerRemakeNotComplete = true;

        StartCoroutine(_bossClearReturn());
    }

    IEnumerator _bossClearReturn()
    {
        // Both result panels and the touch-collect object are hidden at once. After the fade, the
        // mine music, container, game type and workers are restored before the boss container is
        // hidden.
        g_UIBossClear.SetActive(false);
        g_UIBossFail.SetActive(false);

        _gameManager.ShowGameFede();
        UIManager._uiManager.g_TouchCollect.SetActive(false);

        yield return new WaitForSeconds(1.7f);

        BGM_Sound.Instance.SOUNDPLAY_BGM("Ave Marimba");

        _gameManager.g_MineContainer.SetActive(true);
        _gameManager._gameType = Game.GameType.MINE;
        _gameManager._workerManager.ReMineMakeWorker();

        _gameManager.g_BossContainer.SetActive(false);
    }

    public void BossFail()
    {
        StartCoroutine(_BossFail());
    }

    /// <summary>
    /// After a fail, the fail panel waits 1 s, the fade starts 1.5 s later, and a cooldown of 15 s
    /// less the Boss master artifact's value is set before returning to the mine.
    /// </summary>
    IEnumerator _BossFail()
    {
        yield return new WaitForSeconds(1f);

        g_UIBossFail.SetActive(true);
        e_bossState = E_BossState.FAIL;

        yield return new WaitForSeconds(1.5f);

        _tweenAlpha_BossContainer.from = 1f;
        _tweenAlpha_BossContainer.to = 0f;
        _tweenAlpha_BossContainer.delay = 0f;
        _tweenAlpha_BossContainer.duration = 1.5f;
        _tweenAlpha_BossContainer.enabled = true;

        _tweenAlpha_BossContainer.ResetToBeginning();

        // The cooldown is written to the static field that BossUIManager, BossManager.Update and
        // the reset button all read. For example, an artifact slot 13 value of 5 gives 10 s.
        BossUIManager.iBossFightRemainTime = 15f - UIArtifactManager.m_fArtifactAbilityValue[13];

        BossClearReturn();
    }

    /// <summary>
    /// Normal boss sprites for indices 1..40; any other index returns an empty name.
    /// </summary>
    public static string getBossSpriteName(int Index)
    {
        switch (Index)
        {
            case 1: return "boss_01_01";
            case 2: return "boss_02_01";
            case 3: return "boss_03_01";
            case 4: return "boss_04_01";
            case 5: return "boss_05_01";
            case 6: return "boss_06_01";
            case 7: return "boss_07_01";
            case 8: return "boss_08_01";
            case 9: return "boss_09_01";
            case 10: return "boss_10_01";
            case 11: return "boss_11_01";
            case 12: return "boss_12_01";
            case 13: return "boss_13_01";
            case 14: return "boss_14_01";
            case 15: return "boss_15_01";
            case 16: return "boss_16_01";
            case 17: return "boss_17_01";
            case 18: return "boss_18_01";
            case 19: return "boss_19_01";
            case 20: return "boss_20_01";

            case 21: return "boss_21_01";
            case 22: return "boss_22_01";
            case 23: return "boss_23_01";
            case 24: return "boss_24_01";
            case 25: return "boss_25_01";
            case 26: return "boss_26_01";
            case 27: return "boss_27_01";
            case 28: return "boss_28_01";
            case 29: return "boss_29_01";
            case 30: return "boss_30_01";
            case 31: return "boss_31_01";
            case 32: return "boss_32_01";
            case 33: return "boss_33_01";
            case 34: return "boss_34_01";
            case 35: return "boss_35_01";
            case 36: return "boss_36_01";
            case 37: return "boss_37_01";
            case 38: return "boss_38_01";
            case 39: return "boss_39_01";
            case 40: return "boss_40_01";
            default: return string.Empty;
        }
    }

    /// <summary>
    /// Hit-frame sprites for the same 1..40 range as getBossSpriteName; other indices return empty.
    /// </summary>
    public static string getBossSpriteHitName(int Index)
    {
        switch (Index)
        {
            case 1: return "boss_01_02";
            case 2: return "boss_02_02";
            case 3: return "boss_03_02";
            case 4: return "boss_04_02";
            case 5: return "boss_05_02";
            case 6: return "boss_06_02";
            case 7: return "boss_07_02";
            case 8: return "boss_08_02";
            case 9: return "boss_09_02";
            case 10: return "boss_10_02";
            case 11: return "boss_11_02";
            case 12: return "boss_12_02";
            case 13: return "boss_13_02";
            case 14: return "boss_14_02";
            case 15: return "boss_15_02";
            case 16: return "boss_16_02";
            case 17: return "boss_17_02";
            case 18: return "boss_18_02";
            case 19: return "boss_19_02";
            case 20: return "boss_20_02";

            case 21: return "boss_21_02";
            case 22: return "boss_22_02";
            case 23: return "boss_23_02";
            case 24: return "boss_24_02";
            case 25: return "boss_25_02";
            case 26: return "boss_26_02";
            case 27: return "boss_27_02";
            case 28: return "boss_28_02";
            case 29: return "boss_29_02";
            case 30: return "boss_30_02";
            case 31: return "boss_31_02";
            case 32: return "boss_32_02";
            case 33: return "boss_33_02";
            case 34: return "boss_34_02";
            case 35: return "boss_35_02";
            case 36: return "boss_36_02";
            case 37: return "boss_37_02";
            case 38: return "boss_38_02";
            case 39: return "boss_39_02";
            case 40: return "boss_40_02";
            default: return string.Empty;
        }
    }
    /// <summary>
    /// Weapon sprites for indices 1..20; other indices return an empty name.
    /// </summary>
    public static string getWeaponSpritetName(int Index)
    {
        switch (Index)
        {
            case 1: return "sword_01";
            case 2: return "sword_02";
            case 3: return "sword_03";
            case 4: return "sword_04";
            case 5: return "sword_05";
            case 6: return "sword_06";
            case 7: return "sword_07";
            case 8: return "sword_08";
            case 9: return "sword_09";
            case 10: return "sword_10";
            case 11: return "sword_11";
            case 12: return "sword_12";
            case 13: return "sword_13";
            case 14: return "sword_14";
            case 15: return "sword_15";
            case 16: return "sword_16";
            case 17: return "sword_17";
            case 18: return "sword_18";
            case 19: return "sword_19";
            case 20: return "sword_20";
            default: return string.Empty;
        }
    }
}
