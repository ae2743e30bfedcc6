using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Albenor.Commons.Network;
using ProtoMap;
using UnityEngine;
using Xunit;

[Collection("Client")]
public class WorldJobTests
{
    public WorldJobTests(ClientStartFixture client)
    {
        // The scene itself is art and is not loaded; the role joins the character manager as the
        // first scene's LoadComplete has it join (GameMainRoleEnterManager.HandleOnFirstSceneLoadEvent).
        if (RoleCharacter.GetInstance().ViewTrans == null)
            XBCharacterManager.GetInstance().Add(RoleCharacter.GetInstance());
    }

    // A server push as the connector hands it on: queued under the negated command number, then
    // dispatched to every subscribed GameMain*/XB* manager on the next frame.
    static void Push<T>(int command, T data)
    {
        Notification n = new Notification(-command);
        n.SetData(data);
        DefaultConnector connector = (DefaultConnector)GameServerHelper.GetInstance().Connector;
        Queue<Notification> queue = (Queue<Notification>)typeof(DefaultConnector)
            .GetField("receivedQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(connector);
        lock (queue) queue.Enqueue(n);
        PlayerLoopRunner.Frame();
    }

    [Fact]
    public void MonsterEnteringViewIsQueuedThenCreatedAndLeavingRemovesIt()
    {
        SteinCharacterManager characters = SteinCharacterManager.GetInstance();
        SpriteViewDataItem monster = new SpriteViewDataItem { roleId = 5001, roleType = (int)XBActorType.Monster, roleName = "wolf", mapX = 300, mapZ = 400, level = 3 };
        Push(204, new C0204_SpriteViewEnterNotifyMessage { spriteData = monster });
        Assert.Equal(monster.roleId, XBCharacterManager.GetInstance().GetViewDataFromWaiting((int)XBActorType.Monster, 5001).roleId);
        PlayerLoopRunner.Frame();
        ASteinCharacterBase wolf = characters.FindCharacter((int)XBActorType.Monster, "5001");
        Assert.NotNull(wolf);
        Assert.Equal("wolf", wolf.CharacterModel.Name);

        Push(206, new C0206_SpriteViewLeaveNotifyMessage { spriteId = 5001, roleType = (int)XBActorType.Monster });
        Assert.False(characters.HaveCharacter((int)XBActorType.Monster, "5001"));
    }
}
