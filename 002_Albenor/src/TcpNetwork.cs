/*
 * Connect opens the socket and starts a background thread whose ReadLoop reads frames, rebuilds
 * each as a pooled HexStrMessage and queues it in mArrived under a lock. CopyMessages, on the
 * caller's side, moves that queue into the base class's _receivedMessages. SendMessage builds the
 * same frame layout on the caller's thread, writes it to the stream and returns the message to the
 * pool whether or not the write worked. When a read fails, the reader clears mClient, so
 * CanProcessCheck turns false.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// The TCP network that NetworkConfig.GetNetwork makes for NetworkType.TcpMessage: Connect takes
/// "host:port"; each message travels as [int length][short commandId][buffer], big-endian, and a
/// reading thread puts what arrives into HexStrMessages that go to the listeners on the frame update.
/// </summary>
public class TcpNetwork : AbstractNetwork
{
    /// <summary>
    /// Pool of HexStrMessages for both directions: received ones come from getReciveMessage,
    /// outgoing ones from GetMessage, and RecycleMessage returns them.
    /// </summary>
    private MessageFactoryBase<HexStrMessage> _msgFactory = new MessageFactoryBase<HexStrMessage>();
    private TcpClient mClient;
    private NetworkStream mStream;
    /// <summary>
    /// Filled by the reader thread and drained by CopyMessages; every access locks this list
    /// because the two run on different threads.
    /// </summary>
    private readonly List<MessageBase> mArrived = new List<MessageBase>();

    public override void Connect(string param)
    {
        string[] parts = param.Split(':');
        try
        {
            mClient = new TcpClient(parts[0], int.Parse(parts[1]));
            mStream = mClient.GetStream();
            Thread reader = new Thread(ReadLoop);
            // A background thread, so its blocked Read doesn't keep the process alive on exit.
            reader.IsBackground = true;
            reader.Start();
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            InvokeOnNetworkEvent(NetworkEventType.MissConnection, e.Message);
        }
    }

    private void ReadLoop()
    {
        try
        {
            while (true)
            {
                byte[] head = ReadBytes(4);
                // The prefix counts the two command-id bytes plus the payload; bytes 00 00 00 0A
                // give 10, so the body is a 2-byte id and 8 data bytes.
                int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                byte[] body = ReadBytes(length);
                HexStrMessage msg = _msgFactory.getReciveMessage();
                msg.Init((short)((body[0] << 8) | body[1]));
                byte[] data = new byte[length - 2];
                Array.Copy(body, 2, data, 0, data.Length);
                msg.SetBuffer(data);
                lock (mArrived)
                {
                    mArrived.Add(msg);
                }
            }
        }
        catch (Exception)
        {
            // Any failure, including the ConnectionReset that ReadBytes throws at end of stream,
            // ends the loop; clearing mClient makes CanProcessCheck false.
            mClient = null;
        }
    }

    /// <summary>
    /// Stream.Read may return fewer bytes than asked, so this loops until count bytes are in; a
    /// return of 0 means the peer closed and becomes an exception that ends ReadLoop.
    /// </summary>
    private byte[] ReadBytes(int count)
    {
        byte[] data = new byte[count];
        int read = 0;
        while (read < count)
        {
            int n = mStream.Read(data, read, count - read);
            if (n <= 0)
            {
                throw new SocketException((int)SocketError.ConnectionReset);
            }
            read += n;
        }
        return data;
    }

    public override void SendMessage(MessageBase message)
    {
        byte[] body = message.Buffer;
        // Mirrors the header the reader expects: a 3-byte buffer gives length 5 and a 9-byte
        // frame.
        int length = body.Length + 2;
        byte[] frame = new byte[length + 4];
        frame[0] = (byte)(length >> 24);
        frame[1] = (byte)(length >> 16);
        frame[2] = (byte)(length >> 8);
        frame[3] = (byte)length;
        frame[4] = (byte)(message.commandId >> 8);
        frame[5] = (byte)message.commandId;
        Array.Copy(body, 0, frame, 6, body.Length);
        try
        {
            mStream.Write(frame, 0, frame.Length);
            message.OnSent();
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            InvokeOnNetworkEvent(NetworkEventType.MissConnection, e.Message);
        }
        // Recycled even after a failed write, so the caller must not use the message after
        // SendMessage.
        RecycleMessage(message);
    }

    public override void HandleMsgProcessException(Exception e)
    {
        Debug.LogError(e.ToString());
    }

    public override void RecycleMessage(MessageBase message)
    {
        HexStrMessage msg = message as HexStrMessage;
        if (msg != null)
        {
            _msgFactory.PutToPool(msg);
        }
    }

    public override MessageBase GetMessage(short commandId)
    {
        HexStrMessage msg = _msgFactory.getSendMessage();
        msg.Init(commandId);
        return msg;
    }

    public override bool CanProcessCheck()
    {
        return mClient != null;
    }

    protected override List<MessageBase> CopyMessages()
    {
        lock (mArrived)
        {
            // Copy and Clear happen under one lock, so a message the reader adds in between can't
            // be lost.
            _receivedMessages.AddRange(mArrived);
            mArrived.Clear();
        }
        return base.CopyMessages();
    }

    public override void Terminate()
    {
        if (mClient != null)
        {
            mClient.Close();
            mClient = null;
        }
        base.Terminate();
    }
}
