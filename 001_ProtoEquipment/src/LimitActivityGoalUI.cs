/*
 * Shows a limited-time goal list from a C2831 detail response. OnStart stores the message,
 * OnOpenComplete builds GoalTmp rows from its goal conditions and writes the time label with a
 * color prefix, and OnCloseComplete clears the rows. RefreshGetted takes a condition id, finds
 * that condition's position in the stored list, and tells the row at the same container index to
 * redraw its claimed state.
 */
using UnityEngine;
using ProtoCommon;
using ProtoMarket;

public class LimitActivityGoalUI : ASteinUIBase
{
    ContainerWidget mContain;
    ContainerWidget mContain2;
    UILabel mPoint;
    UILabel mTime;
    public ProtoMarket.C2831_MarketGoalDetailRespMessage mMsg2831;

    #region base function

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "Contain2":
                mContain2 = widget as ContainerWidget;
                break;
            case "Point":
                mPoint = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }

    public override void OnStart(object param = null) 
    {
        mMsg2831 = param as ProtoMarket.C2831_MarketGoalDetailRespMessage;
    }

    public override void OnStop(object param = null) 
    {

    }

    public override void OnOpenBegin() 
    {

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        GoalTmp tmp = SteinGeneralUtils.EnsureComponent<GoalTmp>(Module.LoadGameObject("GoalTmp"));
        mContain.SetPrefab(tmp);
        mContain.SetContents(mMsg2831.goalCondItems.ToArray(), -1);
        mContain.container.Reposition();
        mTime.text = "[524E66FF]" + mMsg2831.baseItem.times;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Rows are cleared on close, so the next open rebuilds them from the new message.
        mContain.container.Clear();
    }


    public void RefreshGetted(int value)
    {
        // Relies on the rows being in the same order as goalCondItems, which holds because
        // OnOpenComplete filled them from that list. Only the first match is refreshed, and a
        // missing row is skipped.
        for(int i = 0; i < mMsg2831.goalCondItems.Count; i++)
        {
            ProtoMarket.MarketGoalCondItem item = mMsg2831.goalCondItems[i];
            if (item.condId != value)
                continue;

            GoalTmp goal = this.mContain.container.GetItem(i) as GoalTmp;
            if (goal != null)
                goal.RefreshGetted();
            break;
        }
    }

    #endregion
}
