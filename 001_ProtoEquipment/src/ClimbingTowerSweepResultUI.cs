/*
 * Shows the outcome of a finished sweep: one row per cleared layer and the total goods won.
 * ManualAssembleUI gives the total container a goods prefab and the gate container a
 * ClimbingTowerGateReward prefab, and OnStart fills both from the sweep reward response. Closing
 * the window asks the server for the tower panel again when the main tower UI is not open.
 */
using UnityEngine;
using ProtoClimb;
using Albenor.Commons.Network;
using System.Collections.Generic;
/// <summary>
/// 普通爬塔 扫荡完成界面
/// </summary>
public class ClimbingTowerSweepResultUI : ASteinUIBase {

    private ContainerWidget mContain;
    private ContainerWidget mGateContain;
    /// <summary>
    /// The sweep id from the response, reused in the panel request when the window closes.
    /// </summary>
    private int mID;
    #region ISteinUI 接口

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "GateContain":
                mGateContain = widget as ContainerWidget;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        ClimbingTowerAwardGoods Reward = SteinGeneralUtils.EnsureComponent<ClimbingTowerAwardGoods>(Module.LoadGameObject("RewardGoods"));
        this.mContain.SetPrefab(Reward);

        ClimbingTowerGateReward Gate = SteinGeneralUtils.EnsureComponent<ClimbingTowerGateReward>(Module.LoadGameObject("RewardGateItem"));
        this.mGateContain.SetPrefab(Gate);
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        C0264_ClimbSweepRewardRespMessage msg = param as C0264_ClimbSweepRewardRespMessage;
        mID = msg.id;

        // Each entry in msg.items becomes a ClimbingTowerGateReward row through the prefab set in
        // ManualAssembleUI.
        mGateContain.SetContents(msg.items.ToArray());
        mGateContain.container.Reposition();


        List<ItemCell> cells = CommonTools.GetItemCell(msg.totalItem);
        mContain.SetContents(cells.ToArray());
        mContain.container.Reposition();
        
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
        // Only the totals container is cleared here; the gate container keeps its rows until the
        // next OnStart replaces them.
        mContain.container.Clear();
    }
    #endregion 
    #region UI触发

    public void OnClickClose()
    {
        SelfClose(null);

        // The panel request goes out only when the main tower UI is closed, with activityId 0 and
        // the stored sweep id, so the server can send the panel data again.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_MAIN))
        {
           ProtoClimb.C0260_ClimbPanelReqMessage body2 = new ProtoClimb.C0260_ClimbPanelReqMessage();
            body2.activityId = 0;
            body2.id = mID;

            Albenor.Commons.Network.Notification notification2 = GameServerHelper.GetInstance().GetMessage(260);
            notification2.SetData(body2);
            GameServerHelper.GetInstance().SendMessage(notification2);
        }
    }

    #endregion

}
