/*
 * Handles one worker's upgrade button. If the worker is below real level 15 and the player has
 * enough gold, it charges the price from iWorkerUpgradePrice and adds 1 to the packed upgrade
 * value. It then advances the upgrade mission counter and refreshes both the list row and the
 * worker's pickaxe skin.
 */
using UnityEngine;

public class WorkerUpgradeBTN : MonoBehaviour
{
	public	Game	_game;
	
	public	WorkerManager	_workerManager;
	public	UIWorkerList	_workerList;

	void OnClick()
	{
		SetClick();
	}

	void SetClick()
	{
		if(WorkerManager.GetWorkerRealLevel(_workerList.iListIndex) >= 15)
		{
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(152), "red");
			return;
		}
		
		// The price comes from the row for the evolution level and the column for the real level.
		// For example, an upgrade value of 37 reads [2, 5], which is 2942.
		long	uprice 	= WorkerManager.iWorkerUpgradePrice[WorkerManager.GetWorkerEvolutionLevel(_workerList.iListIndex), WorkerManager.GetWorkerRealLevel(_workerList.iListIndex)];

		// Gold is kept as a string and parsed to long for the comparison.
		if(long.Parse(Global.MY_GOLD) >= uprice)
		{
			_game.SetGold(-uprice);
			_workerList.g_Effect_WorkerUpgrade.SetActive(false);
			_workerList.g_Effect_WorkerUpgrade.SetActive(true);

			Sound_Effect_Five.Instance.SOUNDPLAY_EFFECT("SFX_Spawn_03");

			WorkerManager.SetWorkerUpgrade(_workerList.iListIndex, WorkerManager.m_iWorkerUpgradeValue[_workerList.iListIndex] + 1);
			
			MissionManager.STACK_WK_UPGRADE++;
			_game._missionManager.SetMission06(MissionManager.STACK_WK_UPGRADE);
			
			_workerList.SetUpgradeInfo(WorkerManager.GetWorkerRealLevel(_workerList.iListIndex));
			// The list index is 1-based, while _currentWorker is 0-based, hence the - 1.
			_workerManager._currentWorker[_workerList.iListIndex - 1].SetWorkerPickaxeSkin(WorkerManager.GetWorkerRealLevel(_workerList.iListIndex));
		}
		else
		{
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(103), "red");
		}
	}
}
