// Stand-in for Unity's player loop (not Unity): the build list of scenes, loading them, frames of
// scaled time with Awake, Start and Update, Invoke, and two objects touching. A host drives it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static (string name, Action build)[] scenes = { };
        static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static int pending = -1;
        static double clock;

        public static List<GameObject> Objects { get; private set; } = new List<GameObject>();
        public static int loadedIndex { get; private set; } = -1;
        public static string loadedName => scenes[loadedIndex].name;

        public static void SetBuildList(params (string name, Action build)[] list) => scenes = list;

        // Unloads the scene, builds the new one, then gives Awake and Start to what is active in it.
        public static void LoadScene(int index)
        {
            Objects = new List<GameObject>();
            invokes.Clear();
            toStart.Clear();
            loadedIndex = index;
            building = true;
            scenes[index].build();
            building = false;
            foreach (var o in Objects.ToList())
                if (o.activeInHierarchy) Wake(o);
            StartPass();
        }

        internal static void Request(int index) => pending = index;

        internal static void Request(string name)
        {
            int index = Array.FindIndex(scenes, s => s.name == name);
            if (index < 0) Console.WriteLine($"Scene '{name}' couldn't be loaded because it has not been added to the build settings");
            else pending = index;
        }

        // One frame of dt seconds, scaled by Time.timeScale.
        public static void Frame(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            clock += Time.deltaTime;
            Input.NextFrame();
            StartPass();
            foreach (var o in Objects.ToList())
                foreach (var b in o.GetComponents<MonoBehaviour>())
                    if (b.started && b.enabled && o.activeInHierarchy) Call(b, "Update");
            foreach (var due in invokes.Where(i => i.due <= clock + 1e-6).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(due);
                Call(due.target, due.method);
            }
            EndOfFrame();
        }

        // Loads a requested scene, and starts what was activated in this frame.
        public static void EndOfFrame()
        {
            int index = pending;
            pending = -1;
            if (index >= 0) LoadScene(index);
            StartPass();
        }

        // Tells a and b that they touched: OnTriggerEnter and OnCollisionEnter of each, with the other.
        public static void Touch(GameObject a, GameObject b)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (var behaviour in self.GetComponents<MonoBehaviour>())
                {
                    Call(behaviour, "OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
                    Call(behaviour, "OnCollisionEnter", new Collision { gameObject = other });
                }
        }

        // Calls a script's method by name, private ones too; an exception is printed and play goes on.
        public static void Call(object target, string method, params object[] args)
        {
            var type = target.GetType();
            if (!methods.TryGetValue((type, method), out var info))
                methods[(type, method)] = info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null) return;
            try { info.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException, type.Name + "." + method); }
        }

        public static void Report(Exception e, string where) => Console.WriteLine($"{e.GetType().Name}: {e.Message} ({where})");

        internal static void Invoke(MonoBehaviour target, string method, float time) => invokes.Add((target, method, clock + time));

        internal static void Added(Component component)
        {
            if (!building && component is MonoBehaviour && component.gameObject.activeInHierarchy) Wake(component.gameObject);
        }

        internal static void Activated(GameObject o)
        {
            if (building || !o.activeInHierarchy) return;
            Wake(o);
            foreach (var child in o.transform.children) Activated(child.gameObject);
        }

        static void Wake(GameObject o)
        {
            foreach (var b in o.GetComponents<MonoBehaviour>())
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                    toStart.Add(b);
                }
        }

        static void StartPass()
        {
            for (int i = 0; i < toStart.Count; i++)
            {
                var b = toStart[i];
                if (b.started || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                b.started = true;
                Call(b, "Start");
            }
            toStart.RemoveAll(b => b.started);
        }
    }
}
