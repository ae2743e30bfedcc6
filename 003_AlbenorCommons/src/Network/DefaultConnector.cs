/*
 * Keeps one TCP connection, optionally wrapped in TLS, inside a hidden Unity object, and runs
 * three background loops that Init starts. The sender drains sendQueue and raises heartbeats when
 * idle. The receiver reads decoded messages, matches responses to pending requests by sequence
 * number, and queues notifications. The timeout loop fails cached requests whose deadline has
 * passed. Public calls such as Connect, Request and Send return an async result at once, and
 * completed results go to callbackQueue for Update to commit on the main thread, along with a
 * limited number of notifications per frame. The loops wait on syncLock while disconnected, and
 * every successful connect path wakes them with PulseAll.
 */
using Albenor.Commons;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Execution;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using UnityEngine;
using IAsyncResult = Albenor.Commons.Asynchronous.IAsyncResult;

namespace Albenor.Commons.Network
{
    /// <summary>
    /// 默认的连接器
    /// </summary>
    public class DefaultConnector : MonoBehaviour, IConnector
    {
        // 连接超时时间低于 1000 毫秒时，自动设置为 DEFAULT_TIMEOUT
        private const int DEFAULT_TIMEOUT = 5000;          // 默认超时时间

        // 读取,发送缓冲区大小
        public const int RECEIVE_BUFFER_SIZE = 8 * 1024;    // 读取缓冲区 byte
        /// <summary>
        /// Both sizes are applied to the TcpClient's socket buffers in DoConnect, giving 8 * 1024 =
        /// 8192 bytes each.
        /// </summary>
        public const int SEND_BUFFER_SIZE = 8 * 1024;       // 发送缓冲区 byte

        // 超时时间，读取服务器返回的消息最大超时时间
        private int timeout = DEFAULT_TIMEOUT;				// 接收超时时间 毫秒

        // 客户端连接
        private TcpClient client;							// TCP 客户端
        /// <summary>
        /// Set by Connect and reused unchanged by Reconnect, Resume and automatic reconnects,
        /// because each of them goes through DoConnect.
        /// </summary>
        private string hostname;							// 主机地址 IPv4
        private int port;									// 端口
        /// <summary>
        /// Connect replaces any value below 1000 with DEFAULT_TIMEOUT, so this 10000 default holds
        /// only until the first Connect. Reconnect uses it as the base for its growing retry
        /// timeout.
        /// </summary>
        private int connTimeout = 10000;					// 默认10后连接超时 (与对象 IConnection 中的 TIMEOUT 属于不同作用)

        /// <summary>
        /// The queue is also the monitor object: producers enqueue and PulseAll under its lock, and
        /// DoSend waits on it when empty. The heartbeat interval bounds that wait.
        /// </summary>
        private Queue<SendAsyncResult> sendQueue;           // 发送队列
        /// <summary>
        /// Filled from any thread with completed results. Only Update dequeues and commits them,
        /// which is how request callbacks end up on the Unity main thread.
        /// </summary>
        private Queue<IPromise> callbackQueue;              // 回调队列
        /// <summary>
        /// Filled by the receive loop and drained by Update in batches of at most
        /// receiveWindowSize.
        /// </summary>
        private Queue<Notification> receivedQueue;          // 接收队列
        /// <summary>
        /// DoSend adds an entry just before writing. Whichever of DoReceive (matching response),
        /// DoTimeout (expiry) or DoSend (write failure) removes the entry first is the one that
        /// completes it.
        /// </summary>
        private Dictionary<int, SendAsyncResult> cache;     // 序列号缓存(用于匹配Request & Response消息)
        /// <summary>
        /// Only Shutdown clears it. All three loops check it at the top of each pass, so they exit
        /// after their current wait or read returns.
        /// </summary>
        private bool run;                                   // 主运行开关
        /// <summary>
        /// Advanced only by GetSequence, which is called only from the DoSend thread.
        /// </summary>
        private int sequence;                               // 序列号(唯一标识每次请求的id)
        /// <summary>
        /// The three loops wait on this lock while disconnected or idle, and every successful
        /// connect path pulses it. Delayed pause, Resume and CompareExchangeState also serialize
        /// their state checks on it.
        /// </summary>
        private object syncLock = new object();             // 同步锁
        private bool autoReconnect;                         // 自动重连(断线情况下)

        // TSL加密通讯
        private bool secure;                                // 是否加密通讯
        private string serverName;                          // 服务器名称用于SSL加密的host
        private X509Certificate cert;                       // 证书

        /// <summary>
        /// A message is logged only when this level is at or below the message's level in Level's
        /// ordering. The Debug default in Init therefore lets through both the Debug and Warn
        /// messages in this class.
        /// </summary>
        private Level logLevel;                             // 日志级别
        /// <summary>
        /// Init sets 10000. DoSend uses it as the wait timeout on an empty queue and raises
        /// Heartbeat each time the wait elapses with nothing queued.
        /// </summary>
        private int heartbeatInterval;                      // 心跳时间间隔 心跳时间小于等于0表示不需要发送心跳消息
        /// <summary>
        /// Connected requires Established or WaitForPause here, so in any other state direct sends
        /// are refused even if the socket is still open.
        /// </summary>
        private State state;                                // 连接状态

        // 在主线程（Update方法）每次回调的消息队列中出列时进行读窗口计数(为了避免窗口消息阻塞过多影响主线程的执行）
        private int receiveWindowSize = 5;
        /// <summary>
        /// Reset at the start of each notification batch in Update. Null or already-used
        /// notifications also count against the window.
        /// </summary>
        private int currentCount;

        private IMessageEncoder encoder;                    // 消息编码器
        private IMessageDecoder decoder;                    // 消息解码
        /// <summary>
        /// Built in DoConnect around the stream with the current encoder and decoder, and set to
        /// null again by DoDisconnect. All reads and writes go through it.
        /// </summary>
        private IChannel channel;                           // 通信通道
        /// <summary>
        /// Holds the raw network stream even when CreateStream returns a TLS wrapper, and
        /// DoDisconnect closes it first.
        /// </summary>
        private Stream stream;                              // 数据流

        /// <summary>
        /// Pause(float) waits on it for its delay. Resume pulses it so a pending delayed pause
        /// wakes early and then sees the changed state.
        /// </summary>
        private object pauseLock = new object();            // 暂停同步锁

        /// <summary>
        /// Raised from Update on the main thread. Dispatch stops once a handler marks the
        /// notification as used.
        /// </summary>
        public event MessageHandler MessageReceived;                    // 消息接收事件处理
        /// <summary>
        /// Raised on a worker task for each notification. The same notification is also queued for
        /// Update, so its Used flag is what keeps the two events from both handling it.
        /// </summary>
        public event MessageHandler MessageReceivedInBackground;        // 独立线程中的消息接收事件处理
        /// <summary>
        /// Invoked in DoConnect after the channel exists and before it is flushed. Whatever the
        /// handler writes goes out before the connection reports Established.
        /// </summary>
        public event HandshakeHandler Handshake;                        // 握手事件处理
        /// <summary>
        /// Raised by ChangeState on whichever thread changes the state, often a background thread.
        /// </summary>
        public event StateChangedHandler StateChanged;                  // 连接状态发生改变
        /// <summary>
        /// Raised from the sender thread when an idle wait of HeartbeatInterval ms elapses.
        /// </summary>
        public event HeartbeatHandler Heartbeat;                        // 发送心跳消息

        /// <summary>
        /// 消息接收窗口（每次回调的消息队列中出列时进行读窗口计数)
        /// 注意：该窗口不是接收消息的窗口，接收消息的窗口不进行限制。
        /// 只在Update方法回调的消息队列中出列进行“滑动”计数限制，为了避免回调消息过多阻塞主线程的执行。
        /// </summary>
        public int ReceiveWindowSize
        {
            get { return receiveWindowSize; }
            // The value is not checked: zero or a negative value makes Update deliver no
            // notifications at all.
            set { receiveWindowSize = value; }
        }

        /// <summary>
        /// 请求超时时间 不能小于1秒
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
            set
            {
                // Also used as the socket write and send timeout, and as the default request
                // deadline. DoTimeout polls every timeout / 2 ms, for example 2500 ms at the 5000
                // default.
                if (value < 1000)
                {
                    throw new ArgumentException("超时时间不能小于 1000毫秒");
                }
                timeout = value;
            }
        }

        /// <summary>
        /// 创建一个连接器
        /// </summary>
        public static DefaultConnector Create()
        {
            // HideAndDontSave keeps the object out of the hierarchy and out of saved scenes.
            // DontDestroyOnLoad keeps it, and therefore Update and the background loops, alive
            // across scene loads.
            var go = new GameObject("Connector") { hideFlags = HideFlags.HideAndDontSave };

            DontDestroyOnLoad(go);
            DefaultConnector conn = go.AddComponent<DefaultConnector>();
            // Only this path calls Init. A component added any other way has null queues and no
            // background loops.
            conn.Init();

            return conn;
        }

        /// <summary>
        /// 静态构造函数中不启动 否则会出现异常
        /// </summary>
        private void Init()
        {
            // 初始化默认值
            run = true;
            autoReconnect = false;
            secure = false;
            cert = null;
            logLevel = Level.Debug;
            heartbeatInterval = 10000;
            state = State.Unestablished;

            sequence = 0;   //序列号重置为0

            // 队列初始化
            cache = new Dictionary<int, SendAsyncResult>();
            // The queues and cache must exist before the loops below start, because the loops lock
            // and read them straight away.
            sendQueue = new Queue<SendAsyncResult>();
            callbackQueue = new Queue<IPromise>();
            receivedQueue = new Queue<Notification>();

            // 编码、解码
            encoder = new DefaultMessageEncoder();
            decoder = new DefaultMessageDecoder();

            // 启动发送线程(发送请求，发送响应，发送通知，发送心跳)
            Executors.RunAsync(() =>
            {
                // Each loop runs until run is false. With no client, each one blocks on syncLock
                // until a connect path pulses it.
                DoSend();
            });

            // 轮询接收消息线程
            Executors.RunAsync(() =>
            {
                DoReceive();
            });

            // 启动超时检测线程
            Executors.RunAsync(() =>
            {
                // With an empty cache and the Unestablished state, this loop waits on syncLock
                // with no timeout, so it costs nothing until a connection is made.
                DoTimeout();
            });
        }

        /// <summary>
        /// 用于设置是否启用SSL加密 加密时需要端口与服务器加密指定的端口一致
        /// </summary>
        /// <param name="secure">是否加密 true is secure</param>
        /// <param name="serverName">服务器名称用于SSL加密的host</param>
        public void Secure(bool secure, string serverName, X509Certificate cert = null)
        {
            // Only takes effect at the next DoConnect, through CreateStream. A connection that is
            // already open keeps its current stream.
            this.secure = secure;
            this.serverName = serverName;
            this.cert = cert;
        }

        /// <summary>
        /// 验证 服务器的证书
        /// </summary>
        /// <returns><c>true</c>, if server certificate was valided, <c>false</c> otherwise.</returns>
        /// <param name="sender">Sender.</param>
        /// <param name="certificate">Certificate.</param>
        /// <param name="chain">Chain.</param>
        /// <param name="sslPolicyErrors">SSL policy errors.</param>
        protected bool ValidateServerCertificate(
         object sender,
         X509Certificate certificate,
         X509Chain chain,
         SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a certificate with no policy errors. Otherwise it accepts only when the
            // chain reports exactly one status, UntrustedRoot, and either chain errors are flagged
            // or the certificate is self-issued (Subject equals Issuer). For example, a
            // self-signed server certificate yields the single status UntrustedRoot plus
            // RemoteCertificateChainErrors, so it returns true. A chain with two problems returns
            // false.
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }
            else
            {
                // The name-mismatch flag is not checked on its own in this branch, so acceptance
                // depends only on the chain status and issuer test.
                if (chain.ChainStatus.Length == 1) // 自签名
                {
                    if (((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) > 0 || certificate.Subject == certificate.Issuer)
                        && chain.ChainStatus[0].Status == X509ChainStatusFlags.UntrustedRoot)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 创建流 TLS 加密
        /// </summary>
        protected Stream CreateStream(TcpClient client)
        {
            // The raw stream is stored in the field even when TLS wraps it below, so DoDisconnect
            // can still close the underlying connection.
            stream = client.GetStream();
            stream.WriteTimeout = timeout;

            if (!secure)
            {
                return stream;
            }
            else
            {
                // The TLS setup runs inside DoConnect's worker, so its time counts against the
                // connect timeout.
                TlsStream tls = new TlsStream(stream, false);
                tls.Connect(new ConnectTlsClient());
                return tls;
            }
        }

        /// <summary>
        /// 序号生成 循环递增
        /// </summary>
        protected int GetSequence()
        {
            // 重置
            if (sequence >= int.MaxValue)
            {
                // Values run from 1 to int.MaxValue and 0 is never returned. When sequence equals
                // int.MaxValue it is reset to 0 and the next increment returns 1.
                sequence = 0;
            }
            sequence++;
            return sequence;
        }

        // ############################属性和方法实现##############################

        /// <summary>
        /// 自动重连 如果已经启用 SSL加密 在重新连接时使用的加密方式也将会相同
        /// </summary>
        public bool AutoReconnect
        {
            get { return autoReconnect; }
            // Read by Request and Send when the state is Exception, by DoSend on each pass, and by
            // DoReceive after a read failure.
            set { autoReconnect = value; }
        }

        /// <summary>
        /// 获取是否以SSL加密
        /// </summary>
        public bool IsSecure
        {
            get { return secure; }
        }

        /// <summary>
        /// 日志级别
        /// </summary>
        public Level LogLevel
        {
            get { return logLevel; }
            set { logLevel = value; }
        }

        /// <summary>
        /// 心跳时间 小于等于0不发送
        /// </summary>
        public int HeartbeatInterval
        {
            get { return heartbeatInterval; }
            // DoSend reads it at each idle wait, so a change applies from the next wait. A value
            // of zero or less stops heartbeats.
            set { heartbeatInterval = value; }
        }

        /// <summary>
        /// 获取是否已经连接
        /// </summary>
        public bool Connected
        {
            // WaitForPause counts as connected so traffic keeps flowing during a delayed pause. A
            // closed or missing client makes this false whatever the state is.
            get { return null != client && client.Connected && (state.Equals(State.Established) || state.Equals(State.WaitForPause)); }
        }

        /// <summary>
        /// 获取连接器状态
        /// </summary>
        public State ConnectionState
        {
            get { return state; }
        }

        /// <summary>
        /// 设置消息解码器
        /// </summary>
        public IMessageDecoder Decoder
        {
            set
            {
                // Rejected while connected because the current channel was built with the old
                // decoder. A new decoder is used from the next DoConnect, including the one Resume
                // makes after Paused.
                if (null == value)
                {
                    throw new ArgumentNullException("解码器不能为空");
                }

                if (Connected)
                {
                    throw new Exception("请在连接前设置消息解码器");
                }
                decoder = value;
            }
            get { return decoder; }
        }

        /// <summary>
        /// 设置消息编码器
        /// </summary>
        public IMessageEncoder Encoder
        {
            // Follows the same rules as Decoder: a new encoder applies only to the channel built
            // by the next DoConnect.
            set
            {
                if (null == value)
                {
                    throw new ArgumentNullException("编码器不能为空");
                }
                if (Connected)
                {
                    throw new Exception("请在连接前设置消息编码器");
                }
                encoder = value;
            }
            get { return encoder; }
        }

        /// <summary>
        /// 更改连接状态
        /// </summary>
        /// <param name="state"></param>
        public void ChangeState(State state)
        {
            // The state is stored before any handler runs, so handlers that read ConnectionState
            // see the new value.
            this.state = state;
            if (null != StateChanged)
            {
                try
                {
                    // Each handler gets its own try, so one that throws does not keep the others
                    // from being told.
                    Delegate[] delegates = StateChanged.GetInvocationList();
                    foreach (var d in delegates)
                    {
                        try
                        {
                            ((StateChangedHandler)d)(this, state);
                        }
                        catch (Exception) { }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 建立连接
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="port"></param>
        /// <param name="timeout">连接超时 timeout</param>
        public IAsyncResult Connect(string hostname, int port, int timeout)
        {
            // The state is set before returning, so a Request or Send issued right after sees
            // Connecting and takes the deferred 100 ms path instead of failing.
            ChangeState(State.Connecting);

            this.hostname = hostname;
            this.port = port;
            // For example, a timeout of 500 becomes 5000 and a timeout of 1500 stays 1500. The
            // stored value is reused by every later reconnect.
            this.connTimeout = timeout >= 1000 ? timeout : DEFAULT_TIMEOUT;

            // Returned at once and completed on a worker. Paths that queue a result on
            // callbackQueue set it with false, and Update commits it later on the main thread.
            AsyncResult result = new AsyncResult();

            // 现程中
            Executors.RunAsync(() =>
            {
                try
                {
                    DoConnect(connTimeout);
                    ChangeState(State.Established);

                    result.SetResult(null, false);

                    lock (callbackQueue)
                    {
                        callbackQueue.Enqueue(result);
                    }

                    // 通知生产者队列
                    lock (syncLock)
                    {
                        // Wakes the three loops waiting on syncLock so they start sending, reading
                        // and checking timeouts.
                        Monitor.PulseAll(syncLock);
                    }
                }
                catch (Exception e)
                {
                    // Clears any half-built stream, channel or client so Connected stays false
                    // after the failure.
                    DoDisconnect();
                    ChangeState(State.ConnectionFailed);

                    result.SetException(e, false);

                    lock (callbackQueue)
                    {
                        callbackQueue.Enqueue(result);
                    }
                    // 网络异常
                    if (this.LogLevel <= Level.Warn)
                    {
                        Debug.LogWarningFormat("连接异常:{0}", e);
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// 重连
        /// </summary>
        /// <param name="tries">尝试连接次数 自动递增超时时间</param>
        /// <returns></returns>
        public IAsyncResult Reconnect(int tries = 1)
        {
            // Unlike Connect, this keeps the hostname, port and connect timeout from the last
            // Connect.
            ChangeState(State.Reconnecting);

            AsyncResult result = new AsyncResult();

            // 现程中
            Executors.RunAsync(() =>
            {
                try
                {
                    int count = 0;
                    bool success = false;
                    // Only timeouts make the next attempt's limit longer. Other errors retry
                    // straight away with the same limit.
                    int realTimeout = connTimeout;

                    while (!success)
                    {
                        try
                        {
                            ++count;
                            DoConnect(realTimeout);
                            ChangeState(State.Established);

                            result.SetResult(null, false);
                            success = true;

                            lock (callbackQueue)
                            {
                                callbackQueue.Enqueue(result);
                            }

                            // 通知生产者队列
                            lock (syncLock)
                            {
                                Monitor.PulseAll(syncLock);
                            }
                        }
                        catch (TimeoutException e)
                        {
                            // Retrying stops when the attempts are used up or when another call
                            // has moved the state away from Reconnecting, such as Disconnect. The
                            // rethrow reaches the outer catch, which reports failure.
                            if (count >= tries || state != State.Reconnecting)
                            {
                                throw e;
                            }

                            // With connTimeout 5000 and tries 3: attempt 1 fails at 5000, and
                            // 0.3*5000*1 = 1500 gives 6500. Attempt 2 fails, and 3000 more gives
                            // 9500. Attempt 3 fails and count 3 >= 3 rethrows.
                            realTimeout += (int)(0.3 * connTimeout * count);
                            DoDisconnect();
                            // 网络异常
                            if (this.LogLevel <= Level.Warn)
                            {
                                Debug.LogWarningFormat("重连超时,延长超时时间为:{0} 毫秒，第{1}次重试", realTimeout, count);
                            }
                        }
                        catch (RejectionConnectionException r)
                        {
                            // A rejection ends retrying immediately, whatever tries says.
                            throw r;
                        }
                        catch (Exception e)
                        {
                            // With tries of 1 or less, the first failure of any kind ends the
                            // loop. There is no pause between attempts.
                            if (count >= tries || state != State.Reconnecting)
                            {
                                throw e;
                            }

                            DoDisconnect();

                            // 网络异常
                            if (this.LogLevel <= Level.Warn)
                            {
                                Debug.LogWarningFormat("重连异常,当前超时时间为:{0} 毫秒，第{1}次重试", realTimeout, count);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Every failure ends in ConnectionFailed, not Exception, so automatic
                    // reconnects do not pick it up.
                    DoDisconnect();
                    ChangeState(State.ConnectionFailed);

                    result.SetException(e, false);

                    lock (callbackQueue)
                    {
                        callbackQueue.Enqueue(result);
                    }

                    if (this.LogLevel <= Level.Warn)
                    {
                        Debug.LogWarningFormat("重连异常:{0}", e);
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// 手动断开连接
        /// </summary>
        public void Disconnect()
        {
            // Requests still in sendQueue stay there, and cached requests are not failed here.
            // DoTimeout fails cached ones when their deadlines pass, and DoSend fails expired
            // queued ones after a later connect.
            ChangeState(State.Disconnecting);
            DoDisconnect();
            ChangeState(State.Unestablished);

            lock (syncLock)
            {
                // Wakes loops waiting on syncLock so they re-check Connected and run. During
                // Shutdown this is what lets them see run as false and exit.
                Monitor.PulseAll(syncLock);
            }

            lock (sendQueue)
            {
                // Wakes DoSend if it is waiting on an empty queue, so it does not sit out the rest
                // of a heartbeat wait.
                Monitor.PulseAll(sendQueue);
            }
        }

        /// <summary>
        /// 关闭所有连接并终止所有线程
        /// </summary>
        public void Shutdown()
        {
            try
            {
                // Returning early when run is already false makes repeated Shutdown calls, for
                // example from OnApplicationQuit, do nothing.
                if (!run)
                {
                    return;
                }
                run = false;
                Disconnect();
                if (null != gameObject)
                {
                    // Destroying the hidden object stops Update, so nothing commits callbacks
                    // queued after this point.
                    UnityEngine.Object.DestroyImmediate(gameObject);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 暂停 主动暂停的连接不会自动重连
        /// </summary>
        public void Pause()
        {
            // Does nothing unless Established. The resulting Paused state is never picked up by
            // automatic reconnects, which only act on Exception.
            if (!state.Equals(State.Established))
            {
                return;
            }
            ChangeState(State.Pausing);
            DoDisconnect();
            ChangeState(State.Paused);
        }

        /// <summary>
        /// 暂停  delay 秒后暂停
        /// </summary>
        public void Pause(float delay)
        {
            if (!state.Equals(State.Established))
            {
                return;
            }
            // WaitForPause keeps Connected true, so sends and reads go on during the delay.
            ChangeState(State.WaitForPause);
            Executors.RunAsync(() =>
            {
                try
                {
                    // 主动暂停的连接不会自动重连
                    lock (pauseLock)
                    {
                        // The delay is given in seconds, so 2.5 waits 2500 ms. A pulse from Resume
                        // ends the wait early.
                        Monitor.Wait(pauseLock, (int)(delay * 1000));
                    }

                    lock (syncLock)
                    {
                        // Checked again under syncLock: if Resume has already restored
                        // Established, the delayed pause is dropped.
                        if (!state.Equals(State.WaitForPause))
                        {
                            return;
                        }
                        ChangeState(State.Pausing);
                        DoDisconnect();
                        ChangeState(State.Paused);
                    }
                }
                catch (Exception) { }
            });
        }

        /// <summary>
        /// 恢复暂停状态
        /// </summary>
        public IAsyncResult Resume()
        {
            // Holding syncLock for the synchronous checks keeps them from overlapping with a
            // delayed pause's final check.
            lock (syncLock)
            {
                try
                {
                    AsyncResult result = new AsyncResult();

                    // Cancels a delayed pause that has not fired yet without reconnecting. The
                    // result is completed synchronously with true and is never queued for Update.
                    if (state.Equals(State.WaitForPause) && null != client && client.Connected)
                    {
                        ChangeState(State.Established);
                        result.SetResult(null, true);
                        return result;
                    }

                    // Any state other than WaitForPause or Paused fails at once with a
                    // synchronously completed result.
                    if (!state.Equals(State.Paused))
                    {
                        result.SetException(new Exception("不是暂停状态"), true);
                        return result;
                    }

                    // 异步执行 （这里出现异常可能有多种情况，包括被终止连接的情况，所以这里使用异步是为了方便调用者统一控制）
                    ChangeState(State.Resuming);
                    Executors.RunAsync(() =>
                    {
                        try
                        {
                            // Clears leftover resources before reconnecting with the stored host,
                            // port and connect timeout.
                            DoDisconnect();
                            DoConnect(connTimeout);
                            ChangeState(State.Established);

                            result.SetResult(null, false);

                            lock (callbackQueue)
                            {
                                callbackQueue.Enqueue(result);
                            }

                            // 通知生产者队列
                            lock (syncLock)
                            {
                                Monitor.PulseAll(syncLock);
                            }
                        }
                        catch (Exception e)
                        {
                            DoDisconnect();
                            ChangeState(State.ConnectionFailed);

                            result.SetException(e, false);

                            lock (callbackQueue)
                            {
                                callbackQueue.Enqueue(result);
                            }
                            // 网络异常
                            if (this.LogLevel <= Level.Warn)
                            {
                                Debug.LogWarningFormat("连接异常:{0}", e);
                            }
                        }
                    });
                    return result;
                }
                finally
                {
                    // Runs on every path, including the early returns, so a waiting delayed pause
                    // always wakes and re-checks the state.
                    lock (pauseLock)
                    {
                        Monitor.PulseAll(pauseLock);
                    }
                }
            }
        }

        /// <summary>
        /// 发送请求 默认使用默认超时时间
        /// </summary>
        public IAsyncResult<Response> Request(Request request)
        {
            // Uses the connector-wide Timeout as this request's deadline.
            return Request(request, timeout);
        }

        /// <summary>
        /// 发送请求 指定超时时间  请求超时不会抛出异常 ，客户端需要使用回调结果的 IsTimeout 进行确认
        /// </summary>
        public IAsyncResult<Response> Request(Request request, int timeout)
        {
            // 所有数据一律先入队列再处理 包括 同步请求和 异步请求

            SendAsyncResult result = new SendAsyncResult(request, timeout >= 1000 ? timeout : this.timeout);

            // A per-request timeout below 1000 falls back to the connector Timeout, so 500 becomes
            // 5000 at the default. All the not-connected paths below report failure through
            // callbackQueue, so callers learn of it in a later Update rather than synchronously.
            if (!Connected)
            {
                // A connect in progress gets a single 100 ms grace period. If the connection is
                // still not ready after it, the request fails rather than waiting longer.
                if (state.Equals(State.Connecting) || state.Equals(State.Resuming) || state.Equals(State.Reconnecting))
                {
                    // 成功将会放入队列
                    Executors.RunAsync(() =>
                    {
                        try
                        {
                            // This runs on a worker, so the caller is never blocked by this sleep.
                            Thread.Sleep(100);
                            // 休眠100毫秒，如果不成功表示出现网络异常
                            if (Connected)
                            {
                                lock (sendQueue)
                                {
                                    sendQueue.Enqueue(result);
                                    Monitor.PulseAll(sendQueue);
                                }
                            }
                            else
                            {
                                result.SetException(new Exception("Send Request failed"), false);
                                lock (callbackQueue)
                                {
                                    callbackQueue.Enqueue(result);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            if (this.LogLevel <= Level.Warn)
                            {
                                Debug.LogWarningFormat("发送请求异常:{0}", e);
                            }
                            result.SetException(e, false);
                            lock (callbackQueue)
                            {
                                callbackQueue.Enqueue(result);
                            }
                        }
                    });

                    return result;
                }
                else if (autoReconnect && state.Equals(State.Exception))
                {
                    // 成功将会放入队列
                    Executors.RunAsync(() =>
                    {
                        try
                        {
                            // Requests and notifications that arrive together share
                            // DoAutoReconnect, which is serialized. Whoever arrives after a
                            // successful reconnect simply enqueues.
                            if (DoAutoReconnect())
                            {
                                lock (sendQueue)
                                {
                                    sendQueue.Enqueue(result);
                                    Monitor.PulseAll(sendQueue);
                                }
                            }
                            else
                            {
                                result.SetException(new Exception("Send Request failed"), false);
                                lock (callbackQueue)
                                {
                                    callbackQueue.Enqueue(result);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            if (this.LogLevel <= Level.Warn)
                            {
                                Debug.LogWarningFormat("发送请求异常:{0}", e);
                            }
                            result.SetException(e, false);
                            lock (callbackQueue)
                            {
                                callbackQueue.Enqueue(result);
                            }
                        }
                    });

                    return result;
                }
                else
                {
                    // Covers Unestablished, Paused, ConnectionFailed, Exception without auto
                    // reconnect, and open states whose socket has closed.
                    result.SetException(new Exception("Send Request failed"), false);
                    lock (callbackQueue)
                    {
                        callbackQueue.Enqueue(result);
                    }
                }
                return result;
            }

            // 请求加入队列
            lock (sendQueue)
            {
                // The fast path: queue the request and wake DoSend, which assigns the sequence
                // number and writes it.
                sendQueue.Enqueue(result);
                Monitor.PulseAll(sendQueue);
            }
            return result;
        }

        /// <summary>
        /// 发送消息 不需要回复
        /// </summary>
        public IAsyncResult Send(Notification notification)
        {
            // 所有数据一律先入队列再处理 包括 同步请求和 异步请求

            SendAsyncResult result = new SendAsyncResult(notification, 0);

            // Follows the same routing as Request, differing only in the message type, the failure
            // text and the timeout of 0 given to SendAsyncResult.
            if (!Connected)
            {
                if (state.Equals(State.Connecting) || state.Equals(State.Resuming) || state.Equals(State.Reconnecting))
                {
                    // 成功将会放入队列
                    Executors.RunAsync(() =>
                    {
                        try
                        {
                            // Gives a connect in progress the same single 100 ms grace period as
                            // Request.
                            Thread.Sleep(100);
                            // 休眠100毫秒，如果不成功表示出现网络异常
                            if (Connected)
                            {
                                lock (sendQueue)
                                {
                                    sendQueue.Enqueue(result);
                                    Monitor.PulseAll(sendQueue);
                                }
                            }
                            else
                            {
                                result.SetException(new Exception("Send Notification failed"), false);
                                lock (callbackQueue)
                                {
                                    callbackQueue.Enqueue(result);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            if (this.LogLevel <= Level.Warn)
                            {
                                Debug.LogWarningFormat("发送消息异常:{0}", e);
                            }
                            result.SetException(e, false);
                            lock (callbackQueue)
                            {
                                callbackQueue.Enqueue(result);
                            }
                        }
                    });

                    return result;
                }
                else if (autoReconnect && state.Equals(State.Exception))
                {
                    // 成功将会放入队列
                    Executors.RunAsync(() =>
                    {
                        try
                        {
                            // A failed reconnect leaves the state at ConnectionFailed, so later
                            // sends fail directly until something reconnects.
                            if (DoAutoReconnect())
                            {
                                lock (sendQueue)
                                {
                                    sendQueue.Enqueue(result);
                                    Monitor.PulseAll(sendQueue);
                                }
                            }
                            else
                            {
                                result.SetException(new Exception("Send Notification failed"), false);
                                lock (callbackQueue)
                                {
                                    callbackQueue.Enqueue(result);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            if (this.LogLevel <= Level.Warn)
                            {
                                Debug.LogWarningFormat("发送消息异常:{0}", e);
                            }
                            result.SetException(e, false);
                            lock (callbackQueue)
                            {
                                callbackQueue.Enqueue(result);
                            }
                        }
                    });

                    return result;
                }
                else
                {
                    result.SetException(new Exception("Send Notification failed"), false);
                    lock (callbackQueue)
                    {
                        callbackQueue.Enqueue(result);
                    }
                }
                return result;
            }
            // 请求加入队列
            lock (sendQueue)
            {
                // Once written, DoSend completes the result right away unless the result asks to
                // wait for a response.
                sendQueue.Enqueue(result);
                Monitor.PulseAll(sendQueue);
            }

            return result;
        }

        // 消息轮询处理
        void Update()
        {
            // The unlocked Count reads can only skip work that arrives at that moment, and that
            // work is handled next frame.
            if (callbackQueue.Count <= 0 && receivedQueue.Count <= 0)
            {
                return;
            }

            // Callbacks are drained completely every frame, unlike notifications. Anything queued
            // during a commit is also handled in the same frame.
            while (true)
            {
                try
                {
                    IPromise promise = null;
                    lock (callbackQueue)
                    {
                        if (callbackQueue.Count <= 0)
                        {
                            break;
                        }
                        promise = callbackQueue.Dequeue();
                    }

                    // Commit runs outside the queue lock, so a callback can start new requests
                    // without deadlocking. Its exceptions are swallowed per item.
                    promise.Commit();
                }
                catch (Exception) { }
            }

            currentCount = 0;

            // 依次检查和处理接收状态
            while (currentCount < receiveWindowSize)
            {
                try
                {
                    Notification notification = null;
                    lock (receivedQueue)
                    {
                        if (receivedQueue.Count <= 0)
                        {
                            break;
                        }
                        notification = receivedQueue.Dequeue();
                        currentCount++;
                    }

                    // Skips notifications already handled by a background handler. They still used
                    // up a window slot.
                    if (null == notification || notification.Used)
                    {
                        continue;
                    }

                    // 消息分发 在unity主线程中处理
                    if (null != MessageReceived)
                    {
                        Delegate[] delegates = MessageReceived.GetInvocationList();
                        foreach (var d in delegates)
                        {
                            try
                            {
                                // Checked before each handler, so the first handler that marks the
                                // notification used ends dispatch.
                                if (notification.Used)
                                {
                                    // 被任意一个代理处理后则不再继续分发
                                    break;
                                }
                                ((MessageHandler)d)(this, notification);
                            }
                            catch (Exception) { }
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 退出程序终止所有程序
        /// </summary>
        void OnApplicationQuit()
        {
            // Stops the loops and closes the socket when the player quits, so background threads
            // do not outlive the application.
            Shutdown();
        }

        //############################内部方法####################################

        protected void DoIoError()
        {
            // Only closes resources. Callers move the state to Exception afterwards through
            // CompareExchangeState.
            DoDisconnect();
        }

        /// <summary>
        /// Called by DoSend while it holds sendQueue's lock. Monitor locks are reentrant, so a
        /// handler that calls Send on this thread enqueues without blocking, and the loop writes it
        /// on its next pass.
        /// </summary>
        protected void DoHeartbeat()
        {
            if (null != Heartbeat)
            {
                Heartbeat(this);
            }
        }

        /// <summary>
        /// 自动重连
        /// </summary>
        protected bool DoAutoReconnect()
        {
            // Locking this serializes attempts from DoSend, DoReceive and the Request and Send
            // workers. The Connected check lets later callers return true once the first one has
            // reconnected.
            lock (this)
            {
                if (Connected)
                {
                    return true;
                }

                try
                {
                    ChangeState(State.Reconnecting);
                    DoDisconnect();
                    DoConnect(connTimeout);
                    ChangeState(State.Established);
                    lock (syncLock)
                    {
                        Monitor.PulseAll(syncLock);
                    }
                    return true;
                }
                catch (Exception e)
                {
                    DoDisconnect();
                    // Failure leaves ConnectionFailed instead of Exception, so DoSend stops trying
                    // to reconnect and waits on syncLock for someone else to connect.
                    ChangeState(State.ConnectionFailed);

                    if (this.LogLevel <= Level.Warn)
                    {
                        Debug.LogWarningFormat("重连服务器失败:{0}", e);
                    }
                    return false;
                }
            }

        }

        /// <summary>
        /// Each close has its own try so a failure in one still lets the others run. Setting client
        /// to null makes Connected false immediately.
        /// </summary>
        protected void DoDisconnect()
        {
            try
            {
                if (null != stream)
                {
                    stream.Close();
                    stream = null;
                }
            }
            catch (Exception) { }

            try
            {
                if (null != channel)
                {
                    channel.Close();
                    channel = null;
                }
            }
            catch (Exception) { }

            try
            {
                if (null != client)
                {
                    client.Close();
                    client = null;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Always reports IPv4 and returns the hostname unchanged, so DoConnect always creates an
        /// InterNetwork client.
        /// </summary>
        private string GetHostnameOrAddressForIPV6(string hostname, out bool isIPv6)
        {
            isIPv6 = false;

            return hostname;
        }

        /// <summary>
        /// 连接
        /// </summary>
        protected void DoConnect(int timeout)
        {
            // The worker thread is captured so it can be aborted if the wait below gives up while
            // the connect is still running.
            Thread thread = null;

            // The connect runs on a separate task while the calling thread waits, which is how a
            // blocking socket connect is given a time limit.
            IAsyncResult result = Executors.RunAsync((promise) =>
             {
                 try
                 {
                     thread = Thread.CurrentThread;

                     // IPv4 or IPv6
                     bool isIPv6 = false;
                     string host = GetHostnameOrAddressForIPV6(hostname, out isIPv6);
                     // The field is assigned before connecting. Connected stays false anyway,
                     // because the callers set Established only after DoConnect returns.
                     client = new TcpClient(isIPv6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork);

                     // Disabling Nagle's algorithm sends small frames such as heartbeats and
                     // requests without delay.
                     client.NoDelay = true;
                     client.ReceiveBufferSize = RECEIVE_BUFFER_SIZE;
                     client.SendBufferSize = SEND_BUFFER_SIZE;
                     // Uses the request Timeout, not the connect timeout given to this method.
                     client.SendTimeout = this.timeout;

                    // 采用阻塞的方式
                    // 设置为非阻塞时  收到服务器返回的的强行关闭等消息将会导致关闭的连接，ios 设备需要自动重连
                    // 所以设置为阻塞，并设置发送超时时间
                    client.Client.Blocking = true;

                     client.Connect(host, port);

                     // Uses whatever encoder and decoder are set at this moment, with the raw or
                     // TLS stream from CreateStream.
                     channel = new DefaultChannel(CreateStream(client), decoder, encoder);

                     if (null != Handshake)
                     {
                        // 握手消息需要立即发送出去
                        Handshake(this, channel);
                     }

                     // Pushes any handshake data out before the connect is reported as successful.
                     channel.Flush();

                     promise.SetResult(null, true);
                 }
                catch (Exception e)
                 {
                     promise.SetException(e, true);
                 }
             });

            // 通过控制异步执行时间来控制连接超时
            try
            {
                // An exception from the worker or from the wait reaches the catch below. The wait
                // is limited to the timeout argument in milliseconds.
                result.Synchronized().WaitForResult(timeout);
            }
            catch (Exception e)
            {
                try
                {
                    // Only a worker that is still running is aborted. The exception is then
                    // rethrown so Connect, Reconnect, Resume and DoAutoReconnect can report
                    // failure.
                    if (!result.IsDone && null != thread)
                    {
                        thread.Abort();
                    }
                }
                catch (Exception) {}

     
                throw e;
            }
        }

        /// <summary>
        /// 不轮询方式占有系统资源
        /// </summary>
        private void DoSend()
        {
            // Only this thread writes to the channel, which keeps writes in queue order and off
            // the reading thread.
            while (run)
            {
                try
                {
                    bool reconnect = false;
                    lock (syncLock)
                    {
                        if (!Connected)
                        {
                            // Only the Exception state, set after an I/O failure, triggers a
                            // reconnect from here. The reconnect itself happens after syncLock is
                            // released.
                            if (state.Equals(State.Exception) && autoReconnect)
                            {
                                reconnect = true;
                            }
                            else
                            {
                                // Waits for a connect path or Disconnect to pulse syncLock. Pause,
                                // Unestablished and ConnectionFailed all rest here.
                                Monitor.Wait(syncLock);
                                continue;
                            }
                        }
                    }

                    // After a failed reconnect the state is ConnectionFailed, so this wait keeps
                    // the loop from retrying in a tight cycle.
                    if (reconnect && !DoAutoReconnect())
                    {
                        lock (syncLock)
                        {
                            if (!Connected)
                            {
                                Monitor.Wait(syncLock);
                            }
                        }
                        continue;
                    }

                    SendAsyncResult result = null;
                    lock (sendQueue)
                    {
                        if (sendQueue.Count <= 0)
                        {
                            // With an interval of 10000 and nothing to send, the loop wakes every
                            // 10 s and raises Heartbeat. An enqueue pulse wakes it early with a
                            // non-empty queue, so no heartbeat is sent then.
                            if (heartbeatInterval <= 0)
                            {
                                // 小于等于0时不启用心跳
                                Monitor.Wait(sendQueue);
                            }
                            else
                            {
                                // 大于0时按心跳时间等待，每次心跳时间与记录写入时间无关
                                Monitor.Wait(sendQueue, heartbeatInterval);

                                // 超时继续运行则发送心跳
                                if (run && Connected && sendQueue.Count == 0)
                                {
                                    DoHeartbeat();
                                }
                            }
                            // Going back to the top re-checks the connection before anything is
                            // dequeued.
                            continue;
                        }

                        // Dequeued under the lock, then processed outside it so producers are not
                        // blocked during the write.
                        result = sendQueue.Dequeue();
                    }

                    try
                    {
                        // 请求超时
                        if (result.IsTimeout)
                        {
                            // An item that stayed queued past its deadline, for example while
                            // disconnected, fails without being written or given a new sequence.
                            result.SetException(new TimeoutException(string.Format("请求超时！SEQUCNCE:{0}", result.Request.Sequence)), false);
                            lock (callbackQueue)
                            {
                                callbackQueue.Enqueue(result);
                            }
                            continue;
                        }

                        // Numbers are assigned when the message is sent, not when it is created,
                        // so they follow write order.
                        result.Request.Sequence = GetSequence();

                        // The entry is cached before the write so a fast response cannot arrive
                        // before its sequence is registered.
                        if (result.WaitResponse())
                        {
                            // 如果等待返回的请求 则添加到缓存等待匹配返回的消息
                            lock (cache)
                            {
                                // 加入序列对应缓存
                                cache[result.Request.Sequence] = result;
                            }
                        }

                        // 写入消息
                        DoWrite(result.Request, true);
                    }
                    catch (Exception e)
                    {
                        // The entry is removed so DoTimeout does not complete the same result a
                        // second time.
                        if (result.WaitResponse())
                        {
                            lock (cache)
                            {
                                cache.Remove(result.Request.Sequence);
                            }
                        }

                        result.SetException(e, false);
                        lock (callbackQueue)
                        {
                            callbackQueue.Enqueue(result);
                        }

                        // 关闭连接
                        if (ConnectionState == State.Established)
                        {
                            DoIoError();
                        }

                        if (CompareExchangeState(State.Exception, State.Established))
                        {
                            // 网络异常
                            if (this.LogLevel <= Level.Warn)
                            {
                                Debug.LogWarningFormat("发送消息出现异常，需要重连网络连接!Error:{0}", e);
                            }
                        }
                        continue;
                    }

                    // Results that wait for a response are completed later by DoReceive or
                    // DoTimeout.
                    if (!result.WaitResponse())
                    {
                        result.SetResult(null, false);
                        lock (callbackQueue)
                        {
                            callbackQueue.Enqueue(result);
                        }
                    }
                }
                catch (Exception) { }
            }

            // Logged only once run is false and the loop has ended.
            if (this.LogLevel <= Level.Debug)
            {
                Debug.LogFormat("退出发送消息线程！{0}", hostname);
            }
        }

        /// <summary>
        /// 读取消息 拿到数据后不会立即处理 先放入到队列中依次处理
        /// </summary>
        private void DoReceive()
        {
            // Reads happen only on this thread, and each decoded message is routed by its type.
            while (run)
            {
                try
                {
                    if (this.LogLevel <= Level.Debug)
                    {
                        Debug.LogFormat("DoReceive Connected:{0} state:{1}", null == client ? null : client.Connected.ToString(), state);
                    }

                    // Waits on the same syncLock that the connect paths pulse.
                    lock (syncLock)
                    {
                        // 未连接 阻塞线程
                        if (!Connected)
                        {
                            // 这里读取消息使用阻塞时的同步锁
                            Monitor.Wait(syncLock);
                            continue;
                        }
                    }

                    // 接收消息
                    IMessage message = DoRead();

                    // A null message is ignored and the loop reads again.
                    if (null != message)
                    {
                        if (message is Response)
                        {
                            Response response = ((Response)message);
                            SendAsyncResult result = null;
                            lock (cache)
                            {
                                // No entry means the request already timed out or failed to send,
                                // so the late response is dropped.
                                if (cache.ContainsKey(response.Sequence))
                                {
                                    result = cache[response.Sequence];
                                    cache.Remove(response.Sequence);
                                }
                                else
                                {
                                    // 超时的消息直接丢弃
                                    if (LogLevel <= Level.Warn)
                                    {
                                        Debug.LogWarningFormat("消息已经超时，丢弃了消息! Sequence:{0}", message.Sequence);
                                    }
                                    continue;
                                }
                            }

                            // The cached result is completed here but committed by Update on the
                            // main thread.
                            if (null != result)
                            {
                                result.SetResult(response, false);
                                // 进入回调队列中处理
                                lock (callbackQueue)
                                {
                                    callbackQueue.Enqueue(result);
                                }
                            }
                        }
                        else if (message is Notification)
                        {
                            Notification notification = ((Notification)message);

                            // 进入消息队列中等待处理
                            lock (receivedQueue)
                            {
                                // Every notification is queued for Update even when background
                                // handlers exist. Its Used flag decides which side actually
                                // handles it.
                                receivedQueue.Enqueue(notification);
                            }

                            // 判断独轮消息处理方法是否为空 如果不为空则使用单独线程处理
                            if (null != MessageReceivedInBackground)
                            {
                                // One task is started per notification, so background handlers for
                                // different notifications may run concurrently and out of order.
                                Executors.RunAsync(() =>
                                {
                                    try
                                    {
                                        if (notification.Used)
                                        {
                                            // 被读取消息线程处理
                                            return;
                                        }

                                        Delegate[] delegates = MessageReceivedInBackground.GetInvocationList();
                                        foreach (var d in delegates)
                                        {
                                            try
                                            {
                                                if (notification.Used)
                                                {
                                                    // 被任意一个代理处理后则不再继续分发
                                                    break;
                                                }
                                                ((MessageHandler)d)(this, notification);
                                            }
                                            catch (Exception e)
                                            {
                                                // Background handler exceptions are logged, while
                                                // main-thread handler exceptions in Update are
                                                // swallowed.
                                                Debug.LogError(e);
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                });
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Read failures caused by Pause or Disconnect closing the stream also land
                    // here. The state is no longer Established then, so no reconnect follows.
                    if (LogLevel <= Level.Warn)
                    {
                        Debug.LogWarning("DoReceive Exception!");
                    }

                    // 关闭连接
                    if (ConnectionState == State.Established)
                    {
                        DoIoError();
                    }

                    // 网络异常  第三方应用可以通过 报错的方法监听异常 进行监听后 重连等操作
                    if (CompareExchangeState(State.Exception, State.Established))
                    {
                        if (LogLevel <= Level.Warn)
                        {
                            Debug.LogWarningFormat("接收消息出现异常，需要重连网络连接!Error:{0}", e);
                        }

                        // Reconnects on this thread. Reading resumes on the next pass once
                        // Connected is true.
                        if (autoReconnect)
                        {
                            DoAutoReconnect();
                        }
                    }
                }
            }

            if (LogLevel <= Level.Debug)
            {
                Debug.LogFormat("退出读取消息线程！{0}", hostname);
            }
        }

        /// <summary>
        /// 超时检测
        /// </summary>
        private void DoTimeout()
        {
            // Deadlines are checked by polling, not per-request timers, so a timeout can be
            // reported up to about half of Timeout after it passes.
            while (run)
            {
                try
                {
                    if (this.LogLevel <= Level.Debug)
                    {
                        Debug.LogFormat("DoTimeout Connected:{0} state:{1}", null == client ? null : client.Connected.ToString(), state);
                    }
                    lock (cache)
                    {
                        // The keys are copied so entries can be removed while iterating.
                        List<int> sequences = new List<int>();
                        sequences.AddRange(cache.Keys);
                        foreach (int key in sequences)
                        {
                            SendAsyncResult result = cache[key];
                            // A null entry is removed so it is not checked again.
                            if (result == null)
                            {
                                cache.Remove(key);
                            }
                            else if (result.IsTimeout && !result.IsDone)
                            {
                                // 请求已经超时
                                cache.Remove(key);

                                // The IsDone check above keeps a result already completed
                                // elsewhere from getting a second outcome.
                                result.SetException(new TimeoutException(string.Format("请求超时！SEQUCNCE:{0}", result.Request.Sequence)), false);
                                lock (callbackQueue)
                                {
                                    // 回调结果容器
                                    callbackQueue.Enqueue(result);
                                }
                            }
                        }
                    }

                    // Locks syncLock and then cache. No code here takes syncLock while holding
                    // cache, so the nesting cannot deadlock.
                    lock (syncLock)
                    {
                        // 通知或 启动后不发送请求时会被阻塞
                        int size = 0;
                        lock (cache)
                        {
                            size = cache.Count;
                        }

                        if (size <= 0)
                        {
                            // With no pending requests while Paused or Unestablished, the loop
                            // sleeps until a pulse. In every other case it polls again after
                            // timeout / 2 ms.
                            if (state.Equals(State.Paused) || state.Equals(State.Unestablished))
                            {
                                Monitor.Wait(syncLock);
                                continue;
                            }
                        }

                        Monitor.Wait(syncLock, timeout > 0 ? timeout / 2 : 2500);
                    }
                }
                catch (Exception) { }
            }

            if (this.LogLevel <= Level.Debug)
            {
                Debug.LogFormat("退出超时检测线程！{0}", hostname);
            }
        }

        /// <summary>
        /// 比较并设置连接器的连接状态
        /// </summary>
        private bool CompareExchangeState(State value, State comparand)
        {
            // Compare and set happen together under syncLock, so the first of two failing loops
            // wins the change to Exception. Handlers run while the lock is held.
            lock (syncLock)
            {
                if (state == comparand)
                {
                    ChangeState(value);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 将消息写入缓冲区  此方法需要在与DoRead不同的线程中执行，以免引起
        /// SocketTimeoutException(socket write error异常)
        /// </summary>
        private void DoWrite(IMessage message, bool flush = true)
        {
            // 发送请求将会打印消息
            channel.Write(message);

            // Every caller in this class flushes, so each message goes out as soon as it is
            // written.
            if (flush)
            {
                channel.Flush();
            }

            // The timestamp includes milliseconds so writes can be lined up with reads in the log.
            if (this.LogLevel <= Level.Debug)
            {
                Debug.LogFormat("Time:{0} Write Message：{1}\r\n", DateTime.Now.ToString("HH:mm:ss.fff"), message.ToString());
            }

        }

        /// <summary>
        /// 从通道读取消息
        /// </summary>
        /// <returns>解码出的消息</returns>
        private IMessage DoRead()
        {
            // May block until a message is decoded. Any exception goes to DoReceive's catch, which
            // handles disconnects.
            IMessage message = channel.Read();
          
                    
            if (this.LogLevel <= Level.Debug && null != message)
            {
                Debug.LogFormat("Time:{0} Read Message：{1}\r\n", DateTime.Now.ToString("HH:mm:ss.fff"), message.ToString());
            }
            return message;
        }
    }
}
