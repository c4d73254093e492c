/*
 * Starts asynchronous loading of the Game scene when the attached object is clicked, and plays a
 * select sound.
 */
using UnityEngine;

public class GameSceneGO : MonoBehaviour
{
    private bool bFlag;

    private void OnClick()
    {
        // bFlag makes the click one-shot, so repeated taps during loading do not queue more scene
        // loads.
        if (!this.bFlag)
        {
            this.bFlag = true;
            Application.LoadLevelAsync("Game");
            Sound_Effect.Instance.SOUNDPLAY_EFFECT("itemSelect");
        }
    }
}
