/*
 * Shows the recipe for the craft index in the static m_iSelectCraftIndex, which CraftSelect sets
 * before enabling the paper and which CraftBTN, CraftGuage and CraftFail_SuccessBTN read later.
 * The five static tables hold 20 entries each and are indexed with the craft index minus one, so
 * valid indexes run from 1 to 20.
 */
using UnityEngine;

public class CraftPaper : MonoBehaviour {

	public static int m_iSelectCraftIndex;
	public UILabel lbl_CraftTitle, lbl_matIcon01,lbl_matIcon02,lbl_CraftBTN_GoldPrice,lbl_CraftBTN_ProbValue;
	public UISprite sprite_matIcon01, sprite_matIcon02;

	public static long[] l_OreCraftCost = {3000,7500,27000,70500,138000,231400,466700,884000,1859000,3510000
		,6929000,13910000,24570000,46410000,87360000,157690000,275600000,503100000,931200000,1752000000};

	public static int[] iOreCraftNeedCount = {1000,2000,3000,4000,5000,6000,7000,8000,9000,10000
				,11000,12000,13000,14000,15000,16000,17000,18000,19000,20000};

	public static int[] iOreCraftNeedMat =  {1,5,10,10,10,15,15,15,15,15
		,20,20,20,20,20,25,25,25,25,25};

	public static int[] iCraftBTN_CashPrice = {30,50,70,100,130,160,200,240,280,330
		,380,430,490,550,610,680,750,830,910,990};

	public static int[] iOreCraftProbValue = {87,84,81,78,75,72,69,66,63,60
		,57,54,51,48,45,42,39,36,33,30};

	void OnEnable()
	{
		SetCraftPaper();
	}

	/// <summary>
	/// Worked example: for index 2 the paper shows a gold cost of 7,500, 2,000 of the first
	/// material, 5 craft items and a listed rate of 84%.
	/// </summary>
	private void SetCraftPaper()
	{

		lbl_CraftTitle.text = OreManager.str_OreTitle(m_iSelectCraftIndex)+" 제작서";
		sprite_matIcon01.spriteName = OreManager.GetOreSpriteName(m_iSelectCraftIndex);
		// The first material is the ore one index below the selected one, so index 1 names ore 0.
		lbl_matIcon01.text = OreManager.str_OreTitle(m_iSelectCraftIndex-1)+" "+Utility.SetComma(iOreCraftNeedCount[m_iSelectCraftIndex-1])+"개";
		sprite_matIcon02.spriteName = InvenManager.GetCraftItemSpriteName(m_iSelectCraftIndex);
		lbl_matIcon02.text = InvenManager.GetCraftItemName(m_iSelectCraftIndex)+" "+iOreCraftNeedMat[m_iSelectCraftIndex-1]+"개";
		lbl_CraftBTN_GoldPrice.text = Utility.SetComma(l_OreCraftCost[m_iSelectCraftIndex-1]);
		lbl_CraftBTN_ProbValue.text = "제작하기 ("+iOreCraftProbValue[m_iSelectCraftIndex-1]+"%)";
	}
}
