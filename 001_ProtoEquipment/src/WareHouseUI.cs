using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoGoods;
using UnityEngine;

/// <summary>
/// The warehouse screen of the role bag module (UI 10), shown over the bag's background (9, 0). It
/// lists every warehouse cell with the bag's GridItem cells and follows the warehouse manager's
/// updates. A tap opens the goods tip with the take-out button (TipsSource.GetOutWareHouse); a
/// double tap (GridItem raises event 2 while this screen is open) takes the piece out at once
/// (message 508 from the warehouse container).
/// </summary>
public class WareHouseUI : ASteinUIBase
{
    private ContainerWidget mGoodsContainer;

    private UILabel mCapacityLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "GOODS_CONTAINER":
                mGoodsContainer = widget as ContainerWidget;
                break;
            case "Capacity":
                mCapacityLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        GridItem gridItem = base.Module.LoadGameObject("GOODS_ITEM").EnsureComponent<GridItem>();
        gridItem.enabled = true;
        mGoodsContainer.SetPrefab(gridItem);
    }

    public override void OnStart(object param = null)
    {
        mGoodsContainer.container.OnItemEvent -= HandleOnItemEvent;
        mGoodsContainer.container.OnItemEvent += HandleOnItemEvent;
        RoleCharacter.GetInstance().RolePlayer.wareHouseManager.itemsUpdateEvt -= UpdateWareHouse;
        RoleCharacter.GetInstance().RolePlayer.wareHouseManager.itemsUpdateEvt += UpdateWareHouse;
        UpdateWareHouse();
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
        mGoodsContainer.container.OnItemEvent -= HandleOnItemEvent;
        RoleCharacter.GetInstance().RolePlayer.wareHouseManager.itemsUpdateEvt -= UpdateWareHouse;
        mGoodsContainer.container.Clear();
    }

    public void UpdateWareHouse()
    {
        WareHouseManager wareHouse = RoleCharacter.GetInstance().RolePlayer.wareHouseManager;
        List<ItemCell> cells = wareHouse.GetItemListByBagType(BagGoodsType.All);
        mGoodsContainer.SetContents(cells.ToArray(), -1);
        mGoodsContainer.container.Reposition();
        if (mCapacityLabel != null)
        {
            mCapacityLabel.text = wareHouse.GetAllItem().Count + "/" + wareHouse.cellCount;
        }
    }

    private void HandleOnItemEvent(int eventOp, ASUIItemBase item)
    {
        ItemCell cell = item.GetData() as ItemCell;
        if (cell == null || cell.data == null)
        {
            return;
        }
        if (eventOp == 0)
        {
            TipsUtils.OpenTips(TipsSource.GetOutWareHouse, cell);
        }
        else if (eventOp == 2)
        {
            C0508_GoodsMoveReqMessage reqMsg = new C0508_GoodsMoveReqMessage();
            reqMsg.containerType = (int)GoodsContainerType.WareHouse;
            reqMsg.goodsInstanceId = cell.instanceId;
            Notification notify = GameServerHelper.GetInstance().GetMessage(508);
            notify.SetData<C0508_GoodsMoveReqMessage>(reqMsg);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
}
