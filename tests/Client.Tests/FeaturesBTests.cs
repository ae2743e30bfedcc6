using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class FeaturesBTests
{
    // GameMainManager hands each red-envelope give notification to RedEnvalopeCenter; the red-envelope
    // UI asks whether any is waiting, takes them by type, and removes the one it opened.
    [Fact]
    public void RedEnvelopeCenterKeepsGivenEnvelopesByTypeAndRemovesTheOpenedOne()
    {
        RedEnvalopeCenter center = RedEnvalopeCenter.Instance;
        center.Clear();
        center.AddToCacheList(new ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage { type = (int)EnumRedEnvalopeType.All });
        Assert.False(center.IsHavaRed());

        ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage first = new ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage { type = (int)EnumRedEnvalopeType.Role };
        center.AddToCacheList(first);
        center.AddToCacheList(new ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage { type = (int)EnumRedEnvalopeType.Role });
        Assert.True(center.IsHavaRed());
        Queue<ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage> roles = center.GetRedsByType(EnumRedEnvalopeType.Role);
        Assert.Equal(2, roles.Count);
        Assert.Same(first, roles.Peek());

        center.SetCurRedEnvalope(EnumRedEnvalopeType.Role, "1");
        center.RemoveCurEnvalope();
        center.RemoveCurEnvalope();
        Assert.False(center.IsHavaRed());
        Assert.Single(center.GetRedsByType(EnumRedEnvalopeType.All));
        center.Clear();
    }

    private static IEnumerator Steps(List<int> seen, int count)
    {
        for (int i = 0; i < count; i++)
        {
            seen.Add(i);
            yield return null;
        }
    }

    // HttpUtils and the treasure UIs run their coroutines as a Task: it steps on the player loop and
    // says when it is done, and whether it was stopped by hand.
    [Collection("PlayerLoop")]
    public class TaskRuns
    {
        [Fact]
        public void TaskStepsItsCoroutineOnTheLoopAndReportsHowItEnded()
        {
            PlayerLoopRunner.Reset();
            List<int> seen = new List<int>();
            List<bool> ends = new List<bool>();
            Task task = new Task(Steps(seen, 3));
            task.Finished += manual => ends.Add(manual);
            for (int i = 0; i < 10 && task.Running; i++)
                PlayerLoopRunner.Frame();
            Assert.Equal(new[] { 0, 1, 2 }, seen.ToArray());
            Assert.Equal(new[] { false }, ends.ToArray());

            List<int> other = new List<int>();
            Task stopped = new Task(Steps(other, 100), false);
            stopped.Finished += manual => ends.Add(manual);
            stopped.Start();
            PlayerLoopRunner.Frame();
            stopped.Pause();
            int pausedAt = other.Count;
            PlayerLoopRunner.Frame();
            PlayerLoopRunner.Frame();
            Assert.Equal(pausedAt, other.Count);
            stopped.Stop();
            PlayerLoopRunner.Frame();
            PlayerLoopRunner.Frame();
            Assert.False(stopped.Running);
            Assert.Equal(new[] { false, true }, ends.ToArray());
        }
    }
}
