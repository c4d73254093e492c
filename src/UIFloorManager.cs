/*
 * Holds static floor state (a worker total, the selected floor index and a shared
 * FloorLocalManager) and Inspector references to five label arrays, each created with ten slots.
 * OnEnable has an empty body, so enabling the object updates nothing.
 */
using UnityEngine;

public class UIFloorManager : MonoBehaviour 
{
	public static int m_iFloorWorkerTotalCNT;
	public static int m_iFloorSlectIndex;	//층선택 값.
	public static FloorLocalManager m_floorLocalManager;

	public WorkerManager _workerManager;

	public UILabel lbl_FloorWorkerTotalCNT;
	public UILabel[] lbl_WorkerUpgrade = new UILabel[10];
	public UILabel[] lbl_WorkerMoveSpeed = new UILabel[10];
	public UILabel[] lbl_WorkerCollectValue = new UILabel[10];
	public UILabel[] lbl_WorkerPrice = new UILabel[10];
	public UILabel[] lbl_WorkerCount = new UILabel[10];

	//===================================================================
	// Unity Functions.
	//===================================================================

	void OnEnable() 
	{
	}
}
