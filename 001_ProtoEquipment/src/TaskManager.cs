/*
 * Wraps a coroutine in a TaskState so it can be paused, resumed and stopped. Every task runs on
 * one TaskManager object that CreateTask makes on first use and keeps across scene loads. A task
 * does nothing until Start. CallWrapper then steps the inner enumerator while running is set and
 * yields null while paused. It raises Finished with true only if Stop was called.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs the coroutines of Task on one scene object of its own. Each TaskState steps its coroutine
/// while it runs and is not paused, and tells Finished whether it ended by Stop (manual) or by itself.
/// </summary>
public class TaskManager : MonoBehaviour
{
    public class TaskState
    {
        public delegate void FinishedHandler(bool manual);
        public event FinishedHandler Finished;

        private IEnumerator coroutine;
        private bool running;
        private bool paused;
        private bool stopped;

        public TaskState(IEnumerator c)
        {
            coroutine = c;
        }

        public bool Running
        {
            get { return running; }
        }

        public bool Paused
        {
            get { return paused; }
        }

        public void Pause()
        {
            paused = true;
        }

        public void Unpause()
        {
            paused = false;
        }

        public void Start()
        {
            running = true;
            // Start needs singleton, which only CreateTask sets, so tasks must come from
            // CreateTask.
            singleton.StartCoroutine(CallWrapper());
        }

        public void Stop()
        {
            stopped = true;
            // The loop sees the stop the next time it checks running, once the current yield
            // resumes.
            running = false;
        }

        private IEnumerator CallWrapper()
        {
            IEnumerator e = coroutine;
            while (running)
            {
                if (paused)
                {
                    // A paused task waits one frame per check without advancing its coroutine, and
                    // Stop still ends it.
                    yield return null;
                }
                else if (e != null && e.MoveNext())
                {
                    yield return e.Current;
                }
                else
                {
                    // A null coroutine, or one that has run to its end, finishes with manual
                    // false.
                    running = false;
                }
            }
            if (Finished != null)
            {
                Finished(stopped);
            }
        }
    }

    private static TaskManager singleton;

    public static TaskState CreateTask(IEnumerator coroutine)
    {
        if (singleton == null)
        {
            GameObject go = new GameObject("TaskManager");
            // The object survives scene loads, so tasks keep running across them.
            DontDestroyOnLoad(go);
            singleton = go.AddComponent<TaskManager>();
        }
        return new TaskState(coroutine);
    }
}
