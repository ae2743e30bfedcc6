/*
 * Plays the pre-fight versus screen. The left side shows the local role player, and the right side
 * shows the opponent from Battle1v1Data's stored C0699 message. After opening, delayed Invoke
 * calls slide in the info blocks at 0.8 and scale in the VS mark at 1.4. The VS tween's completion
 * calls StartTimer, which shows the title and counts down the message's countDown, closing this UI
 * when it completes.
 */
using UnityEngine;

public class Server1v1MatchUI : ASteinUIBase
{
    // 左
    private GameObject mLeft;
    /// <summary>
    /// Info children of the side panels, moved by PlayInfoEffect.
    /// </summary>
    private GameObject mLeftInfo;

    // 右
    private GameObject mRight;
    private GameObject mRightInfo;

    // 特效
    private GameObject mTitle;
    private GameObject mVs;
    private UILabel mTimeLabel;

    /// <summary>
    /// Countdown started by StartTimer; RefreshTimer closes this UI when it completes.
    /// </summary>
    private SteinTimer mTimer;

    //-----------------callbacks ------- begin

    /**
     * 公用
     */
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    /// <summary>
    /// Each side panel must have a child named Info; otherwise Find returns null and reading its
    /// gameObject throws.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "LEFT_PANEL":
                this.mLeft = widget.widgetGo;
                this.mLeftInfo = this.mLeft.transform.Find("Info").gameObject;
                break;

            case "RIGHT_PANEL":
                this.mRight = widget.widgetGo;
                this.mRightInfo = this.mRight.transform.Find("Info").gameObject;
                break;

            case "VS":
                this.mVs = widget.widgetGo;
                break;

            case "TITLE":
                this.mTitle = widget.widgetGo;
                break;

            case "TIME_LABEL":
                this.mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// Title and VS stay hidden until the timed effects show them. The main arena UI is closed as
    /// this one starts.
    /// </summary>
    public override void OnStart(object param = null)
    {
        this.mTitle.SetActive(false);
        this.mVs.SetActive(false);
        CommonTools.ShowOrHideUI(false);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN_1V1);
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// The delays stage the effects: info slides at 0.8, the VS mark at 1.4, and the countdown
    /// after the VS tween ends.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        RefreshLeft();
        RefreshRight();
        Invoke("PlayInfoEffect", 0.8f);
        Invoke("PlayVSEffect", 1.4f);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// The handler is removed before stopping so a closed UI gets no more ticks.
    /// </summary>
    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
        if (this.mTimer != null)
        {
            this.mTimer.OnSteinTimerEvent -= this.RefreshTimer;
            this.mTimer.StopTimer();
            this.mTimer = null;
        }
    }

    public void RefreshLeft()
    {
        GameRolePlayer leftPlayer = RoleCharacter.GetInstance().RolePlayer;
        this.RefeshPlayer(mLeft
            , leftPlayer.RoleId
            , leftPlayer.Name
            , leftPlayer.Level
            , leftPlayer.Icon
            , leftPlayer.GetAtt(18)
            , leftPlayer.Career
            , leftPlayer.HeadIcon);
    }

    public void RefreshRight()
    {
        ProtoArena.C0699_ArenaDarkTargetDataNotifyMessage msg = Battle1v1Data.GetInstance().mMsg0699;
        ProtoArena.ArenaRoleItem item = msg.targetItem;
        this.RefeshPlayer(mRight, item.roleId.ToString(), item.roleName, item.roleLevel, item.spriteOutward.hearId, item.battleScore, item.career, item.headIcon);
    }

    /// <summary>
    /// Fills one side from fixed child paths, HeadPanel/Head, Info/LevelNameLabel, Info/PowerLabel
    /// and Info/Career, and does nothing when the panel is null.
    /// </summary>
    public void RefeshPlayer(GameObject item, string roleID, string name, int level, int head, int power, int career, int headIco)
    {
        if (item == null)
        {
            return;
        }
        Transform tf = item.transform;
        UIIcon icon = tf.Find("HeadPanel/Head").GetComponent<UIIcon>();

        CommonTools.SetCareerHead(icon, career, headIco);

        UILabel label = tf.Find("Info/LevelNameLabel").GetComponent<UILabel>();
        // The level goes into the localized format, then three spaces, then the name.
        label.text = string.Format(ManualLangCommon.GetString(24401, false), level) + "   " + name;
        label = tf.Find("Info/PowerLabel").GetComponent<UILabel>();
        label.text = power.ToString();

        UISprite sprite = tf.Find("Info/Career").GetComponent<UISprite>();
        CommonTools.SetCareerIcon(sprite, career);
    }

    public void PlayInfoEffect()
    {
        // Each info block starts 80 units outward, left minus and right plus, and eases back to
        // its placed position in 0.4.
        iTween.MoveFrom(this.mLeftInfo, iTween.Hash("position", new Vector3(this.mLeftInfo.transform.localPosition.x - 80, this.mLeftInfo.transform.localPosition.y), "islocal", true, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack));
        iTween.MoveFrom(this.mRightInfo, iTween.Hash("position", new Vector3(this.mRightInfo.transform.localPosition.x + 80, this.mRightInfo.transform.localPosition.y), "islocal", true, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack));
    }

    public void PlayVSEffect()
    {
        this.mVs.SetActive(true);
        // iTween calls StartTimer by name on this GameObject when the scale-in ends, so renaming
        // that method breaks the chain.
        iTween.ScaleFrom(this.mVs, iTween.Hash("scale", new Vector3(5, 5, 5), "time", 0.2f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "StartTimer", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Any earlier countdown is stopped before a new one is created, and the label shows the
    /// starting count at once.
    /// </summary>
    public void StartTimer()
    {
        this.mTitle.SetActive(true);
        if (this.mTimer != null)
        {
            this.mTimer.StopTimer();
        }
        mTimer = SteinTimer.GenerateCountDownTimer();
        this.mTimer.OnSteinTimerEvent += RefreshTimer;
        this.mTimer.StartTimer(Battle1v1Data.GetInstance().mMsg0699.countDown, 1);

        this.mTimeLabel.text = Battle1v1Data.GetInstance().mMsg0699.countDown.ToString();
    }

    /// <summary>
    /// TurnOver shows the whole seconds left; Completed closes this UI, which runs OnStop.
    /// </summary>
    public void RefreshTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TurnOver)
        {
            int second = (int)this.mTimer.LeftTime;
            this.mTimeLabel.text = second.ToString();
        }
        else if (eventType == SteinTimerEvent.Completed)
        {
            this.SelfClose(null);
        }
    }
}
