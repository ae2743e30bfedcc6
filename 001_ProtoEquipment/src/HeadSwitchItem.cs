/*
 * Each instance is one head-icon cell in the switch grid. Widget assembly binds the toggle
 * background, the icon and the "Used" marker by child name. Content sets the icon and grays it
 * when the head is not owned. A background click raises item event 0 to the owning container.
 */
using ProtoRole;
using UnityEngine;


public class HeadSwitchItem : ASUIItemBase
{
    public UIToggle mBg;
    private UIIcon mIcon;
    public UnityEngine.GameObject mUsed;

    public RoleHeadItem mHeadItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case ("Bg"):
                mBg = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnBgClick;
                break;
            case ("Icon"):
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case ("Used"):
                mUsed = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mHeadItem = content as RoleHeadItem;
        // Unowned heads stay in the grid but are grayed, since the second argument is true when
        // have is false.
        mIcon.IconID = mHeadItem.icon;
        ColorUtils.GraySprite(mIcon.UISprite, !mHeadItem.have);
    }

    public void OnBgClick(GameObject pObj)
    {
        InvokeItemEvent(0);
    }
}
