/*
 * Lists the goal conditions of one operating activity from a 2831 response, using
 * OperatingGoalItem rows in a wrapping container. ManualAssembleUI installs the row prefab,
 * OnStart keeps the message, and OnOpenComplete stamps the market id onto every condition before
 * filling the list. RefreshGetted takes a 2832 reward response and marks the matching row as
 * claimed.
 */
using Albenor.Commons.Network;

using ProtoMarket;
using ProtoLogin;
using UnityEngine;

using System.Linq;

public class OperatingGoalUI : ASteinUIBase
{
    private SUIWrapContainerWidget mContain;

    private C2831_MarketGoalDetailRespMessage mMsg2831;

    /// <summary>
    /// Public so rows can read the market id for their reward requests.
    /// </summary>
    public int mOperatingID;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as SUIWrapContainerWidget;
                break;
        }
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
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        mMsg2831 = param as C2831_MarketGoalDetailRespMessage;
    }

    /// <summary>
    /// Clears rows when the UI stops so a later open starts with an empty list.
    /// </summary>
    public override void OnStop(object param = null)
    {
        mContain.container.Clear();
    }

    public int ParentUIIndex
    {
        get
        {
            if (mMsg2831 == null || mMsg2831.baseItem == null)
                return XBModuleDefine.DefineOperating.UI_MAIN;
            switch (mMsg2831.baseItem.panelType)
            {
                case 0: return XBModuleDefine.DefineOperating.UI_MAIN;
                case 2: return 0;
                case 3: return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                case 4: return XBModuleDefine.DefineOperating.UI_MONTH_CARD;
                case 5: return XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL;
            }
            return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
        }
    }

    public override int[] BackBgUI
    {
        get { return new int[] { XBModuleDefine.DefineOperating.MODULE_ID, ParentUIIndex }; }
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        OperatingGoalItem item = SteinGeneralUtils.EnsureComponent<OperatingGoalItem>(base.Module.LoadGameObject("OPERATING_GOAL_ITEM"));
        item.SetModule(XBModuleDefine.DefineOperating.MODULE_ID);
        mContain.SetPrefab(item);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Each condition gets the activity's market id, which rows later send in diamond consume
        // requests.
        mOperatingID = mMsg2831.baseItem.marketId;

        foreach (MarketGoalCondItem cond in mMsg2831.goalCondItems)
        {
            cond.marketId = mOperatingID;
        }

        // Cleared before refilling so rows from a previous message do not remain.
        mContain.container.Clear();
        mContain.SetContents(mMsg2831.goalCondItems.ToArray());
        mContain.container.Reposition();
    }

    /// <summary>
    /// Ignores a null param and responses for a different market id.
    /// </summary>
    public void RefreshGetted(object param)
    {
        if (param == null)
            return;
        C2832_MarketGoalRewardRespMessage msg = param as C2832_MarketGoalRewardRespMessage;
        if (mMsg2831.baseItem.marketId != msg.marketId)
            return;

        // Marks the first row whose condition id matches as claimed (state 2) and stops; with no
        // match nothing changes.
        for (int i = 0; i < mContain.container.Count;i++)
        {
            OperatingGoalItem item = mContain.container.GetItem(i) as OperatingGoalItem;
            if (item.mGoal.condId != msg.condId)
                continue;
            item.mGoal.rewardState = 2;
            item.PlayGetted();
            break;
        }
    }
}
