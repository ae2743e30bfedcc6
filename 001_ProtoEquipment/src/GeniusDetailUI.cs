/*
 * Defines NGUI list cells and a window for the genius screens. Each class stores the widgets it
 * needs by GameObject name in OnPostWidgetAssemble and reads them later in SetContentImpl.
 * GeniusTurnItem fills its Grid with GeniusItem cells built from the "genius_item" template,
 * listens to that grid's OnItemEvent, and re-raises each event through its own OnItemEvent. A
 * GeniusItem redraws from its current data whenever GeniusManager raises GeniusDataUpdateEvt, but
 * only between OnAdd and OnRemove.
 */
using System;
using ProtoBuf;
using ProtoGenius;
using ProtoItem;
using UnityEngine;

public class GeniusGoodsItem : ASUIItemBase
{
    GameObject mGoods;
    UISprite mGoodsQuality;
    UIIcon mGoodsIcon;
    UILabel mGoodsCount;
    UILabel mGoodsName;
    UILabel mDesc;
    UILabel mPath;
    UILabel mUsedCount;
    GameObject mUseBtn;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Goods":
                mGoods = widget.widgetGo;
                // Assigning onClick with "=" replaces any handler already set on this listener
                // rather than adding another.
                UIEventListener.Get(widget.widgetGo).onClick = OnGoodsClick;
                break;
            case "GoodsQuality":
                mGoodsQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "GoodsIcon":
                mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "GoodsName":
                mGoodsName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GoodCount":
                mGoodsCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Desc":
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Path":
                mPath = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UsedCount":
                mUsedCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UseBtn":
                mUseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnUseClick;
                break;
        }
    }


    public override void SetContentImpl(object content)
    {
        // A null content only logs and returns, so the cell keeps whatever it showed before.
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
    }


    void OnGoodsClick(GameObject pObj)
    {
    }

    void OnUseClick(GameObject pObj)
    {
    }
}

/// <summary>
/// Window listing GeniusGoodsItem cells in its Grid container, with a close button that calls
/// SelfClose.
/// </summary>
public class GeniusGoodsListUI : ASteinUIBase
{
    ContainerWidget mContainer;
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// Reads mContainer, which only OnPostWidgetAssemble sets for the widget named "Grid", so that
    /// widget must already be assembled when this runs.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The loaded "GeniusGoodsItem" object gets a GeniusGoodsItem component, and the container
        // uses it as the template for its cells.
        GeniusGoodsItem item = Module.LoadGameObject("GeniusGoodsItem").EnsureComponent<GeniusGoodsItem>();
        mContainer.SetPrefab(item);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "close_btn":
                UIEventListener.Get(widget.widgetGo).onClick = o => SelfClose();
                break;
            case "Grid":
                // The "as" cast leaves mContainer null if the Grid widget is not a
                // ContainerWidget.
                mContainer = widget as ContainerWidget;
                break;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    public override String DefaultLayer { get { return XBModuleDefine.LAYER_MAIN; } }
    public override String Displayer { get { return XBModuleDefine.DISPLAYER_MAIN; } }
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.OPEN_ANIM_0; }
    }
}

/// <summary>
/// Row for one transit: a name label, a grid of genius cells, and two background sprites that
/// reflect the first cell's state.
/// </summary>
public class GeniusTurnItem : ASUIItemBase
{
    UISprite mBg1;
    UISprite mBg2;
    UILabel mTurnLabel;
    ContainerWidget mGrid;
    GeniusTransitItem mItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "OpenLabel":
                mTurnLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grid":
                mGrid = widget as ContainerWidget;
                GeniusItem item = OwnerModule.LoadGameObject("genius_item").EnsureComponent<GeniusItem>();
                mGrid.SetPrefab(item);
                // Paired with the "-=" in OnRemove, so a row that is reused does not forward each
                // child event twice.
                mGrid.container.OnItemEvent += HandleItemEvent;
                break;
            case "bg1":
                mBg1 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "bg2":
                mBg2 = widget.widgetGo.GetComponent<UISprite>();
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
        mItem = content as GeniusTransitItem;
        mTurnLabel.text = mItem.transitName;
        mGrid.container.Clear();
        // The data list is copied to an array each call, so later changes to geniusItems do not
        // reach the grid until SetContentImpl runs again.
        mGrid.SetContents(mItem.geniusItems.ToArray(), -1);
        // The look follows the first item's state1 only. For items whose state1 values are 0 and
        // 2, the tinted bg1 and "jn_lianhua2" are used. An empty list, or a first state1 of 1,
        // gives white and "jn_lianhua1".
        if (mItem.geniusItems.Count > 0 && mItem.geniusItems[0].state1==0)
        {
            mBg1.color = new Color32(214, 255, 248 ,255);
            mBg2.spriteName = "jn_lianhua2";
        }
        else
        {
            mBg1.color = Color.white;
            mBg2.spriteName = "jn_lianhua1";
        }
        // Resizes bg2 to the native size of the newly chosen sprite.
        mBg2.MakePixelPerfect();
    }

    public override void OnAdd()
    {
        base.OnAdd();
    }

    public override void OnRemove()
    {
        base.OnRemove();
        // Clears the child cells and drops the subscription made when the Grid was assembled.
        mGrid.container.Clear();
        mGrid.container.OnItemEvent -= HandleItemEvent;
    }

    /// <summary>
    /// Passes the child's event code and the child cell itself upward unchanged, so listeners on
    /// the row's container see which GeniusItem fired.
    /// </summary>
    void HandleItemEvent(int eventOp, ASUIItemBase item)
    {
        if (OnItemEvent != null)
        {
            OnItemEvent(eventOp, item);
        }
    }
}

/// <summary>
/// Cell for one genius entry: name, icon, lock marker and a toggle button whose click raises item
/// event 0.
/// </summary>
public class GeniusItem : ASUIItemBase
{
    UIIcon mIcon;
    UILabel mName;
    GameObject mLock;
    public UIToggle mBtn;
    GameObject mCover;
    public ProtoGenius.GeniusItem mItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "lock":
                mLock = widget.widgetGo;
                break;
            case "cover":
                mCover = widget.widgetGo;
                // The cover starts hidden; no other code here shows it.
                mCover.SetActive(false);
                break;
            case "btn":
                mBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnBtnClick;
                break;
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // The subscription lasts only while the cell is added; OnRemove undoes it, so removed
        // cells stop redrawing.
        GeniusManager.GetInstance().GeniusDataUpdateEvt += Refresh;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        GeniusManager.GetInstance().GeniusDataUpdateEvt -= Refresh;
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        mItem = content as ProtoGenius.GeniusItem;
        Refresh();
    }

    /// <summary>
    /// Redraws from mItem. state1 0 shows the lock and greys the icon, state1 1 greys the icon
    /// without the lock, and any other value shows neither.
    /// </summary>
    void Refresh()
    {
        mName.text = mItem.geniusName;
        mIcon.IconID = mItem.iconId;
        mLock.SetActive(mItem.state1 == 0);

        // The icon's sprite is checked for null before greying.
        if (mIcon.UISprite != null)
        {
            ColorUtils.GraySprite(mIcon.UISprite, mItem.state1 == 0 || mItem.state1==1);
        }
    }

    void OnBtnClick(GameObject pObj)
    {
        InvokeItemEvent(0);
    }
}
