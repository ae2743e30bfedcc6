/*
 * Renders one boss entry in a selectable list: Btn, Icon and Times widgets are captured during
 * assembly, SetContentImpl fills them from an InstanceBossInfoItem, and a click turns the toggle
 * on and raises item event 0 so the owning container's listener can read mInfo.
 */
using UnityEngine;

public class CopyBossTempalte : ASUIItemBase
{
    UIToggle    mBtn;
    UIIcon      mIcon;
    UILabel     mTimesLabel;

    public ProtoInstance.InstanceBossInfoItem mInfo;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Btn":
                mBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = (obj) =>
                {
                    OnClickSelect();
                };
                
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Times":
                mTimesLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            // Null content only disables the toggle; mInfo, the icon and the label keep whatever
            // an earlier call set.
            mBtn.enabled = false;
        }
        else
        {
            mInfo = content as ProtoInstance.InstanceBossInfoItem;
            mIcon.IconID = mInfo.bossHead;
            // A maxNum of zero or less blanks the label; otherwise the text is green when
            // currentNum is zero or less and red when any remain.
            if (mInfo.maxNum <= 0)
            {
                mTimesLabel.text = string.Empty;
            }
            else if (mInfo.currentNum <= 0)
            {
                mTimesLabel.text = CommonTools.Green + ManualLangCommon.GetString(240041);
            }
            else
            {
                mTimesLabel.text = CommonTools.Red + ManualLangCommon.GetString(240040);
            }

            mBtn.Set(id == 0);
        }
    }

    public void OnClickSelect()
    {
        mBtn.Set(true);
        InvokeItemEvent(0);
    }
}
