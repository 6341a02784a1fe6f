// Stand-in for the Unity engine's API (not the engine): the frame loop (EngineLoop), Time, WaitForSeconds. No rendering, physics or editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) => this.seconds = seconds;
    }

    /// <summary>Drives frames for the host and tests: Step runs one frame, Clear unloads everything.</summary>
    public static class EngineLoop
    {
        /// <summary>
        /// Only these four messages are sent; Unity's OnEnable, OnDisable, LateUpdate and
        /// FixedUpdate never run in this stub.
        /// </summary>
        sealed class Messages { public MethodInfo Awake, Start, Update, OnDestroy; }

        sealed class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public int Frame;      // frame of the last yield
            public float WakeAt;   // Time.time at which it may resume
            public bool Done;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>(); // those with Start or Update still due
        static readonly List<MonoBehaviour> snapshot = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> pending = new List<Object>();
        static readonly Dictionary<Type, Messages> cache = new Dictionary<Type, Messages>();
        static double clock;
        static int frame;

        public static void Step(float deltaTime)
        {
            frame++;
            clock += deltaTime;
            Time.time = (float)clock;
            // Both deltas always match, with no timeScale, unlike Unity, which scales deltaTime
            // but not unscaledDeltaTime.
            Time.deltaTime = Time.unscaledDeltaTime = deltaTime;

            snapshot.Clear();
            snapshot.AddRange(behaviours);
            bool prune = false;
            foreach (var mb in snapshot)
            {
                if (mb.destroyed) { prune = true; continue; }
                if (!Runs(mb)) continue;
                if (!mb.started)
                {
                    mb.started = true;
                    Call(mb, MessagesOf(mb.GetType()).Start);
                    if (mb.update == null) { prune = true; continue; }
                    if (!Runs(mb)) continue;
                }
                mb.update?.Invoke();
            }
            snapshot.Clear();
            if (prune) behaviours.RemoveAll(b => b.destroyed || (b.started && b.update == null));

            bool finished = false;
            foreach (var r in routines.ToArray())
            {
                if (r.Owner.destroyed) r.Done = true;
                else if (r.Frame < frame && Time.time >= r.WakeAt) r.Done = !Advance(r);
                finished |= r.Done;
            }
            if (finished) routines.RemoveAll(r => r.Done);

            DestroyPending();
        }

        public static void Clear()
        {
            foreach (var g in objects.ToArray()) QueueDestroy(g);
            DestroyPending();
            routines.Clear();
        }

        static bool Runs(MonoBehaviour mb) => mb.enabled && !mb.go.destroyed && mb.go.activeInHierarchy;

        internal static void Register(GameObject g) => objects.Add(g);

        internal static void Added(MonoBehaviour mb)
        {
            var m = MessagesOf(mb.GetType());
            if (m.Update != null)
                mb.update = m.Update.ReturnType == typeof(void)
                    ? (Action)m.Update.CreateDelegate(typeof(Action), mb)
                    : () => Call(mb, m.Update);
            if (m.Start != null || m.Update != null) behaviours.Add(mb);
            // Awake runs even on an inactive GameObject, unlike Unity, which delays Awake until
            // the object first becomes active.
            Call(mb, m.Awake);
        }

        // Calls a message; one that returns IEnumerator (e.g. "IEnumerator Start()") runs as a coroutine.
        static void Call(MonoBehaviour mb, MethodInfo m)
        {
            if (m?.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator e) StartRoutine(mb, e);
        }

        static Messages MessagesOf(Type type)
        {
            if (!cache.TryGetValue(type, out var m))
                cache[type] = m = new Messages { Awake = Find(type, "Awake"), Start = Find(type, "Start"), Update = Find(type, "Update"), OnDestroy = Find(type, "OnDestroy") };
            return m;
        }

        static MethodInfo Find(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
                if (m != null) return m;
            }
            return null;
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { Owner = owner, Body = body };
            if (Advance(r)) routines.Add(r);
        }

        // Runs to the next yield; false when the coroutine has finished.
        static bool Advance(Routine r)
        {
            if (!r.Body.MoveNext()) return false;
            r.Frame = frame;
            r.WakeAt = r.Body.Current switch
            {
                WaitForSeconds w => Time.time + w.seconds,
                WaitForSecondsRealtime w => Time.time + w.seconds,
                _ => float.NegativeInfinity,
            };
            return true;
        }

        internal static void QueueDestroy(Object obj)
        {
            if (obj is null || obj.destroyed || obj.pendingDestroy || obj is Transform) return;
            obj.pendingDestroy = true;
            pending.Add(obj);
        }

        static void DestroyPending()
        {
            if (pending.Count == 0) return;
            for (int i = 0; i < pending.Count; i++) Kill(pending[i]); // OnDestroy may queue more
            pending.Clear();
            objects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        static void Kill(Object obj)
        {
            if (obj.destroyed) return;
            obj.destroyed = true;
            if (obj is GameObject g)
            {
                var t = g.transform;
                if (t.parentT is not null) t.parentT.dirty = true;
                foreach (var c in g.comps.ToArray()) Kill(c);
                foreach (var k in t.kids.ToArray()) Kill(k.go);
                t.kids.Clear();
            }
            else if (obj is Component c)
            {
                if (!c.go.destroyed) c.go.comps.Remove(c);
                if (c is MonoBehaviour mb) Call(mb, MessagesOf(mb.GetType()).OnDestroy);
            }
        }
    }
}
