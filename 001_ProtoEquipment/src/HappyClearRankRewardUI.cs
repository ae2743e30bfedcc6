/*
 * Popup that lists the happy clear rank rewards, with one row per rank in one grid and the total
 * reward items in another. Both grids get their prefabs during widget assembly. OnStart fills them
 * from the C1790 panel message that the main panel passes in. Clicking the mask closes the popup.
 */
using ProtoBase;
using Albenor.Commons.Network;

public class HappyClearRankRewardUI : ASteinUIBase
{
    ContainerWidget mContainer;
    ContainerWidget mTotalContainer;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "mask":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = o => {
                        SelfClose();
                    };
                }
                break;
            case "Grid":
                {
                    mContainer = widget as ContainerWidget;
                    HappyClearRankRewardItem item = SteinGeneralUtils.EnsureComponent<HappyClearRankRewardItem>(_module.LoadGameObject("HappyClearRankRewardsItem"));
                    // The row template receives this module's id before it becomes the prefab;
                    // rows load their own cell prefab through OwnerModule.
                    item.SetModule(_module.ModuleID);
                    mContainer.SetPrefab(item);
                }
                break;
             case "TottalGrid":
                {
                    mTotalContainer = widget as ContainerWidget;
                    HappyClearGoodsItem item = SteinGeneralUtils.EnsureComponent<HappyClearGoodsItem>(_module.LoadGameObject("RankRewardGoods"));
                    mTotalContainer.SetPrefab(item);
                }
                break;
            default:
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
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

    public override void OnStart(object param)
    {
        ProtoMatchThree.C1790_MatchThreePanelRespMessage msg = param as ProtoMatchThree.C1790_MatchThreePanelRespMessage;
        // Each rewardItem entry becomes one HappyClearRankRewardItem row.
        mContainer.SetContents(msg.rewardItem.ToArray());
        // totalRewardItem is turned into item cells for the second grid.
        mTotalContainer.SetContents(CommonTools.GetItemCell(msg.totalRewardItem).ToArray());
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
}
