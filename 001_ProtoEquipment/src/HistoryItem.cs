/*
 * Row for one past hall-of-fame period. SetContentImpl stores the period item and writes a title,
 * the date, and the first ranked player's name and level. OnClickSelect opens the detail window
 * with that period's rank list, or shows a short alert when the list is empty.
 */
using System;
using UnityEngine;
using Albenor.Commons.Network;

public class HistoryItem : ASUIItemBase
{
    private UIToggle mClick;
    private GameObject mFocus;
    private UILabel mTitleLabel;
    private UILabel mDateLabel;
    private UILabel mNameLabel;
    private UILabel mRankLabel;
    private ProtoHallOfFame.HallOfFameTimesItem item;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "click":
                mClick = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "focus":
                mFocus = widget.widgetGo;
                break;
            case "title":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "rank":
                mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "date":
                mDateLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;
        item = content as ProtoHallOfFame.HallOfFameTimesItem;
        // A positive serverId picks format 1001130 with the server and period number. Otherwise,
        // format 1001131 shows only the period number.
        if (item.serverId > 0)
        {
            mTitleLabel.text = string.Format(ManualLangCommon.GetString(1001130), item.serverId,item.times);
        }
        else
        {
            mTitleLabel.text = string.Format(ManualLangCommon.GetString(1001131), item.times);
        }
        mRankLabel.text = ManualLangCommon.GetString(66002);
        // Only the first entry of the rank list is shown: its role name followed by its level in
        // format 50001. A null or empty list blanks the label.
        if (item.hallOfFameRankItems != null && item.hallOfFameRankItems.Count > 0)
            mNameLabel.text = string.Format("{0} ", item.hallOfFameRankItems[0].roleName) + string.Format(ManualLangCommon.GetString(50001), item.hallOfFameRankItems[0].level);
        else
            mNameLabel.text = string.Empty;
        mDateLabel.text = item.dateTime;
        // The focus highlight is hidden each time a row is rebound.
        mFocus.SetActive(false);
    }

    public void OnClickSelect()
    {
        if (item.hallOfFameRankItems == null || item.hallOfFameRankItems.Count <= 0)
        {
            // Alert text 60209 is shown with argument 3 instead of opening an empty detail window.
            AlertHelper.Text(ManualLangCommon.GetString(60209), 3);
            return;
        }
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_HISTORY_DETAIL, item.hallOfFameRankItems);
    }
}
