// Stand-in of the Unity engine's UI module, written from what the scripts in src/ and the host
// call: labels, buttons and the input field with its filtering. Not Unity itself.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action call) => listeners.Add(call);

        public void Invoke() => listeners.ForEach(l => l());
    }

    public class UnityEvent<T>
    {
        private readonly List<Action<T>> listeners = new List<Action<T>>();

        public void AddListener(Action<T> call) => listeners.Add(call);

        public void Invoke(T arg) => listeners.ForEach(l => l(arg));
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public int fontSize;
    }

    public class Button : Component
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }

    public class InputField : Component
    {
        public enum ContentType { Standard, Alphanumeric, IntegerNumber }

        public string text = "";
        public bool interactable = true;
        /// <summary>0 means no limit.</summary>
        public int characterLimit;
        public ContentType contentType;
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();

        /// <summary>The keyboard: each character the field accepts is added and reported.</summary>
        public void Type(string typed)
        {
            foreach (char c in typed)
            {
                if (!Accepts(c)) continue;
                text += c;
                onValueChanged.Invoke(text);
            }
        }

        public void EndEdit() => onEndEdit.Invoke(text);

        private bool Accepts(char c)
        {
            if (characterLimit > 0 && text.Length >= characterLimit) return false;
            switch (contentType)
            {
                case ContentType.Alphanumeric: return char.IsLetterOrDigit(c);
                case ContentType.IntegerNumber: return char.IsDigit(c) || (c == '-' && text.Length == 0);
                default: return true;
            }
        }
    }
}
