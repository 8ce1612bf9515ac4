// Stand-in for the Google in-app billing plugin (GoogleIAB, GoogleIABManager), which can't be had
// here: it answers through the plugin's events at once, and answers unpaid: a product is paid only
// when a test's own call adds it to GoogleIAB.paid.
using System;
using System.Collections.Generic;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
}

public class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;

	internal static void BillingSupported ()
	{
		billingSupportedEvent?.Invoke ();
	}

	internal static void QueryInventorySucceeded (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		queryInventorySucceededEvent?.Invoke (purchases, skus);
	}

	internal static void QueryInventoryFailed (string error)
	{
		queryInventoryFailedEvent?.Invoke (error);
	}

	internal static void PurchaseSucceeded (GooglePurchase purchase)
	{
		purchaseSucceededEvent?.Invoke (purchase);
	}

	internal static void PurchaseFailed (string error)
	{
		purchaseFailedEvent?.Invoke (error);
	}
}

public class GoogleIAB
{
	public static HashSet<string> paid = new HashSet<string> ();

	private static bool bound;

	/// <summary>
	/// The stub ignores publicKey; the Google plugin passes the key to its billing setup, which
	/// uses it to check purchase signatures.
	/// </summary>
	public static void init (string publicKey)
	{
		bound = true;
		GoogleIABManager.BillingSupported ();
	}

	public static void queryInventory (string[] skus)
	{
		if (!bound) {
			GoogleIABManager.QueryInventoryFailed ("billing service is not bound");
			return;
		}
		List<GooglePurchase> purchases = new List<GooglePurchase> ();
		List<GoogleSkuInfo> skuInfos = new List<GoogleSkuInfo> ();
		foreach (string sku in skus) {
			skuInfos.Add (new GoogleSkuInfo { productId = sku });
			if (paid.Contains (sku)) {
				purchases.Add (new GooglePurchase { productId = sku });
			}
		}
		GoogleIABManager.QueryInventorySucceeded (purchases, skuInfos);
	}

	public static void purchaseProduct (string sku)
	{
		if (!bound) {
			GoogleIABManager.PurchaseFailed ("billing service is not bound");
		} else if (paid.Contains (sku)) {
			GoogleIABManager.PurchaseSucceeded (new GooglePurchase { productId = sku });
		} else {
			GoogleIABManager.PurchaseFailed (sku + " was not paid");
		}
	}

	public static void unbindService ()
	{
		bound = false;
	}
}
