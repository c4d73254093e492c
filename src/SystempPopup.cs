/*
 * Fills in and shows one of two system popups. TypeA sets only the text, and TypeB also shows a
 * currency amount. Both store the confirm action on the matching SystemPopupConfirm, so its button
 * knows what to buy. Awake publishes the instance in the static _systemPopup so other scripts can
 * call ShowPopup.
 */
using UnityEngine; 

public class SystempPopup : MonoBehaviour 
{
	public enum PopupType
	{
		TypeA,
		TypeB,
	}
	
	public static SystempPopup	_systemPopup;
	public PopupType	_popupType;

	public GameObject[]	g_SystemPopup;
	public UILabel[]	lbl_Text;
	public UILabel[]	lbl_CurrencyValue;

	public SystemPopupConfirm[] _systemPopupConfirm;

	//===================================================================
	// Unity Functions.
	//===================================================================
	void Awake()
	{
		_systemPopup = GetComponent<SystempPopup> ();
	}

	//===================================================================
	// Custom Functions.
	//===================================================================
	public void ShowPopup(PopupType _type, SystemPopupConfirm.PopupConfirm _confirm, string _text, int _currencyValue)
	{
		switch (_type)
		{
		case PopupType.TypeA:
			g_SystemPopup[0].SetActive(true);
			lbl_Text[0].text = _text;
			_systemPopupConfirm[0]._popupConfirm = _confirm;
			break;
		case PopupType.TypeB:
			g_SystemPopup[1].SetActive(true);
			lbl_Text[1].text = _text;
			// Only TypeB uses _currencyValue; a value of 50 makes the label read "x 50".
			lbl_CurrencyValue[1].text = "x " + _currencyValue;
			_systemPopupConfirm[1]._popupConfirm = _confirm;
			break;
		}
	}
}
