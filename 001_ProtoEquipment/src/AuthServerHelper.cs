/*
 * Drives request/response exchanges with the auth gateway over one HTTP-style network, tracking
 * one request at a time. Login and SendAnnouncement each pick a singleton command object, point
 * the network at the URL that command builds from the current gateway address, and send the
 * command's signed form body. OnMessage hands the reply text back to that command, whose callback
 * reports through OnLoginResult or OnAnnouncemenuResult to the subscribed events. FrameUpdate
 * watches the tracked message to show a loading indicator, to move to the next gateway address on
 * error, and to offer a reconnect alert when the message quits. Startup must run before
 * GetMessage, SendMessage or SendNoRcvMessage; otherwise they log an error and do nothing.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;
using Telvorio.Protocols.Outgoing;

/// <summary>
/// 多线路Socket
/// </summary>
public class AuthServerHelper : IMessageListener, IHFUpdateListener, IUpdateListener
{
    private static AuthServerHelper _instance;
    /// <summary>
    /// The command whose reply is awaited. Login and SendAnnouncement replace it, and the retry
    /// paths reuse it to rebuild the same request.
    /// </summary>
    private NORDEVEXGatewayCmdBase mCurCmd;
    /// <summary>
    /// Messages sent through SendNoRcvMessage. OnMessage drops their replies instead of routing
    /// them to mCurCmd.
    /// </summary>
    private List<MessageBase> mNoRcvMsgList = new List<MessageBase>();

    private AuthServerHelper()
    {
    }
    public static AuthServerHelper GetInstance()
    {
        if (_instance == null)
            _instance = new AuthServerHelper();
        return _instance;
    }

    /// <summary>
    /// Subscribes this instance to the auth network as message listener and event handler, then
    /// registers it for per-frame updates. Terminate undoes these registrations and drops the
    /// network reference, after which every send logs NOT INITED.
    /// </summary>
    public void Startup()
    {
        AutherMessageType = NetworkType.AUTH_NETWORK;
        _authNetwork = NetworkConfig.GetNetwork(AutherMessageType);
        _authNetwork.OnNetworkEvent += HandleOnNetworkEvent;
        _authNetwork.AddMessageListener(this);
        _authNetwork.Startup(null);
        SDevidedUpdater.AddUpdateListener(this);
        _inited = true;
    }
    public void Terminate()
    {
        SDevidedUpdater.RemoveUpdateListener(this);
        ServerInfoHelper.GetInstance().ReleaseServerList();
        _authNetwork.Terminate();
        _authNetwork.RemoveMessageListener(this);
        _authNetwork.OnNetworkEvent -= HandleOnNetworkEvent;
        _authNetwork = null;
        _inited = false;
    }

    /// <summary>
    /// Only the tracked message is processed, and it is cleared and the loader closed before its
    /// content is parsed. Any other message is removed from the no-reply list if present and
    /// reported as handled by returning true. If the command's callback throws, the gateway address
    /// advances and the same command is rebuilt and resent, and the method returns false.
    /// </summary>
    public bool OnMessage(MessageBase message)
    {
        if (ReferenceEquals(message, _curMessage))
        {
            _curMessage = null;
            AlertHelper.LoadingClose();
            _curMsgState = MessageState.Unknown;
        }
        else
        {
            if (mNoRcvMsgList.Contains(message))
                mNoRcvMsgList.Remove(message);
            return true;
        }

        if (mCurCmd == null)
            return false;

        SimpleWWWMessage wwwMessage = message as SimpleWWWMessage;
        if (wwwMessage == null)
            return false;

        try
        {
            mCurCmd.HandleCallback(wwwMessage.ReadContent());
        }
        catch(System.Exception e)
        {
            Debug.LogError("OnMessage " + e);
            ServerInfoHelper.GetInstance().NextAddressIndex();
            // _curMessage was cleared above, so SendMessage accepts this resend as the new tracked
            // message.
            this._authNetwork.Connect(mCurCmd.GetUrl(ServerInfoHelper.GetInstance().GATEWAY_URL));

            SimpleWWWMessage reMsg = this.mNetwork.GetMessage();
            reMsg.SetContent(mCurCmd.ToString());
            reMsg.SetHeaders("Accept-Language", GameLangDataForm.sLanguagesIndex[GameLangDataForm.sCurLanguageIndex]);
            SendMessage(reMsg);

            return false;
        }

        return true;
    }
    public void FrameUpdate(float delta)
    {
        if (_curMessage == null)
            return;

        // A failed request is resent unchanged after switching to the next gateway address. It
        // stays tracked and is checked again on the next frame.
        if (_curMessage is SimpleWWWMessage && (_curMessage as SimpleWWWMessage).Error)
        {
            ServerInfoHelper.GetInstance().NextAddressIndex();
            this._authNetwork.Connect(mCurCmd.GetUrl(ServerInfoHelper.GetInstance().GATEWAY_URL));
            this._authNetwork.SendMessage(this._curMessage);

            return;
        }

        // _curMsgState mirrors the message state so that each transition drives the UI only once.
        // Unknown to Processing shows the loader, and Processing to Quit closes it and shows the
        // reconnect alert.
        if (_curMessage.State == MessageState.Processing && _curMsgState == MessageState.Unknown)
        {
            _curMsgState = MessageState.Processing;
            AlertHelper.LoadingShow(10.0f);
        }
        if (_curMessage.State == MessageState.Quit && _curMsgState == MessageState.Processing)
        {
            _curMsgState = MessageState.Quit;
            AlertHelper.LoadingClose();

            AlertHelper.InitAlert(null);
            AlertHelper.SetAlertContent("BadNetwork");
            AlertHelper.SetAlertButtonPositive("Reconnect", OnAlertReconnect, 0f);
            AlertHelper.ShowAlert();
            // The message is recycled and untracked, so the next SendMessage is not refused as
            // unfinished.
            _authNetwork.RecycleMessage(_curMessage);
            _curMessage = null;
        }
    }
    /// <summary>
    /// Rebuilds and resends whichever command was set last, against the current gateway address.
    /// </summary>
    private void OnAlertReconnect(object data)
    {
        this._authNetwork.Connect(mCurCmd.GetUrl(ServerInfoHelper.GetInstance().GATEWAY_URL));

        SimpleWWWMessage reMsg = this.mNetwork.GetMessage();
        reMsg.SetContent(mCurCmd.ToString());
        reMsg.SetHeaders("Accept-Language", GameLangDataForm.sLanguagesIndex[GameLangDataForm.sCurLanguageIndex]);
        this.SendMessage(reMsg);
    }
    void HandleOnNetworkEvent(NetworkEventType eventType, string message)
    {
        SLog.Warnning(this, "Unhandled event[" + eventType + "]");
    }

    public MessageBase GetMessage(short commandId)
    {
        if (_inited)
            return this._authNetwork.GetMessage(commandId);

        SLog.Error(this, "NOT INITED");
        return null;
    }
    public void SendMessage(MessageBase message)
    {
        if (_inited)
        {
            // Only one tracked message may be in flight. A second one is logged and not sent at
            // all.
            if (this._curMessage != null)
                SLog.Warnning(this, "last message is not finished\t");
            else
            {
                this._curMsgState = MessageState.Unknown;
                this._curMessage = message;
                this._authNetwork.SendMessage(message);
            }

            return;
        }

        SLog.Error(this, "NOT INITED");
    }
    public void SendNoRcvMessage(MessageBase message)
    {
        if (_inited)
        {
            // It is sent without becoming _curMessage, so it neither blocks SendMessage nor drives
            // the loading UI in FrameUpdate.
            mNoRcvMsgList.Add(message);
            this._authNetwork.SendMessage(message);

            return;
        }

        SLog.Error(this, "NOT INITED");
    }

    public event HttpLoginResultDele OnHttpLoginResult;
    /// <summary>
    /// Raises the login event with the current user, then cross-fades the background music whether
    /// or not the login succeeded or anyone is subscribed.
    /// </summary>
    protected void InvokeOnLoginResultEvent(bool success, string message)
    {
        if (OnHttpLoginResult != null)
            OnHttpLoginResult(success, ClientUserData.CurUser, message);

        //登录大厅播放背景音乐
        SimpleBgmManager.GetInstance().CrossFade(50);
    }

    #region 登陆游戏服务器
    public void Login()
    {
        mCurCmd = MGGatewayLogin.GetInstance();
        mCurCmd.Setup(this);
        this._authNetwork.Connect(mCurCmd.GetUrl(ServerInfoHelper.GetInstance().GATEWAY_URL));

        // The Accept-Language header takes the entry at the selected language index. mNetwork is
        // null unless the auth network is a SimpleWWWNetwork.
        SimpleWWWMessage reMsg = this.mNetwork.GetMessage();
        reMsg.SetContent(mCurCmd.ToString());
        reMsg.SetHeaders("Accept-Language", GameLangDataForm.sLanguagesIndex[GameLangDataForm.sCurLanguageIndex]);
        SendMessage(reMsg);        
    }

    public void OnLoginResult(MGGatewayLogin loginCmd)
    {
        // On success an empty message is passed; on failure the command's Info text is passed.
        if (loginCmd.IsSuccess)
            InvokeOnLoginResultEvent(loginCmd.IsSuccess, string.Empty);
        else
            InvokeOnLoginResultEvent(loginCmd.IsSuccess, loginCmd.Info);
    }
    #endregion

    #region 请求公告
    public event AnnouncementResultDele InvokeAnnouncementResultEvent;
    public void SendAnnouncement()
    {
        mCurCmd = MGGatewayAnnouncement.GetInstance();
        mCurCmd.Setup(this);
        this._authNetwork.Connect(mCurCmd.GetUrl(ServerInfoHelper.GetInstance().GATEWAY_URL));

        SimpleWWWMessage reMsg = this.mNetwork.GetMessage();
        reMsg.SetContent(mCurCmd.ToString());
        reMsg.SetHeaders("Accept-Language", GameLangDataForm.sLanguagesIndex[GameLangDataForm.sCurLanguageIndex]);
        SendMessage(reMsg);
    }

    public void OnAnnouncemenuResult(object AnnoucementCmd)
    {
        if (InvokeAnnouncementResultEvent != null)
            InvokeAnnouncementResultEvent(AnnoucementCmd);
    }
    #endregion
    #region IMessageListener 成员
    private bool _inited;
    private AbstractNetwork _authNetwork;
    private MessageBase _curMessage;
    private MessageState _curMsgState;
    private NetworkType AutherMessageType;
    #endregion
    /// <summary>
    /// A typed view of the auth network; it is null when the network is not a SimpleWWWNetwork.
    /// </summary>
    private SimpleWWWNetwork mNetwork
    {
        get { return _authNetwork as SimpleWWWNetwork; }
    }
}
