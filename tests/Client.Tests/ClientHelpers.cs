using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Albenor.Commons.Network;
using UnityEngine;
using Xunit;

/// <summary>
/// What the tests do to the started client: hand it a server message, run its player loop, read
/// what it sent and what its screens show.
/// </summary>
public static class ClientHelpers
{
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

    // A server message as the connector's reading thread queues it (under the negated command
    // number, as the server sends it): the next frame hands it to GameServerHelper and the
    // GameMain*/XB* managers that subscribed at the start, in their order.
    public static Notification Deliver<T>(int command, T message)
    {
        Notification n = new Notification(-command);
        n.SetData(message);
        return Deliver(n);
    }

    // The same with the body's bytes as the server writes them, by its own schema.
    public static Notification DeliverWire(int command, byte[] wire)
    {
        return Deliver(new Notification(-command, wire));
    }

    static Notification Deliver(Notification n)
    {
        Queue<Notification> queue = (Queue<Notification>)typeof(DefaultConnector).GetField("receivedQueue", Hidden).GetValue(GameServerHelper.GetInstance().Connector);
        lock (queue)
            queue.Enqueue(n);
        PlayerLoopRunner.Frame();
        return n;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            PlayerLoopRunner.Frame();
    }

    // Some waits run on the wall clock (toasts are spaced 0.5 s apart), so the limit is time, not frames.
    public static void FramesUntil(Func<bool> done, int seconds = 10)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (!done())
        {
            Assert.True(DateTime.UtcNow < end, "timed out");
            PlayerLoopRunner.Frame();
            Thread.Sleep(2);
        }
    }

    // The last message GameServerHelper sent (its repeat guard keeps it), decoded; reading it
    // clears the guard, so the next message is the next one read.
    public static T Sent<T>(int command)
    {
        GameServerHelper helper = GameServerHelper.GetInstance();
        Assert.Equal(command, (int)typeof(GameServerHelper).GetField("mPreMsgId", Hidden).GetValue(helper));
        byte[] bytes = (byte[])typeof(GameServerHelper).GetField("mPreMsgBuffer", Hidden).GetValue(helper);
        Assert.NotNull(bytes);
        helper.ResetPreMsg();
        using (MemoryStream ms = new MemoryStream(bytes))
            return ProtoBuf.Serializer.Deserialize<T>(ms);
    }

    public static bool NothingSent
    {
        get { return typeof(GameServerHelper).GetField("mPreMsgBuffer", Hidden).GetValue(GameServerHelper.GetInstance()) == null; }
    }

    public static List<string> ShownLabels(GameObject root)
    {
        return root.GetComponentsInChildren<UILabel>(false).Select(l => l.text).ToList();
    }

    // The toast holds this text, shown or waiting its turn (it shows a line each half second).
    public static bool Toasted(string text)
    {
        ASteinUIBase toast = SteinModuleManager.GetInstance().GetOpennedUi(1000, 0);
        if (toast == null)
            return false;
        System.Collections.IEnumerable waiting = (System.Collections.IEnumerable)typeof(ToastDialogUI).GetField("toastList", Hidden).GetValue(toast);
        return ShownLabels(toast.gameObject).Contains(text)
            || waiting.Cast<object>().Any(item => (string)item.GetType().GetField("str").GetValue(item) == text);
    }

    public static void ToastShows(string text)
    {
        FramesUntil(() => Toasted(text));
    }

    public static void Click(ASteinUIBase ui, string path)
    {
        ui.transform.Find(path).gameObject.SendMessage("OnClick");
    }

    // The gateway's login post, in the form the client's gateway commands write (data is the JSON):
    // the token of the passport, registered on its first login.
    public static string GatewayToken(int port, string passport)
    {
        using (WebClient web = new WebClient())
        {
            web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            string data = Uri.EscapeDataString("{\"passportId\":\"" + passport + "\",\"passwd\":\"pw\"}");
            string reply = web.UploadString("http://127.0.0.1:" + port + "/service/5212/13/4501",
                "commandId=5212&appId=13&channelId=4501&data=" + data + "&sign=");
            return LitJson.JsonMapper.ToObject(reply)["tokenId"].ToString();
        }
    }

    // The test's game connection goes, and with it the dialog its drop raises (unanswered, it
    // answers itself 10 s on, in a later test).
    public static void DropConnection()
    {
        GameServerHelper.GetInstance().Disconect();
        SteinModuleManager.GetInstance().CloseUI(1000, 1);
    }

    // The role stands in the scene as the first game scene's load has it join
    // (GameMainRoleEnterManager.HandleOnFirstSceneLoadEvent), its view again if a scene load took it.
    public static void RoleJoinsTheScene()
    {
        RoleCharacter role = RoleCharacter.GetInstance();
        if (role.CharacterView != null)
            return;
        if (SteinCharacterManager.GetInstance().HaveCharacter(role.CharacterType, role.CharacterId))
            SteinCharacterManager.GetInstance().RemoveCharacterFromTypeDic(role);
        XBCharacterManager.GetInstance().Add(role);
    }
}
