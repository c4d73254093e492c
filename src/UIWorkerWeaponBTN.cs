/*
 * Opens the weapon manager for this button's worker row. A click first copies the row's iListIndex
 * into iWorkerFlowIndex, then activates the manager's object.
 */
using UnityEngine;

public class UIWorkerWeaponBTN : MonoBehaviour
{
	public UIWorkerList _workerList;

	//===================================================================
	// Unity Functions.
	//===================================================================
	void OnClick()
	{
		SetClick ();
	}

	//===================================================================
	// Custom Functions.
	//===================================================================
	void SetClick()
	{
		_workerList._weaponManager.iWorkerFlowIndex = _workerList.iListIndex;
		_workerList._weaponManager.gameObject.SetActive (true);
	}
}
