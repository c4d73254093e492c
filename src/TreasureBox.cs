using UnityEngine;

/// <summary>
/// A treasure box Game.SetTreasureBox dropped on the mine floor. A tap opens it for one reward,
/// shown in Game's reward popup, and the box is gone.
/// </summary>
public class TreasureBox : MonoBehaviour
{
	/// <summary>
	/// Boxes now on the floor; Game.SetTreasureBox drops no new box while it is 2 or more.
	/// </summary>
	public static int m_iBoxCount;

	void OnClick()
	{
		Game _game = Game._gameManager;

		m_iBoxCount--;
		MissionManager.STACK_GET_TBOX++;

		_game.sprite_DefaultRewardIcon.gameObject.SetActive(true);
		_game.sprite_DefaultRewardIcon_Ore.gameObject.SetActive(false);

		// Gold, ore or a soldier miner, each as likely; gold and ore grow with the mine floor level
		// (text 16).
		switch (Random.Range(0, 3))
		{
		case 0:
			// 1,000 gold on the first floor, ten times more on each floor after it.
			long lGold = (long)(1000f * Mathf.Pow(10f, UIMineManager.m_iMineFloorLevel));
			_game.SetGold(lGold);
			_game.lbl_DefaultRewardTitle.text = Cs_Localization_UITEXT.GetGameText(53);
			_game.sprite_DefaultRewardIcon.spriteName = "icon_gold";
			_game.lbl_DefaultRewardValue.text = Utility.SetComma(lGold);
			_game.lbl_DefaultRewardDetail.text = Cs_Localization_UITEXT.GetGameText(54);
			break;
		case 1:
			// 50 of the ore being mined per floor level.
			int iOreIndex = _game._mineManager.iCollectIndex;
			int iOreValue = 50 * (UIMineManager.m_iMineFloorLevel + 1);
			OreManager.SetOre(iOreIndex, OreManager.m_iCurrentOre[iOreIndex] + iOreValue);
			_game._mineManager.UpdateMineGauge();
			_game._uiMineManager.UpdateOneMineList(iOreIndex, true);

			_game.sprite_DefaultRewardIcon.gameObject.SetActive(false);
			_game.sprite_DefaultRewardIcon_Ore.gameObject.SetActive(true);
			_game.lbl_DefaultRewardTitle.text = OreManager.str_OreTitle(iOreIndex - 1);
			_game.sprite_DefaultRewardIcon_Ore.spriteName = OreManager.GetOreSpriteName(iOreIndex);
			_game.lbl_DefaultRewardValue.text = "x " + Utility.SetComma(iOreValue);
			_game.lbl_DefaultRewardDetail.text = Cs_Localization_UITEXT.GetGameText(60, OreManager.str_OreTitle(iOreIndex - 1));
			break;
		default:
			// The Soldier Miner (worker 7) digs for 180 s.
			_game.MakeWorker(7, 180f);
			_game.lbl_DefaultRewardTitle.text = WorkerManager.GetWorkerName(7);
			_game.sprite_DefaultRewardIcon.spriteName = WorkerManager.GetWorkerSpriteName(7);
			_game.lbl_DefaultRewardValue.text = "x 1";
			_game.lbl_DefaultRewardDetail.text = Cs_Localization_UITEXT.GetGameText(186);
			break;
		}

		_game.g_DefaultItemPopup.SetActive(true);
		Destroy(gameObject);
	}
}
