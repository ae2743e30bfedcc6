/*
 * Shows one currency row. The content string is parsed into a token type, and the row fills its
 * name, icon and current amount from that type. While the row is added it listens to the player's
 * token change event, and RefreshTocken updates the amount only for the row's own token type. The
 * Add button sends request 1020 carrying the row's token type.
 */
using UnityEngine;
using ProtoAttri;
using ProtoProceed;

public class RoleMoneyTemplate : ASUIItemBase
{
    private UILabel AttrName;
    private UILabel AttrValue;
    private UISprite AttrIcon;
    private GameObject AttrAdd;
    private GameObject mBg;

    /// <summary>
    /// Token type shown by this row. SetContentImpl sets it, and it is used both to filter change
    /// events and to fill the Add request.
    /// </summary>
    public int tokenType = 0;

    public override void OnAdd()
    {
        base.OnAdd();
        RoleCharacter.GetInstance().RolePlayer.tokenAttChangeEvt += RefreshTocken;
    }
    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().RolePlayer.tokenAttChangeEvt -= RefreshTocken;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "AttrName":
                AttrName = (widget as SUILableWidget).lable;
                break;
            case "AttrValue":
                AttrValue = (widget as SUILableWidget).lable;
                break;
            case "AttrIcon":
                AttrIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Add":
                AttrAdd = widget.widgetGo;

                UIEventListener.Get(widget.widgetGo).onClick = OnClickAttrAdd;
                break;
            case "Click_Col":
                break;
            case "Bg":
                mBg = widget.widgetGo;
                break;
        }
    }
    private void OnClickAttrAdd(GameObject pObj)
    {
        C1020_ProceedReqMessage c1020_ProceedReqMessage = new C1020_ProceedReqMessage();
        c1020_ProceedReqMessage.tokenId = tokenType;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1020);
        notification.SetData<C1020_ProceedReqMessage>(c1020_ProceedReqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public override void SetContentImpl(object content)
    {
        // content must be a numeric string; int.Parse throws on null or on non-numeric text.
        tokenType = int.Parse(content as string);
        if (mBg != null)
        {
            // The background shows when id+2 is a multiple of 4. For example, id 2 gives 4 and
            // shows it, while id 0 gives 2 and hides it, so every fourth row starting at id 2 is
            // shaded.
            mBg.SetActive((id + 2) % 4 == 0);
        }
        AttrName.text = CommonTools.GetTokenTypeName(tokenType);
        AttrValue.text = RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(tokenType) + "";

        AttrIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(tokenType);
    }

    public void RefreshTocken(int type, int value)
    {
        // Events for other token types are ignored.
        if (type == tokenType)
        {
            AttrValue.text = value + "";
        }
    }
}
