/*
 * Shows a market activity screen with a list of rows and a description area. OnStart takes a
 * C2810_MarketListRespMessage, builds one CarnivalRewardTableItem row per market entry, and calls
 * the operating module (call 82) with the selected market id. RefreshRewardTable moves the
 * highlight between rows and writes the new choice back into that same message. RefreshInfo fills
 * the description and time labels from a MarketBaseItem. ManualAssembleUI and OnStart both use
 * TableContain, so the widget named "TableContain" must already have been assembled.
 */
using ProtoBase;
using ProtoMarket;
using UnityEngine;
// 好友召回主界面
public class FriendsRecallMainUI : ASteinUIBase
{
    //活动介绍
    private UILabel mIntroduceLabel;
    //活动时间
    private UILabel mActivityTimeLabel;
    //二级界面的表
    private ContainerWidget TableContain;
    //二级表现在选中的是哪个
    private C2810_MarketListRespMessage mMsg2810;
    public int mOperatingID;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TableContain":
                TableContain = widget as ContainerWidget;
                break;
            case "GameIntroduce":
                mIntroduceLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ActivityTime":
                mActivityTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Every row that SetContents creates is a copy of this prefab, so each row carries the
        // CarnivalRewardTableItem script that RefreshRewardTable later casts to.
        var view = SteinGeneralUtils.EnsureComponent<CarnivalRewardTableItem>(Module.LoadGameObject("OPERATINGTableItem"));
        TableContain.SetPrefab(view);
    }

    public override void OnStart(object param = null)
    {
        // A null or non-C2810 param makes mMsg2810 null, and the next line then throws.
        mMsg2810 = param as C2810_MarketListRespMessage;
        TableContain.SetContents(mMsg2810.marketList.ToArray());
        // A selectId of 0 means nothing is chosen, so the first entry is used instead. For
        // example, selectId 0 with marketList [{marketId 5}, {marketId 8}] sends 5. An empty list
        // throws on the index in that case.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 82, mMsg2810.selectId == 0 ? mMsg2810.marketList[0].marketId : mMsg2810.selectId);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
        // Clearing the rows keeps them from carrying over into the next OnStart, which fills the
        // container again.
        TableContain.container.Clear();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// 二级标签界面刷新
    /// </summary>
    /// <param name="table"></param>
    public void RefreshRewardTable(int table)
    {
        // Choosing the row that is already selected does nothing.
        if (mMsg2810.selectId == table)
        {
            return;
        }

        // The row whose marketId matches gets SetBtn(1) and every other row gets SetBtn(0). For
        // example, with selectId 3 and table 7, row 7 is highlighted and selectId becomes 7, while
        // row 3 is reset.
        for (int i = 0, len = TableContain.container.Count; i < len; i++)
        {
            CarnivalRewardTableItem item = TableContain.container.GetItem(i) as CarnivalRewardTableItem;
            if (item.marketId == table)
            {
                if (mMsg2810.selectId != table)
                {
                    item.SetBtn(1);
                    mMsg2810.selectId = table;
                }
            }
            else
            {
                item.SetBtn(0);
            }
        }
    }

    /// <summary>
    /// 返回到上个界面
    /// </summary>
    public void CloseBackBtn()
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 20);
        SelfClose();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public void RefreshInfo(object param)
    {
        // param must be a MarketBaseItem; anything else leaves item null and the next line throws.
        MarketBaseItem item = param as MarketBaseItem;

        mIntroduceLabel.text = item.desc;

        mActivityTimeLabel.text = item.times;
    }
}
