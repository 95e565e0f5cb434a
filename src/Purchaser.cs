/*
 * Sets up Unity IAP with eight consumable products and turns each completed purchase into a grant
 * of diamonds or gold. Start initialises the store once, and Unity IAP then calls OnInitialized,
 * whose controller and extension provider are kept in static fields that outlive this component.
 * UI buttons call the BuyConsumable methods, which go through BuyProductID. The store answers
 * through ProcessPurchase, which credits currency, logs an analytics event, shows a dialog and
 * plays a sound.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static, so a later Purchaser instance reuses a store that is already initialised.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// ProcessPurchase matches incoming purchases against these exact strings, using an ordinal
    /// comparison.
    /// </summary>
    public static string kProductIDConsumable1 = "gold2.99";
    public static string kProductIDConsumable2 = "gold9.99";
    public static string kProductIDConsumable3 = "gold24.99";
    public static string  kProductIDConsumable4 = "gold49.99";
    public static string  kProductIDConsumable5 = "gold1.99";
    public static string  kProductIDConsumable6 = "gold4.99";
    public static string  kProductIDConsumable7 = "gold14.99";
    public static string kProductIDConsumable8 = "gold89.99";     

    void Start()
    {
        // Skips setup when a controller is already stored from an earlier instance.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        // IsInitialized only turns true after OnInitialized has stored both objects.
        if (IsInitialized())
        {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(kProductIDConsumable1, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable2, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable3, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable4, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable5, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable6, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable7, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable8, ProductType.Consumable);
        // Initialisation is asynchronous; the result comes back to this object through
        // OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    /// <summary>
    /// One argument-free wrapper per product, so each can be bound directly to a button.
    /// </summary>
    public void BuyConsumable1()
    {
        BuyProductID(kProductIDConsumable1);
    }

    public void BuyConsumable2()
    {
        BuyProductID(kProductIDConsumable2);
    }
    public void BuyConsumable3()
    {
        BuyProductID(kProductIDConsumable3);
    }
    public void BuyConsumable4()
    {
        BuyProductID(kProductIDConsumable4);
    }
    public void BuyConsumable5()
    {
        BuyProductID(kProductIDConsumable5);
    }
    public void BuyConsumable6()
    {
        BuyProductID(kProductIDConsumable6);
    }
    public void BuyConsumable7()
    {
        BuyProductID(kProductIDConsumable7);
    }
    public void BuyConsumable8()
    {
        BuyProductID(kProductIDConsumable8);
    }
    /// <summary>
    /// Before initialisation, or for an unknown or unavailable ID, this only logs and buys nothing.
    /// Otherwise the outcome arrives later through ProcessPurchase or OnPurchaseFailed.
    /// </summary>
    public void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // A restore is only requested on iPhone and macOS players. Its callback only logs, and any
        // restored purchases come in through ProcessPurchase.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions((result) => {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {

    }
    void writeGA(string _values, int _quantity)
    {
        // Logs a "Purchase"/"Buy" event with the currency name as label and the granted amount as
        // value.
        GoogleAnalyticsV4.getInstance().LogEvent("Purchase", "Buy", _values, _quantity);
    }
    /// <summary>
    /// Maps the purchased ID to a grant: the first four products give 250, 1200, 4000 and 10000
    /// diamonds, and the last four give 9500, 20000, 55000 and 350000 gold. Each grant also counts
    /// toward the mission totals and needs the UIController, GoldDiamondController and AudioControl
    /// singletons to exist.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable1, StringComparison.Ordinal))
        {
            writeGA("DIAMOND", 250);
            UIController.ins.setDiamond(250); UIController.ins.addDiamondMission(250);
            GoldDiamondController.ins.showDialogBuyDiamond();
            AudioControl.ins.audiobuySuucess();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable2, StringComparison.Ordinal))
        {
            writeGA("DIAMOND", 1200);
            UIController.ins.setDiamond(1200); UIController.ins.addDiamondMission(1200);
            GoldDiamondController.ins.showDialogBuyDiamond();
            AudioControl.ins.audiobuySuucess();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable3, StringComparison.Ordinal))
        {
            writeGA("DIAMOND", 4000);
            UIController.ins.setDiamond(4000); UIController.ins.addDiamondMission(4000);
            GoldDiamondController.ins.showDialogBuyDiamond();
            AudioControl.ins.audiobuySuucess();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable4, StringComparison.Ordinal))
        {
            writeGA("DIAMOND", 10000);
            UIController.ins.setDiamond(10000); UIController.ins.addDiamondMission(10000);
            GoldDiamondController.ins.showDialogBuyDiamond();
            AudioControl.ins.audiobuySuucess();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable5, StringComparison.Ordinal))
        {
            writeGA("GOLD", 9500);
            UIController.ins.setGold(9500); UIController.ins.addGoldMission(9500);
            GoldDiamondController.ins.showDialogBuyGold();
            AudioControl.ins.audiobuySuucess();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable6, StringComparison.Ordinal))
        {
            writeGA("GOLD", 20000);
            UIController.ins.setGold(20000); UIController.ins.addGoldMission(20000);
            GoldDiamondController.ins.showDialogBuyGold();
            AudioControl.ins.audiobuySuucess();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable7, StringComparison.Ordinal))
        {
            writeGA("GOLD", 55000);
            UIController.ins.setGold(55000); UIController.ins.addGoldMission(55000);
            GoldDiamondController.ins.showDialogBuyGold();
            AudioControl.ins.audiobuySuucess();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable8, StringComparison.Ordinal))
        {
            writeGA("GOLD", 350000);
            UIController.ins.setGold(350000); UIController.ins.addGoldMission(350000);
            GoldDiamondController.ins.showDialogBuyGold();
            AudioControl.ins.audiobuySuucess();
        }
        // Complete is returned for every ID, including one that matched no branch and granted
        // nothing; Unity IAP then treats that purchase as finished.
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {

    }
}
