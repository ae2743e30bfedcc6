/*
 * Checks two client systems by stepping a test player loop one frame at a time. The first test
 * walks an object to a point with a direct mover and records its state changes. The second shows
 * and hides an object with a quality group as the global maximum level changes.
 */
using System.Collections.Generic;
using LormeZa.Move;
using UnityEngine;
using Xunit;

public class WorldTests
{
    // An NPC or monster with PathType 1 walks with a DirectMoveController on its view object
    // (XBActorCharacter.CreateMoveController): Init, then MoveToPoint, then the player loop.
    [Fact]
    public void DirectMoveControllerWalksToThePointOverFramesAndReportsMovingThenIdle()
    {
        PlayerLoopRunner.Reset();
        GameObject go = new GameObject("npc");
        DirectMoveController mover = go.AddComponent<DirectMoveController>();
        mover.Init();
        List<SteinMoveState> states = new List<SteinMoveState>();
        // Subscribed before MoveToPoint so the first change, to Moving, is recorded.
        mover.OnMoveStateChange += s => states.Add(s);

        Vector3 dest = new Vector3(3f, 0f, 4f);
        mover.MoveToPoint(dest);
        PlayerLoopRunner.Frame();
        PlayerLoopRunner.Frame();
        // The destination is 5 units from the origin (3-4-5), so after two frames the distance
        // lies strictly between 0 and 5.
        float halfWay = Vector3.Distance(go.transform.position, dest);
        Assert.True(halfWay > 0f && halfWay < 5f);
        Assert.Equal(SteinMoveState.Moving, mover.moveState);

        // The 60-frame cap makes a mover that never stops fail instead of hanging.
        for (int i = 0; i < 60 && mover.moveState == SteinMoveState.Moving; i++)
            PlayerLoopRunner.Frame();

        Assert.Equal(dest, go.transform.position);
        // Exactly two events are expected, so Moving is not re-reported each frame.
        Assert.Equal(new[] { SteinMoveState.Moving, SteinMoveState.Idle }, states.ToArray());
        // It faces the way it walked.
        Assert.True(Vector3.Dot(go.transform.forward, dest.normalized) > 0.99f);
    }

    // Scene objects carry a SteinQualityGroup; the screen-quality setting sets the global level.
    [Fact]
    public void QualityGroupHidesBelowItsLevelAndShowsAgainWhenTheLevelRises()
    {
        PlayerLoopRunner.Reset();
        Albenor.SteinGlobalQualityManager manager = Albenor.SteinGlobalQualityManager.GetInstance();
        manager.GlobalMaximumLevel = Albenor.SteinQualityLevel.Level4;
        GameObject tree = new GameObject("tree");
        tree.AddComponent<Albenor.SteinQualityGroup>();
        PlayerLoopRunner.Frame();
        Assert.True(tree.activeSelf);

        manager.GlobalMaximumLevel = Albenor.SteinQualityLevel.Level2;
        // No frame is stepped, so setting the level must itself update the group.
        Assert.False(tree.activeSelf);

        manager.GlobalMaximumLevel = Albenor.SteinQualityLevel.Level4;
        Assert.True(tree.activeSelf);

        Object.DestroyImmediate(tree);
    }
}
