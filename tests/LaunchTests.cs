/*
 * Checks launch: the splash scene, the two-second hand-off to the main menu, banner hiding on the
 * splash and the menu's ad buttons, by running scripted commands through Play and matching the
 * text it returns.
 */
using Xunit;

public class LaunchTests : GameTest
{
    [Fact]
    public void LaunchSetsUpTheAdsOnceAndOpensTheMenuAfterTwoSeconds()
    {
        // The 1.9 and then 0.2 second waits straddle the two-second mark, so the first show sees
        // the splash and the second sees the menu.
        var output = Play("wait 1.9", "show", "wait 0.2", "show");
        Assert.Equal(1, Count(output, "[ads] initAdmobBanner test-BannerId"));
        Assert.Contains("scene Splash", output);
        Assert.Contains("scene MainMenu", output);
        Assert.Contains("active: MainMenu MenuPenal\n", output);

        // A second run within the same test asks for no further banner setup.
        Assert.DoesNotContain("[ads] initAdmobBanner", Play("wait 0.1"));
    }

    [Fact]
    public void SplashHidesTheBannerEveryFrameOnlyWhileAdsAreOn()
    {
        // One second yields 50 hides, one per frame at 50 frames a second; once Adds is 1, none
        // are asked.
        Assert.Equal(50, Count(Play("wait 1"), "[ads] hideBanner"));
        UnityEngine.PlayerPrefs.SetInt("Adds", 1);
        Assert.Equal(0, Count(Play("wait 1"), "[ads] hideBanner"));
    }

    [Fact]
    public void EachAdControlReachesTheAdServiceWithWhatItNames()
    {
        var output = Play("click showSmallNativeAd", "click showmediumNativeAd", "click showlargeNativeAd",
            "click hideSmallNativeAd", "click hideMediumNativeAd", "click hideLargeNativeAd",
            "click showAdmobBanner", "click hideAdmobBanner", "click showAdmobInterstitial", "click hideInterstitial",
            "click requestAdmobRewarded", "click showAdmobRewarded", "click showApplovinAD", "click showUnityAD",
            "click showHeyzap", "click showTestSuite");
        // Each name is wrapped in newlines so it must match a whole output line, which means
        // hideBanner cannot pass on hideBanner1.
        foreach (var asked in new[] { "showNativeAds small", "showNativeAds medium", "showNativeAds large",
            "hideSmallNativeAd", "hideMediumNativeAd", "hideLargeNativeAd", "showBanner", "hideBanner",
            "ShowInterstitail", "HideAdmobInterstitial", "RequestRewardBasedVideo test-admobRewardedVideo",
            "ShowRewardBasedVideo", "ShowApLovinRewardedVideo", "ShowUnityADS", "heyzapShow", "showTestSuite" })
            Assert.Contains("\n[ads] " + asked + "\n", output);
    }
}
