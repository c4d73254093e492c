/*
 * Handles the popup's OK button by acting on the index PopupManager showed last. Only index 1 does
 * anything: it hides the window and quits the application.
 */
using UnityEngine;

public class Popup_OK : MonoBehaviour
{
    public GameObject g_Window;

    void OnClick()
    {
        SetPopupEvent();
    }

    private void SetPopupEvent()
    {
        switch (PopupManager.m_iMessageIndex)
        {
            case 1:
                {
                    HidePopup();                                  
                    Application.Quit();
                    break;
                }
        }


    }

    private void HidePopup()
    {
        g_Window.SetActive(false);
    }
}
