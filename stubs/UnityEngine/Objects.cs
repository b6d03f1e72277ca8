// Stand-in for the Unity engine's objects (not Unity): GameObject, Transform, Component, Behaviour
// and MonoBehaviour, with the members that the game's scripts call. SceneManager.cs holds the
// player loop that drives them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.Objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (value) SceneManager.Activated(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            SceneManager.Added(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// An undefined tag gives null here, unlike Unity, which throws. A defined tag with no
        /// active object gives null in both.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            SceneManager.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => SceneManager.Invoke(this, methodName, time);

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 angles;

        public Transform parent
        {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        public Transform GetChild(int index) => children[index];

        // Kept in 0..360, as Unity reports them.
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        /// <summary>
        /// Adds the angles to the stored Euler angles, while Unity's Rotate composes a rotation in
        /// local space, which for turns about several axes can give other angles.
        /// </summary>
        public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
