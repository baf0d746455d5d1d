// Stand-in for Unity's UnityEngine.UI.InputField: the text, its limit and the edit events, held
// and raised as set; there is no keyboard here.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }
        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] protected string m_Text = string.Empty;
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();

        public OnValidateInput onValidateInput { get; set; }
        public int characterLimit { get; set; }
        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public bool isFocused { get; private set; }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? "";
                if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
                if (m_Text == value) return;
                m_Text = value;
                if (textComponent != null) textComponent.text = value;
                m_OnValueChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Focus is set at once here; Unity only requests activation, and isFocused turns true on a
        /// later update.
        /// </summary>
        public void ActivateInputField() { isFocused = true; }
        public void DeactivateInputField() { if (!isFocused) return; isFocused = false; m_OnEndEdit.Invoke(m_Text); }
    }
}
