/*
 * Keeps a list of handlers for one message type. Publish calls each of them, and Subscribe returns
 * a Subscription whose Dispose removes the handler again. SubjectBase lets Messenger store
 * subjects of different T together and publish through an untyped object.
 */
using System;
using System.Collections.Generic;

public abstract class SubjectBase
{
    public abstract void Publish(object message);
}

public class Subject<T> : SubjectBase
{
    private readonly object _lock = new object();
    private readonly List<Action<T>> actions = new List<Action<T>>();

    public bool IsEmpty()
    {
        return actions.Count <= 0;
    }


    /// <summary>
    /// Throws InvalidCastException when the message is not a T; Messenger catches and logs it.
    /// </summary>
    public override void Publish(object message)
    {
        Publish((T)message);
    }

    public void Publish(T message)
    {
        if (actions.Count <= 0)
            return;

        lock (_lock)
        {
            // Handlers run over a copy, so one that subscribes or unsubscribes during delivery
            // does not disturb the loop, and the lock can be re-entered on the same thread. A
            // handler that throws is ignored and the rest still run.
            var array = actions.ToArray();
            foreach (var action in array)
            {
                try
                {
                    if (action != null)
                        action(message);
                }
                catch (Exception)
                {
                }
            }
        }

    }

    public IDisposable Subscribe(Action<T> action)
    {
        Add(action);
        return new Subscription(this, action);
    }

    internal void Add(Action<T> action)
    {
        lock (_lock)
        {
            actions.Add(action);
        }

    }

    /// <summary>
    /// List.Remove drops only the first match, so a handler subscribed twice needs two disposals.
    /// </summary>
    internal void Remove(Action<T> action)
    {
        lock (_lock)
        {
            actions.Remove(action);
        }
    }

    class Subscription : IDisposable
    {
        private Subject<T> parent;
        private Action<T> action;

        bool disposed;

        private readonly object _lock = new object();

        public Subscription(Subject<T> parent, Action<T> action)
        {
            this.parent = parent;
            this.action = action;
        }

        /// <summary>
        /// The removal runs at most once, whether it comes from Dispose or the finalizer. Through
        /// the finalizer, a subscription that was never disposed still unsubscribes its handler.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    lock (_lock)
                    {
                        if (parent != null)
                        {
                            parent.Remove(action);
                            action = null;
                            parent = null;
                        }
                    }
                }
                catch (Exception)
                {
                }

                disposed = true;
            }
        }

        ~Subscription()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
