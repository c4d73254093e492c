/*
 * On click, plays a sound and destroys the window object instead of hiding it.
 */
using UnityEngine;

public class WindowDestroy : MonoBehaviour {

    public GameObject g_Window;

	void OnClick()
	{
        Sound_Effect_Second.Instance.SOUNDPLAY_EFFECT("baseBTN");
        Destroy(g_Window);
	}
}
