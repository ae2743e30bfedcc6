/*
 * Selectable entry for one field-boss line. OnPostWidgetAssemble hooks the background click and
 * captures the mask, select marker and name label by object name, and SetContentImpl shows the
 * line. A click is raised through InvokeItemEvent with id 0, and SetSelect shows or hides the
 * marker.
 */
using UnityEngine;

public class BranchItem : ASUIItemBase
{
    private GameObject mMask;
    private GameObject mSelect;
    private UILabel mBranch;

    private ProtoActivity.FieldBossLineIdItem mLineItem;

    public int LineID
    {
        // Reads mLineItem, so it is only valid after SetContentImpl has received a
        // FieldBossLineIdItem.
        get { return mLineItem.lineId;  }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "bg":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickSelect;
                break;
            case "mask":
                mMask = widget.widgetGo;
                break;
            case "select":
                mSelect = widget.widgetGo;
                break;
            case "branch":
                mBranch = (widget as SUILableWidget).lable;
                break;
        }
    }

    public void OnClickSelect(GameObject go)
    {
        InvokeItemEvent( 0);
    }

    public void SetSelect(bool isSelect)
    {
        NGUITools.SetActive(mSelect, isSelect);
    }


    public override void SetContentImpl(System.Object content)
    {
        mLineItem = content as ProtoActivity.FieldBossLineIdItem;
        // Selection is cleared on every new content, and the mask is shown for any status other
        // than 1.
        NGUITools.SetActive(mSelect, false);
        NGUITools.SetActive(mMask, mLineItem.status != 1);
        mBranch.text = GetLineName(LineID);
    }

    private string GetLineName(int lineID)
    {
        string result = string.Empty;
        switch (lineID)
        {
            case 1:
                result = ManualLangCommon.GetString(1000906);
                break;
            case 2:
                result = ManualLangCommon.GetString(1000907);
                break;
            case 3:
                result = ManualLangCommon.GetString(1000908);
                break;
        }
        return result;
    }
}
