/*
 * Routes messages by type. Subscribe<T> registers a handler with a Subject<T> kept per type,
 * either globally or under a channel name. Publish<T> hands the message to every subject whose
 * registered type is assignable from T. A handler for a base type therefore also gets derived
 * messages: Subscribe<MessageBaseArgs> receives a PropertyChangedMessage<int>. Disposing the
 * returned IDisposable unsubscribes the handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MessageBaseArgs : EventArgs
{
    private object sender;

    public object Sender
    {
        get { return sender; }
        protected set { sender = value; }
    }

    public MessageBaseArgs()
    {
    }

    public MessageBaseArgs(object sender)
    {
        this.sender = sender;
    }
}
public class Messenger : IMessenger
{
    private readonly object _lock = new object();
    private readonly Dictionary<Type, SubjectBase> notifiers;
    /// <summary>
    /// Each channel name has its own type map, so named and unnamed publishes never reach each
    /// other's subscribers.
    /// </summary>
    private readonly Dictionary<string, Dictionary<Type, SubjectBase>> keyNotifiers;

    public Messenger()
    {
        notifiers = new Dictionary<Type, SubjectBase>();
        keyNotifiers = new Dictionary<string, Dictionary<Type, SubjectBase>>();
    }
    public IDisposable Subscribe<T>(Action<T> action)
    {
        SubjectBase messages;
        lock (_lock)
        {
            if (!notifiers.TryGetValue(typeof(T), out messages))
            {
                messages = new Subject<T>();
                notifiers.Add(typeof(T), messages);
            }
        }
        // The cast holds because the entry for typeof(T) is only ever created as a Subject<T>.
        return ((Subject<T>)messages).Subscribe(action);
    }
    /// <summary>
    /// Matching uses the static type T, not the runtime type, so Publish&lt;object&gt;(x) reaches
    /// only Subscribe&lt;object&gt; handlers. The map is copied before the loop, and a subject that
    /// throws is logged while the rest still run.
    /// </summary>
    public void Publish<T>(T message)
    {
        var type = typeof(T);

        var itr = new List<KeyValuePair<Type, SubjectBase>>(notifiers).GetEnumerator();

        while (itr.MoveNext())
        {
            try
            {
                if (itr.Current.Key.IsAssignableFrom(type))
                {
                    itr.Current.Value.Publish(message);
                }
            }
            catch (Exception es)
            {
                Debug.LogWarning(es.StackTrace);
            }
        }

        itr.Dispose();
    }

    public IDisposable Subscribe<T>(string name, Action<T> action)
    {
        Dictionary<Type, SubjectBase> subWapper = null;
        SubjectBase messages = null;
        lock (_lock)
        {
            if (!keyNotifiers.TryGetValue(name, out subWapper))
            {
                subWapper = new Dictionary<Type, SubjectBase>();
                keyNotifiers.Add(name, subWapper);
            }
            if (!subWapper.TryGetValue(typeof(T), out messages))
            {
                messages = new Subject<T>();
                subWapper.Add(typeof(T), messages);
            }
        }
        return ((Subject<T>)messages).Subscribe(action);
    }

    public void Publish<T>(string name, T message)
    {
        var type = typeof(T);
        Dictionary<Type, SubjectBase> subWrapper = null;
        // Publishing on a name that nobody has subscribed to does nothing.
        if (!keyNotifiers.TryGetValue(name, out subWrapper))
        {
            return;
        }

        var array = new List<KeyValuePair<Type, SubjectBase>>(subWrapper);

        foreach (var kvp in array)
        {
            try
            {
                if (kvp.Key.IsAssignableFrom(type))
                {
                    kvp.Value.Publish(message);
                }
            }
            catch (Exception es)
            {
                Debug.LogWarning(es.StackTrace);
            }
        }

        return;
    }

    public static readonly Messenger Default = new Messenger();
}
