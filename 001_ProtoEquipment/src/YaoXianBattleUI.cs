/*
 * Drives an intro panel for a battle area fed by several AncientWorld responses. It has a goal
 * panel with two reward containers, a top hint label, a help popup, and a right-side monster panel
 * with a countdown. OnStart notifies the Quest module, opens the goal panel, fills the rewards
 * from its parameter and hides the hint and the right panel. RefreshTop and RefreshRight show
 * those two again when given their messages. Help text is fetched with a 1941 request and cached,
 * and a SteinTimer is created on demand for the monster countdown and released in OnStop.
 */
using UnityEngine;
using ProtoAncientWorld;
using Albenor.Commons.Network;

/************************************************************************/
/* 妖仙战场介绍界面                                                      */
/************************************************************************/
public class YaoXianBattleUI : ASteinUIBase {

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }
    private UIToggle mGoalBtn;
    private GameObject mGoalPanel;
    private ContainerWidget mContain;

    private GameObject mFlagPart;
    private ContainerWidget mContain2;

    private UILabel mTopLabel;

    /// <summary>
    /// Empty until RefreshHelp receives a C1941 response; after that OnClickHelp opens help without
    /// sending a new request.
    /// </summary>
    private string mHelpContent;

    /// <summary>
    /// Null until RefreshRight first gets a positive seconds value; later calls reuse it, and
    /// OnStop releases it.
    /// </summary>
    private SteinTimer mTimer;

    private GameObject mRight;
    private UILabel mMonsterLabel;
    private UIIcon mMonsterIcon;
    /// <summary>
    /// Format string from the monster message; its first placeholder receives the remaining seconds
    /// on every update.
    /// </summary>
    private string mMonsterHint;

    public override void OnStart(object param = null)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.YAOXIAN_SHOW, null);

        // The toggle is set on before the goal panel is shown, so both start in the same state.
        mGoalBtn.Set(true);
        OnClickGoal();

        RefreshInfo(param);

        // Both start hidden and reappear only through RefreshTop and RefreshRight.
        mTopLabel.gameObject.SetActive(false);
        mRight.SetActive(false);
    }

    public override void OnStop(object param = null)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.YAOXIAN_HIDE, null);

        if (mTimer != null)
        {
            // The handler is detached, the timer stopped and the field cleared, so a later
            // RefreshRight builds a fresh timer.
            mTimer.OnSteinTimerEvent -= OnCountDownTimerInvoke;
            mTimer.StopTimer();
            mTimer = null;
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

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "GoalBtn":
                this.mGoalBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "GoalPanel":
                this.mGoalPanel = widget.widgetGo;
                break;
            case "Contain":
                this.mContain = widget as ContainerWidget;
                break;
            case "FlagPart":
                this.mFlagPart = widget.widgetGo;
                break;
            case "Contain2":
                this.mContain2 = widget as ContainerWidget;
                break;
            case "Hint":
                this.mTopLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Right":
                this.mRight = widget.widgetGo;
                break;
            case "Monster":
                this.mMonsterLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MonsterIcon":
                this.mMonsterIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // Each container gets its own prefab, mContain from YaoXianBattleTemplate and mContain2
        // from YaoXianBattleTemplate2, so both widgets must already be bound.
        YaoxianBattleTemplate template1 = Module.LoadGameObject("YaoXianBattleTemplate").EnsureComponent<YaoxianBattleTemplate>();
        mContain.SetPrefab(template1);

        YaoxianBattleTemplate2 template2 = Module.LoadGameObject("YaoXianBattleTemplate2").EnsureComponent<YaoxianBattleTemplate2>();
        mContain2.SetPrefab(template2);
    }

    public void OnClickGoal()
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.YAOXIAN_SHOW, null);
        mGoalPanel.SetActive(true);
    }

    /// <summary>
    /// Sets the toggle and the goal panel together so their states match.
    /// </summary>
    public void Show(bool b)
    {
        mGoalBtn.Set(b);
        mGoalPanel.SetActive(b);
    }

    public void RefreshTop(object param)
    {
        // A null parameter leaves the hint label unchanged and hidden if it was hidden.
        if (param == null)
            return;
        C1943_AncientWorldBaseInfoRespMessage msg = param as C1943_AncientWorldBaseInfoRespMessage;
        mTopLabel.gameObject.SetActive(true);
        mTopLabel.text = msg.info;
    }

    public void RefreshInfo(object param)
    {
        if (param == null)
            return;
        C1944_AncientWorldInfoRespMessage msg = param as C1944_AncientWorldInfoRespMessage;
        // On the last layer the flag part is hidden and only boss rewards are listed. Otherwise
        // the flag part is shown and mContain2 also lists the tokens.
        if (msg.lastLayer)
        {
            mFlagPart.SetActive(false);
            mContain.SetContents(msg.bossRewards.ToArray());
            mContain.container.Reposition();
        }
        else
        {
            mFlagPart.SetActive(true);
            mContain.SetContents(msg.bossRewards.ToArray());
            mContain.container.Reposition();
            mContain2.SetContents(msg.tokens.ToArray());
            mContain2.container.Reposition();
        }
    }

    public void OnClickHelp()
    {
        // The first click only sends a 1941 request and shows nothing yet; later clicks reuse the
        // cached text.
        if(string.IsNullOrEmpty(mHelpContent))
        {
            ProtoAncientWorld.C1941_AncientWorldTipsReqMessage msg = new ProtoAncientWorld.C1941_AncientWorldTipsReqMessage();
            Notification notification = GameServerHelper.GetInstance().GetMessage(1941);
            notification.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            RefreshHelp();
        }
    }

    public void RefreshHelp(object param = null)
    {
        // Without a parameter the cached text is reused, which OnClickHelp does only once that
        // text is non-empty.
        if (param != null)
        {
            C1941_AncientWorldTipsRespMessage msg = param as C1941_AncientWorldTipsRespMessage;
            mHelpContent = msg.desc;
        }
        HelpData data = new HelpData();
        // The title is localized string 319, and the body is whatever help text is cached.
        data.setTitle(ManualLangCommon.GetString(319));
        data.setDes(mHelpContent);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
    }

    public void RefreshRight(object param)
    {
        if (param == null)
            return;
        C1945_AncientWorldMonsterInfoRespMessage msg = param as C1945_AncientWorldMonsterInfoRespMessage;
        mRight.SetActive(true);
        mMonsterIcon.IconID = msg.headResId;
        // A positive value starts a countdown, and the label is filled at once with the full count
        // before the first tick. Zero or less shows the info text unformatted and stops any
        // running timer without discarding it.
        if(msg.seconds > 0)
        {
            mMonsterHint = msg.info;
            if(mTimer == null)
            {
                this.mTimer = SteinTimer.GenerateCountDownTimer();
                this.mTimer.OnSteinTimerEvent += OnCountDownTimerInvoke;
            }
            // Restarting an existing timer replaces the previous countdown rather than adding a
            // second handler.
            this.mTimer.StartTimer(msg.seconds, 1);
            mMonsterLabel.text = string.Format(mMonsterHint, msg.seconds);
        }
        else
        {
            mMonsterLabel.text = msg.info;
            if (mTimer != null)
            {
                mTimer.StopTimer();
            }
        }
    }

    private void OnCountDownTimerInvoke(SteinTimerEvent eventType, params float[] paramArray)
    {
        // Left time is truncated to an int and negatives show as 0, so 4.7 shows 4.
        int sec = (int)mTimer.LeftTime >= 0 ? (int)mTimer.LeftTime : 0;
        switch (eventType)
        {
            case SteinTimerEvent.Tick:
                mMonsterLabel.text = string.Format(mMonsterHint, sec);
                break;
            // On finish the timer is stopped but kept, and the label keeps its last value.
            case SteinTimerEvent.Finish:
                mTimer.StopTimer();
                break;
        }
    }
}
