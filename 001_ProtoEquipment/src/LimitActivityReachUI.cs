/*
 * Shows a multi-target reward panel with a list of reward steps, a list of task conditions, the
 * current and total token count, and the time text. OnStart stores the detail message, and
 * OnOpenComplete loads the ReachTmp and TaskTmp prefabs and fills both containers from that
 * message. OnCloseComplete clears them again. RefreshGetted marks one reward step as claimed by
 * matching its condition value.
 */
using ProtoCommon;
using ProtoMarket;
using UnityEngine;

public class LimitActivityReachUI : ASteinUIBase
{
    private ContainerWidget mContain;
    private ContainerWidget mContain2;
    private UILabel mPoint;
    private UILabel mTime;
    public C2833_MarketMultiTargetDetailRespMessage mMsg2833;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                this.mContain = widget as ContainerWidget;
                break;
            case "Contain2":
                this.mContain2 = widget as ContainerWidget;
                break;
            case "Point":
                this.mPoint = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                this.mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public int ParentUIIndex
    {
        get
        {
            if ((this.mMsg2833 == null) || (this.mMsg2833.baseItem == null))
            {
                return 1;
            }
            switch (this.mMsg2833.baseItem.panelType)
            {
                case 0:
                    return 1;

                case 2:
                    return 0;

                case 3:
                    return 60;

                case 4:
                    return 3;

                case 5:
                    return 70;
            }
            return 60;
        }
    }

    public override int[] BackBgUI =>
        new int[] { 0x48, this.ParentUIIndex };

    public override string DefaultLayer =>
        "main";

    public override string Displayer =>
        "Main";

    public override void OnStart(object param = null)
    {
        // Every later step reads this message, so OnStart must run first.
        this.mMsg2833 = param as C2833_MarketMultiTargetDetailRespMessage;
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
        // Both prefabs are loaded and set on every open, before the contents are filled in.
        GameObject prefab = base.Module.LoadGameObject("ReachTmp");
        ReachTmp tmp = SteinGeneralUtils.EnsureComponent<ReachTmp>(prefab);
        this.mContain.SetPrefab(tmp);
        // rewardItems are placed in list order. RefreshGetted relies on this order.
        this.mContain.SetContents(this.mMsg2833.rewardItems.ToArray(), -1);
        this.mContain.container.Reposition();
        GameObject obj3 = base.Module.LoadGameObject("TaskTmp");
        TaskTmp tmp2 = SteinGeneralUtils.EnsureComponent<TaskTmp>(obj3);
        this.mContain2.SetPrefab(tmp2);
        this.mContain2.SetContents(this.mMsg2833.condItems.ToArray(), -1);
        this.mContain2.container.Reposition();
        // An NGUI colour markup prefix, then the token name and the current and total counts. For
        // example, current 30 and total 100 give "<name>:30/100".
        this.mPoint.text = string.Concat(new object[] { "[524E66FF]", CommonTools.GetTokenTypeName(this.mMsg2833.curTokenItem.type), ":", this.mMsg2833.curTokenItem.num, "/", this.mMsg2833.totalTokenItem.num });
        this.mTime.text = "[524E66FF]" + this.mMsg2833.baseItem.times;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Clearing both lists on close keeps stale rows out of the next open.
        this.mContain.container.Clear();
        this.mContain2.container.Clear();
    }

    /// <summary>
    /// Finds the first reward whose condValue equals value and refreshes the container item at the
    /// same index. If nothing matches, nothing changes, and later duplicates are never reached.
    /// </summary>
    public void RefreshGetted(int value)
    {
        for (int i = 0; i < this.mMsg2833.rewardItems.Count; i++)
        {
            MarketMultiTargetRewardItem item = this.mMsg2833.rewardItems[i];
            if (item.condValue == value)
            {
                ReachTmp tmp = this.mContain.container.GetItem(i) as ReachTmp;
                if (tmp != null)
                {
                    tmp.RefreshGetted();
                }
                break;
            }
        }
    }
}
