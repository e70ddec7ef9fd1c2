// Stand-in for the ad service behind a banner: it serves no ad and keeps only whether each
// banner is loaded and shown, so that the program can say whether a banner is on screen.
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class BannerClient : IGoogleMobileAdsBannerClient
    {
        /// <summary>The banners made, and not destroyed, since the program started.</summary>
        internal static readonly List<BannerClient> banners = new List<BannerClient>();

        private bool loaded, shown;

        internal static bool OnScreen => banners.Any(banner => banner.loaded && banner.shown);

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) => banners.Add(this);

        public void LoadAd(AdRequest request) => loaded = true;

        public void ShowBannerView() => shown = true;

        public void HideBannerView() => shown = false;

        public void DestroyBannerView() => banners.Remove(this);
    }
}
