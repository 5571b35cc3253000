// Stand-in for the game engine (UnityEngine): objects, components, transforms and the messages
// their behaviours get. Own code, written from the callers in src/; not the engine's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#pragma warning disable CS0660, CS0661

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool Gone(Object o) { return o is null || o.destroyed; }
        public static implicit operator bool(Object o) { return !Gone(o); }
        public static bool operator ==(Object a, Object b) { return Gone(a) ? Gone(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied in this stub. A component argument throws
            // InvalidCastException, unlike Unity, which copies the component's whole object and
            // returns the copied component.
            return (T)(Object)Host.Copy((GameObject)(Object)original, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // The rotation argument is ignored here, while Unity applies it to the copy.
            return (T)(Object)Host.Copy((GameObject)(Object)original, position);
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            // Only GameObjects can be destroyed in this stub, and a component throws
            // InvalidCastException, whereas Unity removes just that component.
            Host.Destroy((GameObject)obj, t);
        }

        public static T FindObjectOfType<T>()
        {
            return Host.Live().Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool sceneRoot = true;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }

        /// <summary>Active and in the scene; with typeof(RectTransform) among the types, a UI object.</summary>
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = (Transform)Attach(types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            Host.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }
        internal bool InScene { get { return !destroyed && (transform.parent is null ? sceneRoot : transform.parent.gameObject.InScene); } }
        internal bool Live { get { return InScene && activeInHierarchy; } }

        public static GameObject Find(string name)
        {
            return Host.Live().FirstOrDefault(o => o.name == name);
        }

        Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            var c = Attach((Component)Activator.CreateInstance(typeof(T), true));
            if (c is MonoBehaviour b && Live) b.Wake();
            return (T)c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            bool was = Live;
            active = value;
            if (Live != was) Cascade(value);
        }

        internal void Cascade(bool on)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                if (on) b.Wake(); else b.Sleep();
            foreach (var child in transform.children.ToList())
                if (child.gameObject.active) child.gameObject.Cascade(on);
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A behaviour without the method is skipped silently here, whereas Unity by default
            // logs an error when no receiver exists.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
        }

        internal GameObject Copy(Transform parent)
        {
            var copy = (GameObject)MemberwiseClone();
            copy.components = components.Select(c => c.CloneTo(copy)).ToList();
            copy.transform = (Transform)copy.components[0];
            copy.transform.children = new List<Transform>();
            copy.transform.parentLink = parent;
            if (parent is not null) parent.children.Add(copy.transform);
            Host.objects.Add(copy);
            foreach (var child in transform.children) child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t is not null; t = t.parent)
                if (t.gameObject.GetComponent<T>() is T c) return c;
            return default(T);
        }

        internal Component CloneTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            if (c is MonoBehaviour b) b.awoken = b.started = false;
            return c;
        }
    }

    public class Transform : Component
    {
        internal Transform parentLink;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            // The world position here is the sum of the local positions up the parent chain, while
            // Unity also applies each parent's rotation and scale.
            get { return parentLink is null ? localPosition : parentLink.position + localPosition; }
            set { localPosition = parentLink is null ? value : value - parentLink.position; }
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get { return parentLink; }
            set
            {
                var p = position;
                parentLink?.children.Remove(this);
                parentLink = value;
                value?.children.Add(this);
                position = p;
            }
        }

        public Transform FindChild(string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }
        public Transform GetChild(int index) { return children[index]; }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject.Live; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls this behaviour's method of that name, private too, if it has one.</summary>
        internal object Call(string methodName, object value = null)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var args = m == null || m.GetParameters().Length == 0 ? null : new[] { value };
            return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal void Wake()
        {
            if (!awoken) { awoken = true; Call("Awake"); }
            if (enabled) Call("OnEnable");
        }

        internal void Sleep()
        {
            if (enabled) Call("OnDisable");
            Host.timers.RemoveAll(t => ReferenceEquals(t.owner, this) && t.routine != null);
        }

        public void Invoke(string methodName, float time) { Host.Schedule(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.Schedule(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Host.timers.RemoveAll(t => ReferenceEquals(t.owner, this) && t.routine == null); }
        public void StartCoroutine(IEnumerator routine) { Host.StartRoutine(this, routine, null); }
        public void StartCoroutine(string methodName) { Host.StartRoutine(this, (IEnumerator)Call(methodName), methodName); }
        public void StopCoroutine(string methodName) { Host.timers.RemoveAll(t => ReferenceEquals(t.owner, this) && t.name == methodName && t.routine != null); }
    }
}
