/*
 * Plays a ready/go intro each time the object is enabled. Both texts are reset off-screen to the
 * left, then a coroutine slides Ready in and out, followed by Go, using HOTween tweens to absolute
 * positions. The waits are chained, so Ready arrives about 2.8 s after enabling and Go starts
 * leaving at about 3.78 s.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class StartDirection : MonoBehaviour {

    public Transform t_ReadyText;
    public Transform t_GoText;

    public BossManager _bossManager;

    void OnEnable()
    {
        // Resetting the positions here lets the intro replay on every enable.
        t_ReadyText.transform.localPosition = new Vector3(-800, 0, 0);
        t_GoText.transform.localPosition = new Vector3(-800, 0, 0);

        StartCoroutine(SetStartDir());

    }

    IEnumerator SetStartDir()
    {
        yield return new WaitForSeconds(2.4f);
        // The false argument makes the target position absolute rather than relative.
        HOTween.To(t_ReadyText, 0.4f, new TweenParms().Prop("localPosition", new Vector3(0, 0, 0), false).Ease(EaseType.EaseOutExpo));
        yield return new WaitForSeconds(0.55f);
        HOTween.To(t_ReadyText, 0.35f, new TweenParms().Prop("localPosition", new Vector3(800, 0, 0), false).Ease(EaseType.EaseInExpo));
        yield return new WaitForSeconds(0.5f);
        HOTween.To(t_GoText, 0.17f, new TweenParms().Prop("localPosition", new Vector3(0, 0, 0), false).Ease(EaseType.EaseOutExpo));
        yield return new WaitForSeconds(0.33f);
        HOTween.To(t_GoText, 0.2f, new TweenParms().Prop("localPosition", new Vector3(800, 0, 0), false).Ease(EaseType.EaseInExpo).OnStepComplete(Cube2StepComplete));
    }

    /// <summary>
    /// Only writes a log line when the Go text's final tween step completes.
    /// </summary>
    void Cube2StepComplete()
    {
        Debug.Log("HOTween: Cube 2 Step Complete");
    }
}
