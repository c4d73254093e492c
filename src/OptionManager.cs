using UnityEngine;

public class OptionManager : MonoBehaviour {
	
	/// <summary>  설정 옵션 BGM ON  </summary>
	public GameObject g_BGM_ON;
	
	/// <summary>  설정 옵션 BGM OFF  </summary>
	public GameObject g_BGM_OFF;
	
	/// <summary>  설정 옵션 SFX ON  </summary>
	public GameObject g_SFX_ON;
	
	/// <summary>  설정 옵션 SFX OFF  </summary>
	public GameObject g_SFX_OFF;
	
	/// <summary>  설정 옵션 광고마스터 활성화 이미지  </summary>
	public GameObject g_OptionNoAdsEnable;
	
	/// <summary>  로그아웃 버튼  </summary>
	public GameObject g_LogOut;
	
    /// <summary>  닷에이치 로그인 버튼 </summary>
    public GameObject g_LoginBTN_Google;

	/// <summary>  게스트 로그인 버튼  </summary>
	public GameObject g_LoginBTN_Guest;
	
	/// <summary>  닷에이치 연결 오브젝트  </summary>
	public GameObject Obj_Connect_Google;

	/// <summary>  게스트 연결 오브젝트  </summary>
	public GameObject Obj_Connect_Guest;
	
	/// <summary>  쿠폰 입력 UI  </summary>
	public GameObject g_Coupon;
	
	/// <summary> 버전 라벨 </summary>
	public UILabel Lb_Version;
	
	void OnEnable()
	{
		// Only switches the no-ads mark on; nothing here switches it off again.
		if(UIItemManager.NO_ADS == 1)
		{
			g_OptionNoAdsEnable.SetActive(true);
		}
	}

	void Start () 
	{
        // 0 means on and 1 means off for both music and sound flags.
        if (Global.BGM_CHK == 0)
            BGM_ON();
        else
            BGM_OFF();

		
        if (Global.SFX_CHK == 0)
            SFX_ON();
        else
            SFX_OFF();
		
		// Start runs once, so the initial BGM/SFX state and version label are set a single time;
		// later changes go through the toggles.
		Lb_Version.text = "version : " + Global.m_ClientVersion;
	}
	
	public void BGM_ON_OFF()
	{
		// Each toggle reads the current flag and calls the opposite setter, which writes the flag,
		// swaps the two icons and applies the sound change.
		if (Global.BGM_CHK == 0)
            BGM_OFF();
		else
			BGM_ON();
	}
	
	public void BGM_ON()
	{
		Global.BGM_CHK = 0;
		
		g_BGM_ON.SetActive(true);
        g_BGM_OFF.SetActive(false);
		
		BGM_Sound.Instance.SOUNDBGM_ON();
	}
	
	public void BGM_OFF()
	{
         Global.BGM_CHK = 1;
		
		g_BGM_ON.SetActive(false);
        g_BGM_OFF.SetActive(true);
		
		BGM_Sound.Instance.SOUNDBGM_OFF();
	}
	
	public void SFX_ON_OFF()
	{
		if (Global.SFX_CHK == 0)
			SFX_OFF();
		else
			SFX_ON();
	}
	
    public void SFX_ON()
	{
		Global.SFX_CHK = 0;
		g_SFX_ON.SetActive(true);
        g_SFX_OFF.SetActive(false);
		// All five effect players are switched together so no channel keeps playing after sound is
		// turned off.
		Sound_Effect.Instance.SOUNDEFFECT_ON();
		Sound_Effect_Second.Instance.SOUNDEFFECT_ON();
		Sound_Effect_Third.Instance.SOUNDEFFECT_ON();
		Sound_Effect_Four.Instance.SOUNDEFFECT_ON();
		Sound_Effect_Five.Instance.SOUNDEFFECT_ON();
	}
	
	public void SFX_OFF()
	{
		Global.SFX_CHK = 1;
		
		g_SFX_OFF.SetActive(true);
        g_SFX_ON.SetActive(false);
		
		Sound_Effect.Instance.SOUNDEFFECT_OFF();
		Sound_Effect_Second.Instance.SOUNDEFFECT_OFF();
		Sound_Effect_Third.Instance.SOUNDEFFECT_OFF();
		Sound_Effect_Four.Instance.SOUNDEFFECT_OFF();
		Sound_Effect_Five.Instance.SOUNDEFFECT_OFF();
	}
}
