// A stand-in for the Unity engine, not Unity's code: the UI components and events that the
// scripts in src/ use. Their look is left to the host, which prints them.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        private readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public void RemoveAllListeners()
        {
            calls.Clear();
        }

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            calls.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in calls.ToArray())
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : Component
    {
        [SerializeField]
        private string m_Text = "";

        public string text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
    }

    public class Button : Component
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class InputField : Component
    {
        [SerializeField]
        private string m_Text = "";

        public string text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
    }

    public class Dropdown : Component
    {
        private int m_Value;

        public List<OptionData> options { get; } = new List<OptionData>();
        public Text captionText;
        public UnityEvent<int> onValueChanged { get; } = new UnityEvent<int>();

        /// <summary>
        /// Choosing another option shows it in the caption and raises onValueChanged.
        /// </summary>
        public int value
        {
            get { return m_Value; }
            set
            {
                // Math.Clamp throws here when options is empty, because its maximum falls below
                // its minimum, and the next line throws when captionText is null; Unity's Dropdown
                // clamps without throwing and skips a missing caption.
                value = System.Math.Clamp(value, 0, options.Count - 1);
                if (value == m_Value)
                {
                    return;
                }
                m_Value = value;
                captionText.text = options[value].text;
                onValueChanged.Invoke(value);
            }
        }

        public class OptionData
        {
            public string text;

            public OptionData(string text)
            {
                this.text = text;
            }
        }
    }
}
