// Stand-in for the ad service (not the service): each call prints what was asked. The rewarded
// Unity video plays through and reports it finished, as the ad network's callback does.
using System;
using System.Runtime.CompilerServices;
using GoogleMobileAds.Api;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();
    public static bool BannerAtLeft;

    static void Ask(string argument = null, [CallerMemberName] string method = null) =>
        Console.WriteLine(argument == null ? "[ads] " + method : $"[ads] {method} {argument}");

    public void initAdmobBanner(string id) => Ask(id);
    public void initAdmobBanner1(string id) => Ask(id);
    public void initAdmobInterstitial(string id) => Ask(id);
    public void InitUnityadd(string id) => Ask(id);
    public void InitHeyzap(string id) => Ask(id);
    public void InitAppLovin(string key) => Ask(key);
    public void LoadAppLovin() => Ask();
    public void LoadApLovinRewardedVideo() => Ask();
    public void initSmallNativeAd(string id, int width, int height, AdPosition position) => Ask($"{id} {width}x{height} {position}");
    public void initMediumNativeAd(string id, int width, int height, AdPosition position) => Ask($"{id} {width}x{height} {position}");
    public void initLargeNativeAd(string id, int width, int height, AdPosition position) => Ask($"{id} {width}x{height} {position}");
    public void showNativeAds(string size) => Ask(size);
    public void hideSmallNativeAd() => Ask();
    public void hideMediumNativeAd() => Ask();
    public void hideLargeNativeAd() => Ask();
    public void showBanner() => Ask();
    public void hideBanner() => Ask();
    public void showBanner1() => Ask();
    public void hideBanner1() => Ask();
    public void ShowInterstitail() => Ask();
    public void HideAdmobInterstitial() => Ask();
    public void RequestRewardBasedVideo(string id) => Ask(id);
    public void ShowRewardBasedVideo() => Ask();
    public void ShowApLovinRewardedVideo() => Ask();
    public void ShowUnityADS() => Ask();
    public void heyzapShow() => Ask();
    public void showTestSuite() => Ask();
    public void Levelpaused() => Ask();
    public void Levelcomplete() => Ask();
    public void levelfailed() => Ask();
    public void Levelquit() => Ask();

    public void ShowRewardedUnityADS()
    {
        Ask();
        MainMenu.isRewardedVideoComplete = true;
    }
}
