/*
 * A popup that lists guild application conditions from a C1726 response. OnStart keeps the message
 * and fills the grid from its items. Clicking an item sends a C1727 request with that item's
 * condId and closes the popup. Clicking the mask closes it without sending anything. mGrid is
 * bound in OnPostWidgetAssemble and must exist before OnStart runs.
 */
using UnityEngine;

public class UnionApplySelectUI : ASteinUIBase
{
    private GameObject mMask;

    private ContainerWidget mGrid;

    public ProtoGuild.C1726_GuildCondRespMessage mMsg;

    public override void OnStart(object param = null)
    {
        // mMsg is assigned before SetContents because each UnionApplySelectItem reads mMsg.condId
        // while it is filled, to mark the current condition.
        mMsg = param as ProtoGuild.C1726_GuildCondRespMessage;

        // The grid is cleared and then refilled from mMsg.items on every start.
        mGrid.container.Clear();
        mGrid.SetContents(mMsg.items.ToArray());
    }
    

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Grid":
                mGrid = widget as ContainerWidget;
                // The item prefab comes from "UnionApllyItem". It is given an UnionApplySelectItem
                // and this module's id before it becomes the grid's prefab.
                UnionApplySelectItem gridItem = SteinGeneralUtils.EnsureComponent<UnionApplySelectItem>(Module.LoadGameObject("UnionApllyItem"));
                gridItem.SetModule(Module.ModuleID);
                mGrid.SetPrefab(gridItem);
                // Subscribed once, when the grid is assembled. Every item event from the container
                // goes through HandleOnApplyItemClick.
                mGrid.container.OnItemEvent += HandleOnApplyItemClick;
                break;
            case "mask":
                mMask = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnMaskClick;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    
    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override void OnStop(object param = null)
    {
    }

    private void HandleOnApplyItemClick(int eventOp, ASUIItemBase item)
    {
        // Only click events act. Any other event op is ignored.
        if (eventOp == ASUIItemBase.ITEM_EVENT_CLICK)
        {
            UnionApplySelectItem checkItem = item as UnionApplySelectItem;

            ProtoGuild.C1727_GuildSetCondReqMessage msg = new ProtoGuild.C1727_GuildSetCondReqMessage();
            msg.condId = checkItem.mConditionItem.condId;

            Albenor.Commons.Network.Notification GameServerRequest = GameServerHelper.GetInstance().GetMessage(1727);
            GameServerRequest.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(GameServerRequest);


            // The popup closes right after sending, without waiting for a reply.
            SelfClose(null);
        }
    }

    private void OnMaskClick(GameObject pObj)
    {
        SelfClose(null);
    }
}
