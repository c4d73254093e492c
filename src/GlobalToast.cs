/*
 * Shows one shared toast banner. A caller picks a message by index, or passes its own text for
 * index 121, and picks a background colour by name. Both ShowGlobalToast overloads run the same
 * steps: tint the background, play an optional sound, let TextIndex fill the shared MSG field,
 * restart the tweens, activate the toast and copy MSG into lbl_Msg, so TextIndex must run before
 * that copy. Instance is a lazily found or created singleton, and Awake keeps it alive across
 * scene loads.
 */
using UnityEngine;

public class GlobalToast : MonoBehaviour
{
    public GameObject oGlobalToast;

    private GameObject CurrentToast;

    private static GlobalToast _instance;

    public UILabel lbl_Msg;
    public UISprite sprite_BG;
    public TweenAlpha _tweenAlpha;
    public TweenScale _tweenScale;

    private Game _game;

    /// <summary>
    /// Holds the text chosen by TextIndex until a show method copies it into lbl_Msg. It keeps its
    /// last value between calls.
    /// </summary>
    private string MSG = string.Empty;

    /// <summary>
    /// Colour names are compared exactly and case-sensitively. A name that matches none of the five
    /// leaves sprite_BG with the colour of the previous toast. Only red plays a sound. This
    /// overload passes string.Empty to TextIndex, so index 121 shows an empty message here.
    /// </summary>
    public void ShowGlobalToast(int index, string isColor)
    {
        if (isColor == "red")
        {
            sprite_BG.color = new Color(0.8f, 0, 0, 0.85f);
            Sound_Effect_Third.Instance.SOUNDPLAY_EFFECT("error3");
        }
        if (isColor == "green")
        {
            sprite_BG.color = new Color(0, 0.8f, 0, 0.85f);
        }
        if (isColor == "blue")
        {
            sprite_BG.color = new Color(0, 0, 0.8f, 0.85f);
        }
        if (isColor == "purple")
        {
            sprite_BG.color = new Color(0.6078431372f, 0.1215686274f, 0.7843137255f, 0.85f);
        }
        if (isColor == "orange")
        {
            sprite_BG.color = new Color(1f, 0.6431372549f, 0, 0.85f);
        }
        TextIndex(index, string.Empty);
        // Enabling and then resetting both tweens makes every toast replay its scale and fade from
        // the start, even if the previous toast was still animating.
        _tweenScale.enabled = true;
        _tweenAlpha.enabled = true;
        _tweenScale.ResetToBeginning();
        _tweenAlpha.ResetToBeginning();

        oGlobalToast.SetActive(true);
        {
            lbl_Msg.text = MSG;
        }
    }

    /// <summary>
    /// Runs the same steps as the two-argument overload but uses lighter red, green and blue tints
    /// and a different red sound. It forwards text to TextIndex, where only index 121 uses it.
    /// </summary>
    public void ShowGlobalToast(int index, string text, string isColor)
    {
        if (isColor == "red")
        {
            sprite_BG.color = new Color(1, 0.2352941176f,0.2352941176f, 0.85f);
            Sound_Effect_Third.Instance.SOUNDPLAY_EFFECT("nottoast");
        }
        if (isColor == "green")
        {
            sprite_BG.color = new Color(0.3176470588f, 1, 0.3176470588f, 0.85f);
        }
        if (isColor == "blue")
        {
            sprite_BG.color = new Color(0.3176470588f, 0.3176470588f, 1, 0.85f);
        }
        if (isColor == "purple")
        {
            sprite_BG.color = new Color(0.6078431372f, 0.1215686274f, 0.7843137255f, 0.85f);
        }
        if (isColor == "orange")
        {
            sprite_BG.color = new Color(1f, 0.6431372549f, 0, 0.85f);
        }
        TextIndex(index, text);
        _tweenScale.enabled = true;
        _tweenAlpha.enabled = true;
        _tweenScale.ResetToBeginning();
        _tweenAlpha.ResetToBeginning();

        oGlobalToast.SetActive(true);
        {
            lbl_Msg.text = MSG;
        }
    }

    /// <summary>
    /// Maps a message index to fixed text stored in MSG. The indices are sparse; for example 7, 9
    /// and 10 have no case. An index with no case leaves MSG unchanged, so the toast repeats the
    /// previous message. Only case 121 reads sz_text.
    /// </summary>
    private void TextIndex(int index, string sz_text)
    {
        switch (index)
        {
            case 1:
                MSG = "구매가 완료되었습니다";
                break;
            case 2:
                MSG = "골드가 부족합니다";
                break;
            case 3:
                MSG =    "구매가 완료되었습니다";
                break;
            case 4:
                MSG =    "수정이 부족합니다";
                break;
            case 5:
                MSG  =    "자동차 구매가 완료되었습니다";
                break;
            case 6:
                MSG  =    "아이템 구매가 완료되었습니다\n소지품을 확인해보세요";
                break;
            case 8:
                MSG  =    "이미 구입한 상품입니다";
                break;
            case 11:
                MSG  =    "강화 재료가 부족합니다";
                break;
            case 15:
                MSG  =    "조합 재료가 부족합니다";
                break;
            case 16:
                MSG  =    "이미 소유하고있습니다";
                break;
            case 20:
                MSG  =    "선택대상과 거리가 너무 멉니다";
                break;
            case 21:
                MSG =    "이미 소유하신 건물입니다";
                break;
            case 22:
                MSG =    "건물을 인수하셨습니다";
                break;
            case 23:
                MSG =    "관리인을 고용하셨습니다";
                break;
            case 24:
                MSG =    "알바생을 고용하셨습니다";
                break;
            case 26:
                MSG =    "소형 건물 계약서가 필요합니다\n메인퀘스트를 진행해주세요";
                break;
            case 27:
                MSG =    "중형 건물 계약서가 필요합니다\n메인퀘스트를 진행해주세요";
                break;
            case 28:
                MSG =    "대형 건물 계약서가 필요합니다\n메인퀘스트를 진행해주세요";
                break;
            case 29:
                MSG =    "소형 건물을 소유해야합니다";
                break;
            case 30:
                MSG =    "중형 건물을 소유해야합니다";
                break;
            case 31:
                MSG =    "대형 건물을 소유해야합니다";
                break;
            case 32:
                MSG =    "상가 건물을 소유해야합니다";
                break;
            case 50:
                MSG  =   "업데이트 준비중입니다";
                break;
            case 60:
                MSG  =   "차량에 탑승중이 아닙니다";
                break;
            case 61:
                MSG  =   "연료 충전 완료!!";
                break;
            case 62:
                MSG  =   "운전면허가 없습니다\n메인 퀘스트를 진행해주세요";
                break;
            case 63:
                MSG  =   "탈것에 탑승중에는 불가능합니다";
                break;
            case 70:
                MSG  =   "강화 최대치 입니다";
                break;

            case 80:
                MSG  =   "스펙이 부족합니다\n이전 마을을 이용해주세요<스펙:20이상>";
                break;
            case 81:
                MSG  =   "스펙이 부족합니다\n이전 마을을 이용해주세요<스펙:50이상>";
                break;
            case 82:
                MSG  =   "스펙이 부족합니다\n이전 마을을 이용해주세요<스펙:80이상>";
                break;
            case 83:
                MSG  =   "스펙이 부족합니다\n다른 마을을 이용해주세요<스펙:200이상>";
                break;

            case 120:
                MSG = "오늘은 광고보기가 불가능합니다";
                break;
            case 121:
                // Uses the caller's text as it is. Through the two-argument ShowGlobalToast this
                // is string.Empty.
                MSG = sz_text;
                break;
            case 122:
                MSG = "영화 테이프 감는중입니다..\n잠시만 기다려주세요";
                break;

            case 130:
                MSG = "안내를 종료합니다";
                break;

            case 401:
                MSG = "알바를 그만두었습니다.";
                break;

            case 450:
                MSG = "붉은펜 선생님이 밥먹는중입니다.\n잠시만 기다려주세요!";
                break;

            case 999:
                MSG = "다음 업데이트를 기다려주세요!";
                break;
        }
    }

    /// <summary>
    /// The first instance becomes the singleton and survives scene changes. A later instance
    /// destroys only this component and leaves its GameObject in place.
    /// </summary>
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

    /// <summary>
    /// Resolves the singleton lazily: first the cached field, then any GlobalToast in the loaded
    /// scenes, and finally a new bare GameObject. A newly created instance has none of its
    /// inspector references (label, sprite, tweens) assigned.
    /// </summary>
    public static GlobalToast Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(GlobalToast)) as GlobalToast;
                if (_instance == null)
                {
                    Debug.Log("GlobalToast Instance Create");
                    _instance = new GameObject("GlobalToast").AddComponent<GlobalToast>();
                }
            }
            return _instance;
        }
    }
}
