// Plain stand-in for the Prime31 Google Play billing plug-in: there is no store here, so nothing is
// ever paid. The inventory query answers at once with no purchases, and every purchase fails. Only a
// test's own call to GoogleIABManager.purchaseSucceeded makes a purchase succeed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31 {
	public class GooglePurchase {
		public string productId;
	}

	public class GoogleSkuInfo {
		public string productId;
		public override string ToString() { return "GoogleSkuInfo " + productId; }
	}

	public static class GoogleIAB {
		public static void init(string publicKey) { }

		public static void queryInventory(string[] skus)
		{
			GoogleIABManager.answerQuery(new List<GooglePurchase>(), skus.Select(sku => new GoogleSkuInfo { productId = sku }).ToList());
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			Debug.Log("purchaseProduct " + sku + ": billing unavailable, nothing is paid here");
			GoogleIABManager.failPurchase("billing unavailable", 3);
		}
	}

	public static class GoogleIABManager {
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		#pragma warning disable 67 // the stand-in's query never fails
		public static event Action<string> queryInventoryFailedEvent;
		#pragma warning restore 67

		internal static void answerQuery(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { queryInventorySucceededEvent?.Invoke(purchases, skus); }

		internal static void failPurchase(string error, int errorCode) { purchaseFailedEvent?.Invoke(error, errorCode); }

		/// <summary>For a test's own call only: no start, setting or command pays.</summary>
		public static void purchaseSucceeded(string productId) { purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = productId }); }
	}

	public static class Utils {
		/// <summary>Logs a list item by item.</summary>
		public static void logObject(object obj)
		{
			foreach (object item in (IEnumerable)obj)
				Debug.Log(item);
		}
	}
}
