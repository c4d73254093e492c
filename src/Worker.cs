/*
 * Drives one worker each frame from Update. In mine mode, iWorkerStep cycles 0→1→2→0: the worker
 * walks left to x ≤ -225, works for a time in PlayWork, which chips the current ore's durability
 * and may raise speed notices, then walks right past x 255 and deposits ore in FillOre. In boss
 * mode it runs right past x 155, attacks, tweens back and loses HP through SetDamage until SetDie.
 * Speed and yield come from WorkerManager tables, scaled by item flags, artifact values and the
 * touch multiplier fTouchSpeedCRT. Only one pose object in g_WorkerMotion is shown at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;

public class Worker : MonoBehaviour 
{
	/// <summary>
	/// These are pose objects. In mine mode they are indexed by iWorkerStep (0 walking out, 1
	/// working, 2 walking back); 3 is shown on clear or death and 4 during boss mode. Every slot
	/// must be assigned, because MotionAllHide touches all of them.
	/// </summary>
	public UnityEngine.GameObject[] g_WorkerMotion = new UnityEngine.GameObject[5];

	public GameObject g_NoticeSpeedUp;
	public GameObject g_NoticeSpeedDown;

	public GameObject g_Effect_SpeedUp;
	public GameObject g_Effect_SpeedDown;

	public Transform t_Worker;

	public int iWorkerIndex;
	public int iWorkerFlowIndex;

	public float fWorkTime;

	/// <summary>
	/// This is read at iWorkerIndex - 1, so iWorkerIndex must be at least 1 when Start runs.
	/// </summary>
	int iStartWorkerMoveSpeed;
	/// <summary>
	/// Start schedules DestroyWorker whenever this is nonzero. The speed and collect getters and
	/// PlayWork treat only positive values as a timed worker.
	/// </summary>
	public float DestroyTime;

	/// <summary>
	/// Move-speed multiplier: 1 is normal, 1.55 or more after a speed-up, and 0.42 after a
	/// slow-down.
	/// </summary>
	public float fTouchSpeedCRT = 1.0f;

	public FloorLocalManager _floorLocalManager;
	public WorkerSprite _workerSprite;
	public WorkerInfo _workerInfo;
	Game _gameManager;
	GameObject g_GameManager;

	public int iWorkerStep;

	void Start()
	{
		// The scene must contain an object named GameManager with a Game component, or the next
		// line throws.
		g_GameManager = GameObject.Find("GameManager");
		_gameManager = g_GameManager.GetComponent<Game>();
		
		iWorkerStep = 0;
		MotionAllHide();
		g_WorkerMotion [iWorkerStep].SetActive (true);
		// The parent object must carry a FloorLocalManager, because FillOre spawns its labels from
		// that manager's pool.
		_floorLocalManager = this.gameObject.transform.parent.gameObject.GetComponent <FloorLocalManager>();

		if(DestroyTime != 0)
		{
			StartCoroutine(DestroyWorker());
		}

		iStartWorkerMoveSpeed = WorkerManager.iWorkerMoveSpeed[iWorkerIndex - 1];
	}

	public void SetWorkerWorking()
	{
		iWorkerStep = 0;
		MotionAllHide();
		g_WorkerMotion [iWorkerStep].SetActive (true);
	}

	/// <summary>
	/// After DestroyTime seconds this destroys whatever Game.g_TreasureBoxWorker refers to at that
	/// moment.
	/// </summary>
	IEnumerator DestroyWorker()
	{
		yield return new WaitForSeconds(DestroyTime);
		if(_gameManager.g_TreasureBoxWorker != null)
		{
			Destroy(_gameManager.g_TreasureBoxWorker);
		}
	}

	void Update ()
	{
		WorkerMove ();
	}

	public Transform _transform;

	/// <summary>
	/// The coroutine is started by name so that the named StopCoroutine can cancel a running one. A
	/// second touch therefore restarts the full duration instead of stacking two timers.
	/// </summary>
	public void SetTouchSpeedUp()
	{
		StopCoroutine ("_setTouchSpeedUp");
		StartCoroutine ("_setTouchSpeedUp");
	}

	IEnumerator _setTouchSpeedUp()
	{
		float fIncreaseValue = 0.0f;
		float fDefaultSpeedUpTime = 5.0f;

		fIncreaseValue = 1.55f;
		if (UIArtifactManager.m_fArtifactAbilityValue [6] > 0)
		{
			// Artifact 6 raises the boost by a percentage. For example, a value of 20 gives 1.55 +
			// 1.55 × 0.2 = 1.86.
			fIncreaseValue = 1.55f + ((fIncreaseValue) * (UIArtifactManager.m_fArtifactAbilityValue [6] * 0.01f));
		}

		fTouchSpeedCRT = fIncreaseValue;
		g_Effect_SpeedUp.SetActive (false);
		g_Effect_SpeedUp.SetActive (true);

		if(UIArtifactManager.m_fArtifactAbilityValue[7] > 0)
		{
			// Artifact 7 adds whole seconds; a value of 3 makes the boost last 8 s.
			fDefaultSpeedUpTime += UIArtifactManager.m_fArtifactAbilityValue[7];
		}

		yield return new WaitForSeconds (fDefaultSpeedUpTime);
		// The reset also clears a slow-down set in between.
		fTouchSpeedCRT = 1.0f;
	}

	public void SetTouchSpeedDown()
	{
		// There is no timer here; 0.42 stays until another call changes fTouchSpeedCRT.
		fTouchSpeedCRT = 0.42f;
	}

	/// <summary>
	/// Speed is the table base plus the per-level increment times the real level, multiplied by the
	/// touch multiplier, then by 1.42 with the speed item, and capped at 1100. For example, base
	/// 200, increment 10 and level 5 give 250; with a 1.55 boost that is 387.5, and with the item
	/// 550.25.
	/// </summary>
	public float GetWorkerMoveSpeed()
	{
		if (DestroyTime <= 0) 
		{
			float fResultSpeed = 0;

			int iEvolIndex = WorkerManager.GetWorkerEvolutionLevel(iWorkerFlowIndex);

			fResultSpeed = WorkerManager.iWorkerMoveSpeed[iEvolIndex] + (WorkerManager.IncleaseMoveSpeed[iEvolIndex] * WorkerManager.GetWorkerRealLevel(iWorkerFlowIndex));
			float fConvResultSpeed = 0;
			if( UIItemManager.temp_ItemMoveSpeedUp > 0 )
			{
				fConvResultSpeed = (fResultSpeed * fTouchSpeedCRT) * 1.42f;
			}
			else
			{
				fConvResultSpeed = (fResultSpeed * fTouchSpeedCRT);
			}

			if(fConvResultSpeed >= 1100)
			{
				fConvResultSpeed = 1100;
			}

			return fConvResultSpeed;
		} 
		else 
		{
			float fResultSpeed = 0;
			// Timed workers use fixed entry 7 and skip levels, the multiplier, the item and the
			// cap.
			fResultSpeed = WorkerManager.iWorkerMoveSpeed[7];

			return( fResultSpeed );
		}
	}

	/// <summary>
	/// Yield is the table base plus the increment times the real level, doubled while the collect
	/// item is active, with no cap. For example, 8 + 2 × 3 = 14, or 28 with the item.
	/// </summary>
	public int GetWorkerCollectValue()
	{
		if (DestroyTime <= 0) 
		{
			int iResultValue = 0;

			int iEvolIndex = WorkerManager.GetWorkerEvolutionLevel(iWorkerFlowIndex);
			iResultValue = WorkerManager.iWorkerCollectValue[iEvolIndex] + (WorkerManager.IncleaseCollectValue[iEvolIndex] * WorkerManager.GetWorkerRealLevel(iWorkerFlowIndex));
			int iConvResultValue = 0;

			if( UIItemManager.temp_ItemColValueUp > 0 )
			{
				iConvResultValue = iResultValue + (iResultValue);
			}
			else
			{
				iConvResultValue = iResultValue;
			}

			return iConvResultValue;
		} 
		else 
		{
			int iResultValue = 0;
			iResultValue = WorkerManager.iWorkerCollectValue[7];

			return( iResultValue );
		}
	}

	void WorkerMove()
	{
		if (_gameManager._gameType == Game.GameType.MINE)
		{
			if (iWorkerStep == 0)
			{
				// Speed is in local units per second, because it is scaled by deltaTime.
				t_Worker.localPosition -= new Vector3 (GetWorkerMoveSpeed () * Time.deltaTime, 
				                                      0.0f,
				                                      0.0f);
				if (t_Worker.localPosition.x <= -225.0f)
				{
					// Step 1 has no movement branch, so the worker stands still and this block
					// does not start PlayWork again until PlayWork sets step 2.
					iWorkerStep = 1;
					
					if (g_WorkerMotion [iWorkerStep].activeSelf == false) 
					{
						MotionAllHide ();
						g_WorkerMotion [iWorkerStep].SetActive (true);
					}
					
					StartCoroutine (PlayWork (fWorkTime));
				}
			}
			
			if(iWorkerStep == 2)
			{
				t_Worker.localPosition += new Vector3 (GetWorkerMoveSpeed () * Time.deltaTime, 
				                                      0.0f,
				                                      0.0f);
				if(t_Worker.localPosition.x > 255.0f)
				{
					iWorkerStep = 0;
					
					if (g_WorkerMotion [iWorkerStep].activeSelf == false) 
					{
						MotionAllHide ();
						g_WorkerMotion [iWorkerStep].SetActive (true);
					}
					
					// Ore is credited only when the walk back finishes.
					FillOre();
				}
			}
		}
		else if (_gameManager._gameType == Game.GameType.BOSS)
		{
			// A dead worker stays frozen in its death pose for the rest of the boss fight.
			if(bWorkerDie == true)
			{
				return;
			}
			
			if (g_WorkerMotion [4].activeSelf == false) 
			{
				MotionAllHide ();
				g_WorkerMotion [4].SetActive (true);
			}
			
			// The worker advances and attacks only while the boss is in BATTLE.
			if(_gameManager._bossManager.e_bossState == BossManager.E_BossState.BATTLE)
			{
				if(iWorkerStep == 0)
				{
					t_Worker.localPosition += new Vector3 (210.0f * Time.deltaTime, 
					                                      0.0f,
					                                      0.0f);
					if(t_Worker.localPosition.x > 155.0f)
					{
						// Step 4 stops further movement until BossAttackComplete sets the step
						// back to 0.
						iWorkerStep = 4;
						
						if (g_WorkerMotion [iWorkerStep].activeSelf == false) 
						{
							MotionAllHide ();
							g_WorkerMotion [iWorkerStep].SetActive (true);
						}
						
						float fRotateValue = -180.0f;
						float fMoveXValue = 90.0f;
						float fMoveYValue = -111.0f;

						int iIsCri = 0;
						
						// BOSS ATTACK
						int iEvolLevel = UIWeaponManager.GetWorkerWeaponEvolutionLevel(iWorkerFlowIndex);

						// The crit chance is indexed by weapon evolution; artifact 10 adds
						// percentage points, truncated to an int.
						int iPro = UIWeaponManager.GetWeaponCriProb[iEvolLevel];

						if (UIArtifactManager.m_fArtifactAbilityValue [10] > 0)
						{
							iPro = (int)(iPro + UIArtifactManager.m_fArtifactAbilityValue [10]);
						}

						if (Utility.bProbability (iPro) == true) 
						{
							iIsCri = 1;
						}

						// Only when BossHit returns false does the worker lose HP through
						// SetDamage. If that hit kills it, the tween uses a steeper rotation and a
						// different landing point.
						if(_gameManager._bossManager.BossHit(iCurrentDamage , iIsCri) == false)
						{
							if(SetDamage() == true)
							{
								fRotateValue = -255.0f;
								fMoveXValue = 30.0f;
								fMoveYValue = -135.0f;
							}
						}
						
						// The rotation tween below is relative (true), so resetting the angles
						// first makes every swing start the same way; the position tween is
						// absolute (false).
						_transform.localEulerAngles = new Vector3(0.0f,180.0f,180.0f);
						
						HOTween.To (_transform, 0.35f, new TweenParms ().Prop ("localPosition", 
						                                                         new Vector3 (fMoveXValue + UnityEngine.Random.Range(-70.5f, 8.55f),
						                                                                      fMoveYValue,
						                                                                      0.0f), 
						                                                         false).Ease (EaseType.EaseOutSine)
						           .Prop ("rotation", new Vector3 (0.0f, 0.0f, fRotateValue), true)
						           .OnStepComplete (BossAttackComplete));
						
					}
				}
			}
			else
			{
				if(_gameManager._bossManager.e_bossState == BossManager.E_BossState.CLEAR)
				{
					if (g_WorkerMotion[3].activeSelf == false) 
					{
						MotionAllHide ();
						g_WorkerMotion[3].SetActive(true);
					}
				}
			}
		}
	}

	void BossAttackComplete()
	{
		// The reset to step 0 goes through a zero-second wait, so it happens on a later frame than
		// the tween callback.
		StartCoroutine (_BossAttackComplete());
	}

	IEnumerator _BossAttackComplete()
	{
		yield return new WaitForSeconds(0.0f);
		iWorkerStep = 0;
	}

	/// <summary>
	/// This must run before a boss fight. Otherwise HP is 0, and the first SetDamage takes it to -1
	/// and kills the worker at once.
	/// </summary>
	public void SetWorkerBossInit()
	{
		iWorkerStep = 0;

		bWorkerDie = false;

		iCurrentDamage = WorkerInfo.GetDamage (iWorkerFlowIndex, iWorkerIndex);
		iCurrentHP = WorkerInfo.GetHP (iWorkerFlowIndex, iWorkerIndex);
	}

	int iCurrentDamage;
	int iCurrentHP;
	bool bWorkerDie = false;

	/// <summary>
	/// Returns true only when this hit killed the worker. Artifact 9 gives a percent chance to skip
	/// the hit, showing a label without losing HP.
	/// </summary>
	public bool SetDamage()
	{
		if (UIArtifactManager.m_fArtifactAbilityValue [9] > 0) 
		{
			if (Utility.bProbability((int)(UIArtifactManager.m_fArtifactAbilityValue [9])) == true)
			{
				_gameManager._poolWorkerText.ObjectMake_LABEL_IMAGE (new Vector3 (-76.0f, -55.0f, 0.0f), Cs_Localization_UITEXT.GetGameText (246), "yellow", "yellow");
				return false;
			}
		}

		iCurrentHP -= 1;

		if (iCurrentHP <= 0)
		{
			iCurrentHP = 0;
			SetDie();

			return true;
		}

		return false;
	}

	void SetDie()
	{
		bWorkerDie = true;

		if (g_WorkerMotion [3].activeSelf == false) 
		{
			MotionAllHide ();
			g_WorkerMotion [3].SetActive (true);
		}

		// The alive count is shared by all workers; the death that brings it to 0 or below calls
		// BossFail.
		WorkerManager.m_iBossAliveCount -= 1;

		if (WorkerManager.m_iBossAliveCount <= 0) 
		{
			_gameManager._bossManager.BossFail ();
		}
	}

	/// <summary>
	/// Body parts follow the evolution level, and the pickaxe follows the upgrade level. The left
	/// and right arms and legs share the same setter.
	/// </summary>
	public void SetWorkerSkin(int _workerEvolution, int _workerUpgrade)
	{
		for(int i = 0; i < _workerSprite.sprite_head.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_HEAD(_workerEvolution, _workerSprite.sprite_head[i]);
		}

		for(int i = 0; i < _workerSprite.sprite_body.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_BODY(_workerEvolution, _workerSprite.sprite_body[i]);
		}

		for(int i = 0; i < _workerSprite.sprite_body2.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_BODY2(_workerEvolution, _workerSprite.sprite_body2[i]);
		}

		for(int i = 0; i < _workerSprite.sprite_armLeft.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_ARM(_workerEvolution, _workerSprite.sprite_armLeft[i]);
		}
		for(int i = 0; i < _workerSprite.sprite_armRight.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_ARM(_workerEvolution, _workerSprite.sprite_armRight[i]);
		}

		for(int i = 0; i < _workerSprite.sprite_legLeft.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_LEG(_workerEvolution, _workerSprite.sprite_legLeft[i]);
		}
		for(int i = 0; i < _workerSprite.sprite_legRight.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_LEG(_workerEvolution, _workerSprite.sprite_legRight[i]);
		}

		for(int i = 0; i < _workerSprite.sprite_pickaxe.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_PICKAXE(_workerUpgrade, _workerSprite.sprite_pickaxe[i]);
		}
	}

	public void SetWorkerWeaponSkin(int _weaponEvolution)
	{
		for(int i = 0; i < _workerSprite.sprite_sword.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_SWORD(_weaponEvolution, _workerSprite.sprite_sword[i]);
		}
	}

	public void SetWorkerPickaxeSkin(int _workerUpgrade)
	{
		for(int i = 0; i < _workerSprite.sprite_pickaxe.Length; i++)
		{
			WorkerSprite.SetWorkerSpriteName_PICKAXE(_workerUpgrade, _workerSprite.sprite_pickaxe[i]);
		}
		
	}

	IEnumerator pickSound(float _workTime)
	{
		// Plays cnt + 1 ticks, 0.6 s apart, after 0.25 s. For example, 2.0 s of work gives cnt 3,
		// so ticks fall at 0.25, 0.85, 1.45 and 2.05 s.
		int cnt = (int)(_workTime / 0.6f);

		yield return new WaitForSeconds(0.25f);

		for(var i = 0 ; i < cnt + 1; i++) {
			// A value of 0 to 6 plays a sound only on 0, 2 or 3, so each tick has a 3 in 7 chance.
			var RandValue = Random.Range(0, 7);
			if(RandValue == 0) 
			{
				Sound_Effect_Second.Instance.SOUNDPLAY_EFFECT("Pickaxe_01");
			} else if(RandValue == 2) {
				Sound_Effect_Second.Instance.SOUNDPLAY_EFFECT("Pickaxe_02");
			} else if(RandValue == 3) {
				Sound_Effect_Second.Instance.SOUNDPLAY_EFFECT("Pickaxe_05");
			}

			yield return new WaitForSeconds(0.6f);
		}
	}

	IEnumerator PlayWork (float _workTime)
	{
		float temWorkTime = 0.0f;		
		if( UIItemManager.temp_ItemColSpeedUp >= 1 )
		{
			// The item shortens work, so 3.5 s becomes 2 s.
			temWorkTime = _workTime / 1.75f;
		}
		else
		{
			temWorkTime = _workTime;
		}

		StartCoroutine(pickSound(temWorkTime));

		yield return new WaitForSeconds (temWorkTime);

		iWorkerStep = 2;
		
		MotionAllHide ();
		g_WorkerMotion [iWorkerStep].SetActive (true);

		// The notice chance is 22%, rising to 43% with fewer than 5 workers and falling to 12%
		// with 9 or more.
		int Prob = 22;
		if(WorkerManager.m_iWorkerCount < 5)
		{
			Prob = 43;
		}

		if(WorkerManager.m_iWorkerCount >= 9)
		{
			Prob = 12;
		}

		if (Utility.bProbability (Prob) == true) 
		{
			// A new notice appears only when neither is already showing, and never for a timed
			// worker.
			if (g_NoticeSpeedDown.activeSelf == false && g_NoticeSpeedUp.activeSelf == false) 
			{
				if(this.DestroyTime <= 0)
				{
					int iIsGood = UnityEngine.Random.Range(0, 6);
					// There is a 1 in 6 chance of a slow-down notice, unless the cheer item is
					// active, which always gives a speed-up notice.
					if(iIsGood == 0 && UIItemManager.temp_ItemCheerUp <= 0)
					{
						g_NoticeSpeedDown.SetActive(true);
					}
					else
					{
						g_NoticeSpeedUp.SetActive(true);

						if(UIArtifactManager.m_fArtifactAbilityValue[5] > 0)
						{
							// The artifact 5 chance applies the speed-up at once and hides the
							// notice.
							if (Utility.bProbability((int)UIArtifactManager.m_fArtifactAbilityValue[5]) == true)
							{
								g_NoticeSpeedUp.SetActive(false);
								
								Sound_Effect_Second.Instance.SOUNDPLAY_EFFECT("puu37");
								
								SetTouchSpeedUp();
							}
						}
					}
				}
			}
		}


		int iDecreaseOreHP = 0;
		iDecreaseOreHP = GetWorkerCollectValue ();
		if (UIArtifactManager.m_fArtifactAbilityValue [3] > 0) 
		{
			if (Utility.bProbability((int)UIArtifactManager.m_fArtifactAbilityValue [3]) == true)
			{
				// The artifact 3 chance doubles the damage to the ore's durability.
				iDecreaseOreHP = GetWorkerCollectValue () * 2;
			}
		}
		_gameManager._mineManager.DecreaseOreDuration (iDecreaseOreHP);
	}

	void FillOre()
	{
		int OreTotalCount = 0;
		long tempValue = 0;

		// Copies ore slots 1 and up into the UI counts and totals them for the capacity check.
		for (int i = 0; i < UIMineManager.iOreCount.Length; i++) 
		{
			UIMineManager.iOreCount[i] = OreManager.m_iCurrentOre[1 + i];
			OreTotalCount += UIMineManager.iOreCount[i];
		}

		int iWorkerValue = 0;
		iWorkerValue = GetWorkerCollectValue ();
		if (UIArtifactManager.m_fArtifactAbilityValue [2] > 0) 
		{
			if (Utility.bProbability((int)UIArtifactManager.m_fArtifactAbilityValue [2]) == true)
			{
				iWorkerValue = GetWorkerCollectValue () * 2;
			}	
		}

		// When storage is full, a red label shows the would-be gain, but no ore is added.
		if(UIMineManager.GetMaxLoageValue(UIMineManager.m_iLoadAgeLevel) <= OreTotalCount)
		{
			_floorLocalManager.pool_OreFill.ObjectMake_LABEL_IMAGE ("+"+ iWorkerValue, 
				OreManager.GetOreSpriteName(_gameManager._mineManager.iCollectIndex), "red");
			return;
		}
		else
		{
			_floorLocalManager.pool_OreFill.ObjectMake_LABEL_IMAGE ("+"+ iWorkerValue, 
				OreManager.GetOreSpriteName(_gameManager._mineManager.iCollectIndex), "white");
			
			int iSubProbOreIndex = 0;
			if(_gameManager._mineManager.iCollectIndex >= 2)
			{
				// Picks a random lower ore slot from 1 to iCollectIndex - 1, since the upper bound
				// of an int Range is exclusive.
				iSubProbOreIndex = UnityEngine.Random.Range(1, _gameManager._mineManager.iCollectIndex);
				
				float f_CollectValue = 0;
				
				f_CollectValue = 0.3f;
				if(UIArtifactManager.m_fArtifactAbilityValue[4] > 0)
				{
					f_CollectValue = 0.3f + (UIArtifactManager.m_fArtifactAbilityValue[4] * 0.01f);
				}
				
				// For example, a yield of 14 and a factor of 0.3 give (int)4.2 = 4, so the bonus
				// is 1 to 3.
				int iSubOreValue = UnityEngine.Random.Range(1, (int)(GetWorkerCollectValue() * f_CollectValue));
				if(iSubOreValue > 0)
				{
					OreManager.SetOre(iSubProbOreIndex, OreManager.m_iCurrentOre[iSubProbOreIndex] + iSubOreValue);
				}

				// ore auto sell
				if (UIMineManager.m_iOreAutoSellState [iSubProbOreIndex] == 1) 
				{
					// Auto-sell converts the whole stock of that ore to gold and zeroes it. The
					// price table is read at index - 1, while ore slots start at 1.
					tempValue = OreManager.m_iCurrentOre [iSubProbOreIndex] * OreManager.l_OreSellPrice [iSubProbOreIndex - 1];
					_gameManager.SetGold (tempValue);
					OreManager.SetOre (iSubProbOreIndex, 0);
				}
				
				StartCoroutine(showOreGetLabel(0.2f, iSubProbOreIndex ,iSubOreValue));
			}
			
			OreManager.SetOre (_gameManager._mineManager.iCollectIndex, OreManager.m_iCurrentOre [_gameManager._mineManager.iCollectIndex] + iWorkerValue);
			
			// ore auto sell
			if (UIMineManager.m_iOreAutoSellState [_gameManager._mineManager.iCollectIndex] == 1) 
			{
				tempValue = OreManager.m_iCurrentOre [_gameManager._mineManager.iCollectIndex] * OreManager.l_OreSellPrice [_gameManager._mineManager.iCollectIndex - 1];
				_gameManager.SetGold (tempValue);
				OreManager.SetOre (_gameManager._mineManager.iCollectIndex, 0);
			}
			
			int iChariRand = Random.Range(0,3);
			if(iChariRand == 0)
			{
				Sound_Effect_Four.Instance.SOUNDPLAY_EFFECT("chari06_b");
			}
		
			_gameManager._mineManager.UpdateMineGauge ();
			
			// When iCollectIndex is below 2, iSubProbOreIndex is still 0, so row 0 is refreshed.
			_gameManager._uiMineManager.UpdateOneMineList (iSubProbOreIndex, false);
			_gameManager._uiMineManager.UpdateOneMineList (_gameManager._mineManager.iCollectIndex, true);
		}
	}

	IEnumerator showOreGetLabel(float _delay, int _oreIndex, int _oreValue)
	{
		yield return new WaitForSeconds (_delay);

		_floorLocalManager.pool_OreFill.ObjectMake_LABEL_IMAGE ("+"+ _oreValue, OreManager.GetOreSpriteName(_oreIndex), "white");
	}

	/// <summary>
	/// Hides every pose so the caller can show exactly one.
	/// </summary>
	void MotionAllHide()
	{
		for(int i = 0; i < g_WorkerMotion.Length; i++)
		{
			g_WorkerMotion[i].SetActive(false);
		}
	}
}
