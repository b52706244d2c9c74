// Stand-in for Prime31's Google billing plug-in, not its code: nothing is ever bought here. Only a
// test's own call of CallBAcksVideoInapps.InappSuccessCallBacks buys.
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public static class GoogleIAB
	{
		/// <summary>Answers unpaid: it logs that the product was not bought.</summary>
		public static void purchaseProduct(string sku, string developerPayload)
		{
			Debug.Log("Billing: " + sku + " was not bought");
		}
	}
}
