/*
 * Shows the reward table from a C1611_TeamBattleRewardPanelRespMessage. While the RankContain
 * widget is assembled, its container gets a WaterewardItem prefab tagged with this module's ID.
 * OnStart stores the message, and OnOpenComplete clears the grid and refills it with one row per
 * reward item. The grid is cleared again on close, and the Close button simply closes the screen.
 */
using System.Linq;
using UnityEngine;
using ProtoTeamBattle;


public class WaterRewardsUI : ASteinUIBase
{
    private ContainerWidget mRewardsGrid;
    private GameObject mCloseBtn;

    private C1611_TeamBattleRewardPanelRespMessage mRewardPanel;



    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "RankContain":
                this.mRewardsGrid = (widget as ContainerWidget);
                WaterewardItem itemm = SteinGeneralUtils.EnsureComponent<WaterewardItem>(Module.LoadGameObject("RewardItem"));
                itemm._moduleId = Module.ModuleID;
                this.mRewardsGrid.SetPrefab(itemm);
                break;
            case "Close":
                this.mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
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

    public override bool FullScreen { get { return true; } }
    private void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }


    public override void OnStart(object param)
    {
        this.mRewardPanel = param as C1611_TeamBattleRewardPanelRespMessage;

    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Clearing first keeps rows from an earlier open from piling up. The message stored by
        // OnStart must be set by now, or its items cannot be read.
        mRewardsGrid.container.Clear();
        mRewardsGrid.SetContents(mRewardPanel.items.ToArray());
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mRewardsGrid.container.Clear();
    }

    public override void OnStop(object param)
    {

    }

}
