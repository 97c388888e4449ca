/*
 * Registers ten consumable products with Unity Purchasing and credits diamonds or coins when a
 * purchase completes. The store controller and extension provider are static, so once one instance
 * is initialized, later instances skip initialization. Each Buy method routes to BuyProductID,
 * which starts a purchase only after initialization succeeded; the store then reports back through
 * ProcessPurchase or OnPurchaseFailed. ProcessPurchase adds a fixed amount per product id to both
 * the spendable balance and the lifetime total.
 */
using System;
using UnityEngine;

using UnityEngine.Purchasing;

public class IAPPurchaser : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// Stays null until OnInitialized runs; IsInitialized needs both fields set.
	/// </summary>
	private static IStoreController m_StoreController;
	private static IExtensionProvider m_StoreExtensionProvider;

	/// <summary>
	/// InitializePurchasing registers whatever these ids hold when it runs, and ProcessPurchase
	/// matches against their values at purchase time, so changes must happen before initialization.
	/// </summary>
	public static string productGemsAmount1 = "101";
    public static string productGemsAmount2 = "102";
    public static string productGemsAmount3 = "103";
    public static string productGemsAmount4 = "104";
    public static string productGemsAmount5 = "105";
    public static string productCoinsAmount1 = "201";
	public static string productCoinsAmount2 = "202";
	public static string productCoinsAmount3 = "203";
	public static string productCoinsAmount4 = "204";
	public static string productCoinsAmount5 = "205";


	void Start()
	{
		// Only the first instance to start with no stored controller begins initialization; if it
		// failed, a later instance tries again.
		if (m_StoreController == null) { 
			InitializePurchasing(); 
		}
	}

	public void InitializePurchasing()
	{
		if (IsInitialized()) {
			return;
		}

		// Initialization is asynchronous; the outcome arrives in OnInitialized or
		// OnInitializeFailed, and purchases made before then log a failure and do nothing.
		var builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());

		builder.AddProduct (productGemsAmount1, ProductType.Consumable);
		builder.AddProduct (productGemsAmount2, ProductType.Consumable);
		builder.AddProduct (productGemsAmount3, ProductType.Consumable);
		builder.AddProduct (productGemsAmount4, ProductType.Consumable);
		builder.AddProduct (productGemsAmount5, ProductType.Consumable);
		builder.AddProduct (productCoinsAmount1, ProductType.Consumable);
		builder.AddProduct (productCoinsAmount2, ProductType.Consumable);
		builder.AddProduct (productCoinsAmount3, ProductType.Consumable);
		builder.AddProduct (productCoinsAmount4, ProductType.Consumable);
		builder.AddProduct (productCoinsAmount5, ProductType.Consumable);

		UnityPurchasing.Initialize (this, builder);
	}


	private bool IsInitialized()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

    public void BuyGemsAmount1()
    {
        BuyProductID(productGemsAmount1);
    }

    public void BuyGemsAmount2()
    {
        BuyProductID(productGemsAmount2);
    }

    public void BuyGemsAmount3()
    {
        BuyProductID(productGemsAmount3);
    }

    public void BuyGemsAmount4()
    {
        BuyProductID(productGemsAmount4);
    }

    public void BuyGemsAmount5()
    {
        BuyProductID(productGemsAmount5);
    }




    public void BuyCoinsAmount1()
    {
		BuyProductID(productCoinsAmount1);
	}

	public void BuyCoinsAmount2()
	{
		BuyProductID(productCoinsAmount2);
	}

	public void BuyCoinsAmount3()
	{
		BuyProductID(productCoinsAmount3);
	}

	public void BuyCoinsAmount4()
	{
		BuyProductID(productCoinsAmount4);
	}

	public void BuyCoinsAmount5()
	{
		BuyProductID(productCoinsAmount5);
	}




	/// <summary>
	/// A product must be registered and marked available to purchase; otherwise only a log line is
	/// written, and no purchase or failure callback follows.
	/// </summary>
	void BuyProductID(string productId)
	{
		if (IsInitialized())
		{
			Product product = m_StoreController.products.WithID(productId);

			if (product != null && product.availableToPurchase)
			{
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				// Completion is reported later through ProcessPurchase on success or
				// OnPurchaseFailed on failure.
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

		// Storing these makes IsInitialized true for every instance from now on.
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;
	}


	public void OnInitializeFailed(InitializationFailureReason error)
	{
		// Both fields stay null, so every Buy call logs "Not initialized" until
		// InitializePurchasing succeeds.
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}


	/// <summary>
	/// Ids are compared ordinally, so only an exact, case-sensitive match credits anything. Diamond
	/// packs add 50, 150, 500, 1500 or 5000, and coin packs add 15000, 50000, 150000, 500000 or
	/// 1500000. Each amount goes to both the balance and its lifetime total.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
        if (String.Equals(args.purchasedProduct.definition.id, productGemsAmount1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveManager.instance.SetDiamonds(SaveManager.instance.GetDiamonds() + 50);
            SaveManager.instance.SetTotalDiamonds(SaveManager.instance.GetTotalDiamonds() + 50);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, productGemsAmount2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveManager.instance.SetDiamonds(SaveManager.instance.GetDiamonds() + 150);
            SaveManager.instance.SetTotalDiamonds(SaveManager.instance.GetTotalDiamonds() + 150);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productGemsAmount3, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveManager.instance.SetDiamonds(SaveManager.instance.GetDiamonds() + 500);
            SaveManager.instance.SetTotalDiamonds(SaveManager.instance.GetTotalDiamonds() + 500);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productGemsAmount4, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveManager.instance.SetDiamonds(SaveManager.instance.GetDiamonds() + 1500);
            SaveManager.instance.SetTotalDiamonds(SaveManager.instance.GetTotalDiamonds() + 1500);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productGemsAmount5, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveManager.instance.SetDiamonds(SaveManager.instance.GetDiamonds() + 5000);
            SaveManager.instance.SetTotalDiamonds(SaveManager.instance.GetTotalDiamonds() + 5000);
        }






        else if (String.Equals(args.purchasedProduct.definition.id, productCoinsAmount1, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			SaveManager.instance.SetCoins(SaveManager.instance.GetCoins() + 15000);
			SaveManager.instance.SetTotalCoins(SaveManager.instance.GetTotalCoins() + 15000);
        }
		else if (String.Equals(args.purchasedProduct.definition.id, productCoinsAmount2, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			SaveManager.instance.SetCoins(SaveManager.instance.GetCoins() + 50000);
			SaveManager.instance.SetTotalCoins(SaveManager.instance.GetTotalCoins() + 50000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, productCoinsAmount3, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			SaveManager.instance.SetCoins(SaveManager.instance.GetCoins() + 150000);
			SaveManager.instance.SetTotalCoins(SaveManager.instance.GetTotalCoins() + 150000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, productCoinsAmount4, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			SaveManager.instance.SetCoins(SaveManager.instance.GetCoins() + 500000);
			SaveManager.instance.SetTotalCoins(SaveManager.instance.GetTotalCoins() + 500000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, productCoinsAmount5, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			SaveManager.instance.SetCoins(SaveManager.instance.GetCoins() + 1500000);
			SaveManager.instance.SetTotalCoins(SaveManager.instance.GetTotalCoins() + 1500000);
		}




		else
		{
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}

		// Complete tells Unity Purchasing the consumable is delivered, so it is not sent again;
		// unrecognized ids are also marked complete after the log.
		return PurchaseProcessingResult.Complete;
	}



	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		// Logs the store-specific id rather than the product id used in ProcessPurchase.
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}
}
