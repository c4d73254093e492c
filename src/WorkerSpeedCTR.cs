/*
 * A tappable speed marker attached to one worker, with its behavior chosen by iType. Type 0
 * disappears after 2.3–2.85 s, and tapping it first speeds the worker up. Any other type slows the
 * worker as soon as it is enabled and lasts 7.8–14.85 s. Tapping or timing out resets the speed
 * factor to 1, and a tap may also grant a speed-up through an artifact probability roll.
 */
using UnityEngine;
using System.Collections;

public class WorkerSpeedCTR : MonoBehaviour
{
	public int		iType;
	public Worker	_worker;

	void OnEnable()
	{
		// The timer restarts on every enable. Because Unity stops a coroutine when its GameObject
		// is deactivated, a tap that hides the marker also cancels the pending timeout.
		StartCoroutine(DelayDestroy());
	}
	void OnPress()
	{
		if(iType == 0)
		{
			SetMove();
		}
		else
		{
			this.gameObject.SetActive(false);
			_worker.fTouchSpeedCRT = 1f;

			_worker.g_Effect_SpeedDown.SetActive(false);
			// Toggling the effect off and then on restarts it even if it is already playing.
			_worker.g_Effect_SpeedDown.SetActive(true);

			Sound_Effect_Second.Instance.SOUNDPLAY_EFFECT("bosu16");

			if (UIArtifactManager.m_fArtifactAbilityValue[8] > 0)
			{
				if (Utility.bProbability((int)UIArtifactManager.m_fArtifactAbilityValue[8]))
				{
					Sound_Effect_Second.Instance.SOUNDPLAY_EFFECT("puu37");
					_worker.SetTouchSpeedUp();
				}
			}
		}
	}
	void SetMove()
	{
		Sound_Effect_Second.Instance.SOUNDPLAY_EFFECT("puu37");

		this.gameObject.SetActive(false);
		_worker.SetTouchSpeedUp();
	}

	private IEnumerator DelayDestroy()
	{
		float	delay = 0;

		if(iType == 0)
		{
			delay = Random.Range(2.3f, 2.85f);
		}
		else
		{
			// The slowdown starts as soon as a non-zero marker is shown, not when it is tapped.
			_worker.SetTouchSpeedDown();
			delay = Random.Range(7.8f, 14.85f);
		}

		yield return new WaitForSeconds(delay);

		if(iType == 0)
		{

		}
		else
		{
			_worker.fTouchSpeedCRT = 1f;
		}
		
		this.gameObject.SetActive(false);
	}
}
