/*
 * Selecting a finished craft resets the selected index to 0 and shows a toast. Otherwise the index
 * is stored before the paper object is activated, so code that runs on activation sees the new
 * value.
 */
using UnityEngine;

public class CraftSelect : MonoBehaviour {

	public int Index;
	public GameObject g_CraftPaper;

	void OnEnable()
	{
	}

	private void OnClick()
	{
		SetClick();
	}

	private void SetClick()
	{
		if(CraftManager.GetCraftState(Index) > 0)
		{
			CraftPaper.m_iSelectCraftIndex = 0;
			GlobalToast.Instance.ShowGlobalToast(121,"완료된 제작서입니다","red");
			return;
		}
		CraftPaper.m_iSelectCraftIndex = Index;
		g_CraftPaper.SetActive(true);
	}




}
