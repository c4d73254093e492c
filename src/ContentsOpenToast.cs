using UnityEngine;

public class ContentsOpenToast : MonoBehaviour {
	
	/// <summary>  1 = 보물상자, 2 = 악기  </summary>
	public UISprite sprite_Icon;
	
	/// <summary>  보물상자 or 악기  </summary>
	public UILabel lbl_TextDetail;
	
	
	public void InitToast(int _index)
	{
		gameObject.SetActive(true);
		
		switch(_index)
		{
            // Index 1 shows the boss dungeon unlock (text 203) and 2 the artifact unlock (text
            // 204); any other value shows the toast with unchanged icon and text.
            case 1:
                //보물상자
                sprite_Icon.spriteName = "menu_03";
                // Each icon gets its own size because the two sprites differ in width.
                sprite_Icon.width = 72;
                sprite_Icon.height = 48;
                lbl_TextDetail.text = Cs_Localization_UITEXT.GetGameText(203);
                break;
            case 2:
                //악기
                sprite_Icon.spriteName = "menu_05";
                sprite_Icon.width = 64;
                sprite_Icon.height = 48;
                lbl_TextDetail.text = Cs_Localization_UITEXT.GetGameText(204);
                break;
		}
	}
	
}
