using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Albenor.Commons;
using Albenor.Commons.Bundles;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;
using UnityEngine;
using Xunit;
using IAsyncResult = Albenor.Commons.Asynchronous.IAsyncResult;
using static ClientHelpers;

[Collection("PlayerLoop")]
public class CommonsTests
{
    // The connector's wire format, as the protobuf codec writes it: a 2-byte big-endian length
    // that counts itself, then a Packet (1 id zigzag, 2 data, 3 seq, 4 msgType: 0 notification).
    static byte[] ReadFrame(Stream s)
    {
        // The length counts its own two bytes, so the bytes 0x00 0x0A give a length of 10 and a
        // body of 8.
        int length = (s.ReadByte() << 8) | s.ReadByte();
        byte[] body = new byte[length - 2];
        int read = 0;
        // A stream read can return fewer bytes than asked for, so this loops until the whole body
        // is in.
        while (read < body.Length)
        {
            int n = s.Read(body, read, body.Length - read);
            Assert.True(n > 0, "the client closed the connection");
            read += n;
        }
        return body;
    }

    static void WriteFrame(Stream s, ProtoPacket.Packet packet)
    {
        var ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, packet);
        // The two length bytes are added in: a 30-byte packet goes out as 0x00 0x20 and then its
        // 30 bytes.
        int length = (int)ms.Length + 2;
        s.WriteByte((byte)(length >> 8));
        s.WriteByte((byte)length);
        ms.WriteTo(s);
        s.Flush();
    }

    static DefaultConnector NewConnector()
    {
        DefaultConnector connector = DefaultConnector.Create();
        connector.LogLevel = Level.Error;
        // The server threads below take the first frame they read as the test's request, so the
        // connector is set up with a heartbeat interval of 0 before it connects.
        connector.HeartbeatInterval = 0;
        connector.Decoder = new ProtobufMessageDecoder();
        connector.Encoder = new ProtobufMessageEncoder();
        return connector;
    }

    [Fact]
    public void ConnectorRequestGetsItsResponseAndNotificationsReachTheMainThread()
    {
        // Port 0 lets the system pick a free port, which is then read back from the bound
        // endpoint.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        ProtoPacket.Packet received = null;
        // The server thread reads one frame and then replies twice. The sleep keeps the socket
        // open while the client still handles both replies.
        var server = new Thread(() =>
        {
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                Stream s = peer.GetStream();
                received = ProtoBuf.Serializer.Deserialize<ProtoPacket.Packet>(new MemoryStream(ReadFrame(s)));
                // A notification first, then the answer to the request under its sequence.
                WriteFrame(s, new ProtoPacket.Packet { id = 77, msgType = 0, data = Encoding.UTF8.GetBytes("news") });
                // The reply carries the negated command and the request's sequence, which the test
                // checks as -5212 and received.seq.
                WriteFrame(s, new ProtoPacket.Packet { id = -received.id, msgType = 1, seq = received.seq, data = Encoding.UTF8.GetBytes("pong") });
                Thread.Sleep(1000);
            }
        });
        // As a background thread it cannot keep the test process alive if no client ever connects.
        server.IsBackground = true;
        server.Start();

        DefaultConnector connector = NewConnector();
        Notification notification = null;
        bool onMainThread = false;
        Thread main = Thread.CurrentThread;
        // The handler records whether it ran on the test's thread, the one that calls Frame.
        connector.MessageReceived += (c, n) => { notification = n; onMainThread = Thread.CurrentThread == main; n.MarkUsed(); };
        try
        {
            IAsyncResult connect = connector.Connect("127.0.0.1", port, 5000);
            FramesUntil(() => connect.IsDone);
            Assert.Null(connect.Exception);
            Assert.Equal(State.Established, connector.ConnectionState);

            var response = connector.Request(new Request(5212, Encoding.UTF8.GetBytes("ping")));
            // Both the notification and the response have to have arrived, whichever frame hands
            // each one over.
            FramesUntil(() => response.IsDone && notification != null);

            Assert.Equal(5212, received.id);
            Assert.Equal(1, received.msgType);
            Assert.Equal("ping", Encoding.UTF8.GetString(received.data));
            Assert.Null(response.Exception);
            Assert.Equal(-5212, response.Result.CommandId);
            Assert.Equal(received.seq, response.Result.Sequence);
            Assert.Equal("pong", Encoding.UTF8.GetString(response.Result.Buffer));
            Assert.Equal(77, notification.CommandId);
            Assert.Equal("news", Encoding.UTF8.GetString(notification.Buffer));
            Assert.True(onMainThread);
        }
        finally
        {
            connector.Shutdown();
            listener.Stop();
        }
    }

    [Fact]
    public void ConnectorRequestWithoutAnswerTimesOut()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var server = new Thread(() =>
        {
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                ReadFrame(peer.GetStream());
                // The server never answers. It holds the socket for 4 s, longer than the request's
                // 1000 ms limit, so the timeout comes before the close.
                Thread.Sleep(4000);
            }
        });
        server.IsBackground = true;
        server.Start();

        DefaultConnector connector = NewConnector();
        try
        {
            IAsyncResult connect = connector.Connect("127.0.0.1", port, 5000);
            FramesUntil(() => connect.IsDone);
            var response = connector.Request(new Request(1, new byte[0]), 1000);
            FramesUntil(() => response.IsDone);
            Assert.IsType<TimeoutException>(response.Exception);
        }
        finally
        {
            connector.Shutdown();
            listener.Stop();
        }
    }

    [Fact]
    public void ConnectorFailsToConnectWhereNothingListens()
    {
        // The port is bound and then freed at once, so the connect finds nothing listening on it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        DefaultConnector connector = NewConnector();
        try
        {
            IAsyncResult connect = connector.Connect("127.0.0.1", port, 2000);
            FramesUntil(() => connect.IsDone);
            Assert.NotNull(connect.Exception);
            Assert.Equal(State.ConnectionFailed, connector.ConnectionState);
            // A request on a connector that failed to connect completes with an exception, so the
            // wait below ends.
            var response = connector.Request(new Request(1, new byte[0]));
            FramesUntil(() => response.IsDone);
            Assert.NotNull(response.Exception);
        }
        finally
        {
            connector.Shutdown();
        }
    }

    [Fact]
    public void FileConfigurationIsSavedEncryptedAndReadBack()
    {
        // A unique prefix keeps runs from sharing a file. Its folder under the persistent data
        // path is removed in finally.
        string prefix = "commons-test-" + Guid.NewGuid().ToString("N");
        try
        {
            var config = new FileConfiguration(prefix);
            config.SetString("server", "secret-host");
            config.SetInt("count", 3);
            config.Save();

            byte[] file = File.ReadAllBytes(config.GetFullFileName().ToString());
            // Only the plain value is checked for: it must not appear in the file's bytes.
            Assert.DoesNotContain("secret-host", Encoding.UTF8.GetString(file));

            // A second instance with the same prefix reads the saved file back.
            var again = new FileConfiguration(prefix);
            Assert.Equal("secret-host", again.GetString("server"));
            Assert.Equal(3, again.GetInt("count", 0));
        }
        finally
        {
            string dir = Path.Combine(Application.persistentDataPath, prefix);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void ExecutorsHandWorkFromOtherThreadsToTheLoop()
    {
        Executors.Create(true, false);
        Thread ranOn = null;
        var worker = new Thread(() => Executors.RunOnMainThread(() => ranOn = Thread.CurrentThread));
        worker.Start();
        worker.Join();
        // The work is only queued from the worker thread. It runs at the next frame, on the thread
        // that calls Frame.
        Assert.Null(ranOn);
        PlayerLoopRunner.Frame();
        Assert.Same(Thread.CurrentThread, ranOn);
    }

    /// <summary>
    /// A one-element array stands in for a counter, since an iterator cannot take a ref parameter.
    /// </summary>
    static System.Collections.IEnumerator Count(int[] steps)
    {
        while (true)
        {
            steps[0]++;
            yield return null;
        }
    }

    [Fact]
    public void ExecutorsCancelStopsACoroutine()
    {
        Executors.Create(true, false);
        int[] steps = new int[1];
        IAsyncResult result = Executors.RunOnCoroutine(Count(steps));
        for (int i = 0; i < 3; i++)
            PlayerLoopRunner.Frame();
        Assert.True(steps[0] > 0);
        Assert.True(result.Cancel());
        // The count is taken after the cancel, so three further frames must leave it unchanged.
        int stopped = steps[0];
        for (int i = 0; i < 3; i++)
            PlayerLoopRunner.Frame();
        Assert.Equal(stopped, steps[0]);
        Assert.True(result.IsDone && result.IsCancelled);
        Assert.IsType<OperationCanceledException>(result.Exception);
    }

    [Fact]
    public void BundleManagerLoadsABundleWithItsDependencyAndItsAssets()
    {
        string id = Guid.NewGuid().ToString("N");
        // The bundle names carry the unique id, so their folders do not collide with other runs.
        // The main bundle depends on the common one and holds a single asset.
        string json = "{\"descriptions\":[" +
            "{\"name\":\"test/main" + id + "\",\"extension\":\"unity3d\",\"hash\":\"\",\"fixedFileName\":true,\"dependencies\":[\"test/common" + id + "\"],\"assets\":[\"Assets/Test/hello.txt\"]}," +
            "{\"name\":\"test/common" + id + "\",\"extension\":\"unity3d\",\"hash\":\"\",\"fixedFileName\":true,\"dependencies\":[],\"assets\":[]}]}";
        BundleManifest manifest = BundleManifest.Parser(json);
        BundleDescription main = manifest.Get("test/main" + id);
        BundleDescription common = manifest.Get("test/common" + id);
        // Each bundle is a folder under the storable directory. The asset file sits at the
        // lowercased path, while it is loaded below by its manifest name.
        string mainDir = BundleFileUtil.GetStorableDirectory() + main.UniqueFullName;
        string commonDir = BundleFileUtil.GetStorableDirectory() + common.UniqueFullName;
        Directory.CreateDirectory(Path.Combine(mainDir, "assets/test"));
        Directory.CreateDirectory(commonDir);
        File.WriteAllText(Path.Combine(mainDir, "assets/test/hello.txt"), "hi");
        var go = new GameObject("bundles");
        try
        {
            BundleManager manager = go.AddComponent<BundleManager>();
            manager.Builder = new SteinFileCompositeBundleLoaderBuilder();
            manager.Root = BundleFileUtil.GetStorableDirectory();
            manager.Manifest = manifest;

            // Loading the main bundle also loads its dependency, which manager.Get(common) then
            // returns.
            var result = manager.Load(main);
            FramesUntil(() => result.IsDone);

            Assert.Null(result.Error);
            Assert.NotNull(manager.Get(common));
            Assert.Equal("hi", result.Result.LoadAsset<TextAsset>("Assets/Test/hello.txt").text);
        }
        finally
        {
            // DestroyImmediate is used because no frame follows to carry out a deferred destroy.
            UnityEngine.Object.DestroyImmediate(go);
            Directory.Delete(mainDir, true);
            Directory.Delete(commonDir, true);
        }
    }
}
