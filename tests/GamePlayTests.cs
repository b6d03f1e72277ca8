/*
 * Plays levels of the gameplay scene through the text host, with the levelsp progress pref set
 * beforehand, and checks the printed output. The assertions read Shows(output)[n] as the output of
 * the n-th bare show, with index 0 being what came before the first one. A show with an object
 * name does not start a new part. Panels are checked through the active roots line, timing through
 * waits in seconds, and ads through [ads] lines.
 */
using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest
{
    [Fact]
    public void LevelOpensWithAdsItsStartAndEndStateObjectsAndItsSeconds()
    {
        // A levelsp of 1 is what completing level 1 leaves, as the level-one test shows, and it is
        // enough to open level 2.
        PlayerPrefs.SetInt("levelsp", 1);
        var output = PlayLevel(2, "show", "show Start2", "show End2", "show End1", "show ToActivate", "show ToDeactivate");
        Assert.Contains("[ads] showBanner1\n[ads] hideBanner\n[ads] HideAdmobInterstitial\n", output);
        Assert.Contains("Start2: active True", output);
        Assert.Contains("End2: active True", output);
        Assert.Contains("End1: active False", output);
        Assert.Contains("ToActivate: active True", output);
        Assert.Contains("ToDeactivate: active False", output);
    }

    [Fact]
    public void EachLevelGetsItsOwnSeconds()
    {
        // These are the starting seconds of levels 1 to 20. The first show expects one second
        // less, printed as minutes and two-digit seconds: level 11's 65 gives 64, shown as 1:04.
        int[] seconds = { 60, 120, 70, 100, 90, 100, 120, 100, 120, 150, 65, 150, 100, 150, 60, 100, 90, 80, 85, 90 };
        for (int level = 1; level <= 20; level++)
        {
            PlayerPrefs.SetInt("levelsp", 19);
            int shown = seconds[level - 1] - 1;
            Assert.Contains($"Timer: {shown / 60}:{shown % 60:00}\n", PlayLevel(level, "show"));
        }
    }

    [Fact]
    public void TimerCountsDownToZeroThenFailsAndStopsTime()
    {
        // A 58.5 s wait leaves 0:01. After a further 0.5 s the timer reads a bare 0, with the
        // failed panel open but time still running, and 0.2 s later timeScale is 0. levelfailed is
        // asked for only once.
        var output = PlayLevel(1, "wait 58.5", "show", "wait 0.5", "show", "wait 0.2", "show");
        var shows = Shows(output);
        Assert.Contains("Timer: 0:01\n", shows[1]);
        Assert.Contains("active: GamePlay HUD ", shows[1]);
        Assert.Contains("Timer: 0\n", shows[2]);
        Assert.Contains("active: GamePlay GameFailed ", shows[2]);
        Assert.Contains("timeScale 1,", shows[2]);
        Assert.Contains("timeScale 0,", shows[3]);
        Assert.Equal(1, Count(output, "[ads] levelfailed"));
    }

    [Fact]
    public void LevelOneZonesHandCarZeroToCarOneThenComplete()
    {
        // The first zone passes control from Car0, left with no control and its engine off, to
        // Car1, and the second point appears between 1.9 and 2.1 s later. After the second zone,
        // the level is still on the HUD at 1.9 s and complete at 2.25 s, saving levelsp=1 and
        // stopping time.
        var output = PlayLevel(1, "touch Player CarParkingPoint", "show", "show Car0", "wait 1.9", "show CarParkingPoint2",
            "wait 0.2", "show CarParkingPoint2", "touch Player CarParkingPoint2", "wait 1.9", "show", "wait 0.35", "show");
        var shows = Shows(output);
        Assert.Contains("following: Car1\ncontrolled: Car1 (engine running)\n", shows[1]);
        Assert.DoesNotContain(" CarParkingPoint ", shows[1]);
        Assert.Contains("RCCCarControllerV2: enabled True, canControl False, runEngineAtAwake False, engineRunning False", output);
        Assert.Contains("CarParkingPoint2: active False", output);
        Assert.Contains("CarParkingPoint2: active True", output);
        Assert.Contains("active: GamePlay HUD ", shows[2]);
        Assert.Contains("active: GamePlay GameComplete ", shows[3]);
        Assert.Contains("[ads] Levelcomplete", output);
        Assert.Contains("prefs: levelsp=1\n", shows[3]);
        Assert.Contains("timeScale 0,", shows[3]);
    }

    [Fact]
    public void LevelSixChainsThreeCarsAndShowsTheRampWithTheThirdZone()
    {
        PlayerPrefs.SetInt("levelsp", 5);
        // Level six uses all three zones. After the second zone, Car4 drives and the Ramp shows,
        // but the third point appears only 2.1 s later.
        var output = PlayLevel(6, "touch Player CarParkingPoint", "wait 2.1", "touch Player CarParkingPoint2", "show",
            "wait 2.1", "show", "touch Player CarParkingPoint3", "wait 2.1", "show");
        var shows = Shows(output);
        Assert.Contains("following: Car4\ncontrolled: Car4 (engine running)\n", shows[1]);
        Assert.Contains(" Ramp ", shows[1]);
        Assert.DoesNotContain("CarParkingPoint3", shows[1]);
        Assert.Contains(" CarParkingPoint3 ", shows[2]);
        Assert.Contains("active: GamePlay GameComplete ", shows[3]);
        Assert.Contains("prefs: levelsp=6\n", shows[3]);
    }

    [Fact]
    public void LevelFiveSecondZoneParksCarTwentyAndHandsControlToCarFour()
    {
        PlayerPrefs.SetInt("levelsp", 4);
        var output = PlayLevel(5, "touch Player CarParkingPoint", "wait 2.1", "touch Player CarParkingPoint2", "show");
        Assert.Contains("following: Car4\ncontrolled: Car4 (engine running)\n", Shows(output)[1]);
    }

    [Fact]
    public void LevelSixteenGoesStraightToTheThirdZoneWithTheRamp()
    {
        PlayerPrefs.SetInt("levelsp", 15);
        // Level sixteen skips the second zone. After the first zone, Car37 drives and the ramp
        // shows, and the third point, not the second, appears 2.1 s later.
        var output = PlayLevel(16, "touch Player CarParkingPoint", "show", "wait 2.1", "show");
        var shows = Shows(output);
        Assert.Contains("following: Car37\n", shows[1]);
        Assert.Contains(" Ramp ", shows[1]);
        Assert.DoesNotContain("CarParkingPoint3", shows[1]);
        Assert.Contains(" CarParkingPoint3 ", shows[2]);
        Assert.DoesNotContain("CarParkingPoint2", shows[2]);
    }

    [Fact]
    public void CompletionNeverLowersProgressAndAsksNoAdWhenAdsAreRemoved()
    {
        PlayerPrefs.SetInt("levelsp", 7);
        PlayerPrefs.SetInt("Adds", 1);
        // End1 carries the third parking point's tag, so touching it completes level 1. Progress 7
        // stays at 7, and Adds=1 stops the completion ad.
        var output = PlayLevel(1, "touch Player End1", "wait 2.1", "show");
        Assert.Contains("active: GamePlay GameComplete ", output);
        Assert.Contains("prefs: Adds=1 levelsp=7\n", output);
        Assert.DoesNotContain("[ads] Levelcomplete", output);
    }

    [Fact]
    public void TippedTruckFailsTheLevelOnceThreeQuartersOfASecondLater()
    {
        // A roll of 100 fails the level between 0.7 and 0.8 s later. The extra second checks that
        // the failure is asked for only once.
        var output = PlayLevel(1, "tilt Truck 100", "wait 0.7", "show", "wait 0.1", "show", "wait 1");
        var shows = Shows(output);
        Assert.Contains("active: GamePlay HUD ", shows[1]);
        Assert.Contains("active: GamePlay GameFailed ", shows[2]);
        Assert.Equal(1, Count(output, "[ads] levelfailed"));
    }

    [Fact]
    public void TruckFailsInBothRollRangesOnly()
    {
        // A roll of 300 fails like 100 does, while 200 lies between the failing ranges and leaves
        // the HUD open.
        Assert.Contains("active: GamePlay GameFailed ", PlayLevel(1, "tilt Truck 300", "wait 1", "show"));
        Assert.Contains("active: GamePlay HUD ", PlayLevel(1, "tilt Truck 200", "wait 1", "show"));
    }

    [Fact]
    public void PlaneHittingTheGroundIsWreckedAndFailsTheLevelTwoSecondsLater()
    {
        // The crash disables the plane's controller, propeller and engine sound, blackens its
        // material and starts particles. The explosion plays as a one-shot on a second AudioSource
        // that has no clip.
        var output = PlayLevel(1, "touch Ground Plane", "show Plane", "wait 1.9", "show", "wait 0.2", "show");
        var shows = Shows(output);
        Assert.Contains("AeroplaneController: enabled False", output);
        Assert.Contains("AeroplanePropellerAnimator: enabled False", output);
        Assert.Contains("AudioSource: enabled False, clip Engine", output);
        Assert.Contains("materials [RGBA(0.000, 0.000, 0.000, 1.000)]", output);
        Assert.Contains("ParticleSystem: isPlaying True", output);
        Assert.Contains("AudioSource: enabled True, clip null, isPlaying True, oneShot Explosion", output);
        Assert.Contains("active: GamePlay HUD ", shows[1]);
        Assert.Contains("active: GamePlay GameFailed ", shows[2]);
    }

    [Fact]
    public void GroundWrecksOnlyThePlaneAndOnlyOnce()
    {
        // The truck touching the ground fails nothing. A second ground touch by the plane, one
        // second after the first, adds no second failure.
        Assert.Contains("active: GamePlay HUD ", PlayLevel(1, "touch Ground Truck", "wait 2.1", "show"));
        var output = PlayLevel(1, "touch Ground Plane", "wait 1", "touch Ground Plane", "wait 2.5");
        Assert.Equal(1, Count(output, "[ads] levelfailed"));
    }

    [Fact]
    public void WaypointSpinsAndTurnsYellowOnlyForThePlane()
    {
        // The waypoint's roll grows from 3 to 33 over the one-second wait. Its sprite stays white
        // through the first three shows, including after the truck body touches it, and turns
        // yellow only once the plane body does.
        var output = PlayLevel(1, "show Waypoint", "wait 1", "show Waypoint", "touch Waypoint TruckBody", "show Waypoint",
            "touch Waypoint PlaneBody", "show Waypoint");
        Assert.Contains("Waypoint: active True, in hierarchy True, roll 3\n", output);
        Assert.Contains("Waypoint: active True, in hierarchy True, roll 33\n", output);
        Assert.Equal(3, Count(output, "  SpriteRenderer: color RGBA(1.000, 1.000, 1.000, 1.000)"));
        Assert.Contains("  SpriteRenderer: color RGBA(1.000, 0.920, 0.016, 1.000)", output);
    }

    [Fact]
    public void LoadingZoneDropsTheLeverOnceForABody()
    {
        // The plane root plays no animation, while TruckBody drops the lever and plays its sound.
        // Part 3 of the split is the third show's output, after 1.6 s and a second touch, where
        // the sound has stopped.
        var output = PlayLevel(1, "touch LoadingZone Plane", "show LoadingZone", "touch LoadingZone TruckBody",
            "show LoadingZone", "wait 1.6", "touch LoadingZone TruckBody", "show LoadingZone");
        Assert.Contains("Animation: enabled True, playing null", output);
        Assert.Contains("Animation: enabled True, playing Drop-Lever", output);
        Assert.Contains("AudioSource: enabled True, clip Lever, isPlaying True", output);
        Assert.Contains("AudioSource: enabled True, clip Lever, isPlaying False", output.Split("> show LoadingZone")[3]);
    }

    [Fact]
    public void PauseResumeRestartAndHome()
    {
        // Pausing holds the timer at 0:59 with timeScale 0, and Resume restores 1. Restart reloads
        // GamePlay at timeScale 1 with the timer back at 0:59, and Home opens the menu with only
        // its menu panel showing.
        var output = PlayLevel(1, "click Pause", "wait 1", "show", "click Resume", "show", "wait 5", "click Pause",
            "click Restart", "wait 0.1", "show", "click Pause", "click Home", "show");
        var shows = Shows(output);
        Assert.Contains("[ads] Levelpaused", shows[0]);
        Assert.Contains("timeScale 0,", shows[1]);
        Assert.Contains("active: GamePlay GamePause ", shows[1]);
        Assert.Contains("Timer: 0:59\n", shows[1]);
        Assert.Contains("timeScale 1,", shows[2]);
        Assert.Contains("active: GamePlay HUD ", shows[2]);
        Assert.Contains("scene GamePlay, timeScale 1,", shows[3]);
        Assert.Contains("Timer: 0:59\n", shows[3]);
        Assert.Contains("scene MainMenu", shows[4]);
        Assert.Contains("active: MainMenu MenuPenal\n", shows[4]);
    }

    [Fact]
    public void NextOpensTheMenuOnTheLevelSelectionOnlyOnce()
    {
        // Rate opens the store link. Next opens the menu with the level selection showing and
        // levels 1 and 2 clickable, but going home from level 2 shows the plain menu panel.
        var output = PlayLevel(1, "touch Player End1", "wait 2.3", "click Rate", "click Next", "show",
            "click Level2", "wait 3.3", "click Pause", "click Home", "show");
        var shows = Shows(output);
        Assert.Contains("[app] OpenURL https://play.google.com/store/apps/details?id=com.offroad.us.army.transport", shows[0]);
        Assert.Contains("scene MainMenu, timeScale 1,", shows[1]);
        Assert.Contains("active: MainMenu LevelSelection1\n", shows[1]);
        Assert.Contains("levels clickable: Level1 Level2\n", shows[1]);
        Assert.Contains("active: MainMenu MenuPenal\n", shows[2]);
    }

    [Fact]
    public void ControlSwitchCyclesThroughTheThreeModes()
    {
        // Three clicks go from neither mode to isStaring, then to isTilt, then back to neither.
        var output = PlayLevel(1, "show", "click Controls", "show", "click Controls", "show", "click Controls", "show");
        var shows = Shows(output);
        Assert.Contains("control: isStaring False, isTilt False", shows[1]);
        Assert.Contains("control: isStaring True, isTilt False", shows[2]);
        Assert.Contains("control: isStaring False, isTilt True", shows[3]);
        Assert.Contains("control: isStaring False, isTilt False", shows[4]);
    }
}
