/*
 * Builds the craft windows: a CraftManager, the recipe list opened from the cave panel, and twenty
 * recipe selectors that all open one shared recipe paper. It also builds the complete and fail
 * popups and the craft button with its gauge. The gauge holds the paper, both outcome popups and
 * the fail popup's cost label, so it is the one component that reaches all three windows.
 */
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// Crafting: the recipe list (opened from the cave tab), the recipe paper with its craft button and gauge,
		// and the outcomes.
		static void BuildCraft(Transform panel, Transform popups, Game game)
		{
			CraftManager craft = Add<CraftManager>("CraftManager", popups);
			GameObject craftList = Window("UICraft", popups);
			ButtonManager("Button_CraftList", panel, 11, game, craftList);
			GameObject paper = Window("UICraftPaper", popups);
			paper.AddComponent<CraftPaper>();
			for (int i = 0; i < 20; i++)
			{
				// Selector i gets Index i + 1, so CraftSelect01 is Index 1. Every selector shares
				// the same paper window.
				CraftSelect select = Button<CraftSelect>("CraftSelect" + (i + 1).ToString("00"), craftList.transform);
				select.Index = i + 1;
				select.g_CraftPaper = paper;
			}
			GameObject complete = Window("UICraftComplete", popups);
			craft.g_UICraftComplete = complete;
			craft.lbl_CraftCompleteTitle = Label("lbl_CraftCompleteTitle", complete.transform);
			craft.lbl_CompleteName = Label("lbl_CompleteName", complete.transform);
			craft.lbl_CompleteDetail = Label("lbl_CompleteDetail", complete.transform);
			GameObject fail = Window("UICraftFail", popups);
			CraftFail_SuccessBTN pay = Button<CraftFail_SuccessBTN>("Button_Pay", fail.transform);
			pay.g_Window = fail;
			pay._craftManager = craft;
			pay._game = game;

			CraftBTN craftButton = Button<CraftBTN>("Button_Craft", paper.transform);
			craftButton._game = game;
			// Relies on the paper window holding a child named Button_Close. Transform.Find
			// returns null otherwise, and reading .gameObject then throws.
			craftButton.g_ExitBTN = paper.transform.Find("Button_Close").gameObject;
			craftButton.g_CraftGauge = Obj("g_CraftGauge", paper.transform, false);
			// The UISprite is added before CraftGuage, so it is already on the gauge object when
			// CraftGuage is attached.
			craftButton.g_CraftGauge.AddComponent<UISprite>();
			CraftGuage gauge = craftButton.g_CraftGauge.AddComponent<CraftGuage>();
			gauge.g_CraftingWindow = paper;
			gauge.g_CraftComplete = complete;
			gauge.g_CraftFailPopup = fail;
			gauge.lbl_CraftFailPopup_Cost = Label("lbl_CraftFailPopup_Cost", fail.transform);
			gauge._craftManager = craft;
			gauge._game = game;
		}
	}
}
