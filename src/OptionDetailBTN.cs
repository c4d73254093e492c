/*
 * Lets the player choose camera zoom and rotate modes in an options panel. Each button carries an
 * index. Clicking stores the chosen mode in PlayerPrefs through the static properties and shows
 * the one highlight object for that mode. OnEnable rebuilds the highlights from the stored values
 * each time the panel appears.
 */
using UnityEngine;

public class OptionDetailBTN : MonoBehaviour
{
    /// <summary>
    /// Stored zoom mode, 1 to 3. PlayerPrefs.GetInt returns 0 for a key that was never set.
    /// </summary>
    public static int CAMERA_ZOOMIN_STATE
    {
        get
        {
            return PlayerPrefs.GetInt("CAMERA_ZOOMIN_STATE");
        }
        set
        {
            PlayerPrefs.SetInt("CAMERA_ZOOMIN_STATE", value);
        }
    }
    public static int CAMERA_ROTATE_STATE
    {
        get
        {
            return PlayerPrefs.GetInt("CAMERA_ROTATE_STATE");
        }
        set
        {
            PlayerPrefs.SetInt("CAMERA_ROTATE_STATE", value);
        }
    }
    
    public int index;
    public Game _game;
    public GameObject[] g_CameraZoomInBTN = new GameObject[3];
    public GameObject[] g_CameraRotateBTN = new GameObject[3];

    /// <summary>
    /// Expects both stored modes to be 1 to 3, because each value minus one indexes a three-element
    /// array.
    /// </summary>
    void OnEnable()
    {
        ZoominAllHide();
        RotateAllHide();

        g_CameraZoomInBTN[CAMERA_ZOOMIN_STATE - 1].SetActive(true);
        g_CameraRotateBTN[CAMERA_ROTATE_STATE - 1].SetActive(true);
    }

    void OnClick()
    {
        SetClick();
    }

    void SetClick()
    {
        // Indices 1 to 3 select zoom modes and 11 to 13 select rotate modes. For example, index 12
        // stores rotate state 2 and shows g_CameraRotateBTN[1]. Any other index does nothing.
        switch (index)
        {
            case 1: // 줌 기본형
                CAMERA_ZOOMIN_STATE = 1;
                g_CameraZoomInBTN[0].SetActive(true);
                g_CameraZoomInBTN[1].SetActive(false);
                g_CameraZoomInBTN[2].SetActive(false);
                break;
            case 2:// 줌 2단계
                CAMERA_ZOOMIN_STATE = 2;
                g_CameraZoomInBTN[0].SetActive(false);
                g_CameraZoomInBTN[1].SetActive(true);
                g_CameraZoomInBTN[2].SetActive(false);
                break;
            case 3:// 줌 고정
                CAMERA_ZOOMIN_STATE = 3;
                g_CameraZoomInBTN[0].SetActive(false);
                g_CameraZoomInBTN[1].SetActive(false);
                g_CameraZoomInBTN[2].SetActive(true);
                break;

            case 11://로테이트 빠름
                RotateAllHide();
                CAMERA_ROTATE_STATE = 1;
                g_CameraRotateBTN[CAMERA_ROTATE_STATE - 1].SetActive(true);
                break;
            case 12://로테이트 기본
                RotateAllHide();
                CAMERA_ROTATE_STATE = 2;
                g_CameraRotateBTN[CAMERA_ROTATE_STATE - 1].SetActive(true);
                break;
            case 13://로테이트 느림
                RotateAllHide();
                CAMERA_ROTATE_STATE = 3;
                g_CameraRotateBTN[CAMERA_ROTATE_STATE - 1].SetActive(true);
                break;
        }
    }

    private void ZoominAllHide()
    {
        for (int i = 0; i < g_CameraZoomInBTN.Length; i++)
        {
            g_CameraZoomInBTN[i].SetActive(false);
        }
    }

    private void RotateAllHide()
    {
        for (int i = 0; i < g_CameraRotateBTN.Length; i++)
        {
            g_CameraRotateBTN[i].SetActive(false);
        }
    }
}
