/*
 * Pooled message base that keeps a command id and the game time of the last send; State grades how
 * long the message has waited since then.
 */
using System;

public abstract class MessageBase : AbstractPoolObject
{
    protected short _commandId;

    protected float _sentTime;

    public abstract void InitAsSendMessage();

    public abstract byte[] Buffer { get; }

    public abstract void SetBuffer(byte[] data);

    public MessageBase()
    {
    }

    public float SentTime{ get { return _sentTime; } }

    public MessageState State
    {
        get
        {
            float delta = UnityEngine.Time.time - _sentTime;
            // Thresholds are in seconds: sent at 10.0 and read at 10.5 gives 0.5, so Waiting;
            // above 60 gives TimeOut. Before OnSent, _sentTime is 0, so the whole elapsed game
            // time counts.
            if (delta > 60)
            {
                return MessageState.TimeOut;
            }
            else if (delta > 0.2f)
            {
                return MessageState.Waiting;
            }

            return MessageState.Normal;
        }
    }

    public virtual short commandId
    {
        // A negative stored id reads back positive, so -5 gives 5; -32768 has no positive short
        // and stays -32768.
        get { return (short)UnityEngine.Mathf.Abs(_commandId); }
        set { _commandId = value; }
    }
    
    public virtual void Init(short cmdId)
    {
        _commandId = cmdId;
    }

    public virtual void OnSent()
    {
        _sentTime = UnityEngine.Time.time;
    }
}
