/*
 * Lets the user pick a guild position from a grid and submit it. ManualAssembleUI gives the grid
 * its row prefab and subscribes to row events. OnStart refills the grid from the appoint-panel
 * response and preselects the first row, and row clicks update mSelectIndex. The confirm button
 * sends an operation request for that position and closes the window. Both ManualAssembleUI and
 * OnStart use mPositionGrid, which is set only when the widget named "Grid" is assembled, so
 * assembly must come first.
 */
using Albenor.Commons.Network;
using System;
using System.Linq;
using UnityEngine;
public class UnionPositionSetUI : ASteinUIBase
{
    private GameObject mSetBtn;
    private GameObject mCancleBtn;
    private ContainerWidget mPositionGrid;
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
    private ProtoGuild.C1722_GuildAppointPanelRespMessage mPositionMsg;
    /// <summary>
    /// Index into mPositionMsg.positions of the chosen row; reset to 0 on each OnStart to match the
    /// preselected first row.
    /// </summary>
    private int mSelectIndex;
    public override void OnStart(object param = null)
    {
        this.mPositionMsg = (param as ProtoGuild.C1722_GuildAppointPanelRespMessage);
        // Clearing before SetContents drops rows left over from an earlier opening.
        this.mPositionGrid.container.Clear();
        this.mPositionGrid.SetContents(this.mPositionMsg.positions.ToArray(), -1);
        this.mSelectIndex = 0;
        // An empty positions list creates no rows, so nothing is preselected and the confirm
        // button later sends nothing.
        if (this.mPositionGrid.container.Count > 0)
        {
            ((this.mPositionGrid.container.GetItem(0) as UnionPositionSetItem).mToggle.GetComponent<UIToggle>()).Set(true);
        }
    }
    public override void OnStop(object param = null)
    {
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
        // Rows are also cleared on close, so the grid holds only the current message's positions.
        this.mPositionGrid.container.Clear();
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        string name = widget.widgetGo.name;
        switch (name)
        {
            case "negtive_btn":
                {
                    this.mCancleBtn = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        this.SelfClose(null);
                    };
                    break;
                }
            case "positive_btn":
                {
                    this.mSetBtn = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        // Guards against an index past the list, e.g. an empty list with the
                        // default index 0; then no request is sent and the window stays open.
                        if (this.mSelectIndex < this.mPositionMsg.positions.Count)
                        {
                            ProtoGuild.C1705_GuildSpecialOperationReqMessage c1705_GuildSpecialOperationReqMessage = new ProtoGuild.C1705_GuildSpecialOperationReqMessage();
                            Notification message = GameServerHelper.GetInstance().GetMessage(1705);
                            // Request type 1; the target is PlayerOperationInfo's m_pID and parm
                            // carries the chosen position's id.
                            c1705_GuildSpecialOperationReqMessage.type = 1;
                            c1705_GuildSpecialOperationReqMessage.tarRoleId = PlayerOperationInfo.GetInstance().m_pID;
                            c1705_GuildSpecialOperationReqMessage.parm = this.mPositionMsg.positions[this.mSelectIndex].id;
                            message.SetData<ProtoGuild.C1705_GuildSpecialOperationReqMessage>(c1705_GuildSpecialOperationReqMessage);
                            GameServerHelper.GetInstance().SendMessage(message);
                            this.SelfClose(null);
                        }
                    };
                    break;
                }
            case "Grid":
                this.mPositionGrid = (widget as ContainerWidget);
                break;
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        this.mPositionGrid.SetPrefab(SteinGeneralUtils.EnsureComponent<UnionPositionSetItem>(base.Module.LoadGameObject("UnionPositionSetItem")));
        // Without this subscription row clicks would never change mSelectIndex, and confirming
        // would always submit the first position.
        this.mPositionGrid.container.OnItemEvent += new ASUIItemBase.ItemEventDele(this.HandlePostionSelect);
    }
    public void OnCloseClick()
    {
        this.SelfClose(null);
    }
    private void HandlePostionSelect(int eventOp, ASUIItemBase item)
    {
        // Treats the row's id as its place in mPositionMsg.positions, which the confirm button
        // indexes with it.
        this.mSelectIndex = item.id;
    }
}
