using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Albenor.Commons.Network;
using ProtoGoods;
using ProtoGoodsCommon;
using UnityEngine;
using Xunit;

/// <summary>
/// The item jobs: bag and warehouse notices, equipment processing, money and the shops, each put
/// through the connector's own dispatch (its received queue, emptied on the player loop) to the
/// handlers that the started client subscribed, or sent through GameServerHelper.
/// </summary>
[Collection("Client")]
public class ItemsJobTests
{
    public ItemsJobTests(ClientStartFixture client)
    {
        GameServerHelper.GetInstance().ResetPreMsg();
    }

    // A server notice as the connector's reader queues it: under the negated command number.
    static void Deliver<T>(int commandId, T data)
    {
        Notification notice = new Notification(-commandId);
        notice.SetData(data);
        object connector = GameServerHelper.GetInstance().Connector;
        Queue<Notification> received = (Queue<Notification>)connector.GetType()
            .GetField("receivedQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(connector);
        lock (received) received.Enqueue(notice);
        PlayerLoopRunner.Frame();
        Assert.True(notice.Used, "no handler took " + commandId);
    }

    // The last request GameServerHelper handed to the connector, read back from its bytes.
    static T Sent<T>(int commandId)
    {
        GameServerHelper helper = GameServerHelper.GetInstance();
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        Assert.Equal(commandId, (int)typeof(GameServerHelper).GetField("mPreMsgId", flags).GetValue(helper));
        byte[] bytes = (byte[])typeof(GameServerHelper).GetField("mPreMsgBuffer", flags).GetValue(helper);
        using (MemoryStream stream = new MemoryStream(bytes))
            return ProtoBuf.Serializer.Deserialize<T>(stream);
    }

    static GoodsOperateItem Op(GoodsContainerType container, GoodsOperateType type, string id, int index, int count, int goodsId)
    {
        GoodsOperateItem op = new GoodsOperateItem { containerType = (int)container, type = (int)type, instanceGoodsId = id, index = index, count = count };
        if (goodsId != 0)
        {
            op.item = new GoodsBaseItem();
            op.item.commonItem = new GoodsCommonItem { type = (int)GoodsDataType.Consumable, goodsId = goodsId, name = "goods" + goodsId };
        }
        return op;
    }

    static GameRolePlayer Role
    {
        get { return RoleCharacter.GetInstance().RolePlayer; }
    }

    // The bag and warehouse as the role's enter sizes them (GameMainRoleEnterManager), once.
    static void SizeContainers()
    {
        if (Role.itemManager.cellCount > 0) return;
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
        int heard = 0;
        SteinSimpleDele onUpdate = () => heard++;
        Role.itemManager.itemsUpdateEvt += onUpdate;
        try
        {
            C0503_GoodsOperateNotifyMessage notice = new C0503_GoodsOperateNotifyMessage { cleanContainerType = 0 };
            notice.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "b1", 2, 5, 3001));
            notice.items.Add(Op(GoodsContainerType.RoleBag, GoodsOperateType.Add, "b2", 3, 1, 3002));
            notice.items.Add(Op(GoodsContainerType.WareHouse, GoodsOperateType.Add, "w1", 0, 7, 3003));
            Deliver(503, notice);

            Assert.Equal(2, Role.itemManager.itemCount);
            Assert.Equal(5, Role.itemManager.GetItemNumByGoodsId(3001));
            Assert.Equal(2, Role.itemManager.GetItemCellById("b1").index);
            Assert.Equal(7, Role.wareHouseManager.GetItemCellById("w1").count);
            Assert.Equal(1, heard);
        }
        finally
        {
            Role.itemManager.itemsUpdateEvt -= onUpdate;
        }
    }
}
