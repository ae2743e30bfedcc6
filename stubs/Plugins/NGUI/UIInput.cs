// Stands in for NGUI's UIInput: a text field whose value shows in its label; calls onChange when it changes and onSubmit on Submit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public enum InputType { Standard, AutoCorrect, Password }
    public enum Validation { None, Integer, Float, Alphanumeric, Username, Name, Filename }
    public enum KeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    public static UIInput current;
    public static UIInput selection;

    public UILabel label;
    public InputType inputType = InputType.Standard;
    public KeyboardType keyboardType = KeyboardType.Default;
    public Validation validation = Validation.None;
    public int characterLimit;
    public string savedAs;
    public Color activeTextColor = Color.white;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mValue = "";
    [SerializeField] string mDefaultText;

    public string defaultText { get { return mDefaultText ?? (label != null ? label.text : ""); } set { mDefaultText = value; if (string.IsNullOrEmpty(mValue) && label != null) label.text = value; } }

    public bool isSelected { get { return selection == this; } set { if (!value) { if (isSelected) selection = null; } else selection = this; } }

    public string value
    {
        get { return mValue; }
        set
        {
            // Validation is never applied in this stub, while NGUI checks typed characters against
            // it.
            if (value == null) value = "";
            value = value.Replace("\\b", "\b");
            if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
            if (mValue == value) return;
            if (mDefaultText == null && label != null) mDefaultText = label.text;
            mValue = value;
            UpdateLabel();
            ExecuteOnChange();
        }
    }

    public string text { get { return value; } set { this.value = value; } }

    public void UpdateLabel()
    {
        if (label == null) return;
        if (string.IsNullOrEmpty(mValue)) label.text = mDefaultText ?? "";
        else label.text = inputType == InputType.Password ? new string('*', mValue.Length) : mValue;
    }

    protected void ExecuteOnChange()
    {
        if (current != null || !EventDelegate.IsValid(onChange)) return;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = null; }
    }

    public void Submit()
    {
        // This stub never writes the value to PlayerPrefs under savedAs, unlike NGUI's Submit.
        if (current != null) return;
        current = this;
        try { EventDelegate.Execute(onSubmit); }
        finally { current = null; }
    }

    public void RemoveFocus() { isSelected = false; }

    protected virtual void Awake() { if (label != null && mDefaultText == null) mDefaultText = label.text; }
}
