using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Albenor.Commons.Network;
using GameServer;
using ProtoLogin;
using ProtoRole;
using ProtoBase;
using ProtoHint;
using UnityEngine;
using Xunit;
using IAsyncResult = Albenor.Commons.Asynchronous.IAsyncResult;
using static ClientHelpers;

[Collection("Client")]
public class FrameworkJobTests
{
    public FrameworkJobTests(ClientStartFixture client)
    {
    }

    // Reads a client data file into its form as the client data manager does, from a folder holding
    // the given text, then (in restore) from the shipped file again.
    static void WithFormData(ASteinDataForm form, string file, string xml, Action body)
    {
        string root = Path.Combine(Path.GetTempPath(), "frame-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, XMLDataHolder.DATA_FOLDER));
        File.WriteAllText(Path.Combine(root, XMLDataHolder.DATA_FOLDER, file), xml);
        string before = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH");
        Action load = () =>
        {
            XMLDataHolder holder = new XMLDataHolder();
            Assert.True(holder.Load(file));
            form.Init(holder);
        };
        try
        {
            Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", root);
            load();
            body();
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", before);
            load();
            Directory.Delete(root, true);
        }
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

    // A reward pop-up (AlertHelper.Sprite, as an experience gain shows it) rises and fades as a clone
    // of its template on the ToastSprite screen; the next pop-up takes a finished one's place
    // instead of leaving it behind on the screen.
    [Fact]
    public void ARewardPopUpTakesAFinishedOnesPlaceInsteadOfLeavingItBehind()
    {
        AlertHelper.Sprite(1, "a+10");
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 5));
        Transform popups = SteinModuleManager.GetInstance().GetOpennedUi(1000, 5).transform;
        FramesUntil(() => ShownLabels(popups.gameObject).Contains("a+10"));
        FramesUntil(() => popups.GetComponentsInChildren<TweenPosition>().All(t => !t.enabled));
        int count = popups.childCount;

        AlertHelper.Sprite(2, "gold+20");
        FramesUntil(() => ShownLabels(popups.gameObject).Contains("gold+20"));
        Frames(1);
        Assert.Equal(count, popups.childCount);
    }

    // C1170 lists the server's points, C1171 adds one, C1172 removes one: RedPointSystem tells its
    // listeners of each point that flips, and a point the client lit itself stays lit when the
    // server's list no longer holds it. RedPoint.xml ties points to a menu function, whose dot
    // shows while any of its points is lit.
    [Fact]
    public void ServerHintsLightAndClearRedPointsBesideTheClientsOwn()
    {
        RedPointSystem points = RedPointSystem.GetInstance();
        List<string> heard = new List<string>();
        Action<int, int, bool> listener = (id, ui, lit) => heard.Add(id + (lit ? "+" : "-"));
        Action<int, bool> menu = (id, lit) => heard.Add("menu" + id + (lit ? "+" : "-"));
        points.onNormalPointChangeInvoke += listener;
        points.onMenuPointChangeInvoke += menu;
        WithFormData(points, "RedPoint.xml", "<root>\n<item id=\"9101\" menuId=\"77\" uiId=\"3\"/>\n<item id=\"9103\" menuId=\"77\" uiId=\"4\"/>\n</root>", () =>
        {
            try
            {
                points.OnRedPointNomrmalChange(9102, true);
                C1170_HintListRespMessage list = new C1170_HintListRespMessage();
                list.hintIds.AddRange(new[] { 9101, 9102 });
                Deliver(1170, list);
                Assert.True(points.IsMenuFunctionHavePoint(77));
                Deliver(1171, new C1171_HintAddNotifyMessage { hintId = 9103 });
                Deliver(1172, new C1172_HintRemoveNotifyMessage { hintId = 9101 });
                Assert.True(points.IsMenuFunctionHavePoint(77));

                // A new list replaces the earlier one: 9103 goes out, 9102 stays the client's.
                Deliver(1170, new C1170_HintListRespMessage());
                Assert.Equal(new[] { "9102+", "9101+", "menu77+", "9103+", "menu77+", "9101-", "menu77-", "9103-", "menu77-" }, heard);
                Assert.True(points.IsNormalHavePoint(9102));
                Assert.False(points.IsNormalHavePoint(9103));
                Assert.False(points.IsMenuFunctionHavePoint(77));
            }
            finally
            {
                points.onNormalPointChangeInvoke -= listener;
                points.onMenuPointChangeInvoke -= menu;
                points.ClearRedPointList();
            }
        });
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

    // The client's own game connection (GameServerHelper's connector) logged in to the stand-in
    // server with a gateway token, as LoginUI's connect does.
    static GameServerStandIn ConnectClient()
    {
        GameServerStandIn server = new GameServerStandIn();
        server.Start(0);
        ClientUserData.CurUser.authToken = GatewayToken(server.Port, "frame");
        ClientUserData.CurUser.serverId = "1";
        IAsyncResult connect = GameServerHelper.GetInstance().Connector.Connect("127.0.0.1", server.Port, 5000);
        FramesUntil(() => connect.IsDone);
        Assert.Null(connect.Exception);
        Assert.Equal(1, Assert.IsType<C0101_UserLoginRespMessage>(GameServerHelper.GetInstance().LoginResp).type);
        return server;
    }

    static void Disconnect(GameServerStandIn server)
    {
        DropConnection();
        server.Stop();
        Frames(2);
    }

    // The clock sync: InitClock sends the client's clock, the server's reply resets the server
    // time that the game reads; the connector's heartbeat is a clock request whose reply gives
    // GameServerHelper.PingTime.
    [Fact]
    public void ClockSyncTakesTheServersTimeAndTheHeartbeatsReplyGivesThePing()
    {
        GameServerStandIn server = ConnectClient();
        try
        {
            ClockManager.GetInstance().InitClock(1000, 0, 0);
            Assert.True(ClockManager.GetInstance().GetCurServerTime() < new DateTime(1971, 1, 1));
            FramesUntil(() => ClockManager.GetInstance().GetCurServerTime().Year > 1971);
            Assert.InRange((ClockManager.GetInstance().GetCurServerTime() - DateTime.UtcNow).TotalSeconds, -5, 5);

            // The connector sends a heartbeat once nothing is sent within its interval; the reply is
            // handed on only at the next frame, so the ping counts the time until then.
            IConnector connector = GameServerHelper.GetInstance().Connector;
            // A send wakes the connector's sending thread, which then waits the new interval.
            connector.HeartbeatInterval = 300;
            GameServerHelper.GetInstance().ResetPreMsg();
            ClockManager.GetInstance().SendSyncMessage();
            Thread.Sleep(450);
            Frames(1);
            connector.HeartbeatInterval = 0;
            Assert.InRange(GameServerHelper.GetInstance().PingTime, 20, 300);
        }
        finally
        {
            Disconnect(server);
        }
    }

    // A repeat of the message sent last (same command and bytes) within 300 ms is dropped, such as a
    // second click; other bytes go out, and after ResetPreMsg the repeat goes out too.
    [Fact]
    public void RepeatedSendIsDroppedUnlessItsBytesDifferOrTheGuardIsReset()
    {
        GameServerStandIn server = ConnectClient();
        DefaultConnector connector = (DefaultConnector)GameServerHelper.GetInstance().Connector;
        List<long> echoed = new List<long>();
        MessageHandler count = (c, n) =>
        {
            if (n.CommandId == -2)
                lock (echoed) echoed.Add(n.GetData<C0002_ClockRespMessage>().reqClock);
        };
        connector.MessageReceivedInBackground += count;
        try
        {
            Action<long> send = clock =>
            {
                Notification message = GameServerHelper.GetInstance().GetMessage(2);
                message.SetData(new C0002_ClockReqMessage { reqClock = clock });
                GameServerHelper.GetInstance().SendMessage(message);
            };
            send(11);
            send(11);
            send(12);
            send(12);
            GameServerHelper.GetInstance().ResetPreMsg();
            send(12);
            Thread.Sleep(300);
            // Background handlers run on pool threads, in no set order.
            lock (echoed)
            {
                echoed.Sort();
                Assert.Equal(new long[] { 11, 12, 12 }, echoed);
            }
        }
        finally
        {
            connector.MessageReceivedInBackground -= count;
            Disconnect(server);
        }
    }

    // C0008: the server asks the player; the two-button dialog shows the question with its button
    // names, and the button pressed answers with C0009 carrying that button's parameter. A button
    // without a parameter closes the dialog and sends nothing.
    [Fact]
    public void ServerQuestionOpensATwoButtonDialogWhoseButtonsAnswerWithTheirParameter()
    {
        GameServerHelper.GetInstance().ResetPreMsg();
        Deliver(8, new C0008_AskUserNotifyMessage { type = 4, tips = "Join the raid?", confirmName = "Join", confirmParameter = "raid-9" });
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 2));
        ASteinUIBase dialog = SteinModuleManager.GetInstance().GetOpennedUi(1000, 2);
        Assert.Equal("[2A3439]Join the raid?", dialog.transform.Find("content").GetComponent<UILabel>().text);
        Assert.Equal("Join", dialog.transform.Find("confirmBtnObj/positive/positive_text").GetComponent<UILabel>().text);
        Assert.Equal(ManualLangCommon.GetString(12005), dialog.transform.Find("negtive/negtive_text").GetComponent<UILabel>().text);

        Click(dialog, "confirmBtnObj/positive");
        FramesUntil(() => !SteinModuleManager.GetInstance().IsOpen(1000, 2));
        C0009_UserAnswerReqMessage sent = Sent<C0009_UserAnswerReqMessage>(9);
        Assert.Equal(4, sent.type);
        Assert.True(sent.confirm);
        Assert.Equal("raid-9", sent.parameter);

        GameServerHelper.GetInstance().ResetPreMsg();
        Deliver(8, new C0008_AskUserNotifyMessage { type = 4, tips = "Leave?", confirmParameter = "leave" });
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 2));
        Click(SteinModuleManager.GetInstance().GetOpennedUi(1000, 2), "negtive");
        FramesUntil(() => !SteinModuleManager.GetInstance().IsOpen(1000, 2));
        Assert.True(NothingSent);
    }

    // A question with a time limit: the dialog's timer on the loop counts down on the confirm
    // button, and at zero the dialog presses it itself, answering with the confirm parameter.
    [Fact]
    public void TimedServerQuestionConfirmsItselfWhenItsTimeRunsOut()
    {
        GameServerHelper.GetInstance().ResetPreMsg();
        Deliver(8, new C0008_AskUserNotifyMessage { type = 6, tips = "Accept the duel?", confirmName = "Accept", confirmParameter = "duel-3", cancelParameter = "no", confirmTimeout = 0.5f });
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 2));
        UILabel confirm = SteinModuleManager.GetInstance().GetOpennedUi(1000, 2).transform.Find("confirmBtnObj/positive/positive_text").GetComponent<UILabel>();
        Assert.StartsWith("Accept(", confirm.text);
        Assert.True(NothingSent);

        FramesUntil(() => !SteinModuleManager.GetInstance().IsOpen(1000, 2));
        C0009_UserAnswerReqMessage sent = Sent<C0009_UserAnswerReqMessage>(9);
        Assert.Equal(6, sent.type);
        Assert.True(sent.confirm);
        Assert.Equal("duel-3", sent.parameter);
    }

    // C0006: a server notice opens the same dialog as a notice, in the dialog displayer's layer above
    // the main UI: titled, with one dismiss button in place of the confirm button; dismissing
    // closes it into the displayer's close layer and answers nothing.
    [Fact]
    public void ServerNoticeOpensTheDialogWithOnlyItsDismissButton()
    {
        GameServerHelper.GetInstance().ResetPreMsg();
        Deliver(6, new C0006_PopupNotifyMessage { title = "Maintenance", content = "Back at noon" });
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 2));
        ASteinUIBase dialog = SteinModuleManager.GetInstance().GetOpennedUi(1000, 2);
        Assert.Equal("Dialog/upon_main", dialog.transform.parent.parent.name + "/" + dialog.transform.parent.name);
        Assert.Equal("Maintenance", dialog.transform.Find("title").GetComponent<UILabel>().text);
        Assert.Equal("[2A3439]Back at noon", dialog.transform.Find("content").GetComponent<UILabel>().text);
        Assert.False(dialog.transform.Find("confirmBtnObj").gameObject.activeSelf);
        Assert.True(dialog.transform.Find("showtips").gameObject.activeSelf);
        Assert.Equal(ManualLangCommon.GetString(12004), dialog.transform.Find("showtips/showtips_text").GetComponent<UILabel>().text);

        Click(dialog, "showtips");
        FramesUntil(() => !SteinModuleManager.GetInstance().IsOpen(1000, 2));
        Assert.True(NothingSent);
        Assert.Equal("Dialog/close", dialog.transform.parent.parent.name + "/" + dialog.transform.parent.name);
        Assert.False(dialog.gameObject.activeSelf);
    }

    class UIEvents : IUIEventListener
    {
        public readonly List<string> Heard = new List<string>();
        public void OnUIEnterForground(int moduleId, int uiIndex) { Heard.Add("open " + moduleId + "/" + uiIndex); }
        public void OnUIEnterbackground(int moduleId, int uiIndex) { Heard.Add("close " + moduleId + "/" + uiIndex); }
    }

    // The loading overlay (as the game connection shows it): a module's UI event listeners hear it
    // open and close; it closes itself after its time, and the next request opens it again.
    [Fact]
    public void LoadingOverlayClosesOnItsTimerAndOpensAgainOnTheNextRequest()
    {
        UIEvents listener = new UIEvents();
        SteinModuleManager.GetInstance().AddUIEventListener(1000, listener);
        try
        {
            AlertHelper.LoadingClose();
            AlertHelper.LoadingShow(0.5f);
            FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 4));
            FramesUntil(() => !SteinModuleManager.GetInstance().IsOpen(1000, 4));
            Assert.Equal(new[] { "open 1000/4", "close 1000/4" }, listener.Heard.Distinct());

            AlertHelper.LoadingShow(0);
            FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 4));

            AlertHelper.LoadingClose();
            AlertHelper.LoadingShow(0);
            FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 4));
            Frames(60);
            Assert.True(SteinModuleManager.GetInstance().IsOpen(1000, 4));
            AlertHelper.LoadingClose();
            FramesUntil(() => !SteinModuleManager.GetInstance().IsOpen(1000, 4));
            Assert.Equal(3, listener.Heard.Count(e => e == "open 1000/4"));
            Assert.Equal("close 1000/4", listener.Heard.Last());
        }
        finally
        {
            SteinModuleManager.GetInstance().RemoveUIEventListener(1000, listener);
        }
    }

    // The UI text: the language's UI text file (GameLangManager's name for it) is read into
    // GameUILangDataForm as the client data manager does, and ManualLangCommon reads an id in the
    // current language's column; an id without text in that column, or not in the file, reads as
    // the id itself.
    [Fact]
    public void UiTextIsReadFromTheLanguageFileInTheCurrentLanguagesColumn()
    {
        int language = GameLangDataForm.sCurLanguageIndex;
        WithFormData(GameUILangDataForm.GetInstance(), GameLangManager.GetInstance().GetPrefix() + "UI.xml",
            "<root>\n<item ID=\"90001\" nameStr=\"sc-ok\" nameStrTW=\"tc-ok\" nameStrEN=\"en-ok\" nameStrTH=\"\" nameStrVI=\"\"/>\n</root>", () =>
        {
            try
            {
                GameLangDataForm.sCurLanguageIndex = 0;
                Assert.Equal("sc-ok", ManualLangCommon.GetString(90001));
                GameLangDataForm.sCurLanguageIndex = 2;
                Assert.Equal("en-ok :  ", ManualLangCommon.GetString(90001, true));
                GameLangDataForm.sCurLanguageIndex = 3;
                Assert.Equal("90001", ManualLangCommon.GetString(90001));
                Assert.Equal("90002", ManualLangCommon.GetString(90002));
            }
            finally
            {
                GameLangDataForm.sCurLanguageIndex = language;
            }
        });
        Assert.Equal("90001", ManualLangCommon.GetString(90001));
    }

    // Tutorials: C0330 hands over the tutorials already played; C1566 reports a client condition,
    // which arms the steps of the tutorial waiting on it and reports that tutorial played (C0330).
    // A played tutorial neither triggers nor is reported again.
    [Fact]
    public void GuideConditionArmsItsTutorialAndReportsItPlayedOnlyOnce()
    {
        PlayerGuideManager guides = PlayerGuideManager.GetInstance();
        WithFormData(guides, "guide.xml", "<root>\n<item Id=\"9501\" STEP=\"1\" Type=\"15\" ConditionID=\"77\"/>\n"
            + "<item Id=\"9501\" STEP=\"2\" Type=\"15\" ConditionID=\"77\"/>\n<item Id=\"9502\" STEP=\"1\" Type=\"15\" ConditionID=\"78\"/>\n</root>", () =>
        {
            C0330_RoleNewbieGuideNotifyMessage played = new C0330_RoleNewbieGuideNotifyMessage();
            played.guideList.Add(9502);
            Deliver(330, played);
            Assert.False(guides.GuideIsOpen(9501, 1));

            GameServerHelper.GetInstance().ResetPreMsg();
            Deliver(1566, new ProtoPlayNotice.C1566_GuideActiveRespMessage { conditionValue = "77" });
            Assert.True(guides.GuideIsOpen(9501, 1));
            Assert.True(guides.GuideIsOpen(9501, 2));
            Assert.Equal(9501, Sent<C0330_RoleNewbieGuideReqMessage>(330).guideId);

            GameServerHelper.GetInstance().ResetPreMsg();
            Deliver(1566, new ProtoPlayNotice.C1566_GuideActiveRespMessage { conditionValue = "78" });
            Assert.False(guides.GuideIsExit(9502, 1));
            Deliver(1566, new ProtoPlayNotice.C1566_GuideActiveRespMessage { conditionValue = "77" });
            Assert.True(NothingSent);
        });
        Deliver(330, new C0330_RoleNewbieGuideNotifyMessage());
    }
}
