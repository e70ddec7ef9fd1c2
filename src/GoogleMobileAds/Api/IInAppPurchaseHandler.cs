namespace GoogleMobileAds.Api
{
	/// <summary>
	/// InAppPurchaseHandler need to implement this interface to complete the
	/// in app purchase
	/// </summary>
	public interface IInAppPurchaseHandler
	{
		/// <summary>
		/// Called when the in app purchase is done.
		/// </summary>
		/// <param name="result">Result come from SDK</param>
		void OnInAppPurchaseFinished (IInAppPurchaseResult result);

		/// <summary>
		/// verify the result from sdk, we shouldn't trust some protocol times, but check by ourself
		/// </summary>
		/// <returns><c>true</c>, if purchase valid, <c>false</c> otherwise.</returns>
		/// <param name="sku">result.ProductId</param>
		bool IsValidPurchase (string sku);

		/// <summary>
		/// IAB Key need for the purchase on Android
		/// </summary>
		string AndroidPublicKey { get;}
	}
}
