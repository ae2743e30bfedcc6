/*
 * One cell of the shape book grid, holding a MountShapeItem and showing its icon, its quality and
 * whether it is activated. While the cell is added it listens to the role's token-and-goods change
 * event, and each change re-runs OnPointRefresh. OnPointRefresh lights a marker when the shape is
 * not yet activated and items on hand could activate it. Clicking the cell checks its toggle and
 * sends the shape to the Shape module as a book selection.
 */
using ProtoMount;
using UnityEngine;

public class ShapeBookTemplate : ASUIItemBase
{
    UISprite mQuality;
    UIIcon mIcon;
    UISprite mIconSpr;
    UIToggle mClick;
    GameObject mPoint;
    public MountShapeItem mShape;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Click":
                mClick = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                mIconSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // Pairing this with the removal in OnRemove keeps reused cells from stacking handlers on
        // the shared role event.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }
    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }
    void OnGoodsAndTockenUpdateInvoke()
    {
        OnPointRefresh();
    }

    public void OnPointRefresh()
    {
        mPoint.SetActive(false);
        // Dependencies are looked up through the open book window, so with no book window the
        // marker stays hidden.
        ShapeUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK) as ShapeUI;
        if (ui == null)
            return;

        // Activated shapes, shapes with an activate level and shapes with no cost item keep the
        // marker hidden.
        if (mShape == null || mShape.activate || mShape.activateLevel > 0 || mShape.goodsItem == null)
            return;

        if (mShape.dependIds.Count > 0)
        {
            for (int i = 0; i < mShape.dependIds.Count; ++i)
            {
                MountShapeItem need = ui.GetShape(mShape.dependIds[i]);
                // A single dependency that is not activated hides the marker and ends the check.
                if (need.activate == false)
                {
                    mPoint.SetActive(false);
                    return;
                }
            }
            mPoint.SetActive(true);
        }

        if (mShape.goodsItem == null)
            return;

        // The held count must reach the required number; for example, holding 3 against a number
        // of 3 counts as enough. Otherwise any held trial item with a positive count lights the
        // marker.
        bool bEnough = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mShape.goodsItem.goodsId, false, false) >= mShape.goodsItem.number;
        if (bEnough)
        {
            mPoint.SetActive(true);
        }
        else if (mShape.tryGoodsItem != null && mShape.tryGoodsItem.Count > 0)
        {
            for (int i = 0; i < mShape.tryGoodsItem.Count; i++)
            {
                ItemCell cell = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(mShape.tryGoodsItem[i].goodsId);
                if (cell != null && cell.count > 0)
                {
                    mPoint.SetActive(true);
                    break;
                }
            }
        }
    }

    public override void SetContentImpl(object content)
    {
        mShape = content as MountShapeItem;
        mIcon.IconID = mShape.iconId;
        RefreshActive();
        mClick.Set(false);
        OnPointRefresh();
    }

    public void RefreshActive()
    {
        CommonTools.SetQuality(mQuality, mShape.quality);
        ColorUtils.GraySprite(mQuality, !mShape.activate);
        ColorUtils.GraySprite(mIconSpr, !mShape.activate);
    }

    public void OnClickSelect()
    {
        mClick.Set(true);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_BOOK_SELECT, mShape);
    }
}
