/*
 * Market menu entry that shows a MarketListItem's name, a point marker and a NEW marker. On click
 * it asks the server for that market's details unless its toggle is already on.
 */
using ProtoMarket;
using Albenor.Commons.Network;
using UnityEngine;

public class OperatingListItem : ASUIItemBase
{
    UILabel mName;
    UILabel mName2;
    public UIToggle mBGBtn;
    public GameObject mPoint;
    GameObject mNew; 

    public MarketListItem mMenu;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name": mName = widget.widgetGo.GetComponent<UILabel>(); break;
            case "BG": mBGBtn = widget.widgetGo.GetComponent<UIToggle>(); break;
            case "Point": mPoint = widget.widgetGo; break;
            case "NEW": mNew = widget.widgetGo; break;
            case "Name2": mName2 = widget.widgetGo.GetComponent<UILabel>(); break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mMenu = content as MarketListItem;
        mName.text = mMenu.name;
        // The second name label is optional and mirrors the first.
        if (mName2 != null)
        {
            mName2.text = mMenu.name;
        }
        NGUITools.SetActive(mPoint,mMenu.hit);
        // NEW shows only when the entry's prefix flag is set and SDKConnecterRoot.sIsTW is true.
        NGUITools.SetActive(mNew, mMenu.prefix && SDKConnecterRoot.sIsTW);
    }

    public void OnClickSelect()
    {
        // An entry whose toggle already reads as on sends no request, so clicking it again does
        // not fetch the details again.
        if (mBGBtn.value)
            return;

        C2811_MarketDetailReqMessage message2811 = new C2811_MarketDetailReqMessage();
        message2811.marketId = mMenu.marketId;
        Notification notif = GameServerHelper.GetInstance().GetMessage(2811);
        notif.SetData(message2811);
        GameServerHelper.GetInstance().SendMessage(notif);
    }
}
