/*
 * Backs the boss selection screen. It shows the remaining fight cooldown as mm:ss and fills one
 * UIBossList row per unlocked boss. It also holds the static boss tables and formulas that the
 * other boss classes read. BOSS_CLEAR_STEP is stored through EncryptedPlayerPrefs and decides how
 * many rows InitBossList shows. iBossFightRemainTime is a static field shared with BossManager and
 * the reset button.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class BossUIManager : MonoBehaviour
{
    public UILabel lbl_FightRemainTime;

    public BossRemainTimeResetBTN _bossRemainTimeResetBTN;


    /// <summary>
    /// Takes a 0-based index. Indices 0..19 map to texts 80..99, and 20..39 reuse those texts with
    /// text 197 passed as an argument; other indices return an empty name.
    /// </summary>
    public static string str_BossName(int index)
    {
        switch (index)
        {
            case 0: return Cs_Localization_UITEXT.GetGameText(80);
            case 1: return Cs_Localization_UITEXT.GetGameText(81);
            case 2: return Cs_Localization_UITEXT.GetGameText(82);
            case 3: return Cs_Localization_UITEXT.GetGameText(83);
            case 4: return Cs_Localization_UITEXT.GetGameText(84);
            case 5: return Cs_Localization_UITEXT.GetGameText(85);
            case 6: return Cs_Localization_UITEXT.GetGameText(86);
            case 7: return Cs_Localization_UITEXT.GetGameText(87);
            case 8: return Cs_Localization_UITEXT.GetGameText(88);
            case 9: return Cs_Localization_UITEXT.GetGameText(89);
            case 10: return Cs_Localization_UITEXT.GetGameText(90);
            case 11: return Cs_Localization_UITEXT.GetGameText(91);
            case 12: return Cs_Localization_UITEXT.GetGameText(92);
            case 13: return Cs_Localization_UITEXT.GetGameText(93);
            case 14: return Cs_Localization_UITEXT.GetGameText(94);
            case 15: return Cs_Localization_UITEXT.GetGameText(95);
            case 16: return Cs_Localization_UITEXT.GetGameText(96);
            case 17: return Cs_Localization_UITEXT.GetGameText(97);
            case 18: return Cs_Localization_UITEXT.GetGameText(98);
            case 19: return Cs_Localization_UITEXT.GetGameText(99);
            case 20: return Cs_Localization_UITEXT.GetGameText(80, Cs_Localization_UITEXT.GetGameText(197));
            case 21: return Cs_Localization_UITEXT.GetGameText(81, Cs_Localization_UITEXT.GetGameText(197));
            case 22: return Cs_Localization_UITEXT.GetGameText(82, Cs_Localization_UITEXT.GetGameText(197));
            case 23: return Cs_Localization_UITEXT.GetGameText(83, Cs_Localization_UITEXT.GetGameText(197));
            case 24: return Cs_Localization_UITEXT.GetGameText(84, Cs_Localization_UITEXT.GetGameText(197));
            case 25: return Cs_Localization_UITEXT.GetGameText(85, Cs_Localization_UITEXT.GetGameText(197));
            case 26: return Cs_Localization_UITEXT.GetGameText(86, Cs_Localization_UITEXT.GetGameText(197));
            case 27: return Cs_Localization_UITEXT.GetGameText(87, Cs_Localization_UITEXT.GetGameText(197));
            case 28: return Cs_Localization_UITEXT.GetGameText(88, Cs_Localization_UITEXT.GetGameText(197));
            case 29: return Cs_Localization_UITEXT.GetGameText(89, Cs_Localization_UITEXT.GetGameText(197));
            case 30: return Cs_Localization_UITEXT.GetGameText(90, Cs_Localization_UITEXT.GetGameText(197));
            case 31: return Cs_Localization_UITEXT.GetGameText(91, Cs_Localization_UITEXT.GetGameText(197));
            case 32: return Cs_Localization_UITEXT.GetGameText(92, Cs_Localization_UITEXT.GetGameText(197));
            case 33: return Cs_Localization_UITEXT.GetGameText(93, Cs_Localization_UITEXT.GetGameText(197));
            case 34: return Cs_Localization_UITEXT.GetGameText(94, Cs_Localization_UITEXT.GetGameText(197));
            case 35: return Cs_Localization_UITEXT.GetGameText(95, Cs_Localization_UITEXT.GetGameText(197));
            case 36: return Cs_Localization_UITEXT.GetGameText(96, Cs_Localization_UITEXT.GetGameText(197));
            case 37: return Cs_Localization_UITEXT.GetGameText(97, Cs_Localization_UITEXT.GetGameText(197));
            case 38: return Cs_Localization_UITEXT.GetGameText(98, Cs_Localization_UITEXT.GetGameText(197));
            case 39: return Cs_Localization_UITEXT.GetGameText(99, Cs_Localization_UITEXT.GetGameText(197));
            default: return string.Empty;
        }
    }

    /// <summary>
    /// Rows are indexed 0..39, and row i shows boss i + 1.
    /// </summary>
    public UIBossList[] _UIBossList = new UIBossList[40];

    /// <summary>
    /// Drop item names, one per 0-based boss index.
    /// </summary>
    public static string[] str_BossDropItem = new string[40]
    { "일반 슬라임젤리", "일반 버섯갓", "일반 성난꽃씨앗", "일반 허니비꿀", "일반 나뭇가지", "일반 조개껍데기", "일반 붕어비늘", "일반 해파링촉수", "일반 집게발", "일반 샤크이빨", "일반 양초", "일반 여우꼬리", "일반 피닉스깃털", "일반 골렘파편", "일반 뚱신의뿔", "일반 유령헝겊", "일반 배트날개", "일반 호박조각", "일반 뱀혀", "일반 서큐버스뿔", "레어 슬라임젤리", "레어 버섯갓", "레어 성난꽃씨앗", "레어 허니비꿀", "레어 나뭇가지", "레어 조개껍데기", "레어 붕어비늘", "레어 해파링촉수", "레어 집게발", "레어 샤크이빨", "레어 양초", "레어 여우꼬리", "레어 피닉스깃털", "레어 골렘파편", "레어 뚱신의뿔", "레어 유령헝겊", "레어 배트날개", "레어 호박조각", "레어 뱀혀", "레어 서큐버스뿔"};

    //보스 체력 수치

    public static int iBossHP = 220;

    /// <summary>
    /// The fight cooldown in seconds, shared as a static field. BossManager.Update treats 0 or less
    /// as ready.
    /// </summary>
    public static float iBossFightRemainTime;


    private void OnEnable()
    {
        // Minutes and seconds are each formatted with two digits, so 125 s shows as 02:05.
        lbl_FightRemainTime.text = Cs_Localization_UITEXT.GetGameText(100) + " " + ((int)(iBossFightRemainTime / 60)).ToString("00") + ":" + ((int)(iBossFightRemainTime % 60)).ToString("00");

        InitBossList();
    }

    private void Update()
    {
        // The label is refreshed only while time remains, so it keeps its last text once the
        // cooldown reaches 0.
        if (iBossFightRemainTime > 0f)
        {
            lbl_FightRemainTime.text = Cs_Localization_UITEXT.GetGameText(100) + " " + ((int)(iBossFightRemainTime / 60)).ToString("00") + ":" + ((int)(iBossFightRemainTime % 60)).ToString("00");
        }
    }

    /// <summary>
    /// Example: with BOSS_CLEAR_STEP at 3, rows 0..3 are shown and rows 0..2 get the clear image.
    /// Row 3 is the next boss to fight.
    /// </summary>
    public void InitBossList()
    {
        int iTopIndex = BOSS_CLEAR_STEP;

        for (int i = 0; i <= iTopIndex; i++)
        {
            if (i < 40)
            {
                _UIBossList[i].gameObject.SetActive(true);
                _UIBossList[i].InitList(i);
            }

            if (i != iTopIndex)
            {
                _UIBossList[i].g_ClearImage.SetActive(true);
            }

        }
    }


    /// <summary>
    /// Reads or writes storage on every access; nothing is cached.
    /// </summary>
    public static int BOSS_CLEAR_STEP
    {
        set
        {
            EncryptedPlayerPrefs.SetInt("BOSS_CLEAR_STEP", value);
        }
        get
        {
            return EncryptedPlayerPrefs.GetInt("BOSS_CLEAR_STEP");
        }
    }

    public static float BOSS_REMAINTIME
    {
        set
        {
            EncryptedPlayerPrefs.SetFloat("BOSS_REMAINTIME", value);
        }
        get
        {
            return EncryptedPlayerPrefs.GetFloat("BOSS_REMAINTIME");
        }
    }

    /// <summary>
    /// The index is 1-based. Boss 1 gets the base 220 because (1 - 1)^1.96 is 0, and boss 2 gets
    /// 220 + 1 × 3 × 220 = 880. Bosses 21..30 and those above 30 use steeper exponents and
    /// multipliers.
    /// </summary>
    public static int GetBossHp(int Index)
    {
        int iHpValue = 0;

        if (Index <= 20)
        {
            iHpValue = (int)(iBossHP + Mathf.Pow(Index - 1, 1.96f) * 3 * 220);
        }
        else if (Index <= 30)
        {
            iHpValue = (int)(iBossHP + Mathf.Pow(Index - 1, 2.02f) * 3 * 221);
        }
        else
        {
            iHpValue = (int)(iBossHP + Mathf.Pow(Index - 1, 2.06f) * 3 * 222);
        }

        return iHpValue;
    }

    /// <summary>
    /// List sprites indexed by 0-based row. Their names take a different form from the 1-based
    /// fight sprites in BossManager.
    /// </summary>
    public static string[] str_Boss_SpriteName = new string[40]
    { "boss_01_2", "boss_02_2", "boss_03_2", "boss_04_2", "boss_05_2", "boss_06_2", "boss_07_2", "boss_08_2", "boss_09_2", "boss_10_2", "boss_11_2", "boss_12_2", "boss_13_2", "boss_14_2", "boss_15_2", "boss_16_2", "boss_17_2", "boss_18_2", "boss_19_2", "boss_20_2",
      "boss_21", "boss_22", "boss_23", "boss_24", "boss_25", "boss_26", "boss_27", "boss_28", "boss_29", "boss_30", "boss_31", "boss_32", "boss_33", "boss_34", "boss_35", "boss_36", "boss_37", "boss_38", "boss_39", "boss_40" };

    public static string[] str_BossDropItem_SpriteName = new string[40]
    { "bossitem_01", "bossitem_02", "bossitem_03", "bossitem_04", "bossitem_05", "bossitem_06", "bossitem_07", "bossitem_08", "bossitem_09", "bossitem_10", "bossitem_11", "bossitem_12", "bossitem_13", "bossitem_14", "bossitem_15", "bossitem_16", "bossitem_17", "bossitem_18", "bossitem_19", "bossitem_20", "bossitem_21", "bossitem_22", "bossitem_23", "bossitem_24",
      "bossitem_25", "bossitem_26", "bossitem_27", "bossitem_28", "bossitem_29", "bossitem_30", "bossitem_31", "bossitem_32", "bossitem_33", "bossitem_34", "bossitem_35", "bossitem_36", "bossitem_37", "bossitem_38", "bossitem_39", "bossitem_40"};


    public void InitBossInfo(int _Index)
    {
    }
}
