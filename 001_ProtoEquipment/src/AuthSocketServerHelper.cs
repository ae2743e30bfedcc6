/*
 * Talks to the auth gateway over a fresh secure connection for each request, using
 * protobuf-encoded messages. Login and SendAnnouncement each start a coroutine that configures a
 * new connector, tries gateway addresses in turn until one connects, and sends a single request.
 * The connector is then disconnected and shut down in the reply callback. Login results reach
 * subscribers through OnHttpLoginResult and also fill in the current user's ids and the server
 * list. Announcement results go out through InvokeAnnouncementResultEvent. State-change handlers
 * catch connections that fail or are never established.
 */
using ProtoGateWay;
using SimpleJson;
using Albenor.Commons;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Telvorio.Protocols.Outgoing;

public delegate void AnnouncementResultDele(object AnnoucementCmd);

/// <summary>
/// 单线路Socket
/// </summary>
public class AuthSocketServerHelper
{
    private static AuthSocketServerHelper _instance;
    /// <summary>
    /// Holds the connector from the latest Login or SendAnnouncement call, and each call replaces
    /// it. DoLogin copies it into a local that its callback uses, while DoSendAnnouncement's
    /// callback reads this field itself.
    /// </summary>
    Albenor.Commons.Network.IConnector mConnector = null;

    private AuthSocketServerHelper()
    {
    }

    public static AuthSocketServerHelper GetInstance()
    {
        if (_instance == null)
            _instance = new AuthSocketServerHelper();
        return _instance;
    }

    #region 登陆事件
    public event HttpLoginResultDele OnHttpLoginResult;
    protected void InvokeOnLoginResultEvent(bool success, string message)
    {
        if (OnHttpLoginResult != null)
        {
            OnHttpLoginResult(success, ClientUserData.CurUser, message);
        }

        //登录大厅播放背景音乐
        SimpleBgmManager.GetInstance().CrossFade(50);
    }
    #endregion

    #region 登陆游戏服务器
    public void Login()
    {
        Executors.RunOnCoroutineNoReturn(this.DoLogin());
    }

    /// <summary>
    /// Connects, sends request 5212 built from the current user's credentials, and handles the
    /// reply in a callback. Each outcome unsubscribes the state handler, disconnects, shuts the
    /// connector down and raises the login event.
    /// </summary>
    private IEnumerator DoLogin()
    {
        AlertHelper.LoadingShow(10.0f);
        mConnector = DefaultConnector.Create();
        mConnector.AutoReconnect = false;
        // Log level is Warn for the Google SDK type and Error for every other type.
        mConnector.LogLevel = SDKConnecterRoot.SDKType == GameOperatorType.Google ? Albenor.Commons.Network.Level.Warn :Albenor.Commons.Network.Level.Error;
        mConnector.Secure(true, "gateway.example", null);
        mConnector.Decoder = new ProtobufMessageDecoder();
        mConnector.Encoder = new ProtobufMessageEncoder();
        // Removing before adding keeps the handler subscribed only once.
        mConnector.StateChanged -= this.OnLoginStateChanged;
        mConnector.StateChanged += this.OnLoginStateChanged;
        mConnector.HeartbeatInterval = 15000;/*在此设置心跳包发送时间，避免在弱网环境下断开连接*/
        mConnector.Timeout = 12000;
        IConnector loginConnector = mConnector;

        // Makes at most as many attempts as there are gateway URLs. Each attempt reads the current
        // GATEWAY_URL and splits it at ':' into host and port, so the value must be host:port with
        // a numeric port. For example, "host:8000" gives host "host" and port 8000. A failed
        // connect advances to the next address.
        int count = ServerInfoHelper.GetInstance().GetGatewayUrls().Length;
        bool connected = false;
        for (int i = 0; i < count; i++)
        {
            string[] url = Regex.Split(ServerInfoHelper.GetInstance().GATEWAY_URL, ":", RegexOptions.IgnorePatternWhitespace);
            string Ip = url[0];
            int port = int.Parse(url[1]);

            Albenor.Commons.Asynchronous.IAsyncResult connResult = loginConnector.Connect(url[0], port, 16000);
            yield return connResult.WaitForDone();

            // The loader shown at the start closes after the first attempt, whether that attempt
            // connected or not.
            AlertHelper.LoadingClose();
            if (connResult.Exception != null)
            {
                ServerInfoHelper.GetInstance().NextAddressIndex();
                continue;
            }
            connected = true;
            break;
        }

        if (connected)
        {
            //prepare request
            C5212_UserLoginSafeReqMessage message = new C5212_UserLoginSafeReqMessage();
            message.passportId = ClientUserData.CurUser.userName;
            message.passwd = ClientUserData.CurUser.sdkToken;
            message.langType = GameLangDataForm.sServerLanguages[GameLangDataForm.sCurLanguageIndex];

            message.appId = 13;//客户端类型 设置为13 android 设置为14 ios 设置为15 公众平台 
            message.osType = 2;
            Configuration config = Configuration.GetGlobalConfiguration();
            // firstLogin is 1 when the per-openID FirstStart_ flag is missing or true. This method
            // only reads the flag.
            if (config.GetBool("FirstStart_" + ClientUserData.CurUser.openID, true))
                message.firstLogin = 1;
            else
                message.firstLogin = 0;

            string strNoSpaceMD5 = SystemInfo.deviceModel;

            // The device model is sent after passing through ReplaceNonvisibleCharacters.
            message.ua = StringUtil.ReplaceNonvisibleCharacters(strNoSpaceMD5);
            message.phone = string.Empty;
            message.channelId = ServerInfoHelper.CHANNEL_ID;
            message.resType = string.Empty;
            message.ip = 0;
            message.connectType = "0";
            message.imei = string.Empty;
            // The code version and resource version are sent as the major and minor parts of the
            // current resource version.
            message.codeVersion = SteinResourceManager.GetInstance().CurrVersion.Major.ToString();
            message.resVersion = SteinResourceManager.GetInstance().CurrVersion.Minor.ToString();
            message.subChannelId = string.Empty;
            message.timestamp = SteinTime.TimeStampInt;
            message.sign = string.Empty;

            // cooperationMode is 1 only for the Tencent SDK type.
            message.cooperationMode = SDKConnecterRoot.SDKType == GameOperatorType.Tencent ? 1 :0;
            message.versionToken = ServerInfoHelper.updaterVersionTocken;

            Request req = GameServerHelper.GetInstance().GetRequest(5212);
            req.SetData(message);

            // The callback tears the connector down before it looks at the result, so each
            // connection serves exactly one request.
            loginConnector.Request(req).Callbackable().OnCallback((ar) =>
            {
                AlertHelper.LoadingClose();
                loginConnector.StateChanged -= this.OnLoginStateChanged;
                loginConnector.Disconnect();
                loginConnector.Shutdown();
                Debug.LogWarning("logincallback!");
                if (ar.Exception != null)
                {
                    InvokeOnLoginResultEvent(false, ManualLangCommon.GetString(1000583));

                }
                else
                {
                    C5211_UserLoginRespMessage response = ar.Result.GetData<C5211_UserLoginRespMessage>();
                    // Status 1 means success. The user gets id, token, type and real-name flag,
                    // and the server list is filled from the response areas. For Tencent it is
                    // filled instead from the Dolphine directory tree, plus the friend list from
                    // the response.
                    if (response.status == 1)
                    {
                        ClientUserData.CurUser.userId = response.userId;
                        ClientUserData.CurUser.authToken = response.tokenId;
                        ClientUserData.CurUser.userType = (ClientUserData.UserType)response.userType;
                        ClientUserData.CurUser.showTrueName = response.txRealNamePop;

                        //自建渠道登陆返回服务器列表
                        //没有腾讯平台是走这个流程
                        if (SDKConnecterRoot.SDKType != GameOperatorType.Tencent)
                        {
                            ServerInfoHelper.GetInstance().RefreshServerAreas(response.areas);
                        }
                        else
                        {
                            ServerInfoHelper.GetInstance().RefreshServer(DolphineManager.TDRTreeInfo.NodeList);
                            ServerInfoHelper.GetInstance().RefreshServerSDKFriend(response.playFriends);
                        }

                        InvokeOnLoginResultEvent(true, string.Empty);
                    }
                    else
                    {
                        InvokeOnLoginResultEvent(false, response.info);
                    }

                }
            });


        }
        else
        {
            // No address connected after all the attempts. The connector is torn down and failure
            // is reported with the same localized string used for a request error.
            AlertHelper.LoadingClose();
            loginConnector.StateChanged -= this.OnLoginStateChanged;
            loginConnector.Disconnect();
            loginConnector.Shutdown();

            InvokeOnLoginResultEvent(false, ManualLangCommon.GetString(1000583));
        }
    }

    /// <summary>
    /// On Unestablished or ConnectionFailed, the teardown and the failure event are posted through
    /// Executors.RunOnMainThread. Any other state is ignored.
    /// </summary>
    void OnLoginStateChanged(IConnector connector, Albenor.Commons.Network.State state)
    {
        if (state == Albenor.Commons.Network.State.Unestablished || state == Albenor.Commons.Network.State.ConnectionFailed)
        {
            Executors.RunOnMainThread(() =>
            {
                AlertHelper.LoadingClose();
                connector.StateChanged -= this.OnLoginStateChanged;
                connector.Disconnect();
                connector.Shutdown();
                InvokeOnLoginResultEvent(false, ManualLangCommon.GetString(1000583));

                Debug.LogFormat("OnLoginStateChanged:{0}", state);
            });


        }
    }

    public void OnLoginResult(MGGatewayLogin loginCmd)
    {
        if (loginCmd.IsSuccess)
            InvokeOnLoginResultEvent(loginCmd.IsSuccess, string.Empty);
        else
            InvokeOnLoginResultEvent(loginCmd.IsSuccess, loginCmd.Info);
    }
    #endregion

    #region 请求公告
    public event AnnouncementResultDele InvokeAnnouncementResultEvent;
    /// <summary>
    /// Does nothing while SDKConnecterRoot.sChecking is true. For the Tencent SDK type, notices
    /// come from the MSDK notice data and are passed on only when the list is non-empty. Every
    /// other type makes a gateway request.
    /// </summary>
    public void SendAnnouncement()
    {
        if (SDKConnecterRoot.sChecking == true)
            return;
        if (SDKConnecterRoot.SDKType == GameOperatorType.Tencent)
        {
            List<Msdk.NoticeInfo> noticeList = Msdk.WGPlatform.Instance.WGGetNoticeData("2");
            if (noticeList != null && noticeList.Count > 0)
            {
                OnAnnouncemenuResult(noticeList);
            }
        }
        else
        {
            Executors.RunOnCoroutineNoReturn(this.DoSendAnnouncement());
        }
    }

    /// <summary>
    /// Runs the same connect loop as DoLogin but sends request 6101. Failures are shown as a text
    /// alert instead of being raised as an event.
    /// </summary>
    private IEnumerator DoSendAnnouncement()
    {
        AlertHelper.LoadingShow(10.0f);
        mConnector = DefaultConnector.Create();
        mConnector.AutoReconnect = false;
        mConnector.LogLevel = SDKConnecterRoot.SDKType == GameOperatorType.Google ? Albenor.Commons.Network.Level.Warn : Albenor.Commons.Network.Level.Error;
        mConnector.Secure(true, "gateway.example", null);
        mConnector.Decoder = new ProtobufMessageDecoder();
        mConnector.Encoder = new ProtobufMessageEncoder();
        mConnector.StateChanged -= this.OnAnnouncemenuStateChanged;
        mConnector.StateChanged += this.OnAnnouncemenuStateChanged;
        mConnector.HeartbeatInterval = 15000;/*在此设置心跳包发送时间，避免在弱网环境下断开连接*/
        mConnector.Timeout = 12000;

        int count = ServerInfoHelper.GetInstance().GetGatewayUrls().Length;
        bool connected = false;
        for (int i = 0; i < count; i++)
        {
            string[] url = Regex.Split(ServerInfoHelper.GetInstance().GATEWAY_URL, ":", RegexOptions.IgnorePatternWhitespace);
            string Ip = url[0];
            int port = int.Parse(url[1]);

            Albenor.Commons.Asynchronous.IAsyncResult connResult = mConnector.Connect(url[0], port, 16000);
            yield return connResult.WaitForDone();

            AlertHelper.LoadingClose();
            if (connResult.Exception != null)
            {
                ServerInfoHelper.GetInstance().NextAddressIndex();
                continue;
            }
            connected = true;
            break;
        }

        if (connected)
        {
            //prepare request
            C6101_GalaxyNoticeGetReqMessage message = new C6101_GalaxyNoticeGetReqMessage();
            message.appId = 13;
            message.channelId = ServerInfoHelper.CHANNEL_ID;

            Request req = GameServerHelper.GetInstance().GetRequest(6101);
            req.SetData(message);

            mConnector.Request(req).Callbackable().OnCallback((ar) =>
            {
                // The try block keeps an exception from the teardown or from a subscriber inside
                // the callback, where it is only logged.
                try
                {
                    AlertHelper.LoadingClose();
                    mConnector.StateChanged -= this.OnAnnouncemenuStateChanged;
                    mConnector.Disconnect();
                    mConnector.Shutdown();
                    if (ar.Exception != null)
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(1000583), 3.0f);
                    }
                    else
                    {
                        C6101_GalaxyNoticeGetRespMessage response = ar.Result.GetData<C6101_GalaxyNoticeGetRespMessage>();
                        // A non-zero state passes the whole response to subscribers. State 0 only
                        // shows msg, and only when msg is non-empty.
                        if (response.state != 0)
                        {
                            OnAnnouncemenuResult(response);
                        }
                        else if (!string.IsNullOrEmpty(response.msg))
                        {
                            AlertHelper.Text(response.msg, 3.0f);
                        }
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            });
        }
        else
        {
            AlertHelper.LoadingClose();
            mConnector.StateChanged -= this.OnAnnouncemenuStateChanged;
            AlertHelper.Text(ManualLangCommon.GetString(1000583), 3.0f);
            mConnector.Disconnect();
            mConnector.Shutdown();
        }
    }

    /// <summary>
    /// Unlike OnLoginStateChanged, only closing the loader goes through RunOnMainThread.
    /// Unsubscribing, disconnecting and shutdown run on the calling thread, and no result is
    /// reported. Every state change is logged.
    /// </summary>
    private void OnAnnouncemenuStateChanged(IConnector connector, Albenor.Commons.Network.State state)
    {
        if (state == Albenor.Commons.Network.State.Unestablished || state == Albenor.Commons.Network.State.ConnectionFailed)
        {
            Executors.RunOnMainThread(() =>
            {
                AlertHelper.LoadingClose();
            });

            connector.StateChanged -= this.OnAnnouncemenuStateChanged;
            connector.Disconnect();
            connector.Shutdown();
        }

        Debug.LogFormat("OnAnnouncemenuStateChanged:{0}", state);
    }

    /// <summary>
    /// Subscribers to this class receive either a List&lt;Msdk.NoticeInfo&gt; or a
    /// C6101_GalaxyNoticeGetRespMessage, so they must check the type.
    /// </summary>
    public void OnAnnouncemenuResult(object AnnoucementCmd)
    {
        if (InvokeAnnouncementResultEvent != null)
            InvokeAnnouncementResultEvent(AnnoucementCmd);
    }
    #endregion
}
