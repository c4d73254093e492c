/*
 * Handles a click that upgrades the weapon of the worker selected in the weapon panel. SetUpgrade
 * reads that worker's weapon evolution and real level, which index both price tables. It checks
 * ore and then gold, and only when both suffice does it spend them, replay the effect, raise the
 * stored upgrade value, count the upgrade toward mission 09 and redraw the panel.
 */
using UnityEngine;

public class WeaponUpgradeBTN : MonoBehaviour {

	public Game _game;

	public UIWeaponManager _uiWeaponManager;

	public MineManager _mineManager;

	public GameObject g_NewWeaponUI;

	public UILabel lbl_newWeaponTitle;
	public UISprite sprite_newWeaponIcon;
	public UILabel lbl_newWeaponName;

	void OnClick () 
	{	
		SetUpgrade();
	}

	void SetUpgrade ()
	{
		int iWeaponEvolutionLevel = UIWeaponManager.GetWorkerWeaponEvolutionLevel (_uiWeaponManager.iWorkerFlowIndex);
		int iWeaponRealLevel = UIWeaponManager.GetWorkerWeaponRealLevel (_uiWeaponManager.iWorkerFlowIndex);

		// The ore cost is the table price plus 4, taken from the ore slot one past the evolution
		// level. For example, at evolution 0 with a table price of 10, the worker needs 14 of ore
		// slot 1.
		if (OreManager.m_iCurrentOre [iWeaponEvolutionLevel + 1] < UIWeaponManager.iWorkerWeaponUpPrice_ORE[iWeaponEvolutionLevel, iWeaponRealLevel] + 4) {
			
			GlobalToast.Instance.ShowGlobalToast (121, 
				Cs_Localization_UITEXT.GetGameText (154, 
					OreManager.str_OreTitle (iWeaponEvolutionLevel)), "red");
			return;
		}

		// Gold is held as a string and parsed on each check.
		if (long.Parse (Global.MY_GOLD) < UIWeaponManager.iWorkerWeaponUpPrice_GOLD [iWeaponEvolutionLevel, iWeaponRealLevel]) 
		{
			GlobalToast.Instance.ShowGlobalToast (121, Cs_Localization_UITEXT.GetGameText (103), "red");
			return;
		}

		// This deducts exactly the amount checked above, price plus 4, so the check and the spend
		// must change together.
		OreManager.SetOre (iWeaponEvolutionLevel + 1, 
			OreManager.m_iCurrentOre [iWeaponEvolutionLevel + 1] - (UIWeaponManager.iWorkerWeaponUpPrice_ORE [iWeaponEvolutionLevel, iWeaponRealLevel] + 4));

		_game.SetGold (-UIWeaponManager.iWorkerWeaponUpPrice_GOLD [iWeaponEvolutionLevel, iWeaponRealLevel]);

		// Turning the effect off and then on restarts it, even if it is still playing from an
		// earlier click.
		_uiWeaponManager.g_Effect_WeaponUpgrade.SetActive(false);
		_uiWeaponManager.g_Effect_WeaponUpgrade.SetActive(true);

		_mineManager.UpdateMineGauge ();

		// The prices above were read before this increment, so they are the costs of the level
		// being left.
		UIWeaponManager.SetWorkerWeaponUpgrade(_uiWeaponManager.iWorkerFlowIndex, 
		UIWeaponManager.m_iWorkerWeaponUpValue[_uiWeaponManager.iWorkerFlowIndex] + 1);
		MissionManager.STACK_WP_UPGRADE = MissionManager.STACK_WP_UPGRADE + 1;
		_game._missionManager.SetMission09 (MissionManager.STACK_WP_UPGRADE);

		Sound_Effect_Five.Instance.SOUNDPLAY_EFFECT("SFX_Spawn_03");

		GlobalToast.Instance.ShowGlobalToast (121, Cs_Localization_UITEXT.GetGameText (156), "blue");

		// This redraws the panel so it shows the new level and the next price.
		_uiWeaponManager.InitWeapon (_uiWeaponManager.iWorkerFlowIndex);
	}
}
