using UnityEngine;

public class WorkerInfo : MonoBehaviour
{
	//===================================================================
	// Static Functions.
	//===================================================================
	public static int GetDamage(int _workerFlowIndex, int _workerIndex)
	{
 		int workerWeaponEvolutionLevel	= UIWeaponManager.GetWorkerWeaponEvolutionLevel(_workerFlowIndex);
		int workerWeaponRealLevel		= UIWeaponManager.GetWorkerWeaponRealLevel(_workerFlowIndex);
		
		// Damage is the base value plus the per-upgrade step times the worker's real level, plus
		// the weapon damage for its evolution level and real level.
		return WorkerManager.m_iWorkerDamage[_workerIndex - 1] + WorkerManager.m_iWorkerUpgradeDamage[_workerIndex - 1] * WorkerManager.GetWorkerRealLevel(_workerFlowIndex) + UIWeaponManager.GetWeaponDamage(workerWeaponEvolutionLevel, workerWeaponRealLevel);
	}

	/// <summary>
	/// HP uses only the base table; _workerFlowIndex does not change the result.
	/// </summary>
	public static int GetHP(int _workerFlowIndex, int _workerIndex)
	{
		return WorkerManager.m_iWorkerHp [_workerIndex - 1];
	}
}
