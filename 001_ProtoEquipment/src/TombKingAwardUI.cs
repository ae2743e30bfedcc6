/*
 * Shows the event's reward tables in two scrolling columns: preliminary rewards on the left and
 * final rewards on the right. Both columns use the TombKingAwardTemplate prefab set in
 * ManualAssembleUI. OnStart fills them from a C2104 reward-info response.
 */
using UnityEngine;
using ProtoFourSeas;

public class TombKingAwardUI:ASteinUIBase
{
    ContainerWidget mLeftContain;
    ContainerWidget mRightContain;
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
        switch(widget.widgetGo.name)
        {
            case "LeftContain":
                mLeftContain = widget as ContainerWidget;
                break;
            case "RightContain":
                mRightContain = widget as ContainerWidget;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // One template component serves as the prefab for both columns, so it must be set here
        // before OnStart fills them.
        TombKingAwardTemplate award = SteinGeneralUtils.EnsureComponent<TombKingAwardTemplate>(base.Module.LoadGameObject("TombKingAwardTemplate"));
        mLeftContain.SetPrefab(award);
        mRightContain.SetPrefab(award);
    }

    public override void OnStart(object param = null)
    {
        // With no message, the columns keep whatever they held.
        if (param == null)
        {
            return;
        }

        C2104_FourSeasRewardInfoRespMessage information = param as C2104_FourSeasRewardInfoRespMessage;

        mLeftContain.SetContents(information.preReward.ToArray());
        mLeftContain.container.Reposition();
        // The scroll view is taken from the container's parent; a drag amount of (0, 0) moves it
        // back to its start after the list is refilled.
        UIScrollView scrollView = mLeftContain.container.transform.parent.GetComponent<UIScrollView>();
        scrollView.SetDragAmount(0f, 0f);

        mRightContain.SetContents(information.finalReward.ToArray());
        mRightContain.container.Reposition();
        scrollView = mRightContain.container.transform.parent.GetComponent<UIScrollView>();
        scrollView.SetDragAmount(0f, 0f);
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
    public override void OnStop(object param = null)
    {

    }

    public void OnClickClose()
    {
        SelfClose();
    }
}
