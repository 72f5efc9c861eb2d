// Stand-in of the Unity engine, written from what the scripts in src/ and the host call:
// scene objects, their components and the two vectors the layout code uses. Not Unity itself.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        /// <summary>The objects of the loaded scene; a scene load empties the list.</summary>
        internal static readonly List<GameObject> loaded = new List<GameObject>();

        public string name;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();
        private readonly List<GameObject> children = new List<GameObject>();
        private GameObject parent;

        public GameObject(string name)
        {
            this.name = name;
            loaded.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        internal bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        /// <summary>Finds an active object of the loaded scene by name, or null.</summary>
        public static GameObject Find(string name) => loaded.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Looks on this object first, then down through its children.</summary>
        public T GetComponentInChildren<T>() where T : Component =>
            GetComponent<T>() ?? children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        /// <summary>The host's way to build a hierarchy, as a scene file would.</summary>
        public GameObject AddChild(string childName)
        {
            GameObject child = new GameObject(childName) { parent = this };
            children.Add(child);
            return child;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class RectTransform : Component
    {
        public Vector3 position;
        public Vector2 sizeDelta;
    }

    /// <summary>No animation runs here: a trigger has nothing to play.</summary>
    public class Animator : Component
    {
        public void SetTrigger(string name) { }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }
}
