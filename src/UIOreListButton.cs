/*
 * Toggles one ore's auto-sell or sell-lock flag between 0 and 1 when its list button is clicked.
 * The change is stored through UIMineManager, a sound plays and g_Window is shown or hidden to
 * match. UIOreList reads the same flag arrays when it is enabled to set its check marks.
 */
using UnityEngine;

public class UIOreListButton : MonoBehaviour {
	
	/// <summary>  1 = 자동판매, 2 = 판매 잠금  </summary>
    public enum ButtokType
    {
		/// <summary>
		/// NONE matches no case in OnClick, so a button of this type does nothing.
		/// </summary>
		NONE,
        ORE_AUTO_SELL,
		ORE_LOCK
    }

	public ButtokType _buttonType;
	
	/// <summary>  광물 리스트  </summary>
	public UIOreList _oreList;
	
	/// <summary>  광물 창고 UI  </summary>
	public GameObject g_Window;
	
	void OnClick ()
	{
		switch(_buttonType)
		{
			case ButtokType.ORE_AUTO_SELL:
			{
				// Any nonzero state counts as on, so the click sets it to 0. A state of 0 is set
				// to 1.
				int iSellState = UIMineManager.m_iOreAutoSellState[_oreList.iOreIndx];
				if(iSellState == 0)
				{
					Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock03__");
					UIMineManager.SetAutoSellState(_oreList.iOreIndx, 1);
					// g_Window is shown while the flag is 1 and hidden when it returns to 0.
					g_Window.SetActive(true);
				}
				else
				{
					Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock04__");
					UIMineManager.SetAutoSellState(_oreList.iOreIndx, 0);
					g_Window.SetActive(false);
				}
			}
			break;
			
			case ButtokType.ORE_LOCK:
			{
				// Same 0/1 toggle as auto-sell, but applied to the lock state array.
				int iLockState = UIMineManager.m_iOreLockState[_oreList.iOreIndx];
				if(iLockState == 0)
				{
					Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock03__");
					UIMineManager.SetOreLockState(_oreList.iOreIndx, 1);
					g_Window.SetActive(true);
				}
				else
				{
					Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock04__");
					UIMineManager.SetOreLockState(_oreList.iOreIndx, 0);
					g_Window.SetActive(false);
				}
			}
			break;
		}
	}

}
