/*
 * Starts a craft attempt. Enabling the object hides the gauge and re-enables this button and the
 * exit button. A click disables both buttons and shows the gauge when
 * CraftPaper.m_iSelectCraftIndex is between 1 and 20; within this class, only OnEnable turns the
 * buttons back on.
 */
using UnityEngine;

public class CraftBTN : MonoBehaviour {

	public GameObject g_CraftGauge,g_ExitBTN;
	public Game _game;

	void OnEnable()
	{
		g_CraftGauge.SetActive(false);
		Utility.ButtonEnable(gameObject);
		Utility.ButtonEnable(g_ExitBTN);
	}


	private void OnClick()
	{
		SetCraft();
	}

	private void SetCraft()
	{
		// Both buttons are disabled before the switch, so for an index outside 1 to 20 they end up
		// disabled while no gauge is shown.
		Utility.ButtonDisable(gameObject);
		Utility.ButtonDisable(g_ExitBTN);

		switch (CraftPaper.m_iSelectCraftIndex) {
		case 1:
			g_CraftGauge.SetActive(true);
			break;
		case 2:
			g_CraftGauge.SetActive(true);
			break;
		case 3:
			g_CraftGauge.SetActive(true);
			break;
		case 4:
			g_CraftGauge.SetActive(true);
			break;
		case 5:
			g_CraftGauge.SetActive(true);
			break;
		case 6:
			g_CraftGauge.SetActive(true);
			break;
		case 7:
			g_CraftGauge.SetActive(true);
			break;
		case 8:
			g_CraftGauge.SetActive(true);
			break;
		case 9:
			g_CraftGauge.SetActive(true);
			break;
		case 10:
			g_CraftGauge.SetActive(true);
			break;
		case 11:
			g_CraftGauge.SetActive(true);
			break;
		case 12:
			g_CraftGauge.SetActive(true);
			break;
		case 13:
			g_CraftGauge.SetActive(true);
			break;
		case 14:
			g_CraftGauge.SetActive(true);
			break;
		case 15:
			g_CraftGauge.SetActive(true);
			break;
		case 16:
			g_CraftGauge.SetActive(true);
			break;
		case 17:
			g_CraftGauge.SetActive(true);
			break;
		case 18:
			g_CraftGauge.SetActive(true);
			break;
		case 19:
			g_CraftGauge.SetActive(true);
			break;
		case 20:
			g_CraftGauge.SetActive(true);
			break;
		}
	}

}
