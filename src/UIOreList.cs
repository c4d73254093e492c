using UnityEngine;

public class UIOreList : MonoBehaviour {
	
	/// <summary>  광물 타입  </summary>
	public int iOreIndx;
	
	/// <summary>  광물 보유량  </summary>
	public UILabel lbl_OreCount;
	
	/// <summary>  광물 판매가격  </summary>
	public UILabel lbl_OrePrice;
	
	/// <summary>  자동판매 체크여부  </summary>
	public GameObject g_AutoSellCheck;

	/// <summary>  판매잠금 체크여부  </summary>
	public GameObject g_SellLockCheck;
	
	/// <summary>  신규광물 이미지  </summary>
	public GameObject g_NewImage;
	
	void OnEnable ()
	{
		//자동 판매
		int iSellState = UIMineManager.m_iOreAutoSellState[iOreIndx];
		
		// The checkmarks are refreshed on every enable so they match state changed while hidden.
		if(iSellState == 0)
		{
			g_AutoSellCheck.SetActive(false);
		}
		else
		{
			g_AutoSellCheck.SetActive(true);
		}
		
		//판매 잠금
		int iLockState = UIMineManager.m_iOreLockState[iOreIndx];
		
		if(iLockState == 0)
		{
			g_SellLockCheck.SetActive(false);
		}
		else
		{
			g_SellLockCheck.SetActive(true);
		}
	}
	
	void OnDisable()
	{
		// The "new" badge set by the new-ore popup is cleared once the list is closed.
		if(g_NewImage.activeSelf)
			g_NewImage.SetActive(false);
	}
}
