/*
 * Handles the confirm button of a shop system popup. When tapped, it starts a store purchase
 * chosen by its PopupConfirm value and then hides the popup object. SystempPopup.ShowPopup writes
 * that value when it opens the popup, so it has to be set before the tap arrives. Each buy value
 * maps to a fixed slot in PluginMng.S_Product_Name, from SHOP_BUY_GEM01 at index 0 to
 * SHOP_BUY_NOADS at index 11.
 */
using UnityEngine;

public class SystemPopupConfirm : MonoBehaviour 
{
	public enum PopupConfirm
	{
		NONE,
		SHOP_BUY_GEM01,
		SHOP_BUY_GEM02,
		SHOP_BUY_GEM03,
		SHOP_BUY_GEM04,
		SHOP_BUY_GEM05,
		SHOP_BUY_GEM06,
		SHOP_BUY_GO,
		SHOP_BUY_PACKAGE01,
		SHOP_BUY_PACKAGE02,
		SHOP_BUY_PACKAGE11,
		SHOP_BUY_PACKAGE12,
		SHOP_BUY_PACKAGE13,
		SHOP_BUY_NOADS
	}
	
	/// <summary>
	/// Written by SystempPopup.ShowPopup each time a popup opens; NONE and SHOP_BUY_GO start no
	/// purchase.
	/// </summary>
	public PopupConfirm	_popupConfirm;

	public GameObject	g_SystemPopup;

	public UIItemManager _uiItemManager;

	//===================================================================
	// Unity Functions.
	//===================================================================
	void OnClick()
	{
		// Called as a UI click message; all the work is in SetClick.
		SetClick ();
	}

	//===================================================================
	// Custom Functions.
	//===================================================================
	void SetClick()
	{
		// The literal indices tie each enum value to one slot of PluginMng.S_Product_Name, so a
		// new product needs a new case with its own index here.
		switch (_popupConfirm)
		{
		case PopupConfirm.SHOP_BUY_GO:
			break;
		case PopupConfirm.SHOP_BUY_GEM01: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[0]);
			break;
		case PopupConfirm.SHOP_BUY_GEM02: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[1]);
			break;
		case PopupConfirm.SHOP_BUY_GEM03: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[2]);
			break;
		case PopupConfirm.SHOP_BUY_GEM04: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[3]);
			break;
		case PopupConfirm.SHOP_BUY_GEM05: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[4]);
			break;
		case PopupConfirm.SHOP_BUY_GEM06: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[5]);
			break;
		case PopupConfirm.SHOP_BUY_PACKAGE01: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[6]);
			break;
		case PopupConfirm.SHOP_BUY_PACKAGE02: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[7]);
			break;
		case PopupConfirm.SHOP_BUY_PACKAGE11: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[8]);
			break;
		case PopupConfirm.SHOP_BUY_PACKAGE12: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[9]);
			break;
		case PopupConfirm.SHOP_BUY_PACKAGE13: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[10]);
			break;
		case PopupConfirm.SHOP_BUY_NOADS: PluginMng.Instance.BuyProductID(PluginMng.S_Product_Name[11]);
			break;
		}

		// Runs for every value, including NONE and SHOP_BUY_GO, so the popup always closes after a
		// tap, whether or not a purchase was started.
		g_SystemPopup.SetActive (false);
	}
}
