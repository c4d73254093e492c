/*
 * Upgrades one artifact by a single level when the player clicks its upgrade button. The level
 * cap, demon-eye balance and gold balance are checked in that order. Only when all three pass does
 * it pay both costs, save the new level and rebuild the artifact list.
 */
using UnityEngine;

public class UIArtifactUpgradeBTN : MonoBehaviour {
	
	/// <summary>  유물 매니저  </summary>
	public UIArtifactManager _artifactManager;
	
	/// <summary>  유물 리스트 UI  </summary>
	public UIArtifactList _artifactList;
	
	
	void OnClick ()
	{
		SetClick();
	}
	
	void SetClick()
	{
		// Level 25 is the cap, so no price is computed or charged once an artifact reaches it.
		if(UIArtifactManager.m_iArtifactLevel[_artifactList.iArtifactIndex] >= 25)
		{
			//최대레벨 입니다.
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(213), "red");
			return;
		}
		
		// Both prices use the current level, so moving from level L to L + 1 costs the price at L.
		// That is the same price InitList showed on the row.
		int	price_demoneye = UIArtifactManager.GetArtifactUpgradePrice_DEMONEYE(_artifactList.iArtifactIndex, UIArtifactManager.m_iArtifactLevel[_artifactList.iArtifactIndex]);
        int price_gold = UIArtifactManager.GetArtifactUpgradePrice_GOLD(_artifactList.iArtifactIndex, UIArtifactManager.m_iArtifactLevel[_artifactList.iArtifactIndex]);
		
		
		if(ItemManager.DEMONEYE_COUNT_01 < price_demoneye)
		{
			//데몬아이가 부족합니다.
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(212), "red");
			return;
		}
		
		// The gold balance is stored as a string and parsed as long.
		if(long.Parse(Global.MY_GOLD) < price_gold)
		{
			//골드가 부족합니다.
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(103), "red");
			return;
		}
		
		
		// Turning the effect off and back on restarts it even if it is still active from a
		// previous click.
		_artifactList.g_Effect_Upgrade.SetActive(false);
		_artifactList.g_Effect_Upgrade.SetActive(true);
		// Costs are passed as negative amounts to subtract them.
		_artifactManager._gameManager.SetGold(-price_gold);
		_artifactManager._gameManager.SetDemonEye(-price_demoneye);
		Sound_Effect_Five.Instance.SOUNDPLAY_EFFECT("SFX_Spawn_03");
		UIArtifactManager.SetArtifactLevel(_artifactList.iArtifactIndex, UIArtifactManager.m_iArtifactLevel[_artifactList.iArtifactIndex] + 1);
		
		// Rebuilding the list refreshes the row's level, detail and prices, the ability values and
		// the next buy price.
		_artifactManager.InitArtifactList();
	}
}
