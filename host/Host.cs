// The start: does the host's part that Unity does for these scripts. It builds the three scenes of
// the build list in code, loads scene 0 and runs the typed commands of README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Aeroplane;

public static class Host
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Main() => Run(Console.In);

    /// <summary>
    /// Reads lines until the input ends or a line starts with quit. Blank lines are skipped, and
    /// every other line is echoed as "&gt; " plus the line before it runs, so each command's output
    /// follows its own marker.
    /// </summary>
    public static void Run(TextReader input)
    {
        // CGlobals' static constructor sets Time.timeScale to 1: run it now, at the start as on the
        // game's first frames, so that `show` reading it later stops no pause.
        RuntimeHelpers.RunClassConstructor(typeof(CGlobals).TypeHandle);
        // Name and builder pairs are given in build-list order, so scene 0, which is loaded next,
        // is Splash.
        SceneManager.SetBuildList(("Splash", Splash), ("MainMenu", Menu), ("GamePlay", Game));
        SceneManager.LoadScene(0);
        for (string line; (line = input.ReadLine()) != null;)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") return;
            Console.WriteLine("> " + line);
            Command(words);
        }
    }

    static void Command(string[] words)
    {
        switch (words[0])
        {
            case "wait":
                // Runs fixed 0.02 s frames, with the count rounded from the seconds given: wait
                // 1.9 gives 95 frames, while wait 0.01 gives 0.5, which Math.Round takes to the
                // even 0, so no frame runs.
                for (int i = (int)Math.Round(float.Parse(words[1]) / 0.02f); i > 0; i--) SceneManager.Frame(0.02f);
                break;
            case "click":
                // Takes the first object of that name, in creation order, that is active in the
                // hierarchy and has an enabled, interactable Button. So of several buttons named
                // Home, only the one on the open panel is clicked.
                var button = SceneManager.Objects.Where(o => o.name == words[1] && o.activeInHierarchy)
                    .Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null && b.enabled && b.interactable);
                // Handlers run in the order they were given to Btn. One that throws is reported,
                // and the later ones still run.
                if (button == null) Console.WriteLine("no clickable button " + words[1]);
                else foreach (var action in button.onClick)
                    try { action(); } catch (Exception e) { SceneManager.Report(e, "click " + words[1]); }
                // Called whether or not a button was found, once every handler has run.
                SceneManager.EndOfFrame();
                break;
            case "key":
                // Only queues the press. GetKeyDown sees it after Input.NextFrame moves it into
                // the down set, and only until the following NextFrame clears it.
                Input.Press(Enum.Parse<KeyCode>(words[1]));
                break;
            case "touch":
                // Both names are looked up before either is checked, so each missing one is
                // reported, and the touch happens only when both are active.
                GameObject a = Active(words[1]), b = Active(words[2]);
                if (a != null && b != null) SceneManager.Touch(a, b);
                break;
            case "tilt":
                var tilted = Active(words[1]);
                // Sets the roll and clears x and y. The setter wraps the value into 0..360, so
                // tilt Truck -60 stores 300.
                if (tilted != null) tilted.transform.eulerAngles = new Vector3(0, 0, float.Parse(words[2]));
                break;
            // A bare show prints the scene summary. With a name, it finds the object even when it
            // is inactive, unlike click, touch and tilt.
            case "show" when words.Length == 1:
                Show();
                break;
            case "show":
                var shown = SceneManager.Objects.FirstOrDefault(o => o.name == words[1]);
                if (shown == null) Console.WriteLine("no object " + words[1]);
                else Show(shown);
                break;
            default:
                Console.WriteLine("unknown command " + words[0]);
                break;
        }
    }

    // The first object of that name active in the hierarchy, or null, said, when there is none.
    static GameObject Active(string name)
    {
        // SceneManager.Objects holds objects in the order their constructors ran, so among
        // duplicate names the earliest active one wins.
        var found = SceneManager.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        if (found == null) Console.WriteLine("no active object " + name);
        return found;
    }

    /// <summary>
    /// Collects the components of every object, active or not, so the summary also lists texts and
    /// buttons under hidden panels.
    /// </summary>
    static IEnumerable<T> All<T>() => SceneManager.Objects.SelectMany(o => o.GetComponents<T>());

    static void Show()
    {
        Console.WriteLine($"scene {SceneManager.loadedName}, timeScale {Time.timeScale}, audio paused {AudioListener.pause}");
        // Lists only roots that are themselves active, in creation order, so a line such as
        // active: GamePlay HUD shows which panels are open.
        Console.WriteLine("active: " + string.Join(" ", SceneManager.Objects.Where(o => o.transform.parent == null && o.activeSelf).Select(o => o.name)));
        foreach (var text in All<Text>()) Console.WriteLine($"{text.gameObject.name}: {text.text}");
        Console.WriteLine($"control: isStaring {CGlobals.isStaring}, isTilt {CGlobals.isTilt}");
        foreach (var camera in All<RCCCarCamera>()) Console.WriteLine("following: " + (camera.playerCar?.gameObject.name ?? "none"));
        if (All<RCCCarControllerV2>().Any())
            Console.WriteLine("controlled: " + string.Join(" ", All<RCCCarControllerV2>().Where(c => c.canControl)
                .Select(c => c.gameObject.name + (c.engineRunning ? " (engine running)" : ""))));
        // A Levelselection is added only in the menu scene. The list names interactable Level
        // buttons whether or not their panel is showing.
        if (All<Levelselection>().Any())
            Console.WriteLine("levels clickable: " + string.Join(" ", All<Button>().Where(b => b.interactable && b.gameObject.name.StartsWith("Level")).Select(b => b.gameObject.name)));
        // PlayerPrefs keeps its keys sorted, so they print in key order, with Adds=1 before
        // levelsp=7.
        Console.WriteLine("prefs: " + string.Join(" ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
    }

    static void Show(GameObject o)
    {
        Console.WriteLine($"{o.name}: active {o.activeSelf}, in hierarchy {o.activeInHierarchy}, roll {o.transform.eulerAngles.z:0.##}");
        foreach (var component in o.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            var values = new List<string>();
            if (component is Behaviour behaviour) values.Add("enabled " + behaviour.enabled);
            // Walks up from the component's own class, listing each level's declared fields, and
            // stops at the stub bases so their own fields stay out. The enabled flag is printed
            // once, from the line above, giving for example AudioSource: enabled True, clip Lever,
            // isPlaying True, oneShot null.
            for (var t = component.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                values.AddRange(t.GetFields(Fields | BindingFlags.DeclaredOnly).Select(f => f.Name + " " + Describe(f.GetValue(component))));
            Console.WriteLine($"  {component.GetType().Name}: {string.Join(", ", values)}");
        }
    }

    /// <summary>
    /// Objects and components print as the object's name, clips by name, materials by colour, and
    /// collections element by element, as in [RGBA(0.000, 0.000, 0.000, 1.000)]. A string is not an
    /// ICollection, so it falls through to ToString.
    /// </summary>
    static string Describe(object value) => value switch
    {
        null => "null",
        GameObject o => o.name,
        Component c => c.gameObject.name,
        AudioClip clip => clip.name,
        Material material => material.color.ToString(),
        System.Collections.ICollection items => "[" + string.Join(", ", items.Cast<object>().Select(Describe)) + "]",
        _ => value.ToString()
    };

    /// <summary>
    /// The GameObject constructor already registers the object in SceneManager.Objects. The parent
    /// is set first, so SetActive(true) reports the object to SceneManager already in its place.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    static Button Btn(string name, GameObject parent, params Action[] onClick)
    {
        var button = Obj(name, parent).AddComponent<Button>();
        button.onClick.AddRange(onClick);
        return button;
    }

    // Sets a serialized field, as the scene file does.
    static void Set(object target, string field, object value) => target.GetType().GetField(field, Fields).SetValue(target, value);

    static void Splash()
    {
        var splash = Obj("Splash");
        splash.AddComponent<my_script_toload>();
        splash.AddComponent<Splash_Script>();
        var ads = splash.AddComponent<adInitialize>();
        foreach (var id in new[] { "BannerId", "InterstitialId", "unityid", "heyzappid", "admobRewardedVideo", "AppLovin_sdk_Key", "smallNativeID", "mediumNativeID", "largeNativeID" })
            Set(ads, id, "test-" + id);
        var panel = Obj("AdControls");
        // Creates one button per public instance method declared on adInitialize, each calling its
        // method by name. The foreach gives each lambda its own method variable.
        foreach (var method in typeof(adInitialize).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            Btn(method.Name, panel, () => SceneManager.Call(ads, method.Name));
    }

    /// <summary>
    /// Only the menu panel starts open; every other menu panel starts hidden.
    /// </summary>
    static void Menu()
    {
        var menu = Obj("MainMenu").AddComponent<MainMenu>();
        var panel = menu.MenuPenal = Obj("MenuPenal");
        menu.LevelSelection1 = Obj("LevelSelection1", active: false);
        menu.watch_pay = Obj("WatchPay", active: false);
        menu.ExitPenal = Obj("ExitPenal", active: false);
        menu.more = Obj("MorePanel", active: false);
        menu.Loading = Obj("Loading", active: false);
        Btn("Play", panel, () => menu.Buttons("play"));
        Btn("Exit", panel, () => menu.Buttons("exit"));
        Btn("RateUs", panel, () => menu.Buttons("rateus"));
        var music = Btn("Music", panel, () => menu.Buttons("music")).gameObject;
        menu.musicOn = Obj("MusicOn", music);
        menu.musicOff = Obj("MusicOff", music);
        Btn("MoreGames", panel, menu.more_us);
        Btn("Share", panel, menu.share_new);
        menu._removeAdds = Btn("RemoveAds", panel, menu.removeAdds).gameObject;
        menu._unlockLevels = Btn("UnlockLevels", panel, menu.unlockLevels).gameObject;
        Btn("More", panel, () => menu.more.SetActive(true), () => panel.SetActive(false));
        var levels = Obj("Levels", menu.LevelSelection1);
        menu.LevelSelection1.AddComponent<Levelselection>().levelsObject = levels;
        // The copy into level gives each lambda its own number, because the for loop shares one i
        // across all iterations. All twenty buttons start not interactable.
        for (int i = 1; i <= 20; i++)
        {
            int level = i;
            Btn("Level" + level, levels, () => menu.LevelSelection(level)).interactable = false;
        }
        Btn("Back", menu.LevelSelection1, () => menu.Buttons("back"));
        Btn("Unlock", menu.LevelSelection1, menu.ur_lock);
        Btn("WatchVideo", menu.watch_pay, menu.WatchRewardedVideo);
        Btn("Cash1", menu.watch_pay, menu.cash1);
        Btn("Cash2", menu.watch_pay, menu.cash2);
        Btn("NewBack", menu.watch_pay, menu.new_back);
        Btn("Yes", menu.ExitPenal, () => menu.Buttons("yes"));
        Btn("No", menu.ExitPenal, () => menu.Buttons("no"));
        Btn("MoreBack", menu.more, menu.main_menuuuu);
        Btn("Home", menu.more, () => menu.Buttons("Home"));
    }

    static void Game()
    {
        var main = Obj("GamePlay");
        var game = main.AddComponent<GamePlay>();
        game.HUD = Obj("HUD");
        game.GamePause = Obj("GamePause", active: false);
        game.GameFailed = Obj("GameFailed", active: false);
        game.GameComplete = Obj("GameComplete", active: false);
        main.AddComponent<Timer_Script>().timer = Obj("Timer", game.HUD).AddComponent<Text>();
        game.pauseButton = Btn("Pause", game.HUD, game.pause).gameObject;
        Btn("Controls", game.HUD, game.ControlSwitch);
        Btn("Resume", game.GamePause, game.Resume);
        // Counting GameComplete's button, three objects are named Home in this scene, and click
        // picks the one on the active panel.
        foreach (var panel in new[] { game.GamePause, game.GameFailed })
        {
            Btn("Restart", panel, game.Restart);
            Btn("Home", panel, game.Home);
        }
        Btn("Next", game.GameComplete, game.Next);
        Btn("Home", game.GameComplete, game.Home);
        Btn("Rate", game.GameComplete, game.rate_ss);

        var manager = Obj("GameManager").AddComponent<GameManger>();
        // Creates forty-two cars, Car0 to Car41, each with its own controller.
        manager.car = Enumerable.Range(0, 42).Select(i => Obj("Car" + i, manager.gameObject)).ToArray();
        foreach (var car in manager.car) car.AddComponent<RCCCarControllerV2>();
        Obj("MainCamera", tag: "MainCamera").AddComponent<RCCCarCamera>();

        var player = Obj("Player").AddComponent<LevelComplete>();
        player.script = main;
        Set(player, "gamemanager", manager);
        Obj("CarParkingPoint", tag: "CarParkingPoint");
        // Only the first parking point starts active. The other two start hidden, each tagged with
        // its own name.
        player.parking2 = Obj("CarParkingPoint2", active: false, tag: "CarParkingPoint2");
        player.parking3 = Obj("CarParkingPoint3", active: false, tag: "CarParkingPoint3");
        player.Ramp = Obj("Ramp", active: false);

        var level = Obj("Level").AddComponent<LevelToEnable>();
        level.LevelStart = Obj("LevelStart", level.gameObject);
        level.LevelEnd = Obj("LevelEnd", level.gameObject);
        for (int i = 1; i <= 20; i++)
        {
            Obj("Start" + i, level.LevelStart, false);
            // Every End object carries the third parking point's tag.
            Obj("End" + i, level.LevelEnd, false, "CarParkingPoint3");
        }

        var state = Obj("StateHandler").AddComponent<StateHandler>();
        // Each serialized array holds one object: one hidden object to be shown and one shown
        // object to be hidden.
        Set(state, "_objectToActivate", new[] { Obj("ToActivate", active: false) });
        Set(state, "_objectToDactivate", new[] { Obj("ToDeactivate") });

        // tilt Truck rolls the tagged root, while touch can use its TruckBody child.
        Obj("TruckBody", Obj("Truck", tag: "Truck"));

        var plane = Obj("Plane", tag: "Focker");
        var controller = plane.AddComponent<AeroplaneController>();
        plane.AddComponent<AeroplanePropellerAnimator>();
        var engine = plane.AddComponent<AudioSource>();
        engine.clip = new AudioClip { name = "Engine" };
        engine.Play();
        var wreck = plane.AddComponent<DestructionAttributes>();
        Set(wreck, "_localMeshRenderer", new[] { plane.AddComponent<MeshRenderer>() });
        Set(wreck, "_controller", controller);
        Set(wreck, "_localParticleSystem", plane.AddComponent<ParticleSystem>());
        Set(wreck, "_localAudioClip", new AudioClip { name = "Explosion" });
        Obj("PlaneBody", plane);

        // GameOver gets the GamePlay component, set by reflection.
        Set(Obj("Ground").AddComponent<GameOver>(), "_localReference", game);
        var waypoint = Obj("Waypoint");
        waypoint.AddComponent<FlightWaypoint>();
        waypoint.AddComponent<SpriteRenderer>();
        var zone = Obj("LoadingZone");
        var loading = zone.AddComponent<LoadingZone>();
        // The Lever clip is the only clip here given a length, 1.5 s.
        Set(loading, "_animationComponent", zone.AddComponent<Animation>());
        var lever = zone.AddComponent<AudioSource>();
        lever.clip = new AudioClip { name = "Lever", length = 1.5f };
        Set(loading, "_localAudioSource", lever);
    }
}
