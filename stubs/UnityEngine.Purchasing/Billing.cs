// Stands in for the store's billing (the engine's in-app purchasing): no payment can be made here,
// so every purchase is started and then fails. Only a test's own call (payNextPurchase) makes one
// purchase go through.
using System;

namespace UnityEngine.Purchasing
{
	/// <summary>
	/// A button that buys one product: the purchase reports its start, then its failure or, once
	/// paid, its completion, to the game's handlers.
	/// </summary>
	public class IAPButton : MonoBehaviour
	{
		public Action onPurchaseStarted, onPurchaseComplete, onPurchaseFailed;

		internal static bool payNextPurchase;

		public void Purchase()
		{
			onPurchaseStarted();
			bool paid = payNextPurchase;
			payNextPurchase = false;
			if (paid)
			{
				onPurchaseComplete();
			}
			else
			{
				onPurchaseFailed();
			}
		}
	}
}
