/*
 * Sells ore on click, credits the gold through Game.SetGold, then zeroes the sold ore with
 * OreManager.SetOre and refreshes the list row and the mine gauge.
 */
using UnityEngine;

public class UIOreSellBTN : MonoBehaviour
{
	public Game _game;

	public UIMineManager _uiMineManager;

	public MineManager _mineManager;

	public UIOreList _oreList;

	private void OnClick()
	{
		this.SetSell();
	}

	private void SetSell()
	{
		long lGold = 0L;
		// With no row assigned, the button sells each collected ore id from 1 to iCollectIndex
		// that is unlocked and holds ore; the sound and gauge update run once after the loop, even
		// if nothing sold.
		if (this._oreList == null)
		{
			for (int i = 0; i < this._mineManager.iCollectIndex; i++)
			{
				if (UIMineManager.m_iOreLockState[i + 1] <= 0)
				{
					int iOreCount = OreManager.m_iCurrentOre[i + 1];
					if (iOreCount > 0)
					{
						lGold = (long)(iOreCount * OreManager.l_OreSellPrice[i]);
						// Each ore type is credited separately; lGold is overwritten, not summed.
						this._game.SetGold(lGold);
						OreManager.SetOre(i + 1, 0);
						this._uiMineManager.UpdateOneMineList(i + 1, true);
					}
				}
			}
			Sound_Effect_Third.Instance.SOUNDPLAY_EFFECT("deduct_mileage");
			this._mineManager.UpdateMineGauge();
		}
		else
		{
			// A single-row button sells only its row's ore id and returns silently, with no sound,
			// when that ore is empty.
			if (OreManager.m_iCurrentOre[this._oreList.iOreIndx] <= 0)
			{
				return;
			}
			Sound_Effect_Third.Instance.SOUNDPLAY_EFFECT("deduct_mileage");
			lGold = (long)(OreManager.m_iCurrentOre[this._oreList.iOreIndx] * OreManager.l_OreSellPrice[this._oreList.iOreIndx - 1]);
			this._game.SetGold(lGold);
			OreManager.SetOre(this._oreList.iOreIndx, 0);
			this._uiMineManager.UpdateOneMineList(this._oreList.iOreIndx, true);
			this._mineManager.UpdateMineGauge();
		}
	}
}
