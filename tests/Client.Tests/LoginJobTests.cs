using System;
using System.Collections.Generic;
using System.Threading;
using Albenor.Commons.Network;
using GameServer;
using UnityEngine;
using Xunit;
using static XBModuleDefine;

[Collection("Client")]
public class LoginJobTests
{
    public LoginJobTests(ClientStartFixture client)
    {
    }

    static void FramesUntil(Func<bool> done, int seconds = 10)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (!done())
        {
            Assert.True(DateTime.UtcNow < end, "timed out");
            PlayerLoopRunner.Frame();
            Thread.Sleep(2);
        }
    }

    static bool IsOpen(int ui)
    {
        return SteinModuleManager.GetInstance().IsOpen(DefineMainMenu.MODULE_ID, ui);
    }

    static T Opened<T>(int ui) where T : ASteinUIBase
    {
        return (T)SteinModuleManager.GetInstance().GetOpennedUi(DefineMainMenu.MODULE_ID, ui);
    }

    static void Click(ASteinUIBase ui, string path)
    {
        ui.transform.Find(path).gameObject.SendMessage("OnClick");
    }

    // What the login scene's load leaves in the main menu state before it ends (OnSceneLoadEvent,
    // Load4ActorModel): the showcase cameras keyed by their parent's name and the six line-up models.
    // The scene is art and is not shipped.
    static void LoginSceneLoaded()
    {
        SClientStateMainMenu menu = SClientStateMainMenu.GetInstance();
        if (menu.m_pSceneCameraList.ContainsKey("Camera5"))
            return;
        Transform info = new GameObject("8888_chuangjian_info").transform;
        // Kept through the empty scene that the stand-in loads in the login scene's place.
        UnityEngine.Object.DontDestroyOnLoad(info.gameObject);
        Transform cameras = new GameObject("Cameras").transform;
        cameras.parent = info;
        Transform holder = new GameObject("Camera5").transform;
        holder.parent = cameras;
        GameObject camera = new GameObject("Camera");
        camera.transform.parent = holder;
        menu.m_pSceneCameraList.Add("Camera5", camera.AddComponent<Camera>());
        while (menu.m_pRoleModes.Count < 6)
        {
            Model model = new Model();
            model.transform.parent = info;
            menu.m_pRoleModes.Add(model);
        }
    }

    // The login scene's load ends by calling the main menu module's OP_PRELOAD_FINISH
    // (SClientStateMainMenu.OnActorModelLoadReady); the test joins the job at that same command.
    static LoginUI PreloadFinished()
    {
        LoginSceneLoaded();
        SteinModuleManager.GetInstance().CallModule(DefineMainMenu.MODULE_ID, DefineMainMenu.OP_PRELOAD_FINISH, null);
        FramesUntil(() => IsOpen(DefineMainMenu.UI_LOGIN));
        return Opened<LoginUI>(DefineMainMenu.UI_LOGIN);
    }

    // The whole job: the SDK's quick login opens the account form and logs in at the gateway (a token
    // and the server list), the form's play button connects to the listed server with the login in the
    // handshake, no roles opens the create form, whose create button sends C0103; the created role is
    // entered at once (C0104) and its answer leaves the login screens for the role's map.
    [Fact]
    public void LoginCreatesARoleAndEntersItsMap()
    {
        // The gateway address the client reads (application.android.properties.txt) is 127.0.0.1:8600.
        GameServerStandIn server = new GameServerStandIn();
        server.Start(GameServerStandIn.DefaultPort);
        try
        {
            ClientUserData.CurUser.authToken = null;
            LoginUI login = PreloadFinished();
            FramesUntil(() => !string.IsNullOrEmpty(ClientUserData.CurUser.authToken));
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
            Assert.Null(SteinModuleManager.GetInstance().GetModule(DefineMainMenu.MODULE_ID));
        }
        finally
        {
            GameServerHelper.GetInstance().Disconect();
            server.Stop();
        }
    }
}
