/*
 * Refreshes one worker row from static tables in WorkerManager, WorkerInfo and UIWeaponManager;
 * iListIndex picks the worker and is also read by UIWorkerWeaponBTN. SetUpgradeInfo takes the
 * worker's upgrade level and chooses between the upgrade and evolution buttons. It lights that
 * many upgrade pips, then writes the sprite, name, price and stat labels, the weapon thumbnail and
 * the weapon level.
 */
using UnityEngine;

public class UIWorkerList : MonoBehaviour
{
	public int iListIndex;

	public UISprite	sprite_WorkerImage;
	public UILabel	lbl_WorkerName;
	public UILabel	lbl_UpgradePrice;
	public UILabel	lbl_EvolutionPrice;
	public UILabel	lbl_MoveSpeed;
	public UILabel	lbl_CollectValue;
	public UILabel	lbl_Damage;
	public UILabel	lbl_HP;
	public GameObject g_UpgradeBTN;
	public GameObject g_EvolutionBTN;
	/// <summary>
	/// Fifteen pips; SetUpgradeInfo lights the first _upgradeValue of them, so that value must not
	/// exceed the array length.
	/// </summary>
	public GameObject[] g_Upgrade_Sprite = new GameObject[15];

	public GameObject g_Effect_WorkerUpgrade;
	public GameObject g_Effect_WorkerEvolution;

	[Header("WORKER WEAPON")]
	public UIWeaponManager _weaponManager;
	public UISprite sprite_weaponImage;
	public UILabel lbl_weaponUpgrade;

	//===================================================================
	// Custom Functions.
	//===================================================================
	public void SetUpgradeInfo(int _upgradeValue)
	{
		int evolutionLevel	= WorkerManager.GetWorkerEvolutionLevel (iListIndex);

		// At 15, the full pip count, the row offers evolution instead of an upgrade and shows the
		// price for the current evolution level.
		if (_upgradeValue >= 15)//진화버튼
		{
			g_UpgradeBTN.SetActive(false);
			g_EvolutionBTN.SetActive(true);

			lbl_EvolutionPrice.text = "x " + WorkerManager.m_iWorkerEvolutionStPrice[evolutionLevel];
		}
		else//업그레이드 버튼
		{
			g_UpgradeBTN.SetActive(true);
			g_EvolutionBTN.SetActive(false);			
		}

		for (int i = 0; i < g_Upgrade_Sprite.Length; i++)
		{
			g_Upgrade_Sprite [i].SetActive (false);
		}

		for (int i = 0; i < _upgradeValue; i++)
		{
			g_Upgrade_Sprite[i].SetActive(true);
		}

		// Sprite, name, damage and HP lookups take evolutionLevel + 1, while the price and stat
		// tables are indexed by evolutionLevel directly.
		sprite_WorkerImage.spriteName = WorkerManager.GetWorkerSpriteName (evolutionLevel + 1);
		sprite_WorkerImage.width = (int)WorkerManager.GetWorkerSpriteSize (evolutionLevel + 1).x;
		sprite_WorkerImage.height = (int)WorkerManager.GetWorkerSpriteSize (evolutionLevel + 1).y;

		lbl_WorkerName.text = "Lv." + _upgradeValue + " " + WorkerManager.GetWorkerName(evolutionLevel + 1);
		lbl_UpgradePrice.text = Utility.SetComma (WorkerManager.iWorkerUpgradePrice [evolutionLevel, _upgradeValue]);
		// Each stat grows linearly: base plus per-upgrade step times _upgradeValue; for example,
		// base 10, step 2 and level 3 give 16.
		lbl_MoveSpeed.text = "" + (WorkerManager.iWorkerMoveSpeed[evolutionLevel] + WorkerManager.IncleaseMoveSpeed[evolutionLevel] * _upgradeValue);
		lbl_CollectValue.text = "" + (WorkerManager.iWorkerCollectValue[evolutionLevel] + WorkerManager.IncleaseCollectValue[evolutionLevel] * _upgradeValue);
		lbl_Damage.text = "" + WorkerInfo.GetDamage(iListIndex, evolutionLevel + 1 );
		lbl_HP.text = "" + WorkerInfo.GetHP(iListIndex, evolutionLevel + 1);

		// worker weapon
		int _weaponLevel		= UIWeaponManager.GetWorkerWeaponEvolutionLevel (iListIndex);
		int _weaponInLevel		= UIWeaponManager.GetWorkerWeaponRealLevel (iListIndex);
		
		sprite_weaponImage.spriteName = UIWeaponManager.GetWeaponThumbnail(_weaponLevel + 1);
		lbl_weaponUpgrade.text = "+" + _weaponInLevel;

		// A weapon level of 15 or more shows in gold-yellow, and lower levels show in white.
		if (_weaponInLevel >= 15)
			lbl_weaponUpgrade.color = new Color (255.0f / 255.0f, 200.0f / 255.0f, 0 , 1);
		else
			lbl_weaponUpgrade.color = new Color (255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 1);
	}
}
