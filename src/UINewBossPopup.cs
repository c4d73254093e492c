/*
 * Announces the boss unlocked by a clear. Given the cleared 1-based index, it shows the sprite for
 * index + 1, and passing the same index to the 0-based str_BossName also names that next boss; it
 * then plays a sound.
 */
using UnityEngine;

public class UINewBossPopup : MonoBehaviour
{
    public UISprite sprite_NewBoss;
    public UILabel lbl_NewBossText;

    public void ShowNewBossPopup(int _newBossIndex)
    {
        gameObject.SetActive(true);
        sprite_NewBoss.spriteName = BossManager.getBossSpriteName(_newBossIndex + 1);
		string str_BossName = "[ " + BossUIManager.str_BossName(_newBossIndex) + " ]";
		lbl_NewBossText.text = Cs_Localization_UITEXT.GetGameText(58, str_BossName);

        Sound_Effect_Four.Instance.SOUNDPLAY_EFFECT("fm001");
    }
}
