/*
 * Base for network transports. Subclasses queue incoming messages in _receivedMessages, and
 * FrameUpdate drains that queue once CanProcessCheck allows it, offering each message to the
 * registered listeners in turn. Whether a listener accepts a message, none does, or handling
 * throws, the message ends in RecycleMessage. Startup registers the instance with SDevidedUpdater,
 * and Terminate clears the listeners and unregisters it. Network state changes reach subscribers
 * through OnNetworkEvent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public delegate void NetworkEventDele(NetworkEventType eventType, string msg);

public abstract class AbstractNetwork : IHFUpdateListener, IUpdateListener
{
    public abstract void Connect(string param);

    public abstract void SendMessage(MessageBase message);

    public abstract void HandleMsgProcessException(Exception e);

    public abstract void RecycleMessage(MessageBase message);

    public abstract MessageBase GetMessage(short commandId);

    public abstract bool CanProcessCheck();

    protected CachedLinkedList<IMessageListener> _messageListenerList =
        new CachedLinkedList<IMessageListener>();
    protected List<MessageBase> _receivedMessages = new List<MessageBase>();
    protected AbstractNetwork()
    {
    }

    public void AddMessageListener(IMessageListener listener)
    {
        _messageListenerList.Add(listener);
    }

    public void RemoveMessageListener(IMessageListener listener)
    {
        _messageListenerList.Remove(listener);
    }

    private List<MessageBase> _copyedMessages = new List<MessageBase>();
    /// <summary>
    /// Moves the queued messages into a reused list and empties the queue, so each queued message
    /// is handed out one time. The same list instance comes back on every call and is overwritten
    /// by the next call.
    /// </summary>
    protected virtual List<MessageBase> CopyMessages()
    {
        _copyedMessages.Clear();
        _copyedMessages.AddRange(_receivedMessages);
        _receivedMessages.Clear();
        return _copyedMessages;
    }

    protected void ProcessMessages()
    {
        _messageListenerList.ApplyCache();

        List<MessageBase> msgCopies = CopyMessages();
        foreach (MessageBase message in msgCopies)
        {
            try
            {
                bool accepted = false;

                // Listeners are asked in list order; the first to return true takes the message,
                // and later listeners never see it.
                foreach (IMessageListener listener in _messageListenerList)
                {
                    if (listener.OnMessage(message))
                    {
                        accepted = true;
                        RecycleMessage(message);
                        break;
                    }
                }

                if (!accepted)
                {
                    Debug.LogWarning("Recycle Unporcessed Message [" + message.GetType() + "][" + message.commandId + "]");
                    RecycleMessage(message);
                }
            }
            catch (Exception e)
            {
                // An exception from a listener is reported and the message is still recycled; the
                // loop goes on with the next message.
                HandleMsgProcessException(e);
                RecycleMessage(message);
            }
        }
    }

    public virtual void Startup(object param = null)
    {
        SDevidedUpdater.AddUpdateListener(this);
    }

    public virtual void Terminate()
    {
        _messageListenerList.Clear();
        SDevidedUpdater.RemoveUpdateListener(this);
    }

    public void ClearListeners()
    {
        _messageListenerList.Clear();
    }

    public virtual void Reconnect()
    {
    }

    public virtual void PutMessage(MessageBase pMsg)
    {
    }

    public virtual void FrameUpdate(float deltaTime)
    {
        // When the check fails, messages stay in _receivedMessages and are handled on a later
        // frame.
        if (CanProcessCheck())
        {
            ProcessMessages();
        }
    }

    public event NetworkEventDele OnNetworkEvent;

    protected void InvokeOnNetworkEvent(NetworkEventType eventType, string msg = null)
    {
        // With no subscriber the event is dropped.
        if (OnNetworkEvent != null)
        {
            OnNetworkEvent(eventType, msg);
        }
    }
}
