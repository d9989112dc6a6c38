/*
 * Keeps a single persistent object that sets up the Appodeal SDK for interstitial, rewarded video
 * and banner ads. It registers itself as the listener for all three kinds of callbacks and then
 * initializes the SDK. It also exposes show methods that other scripts reach through the static
 * instance. Most callbacks only log, but a finished rewarded video stores an ad status through
 * PlayerPreferences and reloads the first scene.
 */
using UnityEngine;
using AppodealAds.Unity.Common;
using AppodealAds.Unity.Api;

public class AdsController : MonoBehaviour, IInterstitialAdListener, IRewardedVideoAdListener, IBannerAdListener
{
    /// <summary>
    /// Passed to Appodeal.initialize in Start as the key for all three ad types.
    /// </summary>
    string appKey = "YOUR_APPODEAL_APP_KEY";
    /// <summary>
    /// Assigned in Start rather than Awake, so this stays null until the first copy's Start has
    /// run.
    /// </summary>
    public static AdsController instance;

    void Start()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            // A second copy arriving with a reloaded scene is destroyed at the end of this frame,
            // and skips the setup below.
            Destroy(gameObject);
            return;
        }
        // The three ad types are combined as bit flags into one initialize call, after all
        // listeners are registered.
        Appodeal.disableLocationPermissionCheck();
        Appodeal.setInterstitialCallbacks(this);
        Appodeal.setRewardedVideoCallbacks(this);
        Appodeal.setBannerCallbacks(this);
        Appodeal.setTabletBanners(true);
        Appodeal.initialize(appKey, Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO | Appodeal.BANNER);
    }

    /// <summary>
    /// Unity calls this on both gaining and losing focus; only regaining focus is forwarded to the
    /// SDK.
    /// </summary>
    void OnApplicationFocus(bool hasFocus)
    {
        if (hasFocus)
        {
            Appodeal.onResume();
        }
    }

    public void ShowInterstitial()
    {
        // An interstitial that has not finished loading is skipped, so an early call does nothing.
        if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
        }
    }

    /// <summary>
    /// Unlike ShowInterstitial, this does not check load state; callers can use isVideoLoaded for
    /// that check.
    /// </summary>
    public void ShowRewardedVideo()
    {
        Appodeal.show(Appodeal.REWARDED_VIDEO);
    }

    public void ShowBannerAd()
    {
        Appodeal.show(Appodeal.BANNER_TOP);
    }

    public bool isVideoLoaded()
    {
        return Appodeal.isLoaded(Appodeal.REWARDED_VIDEO);
    }

    #region InterstitialAd callback handlers

    public void onInterstitialLoaded(bool isPrecache)
    {
        print("Interstitial loaded");
    }

    public void onInterstitialFailedToLoad()
    {
        print("Interstitial failed");
    }

    public void onInterstitialShown()
    {
        print("Interstitial opened");
    }

    public void onInterstitialClosed()
    {
        print("Interstitial closed");
    }

    public void onInterstitialClicked()
    {
        print("Interstitial clicked");
    }

    #endregion

    #region RewardedVideo callback handlers

    public void onRewardedVideoLoaded()
    {
        print("Video loaded");
    }

    public void onRewardedVideoFailedToLoad()
    {
        print("Video failed");
    }

    public void onRewardedVideoShown()
    {
        print("Video shown");
    }

    public void onRewardedVideoClosed(bool finished)
    {
        print("Video closed");
    }

    /// <summary>
    /// The reward amount and name are ignored. The value 1 is stored, then scene index 0 is loaded,
    /// while this object survives through DontDestroyOnLoad.
    /// </summary>
    public void onRewardedVideoFinished(int amount, string name)
    {
        print("Rewarded Video Finished");
        PlayerPreferences.UpdateAdStatus(1);
        Application.LoadLevel(0);
    }

    #endregion

    #region Banner callback handlers

    public void onBannerLoaded(bool precache)
    {
        print("banner loaded");
    }

    public void onBannerFailedToLoad()
    {
        print("banner failed");
    }

    public void onBannerShown()
    {
        print("banner opened");
    }

    public void onBannerClicked()
    {
        print("banner clicked");
    }
    #endregion

}
