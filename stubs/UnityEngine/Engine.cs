// Stand-in for the Unity engine's services (not Unity): time, saved prefs, the application, input,
// audio, animation, particles, renderers, colours and collisions, keeping the state scripts set.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Stores ints only, kept in memory for the run, unlike Unity's PlayerPrefs, which are
        /// saved and survive a restart.
        /// </summary>
        static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();
        public static IEnumerable<KeyValuePair<string, int>> All => ints;
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static int loadedLevel => SceneManager.loadedIndex;
        public static void LoadLevel(int index) => SceneManager.Request(index);
        public static void LoadLevel(string name) => SceneManager.Request(name);
        /// <summary>
        /// Both only print here, whereas Unity opens the link, and Quit closes the running player.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[app] OpenURL " + url);
        public static void Quit() => Console.WriteLine("[app] Quit");
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static void Press(KeyCode key) => pressed.Add(key);

        internal static void NextFrame()
        {
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioClip
    {
        public string name;
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        public AudioClip oneShot;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) { oneShot = clip; isPlaying = true; }
    }

    public class Animation : Behaviour
    {
        public string playing;
        /// <summary>
        /// Always returns true, unlike Unity, which returns false when no clip of that name exists.
        /// </summary>
        public bool Play(string animation) { playing = animation; return true; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play(bool withChildren) => isPlaying = true;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1f, 1f, 1f);
        public static Color black => new Color(0f, 0f, 0f);
        public static Color yellow => new Color(1f, 0.92f, 0.016f);
        public override string ToString() => $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})";
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class MeshRenderer : Component
    {
        public Material[] materials = { new Material() };
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public readonly List<Action> onClick = new List<Action>();
    }
}
