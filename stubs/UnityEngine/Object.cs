// Plain stand-in for the Unity engine (not Unity's code): objects, components and scripts as the
// game's scripts use them. Nothing renders and there is no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ownName;
        public virtual string name { get => ownName; set => ownName = value; }
        internal bool destroyed;

        /// <summary>Removes the object at the end of this frame; null is ignored.</summary>
        public static void Destroy(Object obj) => Destroy(obj, 0f);

        /// <summary>Removes the object once t more seconds of game time have passed.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj is null) return;
            Engine.destroys.Add((obj, Time.time + t));
        }

        /// <summary>
        /// Copies the object with its children and components, named "name(Clone)", at the given
        /// place. A field that pointed into the original points at the copy's own part.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = CopyTree(original, null, map);
            foreach (var pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, map);
            }
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Awaken(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject from, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(from.name) { tag = from.tag };
            copy.activeOwn = from.activeOwn;
            copy.transform.parent = parent;
            copy.transform.localPosition = from.transform.localPosition;
            copy.transform.rotation = from.transform.rotation;
            copy.transform.localScale = from.transform.localScale;
            map[from] = copy;
            map[from.transform] = copy.transform;
            foreach (Component c in from.components)
            {
                if (c is Transform) continue;
                map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            }
            foreach (Transform child in from.transform.children)
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                if (t == typeof(MonoBehaviour)) continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    // Every instance field is copied, private ones included, with references into
                    // the original remapped to the copy. Unity's Instantiate copies only
                    // serialized fields and leaves the others at their defaults.
                    f.SetValue(to, value != null && map.TryGetValue(value, out object own) ? own : value);
                }
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeOwn = true;
        internal bool inScene = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            Engine.objects.Add(this);
        }

        public bool activeSelf => activeOwn;
        public bool activeInHierarchy => activeOwn && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Only objects in the scene and active in the hierarchy are found.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
                if (go.inScene && go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeOwn = value;
            if (value && !was && activeInHierarchy) Engine.Awaken(this);
            if (!value && was) Engine.StopInactiveCoroutines();
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default;
        }

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            T c = (T)Attach(new T());
            if (activeInHierarchy) Engine.Awaken(this);
            return c;
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour script) Engine.scripts.Add(script);
            return c;
        }

        /// <summary>Calls the named method, whatever its access, on each script of this object; says so when none has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                MethodInfo m = Engine.FindMethod(c.GetType(), methodName);
                if (m == null) continue;
                received = true;
                Engine.Invoke(c, m, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            // Unity reports a missing receiver as an error by default. This stub only writes a
            // line to the console.
            if (!received) Console.WriteLine($"SendMessage {methodName} has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>Position is kept relative to the parent; rotation and scale are the object's own.</summary>
    public sealed class Transform : Component
    {
        Transform parentOwn;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        /// <summary>
        /// This rotation is never combined with the parent's. A child does not turn with its
        /// parent, unlike Unity's world rotation.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentOwn;
            set
            {
                parentOwn?.children.Remove(this);
                parentOwn = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Unlike Unity, the parent's rotation and scale neither turn nor stretch the offset.
            // The world position is just the parent's world position plus localPosition, so with a
            // parent at (1, 0, 0) and a localPosition of (0, 0, 2), the world position is (1, 0,
            // 2).
            get => parentOwn == null ? localPosition : parentOwn.position + localPosition;
            set => localPosition = parentOwn == null ? value : value - parentOwn.position;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls the named method after delay seconds of game time, then every rate seconds.</summary>
        public void InvokeRepeating(string methodName, float delay, float rate)
        {
            Engine.invokes.Add(new Engine.Repeat { owner = this, method = Engine.FindMethod(GetType(), methodName), due = Time.time + delay, rate = rate });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(r => r.owner == this && r.method?.Name == methodName);
        }

        /// <summary>Runs the routine to its first yield now; it stops if this object is deactivated or destroyed.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            Engine.Resume(co);
            return co;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int afterFrame;
        internal float until;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
