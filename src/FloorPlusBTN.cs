/*
 * On click, plays the button sound and activates the assigned window.
 */
using UnityEngine;

public class FloorPlusBTN : MonoBehaviour
{
	public GameObject g_Window;

	void OnClick()
	{
		Sound_Effect.Instance.SOUNDPLAY_EFFECT("bottomBTN");
		g_Window.SetActive(true);
	}
}
