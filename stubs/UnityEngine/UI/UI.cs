// Plain stand-in for the Unity engine's UI (not Unity's code): texts, images and buttons that hold
// state; a click reaches the listeners only while the button is enabled and its object active.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Image : Behaviour { }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            readonly List<UnityAction> listeners = new List<UnityAction>();
            public void AddListener(UnityAction call) => listeners.Add(call);
            public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        /// <summary>For the host: a click; false when the button is shut or hidden.</summary>
        public bool Click()
        {
            if (!enabled || destroyed || !gameObject.activeInHierarchy) return false;
            onClick.Invoke();
            return true;
        }
    }
}
