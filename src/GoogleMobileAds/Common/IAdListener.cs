/*
 * Declares the ad lifecycle events: loaded, failed to load with a message, opened, closing, closed
 * and left the application.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IAdListener
	{
		void FireAdLoaded ();
		
		void FireAdFailedToLoad (string message);
		
		void FireAdOpened ();
		
		void FireAdClosing ();
		
		void FireAdClosed ();

		void FireAdLeftApplication ();
	}
}
