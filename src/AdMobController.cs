using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobController : MonoBehaviour
{
	public BannerView RequestBanner()
	{
		#if UNITY_ANDROID
		string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
		#elif UNITY_IPHONE
		string adUnitId = "UNEXPECTED_PLATFORM";
		#else
		string adUnitId = "UNEXPECTED_PLATFORM";
		#endif
		BannerView bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);

		return bannerView;
	}
}
