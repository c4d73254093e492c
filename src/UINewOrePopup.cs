using UnityEngine;

public class UINewOrePopup : MonoBehaviour {
	
	/// <summary>  신규 광물 이미지  </summary>
	public UISprite sprite_NewOre;
	
	/// <summary>  신규 광물 이름  </summary>
	public UILabel lbl_NewOreTitle;
	
	/// <summary>  신규 광물 텍스트  </summary>
	public UILabel lbl_NewOreText;

	/// <summary>  광물 리스트 초기화  </summary>
	public UIMineManager _uiMineManager;

	/// <summary>  신규 광석 팝업  </summary>
	public void ShowNewOrePopup(int _newOreIndex)
	{
        gameObject.SetActive(true);

		// Ore numbers are 1-based here but the row array and title lookup are 0-based, hence the
		// -1.
		_uiMineManager._oreList[_newOreIndex - 1].g_NewImage.SetActive(true);

        sprite_NewOre.spriteName = OreManager.GetOreSpriteName(_newOreIndex);

		lbl_NewOreTitle.text = OreManager.str_OreTitle(_newOreIndex-1);
		// The title goes on its own line, in brackets, inside localized text 56.
		string str_OreTitle = "\n[" + OreManager.str_OreTitle(_newOreIndex-1) + "]";
		lbl_NewOreText.text = Cs_Localization_UITEXT.GetGameText(56 , str_OreTitle);

		Sound_Effect_Four.Instance.SOUNDPLAY_EFFECT("fm001");
	}
}
