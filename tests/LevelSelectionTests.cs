/*
 * Checks level selection: loading a chosen level, which levels can be clicked for a saved
 * progress, unlocking a level by a watched video, and store offers that grant nothing.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
    [Fact]
    public void ChoosingALevelShowsLoadingAsksAnInterstitialAndLoadsGamePlayAfter3Point2Seconds()
    {
        var output = Play("wait 2.1", "click Play", "click Level1", "show", "wait 3.1", "show", "wait 0.2", "show");
        // Splitting at each show gives segments that run from one show to the next, so shows[0]
        // holds everything before the first show, including the Level1 click.
        var shows = output.Split("> show\n");
        Assert.Contains("[ads] ShowInterstitail", shows[0]);
        Assert.Contains("active: MainMenu LevelSelection1 Loading\n", shows[1]);
        // The menu scene is still loaded 3.1 seconds after the click and GamePlay is loaded by
        // 3.3, which brackets the 3.2-second delay.
        Assert.Contains("scene MainMenu", shows[2]);
        Assert.Contains("scene GamePlay", shows[3]);
        Assert.Contains("leveh hai 1", output);
    }

    [Fact]
    public void LevelsAreClickableUpToOnePastTheSavedProgress()
    {
        // A saved progress of 3 makes levels 1 to 4 clickable, one past the progress, while Level5
        // stays shut.
        PlayerPrefs.SetInt("levelsp", 3);
        var output = Play("wait 2.1", "click Play", "show", "click Level5");
        Assert.Contains("levels clickable: Level1 Level2 Level3 Level4\n", output);
        Assert.Contains("no clickable button Level5", output);
    }

    [Fact]
    public void OneWatchedVideoUnlocksExactlyOneLevel()
    {
        var output = Play("wait 2.1", "click Play", "click Unlock", "show", "click WatchVideo", "wait 0.1", "wait 0.1",
            "click NewBack", "show");
        var shows = output.Split("> show\n");
        Assert.Contains("active: MainMenu WatchPay\n", shows[1]);
        Assert.Contains("active: MainMenu LevelSelection1\n", shows[2]);
        // After one video levelsp is 1, so exactly Level1 and Level2 open.
        Assert.Contains("levels clickable: Level1 Level2\n", shows[2]);
        Assert.Contains("prefs: levelsp=1\n", shows[2]);
    }

    [Fact]
    public void TheStoreRefusesEveryOfferAndNothingIsGranted()
    {
        var output = Play("wait 2.1", "click RemoveAds", "click UnlockLevels", "click Play", "click Unlock",
            "click Cash1", "click Cash2", "click NewBack", "show", "show RemoveAds");
        // All four offers are refused, so only Level1 is clickable, the prefs stay empty and the
        // RemoveAds button remains.
        foreach (var id in new[] { "removeads", "unlocklevels", "new_cash", "new_cash2" })
            Assert.Contains($"[store] Purchase {id}: refused, not paid; nothing granted", output);
        Assert.Contains("levels clickable: Level1\n", output);
        Assert.Contains("prefs: \n", output);
        Assert.Contains("RemoveAds: active True", output);
    }
}
