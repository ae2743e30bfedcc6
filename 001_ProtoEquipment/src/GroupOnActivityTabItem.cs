/*
 * Shows one market tab in the group-on activity list and asks the server for that market's details
 * when the tab is chosen. Widget assembly binds child objects by their names. SetContentImpl fills
 * them from a ProtoMarket.MarketListItem, and OnClickSelect sends a detail request for the stored
 * market id. GroupOnActivityUI reads mMenu, mBGBtn and mPoint directly.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class GroupOnActivityTabItem : ASUIItemBase
{
    UILabel mSelectLabel;
    UILabel mUnSelectLabel;
    public UIToggle mBGBtn;
    public GameObject mPoint;
    GameObject mNew;
    /// <summary>
    /// Kept after SetContentImpl so that the click handler and the owning list can match this tab
    /// by marketId.
    /// </summary>
    public ProtoMarket.MarketListItem mMenu;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "SelectLabel":
                {
                    mSelectLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "UnSelectLabel":
                {
                    mUnSelectLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "BG":
                {
                    mBGBtn = widget.widgetGo.GetComponent<UIToggle>();
                }
                break;
            case "Point":
                {
                    mPoint = widget.widgetGo;
                }
                break;
            case "NEW":
                {
                    mNew = widget.widgetGo;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mMenu = content as ProtoMarket.MarketListItem;
        // Both labels get the same name, one for each state of the toggle.
        mSelectLabel.text = mMenu.name;
        mUnSelectLabel.text = mMenu.name;
        // The point marker follows the item's hit flag and the NEW marker follows its prefix flag.
        NGUITools.SetActive(mPoint, mMenu.hit);
        NGUITools.SetActive(mNew, mMenu.prefix);
    }

    public void OnClickSelect()
    {
        // Builds request 2811 for this tab's market, using the id stored by the last
        // SetContentImpl.
        var message = new ProtoMarket.C2811_MarketDetailReqMessage();
        message.marketId = mMenu.marketId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(2811);
        notification.SetData<ProtoMarket.C2811_MarketDetailReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

}
