using System;
using System.Reflection;
using Albenor.Commons.Network;
using GameServer;
using ProtoLogin;
using UnityEngine;
using Xunit;
using static XBModuleDefine;
using IAsyncResult = Albenor.Commons.Asynchronous.IAsyncResult;
using static ClientHelpers;

[Collection("Client")]
public class LoginJobTests : IDisposable
{
    // The gateway address the client reads (application.android.properties.txt) is 127.0.0.1:8600;
    // the server list it hands out names this same port for the game connection.
    readonly GameServerStandIn server = new GameServerStandIn();

    public LoginJobTests(ClientStartFixture client)
    {
        server.Start(GameServerStandIn.DefaultPort);
    }

    // Back at the login menu, as leaving the game for the main menu leaves the client.
    public void Dispose()
    {
        // The gateway first answers what the client still awaits from it (the notice list that
        // the account form asks for once it shows): AuthServerHelper holds one request at a time.
        FieldInfo awaited = typeof(AuthServerHelper).GetField("_curMessage", BindingFlags.Instance | BindingFlags.NonPublic);
        FramesUntil(() => awaited.GetValue(AuthServerHelper.GetInstance()) == null);
        if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
            GameMainSceneManager.GetInstance().OnExitBattle();
        DropConnection();
        server.Stop();
        // The loading screen of a map whose load never ends goes too: while it shows, the login
        // menu leads to role select.
        SteinModuleManager.GetInstance().CloseUI(5, 0);
        GameMainRoleEnterManager.GetInstance().ResetJoinState();
        if (!IsOpen(DefineMainMenu.UI_MAIN))
            SteinModuleManager.GetInstance().OpenUI(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_MAIN, null);
        FramesUntil(() => IsOpen(DefineMainMenu.UI_MAIN) && SteinGameCore.GetInstance().CurState is SClientStateMainMenu);
    }

    static bool IsOpen(int ui)
    {
        return SteinModuleManager.GetInstance().IsOpen(DefineMainMenu.MODULE_ID, ui);
    }

    static T Opened<T>(int ui) where T : ASteinUIBase
    {
        return (T)SteinModuleManager.GetInstance().GetOpennedUi(DefineMainMenu.MODULE_ID, ui);
    }

    // What the login scene's load leaves in the main menu state before it ends (OnSceneLoadEvent,
    // Load4ActorModel): the showcase cameras keyed by their parent's name and the six line-up models.
    // The scene is art and is not shipped.
    static void LoginSceneLoaded()
    {
        SClientStateMainMenu menu = SClientStateMainMenu.GetInstance();
        GameObject info = GameObject.Find("8888_chuangjian_info");
        if (info == null)
        {
            info = new GameObject("8888_chuangjian_info");
            // Kept through the empty scenes that the stand-in loads in the scenes' place.
            UnityEngine.Object.DontDestroyOnLoad(info);
            Transform cameras = new GameObject("Cameras").transform;
            cameras.parent = info.transform;
            Transform holder = new GameObject("Camera5").transform;
            holder.parent = cameras;
            GameObject camera = new GameObject("Camera");
            camera.transform.parent = holder;
            camera.AddComponent<Camera>();
        }
        menu.m_pSceneCameraList["Camera5"] = info.transform.Find("Cameras/Camera5/Camera").GetComponent<Camera>();
        while (menu.m_pRoleModes.Count < 6)
        {
            Model model = new Model();
            model.transform.parent = info.transform;
            menu.m_pRoleModes.Add(model);
        }
    }

    // The login scene's load ends by calling the main menu module's OP_PRELOAD_FINISH
    // (SClientStateMainMenu.OnActorModelLoadReady); the test joins the job at that same command: the
    // SDK's quick login opens the account form and logs in at the gateway.
    static LoginUI PreloadFinished()
    {
        LoginSceneLoaded();
        ClientUserData.CurUser.authToken = null;
        SteinModuleManager.GetInstance().CallModule(DefineMainMenu.MODULE_ID, DefineMainMenu.OP_PRELOAD_FINISH, null);
        FramesUntil(() => IsOpen(DefineMainMenu.UI_LOGIN) && !string.IsNullOrEmpty(ClientUserData.CurUser.authToken));
        return Opened<LoginUI>(DefineMainMenu.UI_LOGIN);
    }

    // The whole job: the quick login's gateway answer gives the token and the server list, which the
    // account form shows; its play button connects to the listed server with the login in the
    // handshake; no roles opens the create form, whose create button sends C0103; the created role is
    // entered at once (C0104) and its answer leaves the login screens for the role's map.
    [Fact]
    public void LoginCreatesARoleAndEntersItsMap()
    {
        LoginUI login = PreloadFinished();
        Assert.Equal("127.0.0.1:8600", ServerInfoHelper.GetInstance().CurServer.ServerName);
        FramesUntil(() => login.transform.Find("Login").gameObject.activeSelf);
        Assert.Equal("127.0.0.1:8600", login.transform.Find("cur_server_text").GetComponent<UILabel>().text);

        Click(login, "PlayButton");
        FramesUntil(() => IsOpen(DefineMainMenu.CREATE_ROLE));
        Assert.Equal(6, GameMainRoleEnterManager.GetInstance().careaOpenList.Count);
        CreateCharacterUI create = Opened<CreateCharacterUI>(DefineMainMenu.CREATE_ROLE);
        create.transform.Find("name_bg").GetComponent<UIInput>().value = "Ayla";
        Click(create, "start_game_btn");

        FramesUntil(() => GameMainRoleEnterManager.GetInstance().IsJoinStateInGame());
        Assert.NotEqual(0, ClientUserData.CurUser.roleId);
        Assert.Equal("Ayla", RoleCharacter.GetInstance().RolePlayer.Name);
        Assert.Equal(ServerState.StartHp, RoleCharacter.GetInstance().ActorModel.CurHp);
        Assert.Null(SteinModuleManager.GetInstance().GetModule(DefineMainMenu.MODULE_ID));
        // The stand-in places a new role on map 1, whose scene (bundle scenes/1) loads up to its own
        // objects, which are art; the load's end (LoadComplete) has the client ask to enter the map
        // (C0203), whose answer puts the role on its spot and the client in combat.
        Assert.Equal("1", SteinSceneManager.GetInstance().CurSceneId);
        MapLoadEnds();
        Vector3 spot = RoleCharacter.GetInstance().GetTransform.position;
        Assert.Equal(new Vector2(ServerState.StartX, ServerState.StartZ), new Vector2(spot.x, spot.z));
    }

    // In the world, the melee apply reply starts the count on the open melee panel and the cancel
    // reply stops it (the melee module's match commands; the four-seas module reads another reply).
    [Fact]
    public void InTheWorldAMeleeApplyCountsOnTheMeleePanelUntilItsCancel()
    {
        EnterTheWorld();
        Deliver(280, new ProtoMelee.C0280_MeleePanelRespMessage { remainTime = 300, goodsItem = new ProtoGoodsCommon.TokenAndGoodsItem() });
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(DefineTombKing2.MODULE_ID, DefineTombKing2.UI_MAIN));
        Transform count = SteinModuleManager.GetInstance().GetOpennedUi(DefineTombKing2.MODULE_ID, DefineTombKing2.UI_MAIN).transform.Find("matchTimeLbl");
        Deliver(283, new ProtoMelee.C0283_MeleeApplyRespMessage { type = 1, info = "Matching." });
        FramesUntil(() => count.GetComponent<UILabel>().text.EndsWith("00:01"));
        Deliver(284, new ProtoMelee.C0284_MeleeApplyCancelRespMessage { info = "Left." });
        Assert.Equal("", count.GetComponent<UILabel>().text);
    }

    // In the world, a shop goods tile's buy button opens the buy screen, whose buy button asks for the goods from its shop.
    [Fact]
    public void InTheWorldBuyingAShopGoodsAsksForItFromItsShop()
    {
        EnterTheWorld();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        ProtoGoodsCommon.GoodsBaseItem goods = new ProtoGoodsCommon.GoodsBaseItem();
        goods.commonItem = new ProtoGoodsCommon.GoodsCommonItem { goodsId = 2201, name = "helm" };
        ProtoShop.ShopItemInfoItem helm = new ProtoShop.ShopItemInfoItem { itemId = 42, goodsBaseItem = new ProtoGoodsCommon.GoodsBaseNumItem { item = goods, num = 1 } };
        helm.consumeTokens.Add(new ProtoShop.ShopTokenItem { tokenId = 1, price = 25 });
        ProtoShop.C0470_ShopInfoRespMessage shop = new ProtoShop.C0470_ShopInfoRespMessage { state = 1, shopId = 5 };
        shop.shopItemInfoItemList.Add(helm);
        Deliver(470, shop);
        FramesUntil(() => modules.IsOpen(DefineShop.MODULE_ID, DefineShop.UI_MAIN));
        modules.GetOpennedUi(DefineShop.MODULE_ID, DefineShop.UI_MAIN).GetComponentInChildren<GoodsItem>().buyObj.SendMessage("OnClick");
        FramesUntil(() => modules.IsOpen(DefineShop.MODULE_ID, DefineShop.UI_BUY));
        Click(modules.GetOpennedUi(DefineShop.MODULE_ID, DefineShop.UI_BUY), "BuyButton");
        ProtoShop.C0471_ShopGoodsBuyReqMessage buy = Sent<ProtoShop.C0471_ShopGoodsBuyReqMessage>(471);
        Assert.Equal(new[] { 5, 42 }, new[] { buy.shopId, buy.itemId });
    }

    // In the world, the secret shop's refresh countdown asks for the shop once when it reaches zero, not on every frame.
    [Fact]
    public void InTheWorldTheSecretShopCountdownAsksForTheShopOnceAtZero()
    {
        EnterTheWorld();
        Deliver(470, new ProtoShop.C0470_ShopInfoRespMessage { state = 1, shopId = 9, shopType = 3, canRefresh = true, nextRefresh = 1 });
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(DefineShop.MODULE_ID, DefineShop.UI_Common_Shop));
        GameServerHelper.GetInstance().ResetPreMsg();
        FramesUntil(() => !NothingSent);
        Assert.Equal(9, Sent<ProtoShop.C0470_ShopInfoReqMessage>(470).shopId);
        Frames(3);
        Assert.True(NothingSent);
    }

    // In the world, the lucky draw answer's options show their costs and the many-draw button asks for the second's times.
    [Fact]
    public void InTheWorldTheLuckyDrawOptionsShowTheirCostsAndTheManyDrawAsksForItsTimes()
    {
        EnterTheWorld();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        // The turntable closes the operating module's screens as it builds: that module is loaded first.
        OperatingListOpens();
        ProtoLottery.C0935_LotteryPanelRespMessage panel = new ProtoLottery.C0935_LotteryPanelRespMessage { lotteryId = 7 };
        panel.optionList.Add(new ProtoLottery.LotteryOptionItem { times = 1, tokenId = 1, tokenValue = 100 });
        panel.optionList.Add(new ProtoLottery.LotteryOptionItem { times = 10, tokenId = 1, tokenValue = 900 });
        Deliver(935, panel);
        FramesUntil(() => modules.IsOpen(DefineLuckyDraw.MODULE_ID, DefineLuckyDraw.UI_MAIN));
        ASteinUIBase table = modules.GetOpennedUi(DefineLuckyDraw.MODULE_ID, DefineLuckyDraw.UI_MAIN);
        Assert.EndsWith("x100", table.transform.Find("consumeNumLabel").GetComponent<UILabel>().text);
        Assert.EndsWith("x900", table.transform.Find("moreLabel").GetComponent<UILabel>().text);
        Click(table, "Button002");
        Assert.Equal(10, Sent<ProtoLottery.C0939_LotteryPrepareReqMessage>(939).times);
    }

    // In the world, the role head's small map is shown and a tap on it opens the world map.
    [Fact]
    public void InTheWorldTheSmallMapOpensTheWorldMap()
    {
        EnterTheWorld();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        FramesUntil(() => modules.IsOpen(DefineRoleHead.MODULE_ID, DefineRoleHead.UI_MAIN));
        Transform smallMap = modules.GetOpennedUi(DefineRoleHead.MODULE_ID, DefineRoleHead.UI_MAIN).transform.Find("smallMap");
        Assert.True(smallMap.gameObject.activeInHierarchy);
        smallMap.Find("SmallMap").gameObject.SendMessage("OnClick");
        FramesUntil(() => modules.IsOpen(DefineSmallMap.MODULE_ID, DefineSmallMap.UI_WorldMap));
    }

    // In the world, the limited goal answer over the operating list shows a row a goal with its state and the event's
    // time; the claimable row's button claims its goal of the event, and the claim's reply marks that row claimed.
    [Fact]
    public void InTheWorldTheLimitedGoalsShowTheirStatesAndTheClaimableOneAsksForItsGoal()
    {
        EnterTheWorld();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        OperatingListOpens();
        ProtoMarket.C2831_MarketGoalDetailRespMessage goals = new ProtoMarket.C2831_MarketGoalDetailRespMessage { baseItem = new ProtoMarket.MarketBaseItem { marketId = 8, times = "3 days" } };
        goals.goalCondItems.Add(new ProtoMarket.MarketGoalCondItem { condId = 500, tokenGoodsItem = new ProtoGoodsCommon.TokenAndGoodsItem() });
        goals.goalCondItems.Add(new ProtoMarket.MarketGoalCondItem { condId = 900, rewardState = 1, tokenGoodsItem = new ProtoGoodsCommon.TokenAndGoodsItem() });
        goals.goalCondItems[1].tokenGoodsItem.tokens.Add(new ProtoCommon.TokenTypeValueItem { type = 1, num = 50 });
        Deliver(2831, goals);
        FramesUntil(() => modules.IsOpen(DefineOperating.MODULE_ID, DefineOperating.UI_LIMIT_GOAL));
        ASteinUIBase screen = modules.GetOpennedUi(DefineOperating.MODULE_ID, DefineOperating.UI_LIMIT_GOAL);
        GoalTmp[] rows = screen.GetComponentsInChildren<GoalTmp>();
        Converter<GoalTmp, bool[]> shown = row => Array.ConvertAll(new[] { "NotReached", "ButtonReceive", "AlreadyReceive" }, name => row.transform.Find(name).gameObject.activeSelf);
        Assert.Equal(new[] { new[] { true, false, false }, new[] { false, true, false } }, Array.ConvertAll(rows, shown));
        Assert.Equal("50", rows[1].GetComponentInChildren<LimitActivityGoods>().transform.Find("COUNT").GetComponent<UILabel>().text);
        Assert.Equal("[524E66FF]3 days", screen.transform.Find("Time").GetComponent<UILabel>().text);
        rows[1].transform.Find("ButtonReceive").gameObject.SendMessage("OnClick");
        ProtoMarket.C2832_MarketGoalRewardReqMessage claim = Sent<ProtoMarket.C2832_MarketGoalRewardReqMessage>(2832);
        Assert.Equal(new[] { 8, 900 }, new[] { claim.marketId, claim.condId });
        Deliver(2832, new ProtoMarket.C2832_MarketGoalRewardRespMessage { status = 1, condId = 900 });
        Assert.Equal(new[] { false, false, true }, shown(rows[1]));
    }

    // In the world, the limited raffle's one-draw button asks for a draw of its market; the draw's reply walks the
    // highlight over the prizes and, once it stops on the won ones, tells the server the wheel stopped.
    [Fact]
    public void InTheWorldTheLimitedRaffleDrawsAndStopsOnTheWonPrizes()
    {
        EnterTheWorld();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        OperatingListOpens();
        ProtoMarket.C2840_MarketTaobaoPanelRespMessage panel = new ProtoMarket.C2840_MarketTaobaoPanelRespMessage { baseItem = new ProtoMarket.MarketBaseItem { marketId = 41 }, consumeGoods = new ProtoGoodsCommon.GoodsLiteItem() };
        panel.onceMoneyItems = new ProtoMarket.MarketTaobaoMoneyItem { type = 1, money = 20 };
        panel.tenMoneyItems = new ProtoMarket.MarketTaobaoMoneyItem { type = 10, money = 180 };
        for (int i = 0; i < 3; i++)
        {
            panel.displayGoods.Add(new ProtoGoodsCommon.GoodsBaseItem { commonItem = new ProtoGoodsCommon.GoodsCommonItem { goodsId = 2201 + i } });
        }
        Deliver(2840, panel);
        FramesUntil(() => modules.IsOpen(DefineOperating.MODULE_ID, DefineOperating.UI_LIMIT_RAFFLE));
        Click(modules.GetOpennedUi(DefineOperating.MODULE_ID, DefineOperating.UI_LIMIT_RAFFLE), "OneBtn");
        ProtoMarket.C2841_MarketTaobaoStopPlaceReqMessage draw = Sent<ProtoMarket.C2841_MarketTaobaoStopPlaceReqMessage>(2841);
        Assert.Equal(new[] { 41, 1 }, new[] { draw.marketId, draw.type });
        Deliver(2841, new ProtoMarket.C2841_MarketTaobaoStopPlaceRespMessage { type = 1, place = { 0, 2 } });
        FramesUntil(() => !NothingSent);
        Assert.Equal(41, Sent<ProtoMarket.C2842_MarketTaobaoStopReqMessage>(2842).marketId);
    }

    // In the world, the resource fight panel lists the ranked guilds; a row's click asks for that guild's detail, and the
    // detail's reply opens the other guild's view over the panel.
    [Fact]
    public void InTheWorldAResourceFightRankRowAsksForItsGuildAndTheReplyOpensItsView()
    {
        EnterTheWorld();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        ProtoGuildRob.C1580_GuildRobPanelRespMessage panel = new ProtoGuildRob.C1580_GuildRobPanelRespMessage { myGuildName = "Oak", guildName = "Ash", shapeItem = new ProtoCommon.ShapeItem { bipId = 1001 } };
        for (int i = 0; i < 3; i++)
        {
            panel.items.Add(new ProtoGuildRob.GuildRobRankItem { guildId = "g-10" + i, guildName = "guild" + i, score = 90 - i });
        }
        Deliver(1580, panel);
        FramesUntil(() => modules.IsOpen(DefineUnionResFight.MODULE_ID, DefineUnionResFight.UI_MAIN));
        UnionResFightRankItem[] rows = modules.GetOpennedUi(DefineUnionResFight.MODULE_ID, DefineUnionResFight.UI_MAIN).GetComponentsInChildren<UnionResFightRankItem>();
        Assert.Equal("guild1", rows[1].transform.Find("Name").GetComponent<UILabel>().text);
        rows[1].transform.Find("Sprite").gameObject.SendMessage("OnClick");
        Assert.Equal("g-101", Sent<ProtoGuild.C1723_GuildDetailReqMessage>(1723).id);
        Deliver(1723, new ProtoGuild.C1723_GuildDetailRespMessage());
        FramesUntil(() => modules.IsOpen(DefineUnion.MODULE_ID, DefineUnion.UI_UNION_OTHER_VIEW));
    }

    // In the world, the four-player melee panel (1520) hides its match button while a found match (1525) counts down to
    // entry; a cancelled match state (1524, type 1) shows it again, so the player can match once more.
    [Fact]
    public void InTheWorldTheMeleeFourMatchButtonComesBackWhenTheMatchStateIsReset()
    {
        EnterTheWorld();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        Deliver(1520, new ProtoMeleeFour.C1520_MeleeFourPanelRespMessage { remainTime = 300, goodsItem = new ProtoGoodsCommon.TokenAndGoodsItem() });
        FramesUntil(() => modules.IsOpen(Define1v1.MODULE_ID, Define1v1.UI_MAIN_MELEEFOUR));
        GameObject button = modules.GetOpennedUi(Define1v1.MODULE_ID, Define1v1.UI_MAIN_MELEEFOUR).transform.Find("BTN_MATCH").gameObject;
        ProtoMeleeFour.C1525_MeleeFourMatchNotifyMessage match = new ProtoMeleeFour.C1525_MeleeFourMatchNotifyMessage { battleMaxTime = 300, time = 3 };
        match.items.Add(new ProtoMeleeFour.MeleeFourTeamItem { teamId = 1 });
        Deliver(1525, match);
        Assert.False(button.activeSelf);
        Deliver(1524, new ProtoMeleeFour.C1524_MeleeFourApplyCancelRespMessage { type = 1, info = "Left." });
        Assert.True(button.activeSelf);
    }

    // In the world, the relation panel of a quest not yet taken (587, state 2) shows no limit marker, and an NPC row's
    // button asks to confirm and then asks the server to take the quest with that NPC (586).
    [Fact]
    public void InTheWorldANotTakenRelationQuestIsTakenWithTheChosenNpc()
    {
        EnterTheWorld();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        modules.OpenUI(DefineSumQuest.MOUDLE_ID, DefineSumQuest.UI_Main, null);
        FramesUntil(() => modules.IsOpen(DefineSumQuest.MOUDLE_ID, DefineSumQuest.UI_Main));
        ProtoQuest.C0587_QuestRelationPanelRespMessage panel = new ProtoQuest.C0587_QuestRelationPanelRespMessage { state = 2 };
        panel.npcItems.Add(new ProtoQuest.QuestRelationNpcItem { id = 31, name = "Ada", intimacy = 5, color = "ff0000" });
        Deliver(587, panel);
        ASteinUIBase screen = modules.GetOpennedUi(DefineSumQuest.MOUDLE_ID, DefineSumQuest.UI_Main);
        Assert.False(screen.transform.Find("NpcRelatePanelObj/UnAccept/RelationOver").gameObject.activeSelf);
        screen.GetComponentInChildren<QuestRelationNpcItem>().transform.Find("Btn").gameObject.SendMessage("OnClick");
        FramesUntil(() => modules.IsOpen(1000, 2));
        Click(modules.GetOpennedUi(1000, 2), "confirmBtnObj/positive");
        Assert.Equal(31, Sent<ProtoQuest.C0586_QuestRelationAcceptReqMessage>(586).id);
    }

    // In the world, the guild altar result counts ten seconds down from its opening on its leave label; at the end it
    // leaves the map, as its Leave button does, and closes.
    [Fact]
    public void InTheWorldTheGuildAltarResultLeavesTheMapWhenItsCountdownEnds()
    {
        EnterTheWorld();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        Deliver(1845, new ProtoGuildAltar.C1845_GuildAltarResultNotifyMessage { name = "North gate" });
        FramesUntil(() => modules.IsOpen(DefineUnionResPointFight.MODULE_ID, DefineUnionResPointFight.UI_RESULT));
        ASteinUIBase result = modules.GetOpennedUi(DefineUnionResPointFight.MODULE_ID, DefineUnionResPointFight.UI_RESULT);
        FramesUntil(() => result.transform.Find("LeaveTime").GetComponent<UILabel>().text != string.Empty);
        ((SteinTimer)typeof(UnionResPointFightResultUI).GetField("mLeaveTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(result)).OnTimeUp();
        Sent<ProtoMap.C0212_MapExitReqMessage>(212);
        FramesUntil(() => !modules.IsOpen(DefineUnionResPointFight.MODULE_ID, DefineUnionResPointFight.UI_RESULT));
    }

    // The operating list's answer opens its screen, and with it the operating module.
    static void OperatingListOpens()
    {
        Deliver(2810, new ProtoMarket.C2810_MarketListRespMessage { panelType = 0 });
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(DefineOperating.MODULE_ID, DefineOperating.UI_MAIN));
    }

    // Role select's enter button takes a role made earlier into the world.
    void EnterTheWorld()
    {
        LoginUI login = PreloadFinished();
        RoleMadeElsewhere(ClientUserData.CurUser.authToken, "Cato");
        Click(login, "PlayButton");
        FramesUntil(() => IsOpen(DefineMainMenu.SELECT_ROLE));
        Click(Opened<SelectCharacterUI>(DefineMainMenu.SELECT_ROLE), "EnterButton");
        FramesUntil(() => GameMainRoleEnterManager.GetInstance().IsJoinStateInGame());
        MapLoadEnds();
    }

    // The map's scene load stops at the scene's own objects; its end (LoadComplete), as
    // SteinSceneManager passes it on to its listeners, takes the client into combat.
    static void MapLoadEnds()
    {
        FramesUntil(() => SceneViewObject.GetInstance().Progress == 1f);
        Assert.Equal("1", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        FieldInfo listeners = typeof(SteinSceneManager).GetField("OnSceneLoadEvent", BindingFlags.Instance | BindingFlags.NonPublic);
        foreach (SceneLoadEventDele listener in ((Delegate)listeners.GetValue(SteinSceneManager.GetInstance())).GetInvocationList())
        {
            try
            {
                listener(SceneLoadEventType.LoadComplete, 1f);
            }
            catch (NullReferenceException)
            {
                // The main menu state's listener sets the weather of the scene's objects.
            }
        }
        FramesUntil(() => SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT));
    }

    // A role made earlier on the account of this token, over a connection of its own.
    void RoleMadeElsewhere(string token, string name)
    {
        DefaultConnector connector = DefaultConnector.Create();
        connector.HeartbeatInterval = 0;
        connector.Decoder = new ProtobufMessageDecoder();
        connector.Encoder = new ProtobufMessageEncoder();
        connector.Handshake += (c, channel) =>
        {
            Notification login = new Notification(101);
            login.SetData(new C0101_UserLoginReqMessage { tokenId = token, serverId = "1" });
            channel.Write(login);
            channel.Flush();
            channel.Read();
        };
        bool created = false;
        connector.MessageReceived += (c, n) => created |= n.CommandId == -103;
        try
        {
            IAsyncResult connect = connector.Connect("127.0.0.1", server.Port, 5000);
            FramesUntil(() => connect.IsDone);
            Notification create = new Notification(103);
            create.SetData(new C0103_RoleCreateReqMessage { roleName = name, sex = 1, career = 3 });
            connector.Send(create);
            FramesUntil(() => created);
        }
        finally
        {
            connector.Shutdown();
        }
    }

    // The server list button lists the gateway's servers, each row with its load on the state sprite
    // and its tag on the flag sprite.
    [Fact]
    public void TheServerListShowsEachServersLoadAndTag()
    {
        PreloadFinished().OnServerListOpenClick();
        FramesUntil(() => IsOpen(DefineMainMenu.UI_SELECT_SERVER) && Opened<SelectServerUI>(DefineMainMenu.UI_SELECT_SERVER).GetComponentInChildren<ServerItem>() != null);
        Transform row = Opened<SelectServerUI>(DefineMainMenu.UI_SELECT_SERVER).GetComponentInChildren<ServerItem>().transform;
        Assert.StartsWith("serverstatus_", row.Find("server_state").GetComponent<UISprite>().spriteName);
        Assert.Contains(row.Find("server_flag").GetComponent<UISprite>().spriteName, new[] { "jian", "xin", "re", " " });
        SteinModuleManager.GetInstance().CloseUI(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_SELECT_SERVER);
    }

    // An account with a role: the login reply's role list opens role select, which shows the role
    // and, on its enter button, enters it (C0104) without creating one.
    [Fact]
    public void LoginWithARoleListsItOnRoleSelectWhoseEnterEntersIt()
    {
        LoginUI login = PreloadFinished();
        RoleMadeElsewhere(ClientUserData.CurUser.authToken, "Brin");

        Click(login, "PlayButton");
        FramesUntil(() => IsOpen(DefineMainMenu.SELECT_ROLE));
        UserRoleItem role = Assert.Single(GameMainRoleEnterManager.GetInstance().userRoleList);
        Assert.Equal("Brin", role.roleName);
        SelectCharacterUI select = Opened<SelectCharacterUI>(DefineMainMenu.SELECT_ROLE);
        Assert.Contains(select.GetComponentsInChildren<UILabel>(true), l => l.text.StartsWith("Brin\n"));

        Click(select, "EnterButton");
        FramesUntil(() => GameMainRoleEnterManager.GetInstance().IsJoinStateInGame());
        Assert.Equal(role.roleId, ClientUserData.CurUser.roleId);
        Assert.Equal("Brin", RoleCharacter.GetInstance().RolePlayer.Name);
    }

    // The account form's login button logs in with the typed password, which the gateway refuses
    // when it is not the one the passport first logged in with: the client keeps no token, counts
    // the failed login and shows the gateway's reason; the next accepted login clears the count.
    [Fact]
    public void TheLoginButtonsWrongPasswordLeavesNoTokenCountsTheFailureAndShowsItsReason()
    {
        string password = ClientUserData.CurUser.sdkToken;
        LoginUI login = PreloadFinished();
        Albenor.Commons.Configuration config = Albenor.Commons.Configuration.GetGlobalConfiguration();
        int failures = config.GetInt("FailLoginTick", 0);
        try
        {
            login.transform.Find("Login/username").GetComponent<UIInput>().value = ClientUserData.CurUser.userName;
            login.transform.Find("Login/password").GetComponent<UIInput>().value = "another device's password";
            ClientUserData.CurUser.authToken = null;
            Click(login, "Login/LoginButton");
            FramesUntil(() => config.GetInt("FailLoginTick", 0) == failures + 1);
            Assert.Null(ClientUserData.CurUser.authToken);
            FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 0) &&
                ShownLabels(SteinModuleManager.GetInstance().GetOpennedUi(1000, 0).gameObject).Contains("Wrong password for this passport."));
        }
        finally
        {
            ClientUserData.CurUser.sdkToken = password;
        }
        PreloadFinished();
        Assert.Equal(0, config.GetInt("FailLoginTick", 0));
    }

    // The server refuses a role name another account holds: the create form stays open, nothing is
    // entered and no role is kept.
    [Fact]
    public void ARoleNameTakenOnTheServerKeepsTheCreateFormAndEntersNothing()
    {
        RoleMadeElsewhere(GatewayToken(server.Port, "other"), "Ayla");
        LoginUI login = PreloadFinished();
        ClientUserData.CurUser.roleId = 0;

        Click(login, "PlayButton");
        FramesUntil(() => IsOpen(DefineMainMenu.CREATE_ROLE));
        CreateCharacterUI create = Opened<CreateCharacterUI>(DefineMainMenu.CREATE_ROLE);
        create.transform.Find("name_bg").GetComponent<UIInput>().value = "Ayla";
        Click(create, "start_game_btn");

        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 0) &&
            ShownLabels(SteinModuleManager.GetInstance().GetOpennedUi(1000, 0).gameObject).Contains("The name is taken."));
        Assert.True(IsOpen(DefineMainMenu.CREATE_ROLE));
        Assert.False(GameMainRoleEnterManager.GetInstance().IsJoinStateInGame());
        Assert.Equal(0, ClientUserData.CurUser.roleId);
        Assert.Empty(GameMainRoleEnterManager.GetInstance().userRoleList);
    }

    // The game server refuses a token it did not hand out (type 2): the client drops the connection,
    // tells the player in a dialog and opens no role screen.
    [Fact]
    public void ARefusedTokenDropsTheConnectionAndOpensNoRoleScreen()
    {
        LoginUI login = PreloadFinished();
        ClientUserData.CurUser.authToken = "expired";
        Click(login, "PlayButton");
        FramesUntil(() => SteinModuleManager.GetInstance().IsOpen(1000, 1) && !GameServerHelper.GetInstance().Connected);
        Assert.Null(GameServerHelper.GetInstance().LoginResp);
        Assert.False(IsOpen(DefineMainMenu.CREATE_ROLE) || IsOpen(DefineMainMenu.SELECT_ROLE));
    }
}
