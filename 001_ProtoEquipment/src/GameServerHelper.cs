using System;
using System.Collections.Generic;
using System.Diagnostics;
using Albenor.Commons.Network;
using ProtoBase;
using ProtoLogin;
using UnityEngine;

/// <summary>
/// 游戏服务器连接. One DefaultConnector for the whole game: Startup creates it, the GameMain*Manager
/// handlers subscribe to Connector.MessageReceived, and the login request goes out in the connect
/// handshake, whose reply is kept in LoginResp for GameMainRoleEnterManager.
/// </summary>
public class GameServerHelper
{
    private static GameServerHelper _instance;

    // A send with the same command and bytes as the previous one within this window is dropped.
    private const long PRE_MSG_INTERVAL = 300;

    private IConnector mConnector;
    private object mLoginResp;
    private int mPingTime;
    private long mPingSendTick = -1;
    private readonly Stopwatch mClock = Stopwatch.StartNew();

    private int mPreMsgId;
    private byte[] mPreMsgBuffer;
    private long mPreMsgTick;

    // Messages handed back by PutMessage, by command number, reused by GetMessage.
    private readonly Dictionary<int, Stack<Notification>> mMessagePool = new Dictionary<int, Stack<Notification>>();

    private GameServerHelper()
    {
    }

    public static GameServerHelper GetInstance()
    {
        if (_instance == null)
            _instance = new GameServerHelper();
        return _instance;
    }

    public IConnector Connector
    {
        get { return mConnector; }
    }

    public bool Connected
    {
        get { return mConnector != null && mConnector.Connected; }
    }

    /// <summary>
    /// The handshake's reply: a C0101_UserLoginRespMessage, or a C0102_UserLoginLimiterInfoRespMessage
    /// while the server queues the login.
    /// </summary>
    public object LoginResp
    {
        get { return mLoginResp; }
    }

    /// <summary>
    /// Milliseconds between the last heartbeat and its clock reply.
    /// </summary>
    public int PingTime
    {
        get { return mPingTime; }
    }

    /// <summary>
    /// Creates the connector once; a second call keeps the first, so the handlers subscribe to one
    /// connector.
    /// </summary>
    public void Startup()
    {
        if (mConnector != null)
            return;

        mConnector = DefaultConnector.Create();
        mConnector.AutoReconnect = false;
        mConnector.LogLevel = Level.Error;
        mConnector.Decoder = new ProtobufMessageDecoder();
        mConnector.Encoder = new ProtobufMessageEncoder();
        mConnector.HeartbeatInterval = 15000;
        mConnector.Timeout = 12000;
        mConnector.Handshake += OnHandshake;
        mConnector.Heartbeat += OnHeartbeat;
        // Subscribed before the managers, so it sees the clock reply before GameMainManager marks it used.
        mConnector.MessageReceived += OnMessageReceived;
    }

    public void Terminate()
    {
        if (mConnector == null)
            return;
        mConnector.Handshake -= OnHandshake;
        mConnector.Heartbeat -= OnHeartbeat;
        mConnector.MessageReceived -= OnMessageReceived;
        mConnector.Shutdown();
        mConnector = null;
        mLoginResp = null;
    }

    public void Disconect()
    {
        mLoginResp = null;
        ResetPreMsg();
        if (mConnector != null)
            mConnector.Disconnect();
    }

    public Notification GetMessage(int commandId)
    {
        lock (mMessagePool)
        {
            Stack<Notification> pool;
            if (mMessagePool.TryGetValue(commandId, out pool) && pool.Count > 0)
            {
                Notification message = pool.Pop();
                message.Buffer = null;
                return message;
            }
        }
        return new Notification(commandId);
    }

    /// <summary>
    /// Takes back a message that was filled but not sent, for GetMessage to hand out again.
    /// </summary>
    public void PutMessage(Notification message)
    {
        if (message == null)
            return;
        lock (mMessagePool)
        {
            Stack<Notification> pool;
            if (!mMessagePool.TryGetValue(message.CommandId, out pool))
            {
                pool = new Stack<Notification>();
                mMessagePool[message.CommandId] = pool;
            }
            pool.Push(message);
        }
    }

    public Request GetRequest(int commandId)
    {
        return new Request(commandId);
    }

    /// <summary>
    /// Drops a repeat of the previous message (same command and bytes within PRE_MSG_INTERVAL ms),
    /// such as a second click on the same button; ResetPreMsg lets the next one through.
    /// </summary>
    public void SendMessage(Notification message)
    {
        if (message == null || mConnector == null)
            return;

        long now = mClock.ElapsedMilliseconds;
        if (mPreMsgBuffer != null && message.CommandId == mPreMsgId && now - mPreMsgTick < PRE_MSG_INTERVAL
            && SameBytes(message.Buffer, mPreMsgBuffer))
        {
            return;
        }
        mPreMsgId = message.CommandId;
        mPreMsgBuffer = message.Buffer ?? new byte[0];
        mPreMsgTick = now;

        mConnector.Send(message);
    }

    public void ResetPreMsg()
    {
        mPreMsgBuffer = null;
        mPreMsgTick = 0;
    }

    static bool SameBytes(byte[] a, byte[] b)
    {
        a = a ?? new byte[0];
        if (a.Length != b.Length)
            return false;
        for (int i = 0; i < a.Length; i++)
        {
            if (a[i] != b[i])
                return false;
        }
        return true;
    }

    /// <summary>
    /// Runs on the connecting thread: the login request is written straight to the channel and its
    /// reply read before the connection counts as established.
    /// </summary>
    private void OnHandshake(IConnector connector, IChannel channel)
    {
        C0101_UserLoginReqMessage req = new C0101_UserLoginReqMessage();
        ClientUserData user = ClientUserData.CurUser;
        req.tokenId = user.authToken;
        req.serverId = user.serverId;
        req.channelId = ServerInfoHelper.CHANNEL_ID;
        req.langType = GameLangDataForm.sServerLanguages[Math.Max(0, GameLangDataForm.sCurLanguageIndex)];
        req.language = GameLangDataForm.sCurLanguage;
        req.ua = SystemInfo.deviceModel;
        req.deviceID = SystemInfo.deviceUniqueIdentifier;

        Notification login = new Notification(101);
        login.SetData(req);
        mLoginResp = null;
        channel.Write(login);
        channel.Flush();

        IMessage reply = channel.Read();
        if (Math.Abs(reply.CommandId) == 102)
        {
            mLoginResp = reply.GetData<C0102_UserLoginLimiterInfoRespMessage>();
        }
        else
        {
            C0101_UserLoginRespMessage resp = reply.GetData<C0101_UserLoginRespMessage>();
            if (resp.heartbeatSecond > 0)
                connector.HeartbeatInterval = resp.heartbeatSecond * 1000;
            mLoginResp = resp;
        }
    }

    /// <summary>
    /// The heartbeat is a clock sync request; its reply gives PingTime.
    /// </summary>
    private void OnHeartbeat(IConnector connector)
    {
        // reqClock stays 0, so the reply updates the server time and keeps ClockManager's delay.
        C0002_ClockReqMessage req = new C0002_ClockReqMessage();
        Notification message = new Notification(2);
        message.SetData(req);
        mPingSendTick = mClock.ElapsedMilliseconds;
        connector.Send(message);
    }

    /// <summary>
    /// Only reads the clock reply's arrival; it leaves every notification unused for the managers.
    /// </summary>
    private void OnMessageReceived(IConnector connector, Notification notification)
    {
        if (-notification.CommandId == (int)ProtoBase.ProtoBase.C0002_ClockResp && mPingSendTick >= 0)
        {
            mPingTime = (int)(mClock.ElapsedMilliseconds - mPingSendTick);
            mPingSendTick = -1;
        }
    }
}
