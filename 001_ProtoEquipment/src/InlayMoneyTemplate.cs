/*
 * Shows one currency cost: the sprite is the token type's small icon, and the label is the
 * required amount. The amount is drawn in the general black color when the player holds at least
 * that much of the token, and in red otherwise; for example, 500 needed with 300 held shows a red
 * 500.
 */
using UnityEngine;

using ProtoCommon;
using ProtoEquipment;

public class InlayMoneyTemplate : ASUIItemBase
{
    private UISprite mIcon;
    private UILabel mCountLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Count":
                mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        TokenTypeValueItem data = content as TokenTypeValueItem;

        mIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(data.type);
        mCountLabel.text = (RoleCharacter.GetInstance().ActorModel.GetTokenAtt(data.type) >= data.num ? CommonTools.General_Black : "[ff0000]") + data.num.ToString();
    }
}
