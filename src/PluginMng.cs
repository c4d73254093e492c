/*
 * Wraps Unity IAP and Unity Ads. InitializePurchasing registers every product id, the store calls
 * OnInitialized with the controller, and BuyProductID works only after that. A finished purchase
 * arrives in ProcessPurchase, which turns the id's position in S_Product_Name into a reward.
 * ShowRewardedVideo plays an ad, and HandleShowResult grants the reward chosen beforehand through
 * m_iRewardVideoType.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

/// <summary>
/// Store and rewarded-video singleton. S_Product_Name is in SystemPopupConfirm's order: crystals
/// 1..6, packages 01, 02, 11, 12, 13, no-ads.
/// </summary>
public class PluginMng : Singleton<PluginMng>, IStoreListener
{
    /// <summary>
    /// Static, so it is shared by every instance. It stays null until OnInitialized.
    /// </summary>
    private static IStoreController m_StoreController;

    public static string[] S_Product_Name = new string[12]
    { "gem_01", "gem_02", "gem_03", "gem_04", "gem_05", "gem_06", "package_01", "package_02", "package_11", "package_12", "package_13", "no_ads" };

    /// <summary> Crystals of S_Product_Name[0..5], as ButtonManager's popups show them. </summary>
    static int[] iGemValue = new int[6] { 90, 450, 1000, 3150, 5700, 12500 };

    /// <summary> 3 = boss entry (BossRemainTimeResetBTN): a watched video clears the cooldown. </summary>
    public static int m_iRewardVideoType = 0;

    public void InitializePurchasing()
    {
        // Once a controller exists, later calls do nothing.
        if (m_StoreController != null)
            return;

        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        for (int i = 0; i < S_Product_Name.Length; i++)
        {
            // Position 11, no_ads, is the only non-consumable. Reordering S_Product_Name would
            // move that flag and every reward in ProcessPurchase.
            builder.AddProduct(S_Product_Name[i], i == 11 ? ProductType.NonConsumable : ProductType.Consumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    public void BuyProductID(string productId)
    {
        // Until the store has called OnInitialized, purchases are refused with a red toast.
        if (m_StoreController == null)
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
            GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(78), "red");
            return;
        }
        m_StoreController.InitiatePurchase(productId);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Grants a paid product. Package 01 gives 1,000,000 gold and package 02 gives 100 evolution
    /// stones; packages 11..13 are the 30-minute buffs of texts 45..52, in order, 13 carrying the
    /// last two.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // The reward is picked by position, not by name. An id not in the array gives -1, matches
        // no branch, and is still reported Complete.
        int index = System.Array.IndexOf(S_Product_Name, args.purchasedProduct.definition.id);
        Game _game = Game._gameManager;

        // For example, gem_03 is index 2 and adds iGemValue[2] = 1000 crystals through SetJwel.
        if (index >= 0 && index < 6)
        {
            _game.SetJwel(iGemValue[index]);
        }
        else if (index == 6)
        {
            // Each package branch counts the purchase in its PACKAGE_BUY counter before granting
            // the reward.
            UIItemManager.PACKAGE_BUY_01++;
            _game.SetGold(1000000L);
            GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(105), "green");
        }
        else if (index == 7)
        {
            UIItemManager.PACKAGE_BUY_02++;
            _game.SetEvolSt(100);
            GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(106, "100"), "green");
        }
        else if (index == 8)
        {
            UIItemManager.PACKAGE_BUY_11++;
            // Buff time is added, not set: buying twice puts 30 + 30 = 60 on the counter before
            // the Game setter runs.
            UIItemManager.ITEM_MOVE_SPEEDUP += 30;
            _game.SetItemMoveSpeed();
            GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(107), "green");
        }
        else if (index == 9)
        {
            UIItemManager.PACKAGE_BUY_12++;
            UIItemManager.ITEM_COL_VALUEUP += 30;
            _game.SetItemColValueUp();
            GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(108), "green");
        }
        else if (index == 10)
        {
            UIItemManager.PACKAGE_BUY_13++;
            UIItemManager.ITEM_COL_SPEEDUP += 30;
            UIItemManager.ITEM_CHEERUP += 30;
            _game.SetItemColSpeedUp();
            _game.SetItemCheerUp();
            GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(109), "green");
        }
        else if (index == 11)
        {
            // No-ads only sets the flag to 1; unlike the packages, it shows no toast.
            UIItemManager.NO_ADS = 1;
        }

        // Every path returns Complete, so the store treats the purchase as finished once this
        // returns.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("OnPurchaseFailed: " + product.definition.id + ", " + failureReason);
        GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(78), "red");
    }

    public void ShowRewardedVideo()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            GlobalToast.Instance.ShowGlobalToast(121, Cs_Localization_UITEXT.GetGameText(78), "red");
        }
    }

    void HandleShowResult(ShowResult result)
    {
        // Only a fully watched video pays out, and only for type 3. Skipped or failed results and
        // other types change nothing, and m_iRewardVideoType is left as it was.
        if (result == ShowResult.Finished && m_iRewardVideoType == 3)
        {
            BossUIManager.iBossFightRemainTime = 0f;
        }
    }
}
