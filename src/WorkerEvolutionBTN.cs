/*
 * Handles a click that raises the level of the worker selected in the worker list. SetClick
 * rejects evolution 9 or higher, then checks evolution stones and gold against tables indexed by
 * the current levels. On success it spends both, plays the effect and sound, increments the stored
 * upgrade value, refreshes the list and re-skins the live worker to match.
 */
using UnityEngine;

public class WorkerEvolutionBTN : MonoBehaviour {

	public Game _game;

	public WorkerManager _workerManager;
	public UIWorkerList _workerList;

	void OnClick()
	{
		SetClick ();
	}

	void SetClick()
	{
		if(WorkerManager.GetWorkerEvolutionLevel(_workerList.iListIndex) >= 9)
		{
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(152), "red");
			return;
		}

		// The gold cost is indexed by evolution and real level, and the stone cost by evolution
		// alone; both are read before the increment.
		long iCost_Price = WorkerManager.iWorkerUpgradePrice
			[WorkerManager.GetWorkerEvolutionLevel(_workerList.iListIndex)
			 ,WorkerManager.GetWorkerRealLevel(_workerList.iListIndex)];

		int iCost_With = 0;
		int iOwner_With = ItemManager.EVOLSTONE_COUNT_01;

		iCost_With = WorkerManager.m_iWorkerEvolutionStPrice
			[WorkerManager.GetWorkerEvolutionLevel(_workerList.iListIndex)];

		// Stones are checked before gold, so a stone shortage is reported even when gold is also
		// short.
		if(iOwner_With < iCost_With)
		{
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(153), "red");
			return;
		}

		if (long.Parse (Global.MY_GOLD) >= iCost_Price) 
		{
			_game.SetEvolSt (-WorkerManager.m_iWorkerEvolutionStPrice
				[WorkerManager.GetWorkerEvolutionLevel(_workerList.iListIndex)]);

			_game.SetGold (-iCost_Price);

			_workerList.g_Effect_WorkerEvolution.SetActive(false);
			_workerList.g_Effect_WorkerEvolution.SetActive(true);

			Sound_Effect_Five.Instance.SOUNDPLAY_EFFECT("SFX_Charge_02");
			
			WorkerManager.SetWorkerUpgrade (_workerList.iListIndex,
			                               WorkerManager.m_iWorkerUpgradeValue [_workerList.iListIndex] + 1);
			
			_workerList.SetUpgradeInfo( WorkerManager.GetWorkerRealLevel(_workerList.iListIndex) );

			// The list index starts at 1, while _currentWorker starts at 0, hence the -1.
			_workerManager._currentWorker[_workerList.iListIndex - 1].SetWorkerSkin
				(WorkerManager.GetWorkerEvolutionLevel(_workerList.iListIndex),
				 WorkerManager.GetWorkerRealLevel(_workerList.iListIndex));
			
			// This keeps iWorkerIndex at evolution + 1, which Worker.Start reads back at
			// iWorkerIndex - 1.
			_workerManager._currentWorker[_workerList.iListIndex - 1].iWorkerIndex = 
				WorkerManager.GetWorkerEvolutionLevel(_workerList.iListIndex) + 1;
		} 
		else 
		{
			GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(103), "red");
		}
	}
}
