/*
 * Shows one attribute row. OnPostWidgetAssemble binds the widgets by name: the name and value
 * labels, a hidden detail popup, the row background and a click collider. SetContentImpl fills the
 * labels from a ShowAttrInfoItem. Clicking the row raises item event 0 on the item. For the soul
 * attribute the row also listens to RoleCharacter's token-and-goods change event, where Refresh
 * rewrites the value from the player's current soul, and OnRemove unsubscribes that handler.
 */
using UnityEngine;
using static XBActorCommon;
using ProtoAttri;

public class RoleAttrTemplate : ASUIItemBase
{
    private UILabel AttrName;
    public UILabel AttrValue;

    public GameObject mDetailGo;
    public UISprite mDetailSprite;
    public UILabel mDetailAttrName;
    public UILabel mDetailAttrValue;

    private GameObject mBg;

    public ShowAttrInfoItem mAttri;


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
            case "Click_Col":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickAttrItem;
                break;
            case "DetailInfo":
                mDetailGo = widget.widgetGo;
                // The detail popup starts hidden, and SetContentImpl hides it again on every fill.
                mDetailGo.SetActive(false);
                break;
            case "DetailBg":
                mDetailSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "DetailAttrName":
                mDetailAttrName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "DetailAttrValue":
                mDetailAttrValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Bg":
                mBg = widget.widgetGo;
                break;

        }
    }

    private void OnClickAttrItem(GameObject go)
    {
        InvokeItemEvent(0);
    }

    public override void SetContentImpl(object content)
    {
        // content must be a ShowAttrInfoItem; the as-cast gives null for any other type, and the
        // next line then throws.
        mAttri = content as ShowAttrInfoItem;
        AttrName.text = PropertyDefine.GetAttName(mAttri.attrType, false);
        AttrValue.text = mAttri.value;
        AttrValue.gameObject.SetActive(true);
        mDetailGo.gameObject.SetActive(false);

        if (mAttri.attrType == XBActorCommon.PropertyDefine.ATTR_SOUL)
        {
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += Refresh;       
        }
        // The background shows on even ids only, which stripes the list: ids 0 and 2 show it and
        // id 1 hides it.
        mBg.SetActive(id % 2 == 0);
    }

    public override void OnAdd()
    {
        base.OnAdd();
    }
    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= Refresh;
    }
    public void Refresh()
    {
        // Reads the live soul value rather than mAttri.value, so the label follows changes made
        // after the fill.
        AttrValue.text = RoleCharacter.GetInstance().RolePlayer.CurSoul + "";
    }
}
