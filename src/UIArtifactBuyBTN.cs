using UnityEngine;
using System.Collections.Generic;

public class UIArtifactBuyBTN : MonoBehaviour {

	/// <summary>  보유한 유물 번호 (1..15), InitArtifactList가 다시 채움  </summary>
	public static List<int> ArtifactRandValue = new List<int>();

	/// <summary>  유물 매니저  </summary>
	public UIArtifactManager _artifactManager;


	void OnClick ()
	{
		SetClick();
	}

	void SetClick()
	{
		if(UIArtifactManager.m_iArtifactEnableCount >= 15)
		{
			//더 이상 뽑을 수 없습니다.
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(211), "red");
			return;
		}

		int price_demoneye = UIArtifactManager.iCoreBuyPrice[UIArtifactManager.m_iArtifactEnableCount];

		if(ItemManager.DEMONEYE_COUNT_01 < price_demoneye)
		{
			//데몬아이가 부족합니다.
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(212), "red");
			return;
		}

		_artifactManager._gameManager.SetDemonEye(-price_demoneye);

		// Every artifact not owned yet is equally likely.
		int iNewIndex;
		do
		{
			iNewIndex = Random.Range(1, 16);
		} while(ArtifactRandValue.Contains(iNewIndex));

		UIArtifactManager.SetArtifactLevel(iNewIndex, 1);
		_artifactManager.InitArtifactList();

		UIManager._uiManager._newArtifactPopup.ShowNewArtifactPopup(iNewIndex);
		_artifactManager._uiArtifactList[iNewIndex - 1].g_NewImage.SetActive(true);
	}
}
