/*
 * Shows the full-screen result of a phase from a phase result notify message. It shows a title,
 * the top ranks, the player's own rank and score, and any rewards. ManualAssembleUI sets the rank
 * row and reward item templates, and OnStart fills them. A 10-second countdown then runs. When it
 * expires, OnClickExit sends a map exit request in FourSeas or FourSeasFinal scenes and closes the
 * window, the same as clicking exit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TombKingResultUI : ASteinUIBase
{
    private UISprite mTitle;
    private UILabel mRankTitleLabel;
    private ContainerWidget mRankContain;
    private UILabel mMyInfoLabel;
    private GameObject mAwardPanel;
    private ContainerWidget mAwardContain;
    private UILabel mExitTimeLabel;
    private SteinTimer mExitTimer;

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Title":
                {
                    mTitle = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "RankTitle":
                {
                    mRankTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "RankContain":
                {
                    mRankContain = widget as ContainerWidget;
                    break;
                }
            case "MyInfo":
                {
                    mMyInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "AwardPanel":
                {
                    mAwardPanel = widget.widgetGo;
                    break;
                }
            case "AwardContain":
                {
                    mAwardContain = widget as ContainerWidget;
                    break;
                }
            case "ExitTime":
                {
                    mExitTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
        }
    }

    /// <summary>
    /// The rank container gets TombKingResultRankTemplate rows, and the award container gets
    /// TombKingGoodsItem cells. Both are loaded through the owning module.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        var rankTemplate = SteinGeneralUtils.EnsureComponent<TombKingResultRankTemplate>(base.Module.LoadGameObject("TombKingResultRankTemplate"));
        mRankContain.SetPrefab(rankTemplate);
        var goodsItem = SteinGeneralUtils.EnsureComponent<TombKingGoodsItem>(base.Module.LoadGameObject("TombKingGoodsItem"));
        mAwardContain.SetPrefab(goodsItem);
    }

    /// <summary>
    /// A null param closes the window at once, and nothing else is set.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            SelfClose();
            return;
        }
        var result = param as ProtoFourSeas.C2103_FourSeasPhaseResultNotifyMessage;
        // Phases 1 to 4 each choose a rank title string. Other phases leave the label text as it
        // was.
        switch (result.phaseId)
        {
            case 1:
                {
                    mRankTitleLabel.text = ManualLangCommon.GetString(94234, false);
                    break;
                }
            case 2:
                {
                    mRankTitleLabel.text = ManualLangCommon.GetString(94212, false);
                    break;
                }
            case 3:
                {
                    mRankTitleLabel.text = ManualLangCommon.GetString(94213, false);
                    break;
                }
            case 4:
                {
                    mRankTitleLabel.text = ManualLangCommon.GetString(94214, false);
                    break;
                }
        }
        // Status 0, 1 or 2 chooses the title sprite. Any other status keeps the previous sprite.
        switch (result.status)
        {
            case 0:
                {
                    mTitle.spriteName = "S_bte11";
                    break;
                }
            case 1:
                {
                    mTitle.spriteName = "S_bte12";
                    break;
                }
            case 2:
                {
                    mTitle.spriteName = "S_bte13";
                    break;
                }
        }
        mRankContain.SetContents(result.topN.ToArray(), -1);
        (mRankContain.container).Reposition();
        // Phase 1 labels the score with string 94208, and later phases use 94235. The rank part is
        // the same for both.
        if (result.phaseId == 1)
        {
            mMyInfoLabel.text = ManualLangCommon.GetString(94209, true) + result.myRank + "        " + ManualLangCommon.GetString(94208, true) + result.myScore;
        }
        else
        {
            mMyInfoLabel.text = ManualLangCommon.GetString(94209, true) + result.myRank + "        " + ManualLangCommon.GetString(94235, true) + result.myScore;
        }
        List<ItemCell> rewards = CommonTools.GetItemCell(result.reward);
        // With no reward cells, whether the list is null or empty, the whole award panel is hidden
        // and the container is left as it was.
        if (rewards == null || rewards.Count <= 0)
        {
            mAwardPanel.SetActive(false);
        }
        else
        {
            mAwardPanel.SetActive(true);
            mAwardContain.SetContents(rewards.ToArray(), -1);
            (mAwardContain.container).Reposition();
        }
        // The exit timer and handler are created only once, so a repeated OnStart restarts the
        // countdown without adding a second handler.
        if (mExitTimer == null)
        {
            mExitTimer = SteinTimer.GenerateCountDownTimer();
            mExitTimer.OnSteinTimerEvent += HandleOnExitTimerEvent;
        }
        var seconds = 10;
        mExitTimer.StartTimer(seconds, 1f);
        mExitTimeLabel.text = string.Format(ManualLangCommon.GetString(15404, false), seconds);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// The handler is removed before stopping, and the timer is nulled, so the next OnStart creates
    /// a new one.
    /// </summary>
    public override void OnStop(object param = null)
    {
        if (mExitTimer != null)
        {
            mExitTimer.OnSteinTimerEvent -= HandleOnExitTimerEvent;
            mExitTimer.StopTimer();
            mExitTimer = null;
        }
    }

    /// <summary>
    /// The exit request is sent only in the two FourSeas scene types. In any other scene, exit just
    /// closes the window.
    /// </summary>
    public void OnClickExit()
    {
        if (SteinSceneManager.GetInstance().sceneType == SceneType.FourSeas || SteinSceneManager.GetInstance().sceneType == SceneType.FourSeasFinal)
        {
            var request = new ProtoMap.C0212_MapExitReqMessage();
            var message = GameServerHelper.GetInstance().GetMessage(212);
            message.SetData<ProtoMap.C0212_MapExitReqMessage>(request);
            GameServerHelper.GetInstance().SendMessage(message);
        }
        SelfClose();
    }

    /// <summary>
    /// Each tick shows the left time cut down to whole seconds. On expiry the window exits and
    /// closes, and then the label is emptied.
    /// </summary>
    private void HandleOnExitTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.Tick)
        {
            var leftSeconds = (int)mExitTimer.LeftTime;
            mExitTimeLabel.text = string.Format(ManualLangCommon.GetString(15404, false), leftSeconds);
            return;
        }
        if (eventType == SteinTimerEvent.Expired)
        {
            OnClickExit();
            mExitTimeLabel.text = string.Empty;
        }
    }
}
