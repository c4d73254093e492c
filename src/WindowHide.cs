/*
 * On click, plays a sound, restores normal time scale, hides g_EtcObj for the mission window, the
 * gift popup or the inventory exit button, then deactivates g_Window.
 */
using UnityEngine;

public class WindowHide : MonoBehaviour
{
    public int WindowType;  // 0: 보통 창   1: 화살표 창닫기 버튼     

    public GameObject g_Window;
    public GameObject g_EtcObj;

    void OnClick()
    {
        Sound_Effect_Second.Instance.SOUNDPLAY_EFFECT("clock01__");

        // Sets timeScale back to 1 so gameplay runs at normal speed again if it was slowed or
        // stopped while the window was open.
        Time.timeScale = 1.0f;

        if (g_Window.name == "UIInventory") // 인벤토리 창 닫히면
        {
            Game _game = GameObject.Find("GameManager").GetComponent<Game>();
        }

        // g_EtcObj must be assigned whenever one of these three cases applies.
        if (( g_Window.name == "UIMission" ) )       // 미션창 닫으면
        {           
            g_EtcObj.SetActive(false);
        }

        if (this.gameObject.name == "Button_exitINVEN")
        {
            g_EtcObj.SetActive(false);
        }

        if (g_Window.name == "GiftPopup")
        {
            g_EtcObj.SetActive(false);
        }

        g_Window.SetActive(false);
    }
}
