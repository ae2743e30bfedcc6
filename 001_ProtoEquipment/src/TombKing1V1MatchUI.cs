using UnityEngine;
using ProtoFourSeas;

/// <summary>
/// Matching screen. It shows both fighters, plays a staggered intro, then counts down and closes
/// itself when the count reaches zero.
/// </summary>
public class TombKing1V1MatchUI:ASteinUIBase
{
    GameObject mLeft;            //左边框框
    GameObject mLeftInfo;
    GameObject mRight;           //右边框框
    GameObject mRightInfo;
    GameObject mTitle;
    GameObject mVs;             //vs
    GameObject mLight;          //光圈
    UILabel mTimeLabel;

    GameObject mEffectObj;
    ParticleEffectProxy mEffect;
    SteinTimer mTimer = null;
    int mCountDownTime;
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

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "LEFT_PANEL":
                mLeft = widget.widgetGo;
                mLeftInfo = mLeft.transform.Find("Info").gameObject;
                break;
            case "RIGHT_PANEL":
                mRight = widget.widgetGo;
                mRightInfo = mRight.transform.Find("Info").gameObject;
                break;
            case "VS":
                mVs = widget.widgetGo;
                break;
            case "LIGHT":
                mLight = widget.widgetGo;
                break;
            case "TITLE":
                mTitle = widget.widgetGo;
                break;
            case "TIME_LABEL":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Effect":
                mEffectObj = widget.widgetGo;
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
        // Expects a C2102 message. The entry whose id matches the local player fills the left
        // panel; any other entry fills the right panel.
        C2102_FourSeasMatchNotifyMessage info =param as C2102_FourSeasMatchNotifyMessage;
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

        for (int i = 0; i < info.roles.Count; i++)
        {
            FourSeasRoleItem temp = info.roles[i];
            // RoleId is a string, so the numeric roleId is compared through ToString.
            if(!player.RoleId.Equals(temp.roleId.ToString()))
            {
                RefeshPlayer(mRight, temp.roleId.ToString(), temp.roleName, temp.score, temp.career,temp.battleScore, temp.career);
                // TombKing1V1UI reads this when it opens. If several entries are not the local
                // player, the last one wins.
                TombKingData.GetInstance().mTarget1V1ID = temp.roleId;
            }
            else
            {
                // Score comes from the message, while name, icon and power come from the local
                // player.
                RefeshPlayer(mLeft, player.RoleId, player.Name, temp.score, player.Icon,player.GetAtt(18), player.Career);
            }
        }

        mCountDownTime = info.remainSecond;

        // Title and VS stay hidden until their intro steps show them.
        mTitle.SetActive(false);
        mVs.SetActive(false);
        // Hides the main UI. OnStop shows it again.
        CommonTools.ShowOrHideUI(false);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTombKing.MODULE_ID);

        // Reused while the screen is open. OnStop terminates it and clears the field, so the next
        // start makes a new one.
        if(mEffect == null)
        {
            mEffect = new ParticleEffectProxy(mEffectObj);
        }
        mEffect.SetAttachToPanel(true);
        mEffect.SetScale(1f);
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Intro timing: particles at 0.5s, info slide at 0.8s, VS at 1.4s. The 0.2s VS tween then
        // starts the countdown, about 1.6s after opening.
        Invoke("PlayEffect", 0.5f);
        Invoke("PlayInfoEffect", 0.8f);
        Invoke("PlayVSEffect", 1.4f);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
        if(mTimer != null)
        {
            mTimer.OnSteinTimerEvent -= RefreshTimer;
            mTimer.StopTimer();
            mTimer = null;
        }
        if(mEffect != null)
        {
            mEffect.Terminate();
            mEffect = null;
        }
    }

    public void RefeshPlayer(GameObject item, string roleID, string name,int level, int head,int power, int career)
    {
        if(item == null)
        {
            return;
        }

        Transform temp = item.transform;

        UIIcon icon = temp.Find("HeadPanel/Head").GetComponent<UIIcon>();
        CommonTools.SetCareerHead(icon, career, 0);
        UILabel label = temp.Find("Info/Name").GetComponent<UILabel>();
        label.text = name;
        label = temp.Find("Info/Score").GetComponent<UILabel>();
        label.text = ManualLangCommon.GetString(1000947,true) + level;
    }

    public void PlayEffect()
    {
        mEffect.Play(((int)EnumParticleEffect.LEFT_RIGHT).ToString(), false);
    }

    public void PlayInfoEffect()
    {
        // MoveFrom animates from the offset back to the current spot. Left info slides in from 80
        // units left, right info from 80 units right, over 0.8s.
        iTween.MoveFrom(mLeftInfo, iTween.Hash("position", new Vector3(mLeftInfo.transform.localPosition.x - 80, mLeftInfo.transform.localPosition.y, 0), "islocal", true, "time", 0.8f, "easeType", iTween.EaseType.easeOutCubic));
        iTween.MoveFrom(mRightInfo, iTween.Hash("position", new Vector3(mRightInfo.transform.localPosition.x + 80, mRightInfo.transform.localPosition.y, 0), "islocal", true, "time", 0.8f, "easeType", iTween.EaseType.easeOutCubic));
    }

    public void PlayVSEffect()
    {
        mVs.SetActive(true);

        // Scales down from 5x to the set scale in 0.2s. oncomplete calls StartTimer by name on
        // this GameObject, so that method name must stay in step.
        iTween.ScaleFrom(mVs, iTween.Hash("scale",new Vector3(5,5,5), "time", 0.2f, "easeType", iTween.EaseType.easeOutCubic,"oncomplete","StartTimer","oncompletetarget",this.gameObject ));
    }

    public void StartTimer()
    {
        mTitle.SetActive(true);

        // Stop any running timer before restarting. The existing timer is reused so RefreshTimer
        // is never subscribed twice.
        if(mTimer!=null)
        {
            mTimer.StopTimer();
        }
        if(mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += RefreshTimer;
        }
        mTimer.StartTimer(mCountDownTime, 1f);
        // Shows the full count at once instead of waiting for the first TICK.
        mTimeLabel.text = string.Format(ManualLangCommon.GetString(94238,false),mCountDownTime);
    }

    public void RefreshTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        switch(eventType)
        {
            case SteinTimerEvent.TICK:
                // LeftTime is truncated, so 4.9 seconds shows as 4.
                int left = (int)mTimer.LeftTime;
                mTimeLabel.text = string.Format(ManualLangCommon.GetString(94238, false), left);
                break;
            case SteinTimerEvent.COUNTDOWN_FINISHED:
                // Closing runs OnStop, which unsubscribes, stops the timer and restores the main
                // UI.
                this.SelfClose();
                break;
        }
    }
}
