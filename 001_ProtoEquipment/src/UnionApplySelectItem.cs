/*
 * One row in the list of guild application conditions. SetContentImpl stores the GuildCondItem,
 * sets the button sprite to "S_Button10" when its condId equals the condId held by the open
 * UnionApplySelectUI, and otherwise sets "S_Button9". It then shows condStr. Clicks are forwarded
 * to the owning container as ITEM_EVENT_CLICK.
 */
using UnityEngine;

public class UnionApplySelectItem : ASUIItemBase
{
    private GameObject mBtn;

    private UILabel mTxt;

    public ProtoGuild.GuildCondItem mConditionItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Btn":
                mBtn = widget.widgetGo;
                // The UIButton component is disabled, but the UIEventListener below still routes
                // clicks to OnBtnClick.
                mBtn.GetComponent<UIButton>().enabled = false;
                UIEventListener.Get(mBtn).onClick = this.OnBtnClick;
                break;
            case "text":
                mTxt = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        mConditionItem = content as ProtoGuild.GuildCondItem;

        // If the condition window is not open, the row is always drawn with the "S_Button9"
        // sprite.
        UnionApplySelectUI window = OwnerModule.GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_CONDITION_UI) as UnionApplySelectUI;
        if (window != null)
        {
            if (window.mMsg.condId == mConditionItem.condId)
            {
                mBtn.GetComponent<UISprite>().spriteName = "S_Button10";
            }
            else
            {
                mBtn.GetComponent<UISprite>().spriteName = "S_Button9";
            }
        }
        else
        {
            mBtn.GetComponent<UISprite>().spriteName = "S_Button9";
        }
        mTxt.text = mConditionItem.condStr;
    }

    public void OnBtnClick(GameObject pObj)
    {
        // Applying the choice is left to the owning window, which listens for the click event.
        InvokeItemEvent(ASUIItemBase.ITEM_EVENT_CLICK);
    }
}
