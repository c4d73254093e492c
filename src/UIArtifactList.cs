using UnityEngine;

public class UIArtifactList : MonoBehaviour {

	/// <summary>  유물 인덱스  </summary>
	public int iArtifactIndex;
	
	/// <summary>  유물 이미지  </summary>
	public UISprite sprite_Image;
	
	/// <summary>  유물 이름  </summary>
	public UILabel lbl_Name;
	
	/// <summary>  유물 능력  </summary>
	public UILabel lbl_Detail;
	
	/// <summary>  유물 업그레이드 가격 G  </summary>
	public UILabel lbl_UpgradeGold;
	
	/// <summary>  유물 업그레이드 가격 Eye  </summary>
	public UILabel lbl_UpgradeEye;
	
	/// <summary>  신규 이미지  </summary>
	public GameObject g_NewImage;
	
	/// <summary>  업그레이드 이펙트  </summary>
	public GameObject g_Effect_Upgrade;
	
	/// <summary>  유물 리스트 초기화  </summary>
    public void InitList(int _index)
	{
		// Artifact indices are 1-based (1..15); every lookup here reads slot _index of the 16-slot
		// level array, so index 0 is never a real artifact.
		sprite_Image.spriteName = UIArtifactManager.GetArtifactSpriteName(_index);
		lbl_Name.text = "Lv." + UIArtifactManager.m_iArtifactLevel[_index] + " " + UIArtifactManager.GetArtifactName(_index);
        // Detail and both prices use the current level, so the shown cost is what the next upgrade
        // will charge.
        lbl_Detail.text = UIArtifactManager.GetArtifactDetail(_index, UIArtifactManager.m_iArtifactLevel[_index]);
        lbl_UpgradeGold.text = Utility.SetComma(UIArtifactManager.GetArtifactUpgradePrice_GOLD(_index, UIArtifactManager.m_iArtifactLevel[_index]));
        lbl_UpgradeEye.text = Utility.SetComma(UIArtifactManager.GetArtifactUpgradePrice_DEMONEYE(_index, UIArtifactManager.m_iArtifactLevel[_index]));
	}
	
	/// <summary>
	/// Clearing the "new" badge when the row is hidden makes it show only until the list is first
	/// closed.
	/// </summary>
	void OnDisable ()
	{
		if(g_NewImage.activeSelf)
			g_NewImage.SetActive(false);
	}
}
