/*
 * Hires one worker per click. It checks the floor-based cap, checks and spends gold, raises the
 * shared worker count, unlocks the boss room once the count reaches its limit, updates the mission
 * and the worker list, then spawns the worker. WorkerManager's static count drives both the price
 * lookup and the slot where the new Worker is stored, so the order of these steps matters.
 */
using UnityEngine;

public class WorkerHireBTN : MonoBehaviour
{

	public int Index;
    public MineManager _mineManager;
    public WorkerManager _workerManager;
    public UIFloorManager _uiFloorManager;
    public Game _game;

	void OnClick()
	{
        SetHire();
	}

    void SetHire()
	{

        int currentIndex = WorkerManager.m_iWorkerCount;

        // The cap is 7 plus two per mine floor level; at level 2 the cap is 11, so once 11 workers
        // exist the click only shows a red toast.
        if (currentIndex >= 7 + UIMineManager.m_iMineFloorLevel * 2)
        {
            GlobalToast.Instance.ShowGlobalToast(121,
                             Cs_Localization_UITEXT.GetGameText(101),
                             "red");
            return;
        }

        // The price is looked up by the count before hiring, so the price table needs an entry for
        // every index below the cap.
        if (long.Parse(Global.MY_GOLD) >= WorkerManager.iWorkerBuyPrice[currentIndex])
        {
            _game.SetGold(-WorkerManager.iWorkerBuyPrice[currentIndex]);

            // The count must rise before MakeWorker runs, because MakeWorker uses the new count to
            // pick the worker's slot.
            WorkerManager.m_iWorkerCount++;
            WorkerManager.WORKER_COUNT = WorkerManager.m_iWorkerCount;


            // 보스방 
            if (WorkerManager.m_iWorkerCount >= Global.BOSS_OPEN_LIMIT)
            {
                // 최초 1회에만 처리
                if (UIManager._uiManager.g_BossLock.activeSelf)
                {
                    UIManager._uiManager._ContentsOpenToast.InitToast(1);
                }

                UIManager._uiManager.g_BossLock.SetActive(false);
            }

            _game._missionManager.SetMission05(WorkerManager.m_iWorkerCount); // 미션연결
			if(_game.g_StartHandPoint_WorkerHire.activeSelf)	{	_game.g_StartHandPoint_WorkerHire.SetActive(false);  		}


            _workerManager.SetWorkerList();

            MakeWorker(1);
			
			
			Sound_Effect.Instance.SOUNDPLAY_EFFECT("buyWk");

            GlobalToast.Instance.ShowGlobalToast(121,
                                Cs_Localization_UITEXT.GetGameText(102),
                                "green");
		}
        else
        {
            GlobalToast.Instance.ShowGlobalToast(121,
                                Cs_Localization_UITEXT.GetGameText(103),
                                "red");
        }
	}

    /// <summary>
    /// Spawns the prefab g_Worker[_index] under the floor mine at a fixed local position with unit
    /// scale. Stores its Worker in _currentWorker at count minus one, so a count of 1 fills slot 0.
    /// Must run after the count has been incremented.
    /// </summary>
    public void MakeWorker(int _index)
    {
       
        GameObject g_Object = (GameObject)Instantiate(_workerManager.g_Worker[_index]);
        g_Object.transform.parent = _mineManager.g_Floor_Mine.transform;
        g_Object.transform.localPosition = new Vector3(250f, -111f, 0.0f);

        g_Object.transform.localScale = Vector3.one;

        Worker _worker = g_Object.GetComponent<Worker>();
        _worker.iWorkerFlowIndex = WorkerManager.m_iWorkerCount;
        _workerManager._currentWorker[_worker.iWorkerFlowIndex - 1] = _worker;
    }
}
