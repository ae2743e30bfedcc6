/*
 * Row template for the detail window. It fills the rank, role name and level labels from one
 * hall-of-fame rank item, using labels found by GameObject name during widget assembly.
 */
using UnityEngine;

public class HallHistoryRankTemplate : ASUIItemBase
{
    private UILabel mNameLabel;
    private UILabel mRankLabel;
    private UILabel mLevelLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "rank":
                {
                    mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "name":
                {
                    mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "level":
                {
                    mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;
        ProtoHallOfFame.HallOfFameRankItem item = content as ProtoHallOfFame.HallOfFameRankItem;
        // The rank is inserted as the first argument of localized format 66106 rather than shown
        // as a bare number.
        mRankLabel.text = string.Format(ManualLangCommon.GetString(66106), item.rankId);
        mNameLabel.text = item.roleName;
        mLevelLabel.text = item.level.ToString();
    }

}
