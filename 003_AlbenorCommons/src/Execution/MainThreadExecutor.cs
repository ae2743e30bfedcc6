/*
 * Holds an action queue that any thread can fill under a lock. The queue is drained on the main
 * thread each Update, and also each FixedUpdate when useFixedUpdate was set by Executors.Create.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Albenor.Commons.Execution
{
    /// <summary>
    /// The host of Executors: runs its coroutines and, each frame, the actions queued for the main
    /// thread.
    /// </summary>
    public class MainThreadExecutor : MonoBehaviour
    {
        internal bool useFixedUpdate;
        private readonly Queue<Action> queue = new Queue<Action>();

        internal void Enqueue(Action action)
        {
            lock (queue)
            {
                queue.Enqueue(action);
            }
        }

        void Update()
        {
            DoRun();
        }

        void FixedUpdate()
        {
            if (useFixedUpdate)
                DoRun();
        }

        private void DoRun()
        {
            // Each action is dequeued under the lock but run outside it, so an action can enqueue
            // more without deadlock. Those new actions run in this same drain, because the loop
            // stops only when the queue is empty.
            while (true)
            {
                Action action;
                lock (queue)
                {
                    if (queue.Count <= 0)
                        return;
                    action = queue.Dequeue();
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // The error is logged rather than thrown, so one failing action doesn't stop
                    // the rest of the queue from running.
                    Debug.LogWarningFormat("Task error on the main thread:{0}", e);
                }
            }
        }
    }
}
