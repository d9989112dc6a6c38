// Stand-ins for the Appodeal plug-in's listener interfaces that AdsController implements, with the
// members it defines.
namespace AppodealAds.Unity.Common {

	public interface IInterstitialAdListener {

		void onInterstitialLoaded (bool isPrecache);

		void onInterstitialFailedToLoad ();

		void onInterstitialShown ();

		void onInterstitialClosed ();

		void onInterstitialClicked ();
	}

	public interface IRewardedVideoAdListener {

		void onRewardedVideoLoaded ();

		void onRewardedVideoFailedToLoad ();

		void onRewardedVideoShown ();

		void onRewardedVideoFinished (int amount, string name);

		void onRewardedVideoClosed (bool finished);
	}
}
