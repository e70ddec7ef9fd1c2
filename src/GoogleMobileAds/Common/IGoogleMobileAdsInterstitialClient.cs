using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// InAppPurchaseListener listen the purchase status and bind it with
	/// the unity callback
	/// </summary>
	internal interface IInAppPurchaseListener
	{
		/// <summary>
		/// Fires the on in app purchase finished.
		/// </summary>
		/// <param name="result">Result.</param>
		void FireOnInAppPurchaseFinished (IInAppPurchaseResult result);

		/// <summary>
		/// FireIsValidPurchase
		/// </summary>
		/// <param name="sku">Sku.</param>
		bool FireIsValidPurchase (string sku);
	}

	/// <summary>
	/// Check IsLoaded after LoadAd before calling ShowInterstitial.
	/// </summary>
	internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

		/// <summary>
		/// Passes the purchase listener and the Android public key the handler exposes as
		/// AndroidPublicKey.
		/// </summary>
		void SetInAppPurchaseParams (IInAppPurchaseListener listener,
		                             string androidPublicKey);
	
	}
}
