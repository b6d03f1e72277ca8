/*
 * Checks the main menu: the banner and offer buttons on opening, how the Adds, levelsp and music
 * prefs change them, panel switching and the service each button calls, the Home reload and
 * stepping back with Escape. Tests set PlayerPrefs before Play, run scripted commands and split
 * the returned text at each show to check the state at that point.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuOpensWithBannerOffersAndMusicOn()
    {
        var output = Play("wait 2.1", "show", "show RemoveAds", "show UnlockLevels", "show MusicOn");
        // The two ad lines are asserted as one block, so the banner is shown and hideBanner1 is
        // asked immediately after it.
        Assert.Contains("[ads] showBanner\n[ads] hideBanner1\n", output);
        Assert.Contains("audio paused False", output);
        Assert.Contains("RemoveAds: active True", output);
        Assert.Contains("UnlockLevels: active True", output);
        Assert.Contains("MusicOn: active True", output);
    }

    [Fact]
    public void RemovedAdsHideTheRemoveAdsButtonAndTheBanner()
    {
        PlayerPrefs.SetInt("Adds", 1);
        var output = Play("wait 2.1", "show RemoveAds");
        Assert.Contains("RemoveAds: active False", output);
        Assert.DoesNotContain("[ads] showBanner", output);
    }

    [Fact]
    public void UnlockOfferHiddenFromLevel14()
    {
        // Levels 13 and 14 bracket the cut-off: the unlock offer shows at 13 and is hidden at 14.
        PlayerPrefs.SetInt("levelsp", 13);
        Assert.Contains("UnlockLevels: active True", Play("wait 2.1", "show UnlockLevels"));
        PlayerPrefs.SetInt("levelsp", 14);
        Assert.Contains("UnlockLevels: active False", Play("wait 2.1", "show UnlockLevels"));
    }

    [Fact]
    public void MusicPrefIsReadAndToggledBothWays()
    {
        // Starting with music=1 leaves audio paused; each Music click flips both the pause and the
        // saved value, from 1 to 0 and back to 1.
        PlayerPrefs.SetInt("music", 1);
        var output = Play("wait 2.1", "show", "show MusicOff", "click Music", "show", "show MusicOn", "click Music", "show");
        var shows = output.Split("> show\n");
        Assert.Contains("audio paused True", shows[1]);
        Assert.Contains("MusicOff: active True", output);
        Assert.Contains("audio paused False", shows[2]);
        Assert.Contains("prefs: music=0", shows[2]);
        Assert.Contains("MusicOn: active True", output);
        Assert.Contains("audio paused True", shows[3]);
        Assert.Contains("prefs: music=1", shows[3]);
    }

    [Fact]
    public void MenuButtonsSwitchPanelsAndAskTheirServices()
    {
        var output = Play("wait 2.1", "click Play", "show", "click Back", "click Exit", "show", "click No", "show",
            "click RateUs", "click MoreGames", "click Share", "click More", "show", "click MoreBack", "show",
            "click Exit", "click Yes");
        // Each segment also holds the commands after its show, up to the next one, so shows[1]
        // contains the Back and Exit clicks as well, and that is where the Levelquit request is
        // looked for.
        var shows = output.Split("> show\n");
        Assert.Contains("active: MainMenu LevelSelection1\n", shows[1]);
        Assert.Contains("[ads] Levelquit", shows[1]);
        Assert.Contains("active: MainMenu ExitPenal\n", shows[2]);
        Assert.Contains("active: MainMenu MenuPenal\n", shows[3]);
        Assert.Contains("[app] OpenURL https://play.google.com/store/apps/details?id=com.offroad.us.army.transport", shows[3]);
        Assert.Contains("[app] OpenURL https://play.google.com/store/apps/developer?id=ExampleStudio", shows[3]);
        Assert.Contains("[share] Offroad US Army Transport 3D https://play.google.com/store/apps/details?id=com.offroad.us.army.transport", shows[3]);
        Assert.Contains("active: MainMenu MorePanel\n", shows[4]);
        Assert.Contains("active: MainMenu MenuPenal\n", shows[5]);
        // Quit must be the only output after the Yes click, which is the last command.
        Assert.EndsWith("> click Yes\n[app] Quit\n", output);
    }

    [Fact]
    public void HomeShowsLoadingAndReloadsTheMenuTwoSecondsLater()
    {
        var output = Play("wait 2.1", "click More", "click Home", "show", "wait 2.1", "show");
        var shows = output.Split("> show\n");
        Assert.Contains("active: MainMenu MorePanel Loading\n", shows[1]);
        Assert.Contains("active: MainMenu MenuPenal\n", shows[2]);
        // The reload must not report a scene that couldn't be loaded.
        Assert.DoesNotContain("couldn't be loaded", output);
    }

    [Fact]
    public void EscapeStepsBackFromLevelSelectionToMenuToExitPanelToMenu()
    {
        // Each Escape is followed by a short wait before the show. The three presses step from
        // LevelSelection1 to the menu, from the menu to the exit panel, and from the exit panel
        // back to the menu.
        var output = Play("wait 2.1", "click Play", "key Escape", "wait 0.1", "show", "key Escape", "wait 0.1", "show",
            "key Escape", "wait 0.1", "show");
        var shows = output.Split("> show\n");
        Assert.Contains("active: MainMenu MenuPenal\n", shows[1]);
        Assert.Contains("active: MainMenu ExitPenal\n", shows[2]);
        Assert.Contains("[ads] Levelquit", shows[1]);
        Assert.Contains("active: MainMenu MenuPenal\n", shows[3]);
    }
}
