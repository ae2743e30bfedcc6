/*
 * Shows the outcome of a 1v1 bout and then sends a map-exit request to the server. OnStart hides
 * every section and shows either the win or the fail part. It then shows the score and honor rows
 * only when they are positive. A win plays a scale/rotate tween chain, a particle burst and a
 * screen shake, then leaves 4.6 s after start. A loss leaves after 3 s.
 */
using UnityEngine;
using ProtoFourSeas;

public class TombKing1V1ResultUI:ASteinUIBase
{
    GameObject mWinPart;
    GameObject mWin;
    GameObject mWinBg;
    ParticleEffectProxy mWinEffect;
    GameObject mFailPart;

    GameObject mScore;
    GameObject mHonor;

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
            case "WinPart":
                mWinPart = widget.widgetGo;
                break;
            case "Win":
                mWin = widget.widgetGo;
                break;
            case "WinBg":
                mWinBg = widget.widgetGo;
                break;
            case "FailPart":
                mFailPart = widget.widgetGo;
                break;
            case "Score":
                mScore = widget.widgetGo;
                break;
            case "Honor":
                mHonor = widget.widgetGo;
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
        // The cast yields null for other message types, and info.win is dereferenced below without
        // a check.
        C2105_FourSeasPre1V1ResultNotifyMessage info = param as C2105_FourSeasPre1V1ResultNotifyMessage;

        // All four sections start hidden so that a reused instance shows nothing from the previous
        // result.
        mWinPart.SetActive(false);
        mFailPart.SetActive(false);
        mScore.SetActive(false);
        mHonor.SetActive(false);

        if(info.win)
        {
            mWinPart.SetActive(true);

            PlayWinEffect();
            UIFuncAudioManager.GetInstance().Play(18008);
        }
        else
        {
            mFailPart.SetActive(true);
            // A loss skips the effects and leaves after 3 seconds; Invoke calls the method by
            // name.
            Invoke("OnClickLeave", 3f);
        }

        // Rows appear only for a positive gain; a zero or negative value keeps the row hidden.
        if(info.score >0)
        {
            mScore.SetActive(true);
            UILabel label = mScore.transform.Find("Name").GetComponent<UILabel>();
            label.text = ManualLangCommon.GetString(30056, false);
            label = mScore.transform.Find("Value").GetComponent<UILabel>();
            label.text = ("+" + info.score);
        }

        if(info.honor > 0)
        {
            mHonor.SetActive(true);
            UILabel label = mHonor.transform.Find("Name").GetComponent<UILabel>();
            label.text = ManualLangCommon.GetString(94207, false);
            label = mHonor.transform.Find("Value").GetComponent<UILabel>();
            label.text = "+"+info.honor;
        }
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

    public override void OnStop(object param = null)
    {

    }

    /// <summary>
    /// Restarts the scale tweens on the win mark and its background and the background's rotation
    /// from their first frames. It then schedules the particle and shake stage 0.6 s later.
    /// </summary>
    void PlayWinEffect()
    {
        TweenScale tween = mWin.GetComponent<TweenScale>();
        tween.enabled = true;
        tween.ResetToBeginning();

        tween = mWinBg.GetComponent<TweenScale>();
        tween.enabled = true;
        tween.ResetToBeginning();

        TweenRotation rotation = mWinBg.GetComponent<TweenRotation>();
        rotation.enabled = true;
        rotation.ResetToBeginning();

        Invoke("PlayWinEffect2",0.6f);
    }

    /// <summary>
    /// Second win stage: creates the particle proxy on the win mark once, plays the scene-change
    /// effect and shakes this UI briefly. Leaving is scheduled 4 s later, 4.6 s after OnStart.
    /// </summary>
    void PlayWinEffect2()
    {
        if(mWinEffect == null)
        {
            mWinEffect = new ParticleEffectProxy(mWin);
        }

        mWinEffect.SetAttachToPanel(true);
        mWinEffect.SetScale(360f);
        mWinEffect.Play(((int)EnumParticleEffect.ChangeSceneEffect).ToString(),false);

        iTween.ShakePosition(gameObject, iTween.Hash("amount", new Vector3(0.05f, 0.05f, 0.05f), "time", 0.5f, "oncompletetarget", this.gameObject));

        Invoke("OnClickLeave", 4f);
    }

    /// <summary>
    /// Sends an empty map-exit request under message id 212 through the game server helper, then
    /// closes this screen. The timed Invokes and any caller use this same path.
    /// </summary>
    public void OnClickLeave()
    {
        ProtoMap.C0212_MapExitReqMessage message = new ProtoMap.C0212_MapExitReqMessage();
        Albenor.Commons.Network.Notification notiMessage = GameServerHelper.GetInstance().GetMessage(212);
        notiMessage.SetData<ProtoMap.C0212_MapExitReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notiMessage);

        SelfClose();
    }
}
