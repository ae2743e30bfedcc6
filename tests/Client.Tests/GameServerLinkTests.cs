using System;
using System.Net;
using System.Threading;
using Albenor.Commons.Network;
using GameServer;
using ProtoLogin;
using UnityEngine;
using Xunit;
using IAsyncResult = Albenor.Commons.Asynchronous.IAsyncResult;

[Collection("PlayerLoop")]
public class GameServerLinkTests
{
    static void FramesUntil(Func<bool> done)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(10);
        while (!done())
        {
            Assert.True(DateTime.UtcNow < end, "timed out");
            PlayerLoopRunner.Frame();
            Thread.Sleep(5);
        }
    }

    // The gateway's login post, in the form the client's gateway commands write (data is the JSON).
    static string GatewayToken(int port, string passport)
    {
        using (var web = new WebClient())
        {
            web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            string data = Uri.EscapeDataString("{\"passportId\":\"" + passport + "\",\"passwd\":\"pw\"}");
            string reply = web.UploadString("http://127.0.0.1:" + port + "/service/5212/13/4501",
                "commandId=5212&appId=13&channelId=4501&data=" + data + "&sign=");
            return LitJson.JsonMapper.ToObject(reply)["tokenId"].ToString();
        }
    }

    // The game connection as the client sets it up: protobuf codec, the login written in the
    // handshake and its reply read before the connection counts as established.
    static DefaultConnector Connect(int port, string token, Action<C0101_UserLoginRespMessage> onLogin)
    {
        DefaultConnector connector = DefaultConnector.Create();
        connector.LogLevel = Level.Error;
        connector.HeartbeatInterval = 0;
        connector.Decoder = new ProtobufMessageDecoder();
        connector.Encoder = new ProtobufMessageEncoder();
        connector.Handshake += (c, channel) =>
        {
            Notification login = new Notification(101);
            login.SetData(new C0101_UserLoginReqMessage { tokenId = token, serverId = "1" });
            channel.Write(login);
            channel.Flush();
            onLogin(channel.Read().GetData<C0101_UserLoginRespMessage>());
        };
        IAsyncResult connect = connector.Connect("127.0.0.1", port, 5000);
        FramesUntil(() => connect.IsDone);
        Assert.Null(connect.Exception);
        return connector;
    }

    [Fact]
    public void LoginCreatesAndEntersARoleThatTheNextLoginLists()
    {
        var server = new GameServerStandIn();
        server.Start(0);
        DefaultConnector first = null, second = null;
        try
        {
            string token = GatewayToken(server.Port, "tester");
            C0101_UserLoginRespMessage login = null;
            first = Connect(server.Port, token, r => login = r);
            Assert.Equal(1, login.type);
            Assert.Empty(login.roleList);

            // Answers come as notifications under the negated command number.
            Notification created = null, entered = null;
            first.MessageReceived += (c, n) =>
            {
                if (n.CommandId == -103) created = n;
                if (n.CommandId == -104) entered = n;
                n.MarkUsed();
            };
            Notification create = new Notification(103);
            create.SetData(new C0103_RoleCreateReqMessage { roleName = "Ayla", sex = 1, career = 2 });
            first.Send(create);
            FramesUntil(() => created != null);
            C0103_RoleCreateRespMessage role = created.GetData<C0103_RoleCreateRespMessage>();
            Assert.Equal(1, role.type);

            Notification enter = new Notification(104);
            enter.SetData(new C0104_RoleEnterReqMessage { roleId = role.roleId });
            first.Send(enter);
            FramesUntil(() => entered != null);
            C0104_RoleEnterRespMessage enterResp = entered.GetData<C0104_RoleEnterRespMessage>();
            Assert.Equal(1, enterResp.type);
            Assert.Equal("Ayla", enterResp.roleName);
            Assert.NotNull(enterResp.mapItem);

            // A token the gateway did not hand out is refused; the account's own lists the new role.
            C0101_UserLoginRespMessage refused = null;
            Connect(server.Port, "forged", r => refused = r).Shutdown();
            Assert.Equal(2, refused.type);
            C0101_UserLoginRespMessage again = null;
            second = Connect(server.Port, token, r => again = r);
            Assert.Equal(1, again.type);
            Assert.Equal(role.roleId, Assert.Single(again.roleList).roleId);
        }
        finally
        {
            if (first != null) first.Shutdown();
            if (second != null) second.Shutdown();
            server.Stop();
        }
    }
}
