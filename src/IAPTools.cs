/*
 * Registers the Store table products with Unity IAP and keeps each delivered purchase in a pending
 * list until the server answers for it. Calls go Init, then OnInitialized from Unity IAP, then
 * BuyProductByID, then ProcessPurchase, which sends the receipt and leaves the transaction open,
 * then FinishPendingPurchase, which confirms it. Until OnInitialized has run there is no
 * controller, and buying does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using GSProto;

/// <summary>
/// 内购
/// Buys the top-up products (Store table) through Unity IAP. A paid purchase stays pending until
/// the server has checked its receipt (CMD_BUY_PRODUCT); ShopSystem then calls
/// FinishPendingPurchase with the server's answer. Product ids: the store form is
/// APP_ID + "." + the short form the tables use.
/// </summary>
public class IAPTools : LMMonoSignleton<IAPTools>, IStoreListener
{
    /// <summary>
    /// Null until Unity IAP calls OnInitialized; IsReady, BuyProductByID and FinishPendingPurchase
    /// all test it.
    /// </summary>
    private IStoreController mStoreController = null;
    /// <summary>
    /// Purchases delivered by ProcessPurchase whose receipts the server has not answered yet, with
    /// at most one entry per Product object.
    /// </summary>
    private List<Product> mPendingList = new List<Product>();

    /// <summary>
    /// Adds the prefix only when it is missing, so the call can be repeated: with APP_ID A, "gem1"
    /// and "A.gem1" both give "A.gem1".
    /// </summary>
    public static string productIDToStore(string strProductID)
    {
        string strPrefix = BuildSystemConfig.APP_ID + ".";
        if (strProductID.StartsWith(strPrefix))
        {
            return strProductID;
        }
        return strPrefix + strProductID;
    }

    /// <summary>
    /// The inverse of productIDToStore: "A.gem1" gives "gem1", and "gem1" stays as it is.
    /// </summary>
    public static string productIDToShort(string strProductID)
    {
        string strPrefix = BuildSystemConfig.APP_ID + ".";
        if (strProductID.StartsWith(strPrefix))
        {
            return strProductID.Substring(strPrefix.Length);
        }
        return strProductID;
    }

    public void Init()
    {
        // A second call after a successful initialization is ignored.
        if (mStoreController != null)
        {
            return;
        }
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        List<FenbeNex.StoreItem> storeList = LMMonoSignleton<ShopFactory>.GetInstance().GetAllStoreItemList();
        if (storeList != null)
        {
            for (int i = 0; i < storeList.Count; ++i)
            {
                builder.AddProduct(productIDToStore(storeList[i].mID), ProductType.Consumable);
            }
        }
        UnityPurchasing.Initialize(this, builder);
    }

    public bool IsReady()
    {
        return mStoreController != null;
    }

    public IStoreController GetStoreController()
    {
        return mStoreController;
    }

    public void BuyProductByID(string strProductID, string strPrice, string strName)
    {
        if (mStoreController == null)
        {
            return;
        }
        Debug.Log("BuyProduct " + strProductID + " " + strName + " " + strPrice);
        mStoreController.InitiatePurchase(productIDToStore(strProductID));
    }

    public bool PurchaseInProgress()
    {
        return mPendingList.Count > 0;
    }

    /// <summary>
    /// Sends the receipt of every pending purchase to the server.
    /// </summary>
    public void StartSendingBuyProductRequest()
    {
        for (int i = 0; i < mPendingList.Count; ++i)
        {
            SendBuyProductRequest(mPendingList[i]);
        }
    }

    private void SendBuyProductRequest(Product product)
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_BUY_PRODUCT;
        msg.csBuyProduct = new CMD_BUY_PRODUCT_CS();
        msg.csBuyProduct.strProductID = product.definition.id;
        msg.csBuyProduct.receiptdata = product.receipt;
        PBNetworkWrapper.SendData(msg);
    }

    /// <summary>
    /// The server has answered for the product: the purchase is closed in the store either way.
    /// </summary>
    public void FinishPendingPurchase(string strProductID, bool bOK)
    {
        string strShortID = productIDToShort(strProductID);
        // Both sides are compared in short form, so the server may answer with either form; each
        // call closes only the first match.
        Product product = mPendingList.Find(p => productIDToShort(p.definition.id) == strShortID);
        if (product == null)
        {
            // An answer for a product that is not pending is ignored.
            return;
        }
        mPendingList.Remove(product);
        if (mStoreController != null)
        {
            mStoreController.ConfirmPendingPurchase(product);
        }
        Debug.Log("FinishPendingPurchase " + strProductID + " " + bOK);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        mStoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.LogError("IAP init failed : " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        // The same Product can be delivered again while its receipt is unanswered; it is listed
        // once, but its receipt is sent each time.
        if (!mPendingList.Contains(e.purchasedProduct))
        {
            mPendingList.Add(e.purchasedProduct);
        }
        SendBuyProductRequest(e.purchasedProduct);
        // Pending keeps the transaction open in the store until ConfirmPendingPurchase, so it is
        // not closed before the server has checked the receipt.
        return PurchaseProcessingResult.Pending;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log("Purchase failed : " + (product != null ? product.definition.id : string.Empty) + " " + reason);
        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_NOPAY_TIP), null, 3.0f, TipsType.Warn);
    }
}
