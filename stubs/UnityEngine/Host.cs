// Stand-in for the game engine (UnityEngine): the host side that a scene and the player loop
// would be. It holds the scene's objects, runs frames, Invokes, coroutines and delayed destroys.
// Own code, written from the callers in src/; not the engine's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>An Invoke (routine null), a coroutine or a delayed destroy (owner a GameObject).</summary>
    class Timer
    {
        public Object owner;
        public string name;
        public Action action;
        public IEnumerator routine;
        public double at;
        public float every = -1f;
        public int frame;
    }

    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Timer> timers = new List<Timer>();
        static double now;
        static int frame;

        /// <summary>A fresh, empty scene at time 0.</summary>
        public static void Reset()
        {
            objects.ToList().ForEach(Remove);
            timers.Clear();
            Physics2D.ignored.Clear();
            now = 0;
            Time.deltaTime = 0f;
            Time.realtimeSinceStartup = 0f;
        }

        /// <summary>An object held out of the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name) { sceneRoot = false };
        }

        /// <summary>One frame of dt seconds: pending Starts, Update, FixedUpdate, then what is due.</summary>
        public static void Frame(float dt)
        {
            frame++;
            now += dt;
            Time.deltaTime = dt;
            Time.realtimeSinceStartup = (float)now;
            var behaviours = Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours)
                if (!b.started && b.isActiveAndEnabled) { b.started = true; b.Call("Start"); }
            foreach (var message in new[] { "Update", "FixedUpdate" })
                foreach (var b in behaviours)
                    if (b.isActiveAndEnabled) b.Call(message);
            for (Timer t; (t = timers.Where(Due).OrderBy(x => x.at).FirstOrDefault()) != null;) Step(t);
        }

        /// <summary>Frames of dt seconds for that long.</summary>
        public static void Run(float seconds, float dt = 0.01f)
        {
            for (int n = (int)Math.Round(seconds / dt); n > 0; n--) Frame(dt);
        }

        internal static IEnumerable<GameObject> Live()
        {
            return objects.Where(o => o.Live).ToList();
        }

        static bool Due(Timer t)
        {
            return !t.owner.destroyed && t.at <= now + 1e-6 && (t.routine == null || t.frame < frame);
        }

        static void Step(Timer t)
        {
            if (t.routine == null)
            {
                if (t.every < 0) timers.Remove(t); else t.at += t.every;
                t.action();
                return;
            }
            t.frame = frame;
            if (!t.routine.MoveNext()) { timers.Remove(t); return; }
            t.at = now + (t.routine.Current is WaitForSeconds w ? w.seconds : 0f);
        }

        internal static void Schedule(MonoBehaviour owner, string methodName, float time, float every)
        {
            timers.Add(new Timer { owner = owner, name = methodName, action = () => owner.Call(methodName), at = now + time, every = every });
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var t = new Timer { owner = owner, name = name, routine = routine, at = now };
            timers.Add(t);
            Step(t);
        }

        internal static GameObject Copy(GameObject original, Vector3? position)
        {
            var copy = original.Copy(null);
            copy.sceneRoot = true;
            if (position.HasValue) copy.transform.localPosition = position.Value;
            if (copy.activeSelf) copy.Cascade(true);
            return copy;
        }

        internal static void Destroy(GameObject obj, float t)
        {
            if (t > 0f)
                timers.Add(new Timer { owner = obj, action = () => Destroy(obj, 0f), at = now + t });
            else if (!obj.destroyed)
                Remove(obj);
        }

        static void Remove(GameObject obj)
        {
            foreach (var child in obj.transform.children.ToList()) Remove(child.gameObject);
            obj.destroyed = true;
            obj.components.ForEach(c => c.destroyed = true);
            obj.transform.parent?.children.Remove(obj.transform);
            objects.Remove(obj);
        }
    }
}
