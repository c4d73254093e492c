/*
 * On click, plays a sound, records this button's Index and its parent's FloorLocalManager in
 * static fields of UIFloorManager, then opens the window.
 */
using UnityEngine;

public class FloorMineBTN : MonoBehaviour
{
    public GameObject g_Window;

	public int Index;
    public static int m_iSetMyFoor = 0;

	void OnClick()
	{
        SetClick();
	}

	void SetClick()
	{
		Sound_Effect.Instance.SOUNDPLAY_EFFECT("bottomBTN");
        // 지금 어떤 광산이 선택되었는지 전역 변수로
        UIFloorManager.m_iFloorSlectIndex = Index;
        UIFloorManager.m_floorLocalManager = this.transform.parent.gameObject.GetComponent<FloorLocalManager>();

        g_Window.SetActive(true);
	}
}
