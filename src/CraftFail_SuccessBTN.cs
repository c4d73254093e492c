/*
 * Lets the selected craft succeed for jewels. The price is iCraftBTN_CashPrice at the selected
 * index minus one, so index 3 costs 70. When the player can pay, the completion panel opens and
 * that craft's flag is stored as 1.
 */
using UnityEngine;

public class CraftFail_SuccessBTN : MonoBehaviour {

	public GameObject g_Window;
	public CraftManager _craftManager;
	public Game _game;

	private void OnClick()
	{
		SetClick();
	}

	private void SetClick()
	{
		if(Global.MY_JEWEL < CraftPaper.iCraftBTN_CashPrice[CraftPaper.m_iSelectCraftIndex -1])
		{
			GlobalToast.Instance.ShowGlobalToast(121,"수정이 부족합니다","red");
			return;
		}
		_game.SetJwel (-CraftPaper.iCraftBTN_CashPrice[CraftPaper.m_iSelectCraftIndex -1]);
		GlobalToast.Instance.ShowGlobalToast(121,"제작을 성공하였습니다!","blue");

		g_Window.SetActive(false);
		_craftManager.InitCraftComplete();
		CraftManager.SetCraftState(CraftPaper.m_iSelectCraftIndex,1);
	}
}
