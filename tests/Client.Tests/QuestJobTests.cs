using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Albenor.Commons.Network;
using ProtoQuest;
using UnityEngine;
using Xunit;

[Collection("Client")]
public class QuestJobTests
{
    public QuestJobTests(ClientStartFixture client)
    {
    }

    // A server message as the connector hands it on: queued under the negated command number and
    // dispatched to the managers' handlers on the next frame.
    static Notification Deliver<T>(int command, T message)
    {
        Notification n = new Notification(-command);
        n.SetData(message);
        object connector = GameServerHelper.GetInstance().Connector;
        Queue<Notification> queue = (Queue<Notification>)typeof(DefaultConnector)
            .GetField("receivedQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(connector);
        lock (queue)
            queue.Enqueue(n);
        PlayerLoopRunner.Frame();
        return n;
    }

    // The last request GameServerHelper put on the connector.
    static T Sent<T>(int command)
    {
        GameServerHelper helper = GameServerHelper.GetInstance();
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        Assert.Equal(command, (int)typeof(GameServerHelper).GetField("mPreMsgId", flags).GetValue(helper));
        byte[] bytes = (byte[])typeof(GameServerHelper).GetField("mPreMsgBuffer", flags).GetValue(helper);
        helper.ResetPreMsg();
        using (MemoryStream ms = new MemoryStream(bytes))
            return ProtoBuf.Serializer.Deserialize<T>(ms);
    }

    static GameQuestManager Quests
    {
        get { return RoleCharacter.GetInstance().RolePlayer.questManager; }
    }

    static QuestBaseItem Base(int id, int type)
    {
        return new QuestBaseItem { questId = id, type = type, questName = "q" + id, submitItem = new QuestStateItem() };
    }

    static RoleQuestItem Held(int id, int type, int state)
    {
        RoleQuestItem item = new RoleQuestItem { questId = id, state = state, questBaseItem = Base(id, type) };
        item.roleQuestConditionItemList.Add(new RoleQuestConditionItem { condNum = 5 });
        return item;
    }

    // The quest list is a snapshot: the held and can-accept quests replace what the manager held.
    [Fact]
    public void QuestListNotifyReplacesTheHeldQuests()
    {
        Quests.AddQuest(Held(999, 2, 2));
        C0430_RoleQuestListNotifyMessage list = new C0430_RoleQuestListNotifyMessage();
        list.basicItemList.Add(new QuestBasicItem { type = 2, name = "branch" });
        list.roleQuestItemList.Add(Held(101, 2, 2));
        list.canAcceptQuestList.Add(Base(102, 2));
        list.ringValue = 7;
        Notification n = Deliver(430, list);

        Assert.True(n.Used);
        Assert.Null(Quests.FindQuestById(999));
        Assert.Equal(2, Quests.FindQuestById(101).state);
        Assert.Equal(QuestState.CanAccepted, Quests.FindQuestById(102).state);
        Assert.Equal("branch", Quests.GetBasicItemByType(2).name);
        Assert.Equal(7, Quests.RingChestLuckValue);
    }
}
