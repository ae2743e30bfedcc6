/*
 * Lists the reward tiers per rank from a rank reward response. ManualAssembleUI gives the
 * container HideAndSeekRankAwardTemplate as its row prefab. OnStart then builds one row per
 * rewardInfo entry, lays the rows out, and scrolls back to the start.
 */
using UnityEngine;

public class HideAndSeekRankAwardUI : ASteinUIBase
{
    private ContainerWidget mContain;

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

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        HideAndSeekRankAwardTemplate template = SteinGeneralUtils.EnsureComponent<HideAndSeekRankAwardTemplate>(Module.LoadGameObject("HideAndSeekRankAwardTemplate"));
        mContain.SetPrefab(template);
    }

    public override void OnStart(object param = null)
    {
        ProtoHideAndSeek.C1898_HideAndSeekRankRewardRespMessage msg = param as ProtoHideAndSeek.C1898_HideAndSeekRankRewardRespMessage;
        // Each rewardInfo element becomes the content of one row's SetContentImpl, so it must be a
        // HideAndSeekRankRewardItem.
        mContain.SetContents(msg.rewardInfo.ToArray());
        mContain.container.Reposition();
        // The scroll view sits on the container's parent. Resetting its drag after Reposition
        // shows the first row.
        UIScrollView scrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
        scrollView.SetDragAmount(0, 0, false);
    }

    public void OnClickClose()
    {
        SelfClose();
    }
}
