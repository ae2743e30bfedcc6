/*
 * Plays a timed chapter intro in which a title and a list of text lines fade in one after another
 * over a background. A particle effect then plays, and the view fades out and closes itself.
 * OnStart builds the line list from the quest item it is given and rewinds the alpha tweens. The
 * title label tween's finish event starts ShowDetail, which schedules PlayEffect and Finish, and
 * Finish chains HideDes, Finish2 and Close through Invoke delays. The quest detail UI stays hidden
 * while this view is shown. The SteinTimer handlers hold a second, tick-driven sequence that
 * shares detailList, index, playInverse and playClose.
 */
using System;
using System.Collections.Generic;
using LormeZa;
using UnityEngine;
using ProtoInstance;
using ProtoQuest;

public class QuestChapterUI : ASteinUIBase
{
    private UILabel mTitleLabel;
    private UISprite mTitleSpr;
    private GameObject detailObj;
    private SteinTimer mTimer;
    private SteinTimer mTimer2;
    private SteinTimer mTimer3;

    private UIGrid detailGrid;
    private List<string> detailList;
    /// <summary>
    /// Position in detailList of the next line that HandleSteinTimerEvent2 adds.
    /// </summary>
    private int index;
    /// <summary>
    /// Set once the timer sequence has revealed every line; it tells HandleSteinTimerEvent that the
    /// next FINISHED event should fade everything out.
    /// </summary>
    private bool playInverse = false;

    /// <summary>
    /// HandleSteinTimerEvent3 closes on its second FINISHED event, and this flag marks that the
    /// first one has passed.
    /// </summary>
    private bool playClose = false;

    private GameObject effObj;

    private GameObject mPanel;
    private GameObject mBG;
    private GameObject mCircle;
    private GameObject mCloud;
    private GameObject mCloud2;

    private ParticleEffectProxy mParticle;

    /// <summary>
    /// Keeps references to child widgets by GameObject name as the UI is assembled; other names are
    /// ignored, and OnStart needs every listed widget to be present.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "BgTexture":
                mBG = widget.widgetGo;
                break;
            case "Circle":
                mCircle = widget.widgetGo;
                break;
            case "Cloud":
                mCloud = widget.widgetGo;
                break;
            case "Cloud2":
                mCloud2 = widget.widgetGo;
                break;
            case "detailLbl":
                detailObj = widget.widgetGo;
                break;
            case "titleLbl":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "detailGrid":
                detailGrid = widget.widgetGo.GetComponent<UIGrid>();
                break;
            case "titleSpt":
                mTitleSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "eff":
                effObj = widget.widgetGo;
                break;
        }
    }


    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get
        {
            return "upon_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnOpenBegin()
    {
        
    }

    /// <summary>
    /// Frees the particle effect so that a later PlayEffect builds a new proxy. It then shows the
    /// quest detail UI hidden in OnStart and calls the role head module's next special UI.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (mParticle != null)
        {
            mParticle.Terminate();
            mParticle = null;
        }

        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, true);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_NEXT, null);
    }

    public override void OnStop(object param)
    {
        // Sets the guide quest back to idle when the view stops.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatGuideQuestIdle, null);
    }

    public override void OnStart(object param)
    {
        // Hides the quest detail UI for as long as this view is shown; OnCloseComplete shows it
        // again.
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, false);

        // Without a quest item a fixed list of four lines is used, and the title label keeps its
        // current text.
        if (param == null)
        {
            detailList = new List<string>();
            detailList.Add(@"11111111111111");
            detailList.Add(@"22222222222222222");
            detailList.Add(@"33333333333333333");
            detailList.Add(@"44444444444444444");
        }
        else
        {
            var item = param as QuestStateItem;
            // picText holds the lines separated by ';', so "a;b;c" gives three lines; an empty
            // segment, such as one after a trailing ';', becomes an empty line.
            detailList = new List<string>(item.picText.Split(';'));
            mTitleLabel.text = item.picTitle;
        }

        mTitleLabel.gameObject.SetActive(true);
        // The title sprite's height follows the label's width plus 50, so a label 200 wide gets a
        // sprite 250 high.
        mTitleSpr.height = mTitleLabel.width + 50;
        // Removes lines left from an earlier run before new ones are added.
        detailGrid.DestroyChildren();
        detailGrid.gameObject.SetActive(true);

        var tween = mBG.GetComponent<TweenAlpha>();
        tween.enabled = true;
        tween.ResetToBeginning();
        // Finish plays this tween in reverse, so PlayForward sets the direction forward again
        // before the reset rewinds it to its start value.
        tween = mCircle.GetComponent<TweenAlpha>();
        tween.enabled = true;
        tween.PlayForward();
        tween.ResetToBeginning();
        tween = mCloud.GetComponent<TweenAlpha>();
        tween.enabled = true;
        tween.ResetToBeginning();
        tween = mCloud2.GetComponent<TweenAlpha>();
        tween.enabled = true;
        tween.ResetToBeginning();
        tween = mTitleLabel.GetComponent<TweenAlpha>();
        // When the title label finishes fading, ShowDetail starts adding the lines.
        tween.AddOnFinished(new EventDelegate(ShowDetail));
        tween.enabled = true;
        tween.ResetToBeginning();

        // The panel fade stays disabled at its start value until Finish2 enables it at the end.
        tween = mPanel.GetComponent<TweenAlpha>();
        tween.enabled = false;
        tween.ResetToBeginning();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// Adds one label per line from the detailObj template and fades each in over 0.5 seconds,
    /// starting line i after i seconds. With three lines the fades start at 0, 1 and 2 seconds, and
    /// PlayEffect and Finish run at 3 seconds. The text is hidden at 4, the panel fade starts at
    /// 4.5 and the view closes at 6.
    /// </summary>
    public void ShowDetail()
    {
        int count = detailList.Count;
        for (int i = 0; i < count; ++i)
        {
            var item = detailGrid.AddItemToTable(detailObj, i.ToString(), false);
            var lbl = item.GetComponent<UILabel>();
            lbl.text = detailList[i];
            // Starts fully transparent so that the iTween fade goes from 0 to 1.
            lbl.alpha = 0;
            iTween.FadeTo(item, iTween.Hash("alpha", 1, "time", 0.5f, "delay", i * 1f, "oncompletetarget", this.gameObject));
            detailGrid.Reposition();
        }
        Invoke("PlayEffect", detailList.Count * 1f);
        Invoke("Finish", detailList.Count * 1f);
    }

    /// <summary>
    /// Creates the particle proxy on effObj on the first call only and reuses it on later calls;
    /// the effect id is fixed.
    /// </summary>
    public void PlayEffect()
    {
        if (mParticle == null)
        {
            mParticle = new ParticleEffectProxy(effObj);
        }
        mParticle.SetAttachToPanel(true);
        mParticle.SetScale(1);
        mParticle.Play(23328.ToString(), false);
    }

    /// <summary>
    /// Fades the circle out by playing its tween in reverse, hides the text after 1 second and
    /// starts the panel fade after 1.5 seconds.
    /// </summary>
    public void Finish()
    {
        var tween = mCircle.GetComponent<TweenAlpha>();
        tween.enabled = true;
        tween.PlayReverse();
        Invoke("HideDes", 1f);
        Invoke("Finish2", 1.5f);
    }
    public void HideDes()
    {
        mTitleLabel.gameObject.SetActive(false);
        detailGrid.gameObject.SetActive(false);
    }
    public void Finish2()
    {
        // Plays the panel fade from its beginning and closes the view 1.5 seconds later.
        var tween = mPanel.GetComponent<TweenAlpha>();
        tween.enabled = true;
        tween.ResetToBeginning();
        Invoke("Close", 1.5f);
    }

    public void Close()
    {
        SelfClose(null);
    }
    /// <summary>
    /// Steps the timer-driven intro on each FINISHED event and chooses by current alpha. A title
    /// sprite below 0.5 is faded in and the timer restarted for 0.5 seconds. Otherwise a title
    /// label below 0.5 is faded in and the line reveal starts. Otherwise, once playInverse is set,
    /// every tween is reversed and the quest detail UI is shown again.
    /// </summary>
    private void HandleSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.FINISHED:
                {
                    if (mTitleSpr.alpha < 0.5f)
                    {
                        TweenAlpha.Begin(mTitleSpr.gameObject, 0.5f, 1f);
                        mTimer.StartTimer(0.5f, 0f);
                    }
                    else if (mTitleLabel.alpha < 0.5f)
                    {
                        TweenAlpha.Begin(mTitleLabel.gameObject, 0.5f, 1f);
                        BeiginToShowDetailEvent();
                    }
                    else if (playInverse)
                    {
                        var tween2 = mTitleLabel.gameObject.GetComponent<TweenAlpha>();
                        tween2.PlayReverse();
                        var tween = mTitleSpr.gameObject.GetComponent<TweenAlpha>();
                        tween.PlayReverse();
                        var tweenList = detailGrid.GetComponentsInChildren<TweenAlpha>();
                        for (int i = 0; i < tweenList.Length; ++i)
                        {
                            tweenList[i].PlayReverse();
                        }

                        // The close timer is created and subscribed on first use only, then
                        // restarted for 0.5 seconds.
                        if (mTimer3 == null)
                        {
                            mTimer3 = SteinTimer.GenerateCountDownTimer();
                            mTimer3.OnSteinTimerEvent += HandleSteinTimerEvent3;
                        }
                        mTimer3.StartTimer(0.5f, 0f);
                        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, true);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Closes on the second FINISHED event: the first sets playClose and waits another second, so
    /// the view closes 1.5 seconds after the fade-out starts.
    /// </summary>
    void HandleSteinTimerEvent3(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.FINISHED:
                {
                    if (playClose == true)
                    {
                        SelfClose();
                    }
                    else
                    {
                        playClose = true;
                        mTimer3.Pause();
                        mTimer3.StartTimer(1f, 0f);
                    }
                }
                break;
        }
    }

    private void BeiginToShowDetailEvent ()
    {
        if (mTimer2 == null)
        {
            mTimer2 = SteinTimer.GenerateCountDownTimer();
            mTimer2.OnSteinTimerEvent += HandleSteinTimerEvent2;
        }

        // The countdown lasts count * 0.5 + 1.5 seconds with a tick every 0.5 seconds, so four
        // lines give 3.5 seconds.
        float rTime = detailList.Count * 0.5f + 1.5f;

        mTimer2.StartTimer(rTime, 0.5f);
    }

    /// <summary>
    /// Adds the next line on each NEXT_TIME tick. The end check runs before the event type is read,
    /// so the first event of any type after the last line stops and unsubscribes the timer. It then
    /// starts mTimer for 1.5 seconds and sets playInverse for the fade-out.
    /// </summary>
    void HandleSteinTimerEvent2(SteinTimerEvent eventType, float[] paramArray)
    {
        if (detailList.Count <= index)
        {
            mTimer2.Pause();
            mTimer2.OnSteinTimerEvent -= HandleSteinTimerEvent2;
            mTimer2 = null;
            mTimer.StartTimer(1.5f, 0f);
            playInverse = true;

            return;
        }

        switch (eventType)
        {
            case SteinTimerEvent.NEXT_TIME:
                {
                    // Names run downward from the line count, so four lines give items named 4, 3,
                    // 2 and 1.
                    string name = (detailList.Count - index).ToString();
                    var lableObj = detailGrid.AddItemToTable(detailObj, name, false);
                    var lable = lableObj.GetComponent<UILabel>();
                    lable.text = detailList[index];
                    lable.alpha = 0;
                    TweenAlpha.Begin(lableObj, 0.5f, 1f);
                    ++index;
                    detailGrid.Reposition();
                }
                break;
        }
    }
}
