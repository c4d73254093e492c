/*
 * A button that skips the boss cooldown. Type 0 pays jewels to set
 * BossUIManager.iBossFightRemainTime to 0, starts the fight through BossManager.ShowBossFight and
 * closes its window. Type 1 instead asks the plugin manager to show a rewarded video.
 */
using UnityEngine;

public class BossRemainTimeResetBTN : MonoBehaviour
{
    public int iType = 0;//0 :jewel, 1 : video
    public Game _gameManager;
    public GameObject g_Window;

    public UILabel lbl_resetPrice;

    public int iBossIndex;

    int iDefaultPrice = 5;
    const float fIncreaseRate = 1.5f;


	/// <summary>
	/// The price grows with the boss index: index 3 costs 5 + (int)4.5 = 9, and index 10 costs 5 +
	/// 15 = 20.
	/// </summary>
	int GetJewelEnterPrice()
	{
		return iDefaultPrice + (int)(iBossIndex * fIncreaseRate);
	}

    void OnEnable()
    {
		// The price label is recomputed each time the button is enabled.
		lbl_resetPrice.text = "x " + GetJewelEnterPrice() ;
    }    

    void OnClick()
    {
        SetClick();
    }

    void SetClick()
    {
        if (iType == 0)
        {
			// If the player has too few jewels, only a toast is shown; no jewels are taken and the
			// cooldown is unchanged.
			if (Global.MY_JEWEL >=  GetJewelEnterPrice())
            {
				_gameManager.SetJwel(-GetJewelEnterPrice());

                BossUIManager.iBossFightRemainTime = 0f;

                Sound_Effect.Instance.SOUNDPLAY_EFFECT("warp01__");
                _gameManager._bossManager.ShowBossFight(iBossIndex);

                //창 닫기
                g_Window.SetActive(false);
            }
            else
            {
				GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(79),"red");
            }
        }
        else if (iType == 1)
        {
            // The reward video type is set before the video is requested.
            PluginMng.m_iRewardVideoType = 3;
            PluginMng.Instance.ShowRewardedVideo();
        }
    }
}
