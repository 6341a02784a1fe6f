// Stand-in for the Unity engine's API (not the engine): Object, Component, Behaviour, MonoBehaviour, SpriteRenderer, Coroutine. No rendering, physics or editor.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed, pendingDestroy;

        public virtual string name { get; set; }

        public static void Destroy(Object obj) => EngineLoop.QueueDestroy(obj);

        // Like the engine: a destroyed object compares equal to null.
        static bool Same(Object a, Object b)
        {
            if (a is null) return b is null || b.destroyed;
            if (b is null) return a.destroyed;
            return ReferenceEquals(a, b);
        }
        public static bool operator ==(Object a, Object b) => Same(a, b);
        public static bool operator !=(Object a, Object b) => !Same(a, b);
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
        public override bool Equals(object other) => other is Object o ? Same(this, o) : other is null && destroyed;
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal Action update;

        public Coroutine StartCoroutine(string methodName) => Begin(methodName, Array.Empty<object>());
        public Coroutine StartCoroutine(string methodName, object value) => Begin(methodName, new[] { value });

        Coroutine Begin(string methodName, object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethods(flags).FirstOrDefault(x => x.Name == methodName && x.ReturnType == typeof(IEnumerator) && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    EngineLoop.StartRoutine(this, (IEnumerator)m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null));
                    // The returned Coroutine is an empty object unlinked from the routine, so
                    // yielding it does not wait for the routine as it would in Unity.
                    return new Coroutine();
                }
            }
            throw new MissingMethodException(GetType().Name, methodName);
        }
    }

    public class SpriteRenderer : Behaviour { }

    public class Coroutine { }
}
