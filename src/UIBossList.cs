/*
 * One row of the boss list. InitList takes a 0-based row index and fills the name, image, HP,
 * reward ranges and floor, shifting to 1-based for the HP and reward formulas.
 * BossManager.BossClear reads the same static reward maxima, so the ranges shown here are the ones
 * rolled when that boss is cleared.
 */
using UnityEngine;

public class UIBossList : MonoBehaviour
{

    public int iBossIndex;

    public GameObject g_ClearImage;       //Clear

    public UILabel lbl_BossName;
    public UISprite sprite_BossImage;
    public UILabel lbl_BossHP;

    public UILabel lbl_Reward_DemonEye;
    public UILabel lbl_Reward_EvolSt;

    public UILabel lbl_Floor;

    public void InitList(int _bossIndex)
    {
        lbl_BossName.text = BossUIManager.str_BossName(_bossIndex);
        sprite_BossImage.spriteName = BossUIManager.str_Boss_SpriteName[_bossIndex];
        // The 1-based index means row 0 shows boss 1's HP of 220.
        int HP = BossUIManager.GetBossHp(_bossIndex + 1);
        lbl_BossHP.text = Utility.SetComma(HP);
        lbl_Reward_DemonEye.text = Cs_Localization_UITEXT.GetGameText(208) + " (" + 0 + "~" + GetMaxDemonEye(_bossIndex + 1) + ")";
        lbl_Reward_EvolSt.text = Cs_Localization_UITEXT.GetGameText(25) + " (" + (_bossIndex + 1) + "~" + GetMaxEvolST(_bossIndex + 1) + ")";
        lbl_Floor.text = _bossIndex + 1 + "F";
    }

    /// <summary>
    /// Each four-boss band adds one more stone. Bosses up to 4 give index + 1, bosses 5..8 give
    /// index + 2, and so on up to index + 10 for 37..40, so boss 5 gets 7. Indices above 40 stay at
    /// 1. The artifact slot 14 value is truncated and then added.
    /// </summary>
    public static int GetMaxEvolST(int __bossIndex)
    {
        int _EvoltST = 1;
        if (__bossIndex <= 4)
        {
            _EvoltST = __bossIndex + 1;
        }
        else if (__bossIndex <= 8)
        {
            _EvoltST = __bossIndex + 2;
        }
        else if (__bossIndex <= 12)
        {
            _EvoltST = __bossIndex + 3;
        }
        else if (__bossIndex <= 16)
        {
            _EvoltST = __bossIndex + 4;
        }
        else if (__bossIndex <= 20)
        {
            _EvoltST = __bossIndex + 5;
        }
        else if (__bossIndex <= 24)
        {
            _EvoltST = __bossIndex + 6;
        }
        else if (__bossIndex <= 28)
        {
            _EvoltST = __bossIndex + 7;
        }
        else if (__bossIndex <= 32)
        {
            _EvoltST = __bossIndex + 8;
        }
        else if (__bossIndex <= 36)
        {
            _EvoltST = __bossIndex + 9;
        }
        else if (__bossIndex <= 40)
        {
            _EvoltST = __bossIndex + 10;
        }

        _EvoltST += (int)UIArtifactManager.m_fArtifactAbilityValue[14];

        return _EvoltST;
    }
    /// <summary>
    /// The boss index plus the truncated artifact slot 15 value; for example, boss 7 with 2.9 gives
    /// 9.
    /// </summary>
    public static int GetMaxDemonEye(int __bossIndex)
    {
        int _DemonEye = __bossIndex;

        _DemonEye += (int)UIArtifactManager.m_fArtifactAbilityValue[15];

        return _DemonEye;
    }
}
