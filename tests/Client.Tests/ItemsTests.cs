using System.Collections.Generic;
using ProtoGoodsCommon;
using Xunit;

public class ItemsTests
{
    static GoodsBaseItem Goods(GoodsDataType type, int goodsId)
    {
        GoodsBaseItem item = new GoodsBaseItem();
        item.commonItem = new GoodsCommonItem { type = (int)type, goodsId = goodsId, name = "goods" + goodsId };
        return item;
    }

    // A goods notice's base message becomes the data class of its big type, and the cell that takes
    // it tells its listeners about the new data.
    [Fact]
    public void CellTakesGoodsMadeFromTheBaseMessageAndReportsTheData()
    {
        GoodsBaseItem baseItem = Goods(GoodsDataType.Equipment, 2001);
        baseItem.equipmentItem = new GoodsEquipmentItem { strengthenLevel = 3, holeNum = 2 };
        ItemDataBase data = ItemDataBase.CreateGoodsDataByType((GoodsDataType)baseItem.commonItem.type);
        data.Init(baseItem);

        ItemCell cell = new ItemCell();
        List<ItemCellUpdateType> seen = new List<ItemCellUpdateType>();
        cell.OnItemChangeEvt += (type, c) => seen.Add(type);
        cell.count = 1;
        cell.SetData(data);

        EquipmentData equip = Assert.IsType<EquipmentData>(cell.data);
        Assert.Equal(2001, equip.goodsId);
        Assert.Equal(3, equip.curStrengthLevel);
        Assert.Equal(2, equip.gemHoleNum);
        Assert.Equal(new[] { ItemCellUpdateType.Data }, seen.ToArray());
    }

    // An inlay answer changes the equipment held in a cell; the cell passes the change on, and
    // after a swap only the data it holds now reaches its listeners.
    [Fact]
    public void GemInlayOnHeldEquipmentReachesTheCellListenersOnlyWhileHeld()
    {
        EquipmentData first = (EquipmentData)ItemDataBase.CreateGoodsDataByType(GoodsDataType.Equipment);
        EquipmentData second = (EquipmentData)ItemDataBase.CreateGoodsDataByType(GoodsDataType.Equipment);
        ItemCell cell = new ItemCell();
        cell.SetData(first);
        List<ItemCellUpdateType> seen = new List<ItemCellUpdateType>();
        cell.OnItemChangeEvt += (type, c) => seen.Add(type);

        first.AddGemToGemList(new GoodsEquipmentGemItem { holeIndex = 1, goodsId = 7 });
        first.AddGemToGemList(new GoodsEquipmentGemItem { holeIndex = 1, goodsId = 8 });
        Assert.Single(first.gemList);
        Assert.Equal(8, first.gemList[0].goodsId);
        Assert.Equal(new[] { ItemCellUpdateType.Inlay, ItemCellUpdateType.Inlay }, seen.ToArray());

        cell.SetData(second);
        seen.Clear();
        first.DeleteGemFromList(1);
        Assert.Empty(seen);
        Assert.Empty(first.gemList);
    }

    // A cooldown notice cools the consumables of its group down; frame updates run the time out.
    [Fact]
    public void ConsumableOfTheCooledGroupCountsDownToZero()
    {
        ComsumableGoodsData drug = (ComsumableGoodsData)ItemDataBase.CreateGoodsDataByType(GoodsDataType.Consumable);
        drug.coolingTimeType = 4;
        drug.applyIntervalTime = 9;
        ItemCell cell = new ItemCell();
        cell.count = 5;
        cell.SetData(drug);
        int cooled = 0;
        cell.OnItemCoolDownEvt = c => cooled++;

        cell.CoolDown(3, 2);
        Assert.Equal(0, cooled);
        cell.CoolDown(4, -1);
        Assert.Equal(1, cooled);
        Assert.Equal(9f, drug.leftTime);

        for (int i = 0; i < 10; i++)
            cell.FrameUpdate(1f);
        Assert.Equal(0f, drug.leftTime);
    }

    // Token values that the role's attributes set are what the money readers get, and the
    // listeners hear each change until they leave.
    [Fact]
    public void MoneySetByTheRoleIsReadAndHeardByTheListeners()
    {
        MoneyManager money = MoneyManager.getInstance();
        List<int> heard = new List<int>();
        SteinTypeValueDele handle = (type, value) => { if (type == 9101) heard.Add(value); };
        money.AddMoneyValueChangeEvent(handle);

        Assert.Equal(0, money.GetMoneyValueByType(9101));
        money.UpdateMoney(9101, 250);
        Assert.Equal(250, money.GetMoneyValueByType(9101));
        money.RemoveMoneyValueChangeEvent(handle);
        money.UpdateMoney(9101, 40);

        Assert.Equal(40, money.GetMoneyValueByType(9101));
        Assert.Equal(new[] { 250 }, heard.ToArray());
    }
}
