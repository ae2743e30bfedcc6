using System;
using System.Collections.Generic;
using System.Reflection;
using Albenor.Commons.Network;
using ProtoBase;
using ProtoHint;
using UnityEngine;
using Xunit;

[Collection("Client")]
public class FrameworkJobTests
{
    public FrameworkJobTests(ClientStartFixture client)
    {
    }

    // A notification from the server as the connector's reading thread queues it: the next frame's
    // Update hands it to GameServerHelper and the GameMain*Manager handlers, in their order.
    static void Deliver<T>(int commandId, T message)
    {
        Notification notification = new Notification(-commandId);
        notification.SetData(message);
        object connector = GameServerHelper.GetInstance().Connector;
        var queue = (Queue<Notification>)connector.GetType()
            .GetField("receivedQueue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(connector);
        lock (queue)
            queue.Enqueue(notification);
        PlayerLoopRunner.Frame();
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            PlayerLoopRunner.Frame();
    }

    static void FramesUntil(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++)
        {
            PlayerLoopRunner.Frame();
            System.Threading.Thread.Sleep(2);
        }
        Assert.True(done(), "timed out");
    }

    static List<string> ShownLabels(GameObject root)
    {
        List<string> texts = new List<string>();
        foreach (UILabel label in root.GetComponentsInChildren<UILabel>(false))
            texts.Add(label.text);
        return texts;
    }

    // C0003: GameMainManager toasts the tip; the dialog module loads with its bundle, opens the toast
    // UI, and a second tip arriving while it is open is queued on that UI instead of reopening it.
    [Fact]
    public void ServerTipOpensTheToastAndASecondTipJoinsTheOpenToast()
    {
        Deliver(3, new C0003_TipNotifyMessage { msgContext = "Bag is full" });
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 0));
        ASteinUIBase toast = SteinModuleManager.GetInstance().GetOpennedUi(1000, 0);
        FramesUntil(() => ShownLabels(toast.gameObject).Contains("Bag is full"));

        Deliver(3, new C0003_TipNotifyMessage { msgContext = "Not enough gold" });
        Assert.Same(toast, SteinModuleManager.GetInstance().GetOpennedUi(1000, 0));
        FramesUntil(() => ShownLabels(toast.gameObject).Contains("Not enough gold"));
    }

    // C1170 lists the server's points, C1171 adds one, C1172 removes one: RedPointSystem tells its
    // listeners of each point that flips, and a point the client lit itself stays lit when the
    // server's list no longer holds it.
    [Fact]
    public void ServerHintsLightAndClearRedPointsBesideTheClientsOwn()
    {
        RedPointSystem points = RedPointSystem.GetInstance();
        List<string> heard = new List<string>();
        Action<int, int, bool> listener = (id, ui, lit) => heard.Add(id + (lit ? "+" : "-"));
        points.onNormalPointChangeInvoke += listener;
        try
        {
            points.OnRedPointNomrmalChange(9102, true);
            C1170_HintListRespMessage list = new C1170_HintListRespMessage();
            list.hintIds.AddRange(new[] { 9101, 9102 });
            Deliver(1170, list);
            Assert.True(points.IsNormalHavePoint(9101));
            Deliver(1171, new C1171_HintAddNotifyMessage { hintId = 9103 });
            Deliver(1172, new C1172_HintRemoveNotifyMessage { hintId = 9101 });

            // A new list replaces the earlier one: 9103 goes out, 9102 stays the client's.
            Deliver(1170, new C1170_HintListRespMessage());
            Assert.Equal(new[] { "9102+", "9101+", "9103+", "9101-", "9103-" }, heard);
            Assert.True(points.IsNormalHavePoint(9102));
            Assert.False(points.IsNormalHavePoint(9103));
        }
        finally
        {
            points.onNormalPointChangeInvoke -= listener;
            points.ClearRedPointList();
        }
    }

    // The settings screen changes settings and saves: the changed names are published once, the
    // blob is written under "UserSetting" through PlayerPrefsHelper and the next load reads it back;
    // an unreadable blob loads the device's defaults.
    [Fact]
    public void ChangedSettingsArePublishedOnceSavedAndReadBackWhileAnUnreadableEntryGivesDefaults()
    {
        SettingsData settings = SettingsData.GetInstance();
        // Defaults taken from the device are still unsaved on a first start.
        settings.Save();
        bool music = settings.MusicEnable;
        string room = settings.RoomID;
        List<List<string>> published = new List<List<string>>();
        IDisposable subscription = Messenger.Default.Subscribe<SettingChangedMessage>(m => published.Add(new List<string>(m.Names)));
        try
        {
            settings.MusicEnable = !music;
            settings.RoomID = "room-7";
            settings.MusicEnable = !music;
            settings.Save();
            settings.Save();
            Assert.Equal(new[] { "MusicEnable", "RoomID" }, Assert.Single(published));

            SettingsData loaded = SettingsData.LoadData();
            Assert.NotSame(settings, loaded);
            Assert.Equal(!music, loaded.MusicEnable);
            Assert.Equal("room-7", loaded.RoomID);

            HexStrMessage broken = SteinObjectPoolManager.GetFromPool<HexStrMessage>();
            broken.InitAsSendMessage();
            broken.writeUTF("not a settings blob");
            PlayerPrefsHelper.SaveMessage("UserSetting", broken);
            SettingsData defaults = SettingsData.LoadData();
            Assert.True(defaults.MusicEnable);
            Assert.Equal(string.Empty, defaults.RoomID);
        }
        finally
        {
            subscription.Dispose();
            settings.MusicEnable = music;
            settings.RoomID = room;
            settings.Save();
        }
    }
}
