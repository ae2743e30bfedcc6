using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using static ClientHelpers;

// Instance, match-three and hide-and-seek jobs of the started client: a server message is queued on
// GameServerHelper's connector as its receive thread queues it, and the next frame hands it to
// GameMainInstanceManager, which subscribed at the start, under the negated command number.
[Collection("Client")]
public class InstanceJobTests
{
    public InstanceJobTests(ClientStartFixture client)
    {
        GameServerHelper.GetInstance().ResetPreMsg();
    }

    // The scene the role stands in, as a map change leaves it (the main menu may have none yet).
    static ClientSceneData Scene
    {
        get
        {
            FieldInfo data = typeof(SteinSceneManager).GetField("mCurSceneData", BindingFlags.NonPublic | BindingFlags.Instance);
            if (data.GetValue(SteinSceneManager.GetInstance()) == null)
                data.SetValue(SteinSceneManager.GetInstance(), new ClientSceneData());
            return SteinSceneManager.GetInstance().CurSceneData;
        }
    }

    // A success result counts only in a dungeon scene: elsewhere it is dropped; in one it waits for its
    // cutscene (a movie with no art ends at once) and then reaches the instance module, which holds it
    // for its result countdown.
    [Fact]
    public void SuccessResultWaitsForItsCutsceneInADungeonAndIsDroppedElsewhere()
    {
        GameMainInstanceManager manager = GameMainInstanceManager.GetInstance();
        FieldInfo held = typeof(InstanceModule).GetField("instanceResult", BindingFlags.NonPublic | BindingFlags.Instance);
        SceneType was = Scene.sceneType;
        try
        {
            Scene.sceneType = SceneType.CopyLogic;
            Deliver(625, new ProtoInstance.C0625_InstanceResultNotifyMessage { movieId = 77, countDown = 60, title = "two" });
            for (int i = 0; i < 100 && manager.mInstanceSuccessMsg != null; i++)
                PlayerLoopRunner.Frame();
            Assert.Null(manager.mInstanceSuccessMsg);
            // A module whose resources are not loaded yet keeps the command until they are.
            ASteinModuleBase module = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineInstance.MODULE_ID);
            for (int i = 0; i < 200 && held.GetValue(module) == null; i++)
                PlayerLoopRunner.Frame();
            Assert.Equal("two", ((ProtoInstance.C0625_InstanceResultNotifyMessage)held.GetValue(module)).title);

            Scene.sceneType = SceneType.MainCity;
            Assert.True(Deliver(625, new ProtoInstance.C0625_InstanceResultNotifyMessage { movieId = 0, countDown = 60, title = "three" }).Used);
            for (int i = 0; i < 20; i++)
                PlayerLoopRunner.Frame();
            Assert.Null(manager.mInstanceSuccessMsg);
            Assert.Equal("two", ((ProtoInstance.C0625_InstanceResultNotifyMessage)held.GetValue(module)).title);
        }
        finally
        {
            Scene.sceneType = was;
        }
    }

    // The match-three final result switches auto fight off before its panel opens.
    [Fact]
    public void MatchThreeResultSwitchesAutoFightOff()
    {
        for (int i = 0; i < 60 && RoleCharacter.GetInstance().CharacterView == null; i++)
            PlayerLoopRunner.Frame();
        RoleJoinsTheScene();
        AutoFightManager.GetInst().CanAutoFight = true;
        AutoFightManager.GetInst().SetAutoFightState(true, true);
        Assert.True(AutoFightManager.GetInst().IsAutoFight);
        Assert.True(Deliver(1795, new ProtoMatchThree.C1795_MatchThreeResultNotifyMessage()).Used);
        Assert.False(AutoFightManager.GetInst().IsAutoFight);
    }

    // A hide-and-seek sighting marks its map point with a ground effect that lasts four seconds.
    [Fact]
    public void HideAndSeekSightingMarksThePointWithATimedEffect()
    {
        XBSceneTimerEffectManager effects = XBSceneTimerEffectManager.GetInstance();
        FieldInfo list = typeof(XBSceneTimerEffectManager).GetField("mTimerEffects", BindingFlags.NonPublic | BindingFlags.Instance);
        effects.StartUp();
        try
        {
            Deliver(1896, new ProtoHideAndSeek.C1896_HideAndSeekEvent3RespMessage { mapX = 12, mapY = 30 });
            List<XBSceneTimeEffect> placed = (List<XBSceneTimeEffect>)list.GetValue(effects);
            for (int i = 0; i < 50 && placed.Count == 0; i++)
                PlayerLoopRunner.Frame();
            Assert.Single(placed);
            Assert.Equal(12f, placed[0].mEffectObj.transform.localPosition.x);
            Assert.Equal(30f, placed[0].mEffectObj.transform.localPosition.z);
            Assert.InRange(placed[0].mLeftTime, 3f, 4f);
        }
        finally
        {
            effects.Terminate();
        }
    }

    // Only the negated command numbers of its messages are taken: a request's own (positive) number and
    // a number it does not handle are left for other managers.
    [Fact]
    public void OnlyNegatedKnownNumbersAreTaken()
    {
        Assert.False(Deliver(-625, new ProtoInstance.C0625_InstanceResultNotifyMessage()).Used);
        Assert.False(Deliver(9998, new ProtoInstance.C0625_InstanceResultNotifyMessage()).Used);
        Assert.True(Deliver(1899, new ProtoHideAndSeek.C1899_HideAndSeekNpcNumRespMessage()).Used);
    }

    // A wave notice opens the wave countdown showing the wave of the total and the seconds left; a
    // notice with no time left closes it.
    [Fact]
    public void WaveNoticeShowsTheWaveAndSecondsLeftAndNoTimeLeftClosesIt()
    {
        int head = XBModuleDefine.DefineRoleHead.MODULE_ID, wave = XBModuleDefine.DefineRoleHead.INSTANCE_WAVE_COUNT_DOWN;
        Assert.True(Deliver(619, new ProtoInstance.C0619_InstanceWaveNotifyMessage { currWave = 2, maxWave = 5, lastTime = 9 }).Used);
        for (int i = 0; i < 100 && SteinModuleManager.GetInstance().GetOpennedUi(head, wave) == null; i++)
            PlayerLoopRunner.Frame();
        ASteinUIBase ui = SteinModuleManager.GetInstance().GetOpennedUi(head, wave);
        Assert.NotNull(ui);
        string text = ui.GetComponentInChildren<UILabel>().text;
        Assert.Equal(string.Format(ManualLangCommon.GetString(1001163), 2, 5, 9), text);

        Deliver(619, new ProtoInstance.C0619_InstanceWaveNotifyMessage { currWave = 3, maxWave = 5, lastTime = 0 });
        for (int i = 0; i < 20; i++)
            PlayerLoopRunner.Frame();
        Assert.Null(SteinModuleManager.GetInstance().GetOpennedUi(head, wave));
    }

    // Tomb king one-on-one: an accepted apply (type 16) keeps its match time for the main screen when
    // that screen is closed, a refused one or another activity's changes nothing, and an accepted cancel clears it.
    [Fact]
    public void TombKingApplyKeepsTheMatchTimeUntilCancelled()
    {
        TombKingData data = TombKingData.GetInstance();
        data.mMatchTime = 0;
        Deliver(140, new ProtoApply.C0140_ApplyRespMessage { type = 16, status = 1, applySecond = 45, info = "queued" });
        for (int i = 0; i < 100 && data.mMatchTime == 0; i++)
            PlayerLoopRunner.Frame();
        Assert.Equal(45, data.mMatchTime);
        Deliver(140, new ProtoApply.C0140_ApplyRespMessage { type = 16, status = 0, applySecond = 99, info = "full" });
        Deliver(140, new ProtoApply.C0140_ApplyRespMessage { type = 3, status = 1, applySecond = 98, info = "other" });
        for (int i = 0; i < 10; i++)
            PlayerLoopRunner.Frame();
        Assert.Equal(45, data.mMatchTime);

        Deliver(141, new ProtoApply.C0141_ApplyCancelRespMessage { type = 16, status = 1, info = "left" });
        for (int i = 0; i < 20 && data.mMatchTime != 0; i++)
            PlayerLoopRunner.Frame();
        Assert.Equal(0, data.mMatchTime);
    }

    // A cancelled team entry tells why in a one-button dialog.
    [Fact]
    public void CancelledTeamEntryShowsItsReasonInAOneButtonDialog()
    {
        Assert.True(Deliver(672, new ProtoInstance.C0672_InstanceTeamEntryCancelNotifyMessage { info = "A member declined" }).Used);
        for (int i = 0; i < 100 && !SteinModuleManager.GetInstance().IsOpen(1000, 1); i++)
            PlayerLoopRunner.Frame();
        ASteinUIBase dialog = SteinModuleManager.GetInstance().GetOpennedUi(1000, 1);
        Assert.NotNull(dialog);
        Assert.EndsWith("A member declined", dialog.transform.Find("content").GetComponent<UILabel>().text);
        SteinModuleManager.GetInstance().CloseUI(1000, 1);
    }

    // Long raid: while the lane results overlay is open (the role head opens it), a lane's battle result
    // shows its win or its loss in place of the lane's label; the other lanes wait. Closed, it is not opened.
    [Fact]
    public void LongRaidLaneResultMarksOnlyItsLaneOnTheOpenOverlay()
    {
        Assert.True(Deliver(1878, new ProtoExpedition.C1878_ExpeditionWayBattleResultRespMessage { way = 1, success = true }).Used);
        Assert.False(SteinModuleManager.GetInstance().IsOpen(102, 3));

        SteinModuleManager.GetInstance().OpenUI(102, 3, null);
        for (int i = 0; i < 100 && !SteinModuleManager.GetInstance().IsOpen(102, 3); i++)
            PlayerLoopRunner.Frame();
        ASteinUIBase overlay = SteinModuleManager.GetInstance().GetOpennedUi(102, 3);
        try
        {
            Deliver(1878, new ProtoExpedition.C1878_ExpeditionWayBattleResultRespMessage { way = 2, success = false });
            for (int i = 0; i < 20 && overlay.transform.Find("middle/Label").gameObject.activeSelf; i++)
                PlayerLoopRunner.Frame();
            Assert.False(overlay.transform.Find("middle/win").gameObject.activeSelf);
            Assert.True(overlay.transform.Find("middle/fail").gameObject.activeSelf);
            Assert.False(overlay.transform.Find("middle/Label").gameObject.activeSelf);
            Assert.True(overlay.transform.Find("up/Label").gameObject.activeSelf);
            Assert.True(overlay.transform.Find("down/Label").gameObject.activeSelf);
        }
        finally
        {
            SteinModuleManager.GetInstance().CloseUI(102, 3);
        }
    }
}
