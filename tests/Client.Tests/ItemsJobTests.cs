/*
 * Checks that goods, equipment, god weapon, money, auction and shop messages from the server
 * change the client's managers as expected, and that the client's own requests go out with the
 * expected fields. Each fact builds messages, often with Op for the goods operate entries. It
 * hands them to Deliver under the number that matches the message's prefix, such as 503 for C0503.
 * It then asserts on the role's item, warehouse and equipment managers or on other singletons, and
 * reads the sent requests back with Sent by their number. The facts read the role and managers
 * from singletons, so state carries over from fact to fact: SizeContainers sizes the containers
 * only once, each fact uses its own instance ids, and shared values a fact changes are cleared or
 * restored. Listeners put on shared events are removed either before the asserts or in a finally
 * block.
 */
using System.Collections.Generic;
using ProtoGoods;
using ProtoGoodsCommon;
using UnityEngine;
using Xunit;
using static ClientHelpers;

/// <summary>
/// The item jobs: bag and warehouse notices, equipment processing, money and the shops, each put
/// through the connector's own dispatch (its received queue, emptied on the player loop) to the
/// handlers that the started client subscribed, or sent through GameServerHelper.
/// </summary>
[Collection("Client")]
public class ItemsJobTests
{
    /// <summary>
    /// xUnit builds a new instance of the class for each fact, so ResetPreMsg on the
    /// GameServerHelper instance runs before every fact.
    /// </summary>
    public ItemsJobTests(ClientStartFixture client)
    {
        GameServerHelper.GetInstance().ResetPreMsg();
    }

    /// <summary>
    /// Builds one operate entry of a goods notice. A goodsId of 0 leaves item null, and that is how
    /// the Move, Modify and Delete entries here name an existing cell by instanceGoodsId alone. Any
    /// other goodsId gets a common item of the given data type, named "goods" plus the id, so 3001
    /// gives "goods3001".
    /// </summary>
    static GoodsOperateItem Op(GoodsContainerType container, GoodsOperateType type, string id, int index, int count, int goodsId,
        GoodsDataType dataType = GoodsDataType.Consumable)
    {
        GoodsOperateItem op = new GoodsOperateItem { containerType = (int)container, type = (int)type, instanceGoodsId = id, index = index, count = count };
        if (goodsId != 0)
        {
            op.item = new GoodsBaseItem();
            op.item.commonItem = new GoodsCommonItem { type = (int)dataType, goodsId = goodsId, name = "goods" + goodsId };
        }
        return op;
    }

    /// <summary>
    /// The player is fetched from the RoleCharacter singleton on each access rather than kept in a
    /// field.
    /// </summary>
    static GameRolePlayer Role
    {
        get { return RoleCharacter.GetInstance().RolePlayer; }
    }

    // The bag and warehouse as the role's enter sizes them (GameMainRoleEnterManager), once.
    static void SizeContainers()
    {
        // A cellCount above zero is taken to mean the containers are already sized, so later calls
        // return at once and never undo cells that ExpansionNoticeUnlocksCellsOfItsContainer
        // added.
        if (Role.itemManager.cellCount > 0) return;
        // Each container gets a pack size of 20, then a size of 10 through InitBagContainer; the
        // facts place bag items at indexes from 0 up to 19.
        Role.InitPackSize((int)GoodsContainerType.RoleBag, 20);
        Role.InitPackSize((int)GoodsContainerType.WareHouse, 20);
        Role.InitBagContainer(new List<ProtoLogin.ContainerSizeItem>
        {
            new ProtoLogin.ContainerSizeItem { type = (int)GoodsContainerType.RoleBag, size = 10 },
            new ProtoLogin.ContainerSizeItem { type = (int)GoodsContainerType.WareHouse, size = 10 },
        });
    }

    // The full goods notice after entering fills bag and warehouse; the bag's listeners hear it once.
    [Fact]
    public void GoodsNoticeFillsBagAndWarehouseAndTellsTheBagOnce()
    {
        SizeContainers();
        // heard counts how often the bag's itemsUpdateEvt fires; the finally block takes the
        // handler off the shared item manager even when an assert throws.
        int heard = 0;
        SteinSimpleDele onUpdate = () => heard++;
        Role.itemManager.itemsUpdateEvt += onUpdate;
        try
        {
            // The other facts send -1 with notices that only add to or change cells. This one
            // sends 0, and the item count of 2 below holds only if no other bag item is left once
            // it is handled.
            C0503_GoodsOperateNotifyMessage notice = new C0503_GoodsOperateNotifyMessage { cleanContainerType = 0 };
            notice.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "b1", 2, 5, 3001));
            notice.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "b2", 3, 1, 3002));
            notice.items.Add(Op(GoodsContainerType.WareHouse, GoodsOperateType.Add, "w1", 0, 7, 3003));
            Deliver(503, notice);

            // itemCount covers the bag alone: w1 goes to the warehouse, so three entries give a
            // count of 2.
            Assert.Equal(2, Role.itemManager.itemCount);
            Assert.Equal(5, Role.itemManager.GetItemNumByGoodsId(3001));
            // The cell takes the slot from the entry's index, here 2, and not from its place in
            // the list.
            Assert.Equal(2, Role.itemManager.GetItemCellById("b1").index);
            Assert.Equal(7, Role.wareHouseManager.GetItemCellById("w1").count);
            // One notice with two bag entries must fire the bag's event exactly once, not once per
            // entry.
            Assert.Equal(1, heard);
        }
        finally
        {
            Role.itemManager.itemsUpdateEvt -= onUpdate;
        }
    }

    // A refresh of the bag alone empties the bag before filling it and keeps the warehouse.
    [Fact]
    public void BagRefreshEmptiesTheBagAndKeepsTheWarehouse()
    {
        SizeContainers();
        // As the other facts show, -1 leaves existing cells in place; only the refresh below names
        // a container to clean.
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "old", 10, 1, 3701));
        put.items.Add(Op(GoodsContainerType.WareHouse, GoodsOperateType.Add, "kept", 5, 2, 3702));
        Deliver(503, put);

        // Cleaning by the RoleBag value must drop every bag item, including any left by earlier
        // facts, since the assert below wants exactly 1.
        C0503_GoodsOperateNotifyMessage refresh = new C0503_GoodsOperateNotifyMessage { cleanContainerType = (int)GoodsContainerType.RoleBag };
        refresh.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "new", 1, 1, 3703));
        Deliver(503, refresh);

        Assert.Null(Role.itemManager.GetItemCellById("old"));
        Assert.Equal(1, Role.itemManager.itemCount);
        // The warehouse item from the first notice, with its count of 2, must survive the bag
        // refresh.
        Assert.Equal(2, Role.wareHouseManager.GetItemCellById("kept").count);
    }

    // A warehouse item taken out moves into the bag at the given slot; the bag's requests ask for
    // the bag container and use an item by its instance.
    [Fact]
    public void WarehouseItemMovesIntoTheBagAndBagRequestsGoOut()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.WareHouse, GoodsOperateType.Add, "w9", 4, 3, 3009));
        Deliver(503, put);
        C0503_GoodsOperateNotifyMessage take = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        // The Move entry carries count 0, no item data and no toContainerType. The fact still
        // expects the item in the bag at the entry's index 6, with the count 3 and goods 3009 it
        // had in warehouse slot 4.
        take.items.Add(Op(GoodsContainerType.WareHouse, GoodsOperateType.Move, "w9", 6, 0, 0));
        Deliver(503, take);

        Assert.Null(Role.wareHouseManager.GetItemCellById("w9"));
        ItemCell moved = Role.itemManager.GetItemCellById("w9");
        Assert.Equal(6, moved.index);
        Assert.Equal(3, moved.count);
        Assert.Equal(3009, moved.data.goodsId);

        // Asking for the goods list must send a 502 request that names the bag container.
        GameMainManager.GetInstance().SendRequestGoodsListMessage();
        Assert.Equal((int)GoodsContainerType.RoleBag, Sent<C0502_SyncGoodsDataReqMessage>(502).containerType);
        // SendGoodsUseMessage takes the count first and the instance id second, as the 2 and "w9"
        // read back from the 519 request show.
        Role.itemManager.SendGoodsUseMessage(2, "w9");
        C0519_GoodsUseReqMessage use = Sent<C0519_GoodsUseReqMessage>(519);
        Assert.Equal("w9", use.goodsInstanceId);
        Assert.Equal(2, use.count);
    }

    // A count change sets the cell's count (the last change of a notice wins); a delete empties the cell.
    [Fact]
    public void CountChangeSetsTheCountAndDeleteEmptiesTheCell()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "m1", 15, 3, 3401));
        Deliver(503, put);

        C0503_GoodsOperateNotifyMessage more = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        // Two Modify entries for one cell in one notice, 7 and then 5. The cell ends at 5, not at
        // 3 + 7 + 5 = 15, so the entries apply in list order and each sets the count rather than
        // adding to it.
        more.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Modify, "m1", 15, 7, 0));
        more.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Modify, "m1", 15, 5, 0));
        Deliver(503, more);
        Assert.Equal(5, Role.itemManager.GetItemCellById("m1").count);

        C0503_GoodsOperateNotifyMessage gone = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        // Delete must clear both lookups, by instance id and by position 15.
        gone.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Delete, "m1", 15, 0, 0));
        Deliver(503, gone);
        Assert.Null(Role.itemManager.GetItemCellById("m1"));
        Assert.Null(Role.itemManager.GetItemCellByPos(15));
    }

    // Wearing a piece moves it from the bag to its slot; wearing another on that slot brings the
    // worn one back into the bag cell the new one left.
    [Fact]
    public void WearingMovesEquipmentToItsSlotAndASwapReturnsTheOldPiece()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "sword1", 16, 1, 2101, GoodsDataType.Equipment));
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "sword2", 17, 1, 2102, GoodsDataType.Equipment));
        // Both swords get secondType 1, so the second one worn competes for the slot the first one
        // holds.
        put.items[0].item.commonItem.secondType = put.items[1].item.commonItem.secondType = 1;
        Deliver(503, put);

        // Wearing is a bag Move whose toContainerType is Outfit; the piece must leave the bag and
        // be found by instance in the equipment manager.
        GoodsOperateItem wear = Op(GoodsContainerType.RoleBag, GoodsOperateType.Move, "sword1", 0, 1, 0);
        wear.toContainerType = (int)GoodsContainerType.Outfit;
        C0503_GoodsOperateNotifyMessage first = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        first.items.Add(wear);
        Deliver(503, first);
        Assert.Null(Role.itemManager.GetItemCellById("sword1"));
        Assert.Equal(2101, Role.equipmentmanager.GetCellByInstanceId("sword1").data.goodsId);

        GoodsOperateItem swap = Op(GoodsContainerType.RoleBag, GoodsOperateType.Move, "sword2", 0, 1, 0);
        swap.toContainerType = (int)GoodsContainerType.Outfit;
        // toInstanceGoodsId names the worn piece being replaced. sword1 is expected back in bag
        // slot 17, the one sword2 left, and not in slot 16 where it first lay.
        swap.toInstanceGoodsId = "sword1";
        C0503_GoodsOperateNotifyMessage second = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        second.items.Add(swap);
        Deliver(503, second);
        Assert.Equal(2102, Role.equipmentmanager.GetCellByInstanceId("sword2").data.goodsId);
        Assert.Null(Role.equipmentmanager.GetCellByInstanceId("sword1"));
        ItemCell back = Role.itemManager.GetItemCellById("sword1");
        Assert.Equal(17, back.index);
        Assert.Equal(2101, back.data.goodsId);
    }

    // A cooldown notice cools the bag's consumables of its group, for the time it names or, for
    // none, the goods' own interval; other groups stay ready.
    [Fact]
    public void CooldownNoticeCoolsTheConsumablesOfItsGroup()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "red", 18, 2, 3501));
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "blue", 19, 2, 3502));
        // foodItem gives each consumable its cooldown group and its own interval: red is group 3
        // with 12, blue is group 4 with 8.
        put.items[0].item.foodItem = new GoodsFoodItem { coolDownId = 3, coolDownTime = 12 };
        put.items[1].item.foodItem = new GoodsFoodItem { coolDownId = 4, coolDownTime = 8 };
        Deliver(503, put);
        ComsumableGoodsData red = (ComsumableGoodsData)Role.itemManager.GetItemCellById("red").data;
        ComsumableGoodsData blue = (ComsumableGoodsData)Role.itemManager.GetItemCellById("blue").data;

        // The notice's time of 5 overrides red's own 12; blue, in group 4, stays at 0.
        Deliver(520, new C0520_GoodsUseCoolDownTimeNotifyMessage { coolDownId = 3, coolDownTime = 5 });
        Assert.Equal(5f, red.leftTime);
        Assert.Equal(0f, blue.leftTime);
        // A time of -1 is the case of no time, so blue falls back to its own interval of 8.
        Deliver(520, new C0520_GoodsUseCoolDownTimeNotifyMessage { coolDownId = 4, coolDownTime = -1 });
        Assert.Equal(8f, blue.leftTime);
        // The role's frame updates run the time out.
        Role.itemManager.FrameUpdate(6f);
        // After 6 seconds red's 5 stops at 0 instead of going to -1, and blue's 8 drops to 2.
        Assert.Equal(0f, red.leftTime);
        Assert.Equal(2f, blue.leftTime);
    }

    // A bag cell's tips first fetch goods lacking their text; equipment whose slot is worn asks
    // the server for the comparison by instance.
    [Fact]
    public void BagTipsFetchMissingTextAndAskToCompareWithTheWornPiece()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "herb", 4, 1, 3601));
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "ring0", 5, 1, 2301, GoodsDataType.Equipment));
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "ring1", 7, 1, 2302, GoodsDataType.Equipment));
        // Both rings get secondType 5, so once ring0 is worn, ring1 has a worn piece on its slot
        // to compare with; only ring1 is given a desc.
        put.items[1].item.commonItem.secondType = put.items[2].item.commonItem.secondType = 5;
        put.items[2].item.commonItem.desc = "a ring";
        Deliver(503, put);
        GoodsOperateItem wear = Op(GoodsContainerType.RoleBag, GoodsOperateType.Move, "ring0", 0, 1, 0);
        wear.toContainerType = (int)GoodsContainerType.Outfit;
        C0503_GoodsOperateNotifyMessage worn = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        worn.items.Add(wear);
        Deliver(503, worn);

        // herb has no desc, so opening its tips from the bag must send a 507 request with its
        // goods id 3601.
        TipsUtils.OpenTips(TipsSource.RoleBackPack, Role.itemManager.GetItemCellById("herb"));
        Assert.Equal(3601, Sent<C0507_GoodsBaseInfoReqMessage>(507).goodsId);
        // ring1 carries a desc, and with ring0 worn on its slot the tips send a 515 request by
        // instance: goodsId stays 0 and the tips source is passed through.
        TipsUtils.OpenTips(TipsSource.RoleBackPack, Role.itemManager.GetItemCellById("ring1"));
        C0515_GoodsEquipmentDetailReqMessage compare = Sent<C0515_GoodsEquipmentDetailReqMessage>(515);
        Assert.Equal("ring1", compare.goodsInstanceId);
        Assert.Equal(0, compare.goodsId);
        Assert.Equal((int)TipsSource.RoleBackPack, compare.tipsSource);
    }

    // An expansion notice unlocks the next cells of the container it names.
    [Fact]
    public void ExpansionNoticeUnlocksCellsOfItsContainer()
    {
        SizeContainers();
        // The sizes are read before the notices rather than assumed, because expansions stay on
        // the shared managers after the fact ends.
        int bag = Role.itemManager.cellCount, house = Role.wareHouseManager.cellCount;
        // addSize 2 on RoleBag must raise only the bag's cellCount; the warehouse count checked
        // next must not move.
        Deliver(505, new C0505_BackpackExpansionNotifyMessage { containerType = (int)GoodsContainerType.RoleBag, addSize = 2 });
        Assert.Equal(bag + 2, Role.itemManager.cellCount);
        Assert.Equal(house, Role.wareHouseManager.cellCount);
        Deliver(505, new C0505_BackpackExpansionNotifyMessage { containerType = (int)GoodsContainerType.WareHouse, addSize = 1 });
        Assert.Equal(house + 1, Role.wareHouseManager.cellCount);
    }

    // A token change notice stores attribute tokens in the role and the money the UIs read.
    [Fact]
    public void TokenNoticeSetsTheMoneyTheUIsRead()
    {
        List<int> heard = new List<int>();
        // The listener records Gold changes only. It is removed right after the first delivery, so
        // the bonus notice below cannot add to heard.
        SteinTypeValueDele listener = (type, value) => { if (type == TokenTypeEnum.Gold) heard.Add(value); };
        MoneyManager.getInstance().AddMoneyValueChangeEvent(listener);
        ProtoRole.C0480_ChangeTokenNotifyMessage notice = new ProtoRole.C0480_ChangeTokenNotifyMessage();
        // An ATTRIBUTE_ITEM entry sets the value held: 777 must reach MoneyManager, fire the
        // listener once and become the role's token attribute.
        notice.tokenItemList.Add(new ProtoRole.TokenItem { tokenItemType = (int)ProtoRole.TokenItemType.ATTRIBUTE_ITEM, tokenType = TokenTypeEnum.Gold, tokenValue = 777 });
        Deliver(480, notice);
        MoneyManager.getInstance().RemoveMoneyValueChangeEvent(listener);
        Assert.Equal(777, MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.Gold));
        Assert.Equal(new[] { 777 }, heard.ToArray());
        Assert.Equal(777, Role.GetTokenAtt(TokenTypeEnum.Gold));

        // A bonus item is only announced: the money held stays.
        ProtoRole.C0480_ChangeTokenNotifyMessage bonus = new ProtoRole.C0480_ChangeTokenNotifyMessage();
        // A BONUS_ITEM of 50 must leave the held 777 as it is, neither 827 nor 50.
        bonus.tokenItemList.Add(new ProtoRole.TokenItem { tokenItemType = (int)ProtoRole.TokenItemType.BONUS_ITEM, tokenType = TokenTypeEnum.Gold, tokenValue = 50 });
        Deliver(480, bonus);
        Assert.Equal(777, MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.Gold));
    }

    // A strengthen answer raises the level and score of the equipment in the bag; a "face black"
    // answer changes nothing and asks for the same item's strengthen info again.
    [Fact]
    public void StrengthenAnswerUpdatesBagEquipmentOrAsksAgain()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "e1", 8, 1, 2001, GoodsDataType.Equipment));
        // strengthenLevel and holeNum of the goods item become curStrengthLevel and gemHoleNum of
        // the EquipmentData.
        put.items[0].item.equipmentItem = new GoodsEquipmentItem { strengthenLevel = 3, holeNum = 2 };
        Deliver(503, put);
        EquipmentData equip = (EquipmentData)Role.itemManager.GetItemCellById("e1").data;
        Assert.Equal(3, equip.curStrengthLevel);
        Assert.Equal(2, equip.gemHoleNum);

        // The bag container and the instance id find the piece. Level 4, score 1200 and max star 6
        // must show on the same EquipmentData object read above, so the answer changes the cell's
        // data in place.
        Deliver(541, new ProtoEquipment.C0541_EquipmentStrengthenRespMessage
        {
            success = true, goodsInstanceId = "e1", containerType = (int)GoodsContainerType.RoleBag,
            newStrengthenLevel = 4, newBattleSocre = 1200, newMaxStarLevel = 6,
        });
        Assert.Equal(4, equip.curStrengthLevel);
        Assert.Equal(1200, equip.score);
        Assert.Equal(6, equip.maxStarLevel);

        // With faceBlack set, newStrengthenLevel 9 is not applied and the level stays 4. Instead a
        // 540 request goes out for e1, carrying the answer's positionType 2.
        Deliver(541, new ProtoEquipment.C0541_EquipmentStrengthenRespMessage
        {
            success = true, faceBlack = true, goodsInstanceId = "e1", containerType = (int)GoodsContainerType.RoleBag,
            positionType = 2, newStrengthenLevel = 9,
        });
        Assert.Equal(4, equip.curStrengthLevel);
        ProtoEquipment.C0540_EquipmentStrengthenInfoReqMessage again = Sent<ProtoEquipment.C0540_EquipmentStrengthenInfoReqMessage>(540);
        Assert.Equal("e1", again.goodsInstanceId);
        Assert.Equal(2, again.positionType);
    }

    // A polish answer replaces a worn piece's extra attributes and score; a failed one leaves them.
    [Fact]
    public void PolishAnswerReplacesTheWornPiecesExtraAttributes()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "belt", 9, 1, 2401, GoodsDataType.Equipment));
        put.items[0].item.commonItem.secondType = 7;
        Deliver(503, put);
        GoodsOperateItem wear = Op(GoodsContainerType.RoleBag, GoodsOperateType.Move, "belt", 0, 1, 0);
        wear.toContainerType = (int)GoodsContainerType.Outfit;
        C0503_GoodsOperateNotifyMessage worn = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        worn.items.Add(wear);
        Deliver(503, worn);

        // containerType Outfit makes the answer look for the worn belt rather than a bag cell.
        ProtoEquipment.C0543_EquipmentPolishRespMessage polish = new ProtoEquipment.C0543_EquipmentPolishRespMessage
        {
            success = true, goodsInstanceId = "belt", containerType = (int)GoodsContainerType.Outfit, newBattleSocre = 640,
        };
        polish.items.Add(new ProtoCommon.AttributeWithStarItem { type = 3, value = 45, star = 2 });
        Deliver(543, polish);
        EquipmentData belt = (EquipmentData)Role.equipmentmanager.GetCellByInstanceId("belt").data;
        Assert.Equal(640, belt.score);
        // The single attribute with value 45 must replace the list, leaving attList with exactly
        // one entry.
        Assert.Equal(45, Assert.Single(belt.attList).value);

        // The same message is sent again with success false and a score of 1; the score must stay
        // 640.
        polish.success = false;
        polish.newBattleSocre = 1;
        Deliver(543, polish);
        Assert.Equal(640, belt.score);
    }

    // A refine answer for the god weapon's position goes to the current god weapon's equipment.
    [Fact]
    public void RefineAnswerForTheGodWeaponPositionRefinesTheCurrentWeapon()
    {
        // The data notice makes look 5 the current god weapon, which the refine answer below then
        // changes.
        ProtoGodWeapon.C1431_GodWeaponDataNotifyMessage data = new ProtoGodWeapon.C1431_GodWeaponDataNotifyMessage
        {
            godWeaponId = 5, fenglingItem = new ProtoGodWeapon.GodWeaponFenglingItem(), luckInfo = "",
        };
        data.godWeaponShapeItems.Add(new ProtoGodWeapon.GodWeaponShapeItem { godWeaponId = 5, godweaponName = "spear" });
        Deliver(1431, data);

        // positionType GODWEAPON_POSITIONTYPE sends the 570 answer to the current god weapon:
        // newLevel 4 becomes precisionLevel, newBattleScore becomes score and newEffectId becomes
        // starEffectID.
        Deliver(570, new ProtoEquipment.C0570_EquipmentStarExecuteRespMessage
        {
            success = true, positionType = GodWeaponManager.GODWEAPON_POSITIONTYPE, newLevel = 4, newRate = 0.25f, newBattleScore = 3000, newEffectId = 17,
        });
        GodWeaponEquipmentData weapon = GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponEquipmentData;
        Assert.Equal(4, weapon.precisionLevel);
        Assert.Equal(3000, weapon.score);
        Assert.Equal(17, weapon.starEffectID);
    }

    // The make data notice decides the make screen's red points: a piece on a listed position can
    // go up a phase while the role's level and money cover the hinted make.
    [Fact]
    public void MakeDataNoticeMarksPiecesThatCanGoUpAPhase()
    {
        // The hint asks for level 10 and 100 silver, for phase 2 of position type 3.
        ProtoCommon.MakeGoodsHintItem hint = new ProtoCommon.MakeGoodsHintItem { level = 10, materialItem = new ProtoCommon.MakeGoodsMaterialItem() };
        hint.materialItem.tokens.Add(new ProtoCommon.TokenTypeValueItem { type = TokenTypeEnum.Silver, num = 100 });
        ProtoCommon.MakePhaseItem phases = new ProtoCommon.MakePhaseItem { type = 3 };
        phases.makePhaseGoodsItems.Add(new ProtoCommon.MakePhaseGoodsItem { phase = 2, makeGoodsHintItem = hint });
        ProtoEquipmentMake.C1346_EquipmentMakeDataNotifyMessage data = new ProtoEquipmentMake.C1346_EquipmentMakeDataNotifyMessage();
        data.items.Add(phases);
        Deliver(1346, data);

        OutfitDataManager outfit = OutfitDataManager.GetInstance();
        Role.SetLevel(20);
        MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Silver, 150);
        // Level 20 and 150 silver cover the hint, so type 3 gets a non-zero mark. Type 4 is not
        // listed and gives 0, and so does 2 in place of 1 as the third argument.
        Assert.Equal(20000, outfit.IsMakeRed(3, 10, 1));
        Assert.Equal(0, outfit.IsMakeRed(4, 10, 1));
        Assert.Equal(0, outfit.IsMakeRed(3, 10, 2));
        // The mark drops to 0 after UpdateMoney with 99. Had 99 been added to 150 the total would
        // still cover 100, so UpdateMoney sets the amount.
        MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Silver, 99);
        Assert.Equal(0, outfit.IsMakeRed(3, 10, 1));
    }

    // Inlaying and removing a gem give the bag piece the answer's new score; a failed inlay
    // leaves it.
    [Fact]
    public void GemInlayAndRemovalAnswersSetTheNewScore()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "amulet", 0, 1, 2501, GoodsDataType.Equipment));
        Deliver(503, put);
        EquipmentData amulet = (EquipmentData)Role.itemManager.GetItemCellById("amulet").data;
        int bag = (int)GoodsContainerType.RoleBag;

        Deliver(546, new ProtoEquipment.C0546_EquipmentGemMosaicRespMessage { success = true, goodsInstanceId = "amulet", containerType = bag, newBattleSocre = 510 });
        Assert.Equal(510, amulet.score);
        // A failed inlay that names a score of 1 must leave 510.
        Deliver(546, new ProtoEquipment.C0546_EquipmentGemMosaicRespMessage { success = false, goodsInstanceId = "amulet", containerType = bag, newBattleSocre = 1 });
        Assert.Equal(510, amulet.score);
        // Removing a gem through 547 sets the score as well, from 510 to 470.
        Deliver(547, new ProtoEquipment.C0547_EquipmentGemExciseRespMessage { success = true, goodsInstanceId = "amulet", containerType = bag, holeIndex = 1, newBattleSocre = 470 });
        Assert.Equal(470, amulet.score);

        // The inlay screen puts a gem in its hole, in place of the one there; the bag cell holding
        // the piece passes each change on.
        List<ItemCellUpdateType> heard = new List<ItemCellUpdateType>();
        ItemCellUpdateDele listener = (type, c) => heard.Add(type);
        // The listener sits on the bag cell, not on the EquipmentData, yet must hear the data's
        // gem changes; it is removed before the asserts.
        Role.itemManager.GetItemCellById("amulet").OnItemChangeEvt += listener;
        amulet.AddGemToGemList(new GoodsEquipmentGemItem { holeIndex = 1, goodsId = 7 });
        // Both gems go to hole 1, so the second replaces the first: two adds leave one entry,
        // goods 8, and each add fires Inlay.
        amulet.AddGemToGemList(new GoodsEquipmentGemItem { holeIndex = 1, goodsId = 8 });
        Role.itemManager.GetItemCellById("amulet").OnItemChangeEvt -= listener;
        Assert.Equal(8, Assert.Single(amulet.gemList).goodsId);
        Assert.Equal(new[] { ItemCellUpdateType.Inlay, ItemCellUpdateType.Inlay }, heard.ToArray());
    }

    // The gem cost answer replaces the costs the inlay screen reads, by gem level.
    [Fact]
    public void GemCostAnswerReplacesTheInlayCosts()
    {
        ProtoEquipment.C0545_EquipmentGemConsumeRespMessage answer = new ProtoEquipment.C0545_EquipmentGemConsumeRespMessage();
        answer.consumeItems.Add(new ProtoEquipment.EquipmentGemConsumeItem { level = 1, mosaicConsume = 10, exciseConsume = 5 });
        answer.consumeItems.Add(new ProtoEquipment.EquipmentGemConsumeItem { level = 2, mosaicConsume = 20, exciseConsume = 8 });
        answer.vipLevels.Add(3);
        // The same answer is delivered twice and must still leave two cost entries and one VIP
        // level, not four and two, so each answer replaces the lists instead of appending.
        Deliver(545, answer);
        Deliver(545, answer);

        OutfitDataManager outfit = OutfitDataManager.GetInstance();
        Assert.Equal(2, outfit.gemconsumelist.Count);
        // Index 1 is the level 2 entry: 20 to inlay and 8 to remove.
        Assert.Equal(20, outfit.gemconsumelist[1].mGemmosaicConsume);
        Assert.Equal(8, outfit.gemconsumelist[1].mGemexciseConsume);
        Assert.Equal(new[] { 3 }, outfit.gemLockList.ToArray());
    }

    // The role's own suit answers are kept one per suit, the newest winning; an answer about
    // another role is what the look-at tips read.
    [Fact]
    public void SuitAnswersAreKeptPerSuitAndAnotherRolesApart()
    {
        SuitManager suits = SuitManager.GetInstance();
        // mSuits is cleared before and after, because the SuitManager singleton keeps it from fact
        // to fact.
        suits.mSuits.Clear();
        Deliver(565, new ProtoEquipment.C0565_EquipmentSuitInfoRespMessage { suitId = 7, suitName = "old" });
        Deliver(565, new ProtoEquipment.C0565_EquipmentSuitInfoRespMessage { suitId = 8, suitName = "other" });
        // A second answer for suit 7 replaces "old" where it stood; the list keeps 7 ahead of 8,
        // so the newer answer is not moved to the end.
        Deliver(565, new ProtoEquipment.C0565_EquipmentSuitInfoRespMessage { suitId = 7, suitName = "new" });
        // The answer with targetRoleId 42 must stay out of mSuits and become LookSuit.
        Deliver(565, new ProtoEquipment.C0565_EquipmentSuitInfoRespMessage { suitId = 9, suitName = "theirs", targetRoleId = 42 });

        Assert.Equal(new[] { "new", "other" }, suits.mSuits.ConvertAll(x => x.suitName).ToArray());
        Assert.Equal("theirs", suits.LookSuit.suitName);
        suits.mSuits.Clear();
    }

    // The god weapon notice makes the worn weapon current; a wear answer changes it, and a
    // time-out notice ends the expired looks.
    [Fact]
    public void GodWeaponNoticeWearAndTimeOutKeepTheCurrentWeapon()
    {
        ProtoGodWeapon.C1431_GodWeaponDataNotifyMessage data = new ProtoGodWeapon.C1431_GodWeaponDataNotifyMessage
        {
            godWeaponId = 1, fenglingItem = new ProtoGodWeapon.GodWeaponFenglingItem(), luckInfo = "luck",
        };
        foreach (int id in new[] { 1, 2 })
            data.godWeaponShapeItems.Add(new ProtoGodWeapon.GodWeaponShapeItem { godWeaponId = id, godweaponName = "weapon" + id, active = true, expiredTime = 60 });
        Deliver(1431, data);
        GodWeaponManager weapons = GodWeaponManager.GetInstance();
        Assert.Equal(1, weapons.CurrentGodWeapon.GodWeaponID);
        Assert.Equal("weapon1", weapons.CurrentGodWeapon.GodWeaponEquipmentData.name);

        // success 0 must leave look 1 current; success 1 then switches to look 2.
        Deliver(1435, new ProtoGodWeapon.C1435_GodWeaponShapeWearRespMessage { success = 0, godWeaponId = 2 });
        Assert.Equal(1, weapons.CurrentGodWeapon.GodWeaponID);
        Deliver(1435, new ProtoGodWeapon.C1435_GodWeaponShapeWearRespMessage { success = 1, godWeaponId = 2 });
        Assert.Equal(2, weapons.CurrentGodWeapon.GodWeaponID);

        ProtoGodWeapon.C1436_GodWeaponTimeOutNotifyMessage timeOut = new ProtoGodWeapon.C1436_GodWeaponTimeOutNotifyMessage();
        timeOut.shapeIds.Add(2);
        // Timing out look 2 clears its active flag and sets its expiredTime to 0, while look 1
        // stays active.
        Deliver(1436, timeOut);
        Assert.False(weapons.GetGodWeaponItemByID(2).active);
        Assert.Equal(0, weapons.GetGodWeaponItemByID(2).expiredTime);
        Assert.True(weapons.GetGodWeaponItemByID(1).active);
    }

    // A picked-up piece worth wearing is queued once for the wear prompt, under the notice's
    // instance id.
    [Fact]
    public void AskWearNoticeQueuesThePieceOnce()
    {
        List<ItemCell> queued = GetNewEuuipmentManager.GetInstance().GetNewEuuipmentList;
        // The list the manager returns is cleared before and after, so the single entry asserted
        // below comes from this fact.
        queued.Clear();
        GoodsBaseItem goods = new GoodsBaseItem();
        goods.commonItem = new GoodsCommonItem { type = (int)GoodsDataType.Equipment, goodsId = 2201, name = "helm" };
        Deliver(560, new ProtoEquipment.C0560_EquipmentAskWearNotifyMessage { instanceGoodsId = "h1", goods = goods });
        // The same instance id arrives twice but must be queued once, as a cell built from the
        // notice's goods: goods 2201 under instance "h1".
        Deliver(560, new ProtoEquipment.C0560_EquipmentAskWearNotifyMessage { instanceGoodsId = "h1", goods = goods });

        ItemCell helm = Assert.Single(queued);
        Assert.Equal("h1", helm.instanceId);
        Assert.Equal(2201, helm.data.goodsId);
        queued.Clear();
    }

    // The light notice keeps the worn set's light levels and effect, each notice replacing the last.
    [Fact]
    public void LightNoticeReplacesTheLightLevels()
    {
        ProtoEquipment.C0561_EquipmentLightNotifyMessage first = new ProtoEquipment.C0561_EquipmentLightNotifyMessage { effectId = 3 };
        first.lights.Add(new ProtoEquipment.EquipmentLightItem { lightType = 1, lightLevel = 2 });
        first.lights.Add(new ProtoEquipment.EquipmentLightItem { lightType = 2, lightLevel = 1 });
        Deliver(561, first);
        ProtoEquipment.C0561_EquipmentLightNotifyMessage second = new ProtoEquipment.C0561_EquipmentLightNotifyMessage { effectId = 4 };
        second.lights.Add(new ProtoEquipment.EquipmentLightItem { lightType = 1, lightLevel = 3 });
        // The second notice names only light type 1. lightUpLevelArr must end with that one entry
        // at level 3, so type 2 from the first notice is dropped.
        Deliver(561, second);

        Assert.Equal(4, Role.equipmentmanager.effId);
        Assert.Equal(3, Assert.Single(Role.equipmentmanager.lightUpLevelArr).lightLevel);
    }

    // The auction notice sets the price range a sale may ask, by token; a token it does not
    // name, or a server before proto version 12, gets the default range.
    [Fact]
    public void AuctionNoticeSetsThePriceRangeOfSales()
    {
        ProtoAuction.C0850_AuctionInfoNotifyMessage info = new ProtoAuction.C0850_AuctionInfoNotifyMessage();
        // Gold gets ratios of 0.8 and 1.5; Silver gets no entry.
        info.prices.Add(new ProtoAuction.AuctionPriceItem { tokenType = TokenTypeEnum.Gold, minRatio = 0.8f, maxRatio = 1.5f });
        Deliver(850, info);
        AuctionManager auction = AuctionManager.GetInstance();
        GameMainRoleEnterManager enter = GameMainRoleEnterManager.GetInstance();
        // mServerProtoVersion sits on a shared singleton, so its value is saved here and put back
        // in finally.
        int version = enter.mServerProtoVersion;
        try
        {
            enter.mServerProtoVersion = 12;
            // At version 12 Gold's ratios apply to a base of 100, giving 80 and 150.
            Assert.Equal(80, auction.GetMinPrice(TokenTypeEnum.Gold, 100));
            Assert.Equal(150, auction.GetMaxPrice(TokenTypeEnum.Gold, 100));
            // Silver falls back to the default minimum: 50 for a base of 100, and 2 for a base of
            // 3, where half would be 1.5.
            Assert.Equal(50, auction.GetMinPrice(TokenTypeEnum.Silver, 100));
            Assert.Equal(2, auction.GetMinPrice(TokenTypeEnum.Silver, 3));
            enter.mServerProtoVersion = 11;
            // At version 11 even Gold, which the notice names, gets the default maximum: 200 for
            // 100.
            Assert.Equal(200, auction.GetMaxPrice(TokenTypeEnum.Gold, 100));
        }
        finally
        {
            enter.mServerProtoVersion = version;
        }
    }

    // A bought shop item is announced to the listener of buy answers with the times bought; the
    // mall list answer is what the mall reads.
    [Fact]
    public void ShopBuyAnswerReachesItsListenerAndMallListIsKept()
    {
        GameMainMarketAndOpertionManager market = GameMainMarketAndOpertionManager.GetInstance();
        List<int> heard = new List<int>();
        // HandleShopBuyRespInvok is a single delegate that is assigned, not added to, so finally
        // sets it back to null.
        market.HandleShopBuyRespInvok = (item, times) => { heard.Add(item); heard.Add(times); };
        try
        {
            Deliver(471, new ProtoShop.C0471_ShopGoodsBuyRespMessage { state = 1, info = "ok", shopId = 5, itemId = 42, buyTimes = new ProtoShop.ShopBuyTimesItem { buyedTimes = 3 } });
            // The answer with state 1 reaches the listener with item 42 and buyedTimes 3; the
            // state 0 answer for item 43 must not, so heard holds just 42 and 3.
            Deliver(471, new ProtoShop.C0471_ShopGoodsBuyRespMessage { state = 0, info = "no", shopId = 5, itemId = 43, buyTimes = new ProtoShop.ShopBuyTimesItem { buyedTimes = 1 } });
            Assert.Equal(new[] { 42, 3 }, heard.ToArray());
        }
        finally
        {
            market.HandleShopBuyRespInvok = null;
        }

        ProtoShop.C0473_ShopMallListRespMessage mall = new ProtoShop.C0473_ShopMallListRespMessage();
        mall.shopList.Add(new ProtoShop.ShopMallItem());
        // One mall item in shopList must leave mShopGroups with exactly one entry.
        Deliver(473, mall);
        Assert.Single(market.mShopGroups);
    }

    // An auto-use notice uses the highest-level consumable of its kind that is not cooling; the
    // one just used waits, so the next notice uses the other.
    [Fact]
    public void AutoUseNoticeUsesTheBestReadyConsumableOnce()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "hp1", 11, 4, 3101));
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "hp5", 12, 4, 3105));
        // Both potions share secondType 77, at levels 1 and 5.
        put.items[0].item.commonItem.secondType = put.items[1].item.commonItem.secondType = 77;
        put.items[0].item.commonItem.level = 1;
        put.items[1].item.commonItem.level = 5;
        Deliver(503, put);

        // The first notice for kind 77 must use hp5, the higher level.
        Deliver(526, new C0526_GoodsAutoUseNotifyMessage { goodsSecondTypeId = 77 });
        Assert.Equal("hp5", Sent<C0519_GoodsUseReqMessage>(519).goodsInstanceId);
        // hp5 is now cooling, so the second notice must use hp1; hp5's leftTime reads 2 after its
        // use.
        Deliver(526, new C0526_GoodsAutoUseNotifyMessage { goodsSecondTypeId = 77 });
        Assert.Equal("hp1", Sent<C0519_GoodsUseReqMessage>(519).goodsInstanceId);
        Assert.Equal(2f, ((ComsumableGoodsData)Role.itemManager.GetItemCellById("hp5").data).leftTime);
    }

    // The mix formulas answer is what the compose screen lists: only formulas whose source the
    // bag holds.
    [Fact]
    public void MixFormulasListOnlyTheSourcesTheBagHolds()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "ore", 13, 9, 3201));
        Deliver(503, put);

        C0523_GoodsMixFormulaRespMessage formulas = new C0523_GoodsMixFormulaRespMessage { confirmQuality = 4 };
        // Two formulas: the bag holds 9 of source 3201, which needs 3, and none of source 3299.
        formulas.formulaes.Add(new GoodsMixFormulaItem { srcId = 3201, srcNum = 3 });
        formulas.formulaes.Add(new GoodsMixFormulaItem { srcId = 3299, srcNum = 3 });
        Deliver(523, formulas);

        OutfitDataManager outfit = OutfitDataManager.GetInstance();
        Assert.Equal(4, outfit.mConfirmQuality);
        // GetSynthesisData returns bag cells; only "ore" holds a listed source, so it is the
        // single entry.
        Assert.Equal("ore", Assert.Single(outfit.GetSynthesisData()).instanceId);
    }

    // The base gem list notice is kept by gem kind for the inlay screen.
    [Fact]
    public void BaseGemNoticeKeepsGemsByKind()
    {
        C0527_GoodsBaseGemListNotifyMessage gems = new C0527_GoodsBaseGemListNotifyMessage { shopId = 9 };
        foreach (int kind in new[] { 1, 2 })
        {
            GoodsBaseItem gem = new GoodsBaseItem();
            // Gems 4001 and 4002 get secondType 1 and 2. GetBaseGem looks them up by that kind, so
            // kind 2 gives 4002 and kind 3, never sent, gives null.
            gem.commonItem = new GoodsCommonItem { type = (int)GoodsDataType.Gem, goodsId = 4000 + kind, secondType = kind, name = "gem" };
            gems.gemList.Add(gem);
        }
        Deliver(527, gems);

        OutfitDataManager outfit = OutfitDataManager.GetInstance();
        Assert.Equal(4002, outfit.GetBaseGem(2).data.goodsId);
        Assert.Null(outfit.GetBaseGem(3));
    }

    // A star return first asks to confirm: the tip shows the server's text and the goods given
    // back, its confirm button sends the confirmed request, and the confirmed answer closes the
    // tip and sets the bag equipment's refine level and score.
    [Fact]
    public void StarReturnAsksToConfirmThenUpdatesTheEquipment()
    {
        SizeContainers();
        C0503_GoodsOperateNotifyMessage put = new C0503_GoodsOperateNotifyMessage { cleanContainerType = -1 };
        put.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "s1", 14, 1, 2002, GoodsDataType.Equipment));
        Deliver(503, put);
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        // tips and tip are the module id and the UI id of the star return tip, used below to check
        // it opens and closes.
        int tips = XBModuleDefine.DefineTips.MODULE_ID, tip = XBModuleDefine.DefineTips.STAR_RETURN_UI;

        ProtoEquipment.C0564_EquipmentStarReturnRespMessage ask = new ProtoEquipment.C0564_EquipmentStarReturnRespMessage
        {
            goodsInstanceId = "s1", success = true, confirm = false, detail = "two stars back",
        };
        ask.goodsLiteItems.Add(new GoodsLiteItem { bigType = (int)GoodsDataType.Consumable, goodsId = 5001, name = "star stone", number = 6 });
        Deliver(564, ask);
        // With confirm false the answer opens the tip; FramesUntil runs frames until it is open,
        // since opening may take longer than the delivery.
        FramesUntil(() => modules.IsOpen(tips, tip));
        Transform view = modules.GetOpennedUi(tips, tip).transform;
        // EndsWith allows text before the server's detail. One ActiviteGoodsTemplate is expected
        // for the one goods item given back.
        Assert.EndsWith("two stars back", view.Find("tip_label").GetComponent<UILabel>().text);
        Assert.Single(view.Find("item_container").GetComponentsInChildren<ActiviteGoodsTemplate>());

        // SendMessage("OnClick") runs the confirm button's click handler, which must send a 564
        // request for the same instance with confirm true.
        view.Find("confirm_btn").gameObject.SendMessage("OnClick");
        ProtoEquipment.C0564_EquipmentStarReturnReqMessage confirmed = Sent<ProtoEquipment.C0564_EquipmentStarReturnReqMessage>(564);
        Assert.Equal("s1", confirmed.goodsInstanceId);
        Assert.True(confirmed.confirm);

        Deliver(564, new ProtoEquipment.C0564_EquipmentStarReturnRespMessage
        {
            goodsInstanceId = "s1", success = true, confirm = true, newLevel = 3, newRate = 0.5f, newBattleScore = 900,
        });
        // The confirmed answer must close the tip; its newLevel 3 becomes precisionLevel and
        // newBattleScore 900 becomes score on the bag piece's data.
        FramesUntil(() => !modules.IsOpen(tips, tip));
        EquipmentData equip = (EquipmentData)Role.itemManager.GetItemCellById("s1").data;
        Assert.Equal(3, equip.precisionLevel);
        Assert.Equal(900, equip.score);
    }
}
