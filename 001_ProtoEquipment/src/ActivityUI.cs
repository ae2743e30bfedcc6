/*
 * Runs the full-screen activity panel: a list of activities switched by four tab toggles, and a
 * liveness bar with up to five reward boxes. OnPostWidgetAssemble stores each widget by its
 * GameObject name and hooks the box clicks. OnStart reads either a C3999 liveness response or a
 * C4000 activity-list response, lays out the boxes and sends a list request for the selected tab
 * through SendGetActivityInfoMsg. RefreshList fills the scroll container, splitting long lists
 * into pages. A box click sets the module's AwardGray flag before opening the reward popup.
 * mMsg3999 is shared state that box layout, claim checks and UpdateBoxReward all read or modify.
 */
using System;
using System.Collections.Generic;
using Albenor;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoActivity;
using ProtoShop;

public class ActivityUI : ASteinUIBase
{
    //领取宝箱
    private Dictionary<Transform, ParticleEffectProxy> mBoxEffect = new Dictionary<Transform, ParticleEffectProxy>();

    private UIToggle mTaskToggle;
    private UIToggle mAllDayToggle;
    private UIToggle mCopyToggle;
    private UIToggle mLimitTimeToggle;
    /// <summary>
    /// These GameObjects are the anchors that NewPlayerGuideEvent highlights in OnOpenComplete and
    /// PlayCloseGuide.
    /// </summary>
    private GameObject mAllDayBtn;  // 引导相关
    private GameObject mInstanceBtn; // 引导相关
    private GameObject mCloseBtn; // 引导相关
    //本服活动相关
    private ProgressBarWidget mExpBar;
    private UILabel mExpValueLabel;

    private ProgressBarWidget mExpBar2;

    private UILabel mWorldLevelLabel;


    private UILabel mLivenessLabel;
    private GameObject mLivenessPanel;
    private UIProgressBar mLivenessBar;
    /// <summary>
    /// The five box objects map by position to rewardItems[0] to rewardItems[4] in RefreshReward,
    /// UpdateBoxReward and OnClickAwardBox.
    /// </summary>
    private GameObject awardBox1;
    private GameObject awardBox2;
    private GameObject awardBox3;
    private GameObject awardBox4;
    private GameObject awardBox5;

    private UIScrollView mScrollView;
    private ContainerWidget mContain;
    private UICenterOnChild mCenterOnChild;
    private GameObject mBoat;
    private ParticleEffectProxy mBoatEffect;

    private GameObject mPagePanel;
    /// <summary>
    /// The list is created when the Page1 widget is assembled, so Page2 and Page3 must be assembled
    /// after Page1.
    /// </summary>
    private List<UIToggle> mPageToggles;
    private UILabel mServerTime;

    /// <summary>
    /// Holds the last liveness response; it is null when OnStart received a C4000 list response
    /// instead, and the liveness panel then stays hidden.
    /// </summary>
    private C3999_ActivityPanelReactiveRespMessage mMsg3999;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by GameObject name, so a renamed widget in the layout leaves its
        // field unset.
        switch (widget.widgetGo.name)
        {
            case "TaskBtn":
                this.mTaskToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "AllDayBtn":
                mAllDayBtn = widget.widgetGo;
                this.mAllDayToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "CopyBtn":
                mInstanceBtn = widget.widgetGo;
                this.mCopyToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "LimitTimeBtn":
                this.mLimitTimeToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "CloseBtn":
                mCloseBtn = widget.widgetGo;
                break;
            case "ExpBar":
                mExpBar = widget as ProgressBarWidget; 
                // The value label is found as a child named Value under the exp bar.
                mExpValueLabel = mExpBar.widgetGo.transform.Find("Value").GetComponent<UILabel>();
                break;
            case "ExpBar2":
                mExpBar2 = widget as ProgressBarWidget;
                break;
            case "WorldLevel":
                mWorldLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "livenessNum":
                mLivenessLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "liveness":
                mLivenessPanel = widget.widgetGo;
                break;
            case "progress":
                mLivenessBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "box1":
                awardBox1 = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickAwardBox;
                break;
            case "box2":
                awardBox2 = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickAwardBox;
                break;
            case "box3":
                awardBox3 = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickAwardBox;
                break;
            case "box4":
                awardBox4 = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickAwardBox;
                break;
            case "box5":
                awardBox5 = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickAwardBox;
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                // The scroll view is the container's parent. Centering on a child reports the page
                // to OnCenterCallBack, and a drag beyond 10 moves to the next page.
                mScrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
                mCenterOnChild = widget.widgetGo.GetComponent<UICenterOnChild>();
                mCenterOnChild.onCenter = OnCenterCallBack;
                mCenterOnChild.nextPageThreshold = 10;
                break;
            case "Pages":
                mPagePanel = widget.widgetGo;
                break;
            case "Page1":
                mPageToggles = new List<UIToggle>();
                mPageToggles.Add(widget.widgetGo.GetComponent<UIToggle>());
                break;
            case "Page2":
                mPageToggles.Add(widget.widgetGo.GetComponent<UIToggle>());
                break;
            case "Page3":
                mPageToggles.Add(widget.widgetGo.GetComponent<UIToggle>());
                break;
            case "Boat":
                mBoat = widget.widgetGo;
                break;
            case "ServerTime":
                mServerTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Calendar":
                // The calendar entry is hidden while SDKConnecterRoot.sChecking is true.
                widget.widgetGo.SetActive(!SDKConnecterRoot.sChecking);
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }

    private void Update()
    {
        // Rewrites the server-time label every frame, putting the server clock in general ("G")
        // format into format string 1160.
        mServerTime.text = string.Format(ManualLangCommon.GetString(1160),ClockManager.GetInstance().GetCurServerTime().ToString("G"));
    }

    /// <summary>
    /// Selected tab id, matched against ActivityContainAyType values; it is set from the response's
    /// panelId in OnStart or in RefreshList.
    /// </summary>
    private int mToggle;
    public override void OnStart(object param = null)
    {
        // OnStart accepts two parameter types. When the cast to C3999 gives null, the parameter is
        // taken as a C4000 list response and passed straight to RefreshList, which also sets
        // mToggle.
        mMsg3999 = param as C3999_ActivityPanelReactiveRespMessage;
        if (mMsg3999 == null)
        {
            RefreshList(param);
            mWorldLevelLabel.text = string.Empty;
        }
        else
        {
            mToggle = mMsg3999.panelId;
            // A panelId of zero or less falls back to the task tab.
            if (mToggle <=0 )
            {
                mToggle = (int)ActivityContainAyType.TaskToggle;
            }
            // worldExpRatio is divided by 100 before it is formatted into string 42001. The
            // [B3B1CD] prefix is an NGUI color tag for the label text.
            mWorldLevelLabel.text = "[B3B1CD]" + string.Format(ManualLangCommon.GetString(42001), mMsg3999.worldLevel, mMsg3999.worldExpRatio/100);
        }
        mExpBar.widgetGo.SetActive(false);
        mExpBar2.widgetGo.SetActive(false);
        mLivenessPanel.SetActive(false);
        RefreshReward();
        // All four toggles are cleared first so that only the toggle for mToggle ends up set. Each
        // case also sends a list request for that tab. If mToggle matches no case, no tab is
        // selected.
        mTaskToggle.Set(false);
        mAllDayToggle.Set(false);
        mLimitTimeToggle.Set(false);
        mCopyToggle.Set(false);
        switch (mToggle)
        {
            case (int)ActivityContainAyType.TaskToggle:
                OnClickTask();
                mTaskToggle.Set(true);
                break;
            case (int)ActivityContainAyType.AllDayToggle:
                OnClickAllDay();
                mAllDayToggle.Set(true);
                break;
            case (int)ActivityContainAyType.LimitTimeToggle:
                OnClickLimitTime();
                mLimitTimeToggle.Set(true);
                break;
            case  (int)ActivityContainAyType.CopyToggle:
                OnClickCopy();
                mCopyToggle.Set(true);
                break;
        }
        
        // The boat effect is created once per open, because OnStop terminates it and sets it to
        // null.
        if (mBoatEffect == null)
        {
            mBoatEffect= new ParticleEffectProxy(mBoat);
        }
        mBoatEffect.SetAttachToPanel(true);
        mBoatEffect.SetScale(1);
        mBoatEffect.Play(26002.ToString(),false);
        mBoat.SetActive(false);
        mBoat.SetActive(true);
    }

    /// <summary>
    /// Takes the first open guide among 2042, 2020 and 10055 at step 3. It finds the listed
    /// activity whose id, as text, equals the guide's value, including inactive children, and binds
    /// the guide to that item's main object with OnClickGoTo as the action. Only the first match is
    /// bound.
    /// </summary>
    private void NewGuideChallengeEvent()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2042, 3))
        {
            PlayerGuideData playerGuide = PlayerGuideManager.GetInstance().GetPlayerGuide(2042, 3);
            ActivityUIItem[] reps =
                mContain.widgetGo.transform.GetComponentsInChildren<ActivityUIItem>(true);
            foreach (ActivityUIItem repitem in reps)
            {
                if (repitem.mActivity.id.ToString().Equals(playerGuide.value))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(repitem.mMain.gameObject,()=>
                    {
                        repitem.OnClickGoTo();
                    }, 2042, 3);
                    break;
                }
            }
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(2020, 3))
        {
            PlayerGuideData playerGuide = PlayerGuideManager.GetInstance().GetPlayerGuide(2020, 3);
            ActivityUIItem[] reps =
                mContain.widgetGo.transform.GetComponentsInChildren<ActivityUIItem>(true);
            foreach (ActivityUIItem repitem in reps)
            {
                if (repitem.mActivity.id.ToString().Equals(playerGuide.value))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(repitem.mMain.gameObject, () =>
                    {
                        repitem.OnClickGoTo();
                    }, 2020, 3);
                    break;
                }
            }
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(10055, 3))
        {
            PlayerGuideData playerGuide = PlayerGuideManager.GetInstance().GetPlayerGuide(10055, 3);
            ActivityUIItem[] reps =
                mContain.widgetGo.transform.GetComponentsInChildren<ActivityUIItem>(true);
            foreach (ActivityUIItem repitem in reps)
            {
                if (repitem.mActivity.id.ToString().Equals(playerGuide.value))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(repitem.mMain.gameObject, () =>
                    {
                        repitem.OnClickGoTo();
                    }, 10055, 3);
                    break;
                }
            }
        }
    }

    public override void OnStop(object param = null)
    {
        // Closes chat module UI 7, which OnOpenComplete opened, then terminates every box and boat
        // effect so that a reopen builds them fresh.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, null);
        foreach (var effectProxy in mBoxEffect.Values)
        {
            effectProxy.Terminate();
        }
        mBoxEffect.Clear();
        if (mBoatEffect != null)
        {
            mBoatEffect.Terminate();
            mBoatEffect = null;
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.ACTION_ALPHA; }
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Opens chat module UI 7 with this panel as its parameter; OnStop closes it again.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, this);
        // Guide 2019 step 2 is checked on its own; the four guides that follow exclude each other,
        // and the first one open in the chain wins.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2019, 2))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(awardBox1,AwardBoxGuideAction,2019,2);
        }
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2042, 2))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mAllDayBtn,OnClickAllDay,2042,2);
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(10055, 2))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mAllDayBtn, OnClickAllDay, 10055, 2);
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(2020, 2))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mInstanceBtn,OnClickCopy,2020,2);
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(10034, 2))
        {
            // For guide 10034 step 2, the guided click sends a C0620 instance request directly
            // instead of switching to the copy tab.
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mInstanceBtn, 
               (()=>{
                   var reqMsg = new ProtoInstance.C0620_InstancePanelReqMessage();
                   reqMsg.type = 3;
                   reqMsg.instanceId = 139;
                   var not = GameServerHelper.GetInstance().GetMessage(620);
                   not.SetData(reqMsg);
                   GameServerHelper.GetInstance().SendMessage(not);
               }), 10034, 2);
        }
    }

    //引导开宝箱
    private void AwardBoxGuideAction()
    {
        OnClickAwardBox(awardBox1);
    }
    //引导关闭界面;
    private void CloseGuideAction()
    {
        SelfClose();
    }

    /// <summary>
    /// Binds guide 2019 step 4 to the close button, so the guided click closes this panel.
    /// </summary>
    public void PlayCloseGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2019, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn,CloseGuideAction,2019,4);
        }
    }


    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Each page of the scroll container is an ActivityContainItem built from the
        // ActivityContainer prefab, and RefreshList adds one page per group of up to six
        // activities.
        ActivityContainItem item = SteinGeneralUtils.EnsureComponent<ActivityContainItem>(Module.LoadGameObject("ActivityContainer"));
        mContain.SetPrefab(item);
    }

    public void OnClickStronger()
    {
        ProtoStrong.C1555_StrongPanelReqMessage reqMsg = new ProtoStrong.C1555_StrongPanelReqMessage();
        var not = GameServerHelper.GetInstance().GetMessage(1555);
        not.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(not);
    }
    /// <summary>
    /// 全服等级详解按钮
    /// </summary>
    public void OnClickWorldHelp()
    {
        ProtoAttri.C1103_WorldLevelReqMessage reqMsg = new ProtoAttri.C1103_WorldLevelReqMessage();
        var not = GameServerHelper.GetInstance().GetMessage(1103);
        not.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(not);
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickCalendar()
    {
        ProtoActivity.C4012_ActivityCalendarReqMessage reqMsg= new C4012_ActivityCalendarReqMessage();
        var not = GameServerHelper.GetInstance().GetMessage(4012);
        not.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(not);
    }

    /// <summary>
    /// Requests panel 1 directly rather than through an ActivityContainAyType value.
    /// </summary>
    public void OnClickSports()
    {
        SendGetActivityInfoMsg(1);       
    }
   
    public void OnClickAllDay()
    {
        SendGetActivityInfoMsg((int)ActivityContainAyType.AllDayToggle);
    }

    public void OnClickLimitTime()
    {
        SendGetActivityInfoMsg((int)ActivityContainAyType.LimitTimeToggle);
    }
     
    public void OnClickTask()
    {
        SendGetActivityInfoMsg((int)ActivityContainAyType.TaskToggle);
    }

    public void OnClickCopy()
    {
        SendGetActivityInfoMsg((int)ActivityContainAyType.CopyToggle);
    }
    public void SendUpdateActivity(object param)
    {
      
    }

    /// <summary>
    /// Every tab click goes through here. The request only asks for data; the list on screen is
    /// rebuilt by RefreshList from the response.
    /// </summary>
    private void SendGetActivityInfoMsg(int activityType)
    {
        var reqMsg = new ProtoActivity.C4000_ActivityPanelReqMessage();
        reqMsg.panelId = activityType;
        var not = GameServerHelper.GetInstance().GetMessage(4000);
        not.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(not);
    }

    //活跃度奖励列表
    public void OnClickLiveness()
    {
        // Shows or hides the liveness reward list by flipping its active state.
        bool active = mLivenessPanel.activeSelf;
        mLivenessPanel.SetActive(!active);
    }

    private void RefreshReward()
    {
        // With no liveness data the panel is hidden and box layout is skipped.
        if (mMsg3999 == null)
        {
            mLivenessPanel.SetActive(false);
            return;
        }

        // The last tier's reactiveValue is taken as the bar maximum, so tiers are expected in
        // ascending order. For example, curReactive 45 with a maximum of 100 fills the bar to
        // 0.45.
        int num = mMsg3999.rewardItems.Count;
        int maxLiveness = mMsg3999.rewardItems[num - 1].reactiveValue;
        mLivenessBar.value = mMsg3999.curReactive * 1f / maxLiveness;
        mLivenessLabel.text = string.Format(ManualLangCommon.GetString(490, true) + "{0}/{1}", mMsg3999.curReactive, maxLiveness);


        // Boxes are placed along a bar of assumed height 360. With the bar at y = 0 and a maximum
        // of 100, a tier at 50 lands at 0 - 180 + 0.5 * 360 - 5 = -5.
        int height = 360;

        for (int i = 0; i < num; i++)
        {
            ReactiveItem item = mMsg3999.rewardItems[i];
            float position = mLivenessBar.transform.localPosition.y - height/2 +
                             (item.reactiveValue * 1f / maxLiveness) * height - 5;
            // Tiers past the fifth have no box and are skipped.
            switch (i)
            {
                case 0:
                    SetBoxInfo(awardBox1.transform, item.reactiveValue,item.rewardId);
                    awardBox1.transform.localPosition = new Vector3(awardBox1.transform.localPosition.x, position, 0);
                    break;
                case 1:
                    SetBoxInfo(awardBox2.transform, item.reactiveValue, item.rewardId);
                    awardBox2.transform.localPosition = new Vector3(awardBox2.transform.localPosition.x, position, 0);
                    break;
                case 2:
                    SetBoxInfo(awardBox3.transform, item.reactiveValue, item.rewardId);
                    awardBox3.transform.localPosition = new Vector3(awardBox3.transform.localPosition.x, position, 0);
                    break;
                case 3:
                    SetBoxInfo(awardBox4.transform, item.reactiveValue, item.rewardId);
                    awardBox4.transform.localPosition = new Vector3(awardBox4.transform.localPosition.x, position, 0);
                    break;
                case 4:
                    SetBoxInfo(awardBox5.transform, item.reactiveValue, item.rewardId);
                    awardBox5.transform.localPosition = new Vector3(awardBox5.transform.localPosition.x, position, 0);
                    break;
            }
        }
    }

    /// <summary>
    /// Writes the threshold on the box and shows the arrow once curReactive has reached it. A
    /// reward whose id is in receviedIds shows the open sprite with its effect stopped. Otherwise
    /// the closed sprite shows, and effect 23291 plays only when the threshold is reached.
    /// </summary>
    private void SetBoxInfo(Transform tr,int livenessNum,int rewardId)
    {
        bool flag = mMsg3999.curReactive >= livenessNum;
        tr.Find("Label").GetComponent<UILabel>().text = livenessNum.ToString();
        tr.Find("arrow").GetComponent<UISprite>().gameObject.SetActive(flag);
        ParticleEffectProxy effect;
        // Keying by box transform means repeated refreshes reuse one proxy per box rather than
        // creating new ones.
        if (mBoxEffect.ContainsKey(tr))
        {
            effect = mBoxEffect[tr];
        }
        else
        {
            effect = new ParticleEffectProxy(tr.Find("boxClose").gameObject);
            effect.SetAttachToPanel(true);
            mBoxEffect[tr] = effect;
        }
       
        for (int i = 0; i < mMsg3999.receviedIds.Count; i++)
        {
            
            if (mMsg3999.receviedIds[i] == rewardId)
            {
                tr.Find("boxClose").gameObject.SetActive(false);
                tr.Find("boxOpen").gameObject.SetActive(true);
                effect.Stop();
                return;
            }
        }

        tr.Find("boxClose").gameObject.SetActive(true);
        tr.Find("boxOpen").gameObject.SetActive(false);
        if (flag)
        {
            effect.Play(23291.ToString(),false);
        }
        else
        {
            effect.Stop();
        }
    }

    /// <summary>
    /// Expects mMsg3999 to be set. Adds the claimed reward id to receviedIds so later GetBoxReward
    /// checks see it as claimed, then switches the box at that tier's index to its open sprite.
    /// </summary>
    public void UpdateBoxReward(object param)
    {
        C0466_ActivityReactiveRewardRespMessage msg = param as C0466_ActivityReactiveRewardRespMessage;
        mMsg3999.receviedIds.Add(msg.rewardId);
        for (int i = 0; i < mMsg3999.rewardItems.Count; i++)
        {
            if (msg.rewardId == mMsg3999.rewardItems[i].rewardId)
            {
                Transform tr = null;
                switch (i)
                {
                    case 0:
                        tr = awardBox1.transform;
                        break;
                    case 1:
                        tr = awardBox2.transform;
                        break;
                    case 2:
                        tr = awardBox3.transform;
                        break;
                    case 3:
                        tr = awardBox4.transform;
                        break;
                    case 4:
                        tr = awardBox5.transform;
                        break;
                    default:
                        return;
                }
                tr.Find("boxClose").gameObject.SetActive(false);
                tr.Find("boxOpen").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Each box branch runs the same steps for its index. AwardGray is true when curReactive is
    /// below the tier's threshold; otherwise it is whether the reward was already claimed. For
    /// example, curReactive 30, a threshold of 20 and no claim give false, so the popup's claim
    /// button is enabled. The popup opens with that ReactiveItem whether greyed or not, and the
    /// Count checks ignore boxes that have no tier.
    /// </summary>
    private void OnClickAwardBox(GameObject go)
    {
        if (mMsg3999 == null || mMsg3999.rewardItems == null)
        {
            return;
        }
        if (go != null && go.Equals(awardBox1) && mMsg3999.rewardItems.Count > 0)
        {
            ((ActivityModule) Module).AwardGray =  mMsg3999.curReactive >= mMsg3999.rewardItems[0].reactiveValue ? false : true;
            if (!((ActivityModule)Module).AwardGray)
            {
                ((ActivityModule) Module).AwardGray 
                    = GetBoxReward(mMsg3999.rewardItems[0].rewardId);
            }
            Module.OpenUI(XBModuleDefine.DefineActivity.UI_RewardBoxUI,mMsg3999.rewardItems[0]);
        }
        else if (go != null && go.Equals(awardBox2) && mMsg3999.rewardItems.Count > 1)
        {
            ((ActivityModule)Module).AwardGray = mMsg3999.curReactive >= mMsg3999.rewardItems[1].reactiveValue ? false : true;
            if (!((ActivityModule)Module).AwardGray)
            {
                ((ActivityModule)Module).AwardGray
                    = GetBoxReward(mMsg3999.rewardItems[1].rewardId);
            }
            Module.OpenUI(XBModuleDefine.DefineActivity.UI_RewardBoxUI, mMsg3999.rewardItems[1]);
        }
        else if (go != null && go.Equals(awardBox3) && mMsg3999.rewardItems.Count > 2)
        {
            ((ActivityModule)Module).AwardGray = mMsg3999.curReactive >= mMsg3999.rewardItems[2].reactiveValue ? false : true;
            if (!((ActivityModule)Module).AwardGray)
            {
                ((ActivityModule)Module).AwardGray
                    = GetBoxReward(mMsg3999.rewardItems[2].rewardId);
            }
            Module.OpenUI(XBModuleDefine.DefineActivity.UI_RewardBoxUI, mMsg3999.rewardItems[2]);
        }
        else if (go != null && go.Equals(awardBox4) && mMsg3999.rewardItems.Count > 3)
        {
            ((ActivityModule)Module).AwardGray = mMsg3999.curReactive >= mMsg3999.rewardItems[3].reactiveValue ? false : true;
            if (!((ActivityModule)Module).AwardGray)
            {
                ((ActivityModule)Module).AwardGray
                    = GetBoxReward(mMsg3999.rewardItems[3].rewardId);
            }
            Module.OpenUI(XBModuleDefine.DefineActivity.UI_RewardBoxUI, mMsg3999.rewardItems[3]);
        }
        else if (go != null && go.Equals(awardBox5) && mMsg3999.rewardItems.Count > 4)
        {
            ((ActivityModule)Module).AwardGray = mMsg3999.curReactive >= mMsg3999.rewardItems[4].reactiveValue ? false : true;
            if (!((ActivityModule)Module).AwardGray)
            {
                ((ActivityModule)Module).AwardGray
                    = GetBoxReward(mMsg3999.rewardItems[4].rewardId);
            }
            Module.OpenUI(XBModuleDefine.DefineActivity.UI_RewardBoxUI, mMsg3999.rewardItems[4]);
        } 
    }

    /// <summary>
    /// Scans receviedIds in order; true means this reward id was already claimed.
    /// </summary>
    private bool GetBoxReward(int rewardid)
    {
        for (int i = 0; i < mMsg3999.receviedIds.Count; i++)
        {
            if (mMsg3999.receviedIds[i] == rewardid)
            {
                return true;
            }
        }
        return false;
    }

    private void SendGetBoxReward(int rewardId)
    {
        // Builds a C0466 claim request carrying rewardId and sends it under message id 466.
        var reqMsg = new ProtoActivity.C0466_ActivityReactiveRewardReqMessage();
        reqMsg.rewardId = rewardId;
        var not = GameServerHelper.GetInstance().GetMessage(466);
        not.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(not);
    } 

    /// <summary>
    /// Rebuilds the container from a C4000 response. Six or fewer activities go into one page with
    /// the page dots hidden. Larger lists are split into pages of six, so 14 activities become
    /// pages of 6, 6 and 2. Both paths reset the scroll to the start and rerun the guide hook.
    /// </summary>
    public void RefreshList(object param)
    {
        ProtoActivity.C4000_ActivityPanelRespMessage msg = param as C4000_ActivityPanelRespMessage;
        mToggle = msg.panelId;
        
        int num = msg.activityItems.Count;
        const int maxNum = 6;

        // Clearing first keeps pages from an earlier response out of the rebuilt list.
        mContain.container.Clear();

        if (num <= maxNum)
        {
            mContain.container.AddItem(msg.activityItems);
            mContain.container.Reposition();
            mScrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
            mScrollView.SetDragAmount(0,0,false);
            mPagePanel.SetActive(false);
            NewGuideChallengeEvent();
            return;
        }

        List<ActivityItem> tempList = new List<ActivityItem>();
        for (int i = 0; i < msg.activityItems.Count; i++)
        {
            tempList.Add(msg.activityItems[i]);
            // Each full group of six is added as a page and the buffer is emptied; any remainder
            // is added after the loop.
            if (tempList.Count >= maxNum)
            {
                mContain.container.AddItem(tempList);
                tempList.Clear();
            }
        }
        if (tempList.Count > 0)
        {
            mContain.container.AddItem(tempList);
        }
        mContain.container.Reposition();
        mScrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
        mScrollView.SetDragAmount(0, 0, false);
        mPagePanel.SetActive(true);
        // Page 1 is selected, and the third dot shows only when exactly three pages exist,
        // matching the three assembled page toggles.
        mPageToggles[0].Set(true);
        mPageToggles[2].gameObject.SetActive(mContain.container.Count == 3);
        NewGuideChallengeEvent();
    }

    public void OnCenterCallBack(GameObject centeredObject)
    {
        if (centeredObject == null)
        {
            return;
        }
        ActivityContainItem item = centeredObject.GetComponent<ActivityContainItem>();
        if (item == null)
        {
            return;
        }
        // item.id is used directly as the index into mPageToggles, so it is expected to be 0, 1 or
        // 2.
        int index = item.id;
        mPageToggles[index].Set(true);
    }
}
