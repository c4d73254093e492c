/*
 * Keeps the sell-all ore button in step with this object's active state, restarting it on each
 * enable.
 */
using UnityEngine;

public class UIEnableCheck : MonoBehaviour {
	
	public UIMineManager _uiMineManager;
	
	void OnEnable ()
	{
		// The off-then-on toggle makes the button's own enable logic run again even if it was
		// already active.
		_uiMineManager.g_UIOreAllSellBTN.SetActive(false);
		_uiMineManager.g_UIOreAllSellBTN.SetActive(true);
	}

	void OnDisable ()
	{
		_uiMineManager.g_UIOreAllSellBTN.SetActive(false);
	}
}
