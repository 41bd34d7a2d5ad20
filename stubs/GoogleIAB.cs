// Stand-in for the Google Play billing plug-in (GoogleIAB), which no registry serves: no store here, nothing is paid.
// queryInventory answers with no purchase and an entry per SKU asked; purchaseProduct is refused.
// Only a test's own call may raise GoogleIABManager.purchaseSucceededEvent.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;

	public override string ToString()
	{
		return "sku " + productId;
	}
}

public static class GoogleIABManager
{
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
}

public static class GoogleIAB
{
	/// <summary>
	/// In this stub init does nothing, whereas the plug-in's init connects to the billing service.
	/// </summary>
	public static void init(string publicKey)
	{
	}

	public static void queryInventory(string[] skus)
	{
		List<GoogleSkuInfo> info = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
			info.Add(new GoogleSkuInfo { productId = sku });
		GoogleIABManager.queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), info);
	}

	public static void purchaseProduct(string sku, string payload)
	{
		Debug.Log("Google Play billing: purchase of " + sku + " refused, not paid");
		GoogleIABManager.purchaseFailedEvent?.Invoke("not paid", 1);
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			foreach (object item in (IEnumerable)obj)
				Debug.Log(item);
		}
	}
}
