/*
 * Controls one row in the list of packets the player has already granted. Widgets are bound by
 * name, and SetContentImpl stores the RedPacketsHistoryItem, clears the name and info labels and
 * sets the currency icon from its redPacketsDataItem. The see button passes that stored item to
 * the module's see-grant UI.
 */
using ProtoRedPackets;
using UnityEngine;

public class RedEnvalopeGrantItemCtr : ASUIItemBase
{
    UILabel mNameLabel;
    UISprite mMoneyIcon;
    UILabel mInfoLabel;

    private RedPacketsHistoryItem data { get; set; }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mNameLabel = widget.GetComponent<UILabel>();
                break;
            case "Info":
                mInfoLabel = widget.GetComponent<UILabel>();
                break;
            case "MoneyIcon":
                mMoneyIcon = widget.GetComponent<UISprite>();
                break;
            case "seeButton":
                UIEventListener.Get(widget.widgetGo).onClick = See_Btn_Click;
                break;
        }
    }

    /// <summary>
    /// Content must be a RedPacketsHistoryItem with a redPacketsDataItem, which supplies the icon's
    /// token type.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        data = content as RedPacketsHistoryItem;
        mNameLabel.text = string.Empty;
        mInfoLabel.text = string.Empty;
        mMoneyIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(data.redPacketsDataItem.tokenType);
        return;
    }

    void See_Btn_Click(GameObject go)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRedEnvalope.MODULE_ID, XBModuleDefine.DefineRedEnvalope.UI_SEEGRANT, data);
    }
}
