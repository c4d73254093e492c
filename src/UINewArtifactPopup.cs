using UnityEngine;

public class UINewArtifactPopup : MonoBehaviour {
	
	/// <summary>  신규 유물 이미지  </summary>
	public UISprite sprite_NewArtifact;

	/// <summary>  신규 유물 이름  </summary>
	public UILabel lbl_NewArtifactName;

	/// <summary>  신규 유물 팝업  </summary>
    public void ShowNewArtifactPopup(int _newIndex)
	{
        // Activate first so the sprite and label are set on a live object.
        gameObject.SetActive(true);
		sprite_NewArtifact.spriteName = UIArtifactManager.GetArtifactSpriteName(_newIndex);
        lbl_NewArtifactName.text = UIArtifactManager.GetArtifactName(_newIndex);
		Sound_Effect_Four.Instance.SOUNDPLAY_EFFECT("fm001");
	}
}
