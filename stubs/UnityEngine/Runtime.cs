// Plain stand-in for the Unity engine (not Unity's code): time, input, saved preferences, logging,
// and the components that only hold state here (nothing renders, plays or simulates physics).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Game seconds since start, scaled by timeScale.</summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        static readonly HashSet<string> down = new HashSet<string>();
        static Touch[] current = new Touch[0];

        /// <summary>True only in the frame the host pressed the button.</summary>
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static int touchCount => current.Length;
        public static Touch[] touches => current;

        /// <summary>For the host: the button goes down in the next frame.</summary>
        public static void Press(string buttonName) => down.Add(buttonName);

        /// <summary>For the host: one finger in the given phase during the next frame.</summary>
        public static void SetTouch(TouchPhase phase, Vector2 position) =>
            current = new[] { new Touch { phase = phase, position = position } };

        internal static void EndFrame()
        {
            down.Clear();
            current = new Touch[0];
        }
    }

    /// <summary>Kept for the life of the process; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteAll() => values.Clear();

        /// <summary>For the host: every saved key and value.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All => values;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public AudioClip lastPlayed;
        public void PlayOneShot(AudioClip clip, float volumeScale) => lastPlayed = clip;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip last played.</summary>
        public string clip { get; private set; }
        public void Play(string animation) => clip = animation;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>A contact, which the host hands to OnCollisionEnter.</summary>
    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }
}
