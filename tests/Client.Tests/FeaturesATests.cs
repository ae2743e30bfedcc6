using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("PlayerLoop")]
public class FeaturesATests
{
    // The lucky-draw turntable (UITurnTable): its AwardRoot holds the prize slots, named by index
    // on a circle, and the arrow widget; a draw sets the won slot and plays the arrow, and the
    // draw's result shows once the arrow reports back.
    static ArrowSeeker MakeTurntable(int slots)
    {
        GameObject root = new GameObject("AwardRoot");
        root.transform.parent = new GameObject("UITurnTable").transform;
        for (int i = 0; i < slots; i++)
        {
            GameObject slot = new GameObject(i.ToString());
            slot.transform.parent = root.transform;
            float a = -360f / slots * (i - 0.5f) * Mathf.Deg2Rad;
            slot.transform.localPosition = new Vector3(140f * Mathf.Cos(a), 140f * Mathf.Sin(a), 0f);
        }
        GameObject arrow = new GameObject("Arrow");
        arrow.transform.parent = root.transform;
        DynamicUIData view = root.AddComponent<DynamicUIData>();
        view.widgetList = new List<DynamicUIControlData>
        {
            new DynamicUIControlData { type = SteinUIWidgetType.GameObject, widget = arrow },
        };
        ArrowSeeker seeker = root.AddComponent<ArrowSeeker>();
        seeker.AutoAssembleUI(false);
        return seeker;
    }

    static Vector3 ArrowTip(ArrowSeeker seeker)
    {
        return seeker.transform.Find("Arrow").localRotation * Vector3.up;
    }

    [Fact]
    public void AnimatedDrawTurnsTheArrowOverFramesToTheWonSlotThenReportsOnce()
    {
        PlayerLoopRunner.Reset();
        ArrowSeeker seeker = MakeTurntable(8);
        int done = 0;
        seeker.isAni = true;
        seeker.SetContentImpl(5);
        seeker.Play(() => done++);

        PlayerLoopRunner.Frame();
        Assert.True(seeker.isCheck);
        Assert.Equal(0, done);

        for (int i = 0; i < 200 && done == 0; i++)
            PlayerLoopRunner.Frame();

        Assert.Equal(1, done);
        Assert.False(seeker.isCheck);
        Vector3 slot = seeker.transform.Find("5").localPosition.normalized;
        Assert.True(Vector3.Dot(ArrowTip(seeker), slot) > 0.999f);

        seeker.Reset();
        Assert.True(Vector3.Dot(ArrowTip(seeker), Vector3.up) > 0.999f);
    }

    [Fact]
    public void DrawWithoutAnimationPointsAtTheSlotOnTheFirstFrame()
    {
        PlayerLoopRunner.Reset();
        ArrowSeeker seeker = MakeTurntable(6);
        int done = 0;
        seeker.isAni = false;
        seeker.SetContentImpl(2);
        seeker.Play(() => done++);
        PlayerLoopRunner.Frame();

        Assert.Equal(1, done);
        Assert.False(seeker.isCheck);
        Vector3 slot = seeker.transform.Find("2").localPosition.normalized;
        Assert.True(Vector3.Dot(ArrowTip(seeker), slot) > 0.999f);
    }
}
