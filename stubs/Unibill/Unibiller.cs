// Stand-in for Unibill's Unibiller, a plain stand-in: no store here, a purchase fails unless a test set purchaseSucceeds.
using UnityEngine;

public static class Unibiller {

	public static bool purchaseSucceeds;
	public static event System.Action<string> onPurchaseComplete;

	public static void initiatePurchase(string purchasableId) {
		MonoBehaviour.print("purchase of " + purchasableId + (purchaseSucceeds ? " succeeds" : " fails: no store here"));
		if (purchaseSucceeds && onPurchaseComplete != null) {
			onPurchaseComplete(purchasableId);
		}
	}
}
