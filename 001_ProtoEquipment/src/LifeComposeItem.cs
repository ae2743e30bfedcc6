/*
 * Renders one item cell as a selectable row in a composition list. Widgets are bound by GameObject
 * name during assembly. SetContentImpl fills them from an ItemCell and from the player's inventory
 * count. A click either marks the row selected and hands the row to the life-skill module, or
 * opens the item tips. The row listens to its cell for name changes and to the role's
 * token-and-goods event, and it moves those subscriptions when its content changes and when the
 * object is enabled or disabled.
 */
using UnityEngine;

public class LifeComposeItem : ASUIItemBase
{
    UISprite mQuality;
    UIIcon mIcon;
    UILabel mName;
    UILabel mLevel;
    GameObject mEffect;
    GameObject mPoint;
    UILabel mCount;
    UISprite mChip;
    public UIToggle mClick;

    GameObject mSelectBG;
    GameObject mUnSelectBG;

    public ItemCell mCell;
    /// <summary>
    /// Binds each child widget to its field by the widget's GameObject name; a name with no
    /// matching case is ignored, so a renamed prefab child leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break; 
            case "Count":
                mCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
            case "Effect":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Click":
                mClick = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Select":
                mSelectBG = widget.widgetGo;
                break;
            case "UnSelect":
                mUnSelectBG = widget.widgetGo;
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        // Null content is ignored and the row keeps its current cell.
        if (content == null)
        {
            return;
        }

        // The old cell's handler is removed before the new cell is taken, so a reused row stops
        // getting name changes from a cell it no longer shows.
        if (mCell != null && mCell.data != null)
            mCell.OnItemChangeEvt -= HandleOnItemChangeEvt;

        mCell = content as ItemCell;
        if(mCell != null && mCell.data != null)
            mCell.OnItemChangeEvt += HandleOnItemChangeEvt;

        // Every new content resets the row to its unselected look; only OnClickSelect turns the
        // selected background on.
        mUnSelectBG.SetActive(true);
        mSelectBG.SetActive(false);
        mClick.value = false;
        mName.text = mCell.data.name;
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);  
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
        int count = 0;
        // The count shown is what the player holds for this goods id, looked up again on each
        // content change rather than read from the cell.
        ItemManager itemManger = RoleCharacter.GetInstance().RolePlayer.itemManager;
        count = itemManger.GetItemNumByGoodsId(mCell.data.goodsId);
        mCount.text = CommonTools.GetChineseAmount(count);
        OnPointRefresh();
    }

    public void OnEnable()
    {
        // Removing before adding keeps at most one subscription per handler, even when OnEnable
        // runs after SetContentImpl has already subscribed.
        if (mCell != null && mCell.data != null)
        {
            mCell.OnItemChangeEvt -= HandleOnItemChangeEvt;
            mCell.OnItemChangeEvt += HandleOnItemChangeEvt;
        }
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }

    public void OnDisable()
    {
        if (mCell != null && mCell.data != null)
        {
            mCell.OnItemChangeEvt -= HandleOnItemChangeEvt;
        }
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

    void OnGoodsAndTockenUpdateInvoke()
    {
        OnPointRefresh();
    }
    /// <summary>
    /// The point marker is hidden on every refresh, whether the call comes from SetContentImpl or
    /// from the goods change event.
    /// </summary>
    public void OnPointRefresh()
    {
        mPoint.SetActive(false);
    }
    /// <summary>
    /// Only name updates are handled; the cell argument is not read, and the name comes from mCell.
    /// </summary>
    void HandleOnItemChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (type == ItemCellUpdateType.Name)
        {
            mName.text = mCell.data.name;
        }
    }
    /// <summary>
    /// Shows this row's selected background and passes the row itself to the life-skill module as
    /// compose data; nothing here clears the selected background of other rows.
    /// </summary>
    public void OnClickSelect()
    {

        mUnSelectBG.SetActive(false);
        mSelectBG.SetActive(true);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, XBModuleDefine.DefineLifeSkill.Opt_Compose_Data, this);
    }

    public void OnClickIcon()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
