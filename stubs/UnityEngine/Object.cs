// Stand-in for the Unity engine (UnityEngine): objects, components and the script life cycle.
// A plain replacement of the members the game's scripts call, not a rebuild of Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// There are no equality operators here, so a dropped object does not compare equal to null,
    /// unlike Unity's overloaded ==.
    /// </summary>
    public class Object
    {
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Clones a GameObject with its components and children, at the scene's root.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // A component passed here fails the cast, unlike Unity, which clones its GameObject
            // and returns the matching component.
            return (T)(Object)((GameObject)(Object)original).Clone(null);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }

        /// <summary>
        /// Uses the short type name, unlike Unity, which prints the full name with its namespace.
        /// </summary>
        public override string ToString() => name + " (" + GetType().Name + ")";
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, dropped;
        bool active = true;

        public string tag { get; set; } = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform, unlike Unity, where a new GameObject gets a plain
            // Transform.
            components.Add(new RectTransform { gameObject = this });
            Loop.live.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy)
                Loop.Enter(this);
            else if (was && !activeInHierarchy)
                Loop.Leave(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script && activeInHierarchy)
                script.Enter();
            return component;
        }

        public static GameObject Find(string name) => Loop.live.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Loop.live.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = false };
            copy.transform.CopyFrom(transform, parent);
            foreach (var component in components.Skip(1))
                copy.components.Add(component.CopyFor(copy));
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.Clone(copy.transform);
            copy.SetActive(active);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour script)
                script.awoken = script.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Loop.invokes.Add(new Loop.Call(this, methodName, Time.now + time, -1));

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Loop.invokes.Add(new Loop.Call(this, methodName, Time.now + time, repeatRate));

        public void CancelInvoke(string methodName) => Loop.invokes.RemoveAll(c => c.owner == this && c.method == methodName);

        /// <summary>Runs the routine to its first yield at once; the frames resume it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            if (coroutine.Advance())
                Loop.coroutines.Add(coroutine);
            return coroutine;
        }

        internal void Enter()
        {
            if (!awoken)
            {
                awoken = true;
                Run("Awake");
            }
            if (enabled)
                Run("OnEnable");
        }

        internal bool Live => !gameObject.dropped && gameObject.activeInHierarchy;

        internal void Run(string method)
        {
            var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                found?.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                // The exception reaches whoever runs the frame, unlike Unity, which logs an
                // exception from a message method and goes on.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    /// <summary>The engine's loop: live objects, pending calls, coroutines and tweens, one frame at a time.</summary>
    internal static class Loop
    {
        internal sealed class Call
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal double due;
            internal readonly double rate;

            internal Call(MonoBehaviour owner, string method, double due, double rate)
            {
                this.owner = owner;
                this.method = method;
                this.due = due;
                this.rate = rate;
            }
        }

        internal static readonly List<GameObject> live = new List<GameObject>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Func<bool>> tweens = new List<Func<bool>>();

        static IEnumerable<MonoBehaviour> Scripts(GameObject go) => go.components.OfType<MonoBehaviour>().ToList();

        internal static void Enter(GameObject go)
        {
            foreach (var script in Scripts(go))
                script.Enter();
            foreach (var child in go.transform.Children())
                if (child.gameObject.activeSelf)
                    Enter(child.gameObject);
        }

        internal static void Leave(GameObject go)
        {
            foreach (var script in Scripts(go))
                if (script.awoken && script.enabled)
                    script.Run("OnDisable");
            foreach (var child in go.transform.Children())
                if (child.gameObject.activeSelf)
                    Leave(child.gameObject);
        }

        /// <summary>Drops every object that DontDestroyOnLoad does not keep.</summary>
        internal static void DropScene()
        {
            var dropped = live.Where(g => !g.transform.Root().gameObject.kept).ToList();
            foreach (var go in dropped.Where(g => g.transform.parent == null && g.activeInHierarchy))
                Leave(go);
            // Dropped scripts get OnDisable but never OnDestroy, unlike Unity, which calls
            // OnDestroy on each object a scene load destroys.
            foreach (var go in dropped)
                go.dropped = true;
            live.RemoveAll(g => g.dropped);
            invokes.RemoveAll(c => c.owner.gameObject.dropped);
            coroutines.RemoveAll(c => c.owner.gameObject.dropped);
        }

        internal static void RunFrame()
        {
            Time.frame++;
            var scripts = live.ToList().SelectMany(Scripts).ToList();
            foreach (var script in scripts.Where(s => !s.started))
                if (script.Live && script.enabled)
                {
                    script.started = true;
                    script.Run("Start");
                }
            foreach (var script in scripts.Where(s => s.started))
                if (script.Live && script.enabled)
                    script.Run("Update");
            foreach (var call in invokes.ToList())
            {
                if (call.due > Time.now + 1e-6 || !invokes.Contains(call))
                    continue;
                if (call.rate < 0)
                    invokes.Remove(call);
                else
                    call.due += call.rate;
                call.owner.Run(call.method);
            }
            foreach (var coroutine in coroutines.ToList())
                if (!coroutine.owner.Live || (coroutine.Due && !coroutine.Advance()))
                    coroutines.Remove(coroutine);
            foreach (var tween in tweens.ToList())
                if (!tween())
                    tweens.Remove(tween);
        }
    }
}
