/*
 * Runs the overlay for story playback: a fading background mask, a delayed quit button, talk and
 * story captions, particle effects and a timed press prompt tied to CinemaManager. OnStart resets
 * the overlay; SetAlpha and CloseMask fade the mask, and CloseMask closes the UI once its fade
 * finishes. SetBtn slows the cinema and starts a 4-second countdown; a press restores speed, while
 * a timeout also resets the cinema to its beginning. OnStop cancels pending invokes, coroutines
 * and the effects started by PlayFx.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class StoryUI  : ASteinUIBase
{
    private List<ParticleEffectProxy> effectList = new List<ParticleEffectProxy>();
    private GameObject quitBtn;
    private GameObject loadingEffect;
    private UISprite bg;
    private GameObject fxObj;
    private UILabel talkContentLabel;
    private GameObject quitRemindText;
    private bool mUpdateActive = false;
    private UILabel storyText;
    private GameObject btn;
    private UISprite btnSprite;
    private UILabel btnTip;
    private GameObject btnEffect;
    private TweenAlpha alphaTween;
    private SteinTimer storyTextPersistTimer;
    private float persistTime;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.BUTTON:
                if ("quit_btn".Equals(widget.widgetGo.name))
                {
                    // Only the button named quit_btn gets this effect, but every BUTTON widget is
                    // stored as quitBtn, so the last one assembled is kept.
                    ParticleEffectProxy proxy = new ParticleEffectProxy(widget.widgetGo);
                    proxy.SetAttachToPanel(true);
                    proxy.Play(23423.ToString());
                    proxy.SetScale(360f);
                }

                this.quitBtn = widget.widgetGo;
                break;
            case SteinUIWidgetType.SPRITE:
                // Any SPRITE widget becomes the background that the mask fades act on.
                SUISpriteWidget spriteWidget = widget as SUISpriteWidget;
                this.bg = spriteWidget.sprite;
                break;
            case SteinUIWidgetType.LABEL:
                SUILableWidget labelwidget = widget as SUILableWidget;
                if ("talk_content".Equals(widget.widgetGo.name))
                    this.talkContentLabel = labelwidget.lable;
                else if ("story_content".Equals(widget.widgetGo.name))
                    this.storyText = labelwidget.lable;
                break;
            case SteinUIWidgetType.COIN:
                switch (widget.widgetGo.name)
                {
                    case "fx_node":
                        this.fxObj = widget.widgetGo;
                        break;
                    case "quit_remind_text":
                        this.quitRemindText = widget.widgetGo;
                        break;
                    case "Btn":
                        this.btn = widget.widgetGo;
                        break;
                    case "Time":
                        this.btnSprite = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "Effect1":
                        this.btnEffect = widget.widgetGo;
                        break;
                    case "BtnTip":
                        this.btnTip = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "bg_loading_effect":
                        this.loadingEffect = widget.widgetGo;
		                ParticleEffectProxy proxy2 = new ParticleEffectProxy(loadingEffect);
		                proxy2.SetAttachToPanel(true);
		                proxy2.Play(26282.ToString());
		                proxy2.SetScale(360f);
                        break;
                }
                break;
            default:
                break;
        }
    }
    
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    
    public override void OnStart(object param = null)
    {
        // Forces the mask fully opaque at each start.
        TweenAlpha alphaTween = this.bg.gameObject.EnsureComponent<TweenAlpha>();
        alphaTween.value = 1;
        this.quitBtn.gameObject.SetActive(false);
        // A false parameter starts with no quit button; true or no parameter shows it after one
        // second through ShowBtn.
        if (param != null)
        {
            if ((bool)param)
                this.Invoke("ShowBtn", 1.0f);
        }
        else
            this.Invoke("ShowBtn", 1.0f);
        this.btn.gameObject.SetActive(false);
        this.btnEffect.gameObject.SetActive(false);
        this.loadingEffect.SetActive(true);
        SetTalkContent(string.Empty);
    }

    void ShowBtn()
    {
        this.quitBtn.gameObject.SetActive(true);
    }
    
    public override void OnOpenBegin()
    {
        
    }
    
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    
    /// <summary>
    /// Undoes every timed piece of work: pending invokes, playing effects, coroutines such as
    /// QTETimer, and the mask tween.
    /// </summary>
    public override void OnStop(object param = null)
    {
        CancelInvoke();
        mUpdateActive = false;
        for (int i = 0; i < this.effectList.Count; i++)
            this.effectList[i].Terminate();
        this.effectList.Clear();
        StopAllCoroutines();
        this.loadingEffect.SetActive(false);

        // The field stays null until SetAlpha or CloseMask has run.
        if(alphaTween != null)
            alphaTween.enabled = false;
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Guide"; }
    }

    /// <summary>
    /// Works like SetAlpha, but replaces its empty finish callback with MaskAlphaComplete, so the
    /// UI closes when the fade reaches its target.
    /// </summary>
    public void CloseMask(float targetValue, float time)
    {
        this.loadingEffect.SetActive(false);
        CinemaManager.instance.TrySendEvent();
        this.SetAlpha(targetValue, time);
        this.alphaTween.SetOnFinished(MaskAlphaComplete);
    }

    public void SetAlpha(float targetValue, float time)
    {
        this.loadingEffect.SetActive(false);
        this.alphaTween = TweenAlpha.Begin(this.bg.gameObject, time, targetValue);
        // Resets the finish callback on the tween, so a fade started only by SetAlpha never closes
        // the UI.
        this.alphaTween.SetOnFinished(()=>{});
    }
     
    void MaskAlphaComplete()
    {
        SelfClose();
    }

    /// <summary>
    /// Moves fxObj to the given local position and then plays the effect; each proxy is kept so
    /// OnStop can end it.
    /// </summary>
    public void PlayFx(int resId, Vector2 pos)
    {
        ParticleEffectProxy proxy2 = new ParticleEffectProxy(this.fxObj);
        effectList.Add(proxy2);
        this.fxObj.transform.localPosition = new Vector3(pos.x, pos.y, 0);
        proxy2.Play(resId.ToString());
    }

    public void SetTalkContent(string content)
    {
        this.talkContentLabel.text = content;
    }
    
    /// <summary>
    /// pStr is "x,y" or "x,y,tip". For example, "120,-40,Tap" places the button at (120,-40) and
    /// shows "Tap". A non-integer coordinate or fewer than two parts throws.
    /// </summary>
    public void SetBtn(string pStr)
    {
        CinemaManager.instance.Slow();
        var strArray = pStr.Split(',');
        var x = int.Parse(strArray[0]);
        var y = int.Parse(strArray[1]);
        if (strArray.Length > 2)
        {
            this.btnTip.gameObject.SetActive(true);
            this.btnTip.text = strArray[2];
        }
        else
        {
            this.btnTip.gameObject.SetActive(false);
        }
        this.btn.SetActive(true);
        var pos = Vector3.right * x + Vector3.up * y;
        this.btnEffect.transform.localPosition = pos;
        this.btn.transform.localPosition = pos;
        // A press stops all coroutines, which ends QTETimer before it reaches its timeout steps.
        UIEventListener.Get(this.btn).onClick = (GameObject o) =>
        {
            this.btn.SetActive(false);
            CinemaManager.instance.SlowBack();
            this.StopAllCoroutines();
        };
        StartCoroutine(QTETimer());
    }
    
    /// <summary>
    /// Counts in realtimeSinceStartup, which Time.timeScale does not scale. The fill drops linearly
    /// over 4 s; for example, 1 s in gives 0.75.
    /// </summary>
    IEnumerator QTETimer()
    {
        this.btnSprite.fillAmount = 1f;
        var qteTime = Time.realtimeSinceStartup;
        while (Time.realtimeSinceStartup - qteTime < 4f)
        {
            btnSprite.fillAmount = 1f - (Time.realtimeSinceStartup - qteTime) / 4f;
            yield return 0.05f;
        }
        this.btn.SetActive(false);
        // Turning the effect off and back on restarts it.
        this.btnEffect.SetActive(false);
        this.btnEffect.SetActive(true);
        CinemaManager.instance.SlowBack();
        CinemaManager.instance.ResetToBegining();
    }
    
    /// <summary>
    /// Cinema and video are checked separately, so if both are playing, both stop and CloseMask
    /// runs twice.
    /// </summary>
    public void OnStorySkip()
    {
        if (CinemaManager.instance.IsRealPlaying())
        {
            CloseMask(1, 0.1f);
            CinemaManager.instance.Skip();
        }
        if (VideoManager.instance.IsPlay())
        {
            CloseMask(1, 0.1f);
            VideoManager.instance.Stop();
        }
    }
    
    /// <summary>
    /// The story label must already carry a TweenAlpha. The text fades from 0 to 1 over 0.5 s, and
    /// a one-shot finish handler then starts the hold timer.
    /// </summary>
    public void PlayStoryTextAnim(StoryTextParam act)
    {
        this.storyText.text = act.content;
        this.storyText.transform.localPosition = new Vector3(act.pos.x, act.pos.y);
        // The hold lasts one second less than animTime; for example, animTime 4 holds the text for
        // 3 s.
        this.persistTime = act.animTime - 1f;
        TweenAlpha alphaTween = this.storyText.GetComponent<TweenAlpha>();
        alphaTween.value = 0;
        TweenAlpha.Begin(this.storyText.gameObject, 0.5f, 1);
        EventDelegate.Add(alphaTween.onFinished, FadeInComplete, true);
    }
    
    void FadeInComplete()
    {
        // The timer is created lazily and reused, and the handler is subscribed only at creation,
        // so each completion fires it once.
        if (this.storyTextPersistTimer == null)
        {
            this.storyTextPersistTimer = SteinTimer.GenerateCountDownTimer();
            this.storyTextPersistTimer.OnSteinTimerEvent += OnSteinTimerEvent;
        }
        storyTextPersistTimer.StartTimer(persistTime, 0f);
    }
    
    void OnSteinTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
    {
        // Only completion is handled, and it starts a 0.5 s fade-out of the story text.
        if (eventType == SteinTimerEvent.TIMER_COMPLETE)
        {
            TweenAlpha.Begin(this.storyText.gameObject, 0.5f, 0);
        }
    }
}
