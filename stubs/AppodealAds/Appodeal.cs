// A stand-in for the Appodeal ad plug-in: no ad network is reached. initialize marks the asked ad types
// loaded and tells their listeners; show plays a loaded ad at once, telling its listener each step.
using System;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api {

	public static class Appodeal {

		public const int INTERSTITIAL = 1, REWARDED_VIDEO = 2, BANNER = 4, BANNER_TOP = 8;

		static int loaded;

		static IInterstitialAdListener interstitialListener;

		static IRewardedVideoAdListener rewardedVideoListener;

		static IBannerAdListener bannerListener;

		public static void setInterstitialCallbacks (IInterstitialAdListener listener) {

			interstitialListener = listener;
		}

		public static void setRewardedVideoCallbacks (IRewardedVideoAdListener listener) {

			rewardedVideoListener = listener;
		}

		public static void setBannerCallbacks (IBannerAdListener listener) {

			bannerListener = listener;
		}

		public static void initialize (string appKey, int adTypes) {

			loaded |= adTypes;
			if ((adTypes & INTERSTITIAL) != 0)
				interstitialListener?.onInterstitialLoaded (false);
			if ((adTypes & REWARDED_VIDEO) != 0)
				rewardedVideoListener?.onRewardedVideoLoaded ();
			if ((adTypes & BANNER) != 0)
				bannerListener?.onBannerLoaded (false);
		}

		public static bool isLoaded (int adType) {

			return (loaded & adType) != 0;
		}

		public static bool show (int adType) {

			if (adType == INTERSTITIAL && isLoaded (INTERSTITIAL)) {
				interstitialListener.onInterstitialShown ();
				interstitialListener.onInterstitialClosed ();
			} else if (adType == REWARDED_VIDEO && isLoaded (REWARDED_VIDEO)) {
				rewardedVideoListener.onRewardedVideoShown ();
				// The reward here is always 1, named "continue"; the real plug-in reports the
				// amount and currency set up for the app's rewarded video.
				rewardedVideoListener.onRewardedVideoFinished (1, "continue");
				rewardedVideoListener.onRewardedVideoClosed (true);
			} else if (adType == BANNER_TOP && isLoaded (BANNER)) {
				bannerListener.onBannerShown ();
			} else {
				return false;
			}
			return true;
		}

		public static void onResume () {

			Console.WriteLine ("[Appodeal] onResume");
		}

		public static void disableLocationPermissionCheck () {

			Console.WriteLine ("[Appodeal] location permission check disabled");
		}

		public static void setTabletBanners (bool enabled) {

			Console.WriteLine ("[Appodeal] tablet banners: " + enabled);
		}
	}
}
