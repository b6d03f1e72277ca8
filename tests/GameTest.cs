using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The game's statics are shared: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test is a fresh run of the game: no saved prefs and the statics as at launch.
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        AudioListener.pause = false;
        adInitialize.initializeOnce = true;
        MainMenu.Level = 0;
        MainMenu.isRewardedVideoComplete = false;
        GamePlay.isnext = false;
        GamePlay.isGamePause = false;
        CGlobals.isStaring = false;
        CGlobals.isTilt = false;
    }

    // Runs the host's start on these commands and returns what it printed.
    protected static string Play(params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { Host.Run(new StringReader(string.Join("\n", commands))); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    // From launch through the menu into that level (the saved progress must reach it), then these commands.
    protected static string PlayLevel(int level, params string[] commands) =>
        Play(new[] { "wait 2.1", "click Play", "click Level" + level, "wait 3.3" }.Concat(commands).ToArray());

    // What each plain `show` printed: [1] is the first.
    protected static string[] Shows(string output) => output.Split("> show\n");

    // How many printed lines are this line.
    protected static int Count(string output, string line) => output.Split('\n').Count(printed => printed == line);
}
