/*
 * Tests the client's timer, state machine and coroutine task without a game loop. Each test calls
 * SDevidedUpdater.DivideUpdate or PlayerLoopRunner.Frame itself, so it controls exactly how much
 * time passes and how many frames run. SteinTimer events and the states' logs are recorded into
 * lists, and the tests then check the order of those entries and the values they carry.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class FrameworkTests
{
    // SteinGameCore.FrameUpdate hands each frame to SDevidedUpdater, which runs the timers.
    static void RunFramesUntil(System.Func<bool> done, float deltaTime, int sleepMs)
    {
        Stopwatch watch = Stopwatch.StartNew();
        // The five-second wall-clock cap makes a timer that never finishes fail the assertions
        // that follow, instead of hanging the test.
        while (!done() && watch.Elapsed.TotalSeconds < 5)
        {
            SDevidedUpdater.GetInstance().DivideUpdate(deltaTime);
            Thread.Sleep(sleepMs);
        }
    }

    [Fact]
    public void CountdownTimerTicksWithTheTimeLeftThenEndsOnceWithoutParameters()
    {
        List<SteinTimerEvent> events = new List<SteinTimerEvent>();
        List<float[]> paramArrays = new List<float[]>();
        SteinTimer timer = SteinTimer.GenerateCountDownTimer();
        timer.OnSteinTimerEvent += (eventType, param) => { events.Add(eventType); paramArrays.Add(param); };

        // Starts a 0.3 s countdown with a 0.1 s step; feeding 0.05 s per frame, it needs about six
        // frames to run out.
        timer.StartTimer(0.3f, 0.1f);
        Assert.True(timer.IsCounting);
        Assert.Empty(events);
        RunFramesUntil(() => !timer.IsCounting, 0.05f, 25);

        Assert.False(timer.IsCounting);
        Assert.Equal(SteinTimerEvent.End, events.Last());
        Assert.Empty(paramArrays.Last());
        Assert.Equal(1, events.Count(e => e == SteinTimerEvent.End));
        // The handler appends to both lists together, so index i pairs each parameter array with
        // its event type; for a Tick, p[0] is the time left.
        List<float> lefts = paramArrays.Where((p, i) => events[i] == SteinTimerEvent.Tick).Select(p => p[0]).ToList();
        Assert.NotEmpty(lefts);
        Assert.All(lefts, left => Assert.InRange(left, 0f, 0.3f));
        // Compares each time left with the next one, so the check fails if the time left ever
        // rises.
        Assert.True(lefts.Zip(lefts.Skip(1), (a, b) => a >= b).All(x => x));
        Assert.Equal(0f, timer.LeftTime);

        // One more frame after End must raise no further event.
        int count = events.Count;
        SDevidedUpdater.GetInstance().DivideUpdate(0.05f);
        Assert.Equal(count, events.Count);
    }

    [Fact]
    public void EndlessTimerTicksEachIntervalUntilStopped()
    {
        int ticks = 0;
        SteinTimer timer = SteinTimer.GenerateInfinitIntervalTimer();
        timer.OnSteinTimerEvent += (eventType, param) => { if (eventType == SteinTimerEvent.Tick) ticks++; };
        // Each interval is one second, so four frames of 0.5 s make two seconds and two ticks.
        timer.StartTimer(0, 1f);
        for (int i = 0; i < 4; i++)
        {
            SDevidedUpdater.GetInstance().DivideUpdate(0.5f);
        }
        Assert.Equal(2, ticks);
        Assert.True(timer.IsCounting);

        timer.StopTimer();
        // A whole interval after StopTimer adds no tick.
        SDevidedUpdater.GetInstance().DivideUpdate(1f);
        Assert.Equal(2, ticks);
        Assert.False(timer.IsCounting);
    }

    enum TestState { Idle, Running }

    /// <summary>
    /// Each state appends its calls, tagged with its stateId, to the list that the machine was
    /// built with; Fire exposes DoTransition to the test.
    /// </summary>
    class RecordingState : SteinState<List<string>, TestState>
    {
        public override void OnEnter(object param) { _owner.Add("enter " + stateId); }
        public override void Update(float deltaTime) { _owner.Add("update " + stateId); }
        public override void OnExit(object param) { _owner.Add("exit " + stateId); }
        public void Fire(string name) { DoTransition(name); }
    }

    [Fact]
    public void StateMachineFollowsARegisteredTransitionOnlyFromItsSource()
    {
        List<string> log = new List<string>();
        SteinStateMachine<List<string>, TestState> fsm = new SteinStateMachine<List<string>, TestState>(log);
        RecordingState idle = new RecordingState();
        RecordingState running = new RecordingState();
        fsm.RegistState(TestState.Idle, idle);
        fsm.RegistState(TestState.Running, running);
        // "start" is registered only with Idle as its source.
        fsm.RegistTransition("start", TestState.Idle, TestState.Running);
        fsm.SetStartState(TestState.Idle);
        fsm.StartFSM();
        Assert.True(fsm.IsInState(TestState.Idle));

        idle.Fire("start");
        Assert.True(fsm.IsInState(TestState.Running));
        // The transition exits the old state before it enters the new one.
        Assert.Equal(new[] { "enter Idle", "exit Idle", "enter Running" }, log);

        // Running has no "start" of its own, and Idle's transition fires only while Idle is current.
        running.Fire("start");
        idle.Fire("start");
        Assert.True(fsm.IsInState(TestState.Running));
        Assert.Equal(3, log.Count);

        // After Startup, a frame calls Update on the current state and adds "update Running";
        // after Terminate, the next frame adds nothing, so the log holds four entries.
        fsm.Startup();
        SDevidedUpdater.GetInstance().DivideUpdate(0.1f);
        fsm.Terminate();
        SDevidedUpdater.GetInstance().DivideUpdate(0.1f);
        Assert.Equal("update Running", log.Last());
        Assert.Equal(4, log.Count);
    }

    /// <summary>
    /// Adds each index before it yields, so the list shows how many steps have run.
    /// </summary>
    static System.Collections.IEnumerator Steps(List<int> seen, int count)
    {
        for (int i = 0; i < count; i++)
        {
            seen.Add(i);
            yield return null;
        }
    }

    // HttpUtils and the treasure screens run their coroutines as a Task: it steps on the player
    // loop, holds while paused, and tells Finished whether it was stopped by hand.
    [Fact]
    public void TaskStepsItsCoroutineOnTheLoopAndReportsHowItEnded()
    {
        PlayerLoopRunner.Reset();
        List<int> seen = new List<int>();
        List<bool> ends = new List<bool>();
        Task task = new Task(Steps(seen, 3));
        task.Finished += manual => ends.Add(manual);
        // Three steps need about four frames; the cap of ten stops the loop if the task never
        // finishes.
        for (int i = 0; i < 10 && task.Running; i++)
            PlayerLoopRunner.Frame();
        Assert.Equal(new[] { 0, 1, 2 }, seen);

        List<int> other = new List<int>();
        Task stopped = new Task(Steps(other, 100));
        stopped.Finished += manual => ends.Add(manual);
        PlayerLoopRunner.Frame();
        stopped.Pause();
        int pausedAt = other.Count;
        PlayerLoopRunner.Frame();
        Assert.Equal(pausedAt, other.Count);
        stopped.Stop();
        PlayerLoopRunner.Frame();
        Assert.False(stopped.Running);
        // The first task ended on its own and reports false; the stopped task reports true.
        Assert.Equal(new[] { false, true }, ends);
    }
}
