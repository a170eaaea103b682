// Stand-in for the Google Play billing plug-in: answers unpaid. Every purchase fails with
// "billing unavailable"; only a test's own call to answerPaidForTest makes purchases succeed.
using System;
using UnityEngine;

public static class GoogleIAB
{
	public static event Action<string> purchaseSucceededEvent;
	static bool paid;

	public static void init(string publicKey)
	{
		EngineHost.Print("[billing] init");
	}

	public static void queryInventory(string[] skus)
	{
		EngineHost.Print("[billing] query inventory: " + string.Join(", ", skus));
	}

	public static void purchaseProduct(string sku)
	{
		EngineHost.Print("[billing] purchase " + sku + (paid ? ": paid" : ": billing unavailable"));
		if (paid && purchaseSucceededEvent != null)
			purchaseSucceededEvent(sku);
	}

	// For tests only: makes the following purchases succeed.
	public static void answerPaidForTest()
	{
		paid = true;
	}
}
