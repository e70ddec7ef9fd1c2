namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Handed to the purchase handler and listener once a purchase finishes.
	/// </summary>
	public interface IInAppPurchaseResult
	{
		void FinishPurchase ();

		string ProductId { get; }

		// more information about this purchase, please refer to google iap SDK
		// https://developer.android.com/google/play/billing/billing_reference.html#getSkuDetails
		// https://developer.android.com/google/play/billing/billing_reference.html#getPurchases
	}
}
