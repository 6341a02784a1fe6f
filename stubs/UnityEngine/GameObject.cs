// Stand-in for the Unity engine's API (not the engine): GameObject and Transform. No rendering, physics or editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        bool active = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            EngineLoop.Register(this);
            transform = AddComponent<Transform>();
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf => active;
        public bool activeInHierarchy
        {
            get
            {
                for (var t = transform; t is not null; t = t.parentT)
                    if (!t.go.active) return false;
                return true;
            }
        }

        public bool CompareTag(string tag) => this.tag == tag;
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (r.type != null && FindComponent(r.type) == null) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            comps.Add(c);
            if (c is MonoBehaviour mb) EngineLoop.Added(mb);
            return c;
        }

        internal Component FindComponent(Type type) => comps.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>()
        {
            foreach (var c in comps) if (c is T t) return t;
            return default;
        }
        public T[] GetComponents<T>() => comps.OfType<T>().ToArray();

        /// <summary>
        /// Inactive objects are found too, unlike Unity's GameObject.Find, which returns only
        /// active ones.
        /// </summary>
        public static GameObject Find(string name) => EngineLoop.objects.FirstOrDefault(g => !g.destroyed && g.name == name);
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> kids = new List<Transform>();
        internal bool dirty; // a child was destroyed: compact the list when next used

        List<Transform> Kids
        {
            get
            {
                if (dirty) { kids.RemoveAll(k => k.go.destroyed); dirty = false; }
                return kids;
            }
        }

        /// <summary>
        /// A plain stored value: moving or reparenting a parent never moves its children, unlike
        /// Unity, where a child's world position follows its parent.
        /// </summary>
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public int childCount => Kids.Count;
        public Transform parent
        {
            get => parentT;
            set
            {
                parentT?.Kids.Remove(this);
                parentT = value;
                value?.Kids.Add(this);
            }
        }

        public IEnumerator GetEnumerator() => Kids.ToArray().GetEnumerator();
    }
}
