// Plain stand-in for the Unity engine (not Unity's code): the frame loop, for the host only. The
// host builds objects, marks the prefabs, loads the scene and steps frames; scripts never call this.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class Repeat
        {
            internal MonoBehaviour owner;
            internal MethodInfo method;
            internal float due, rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<Repeat> invokes = new List<Repeat>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object target, float at)> destroys = new List<(Object, float)>();
        internal static bool live;
        static int frame;

        /// <summary>Each exception a script threw, as it was printed.</summary>
        public static readonly List<string> Errors = new List<string>();

        /// <summary>Takes the object and its children out of the scene, to be copied by Instantiate.</summary>
        public static void Prefab(GameObject root)
        {
            root.inScene = false;
            foreach (Transform child in root.transform.children) Prefab(child.gameObject);
        }

        /// <summary>The first object of that name in the scene, active or not.</summary>
        public static GameObject FindInScene(string name) => objects.FirstOrDefault(go => go.inScene && go.name == name);

        /// <summary>Loads the objects built so far: every Awake, then every Start, in the order the scripts were added.</summary>
        public static void Load()
        {
            live = true;
            foreach (MonoBehaviour s in scripts.ToArray()) Wake(s);
            RunStarts();
        }

        /// <summary>Forgets the scene, as loading another does; PlayerPrefs and static fields stay.</summary>
        public static void Clear()
        {
            objects.Clear();
            scripts.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            live = false;
        }

        /// <summary>One frame of the given length: Starts due, Updates, invokes, coroutines, destroys.</summary>
        public static void Step(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            try { Advertisements.Advertisement.Tick(seconds); }
            catch (Exception e) { Report(e); }
            RunStarts();
            foreach (MonoBehaviour s in scripts.ToArray())
                if (s.started && Runs(s)) Call(s, "Update");
            foreach (Repeat r in invokes.ToArray())
            {
                if (!invokes.Contains(r) || !r.owner.gameObject.activeInHierarchy || Time.time < r.due) continue;
                r.due += r.rate;
                Invoke(r.owner, r.method, null);
            }
            foreach (Coroutine co in coroutines.ToArray())
                if (coroutines.Contains(co) && frame > co.afterFrame && Time.time >= co.until) Resume(co);
            foreach (var d in destroys.ToArray())
            {
                if (Time.time < d.at) continue;
                destroys.Remove(d);
                Remove(d.target);
            }
            Input.EndFrame();
        }

        static bool Runs(MonoBehaviour s) => !s.destroyed && s.enabled && s.gameObject.inScene && s.gameObject.activeInHierarchy;

        static void RunStarts()
        {
            foreach (MonoBehaviour s in scripts.ToArray())
            {
                if (!s.awoken || s.started || !Runs(s)) continue;
                s.started = true;
                Call(s, "Start");
            }
        }

        static void Wake(MonoBehaviour s)
        {
            if (s.awoken || s.destroyed || !s.gameObject.inScene || !s.gameObject.activeInHierarchy) return;
            s.awoken = true;
            Call(s, "Awake");
        }

        /// <summary>Awake for each script under an object that has just become active in a loaded scene.</summary>
        internal static void Awaken(GameObject root)
        {
            if (!live) return;
            foreach (Component c in root.components.ToArray())
                if (c is MonoBehaviour s) Wake(s);
            foreach (Transform child in root.transform.children.ToArray()) Awaken(child.gameObject);
        }

        internal static void StopInactiveCoroutines()
        {
            coroutines.RemoveAll(co => !co.owner.gameObject.activeInHierarchy);
        }

        internal static void Resume(Coroutine co)
        {
            coroutines.Remove(co);
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); return; }
            if (!more || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) return;
            co.afterFrame = frame;
            co.until = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
            coroutines.Add(co);
        }

        static void Remove(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
                foreach (Component c in go.components) Forget(c);
                go.destroyed = true;
                go.transform.parent = null;
                objects.Remove(go);
            }
            else if (target is Component c && !(c is Transform))
            {
                c.gameObject.components.Remove(c);
                Forget(c);
            }
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (!(c is MonoBehaviour s)) return;
            scripts.Remove(s);
            invokes.RemoveAll(r => r.owner == s);
            coroutines.RemoveAll(co => co.owner == s);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo found))
                methods[(type, name)] = found = LookUp(type, name);
            return found;
        }

        static MethodInfo LookUp(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                if (m != null) return m;
            }
            return null;
        }

        static void Call(MonoBehaviour s, string name)
        {
            MethodInfo m = FindMethod(s.GetType(), name);
            if (m != null && m.GetParameters().Length == 0) Invoke(s, m, null);
        }

        /// <summary>Calls a script's method; an exception is printed, as the engine logs it, and play goes on.</summary>
        internal static void Invoke(object target, MethodInfo m, object[] args)
        {
            if (m == null) return;
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        /// <summary>Prints an exception as the engine logs one and keeps it in Errors.</summary>
        public static void Report(Exception e)
        {
            string line = e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace;
            Errors.Add(line);
            Console.WriteLine(line);
        }
    }
}
