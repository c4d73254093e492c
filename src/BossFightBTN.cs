using UnityEngine;

/// <summary>
/// Fight button of one boss-list row. iBossIndex is 1-based, like BossRemainTimeResetBTN's.
/// </summary>
public class BossFightBTN : MonoBehaviour
{
    public int iBossIndex;
    public GameObject g_Window;

    /// <summary> The no-time popup's crystal button (ButtonManager index 31). </summary>
    public ButtonManager _bossNoFightBTN;

    void OnClick()
    {
        SetFight();
    }

    /// <summary>
    /// While the cooldown runs, opens the no-time popup with its buttons pointed at this boss;
    /// otherwise starts the fight and closes the boss list.
    /// </summary>
    public void SetFight()
    {
        if (BossUIManager.iBossFightRemainTime > 0f)
        {
            // Set before the popup opens, so the jewel button's OnEnable shows this boss's price.
            Game._gameManager._uiBossManager._bossRemainTimeResetBTN.iBossIndex = iBossIndex;
            _bossNoFightBTN._bossFightBTN = this;
            UIManager._uiManager.g_BossNoTimePopup.SetActive(true);
            return;
        }

        Sound_Effect.Instance.SOUNDPLAY_EFFECT("warp01__");
        Game._gameManager._bossManager.ShowBossFight(iBossIndex);

        g_Window.SetActive(false);
    }
}
