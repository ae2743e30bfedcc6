// Stands in for NGUI's UIPopupList: a list of choices with one chosen value; calls onChange when the value changes.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : UIWidgetContainer
{
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public UILabel textLabel;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mSelectedItem;
    bool mOpen;

    public bool isOpen { get { return mOpen; } }

    public bool isValid { get { return items.Count > 0; } }

    public string value
    {
        get { return mSelectedItem; }
        set
        {
            if (mSelectedItem == value) return;
            mSelectedItem = value;
            if (textLabel != null) textLabel.text = value;
            if (mSelectedItem != null && current == null)
            {
                current = this;
                try { EventDelegate.Execute(onChange); }
                finally { current = null; }
            }
        }
    }

    public object data
    {
        get { int i = items.IndexOf(mSelectedItem); return i >= 0 && i < itemData.Count ? itemData[i] : null; }
    }

    public void Clear() { items.Clear(); itemData.Clear(); }

    public void AddItem(string text) { items.Add(text); itemData.Add(null); }

    public void AddItem(string text, object data) { items.Add(text); itemData.Add(data); }

    public void RemoveItem(string text)
    {
        int i = items.IndexOf(text);
        if (i < 0) return;
        items.RemoveAt(i);
        itemData.RemoveAt(i);
    }

    /// <summary>
    /// This only sets the open flag: no drop-down is built and nothing can be picked from it, while
    /// NGUI's Show builds the list of choice labels.
    /// </summary>
    public void Show() { if (enabled && gameObject.activeInHierarchy && isValid) mOpen = true; }

    public void Close() { mOpen = false; }

    protected virtual void OnClick() { if (mOpen) Close(); else Show(); }
}
