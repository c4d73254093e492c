/*
 * Drives the crafting progress bar and decides the outcome once per enable. OnEnable resets the
 * sprite fill to zero and starts a coroutine that animates the label. Update raises the fill by
 * 0.175 per second, so it fills in about 5.7 seconds. At full fill, the bGaugeState latch is set
 * and a single roll picks success, which marks the craft done, or failure, which opens the popup
 * with the jewel price.
 */
using UnityEngine;
using System.Collections;

public class CraftGuage : MonoBehaviour {

	public UILabel lbl_text;
	public GameObject g_CraftingWindow,g_CraftComplete,g_CraftFailPopup;
	public UILabel lbl_CraftFailPopup_Cost;
	public CraftManager _craftManager;
	public Game _game;

	private UISprite sprite_craftGauge;
	private float fGaugeSpeed;
	private bool bGaugeState;

	void OnEnable()
	{
		sprite_craftGauge = gameObject.GetComponent<UISprite>();
		sprite_craftGauge.fillAmount = 0;

		fGaugeSpeed = 0.175f;
		bGaugeState = false;

		StartCoroutine(delayText());
	}
	
	// Update is called once per frame
	void Update () {
		updateGauge();
	}

	private void updateGauge()
	{
		if(!bGaugeState)
		{
			if(sprite_craftGauge.fillAmount >= 1)
			{
				bGaugeState = true;
				// The value passed falls by 3 per index: index 1 gives 86 and index 20 gives 29.
				if(Utility.bProbability(89-3*CraftPaper.m_iSelectCraftIndex))
					CraftSuccess();
				else
					CraftFail();
			}
			else
			{
				sprite_craftGauge.fillAmount += fGaugeSpeed*UnityEngine.Time.deltaTime;
			}
		}

	}

	private void CraftSuccess()
	{
		GlobalToast.Instance.ShowGlobalToast(121,"제작을 성공하였습니다!","blue");
		g_CraftingWindow.SetActive(false);
		g_CraftComplete.SetActive(true);
		_craftManager.InitCraftComplete();
		CraftManager.SetCraftState(CraftPaper.m_iSelectCraftIndex,1);
	}

	private void CraftFail()
	{
		GlobalToast.Instance.ShowGlobalToast(121,"제작에 실패하였습니다","red");
		g_CraftingWindow.SetActive(false);
		g_CraftFailPopup.SetActive(true);
		lbl_CraftFailPopup_Cost.text = Utility.SetComma(CraftPaper.iCraftBTN_CashPrice[CraftPaper.m_iSelectCraftIndex-1]);
	}

	private IEnumerator delayText()
	{
		// The latch is checked only at the top of the loop, so a started cycle of four label steps
		// can finish after the outcome is decided.
		while(!bGaugeState)
		{
			yield return new WaitForSeconds(0.5f);
			lbl_text.text = "제작중";
			yield return new WaitForSeconds(0.5f);
			lbl_text.text = "제작중.";
			yield return new WaitForSeconds(0.5f);
			lbl_text.text = "제작중..";
			yield return new WaitForSeconds(0.5f);
			lbl_text.text = "제작중...";
		}
	}
}
