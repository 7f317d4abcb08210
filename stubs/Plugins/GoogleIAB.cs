// Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo). Billing is not rebuilt: every purchase is refused, unless a test's own call to
// MarkPaidForTest has marked that purchase paid. Answers come on the next frame, as the store's do.
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
}

public static class GoogleIABManager
{
	public static event System.Action<GooglePurchase> purchaseSucceededEvent;
	public static event System.Action<string, int> purchaseFailedEvent;
	public static event System.Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;

	internal static void Clear()
	{
		purchaseSucceededEvent = null;
		purchaseFailedEvent = null;
		queryInventorySucceededEvent = null;
	}

	internal static void PurchaseSucceeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
	internal static void PurchaseFailed(string error, int response) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, response); }
	internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus);
	}
}

public static class GoogleIAB
{
	// The billing response code for "billing unavailable".
	const int BillingUnavailable = 3;
	static readonly List<string> paid = new List<string>();

	/// <summary>For a test's own call only: the next purchase of this product is paid.</summary>
	public static void MarkPaidForTest(string productId) { paid.Add(productId); }

	internal static void Clear()
	{
		paid.Clear();
		GoogleIABManager.Clear();
	}

	public static void init(string publicKey) { System.Console.WriteLine("Billing: started"); }

	/// <summary>Answers with no purchases and one GoogleSkuInfo for each asked product id.</summary>
	public static void queryInventory(string[] skus)
	{
		System.Console.WriteLine("Billing: inventory asked for " + skus.Length + " products");
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus) infos.Add(new GoogleSkuInfo { productId = sku });
		Engine.nextFrame.Add(() => GoogleIABManager.QueryInventorySucceeded(new List<GooglePurchase>(), infos));
	}

	public static void purchaseProduct(string sku)
	{
		if (paid.Remove(sku))
		{
			System.Console.WriteLine("Billing: purchase of " + sku + " paid");
			Engine.nextFrame.Add(() => GoogleIABManager.PurchaseSucceeded(new GooglePurchase { productId = sku }));
		}
		else
		{
			System.Console.WriteLine("Billing: purchase of " + sku + " refused");
			Engine.nextFrame.Add(() => GoogleIABManager.PurchaseFailed("Purchase of " + sku + " refused: billing unavailable", BillingUnavailable));
		}
	}

	public static void consumeProduct(string sku) { System.Console.WriteLine("Billing: consumed " + sku); }
}
