/*
 * Carries out the action for an options-menu button according to _BUTTON_TYPE. Sound toggles call
 * the linked OptionManager, support opens a prefilled mail draft and coupon shows the coupon
 * panel. Achievements signs in to the platform social service first when needed.
 */
using UnityEngine;


public class OptionBtn : MonoBehaviour {
	
	public enum BUTTON_TYPE
	{
		NONE = 0
		,BGM
		,SFX
		,VIBRATION
		,PUSH
		,OPTION_CS
		,OPTION_COUPON
		,OPTION_ACHIEVEMENT
		,OPTION_LEARDERBOARD
	}
	
	public BUTTON_TYPE _BUTTON_TYPE;
	
	public OptionManager _OptionMng;

	/// <summary>
	/// The UI click message only forwards to SetClick.
	/// </summary>
	void OnClick()
	{
		SetClick();
	}

    void SetClick()
	{
		// NONE, VIBRATION and PUSH match no case, so a click on them does nothing.
		switch (_BUTTON_TYPE)
		{
			case BUTTON_TYPE.BGM:
			{
				_OptionMng.BGM_ON_OFF();
			}
			break;
			
			case BUTTON_TYPE.SFX:
			{
				_OptionMng.SFX_ON_OFF();
			}
			break;
			
			case BUTTON_TYPE.OPTION_CS:
			{
                string game_name = "Mine";
                string version = Application.version;
                string device = SystemInfo.deviceModel;

                string subject = "Mine Cs";
                // The body carries the client version, app version and device model, which tells
                // support which build sent the mail.
                string body = "\n\ngameName : " + game_name + ", ClinentVersion : " + Global.m_ClientVersion + ", appVersion : " + version + ", Device : " + device + "\n\n\n";

                Application.OpenURL("mailto:support@mailhost.example?subject=" + EscapeUrl(subject) + "&body=" + EscapeUrl(body));
            }
            break;
			
			case BUTTON_TYPE.OPTION_COUPON:
			{
				_OptionMng.g_Coupon.SetActive(true);	
			}
			break;

            case BUTTON_TYPE.OPTION_ACHIEVEMENT:
            {
                AchievementUI();
            } 
            break;

            case BUTTON_TYPE.OPTION_LEARDERBOARD: 
            {    
                GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(111), "red");
            }
            break;
		}
    }

    public string EscapeUrl(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    private void AchievementUI()
    {
        // The achievements UI opens only after sign-in succeeds; a failed sign-in is only logged.
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    Debug.Log("Welcome " + Social.localUser.userName);
                    Social.ShowAchievementsUI();
                }
                else
                {
                    Debug.Log("Authentication failed.");
                }
            });
        }
        else
        {
            Debug.Log("We're already signed in");
            Social.ShowAchievementsUI();
        }
    }
}
