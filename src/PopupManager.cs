/*
 * Shows one shared confirmation popup whose text is chosen by index. ShowPopup records that index
 * in the static m_iMessageIndex so Popup_OK can decide what confirming does. The instance is a
 * singleton that persists across scenes, and holding Escape opens the quit popup.
 */
using UnityEngine;

public class PopupManager : MonoBehaviour
{
    /// <summary>
    /// Written by ShowPopup and read by Popup_OK.
    /// </summary>
    public static int m_iMessageIndex;

    private static PopupManager _instance;

    public GameObject g_UiPopup;
    public UILabel lbl_Text;

    private string szMessage;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (_instance != this)
        {
            Debug.LogWarning("A singleton already exists! Destroying new one.");
            Destroy(this);
        }
    }

    public static PopupManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(PopupManager)) as PopupManager;
                if (_instance == null)
                {
                    Debug.Log("UserInfo Instance Create");
                    _instance = new GameObject("PopupManager").AddComponent<PopupManager>();
                }
            }
            return _instance;
        }
    }

    public void ShowPopup(int _index)
    {
        g_UiPopup.SetActive(true);

        lbl_Text.text = PopupText(_index);

        m_iMessageIndex = _index;
    }

    /// <summary>
    /// An index with no case returns szMessage as the previous call left it, which is null before
    /// any known index has been shown.
    /// </summary>
    private string PopupText(int _index)
    {
        switch (_index)
        {
            case 1:// 종료
                {
                    szMessage = "게임을 종료하시겠습니까?";
                    return szMessage;
                }
            case 4:
                {
                    szMessage = "수정이 부족합니다.\n충전 하시겠습니까?";
                    return szMessage;
                }
            case 5:
                {
                    szMessage = "선택하신 물고기를\n모두 판매하시겠습니까?";
                    return szMessage;
                }
            case 40:
                {
                    szMessage = "선택하신 상품을 \n정말 구매하시겠습니까?";
                    return szMessage;
                }
            default:
                break;

        }

        return szMessage;
    }

    void Update()
    {
        // GetKey is true on every frame the key is held, so ShowPopup(1) repeats each frame until
        // the key is released.
        if (Input.GetKey(KeyCode.Escape))
        {
            ShowPopup(1);
        }
    }
}
