/*
 * Binds a UIPopupList so value changes call the data's named handler on the owner when a name is
 * given. Release clears every onChange delegate on the list.
 */
using UnityEngine;

public class SUIPopupListWidget : PopupWidget
{
    public UIPopupList popupList;
    protected override void SetupExecuter()
    {
        popupList = data.widget.GetComponent<UIPopupList>();
        if (popupList == null)
        {
            UnityEngine.Debug.Log("SUIPopupListWidget Init Failed! owner[" + owner.name + "] widget[" + data.widget.name + "]");
            return;
        }
        if (!string.IsNullOrEmpty(data.OnValueChange))
            popupList.onChange.Add(new EventDelegate(owner, data.OnValueChange));
    }

    public override void Release()
    {
        popupList.onChange.Clear();
    }
}
