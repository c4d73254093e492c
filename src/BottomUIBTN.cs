/*
 * Routes a click on a bottom-bar, top or shop navigation button to one action, chosen by matching
 * the integer in index against the ButtonKind values. Tab buttons may request an ad, play a sound
 * and ask UIManager to switch panels. Shop buttons open the shared window with one of three
 * sub-windows. The high values only show a localized red toast.
 */
using UnityEngine;

public class BottomUIBTN : MonoBehaviour {

	/// <summary>
	/// Set in the inspector to one ButtonKind value; a value with no case falls to the default
	/// branch and the click does nothing.
	/// </summary>
	public int index;
	public GameObject g_Window;
	public GameObject g_Window_shop_01,g_Window_shop_02,g_Window_shop_03;
	public UIMineManager _uiMineManager;
	public WorkerManager _workerManager;
	public Game _gameManager;

	
	/// <summary>
	/// Tabs run consecutively from 1, so BOTTOM_SHOP is 6; TOP_OPTION starts a new run at 10 with
	/// the shop buttons at 11 to 13, and AFTER_LATER_BOSS restarts at 96, making COMMINGSOON 99.
	/// </summary>
	enum ButtonKind{
		BOTTOM_CAVE = 1,
		BOTTOM_MINER,
		BOTTOM_BOSS,
		BOTTOM_ARTIFACT,
		BOTTOM_MISSION,
		BOTTOM_SHOP,
		TOP_OPTION = 10,
		SHOP_JEWEL_GO,
		SHOP_LIMITSHOP_GO,
		SHOP_ITEM_GO,
		AFTER_LATER_BOSS = 96,
		AFTER_LATER_ARTIFACT,
		AFTER_LATER,
		COMMINGSOON,
	}
	
	private void OnClick()
	{
		switch(index) {
		case (int)ButtonKind.BOTTOM_CAVE:
			// Each tab case rolls Utility.bProbability(5) first; when the roll passes an ad is
			// requested, and the sound and panel switch still follow.
			if(Utility.bProbability(5))
				_gameManager.ShowAdmob(0f);

			Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock00__");
			// Panels are numbered from zero, so the tab value is shifted down by one: BOTTOM_CAVE
			// (1) opens panel 0 and BOTTOM_SHOP (6) opens panel 5.
			UIManager._uiManager.ShowBottomUI(index - 1);
			break;
		case (int)ButtonKind.BOTTOM_MINER:
			if(Utility.bProbability(5))
				_gameManager.ShowAdmob(0f);

			Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock00__");
			UIManager._uiManager.ShowBottomUI(index - 1);
			break;
		case (int)ButtonKind.BOTTOM_BOSS:
			if(Utility.bProbability(5))
				_gameManager.ShowAdmob(0f);
			
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock00__");
			UIManager._uiManager.ShowBottomUI(index - 1);
			// Of the tab cases, only the boss tab also hides g_Window after switching panels.
			g_Window.SetActive(false);
			break;
		case (int)ButtonKind.BOTTOM_ARTIFACT:
			if(Utility.bProbability(5))
				_gameManager.ShowAdmob(0f);
			
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock00__");
			UIManager._uiManager.ShowBottomUI(index - 1);
			break;
		case (int)ButtonKind.BOTTOM_MISSION:
			if(Utility.bProbability(5))
				_gameManager.ShowAdmob(0f);
			
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock00__");
			UIManager._uiManager.ShowBottomUI(index - 1);
			break;
		case (int)ButtonKind.BOTTOM_SHOP:
			if(Utility.bProbability(5))
				_gameManager.ShowAdmob(0f);
			
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock00__");
			UIManager._uiManager.ShowBottomUI(index - 1);
			break;
		case (int)ButtonKind.TOP_OPTION:
			if(Utility.bProbability(5))
				_gameManager.ShowAdmob(0f);
			
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("clock00__");
			g_Window.SetActive(true);
			break;
		case (int)ButtonKind.SHOP_JEWEL_GO:
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("tap");
			// The three shop buttons activate the same parent window and leave exactly one of the
			// three sub-windows active, so moving between shop pages never shows two at once.
			g_Window.SetActive(true);
			g_Window_shop_01.SetActive(true);
			g_Window_shop_02.SetActive(false);
			g_Window_shop_03.SetActive(false);
			break;
		case (int)ButtonKind.SHOP_LIMITSHOP_GO:
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("tap");
			g_Window.SetActive(true);
			g_Window_shop_01.SetActive(false);
			g_Window_shop_02.SetActive(true);
			g_Window_shop_03.SetActive(false);
			break;
		case (int)ButtonKind.SHOP_ITEM_GO:
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("tap");
			g_Window.SetActive(true);
			g_Window_shop_01.SetActive(false);
			g_Window_shop_02.SetActive(false);
			g_Window_shop_03.SetActive(true);
			break;
		case (int)ButtonKind.AFTER_LATER_BOSS:
			// Values 96 to 99 only show a red toast, with localized text ids 244, 245, 202 and 111
			// choosing the message.
			GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(244),"red");
			break;
		case (int)ButtonKind.AFTER_LATER_ARTIFACT:
			GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(245),"red");
			break;
		case (int)ButtonKind.AFTER_LATER:
			GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(202),"red");
			break;
		case (int)ButtonKind.COMMINGSOON:
			GlobalToast.Instance.ShowGlobalToast(121,Cs_Localization_UITEXT.GetGameText(111),"red");
			break;
		default:break;
		}
	}
}
