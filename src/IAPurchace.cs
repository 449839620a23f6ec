/*
 * Connects the game to Unity IAP for a single non-consumable product, FULL_VERSION. Start asks for
 * initialization, and OnInitialized later stores the store controller in static fields that
 * BuyProductID needs. ProcessPurchase is called by the store after a purchase: it turns the
 * purchase flag on, refreshes the purchase screen, saves, and fades back to the menu.
 * Configure_Start_Menu, Game_Controller and Sound_Manager are reached through GetComponent, so
 * they must share this GameObject.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class IAPurchace : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static, so the controller outlives this component and is shared by every instance; a
    /// non-null value stops Start from initializing again.
    /// </summary>
    private static IStoreController m_StoreController;

    private static IExtensionProvider m_StoreExtensionProvider;

    public static string FULL_VERSION = "fullversion";


    private void Start()
    {
        if (m_StoreController == null)
        {
            this.InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        if (this.IsInitialized())
        {
            return;
        }
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(FULL_VERSION, ProductType.NonConsumable);
        // Initialization finishes asynchronously, through OnInitialized or OnInitializeFailed;
        // until then BuyProductID only logs that it is not initialized.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyNonConsumable()
    {
        BuyProductID(FULL_VERSION);
    }
    private void BuyProductID(string productId)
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

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (string.Equals(args.purchasedProduct.definition.id, FULL_VERSION, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The flag is set before Set_Purchase_Text and Save_Current_Level so that both see it;
            // Save_Current_Level also clamps the level numbers as it writes.
            GetComponent<Configure_Start_Menu>().bol_Enable_Purchase = true;
            GetComponent<Game_Controller>().Set_Purchase_Text();
            GetComponent<Configure_Start_Menu>().Save_Current_Level();
            GetComponent<Sound_Manager>().Play_Sound("Button_Click_Menu");
            GetComponent<Game_Controller>().Switch_Screens(8);
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Complete is returned for both matched and unrecognized products, telling the store that
        // this purchase needs no further processing.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
