/*
 * Builds the shop panel and its system popups. Three tab buttons each get all three sub-panels, so
 * any tab can switch between them. The crystal, package and item buttons are ButtonManagers with
 * fixed type codes. SystempPopup gets two variants, A and B, each with a text label, a currency
 * label and a confirm button, and both variants are also handed to UIManager.
 */
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// The shop tab: three sub-tabs of shop buttons; each shop button opens a system popup to confirm.
		static void BuildShop(Transform panel, Transform popups, Game game, UIManager ui)
		{
			GameObject shop = Obj("UIShopWindow", panel);
			GameObject jewels = Obj("ShopJewel", shop.transform);
			GameObject packages = Obj("ShopLimit", shop.transform, false);
			GameObject items = Obj("ShopItem", shop.transform, false);
			string[] tabs = { "Button_ShopJewel", "Button_ShopLimit", "Button_ShopItem" };
			for (int i = 0; i < 3; i++)
			{
				// Tab i gets code 11 + i, so the three tabs use 11, 12 and 13.
				BottomUIBTN tab = BottomButton(tabs[i], panel, 11 + i, game, shop);
				tab.g_Window_shop_01 = jewels;
				tab.g_Window_shop_02 = packages;
				tab.g_Window_shop_03 = items;
			}
			// i runs 1..6, making Button_Gem1..Button_Gem6 with codes 61..66.
			for (int i = 1; i <= 6; i++) ButtonManager("Button_Gem" + i, jewels.transform, 60 + i, game);
			ButtonManager("Button_Pack01", packages.transform, 51, game);
			ButtonManager("Button_Pack02", packages.transform, 52, game);
			ButtonManager("Button_Pack11", packages.transform, 55, game);
			ButtonManager("Button_Pack12", packages.transform, 56, game);
			ButtonManager("Button_Pack13", packages.transform, 57, game);
			ui.g_NoAdsButton = ButtonManager("Button_NoAds", items.transform, 50, game).gameObject;
			BottomButton("Button_Later", items.transform, 98, game);

			SystempPopup system = Add<SystempPopup>("SystemPopup", popups);
			// All four arrays are sized 2 by hand to match the loop below. A third variant would
			// need every one of them grown.
			system.g_SystemPopup = new GameObject[2];
			system.lbl_Text = new UILabel[2];
			system.lbl_CurrencyValue = new UILabel[2];
			system._systemPopupConfirm = new SystemPopupConfirm[2];
			for (int i = 0; i < 2; i++)
			{
				GameObject popup = Window(i == 0 ? "g_SystemPopupA" : "g_SystemPopupB", system.transform);
				system.g_SystemPopup[i] = popup;
				system.lbl_Text[i] = Label("lbl_Text", popup.transform);
				system.lbl_CurrencyValue[i] = Label("lbl_CurrencyValue", popup.transform);
				system._systemPopupConfirm[i] = Button<SystemPopupConfirm>("Button_Confirm", popup.transform);
				system._systemPopupConfirm[i].g_SystemPopup = popup;
				// Reads game._uiItemManager, which BuildGame sets before the shop is built.
				system._systemPopupConfirm[i]._uiItemManager = game._uiItemManager;
			}
			ui.g_SystemPopupA = system.g_SystemPopup[0];
			ui.g_SystemPopupB = system.g_SystemPopup[1];
		}
	}
}
