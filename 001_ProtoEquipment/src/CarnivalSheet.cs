/*
 * Drives the carnival reward screen: a tab list of markets, each with a title row, plus selection
 * and red-dot refresh. CarnivaRewardUI fills the tab list from the 2810 market list in OnStart and
 * asks the module to select either the stored selectId or the first market. RefreshRewardTable
 * changes the selection, and selecting a tab through SetBtn(1) sends request 2811 for that
 * market's details. CarnivalRewardTitleItem is a day row that forwards its id to the module only
 * when it is open, and RefreshView redraws it after its data changes.
 */
using UnityEngine;

/// <summary>
/// Tab for one market. marketId and item are public so CarnivaRewardUI can match and edit tabs.
/// </summary>
public class CarnivalRewardTableItem : ASUIItemBase
{

    private UIToggle mBg;
    private UISprite mName;
    private UISprite mName1;
    private GameObject mRedPoint;
    public int marketId;
    public ProtoMarket.MarketListItem item;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "name":
                mName = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "name1":
                mName1 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "redpoint":
                mRedPoint = widget.widgetGo;
                break;
            case "bg":
                mBg = widget.widgetGo.GetComponent<UIToggle>();
                // The click is wired in code on the "bg" child, so OnClickSelect receives the
                // clicked GameObject.
                UIEventListener.Get(widget.widgetGo).onClick = OnClickSelect;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        item = content as ProtoMarket.MarketListItem;
        // Both sprites come from the same base name, for example nameIcon "abc" gives "abc1" and
        // "abc2".
        mName.spriteName = item.nameIcon + "1";
        mName1.spriteName = item.nameIcon + "2";
        marketId = item.marketId;
        // Reset first so a reused cell does not keep the dot from earlier content.
        mRedPoint.SetActive(false);
        if (item.hit)
        {
            mRedPoint.SetActive(true);
        }
    }

    public void OnClickSelect(GameObject pObj)
    {
        // While the carnival reward panel is open, the tab click goes there instead. The
        // return keeps CARNIVAL SHOW from also being called.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PANEL))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_SELECTMARKETID, marketId);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_SELECTMARKETID, marketId);
    }

    /// <summary>
    /// Zero deselects the toggle. Any other value selects it and also sends request 2811 for this
    /// market, so each selection triggers a server request.
    /// </summary>
    public void SetBtn(int isSelect)
    {
        if (isSelect == 0)
        {
            mBg.Set(false);
        }
        else
        {
            mBg.Set(true);
            ProtoMarket.C2811_MarketDetailReqMessage msg = new ProtoMarket.C2811_MarketDetailReqMessage();
            var notification = GameServerHelper.GetInstance().GetMessage(2811);
            msg.marketId = marketId;
            notification.SetData<ProtoMarket.C2811_MarketDetailReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
    }

    /// <summary>
    /// Redraws the red dot from item.hit. RefreshTableRed clears hit before calling this.
    /// </summary>
    public void SetRed()
    {
        if (item.hit)
        {
            mRedPoint.SetActive(true);
        }
        else
        {
            mRedPoint.SetActive(false);
        }
    }


}

/// <summary>
/// Row for one day title with a red dot, a lock icon and a selection marker, all driven by its
/// ReachTitleItem.
/// </summary>
public class CarnivalRewardTitleItem : ASUIItemBase
{
    private UILabel mTitleStr;
    private GameObject mRadPoint;
    private GameObject mSelectBtn;
    private GameObject mlock;
    private UISprite bg;
    public ProtoMarket.ReachTitleItem mReach;
    private int mday;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TitleStr":
                mTitleStr = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RadPoint":
                mRadPoint = widget.widgetGo;
                break;
            case "SelectBtn":
                mSelectBtn = widget.widgetGo;
                break;
            case "lock":
                mlock = widget.widgetGo;
                break;
            case "Btn":
                bg = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mReach = content as ProtoMarket.ReachTitleItem;
        mTitleStr.text = mReach.title;
        if (mReach.hint)
        {
            mRadPoint.SetActive(true);
        }
        else
        {
            mRadPoint.SetActive(false);
        }
        if (mReach.open)
        {
            mlock.SetActive(false);
        }
        else
        {
            mlock.SetActive(true);
        }
    }

    /// <summary>
    /// Locked rows ignore clicks. Open rows pass their id to the module's select-day call.
    /// </summary>
    public void OnClickSelect()
    {
        if (mReach.open)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_SELECTDAY, mReach.id);
        }
    }

    /// <summary>
    /// Zero hides the selection marker and any other value shows it. No request is sent.
    /// </summary>
    public void SetBtn(int isSelect)
    {
        if (isSelect == 0)
        {
            mSelectBtn.SetActive(false);
        }
        else
        {
            mSelectBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Repeats the hint and lock part of SetContentImpl so that changes made to mReach can be shown
    /// without rebuilding the cell.
    /// </summary>
    public void RefreshView()
    {
        if (mReach.hint)
        {
            mRadPoint.SetActive(true);
        }
        else
        {
            mRadPoint.SetActive(false);
        }
        if (mReach.open)
        {
            mlock.SetActive(false);
        }
        else
        {
            mlock.SetActive(true);
        }
    }
}
/// <summary>
/// Reward screen built from the 2810 market list response. The stored selectId is updated as tabs
/// change so a repeat selection can be recognized.
/// </summary>
public class CarnivaRewardUI : ASteinUIBase
{
    ProtoMarket.C2810_MarketListRespMessage mMsgC2810;
    private ContainerWidget TableContain;
    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_MAIN;
        }
    }

    public override string Displayer { get { return XBModuleDefine.DISPLAYER_MAIN; } }
    public override UIAnimatorType OpenAnim { get { return UIAnimatorType.FadeInOut; } }
    public override bool FullScreen { get { return true; } }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TableContain":
                TableContain = widget as ContainerWidget;
                break;
            case "money_component":
                widget.widgetGo.EnsureComponent<CommonCurrencyHelper>().Init();
                break;
        }
    }


    /// <summary>
    /// Sets the tab prefab and uses TableContain, so it relies on the TableContain widget having
    /// been assembled already.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        var item = Module.LoadGameObject("CarnivaTableItem").EnsureComponent<CarnivalRewardTableItem>();
        TableContain.SetPrefab(item);

    }
    public override void OnStart(object param = null)
    {
        // The selection call needs marketList to have at least one entry when selectId is 0,
        // because it then uses the first market's id.
        mMsgC2810 = param as ProtoMarket.C2810_MarketListRespMessage;
        TableContain.SetContents(mMsgC2810.marketList.ToArray());
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_SELECTMARKETID, mMsgC2810.selectId == 0 ? mMsgC2810.marketList[0].marketId : mMsgC2810.selectId);

    }
    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // The detail, practice and army rank sub-windows are closed together with this screen.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_DETAL);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PRACTICE);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_ARMY_RANK_PATH);

    }

    public void OnClickClose()
    {
        SelfClose();
    }

    /// <summary>
    /// Returns early when the table is already selected. Otherwise it closes the sub-windows,
    /// selects the matching tab (which sends 2811), records it as selectId and deselects every
    /// other tab. If no tab matches, all tabs end up deselected and selectId keeps its old value.
    /// </summary>
    public void RefreshRewardTable(int table)
    {
        if (mMsgC2810.selectId == table)
        {
            return;
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_DETAL);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PRACTICE);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_ARMY_RANK_PATH);
        var len = TableContain.container.Count;
        for (var i = 0; i < len; i++)
        {
            var item = TableContain.container.GetItem(i) as CarnivalRewardTableItem;
            if (item.marketId == table)
            {
                if (mMsgC2810.selectId != table)
                {
                    item.SetBtn(1);
                    mMsgC2810.selectId = table;
                }
            }
            else
            {
                item.SetBtn(0);
            }
        }
    }

    /// <summary>
    /// Clears hit on every tab with the given marketId and redraws its red dot.
    /// </summary>
    public void RefreshTableRed(int marketId)
    {
        var len = TableContain.container.Count;
        for (var i = 0; i < len; i++)
        {
            var item = TableContain.container.GetItem(i) as CarnivalRewardTableItem;
            if (item.marketId == marketId)
            {
                item.item.hit = false;
                item.SetRed();
            }
        }
    }

}
