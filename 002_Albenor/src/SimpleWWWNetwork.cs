using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The login server's network: each SimpleWWWMessage is posted to the address given to Connect
/// with UnityEngine.WWW; answered messages go to the listeners on the frame update, and a message
/// whose post failed is dropped here (its sender sees its Error and may send it again).
/// </summary>
public class SimpleWWWNetwork : AbstractNetwork
{
    private string mURL;
    private MessageFactoryBase<SimpleWWWMessage> _msgFactory = new MessageFactoryBase<SimpleWWWMessage>();
    protected List<SimpleWWWMessage> _requestList = new List<SimpleWWWMessage>();

    public override void Connect(string param)
    {
        mURL = param;
    }

    public SimpleWWWMessage GetMessage()
    {
        SimpleWWWMessage msg = _msgFactory.getSendMessage();
        msg.OverrideUrl(mURL);
        return msg;
    }

    public override MessageBase GetMessage(short commandId)
    {
        SimpleWWWMessage msg = GetMessage();
        msg.Init(commandId);
        return msg;
    }

    /// <summary>Posts to the address of the last Connect.</summary>
    public override void SendMessage(MessageBase message)
    {
        SimpleWWWMessage wwwMsg = message as SimpleWWWMessage;
        wwwMsg.OverrideUrl(mURL);
        wwwMsg.Send();
        wwwMsg.OnSent();
        if (!_requestList.Contains(wwwMsg))
        {
            _requestList.Add(wwwMsg);
        }
    }

    public override void HandleMsgProcessException(Exception e)
    {
        Debug.LogError(e.ToString());
    }

    public override void RecycleMessage(MessageBase message)
    {
        SimpleWWWMessage wwwMsg = message as SimpleWWWMessage;
        _requestList.Remove(wwwMsg);
        wwwMsg.Dispose();
        _msgFactory.PutToPool(wwwMsg);
    }

    public override bool CanProcessCheck()
    {
        return true;
    }

    public override void FrameUpdate(float deltaTime)
    {
        bool failed = false;
        foreach (SimpleWWWMessage msg in _requestList.ToArray())
        {
            if (!msg.Done)
            {
                continue;
            }
            _requestList.Remove(msg);
            if (msg.Error)
            {
                Debug.LogError(msg.ErrorInfo);
                failed = true;
            }
            else
            {
                _receivedMessages.Add(msg);
            }
        }
        if (failed)
        {
            InvokeOnNetworkEvent(NetworkEventType.MissConnection, null);
        }
        base.FrameUpdate(deltaTime);
    }
}
