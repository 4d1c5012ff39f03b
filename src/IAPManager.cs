using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Declares the attribute locally; the constructor ignores its type argument, so the attribute
/// carries no data.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute { public MonoPInvokeCallbackAttribute(Type type) { } }

// Deriving the IAPManager class from IStoreListener enables it to receive messages from Unity Purchasing.
public class IAPManager : MonoBehaviour, IStoreListener
{
    // General product identifiers for the consumable products.
    // Use these handles in the code to reference which product to purchase. Also use these values 
    // when defining the Product Identifiers on the store.
    public static string PRODUCT_250_COINS = "coin250";
    /// <summary>
    /// Each identifier must match the store's product identifier exactly, because ProcessPurchase
    /// compares them ordinally and so case-sensitively.
    /// </summary>
    public static string PRODUCT_3000_COINS = "coin3000";
    public static string PRODUCT_6000_COINS = "coin6000";
    public static string PRODUCT_13000_COINS = "coin13000";
    public static string PRODUCT_21000_COINS = "coin21000";
    public static string PRODUCT_37000_COINS = "coin37000";
    /// <summary>
    /// Both references are static, so they outlive this instance; a later instance's Start finds
    /// them set and skips initialization.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    /// <summary>
    /// Registering the same identifiers twice is avoided by the IsInitialized guard, since the
    /// references are only set in OnInitialized.
    /// </summary>
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell by way of its identifier.
        builder.AddProduct(PRODUCT_250_COINS, ProductType.Consumable);
        // Every product must be added here, or WithID cannot find it and BuyProductID only logs a
        // failure.
        builder.AddProduct(PRODUCT_3000_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_6000_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_13000_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_21000_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_37000_COINS, ProductType.Consumable);

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Both references are assigned together in OnInitialized, so checking both guards against a
    /// partial set-up.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Buy250Coins()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(PRODUCT_250_COINS);
    }
    public void Buy3000Coins()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(PRODUCT_3000_COINS);
    }
    public void Buy6000Coins()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(PRODUCT_6000_COINS);
    }
    public void Buy13000Coins()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(PRODUCT_13000_COINS);
    }
    public void Buy21000Coins()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(PRODUCT_21000_COINS);
    }
    public void Buy37000Coins()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(PRODUCT_37000_COINS);
    }

    /// <summary>
    /// Nothing is retried here; a call made before OnInitialized has run only logs and returns.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initialization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Recover the references and present a log message.
        Debug.Log("OnInitialized: PASS");
        // Assigning these makes IsInitialized true, which unlocks BuyProductID.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Coins are granted before Complete is returned, so the store treats the purchase as finished
    /// and will not deliver it again.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_250_COINS, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("You Just Purchased Product: '{0}'", args.purchasedProduct.definition.id));

            // GetInt returns 0 when COINS has never been saved, so a first purchase starts from
            // zero; for example, 3000 is stored after buying coin3000.
            int money = PlayerPrefs.GetInt("COINS");
            money += 250;
            PlayerPrefs.SetInt("COINS", money);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_3000_COINS, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("You Just Purchased Product: '{0}'", args.purchasedProduct.definition.id));

            int money = PlayerPrefs.GetInt("COINS");
            money += 3000;
            PlayerPrefs.SetInt("COINS", money);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_6000_COINS, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("You Just Purchased Product: '{0}'", args.purchasedProduct.definition.id));

            int money = PlayerPrefs.GetInt("COINS");
            money += 6000;
            PlayerPrefs.SetInt("COINS", money);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_13000_COINS, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("You Just Purchased Product: '{0}'", args.purchasedProduct.definition.id));

            int money = PlayerPrefs.GetInt("COINS");
            money += 13000;
            PlayerPrefs.SetInt("COINS", money);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_21000_COINS, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("You Just Purchased Product: '{0}'", args.purchasedProduct.definition.id));

            int money = PlayerPrefs.GetInt("COINS");
            money += 21000;
            PlayerPrefs.SetInt("COINS", money);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_37000_COINS, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("You Just Purchased Product: '{0}'", args.purchasedProduct.definition.id));

            int money = PlayerPrefs.GetInt("COINS");
            money += 37000;
            PlayerPrefs.SetInt("COINS", money);
        }
        else
        {
            // An unknown identifier grants nothing but still reaches the Complete return below, so
            // the store will not deliver it again.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }






        // Returned for every product, including unrecognized ones.
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Logs the store-specific identifier, which can differ from the general identifier used in the
    /// code.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
