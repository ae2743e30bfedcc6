/*
 * Row in a field-boss kill history. The time and killer labels are captured by object name, and
 * SetContentImpl then fills them from a FieldBossKillInfoItem, ignoring null content.
 */
using UnityEngine;

public class FieldBossHistoryItem : ASUIItemBase
{
    private UILabel mTimeLabel;
    private UILabel mKillerLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Time":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Killer":
                mKillerLabel = (widget.widgetGo.GetComponent<UILabel>());
                break;
        }
    }

    public override void SetContentImpl(System.Object content)
    {
        if (content == null) return;

        ProtoActivity.FieldBossKillInfoItem killInfo = content as ProtoActivity.FieldBossKillInfoItem;
        mTimeLabel.text = killInfo.time;
        // The killer label is empty when either roleName or guildName is empty. Otherwise only
        // guildName is inserted into format string 1000995, and roleName is never shown.
        if (string.IsNullOrEmpty(killInfo.roleName))
        {
            mKillerLabel.text = string.Empty;
        }
        else
        {
            if (string.IsNullOrEmpty(killInfo.guildName))
            {
                mKillerLabel.text = string.Empty;
            }
            else
            {
                mKillerLabel.text = string.Format(ManualLangCommon.GetString(1000995), killInfo.guildName);
            }
        }
    }
}
