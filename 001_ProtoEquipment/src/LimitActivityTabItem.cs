/*
 * Shows one market entry as a toggle tab with the same name on its selected and unselected labels,
 * plus a red-dot point and a "new" marker. Selecting it sends a 2811 market detail request for the
 * entry's marketId. SetContentImpl stores the entry in mMenu, and both OnClickSelect and the
 * owning window read it afterwards.
 */
using UnityEngine;

public class LimitActivityTabItem : ASUIItemBase
{

    private UILabel mSelectLabel;
    private UILabel mUnSelectLabel;
    public UIToggle mBGBtn;
    public GameObject mPoint;
    private GameObject mNew;
    public ProtoMarket.MarketListItem mMenu;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "SelectLabel":
                mSelectLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UnSelectLabel":
                mUnSelectLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BG":
                mBGBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
            case "NEW":
                mNew = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        this.mMenu = content as ProtoMarket.MarketListItem;
        mSelectLabel.text = mMenu.name;
        mUnSelectLabel.text = mMenu.name;
        NGUITools.SetActive(mPoint, mMenu.hit);
        NGUITools.SetActive(mNew, mMenu.prefix);
    }



    /// <summary>
    /// This only sends the request; it does not change the tab's toggle state.
    /// </summary>
    public void OnClickSelect()
    {
        ProtoMarket.C2811_MarketDetailReqMessage request = new ProtoMarket.C2811_MarketDetailReqMessage();
        request.marketId = mMenu.marketId;
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(2811);
        msg.SetData(request);
        GameServerHelper.GetInstance().SendMessage(msg);

    }

}
