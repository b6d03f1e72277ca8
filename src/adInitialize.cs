/*
 * Starts the ad networks through the AdsManager singleton on the first Awake of the run, guarded
 * by a static flag. It also offers public methods that forward show, hide and request calls to
 * that singleton. The Inspector supplies the unit ids and keys, plus the native ad sizes and
 * positions.
 */
using UnityEngine;

public class adInitialize : MonoBehaviour
{
    [SerializeField]
    private string BannerId;
    [SerializeField]
    private string InterstitialId;
    [SerializeField]
    string unityid;
    [SerializeField]
    string heyzappid;
    [SerializeField]
    private string admobRewardedVideo;


    [SerializeField]
    private string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";

    /// <summary>
    /// Unit ids for the three native ad sizes, each paired below with a position and a width and
    /// height that are passed on at init.
    /// </summary>
    public string smallNativeID;
    public string mediumNativeID;
    public string largeNativeID;

    public GoogleMobileAds.Api.AdPosition smallNativePosition;
    public GoogleMobileAds.Api.AdPosition mediumNativePosition;
    public GoogleMobileAds.Api.AdPosition largeNativePosition;

    /// <summary>
    /// Width and height per native size, passed as width then height to the init calls below.
    /// </summary>
    public int smallheight = 80;
    public int smallwidth = 280;

    public int mediumheight = 132;
    public int mediumwidth = 280;

    public int largeheight = 250;
    public int largewidth = 280;
    /// <summary>
    /// Static, so it lasts across scene loads: later instances of this component skip the network
    /// setup.
    /// </summary>
    public static bool initializeOnce = true;

    // Use this for initialization
    void Awake()
    {
        // Runs on every Awake, so each scene with this component starts unpaused even when setup
        // is skipped.
        Time.timeScale = 1f;

        if (initializeOnce == true)
        {
            initializeOnce = false;

            AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobBanner1(BannerId);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
            AdsManager.Instance.InitUnityadd(unityid);
            AdsManager.Instance.InitHeyzap(heyzappid);
            // AppLovin is initialised with its key before its interstitial and rewarded video are
            // loaded.
            AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
            AdsManager.Instance.LoadAppLovin();
            AdsManager.Instance.LoadApLovinRewardedVideo();


            // Each native size is initialised with its own id, width, height and position.
            AdsManager.Instance.initSmallNativeAd(smallNativeID, smallwidth, smallheight, smallNativePosition);
            AdsManager.Instance.initMediumNativeAd(mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
            AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);
        }
    }

    //ADMOB

    public void hideInterstitial()
    {
        AdsManager.Instance.HideAdmobInterstitial();
    }

    public void requestAdmobRewarded()
    {
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }

    public void showAdmobRewarded()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }

    public void showSmallNativeAd()
    {
        // The size is chosen by the strings "small", "medium" and "large"; hiding uses a separate
        // method per size instead.
        AdsManager.Instance.showNativeAds("small");

    }
    public void showmediumNativeAd()
    {
        AdsManager.Instance.showNativeAds("medium");

    }
    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");

    }

   


    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }
    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }
    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }
    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
        print("hide large native ad");
    }

    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();
    }

    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }

    public void showApplovinAD()
    {

        AdsManager.Instance.ShowApLovinRewardedVideo();
    }

    public void showUnityAD()
    {
        AdsManager.Instance.ShowUnityADS();
    }

    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }

    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }
}
