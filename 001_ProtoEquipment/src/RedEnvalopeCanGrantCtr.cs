/*
 * Controls one row in the list of packets the player can grant. Widgets are bound by name, and
 * SetContentImpl stores the RedPacketsItem and shows its condition text and currency icon. The
 * Button widget hands that stored item to the red envelope module's grant UI.
 */
using UnityEngine;


public class RedEnvalopeCanGrantCtr : ASUIItemBase
{
    UILabel mNameLabel;
    UILabel mInfoLabel;
    UISprite mMoneyIcon;

    private ProtoRedPackets.RedPacketsItem data { get; set; }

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
            case "Button":
                UIEventListener.Get(widget.widgetGo).onClick = Grant_Btn_Click;
                break;
        }
    }

    /// <summary>
    /// The name label is always cleared; the condition text is shown only when content is a
    /// RedPacketsItem.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        data = content as ProtoRedPackets.RedPacketsItem;
        mNameLabel.text = string.Empty;
        if(data != null)
        {
            mInfoLabel.text = data.condContent;
        }
        mMoneyIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(data.tokenType);
        return;
    }

    void Grant_Btn_Click(GameObject go)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRedEnvalope.MODULE_ID, XBModuleDefine.DefineRedEnvalope.UI_GRAENT, data);
    }
}
