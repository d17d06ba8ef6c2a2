using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// The game's ads: one banner through the plugin's banner client, made on first show and made again after it
/// is destroyed, and the full-screen interstitial and StartApp ads.
/// </summary>
public class MoodyShowAds {
	static IBannerClient banner;

	public static void ShowBanner () {
		if (banner == null) {
			banner = new BannerClient ();
			banner.CreateBannerView ("ca-app-pub-3940256099942544/6300978111", AdSize.Banner, AdPosition.Bottom);
			banner.LoadAd (new AdRequest ());
		}
		banner.ShowBannerView ();
	}

	public static void HideBanner () {
		if (banner != null) {
			banner.HideBannerView ();
		}
	}

	public static void DestroyBanner () {
		if (banner != null) {
			banner.DestroyBannerView ();
			banner = null;
		}
	}

	public static void ShowInterstitial () {
		FullScreenAds.ShowInterstitial ();
	}

	public static void ShowStartApp () {
		FullScreenAds.ShowStartApp ();
	}
}
