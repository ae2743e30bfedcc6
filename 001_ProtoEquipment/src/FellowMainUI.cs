/*
 * Runs a full-screen partner screen with four tabbed panels (lineup, training, relationship and
 * expedition), a partner list on the left and a 3D model rendered into a texture.
 * OnPostWidgetAssemble caches widgets by GameObject name and wires the container item events.
 * OnStart turns the open parameter into the starting tab value, and OnOpenComplete fills the
 * partner list, selects a partner and shows the matching panel. Most actions send numbered server
 * requests. Public Refresh and Update methods take response payloads or re-read FellowManager's
 * current partner and redraw the panels. The integer toggleValue is the tab state that click
 * handlers and refreshes check, and the expedition countdown timers are created lazily and torn
 * down in OnStop.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using ProtoCommon;
using Albenor.Commons.Network;
using ProtoPartner;
using ProtoRelationship;
using ProtoProceed;
using ProtoPartnership;

#region 伙伴

/// <summary>
/// Holds references to every widget it drives, so every panel method assumes OnPostWidgetAssemble
/// has already filled the matching fields.
/// </summary>
public class FellowMainUI : ASteinUIBase
{
    #region 基本按钮
    /// <summary>
    /// Added as a component during assembly and initialised in OnOpenComplete; it is never created
    /// anywhere else.
    /// </summary>
    private CommonCurrencyHelper currencyHelper;
    /// <summary>
    /// Top tab menu; OnStart hides it together with mGroupBtnObj when no partner is active, and
    /// RefreshActiveFellow shows both again.
    /// </summary>
    private GameObject mMenuObj;
    private GameObject mGroupBtnObj;
    private UIButton mExitBtn;
    private UIToggle mGroupBtn;
    private UIToggle mTrainBtn;
    private UIToggle mTravelBtn;
    private UIToggle mFateBtn;
    /// <summary>
    /// Current tab: 0 lineup, 1 training, 2 relationship, 3 expedition requested but not yet drawn,
    /// 4 explore, 5 expedition drawn. OnStart may also pass 4 or 6 to OnOpenComplete, which turns
    /// both into training.
    /// </summary>
    private int toggleValue = 0;
    #endregion

    #region 左侧
    private GameObject mLeft;
    /// <summary>
    /// Left-hand partner list; its item event selects the current partner in FellowManager.
    /// </summary>
    private ContainerWidget mFellowContain;
    #endregion


    #region 伙伴信息
    private UILabel mFellowName;
    private UISprite mFellowNameBg;
    private UILabel mFellowLevel;
    private UILabel mFellowFightScore;
    private UISprite mFellowTribeIcon;
    private GameObject mRankBtn;
    private UILabel mRankNameLabel;
    private ContainerWidget mStarContain;
    #endregion

    #region 伙伴模型
    private UITexture mModelTexture;
    /// <summary>
    /// Added as a component during assembly; Load3DCharacter points its target at the preview model
    /// each time a partner is loaded.
    /// </summary>
    private UI3DCharacterRotate mCharacterRotate;
    private GameObject mModelPanel;
    private ParticleEffectProxy mBGEffect;
    private GameObject mPlat;
    private ParticleEffectProxy mPlatEffect;
    #endregion

    #region 培养界面
    private GameObject mTrainPanel;
    private UIToggle mAttriToggle;
    private UIToggle mAttriToggle2;
    private UIToggle mSkillToggle;
    private GameObject mAttriPart;
    private ContainerWidget mTrainAttriContain;
    private ContainerWidget mTrainRoleAttriContain;
    // Summon
    private GameObject mSummonPart;
    private UIButton mSummonBtn;
    private UILabel mSummonBtnLabel;
    /// <summary>
    /// The three consume helpers for summon, upgrade and star are all added during assembly and
    /// initialised with the same flags.
    /// </summary>
    private CommonConsumeHelper mSummonConsume;
    // Up
    private GameObject mUpPart;
    private UIProgressBar mUpgradeProgress;
    private GameObject mUpgradeEffectObj;
    private CommonConsumeHelper mUpgradeConsume;
    private GameObject mUpgradeMax;
    private UILabel mUpgradeStar;
    private UILabel mUpgradeLimit;
    private GameObject mUpgradeBtn;
    private GameObject mUpgradeOneBtn;
    // Star
    private GameObject mStarPart;
    private UILabel mStarDesc;
    private CommonConsumeHelper mStarConsume;
    private CommonConsumeHelper mStarConsume2;
    /// <summary>
    /// Created lazily by TweenUpgradeBar on mUpgradeEffectObj and terminated in OnStop.
    /// </summary>
    private ParticleEffectProxy mUpgradeEffect;
    // Skill
    private GameObject mSkillPart;
    private ContainerWidget mBasicSkillContain;
    private GameObject mGeniusPart;
    private ContainerWidget mGeniusContain;
    #endregion

    #region 缘分界面
    private GameObject mFatePanel;
    private GameObject mHeartPart;
    private GameObject mDefault;
    private UIToggle mTagBtn1;
    /// <summary>
    /// 伙伴头像
    /// </summary>
    private UIIcon mHeadIcon;
    /// <summary>
    /// 亲密度
    /// </summary>
    private UILabel mHeartLevel;
    /// <summary>
    /// 心形图标
    /// </summary>
    private UISprite mHeart;
    private UIProgressBar mHeartProgress;
    private ContainerWidget mHeartContain;


    #endregion

    #region 我的阵容界面
    private GameObject mGroupPanel;
    /// <summary>
    /// Lineup-tab partner list; picking an entry is the first or second half of the two-step slot
    /// assignment handled by FellowContainerItemEvent2 and GroupContainerItemEvent.
    /// </summary>
    private ContainerWidget mFellowContain2;
    private ContainerWidget mGroupTabContain;
    private UILabel mGroupAttriPercentLabel;
    private UILabel mGroupLockLabel;
    /// <summary>
    /// Lineup slots built from the selected group's pointItems; slot i shows battleInfoItem i of
    /// mBattleGroup.
    /// </summary>
    private ContainerWidget mGroupContain;
    private GameObject mGroupSetBtn;
    private UIToggle mGroupFetterBtn;
    private UIToggle mGroupAttriBtn;

    private GameObject mGroupAttriPart;
    private ContainerWidget mGroupAttriContain;
    private GameObject mGroupFetterPart;
    private ContainerWidget mGroupFetterContain;
    private UILabel mGroupScoreLabel;
    private UILabel mGroupHelp3Label;

    #endregion

    #region 伙伴远航界面
    private GameObject mTravelPanel;
    // 任务区域
    private UIIcon mTaskIcon;
    private UIProgressBar mTaskProgress;
    private UILabel mTaskProgressValueLabel;
    // 推荐
    private ContainerWidget mRecommondContain;
    // 派遣
    private ContainerWidget mTravelContain;
    // 奖励
    private ContainerWidget mAwardContain;
    // 按钮
    private GameObject mTravelOperateBtn;
    private UILabel mTravelBtnLabel;
    private GameObject mGetAwardFlag;
    private GameObject mTravelFail;
    // 子任务
    private List<GameObject> mTaskList;
    /// <summary>
    /// Runs until the running task with the least time left finishes, then re-requests the whole
    /// expedition state.
    /// </summary>
    private SteinTimer mTravelTaskTimer;
    /// <summary>
    /// Counts down only the task shown in the detail area and drives mTaskProgress each second.
    /// </summary>
    private SteinTimer mTravelCurTaskTimer;
    /// <summary>
    /// Full length of the task shown in the detail area; it is the denominator of the progress bar
    /// in HandleOnTravelCurTaskTimerEvent.
    /// </summary>
    private int mTravelCurTaskSecond = 0;

    private UILabel mTravelRefreshTime;
    /// <summary>
    /// Counts down to the next expedition refresh; on completion it re-requests the expedition
    /// state.
    /// </summary>
    private SteinTimer mTravelRefreshTimer;

    private UILabel mAwardPercent;
    private UILabel mLockHint;
    private UILabel mTravelTaskCountLabel;

    #endregion

    /// <summary>
    /// Render-texture preview unit, created on the first model load and removed in OnCloseComplete
    /// so the next open builds a new one.
    /// </summary>
    private UIRenderPreviewModel mTxChar;

    /// <summary>
    /// Lineup group whose tab is selected, set in GroupTabContainerItemEvent.
    /// </summary>
    public ProtoPartner.PartnerGroupItem mGroup;
    /// <summary>
    /// Battle data for mGroup, or null when FellowManager has none for that group.
    /// SendBattleMessage reads it and GroupContainerItemEvent swaps partner ids in it before the
    /// server replies.
    /// </summary>
    public ProtoPartner.PartnerBattleGroupItem mBattleGroup;
    /// <summary>
    /// Container index of the partner picked in the lineup list, or -1 when none is picked.
    /// </summary>
    private int mSelectListIndex;
    /// <summary>
    /// Index of the lineup slot picked, or -1 when none is picked; it is reset after each send and
    /// whenever a tab or drag ends.
    /// </summary>
    private int mSelectGroupIndex;
    /// <summary>
    /// Latest expedition state. Its slot list is sorted in place by RefreshTravel, and UpdateSlot
    /// later changes the tasks in it to follow server replies.
    /// </summary>
    private C1850_PartnershipRefreshRespMessage mMsg1850;
    /// <summary>
    /// Slot whose task fills the detail area; the operate, cancel and dispatch-list handlers all
    /// act on it.
    /// </summary>
    private PartnershipSlotItem mSlot;
    /// <summary>
    /// Partner ids chosen for the next dispatch, filled by RefreshTravelFellows and cleared after a
    /// dispatch reply or when another task is shown.
    /// </summary>
    private List<int> mTravelIDs;
    private UIToggle mExploreBtn;

    /// <summary>
    /// Called once per assembled widget and matched on the GameObject name, so a renamed widget
    /// leaves its field null and the later code that uses it throws.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "money_component_rolebag":
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "Exit":
                mExitBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "Menu":
                mMenuObj = widget.widgetGo;
                break;
            case "GroupBtn":
                mGroupBtnObj = widget.widgetGo;
                widget.widgetGo.SetActive(true);
                // The lambda reads mGroupBtn when clicked rather than now, so it still works when
                // the "Group" widget is assembled after this one.
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
                    mGroupBtn.Set(true);
                };
                break;
            case "Group":
                mGroupBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Train":
                mTrainBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Fate":
                mFateBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Travel":
                mTravelBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Explore":
                mExploreBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;

            case "Left":
                mLeft = widget.widgetGo;
                break;
            case "Name":
                mFellowName = widget.widgetGo.GetComponent<UILabel>();
                // The name background is the child called "Sprite"; RefreshFellowInfo re-anchors
                // it after the name text changes.
                mFellowNameBg = widget.widgetGo.transform.Find("Sprite").GetComponent<UISprite>();
                break;      
            case "Level":
                mFellowLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tribe":
                mFellowTribeIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "FightScore":
                mFellowFightScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "StarContain":
                mStarContain = widget as ContainerWidget;
                break;
            case "CharactorModel":
                mModelPanel = widget.widgetGo;
                break;
            case "CharactorTexture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "CharactorRotate":
                mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "Plat":
                mPlat = widget.widgetGo;
                break;
            case "RankBtn":
                mRankBtn = widget.widgetGo;
                // The rank label is the "RankName" child of the rank button.
                mRankNameLabel = mRankBtn.transform.Find("RankName").GetComponent<UILabel>();
                break;
            case "FellowContain":
                mFellowContain = widget as ContainerWidget;
                // Each list container gets its item event handler and its item prefab here. The
                // prefab is loaded by name and given the item component if it lacks it.
                mFellowContain.container.OnItemEvent += FellowContainerItemEvent;
                FellowItem fellowItem = Module.LoadGameObject("FellowItem").EnsureComponent<FellowItem>();
                mFellowContain.SetPrefab(fellowItem);
                break;
            #region 我的阵容
            case "GroupPanel":
                mGroupPanel = widget.widgetGo;
                break;
            case "FellowContain2":
                mFellowContain2 = widget as ContainerWidget;
                mFellowContain2.container.OnItemEvent += FellowContainerItemEvent2;
                FellowFightTemplate fellowFightTemplate = Module.LoadGameObject("FellowFightTemplate").EnsureComponent<FellowFightTemplate>();
                mFellowContain2.SetPrefab(fellowFightTemplate);
                break;
            case "GroupTabs":
                mGroupTabContain = widget as ContainerWidget;
                mGroupTabContain.container.OnItemEvent += GroupTabContainerItemEvent;
                FellowGroupTabTemplate fellowGroupTabTemplate = Module.LoadGameObject("FellowGroupTabTemplate").EnsureComponent<FellowGroupTabTemplate>();
                mGroupTabContain.SetPrefab(fellowGroupTabTemplate);
                break;
            case "GroupAttriPercent":
                this.mGroupAttriPercentLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GroupLock":
                this.mGroupLockLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GroupContain":
                mGroupContain = widget as ContainerWidget;
                mGroupContain.container.OnItemEvent += GroupContainerItemEvent;
                FellowGroupTemplate fellowGroupTemplate = Module.LoadGameObject("FellowGroupTemplate").EnsureComponent<FellowGroupTemplate>();
                mGroupContain.SetPrefab(fellowGroupTemplate);
                break;
            // 编辑按钮
            case "GroupSetBtn":
                mGroupSetBtn = widget.widgetGo;
                break;
            // 切换
            case "GroupFetterBtn":
                this.mGroupFetterBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "GroupAttriBtn":
                this.mGroupAttriBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            // 属性Panel
            case "GroupAttriPart":
                this.mGroupAttriPart = widget.widgetGo;
                break;
            case "GroupAttriContain":
                this.mGroupAttriContain = widget as ContainerWidget;
                FellowGroupAttriTemplate fellowGroupAttriTemplate = Module.LoadGameObject("FellowGroupAttriTemplate").EnsureComponent<FellowGroupAttriTemplate>();
                mGroupAttriContain.SetPrefab(fellowGroupAttriTemplate);
                break;
            // 羁绊Panel
            case "GroupFetterPart":
                this.mGroupFetterPart = widget.widgetGo;
                break;
            case "GroupFetterContain":
                this.mGroupFetterContain = widget as ContainerWidget;
                FellowGroupFetterTemplate fellowGroupFetterTemplate = Module.LoadGameObject("FellowGroupFetterTemplate").EnsureComponent<FellowGroupFetterTemplate>();
                mGroupFetterContain.SetPrefab(fellowGroupFetterTemplate);
                break;
            case "GroupFightScore":
                this.mGroupScoreLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GroupHelpLabel3":
                mGroupHelp3Label = widget.widgetGo.GetComponent<UILabel>();
                break;
            #endregion

            #region 培养界面
            case "SummonPart":
                mSummonPart = widget.widgetGo;
                break;
            case "SummonBtn":
                mSummonBtn = widget.widgetGo.GetComponent<UIButton>();
                // The button caption is the first label found under the button.
                mSummonBtnLabel = widget.widgetGo.GetComponentInChildren<UILabel>();
                break;
            case "SummonGoods":
                mSummonConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mSummonConsume.Init(false, true);
                break;
            case "TrainPanel":
                mTrainPanel = widget.widgetGo;
                break;
            case "AttriTab":
                mAttriToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "AttriTab2":
                mAttriToggle2 = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "SkillTab":
                mSkillToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "AttriPart":
                mAttriPart = widget.widgetGo;
                break;
            case "SkillPart":
                mSkillPart = widget.widgetGo;
                break;
            case "AttriContain":
                mTrainAttriContain = widget as ContainerWidget;
                FellowAttrItem fellowAttrItem = Module.LoadGameObject("FellowAttrTemplate").EnsureComponent<FellowAttrItem>();
                mTrainAttriContain.SetPrefab(fellowAttrItem);
                break;
            case "AttriContain2":
                mTrainRoleAttriContain = widget as ContainerWidget;
                FellowAttrItem fellowRoleAttrItem = Module.LoadGameObject("FellowAttrTemplate").EnsureComponent<FellowAttrItem>();
                mTrainRoleAttriContain.SetPrefab(fellowRoleAttrItem);
                break;
            case "UpPart":
                mUpPart = widget.widgetGo;
                break;
            case "UpgradeProgress":
                mUpgradeProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                // The progress effect lives in the "Effect" child of the bar. RefreshTrain hides
                // it and TweenUpgradeBar shows it while animating.
                mUpgradeEffectObj = mUpgradeProgress.transform.Find("Effect").gameObject;
                break;
            case "UpgradeGoods":
                mUpgradeConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mUpgradeConsume.Init(false, true);
                break;
            case "UpgradeBtn":
                mUpgradeBtn = widget.widgetGo;
                break;
            case "UpgradeBtn1":
                mUpgradeOneBtn = widget.widgetGo;
                break;
            case "UpgradeStar":
                mUpgradeStar = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UpgradeLevelLimit":
                mUpgradeLimit = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Max":
                mUpgradeMax = widget.widgetGo;
                break;
            case "StarPart":
                mStarPart = widget.widgetGo;
                break;
            case "StarDesc":
                mStarDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "StarGoods":
                mStarConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mStarConsume.Init(false, true);
                break;
            case "StarGoods2":
                mStarConsume2 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mStarConsume2.Init(false, true);
                break;
            case "SkillContain":
                mBasicSkillContain = widget as ContainerWidget;
                FellowSkillItem fellowSkillItem = Module.LoadGameObject("SkillTemplate").EnsureComponent<FellowSkillItem>();
                mBasicSkillContain.SetPrefab(fellowSkillItem);
                break;
            case "GeniusPart":
                mGeniusPart = widget.widgetGo;
                break;
            case "GeniusContain":
                mGeniusContain = widget as ContainerWidget;
                FellowGeniusItem fellowGeniusItem = Module.LoadGameObject("GeniusTemplate").EnsureComponent<FellowGeniusItem>();
                mGeniusContain.SetPrefab(fellowGeniusItem);
                break;
            #endregion

            #region 缘分界面
            case "FatePanel":
                mFatePanel = widget.widgetGo;
                break;
            case "HeartPart":
                mHeartPart = widget.widgetGo;
                break;
            case "Default":
                mDefault = widget.widgetGo;
                break;
            case "TagBtn1":
                mTagBtn1 = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "HeadIcon":
                mHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "HeartLevel":
                mHeartLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Heart":
                mHeart = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "HeartProgress":
                mHeartProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "HeartContain":
                mHeartContain = widget as ContainerWidget;
                FellowHeartTemplate heartTemplate = Module.LoadGameObject("FellowHeartTemplate").EnsureComponent<FellowHeartTemplate>();
                mHeartContain.SetPrefab(heartTemplate);
                break;
            #endregion

            #region 伙伴远航
            case "TravelPanel":
                mTravelPanel = widget.widgetGo;
                break;
            case "TaskIcon":
                mTaskIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "TaskProgress":
                mTaskProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                // The time text for the detail progress bar is its "Value" child.
                mTaskProgressValueLabel = mTaskProgress.transform.Find("Value").GetComponent<UILabel>();
                break;
            case "RecommondContain":
                mRecommondContain = widget as ContainerWidget;
                FellowTravelShowTemplate travelRecommondTemplate = Module.LoadGameObject("TravelShowTemplate").EnsureComponent<FellowTravelShowTemplate>();
                mRecommondContain.SetPrefab(travelRecommondTemplate);
                break;
            case "TravelContain":
                mTravelContain = widget as ContainerWidget;
                FellowTravelShowTemplate travelContainTemplate = Module.LoadGameObject("TravelShowTemplate").EnsureComponent<FellowTravelShowTemplate>();
                mTravelContain.SetPrefab(travelContainTemplate);
                break;
            case "AwardContain":
                mAwardContain = widget as ContainerWidget;
                FellowGoodsItem goodsItem = Module.LoadGameObject("GOODS_ITEM").EnsureComponent<FellowGoodsItem>();
                mAwardContain.SetPrefab(goodsItem);
                break;
            case "TravelBtn":
                mTravelOperateBtn = widget.widgetGo;
                break;
            case "TravelBtnLabel":
                mTravelBtnLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GetAward":
                mGetAwardFlag = widget.widgetGo;
                break;
            case "TravelFail":
                mTravelFail = widget.widgetGo;
                break;
            case "RefreshTime":
                mTravelRefreshTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AwardPercent":
                mAwardPercent = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LockHint":
                mLockHint = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Task1":
            case "Task2":
            case "Task3":
            case "Task4":
            case "Task5":
            case "Task6":
                // The list is created by the first task widget, and the six slot panels are stored
                // in assembly order. Later code indexes this list by the server slotId, so that
                // order has to match slot numbering.
                if (mTaskList == null)
                {
                    mTaskList = new List<GameObject>();
                }
                mTaskList.Add(widget.widgetGo);
                // Clicks read the panel's name, which RefreshTravelSlot overwrites with the slot's
                // index in the sorted list.
                UIEventListener.Get(widget.widgetGo).onClick = OnClickTravelTask;
                break;
            case "TravelTaskCount":
                mTravelTaskCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            #endregion


        }
    }

    /// <summary>
    /// Model position captured on the first load; the per-partner offsets are added to this base
    /// each time, so repeated loads do not drift.
    /// </summary>
    private Vector3 mOriModelPos = Vector3.zero;

    /// <summary>
    /// Picks the starting tab. param may be null, an expedition refresh message or a boxed int; any
    /// other object type makes the unboxing cast throw. With no active partner the screen is forced
    /// to training with the menu hidden, whatever param says.
    /// </summary>
    public override void OnStart(object param = null)
    {

        List<PartnerBaseItem> mItems = FellowManager.GetInst().GetOrderActiveFellowList();
        if(mItems == null || mItems.Count <= 0)
        {
            toggleValue = 1;
            mMenuObj.SetActive(false);
            mGroupBtnObj.SetActive(false);
        }
        else
        {
            if(param == null)
            {
                toggleValue = 1;
            }
            else
            {
                // An expedition payload means the screen opens straight on the expedition tab,
                // using that message as its data.
                mMsg1850 = param as C1850_PartnershipRefreshRespMessage;
                if(mMsg1850 == null)
                {
                    toggleValue = (int)param;
                }
                else
                {
                    toggleValue = 5;
                }
            }
            // Tab 3 only means a request is pending, and OnOpenComplete activates no panel for it,
            // so it is opened as training instead. Example: param 3 gives toggleValue 1.
            if (toggleValue == 3)
            {
                toggleValue = 1;
            }
            mMenuObj.SetActive(true);
            mGroupBtnObj.SetActive(true);
        }
    }

    #region 入场退场动画
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Fullscreen;
        }
    }

    /// <summary>
    /// 当UI开始打开的时候调用
    /// </summary>
    public override void OnOpenBegin()
    {
        // Starts the book list request as soon as opening begins.
        FellowManager.GetInst().RequestBookList();
    }
    /// <summary>
    /// 当UI开启完成的时候调用
    /// </summary>
    public override void OnOpenComplete()
    {
        // Handlers added here are removed in OnCloseComplete; the two must stay paired, or each
        // reopen adds another subscription.
        base.OnOpenComplete();

        currencyHelper.Init();

        FellowManager.GetInst().OnFellowReborn += RefreshFellowReborn;
        mTravelContain.container.OnItemEvent += TravelContainInvoke;

        List<PartnerBaseItem> mItems = FellowManager.GetInst().GetFellowShowList();
        // The show list must hold at least one partner, because the first entry becomes the
        // current partner below.
        mFellowContain.SetContents(mItems.ToArray());
        mFellowContain.container.Reposition();
        UIScrollView fellowScrollView = mFellowContain.container.transform.parent.GetComponent<UIScrollView>();
        // Scroll position is reset to the top so the selected first entry is visible.
        fellowScrollView.SetDragAmount(0, 0, false);
        // The first listed partner becomes current before any panel is drawn, because every panel
        // refresh reads the current partner.
        FellowManager.GetInst().SetCurFellow(mItems[0]);
        // 设置默认选中项

        RefreshFellow();

        // Draws the starting tab. Tab 5 reuses the payload kept by OnStart, and tab 4 falls back
        // to training while also sending the search request.
        switch (toggleValue)
        {
            case 1:
                OnClickAttriTab();
                break;
            case 2:
                RefreshFate();
                break;
            case 5:
                RefreshTravel(mMsg1850);
                break;
            case 4:
                toggleValue = 1;
                OnClickAttriTab();
                CommonTools.SendSearch(2);
                break;
            // Selects the first active partner and opens the skill sub-tab. Example: entries
            // inactive, inactive, active give i = 2; that partner is made current and the list
            // highlight moves from item 0 to item 2. If item 0 is already active, the loop stops
            // with nothing changed.
            case 6:
                for (int i = 0; i < mItems.Count; ++i)
                {
                    if(mItems[i].active && i == 0)
                    {
                        break;
                    }
                    if(mItems[i].active)
                    {
                        FellowManager.GetInst().SetCurFellow(mItems[i]);
                        RefreshFellow();
                        FellowItem fi = mFellowContain.container.GetItem(0) as FellowItem;
                        fi.mBtn.GetComponent<UIToggle>().Set(false);
                        fi = mFellowContain.container.GetItem(i) as FellowItem;
                        fi.mBtn.GetComponent<UIToggle>().Set(true);
                        break;
                    }
                }
                toggleValue = 1;
                mAttriToggle.Set(false);
                mAttriToggle2.Set(false);
                OnClickSkillTab();
                break;
        }

        // After the switch toggleValue is 0, 1, 2 or 5 for the known inputs. Exactly one tab
        // toggle and panel are switched on; any other value leaves all four panels off.
        mGroupBtn.Set(toggleValue == 0);
        mTrainBtn.Set(toggleValue == 1);
        mFateBtn.Set(toggleValue == 2);
        mTravelBtn.Set(toggleValue == 5);
        mGroupPanel.SetActive(toggleValue == 0);
        mTrainPanel.SetActive(toggleValue == 1);
        mFatePanel.SetActive(toggleValue == 2);
        mTravelPanel.SetActive(toggleValue == 5);

        // The platform effect is created once per open and terminated in OnStop.
        if (mPlatEffect == null)
        {
            mPlatEffect = new ParticleEffectProxy(mPlat);
        }
        mPlatEffect.SetAttachToPanel(true);
        mPlatEffect.SetScale(1f);
        mPlatEffect.Play(23318.ToString(), false);

        // Guide steps are registered last, after the buttons they point at are visible.
        PlayActiveGuide();
    }

    /// <summary>
    /// 当UI关闭完成后调用
    /// </summary>
    public override void OnCloseComplete()
    {
        // Closing tears down what OnOpenComplete set up: the explore UI, both event subscriptions,
        // the list items and the preview render unit.
        base.OnCloseComplete();

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSearchShop.MODULE_ID, XBModuleDefine.DefineSearchShop.UI_MAIN);

        FellowManager.GetInst().OnFellowReborn -= RefreshFellowReborn;
        mTravelContain.container.OnItemEvent -= TravelContainInvoke;

        // 清除
        mFellowContain.container.Clear();

        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit (mTxChar);
            mTxChar = null;
        }

        // Tells the guide module the screen has closed, and only when that module is open.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 1, null);
        }
    }

    /// <summary>
    /// Stops effects and all three countdown timers. Each timer is unsubscribed and nulled, so the
    /// next RefreshTravel builds a new one instead of reusing a stopped timer.
    /// </summary>
    public override void OnStop(object param = null)
    {
        if(mPlatEffect != null)
        {
            mPlatEffect.Terminate();
            mPlatEffect = null;
        }
        if(mUpgradeEffect != null)
        {
            mUpgradeEffect.Terminate();
            mUpgradeEffect = null;
        }
        if (mTravelRefreshTimer != null)
        {
            mTravelRefreshTimer.OnSteinTimerEvent -= HandleOnTravelRefreshTimerEvent;
            mTravelRefreshTimer.StopTimer();
            mTravelRefreshTimer = null;
        }
        if(mTravelTaskTimer != null)
        {
            mTravelTaskTimer.OnSteinTimerEvent -= HandleOnTravelTaskTimerEvent;
            mTravelTaskTimer.StopTimer();
            mTravelTaskTimer = null;
        }

        if (mTravelCurTaskTimer != null)
        {
            mTravelCurTaskTimer.OnSteinTimerEvent -= HandleOnTravelCurTaskTimerEvent;
            mTravelCurTaskTimer.StopTimer();
            mTravelCurTaskTimer = null;
        }
    }

    #endregion

    #region 接口和回调

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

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
    #endregion
        
    #region 主界面
    /// <summary>
    /// 主界面 关闭按钮
    /// </summary>
    public void OnClickClose()
    {
        // Closes this UI; OnCloseComplete then does the cleanup.
        SelfClose (null);
    }


    /// <summary>
    /// 点击我的阵容
    /// </summary>
    public void OnClickGroup()
    {
        // Ignored when the lineup tab is already showing. toggleValue must be 0 before
        // RefreshGroup runs, because RefreshGroup returns early on any other tab.
        if(toggleValue == 0)
        {
            return;
        }
        toggleValue = 0;

        

        List<PartnerBaseItem> mItems = FellowManager.GetInst().GetOrderActiveFellowList();
        // The lineup list holds active partners only, in the manager's order.
        mFellowContain2.SetContents(mItems.ToArray());
        mFellowContain2.container.Reposition();
        UIScrollView fellowScrollView = mFellowContain2.container.transform.parent.GetComponent<UIScrollView>();
        fellowScrollView.SetDragAmount(0, 0, false);

        // 阵容面板
        RefreshGroup();

        CloseExplorePanel();

        // The edit button is shown only when the manager says a group can be selected.
        mGroupSetBtn.SetActive(FellowManager.GetInst().IsGroupCanSelect());

        // For a server protocol version of 11 or below, only the attribute part is shown and both
        // switch toggles are hidden. Newer servers switch the bond toggle on by default.
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion <= 11)
        {
            this.mGroupAttriPart.SetActive(true);
            this.mGroupFetterPart.SetActive(false);

            mGroupAttriBtn.gameObject.SetActive(false);
            mGroupFetterBtn.gameObject.SetActive(false);
        }
        else
        {
            // 默认展示羁绊
            this.mGroupFetterBtn.Set(true);
            this.mGroupAttriBtn.Set(false);
        }
    }

    /// <summary>
    /// 点击培养
    /// </summary>
    public void OnClickTrain()
    {
        // Ignored when training is already the tab. Otherwise it re-runs whichever training
        // sub-tab toggle is on, so the panel is redrawn for the current partner.
        if(toggleValue == 1)
        {
            return;
        }

        mGroupPanel.SetActive(false);
        mTravelPanel.SetActive(false);

        toggleValue = 1;
        if(mAttriToggle.value)
        {
            OnClickAttriTab();
        }
        else if(mAttriToggle2.value)
        {
            OnClickAttriTab2();
        }
        else if(mSkillToggle.value)
        {
            OnClickSkillTab();
        }

        CloseExplorePanel();
    }

    /// <summary>
    /// 点击缘分
    /// </summary>
    public void OnClickFate()
    {
        // Relationship data exists only for active partners. For an inactive one, the toggles are
        // pushed back to training with a notice, and the training view is opened when the screen
        // came from the lineup tab or a pending expedition.
        if(toggleValue == 2)
        {
            return;
        }

        mGroupPanel.SetActive(false);
        mTravelPanel.SetActive(false);

        PartnerBaseItem fellow = FellowManager.GetInst().GetCurFellow();
        if(!fellow.active)
        {
            mTrainBtn.Set(true);
            mFateBtn.Set(false);
            AlertHelper.Text(ManualLangCommon.GetString(73030), 3f);
            if(toggleValue == 0 || toggleValue == 3)
            {
                OnClickTrain();
            }
            return;
        }
        toggleValue = 2;
        RefreshFate();
        CloseExplorePanel();
    }

    /// <summary>
    /// 点击远航
    /// </summary>
    public void OnClickTravel()
    {
        // A locked function shows its closed notice and re-checks the toggle of the tab still
        // showing, so the highlight goes back to it. Otherwise tab 3 is recorded and the panel is
        // drawn only when RefreshTravel gets the server data. Once RefreshTravel has set 5,
        // clicking this tab again passes the guard and sends a new request.
        if(toggleValue == 3)
        {
            return;
        }

        if (!FunctionDataManager.GetInstance().IsOpen(FunctionDataManager.FELLOW_TRAVEL))
        {
            AlertHelper.Text(FunctionDataManager.GetInstance().GetCloseDes (FunctionDataManager.FELLOW_TRAVEL), 3f);
            if (toggleValue == 0)
            {
                mGroupBtn.Set(true);
            }
            if (toggleValue == 1)
            {
                mTrainBtn.Set(true);
            }
            if (toggleValue == 2)
            {
                mFateBtn.Set(true);
            }
            return;
        }

        toggleValue = 3;
        SendTravelMessage();
        CloseExplorePanel();
    }

    private void SendTravelMessage()
    {
        // Empty request for the whole expedition state; it is sent by the tab, the task timer and
        // the slot-over check.
        C1851_PartnershipIntoReqMessage msg = new C1851_PartnershipIntoReqMessage();
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1851);
        requestMsg.SetData<C1851_PartnershipIntoReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
    }

    public void OnClickExplore()
    {
        // Same search request that OnOpenComplete sends for start tab 4.
        CommonTools.SendSearch(2);
    }

    /// <summary>
    /// 刷新排行榜信息
    /// </summary>
    private void RefreshRank()
    {
        // The rank button is shown only for partners that have relationship data, and its label is
        // cleared.
        PartnerBaseItem fellow = FellowManager.GetInst().GetCurFellow();
        // 排行榜
        mRankBtn.SetActive(fellow.relationshipItem != null);
        mRankNameLabel.text = string.Empty;
        
    }

    /// <summary>
    /// 打开排行榜信息
    /// </summary>
    public void OnClickRank()
    {
        // Does nothing without relationship data; otherwise it asks for the rank list of that
        // relationship id.
        PartnerBaseItem fellow = FellowManager.GetInst().GetCurFellow();
        if(fellow.relationshipItem == null)
        {
            return;
        }

        C1778_RelationshipRankReqMessage msg = new C1778_RelationshipRankReqMessage();
        msg.id = fellow.relationshipItem.id;
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1778);
        requestMsg.SetData<C1778_RelationshipRankReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
    }

    public void OnClickTribe()
    {
        // Request with no fields for the tribe panel.
        C1860_PartnerTribePanelReqMessage msg = new C1860_PartnerTribePanelReqMessage();
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1860);
        requestMsg.SetData<C1860_PartnerTribePanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
    }
        

    /// <summary>
    /// Redraws only the list item whose partnerId matches id, then the training panel and battle
    /// score. It also reveals the menu that OnStart hid when no partner was active yet.
    /// </summary>
    public void RefreshActiveFellow(int id)
    {

        for(int i = 0; i < mFellowContain.container.Count; ++i)
        {
            FellowItem fi = mFellowContain.container.GetItem(i) as FellowItem;
            if(fi.pFellow.partnerId != id)
            {
                continue;
            }
            fi.Refresh();
            break;
        }
        RefreshTrain();
        RefreshBattleScore();
        mMenuObj.SetActive(true);
        mGroupBtnObj.SetActive(true);
    }

    // 刷新伙伴
    public void RefreshFellow()
    {
        // Redraws the header and the 3D model for whatever partner FellowManager holds as current.
        PartnerBaseItem fellow = FellowManager.GetInst().GetCurFellow();

        RefreshFellowInfo();
        Load3DCharacter(fellow);
    }

    #region 模型相关

    // 读取3D模型
    private void Load3DCharacter(PartnerBaseItem pParter)
    {
        // The texture is hidden while the model is rebuilt. The shape part ids are replaced in
        // place on the partner's own shape data before the view proto is built from them.
        mModelTexture.gameObject.SetActive(false);
        foreach (var item in pParter.shapeItem.items)
        {
            item.id = RoleViewReplace.GetInstance().GetReplaceRoleViewID(item.id);
        }
        SpriteProtoData proto = SpriteProtoData.Create(pParter.shapeItem.bipId.ToString(), pParter.shapeItem.items, false);
            
        if (mTxChar == null)
        {
            // First load: a preview unit is created, its camera is set to perspective with a 37
            // degree field of view, and a starting rotation is applied.
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel> (proto);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;
                
            mOriModelPos = mTxChar.model.transform.position;
            RenderTextureUnit rtu = RenderTextureMngr.Instance().Get(mTxChar.Name);
            rtu.camera.orthographic = false;
            rtu.camera.fieldOfView = 37f;

            // Shape scale is in hundredths, so 120 gives a model scale of 1.2.
            mTxChar.model.SetModelScale(pParter.shapeItem.scale / 100.0f);
            mCharacterRotate.SetRotate(141f, 0f);
        }
        else
        {
            // Later loads swap parts and scale on the existing model instead of creating another
            // render unit.
            mTxChar.model.ChangeView(proto.bipResName, proto.bodypartDic);
            mTxChar.model.SetModelScale(pParter.shapeItem.scale / 100.0f);
        }

        mTxChar.model.PlayerRest();

        mCharacterRotate.target = mTxChar.model.transform;
        // The camera is aimed 0.75 above the model at the base height before the per-partner
        // height is applied. This keeps the framing the same for every partner. Example: y = 50
        // raises the model by 0.5 after the camera is aimed.
        mTxChar.model.transform.position = mOriModelPos + new Vector3(0f, 0f, -47.3f);
        RenderTextureMngr.Instance().Get(mTxChar.Name).camera.transform.LookAt(mTxChar.model.transform.position + Vector3.up * 0.75f);
        mTxChar.model.transform.position = mOriModelPos + new Vector3(0f, pParter.y / 100.0f, -47.3f);
        mCharacterRotate.SetPerspectiveRotate();

        mModelTexture.gameObject.SetActive(true);
            
    }
    #endregion

    #region 左侧刷新

    /// <summary>
    /// Fills the header from the current partner: quality-coloured name, tribe icon, level text,
    /// battle score and star grid.
    /// </summary>
    public void RefreshFellowInfo()
    {
        PartnerBaseItem fellow = FellowManager.GetInst().GetCurFellow();
        mFellowName.text = CommonTools.GetColorByQuality(fellow.quality) + fellow.partnerName;
        // The label is processed first so its size is final; then the background anchors are reset
        // and follow the new name width.
        mFellowName.ProcessText();
        mFellowName.InitUpdate();
        mFellowNameBg.ResetAnchors();
        mFellowNameBg.InitUpdate();
        mFellowTribeIcon.spriteName = CommonTools.GetFellowTribeIcon(fellow.tribeId);
        mFellowTribeIcon.MakePixelPerfect();
        if(fellow.upgradeItem.upgradeLevel > 0)
        {
            mFellowLevel.text = string.Format (ManualLangCommon.GetString(73024), CommonTools.GetColorByFellowLevel(fellow.upgradeItem.upgradeLevel) + fellow.upgradeItem.upgradeLevel);
            mFellowLevel.gameObject.SetActive(false);
        }
        else
        {
            mFellowLevel.gameObject.SetActive(false);
        }

        mFellowFightScore.text = fellow.battleScore.ToString();

        // Draws starLevel filled out of starMaxLevel, and the container is then repositioned to
        // lay the stars out.
        CommonTools.SetAnqiPrecisionGrid(mStarContain.widgetGo, fellow.starItem.starLevel, fellow.starItem.starMaxLevel);
        mStarContain.container.Reposition();

    }

    /// <summary>
    /// 刷新战力
    /// </summary>
    public void RefreshBattleScore()
    {
        // Only the score label is touched; the rest of the header is left as drawn.
        PartnerBaseItem fellow = FellowManager.GetInst().GetCurFellow();
        mFellowFightScore.text = fellow.battleScore.ToString();
    }

    #endregion

    /// <summary>
    /// Makes the clicked partner current and redraws the header and model. Inactive partners can
    /// only show training, so the tab toggles are forced to training and the active training
    /// sub-tab is redrawn.
    /// </summary>
    public void FellowContainerItemEvent(int eventOp, ASUIItemBase item)
    {
        FellowItem fi = item as FellowItem;
        PartnerBaseItem fellow = fi.pFellow;
        FellowManager.GetInst().SetCurFellow(fellow);
        RefreshFellow();
        if(!fellow.active)
        {
            mGroupBtn.Set(false);
            mTrainBtn.Set(true);
            mFateBtn.Set(false);
            mTravelBtn.Set(false);
            toggleValue = 1;
            if(mAttriToggle.value)
            {
                OnClickAttriTab();
            }
            else if(mAttriToggle2.value)
            {
                OnClickAttriTab2();
            }
            else if(mSkillToggle.value)
            {
                OnClickSkillTab();
            }
            return;
        }

        // For an active partner only tabs 1 and 2 depend on it; both attribute sub-tabs share
        // RefreshTrain. With toggleValue 0, 4 or 5 nothing more is redrawn.
        switch (toggleValue)
        {
            case 1:
                if(mAttriToggle.value)
                {
                    RefreshTrain();
                }
                else if(mAttriToggle2.value)
                {
                    RefreshTrain();
                }
                else
                {
                    RefreshSkill();
                }
                break;
            case 2:
                RefreshFate();
                break;
        }
    }
    #region 阵容面部分

    public void RefreshGroup()
    {
        // Only draws while the lineup tab is showing, and hides the partner list on the left.
        if(toggleValue != 0)
        {
            return;
        }

        this.mGroupHelp3Label.text = string.Format(ManualLangCommon.GetString(73117), FellowManager.GetInst().mBattleGroupMax);

        mLeft.SetActive(false);
        mGroupPanel.SetActive(true);
        mTravelPanel.SetActive(false);

        this.mGroupTabContain.container.Clear();
        // When there are no more battle groups than the maximum, tabs follow the manager's order.
        // Otherwise active groups come first, then the rest, each keeping its order. Example: A
        // inactive, B active, C active gives B, C, A.
        if (FellowManager.GetInst().mBattleGroups.Count <= FellowManager.GetInst().mBattleGroupMax)
        {
            mGroupTabContain.SetContents(FellowManager.GetInst().mGroups.ToArray());

            mGroupTabContain.container.Reposition();
        }
        else
        {
            for (int i = 0; i < FellowManager.GetInst().mGroups.Count; ++i)
            {
                ProtoPartner.PartnerGroupItem group = FellowManager.GetInst().mGroups[i];
                if (FellowManager.GetInst().IsBattleGroupActive(group.groupId))
                {
                    this.mGroupTabContain.container.AddItem(group);
                }
            }


            for (int i = 0; i < FellowManager.GetInst().mGroups.Count; ++i)
            {
                ProtoPartner.PartnerGroupItem group = FellowManager.GetInst().mGroups[i];
                if (!FellowManager.GetInst().IsBattleGroupActive(group.groupId))
                {
                    this.mGroupTabContain.container.AddItem(group);
                }
            }


            mGroupTabContain.container.Reposition();
        }


        // 默认选中第一个
        FellowGroupTabTemplate t = mGroupTabContain.container.GetItem(0) as FellowGroupTabTemplate;
        // Selects the first tab through its own click handler, so there must be at least one
        // group; a pending list pick is then dropped.
        t.OnClickSelect();
        mSelectListIndex = -1;
    }

    public void GroupTabContainerItemEvent(int eventOp, ASUIItemBase item)
    {
        // Any pending slot pick is dropped when the tab changes.
        mSelectGroupIndex = -1;
        // 刷新阵容
        FellowGroupTabTemplate fellowGroupTabTemplate = item as FellowGroupTabTemplate;
        mGroup = fellowGroupTabTemplate.mGroup;

        // The lock label has three cases: a level lock above the player's level, a group that is
        // not active yet, or the group's attribute bonus. attrPerc uses integer division by 100,
        // so 1550 shows 15.
        if(mGroup.level > RoleCharacter.GetInstance().Level)
        {
            mGroupLockLabel.text = string.Format(ManualLangCommon.GetString(73113), mGroup.level);
        }
        else if(!FellowManager.GetInst().IsBattleGroupActive(mGroup.groupId))
        {
            mGroupLockLabel.text = ManualLangCommon.GetString(73124);
        }
        else
        {
            mGroupLockLabel.text = string.Format(ManualLangCommon.GetString(73114), mGroup.attrPerc / 100);
        }
        this.mGroupAttriPercentLabel.text = string.Empty;

        this.mGroupContain.container.Clear();
        // Slots come from the group's pointItems; a group without battle data gets six empty
        // attribute rows and a hidden score.
        mGroupContain.SetContents(mGroup.pointItems.ToArray());
        this.mBattleGroup = FellowManager.GetInst().GetBattleGroup(mGroup.groupId);
        if (this.mBattleGroup == null)
        {
            this.mGroupScoreLabel.gameObject.SetActive(false);

            this.mGroupAttriContain.container.Clear();
            CommonTools.AddNullItemForContain(this.mGroupAttriContain, 6);
        }
        else
        {
            // Battle slot i fills lineup slot i, so battleInfoItem must not have more entries than
            // pointItems.
            for (int i = 0; i < mBattleGroup.battleInfoItem.Count; ++i)
            {
                PartnerBattleInfoItem item2 = mBattleGroup.battleInfoItem[i];
                FellowGroupTemplate t = mGroupContain.container.GetItem(i) as FellowGroupTemplate;
                t.RefreshIcon(item2.partnerId);
            }

            // 可能需要刷新属性
            RefreshGroupAttri();
            RefreshGroupFetter();
        }
    }

    /// <summary>
    /// Takes a pushed battle group and redraws the slot icons, attributes and bonds. It is ignored
    /// off the lineup tab, before any slots exist, or when it belongs to a group other than the
    /// selected one. With no group selected yet, any group is accepted.
    /// </summary>
    public void RefreshGroupEye(object param)
    {
        if (param == null || toggleValue != 0 || mGroupContain.container.Count <= 0)
        {
            return;
        }

        ProtoPartner.PartnerBattleGroupItem group = param as ProtoPartner.PartnerBattleGroupItem;
        if (this.mBattleGroup != null && this.mBattleGroup.groupId != group.groupId)
        {
            return;
        }
        this.mBattleGroup = group;
        for (int i = 0; i < mBattleGroup.battleInfoItem.Count; ++i)
        {
            PartnerBattleInfoItem item2 = mBattleGroup.battleInfoItem[i];
            FellowGroupTemplate t = mGroupContain.container.GetItem(i) as FellowGroupTemplate;
            t.RefreshIcon(item2.partnerId);
        }

        // 可能需要刷新属性
        RefreshGroupAttri();
        RefreshGroupFetter();
    }

    /// <summary>
    /// 点击编辑按钮
    /// </summary>
    public void OnClickGroupSet()
    {
        // Opens the group-select UI; it is reached from mGroupSetBtn, which OnClickGroup shows
        // only when selection is allowed.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_GROUP_SELECT);
    }

    public void OnClickGroupFetter()
    {

    }

    public void OnClickGroupAttri()
    {

    }

    /// <summary>
    /// 刷新属性表现
    /// </summary>
    public void RefreshGroupAttri()
    {
        // Needs a non-null mBattleGroup; both callers call it only after a group is set. The score
        // label shows only for a score above zero.
        if(this.mBattleGroup.battleScore > 0)
        {
            mGroupScoreLabel.gameObject.SetActive(true);
            mGroupScoreLabel.text = this.mBattleGroup.battleScore.ToString();
        }
        else
        {
            mGroupScoreLabel.gameObject.SetActive(false);
        }

        // Attribute source falls back in order: the manager's mAttris2, then mAttris, then six
        // empty rows when both are null or empty.
        this.mGroupAttriContain.container.Clear();
        // 下发阵容属性加成为空
        if (FellowManager.GetInst().mAttris2 == null || FellowManager.GetInst().mAttris2.Count <= 0)
        {
            // 显示默认的六个0
            if (FellowManager.GetInst().mAttris == null || FellowManager.GetInst().mAttris.Count <= 0)
            {
                // 显示默认的六个
                CommonTools.AddNullItemForContain(this.mGroupAttriContain, 6);
            }
            else
            {
                this.mGroupAttriContain.SetContents(FellowManager.GetInst().mAttris.ToArray());
                this.mGroupAttriContain.container.Reposition();
                UIScrollView scrollView = mGroupAttriContain.widgetGo.transform.parent.GetComponent<UIScrollView>();
                scrollView.SetDragAmount(0f, 0f, false);
            }
        }
        else
        {
            this.mGroupAttriContain.SetContents(FellowManager.GetInst().mAttris2.ToArray());
            this.mGroupAttriContain.container.Reposition();
            UIScrollView scrollView = mGroupAttriContain.widgetGo.transform.parent.GetComponent<UIScrollView>();
            scrollView.SetDragAmount(0f, 0f, false);
        }


    }

    /// <summary>
    /// 刷新羁绊表现
    /// </summary>
    public void RefreshGroupFetter()
    {
        // No battle group means nothing is drawn; an empty bond list shows three empty rows.
        if (this.mBattleGroup == null)
        {
            return;
        }
        List<ProtoPartner.PartnerBondItem> bondList = FellowManager.GetInst().GetBondList(this.mBattleGroup);

        if (bondList == null || bondList.Count <= 0)
        {
            this.mGroupFetterContain.container.Clear();
            CommonTools.AddNullItemForContain(this.mGroupFetterContain, 3);
        }
        else
        {
            this.mGroupFetterContain.SetContents(bondList.ToArray());
            this.mGroupFetterContain.container.Reposition();
            UIScrollView scrollView = this.mGroupFetterContain.container.transform.parent.GetComponent<UIScrollView>();
            scrollView.SetDragAmount(0f, 0f, false);
        }
    }

    /// <summary>
    /// First half of a list-then-slot assignment: the picked list index is stored. If a slot is
    /// already picked, this partner is sent into it at once and both picks are cleared.
    /// </summary>
    public void FellowContainerItemEvent2(int eventOp, ASUIItemBase item)
    {
        FellowFightTemplate fft = item as FellowFightTemplate;
        ProtoPartner.PartnerBaseItem partner = fft.mFellow;
        mSelectListIndex = fft.id;
        if (mSelectGroupIndex < 0)
        {
            // 没有选中指定index, 需要选择阵容
            return;
        }

        // The partner goes into the picked slot while every other slot keeps its partner.
        SendBattleMessage(this.mBattleGroup, this.mSelectGroupIndex, partner.partnerId);
        mSelectGroupIndex = -1;
        mSelectListIndex = -1;
    }

    public void GroupContainerItemEvent(int eventOp, ASUIItemBase item)
    {
        // eventOp -1 ends a drag and clears both picks without sending anything.
        if (eventOp == -1)
        {
            // 拖动结束了
            this.mSelectGroupIndex = -1;
            this.mSelectListIndex = -1;
            return;
        }
        FellowGroupTemplate fgt = item as FellowGroupTemplate;
        // Clicking the slot already picked takes its partner off the lineup.
        if (fgt.id == mSelectGroupIndex)
        {
            // 点击了当前选择的项，下阵
            Putdown(fgt);
            return;
        }
        // When slot 0 is involved on either side, the two slots' partners are swapped locally and
        // the whole lineup is sent unchanged. Example: slot 0 holds 12, slot 2 holds 7; after the
        // swap slot 0 holds 7 and slot 2 holds 12.
        if (mSelectGroupIndex >= 0)
        {
            // 次优先级, 当前选中项以及目标项中存在0
            if ((mSelectGroupIndex == 0 || fgt.id == 0))
            {
                // UI替换
                int tmp = mBattleGroup.battleInfoItem[mSelectGroupIndex].partnerId;
                // This swap changes mBattleGroup before the server answers; a later push through
                // RefreshGroupEye replaces it.
                mBattleGroup.battleInfoItem[mSelectGroupIndex].partnerId = mBattleGroup.battleInfoItem[fgt.id].partnerId;
                mBattleGroup.battleInfoItem[fgt.id].partnerId = tmp;
                // 发送协议
                SendBattleMessage(mBattleGroup, -1, 0);
                return;
            }
        }
        // Otherwise this slot becomes the pick, and if a list partner was picked first, that
        // partner is sent into it.
        mSelectGroupIndex = fgt.id;

        // 选中已经同伙伴比
        if (mSelectListIndex < 0)
        {
            // 没有选中index
            return;
        }

        FellowFightTemplate fft = mFellowContain2.container.GetItem(mSelectListIndex) as FellowFightTemplate;
        SendBattleMessage(this.mBattleGroup, mSelectGroupIndex, fft.mFellow.partnerId);

    }


    // 对当前fellow进行下阵
    public void Putdown(FellowGroupTemplate template)
    {
        // Does nothing when template.mID is zero or less, or when there is no battle data;
        // otherwise it sends partner 0 for that slot.
        if(template == null || template.mID <= 0)
        {
            return;
        }

        if (this.mBattleGroup == null || this.mBattleGroup.battleInfoItem.Count <= 0)
        {
            return;
        }


        SendBattleMessage(this.mBattleGroup, template.id, 0);

    }

    // 发送阵容协议
    private void SendBattleMessage(ProtoPartner.PartnerBattleGroupItem group, int index, int partnerID)
    {
        // Builds "indexId,partnerId" pairs joined by ";" over all battle slots, putting partnerID
        // at position index; an index of -1 replaces none. Example: indexIds 1,2,3 with partners
        // 5,0,9, index 1 and partnerID 4 give "1,5;2,4;3,9". Both picks are cleared after sending.
        if (group == null || group.battleInfoItem == null || group.battleInfoItem.Count <= 0)
        {
            return;
        }
        string newString = string.Empty;
        for (int i = 0; i < mBattleGroup.battleInfoItem.Count; ++i)
        {
            if(i == index)
            {
                newString += mBattleGroup.battleInfoItem[i].indexId + "," + partnerID;
            }
            else
            {
                newString += mBattleGroup.battleInfoItem[i].indexId + "," + mBattleGroup.battleInfoItem[i].partnerId;
            }
            if (i < mBattleGroup.battleInfoItem.Count - 1)
            {
                newString += ";";
            }
        }

        ProtoPartner.C0737_PartnerBattleReqMessage msg = new ProtoPartner.C0737_PartnerBattleReqMessage();
        msg.groupId = mBattleGroup.groupId;
        msg.battlePartnerIds = newString;
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(737);
        requestMsg.SetData<ProtoPartner.C0737_PartnerBattleReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);


        mSelectGroupIndex = -1;
        mSelectListIndex = -1;
    }
    #endregion

    #region 培养界面
    /// <summary>
    /// Basic skills come from the star item. The talent part is shown and filled only for an active
    /// partner; the left list is shown again.
    /// </summary>
    public void RefreshSkill()
    {
        this.mLeft.SetActive(true);
        PartnerBaseItem pFellow = FellowManager.GetInst().GetCurFellow();
        mBasicSkillContain.container.Clear();
        mBasicSkillContain.SetContents(pFellow.starItem.skillItems.ToArray());
        mBasicSkillContain.container.Reposition();
        mGeniusPart.SetActive(pFellow.active);
        if (pFellow.active)
        {
            mGeniusPart.SetActive(true);
            mGeniusContain.SetContents(pFellow.skillItems.ToArray());
            mGeniusContain.container.Reposition();
        }
    }

    /// <summary>
    /// Refills the talent list only, for the current partner.
    /// </summary>
    public void RefreshFellowGenius()
    {
        PartnerBaseItem pFellow = FellowManager.GetInst().GetCurFellow();
        mGeniusContain.SetContents(pFellow.skillItems.ToArray());
        mGeniusContain.container.Reposition();
    }

    #region Toggle

    /// <summary>
    /// Compares the held count of the activation goods with the required count. Enough goods send
    /// the activate request; otherwise a 1020 request is sent for that goods id with forceOpenUI
    /// set.
    /// </summary>
    public void OnClickSummon()
    {
        int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(FellowManager.GetInst().GetCurFellow().activeGoods.item.commonItem.goodsId);
        if (num >= FellowManager.GetInst().GetCurFellow().activeGoods.num)
        {
            C0731_PartnerActiveReqMessage msg = new C0731_PartnerActiveReqMessage();
            msg.partnerId = FellowManager.GetInst().GetCurFellow().partnerId;
            Notification requestMsg = GameServerHelper.GetInstance().GetMessage(731);
            requestMsg.SetData<C0731_PartnerActiveReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(requestMsg);
        }
        else
        {
            C1020_ProceedReqMessage msg = new C1020_ProceedReqMessage();
            msg.goodsId = FellowManager.GetInst().GetCurFellow().activeGoods.item.commonItem.goodsId;
            msg.forceOpenUI = true;
            Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1020);
            requestMsg.SetData<C1020_ProceedReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(requestMsg);
        }
    }

    public void OnClickStudy()
    {
        // Passes the current partner to the study UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_STUDY_UI, FellowManager.GetInst().GetCurFellow());
    }

    public void OnClickReborn()
    {
        // Asks the server to rebirth the current partner; the result arrives through
        // OnFellowReborn, which calls RefreshFellowReborn.
        C0745_PartnerRebirthReqMessage msg = new C0745_PartnerRebirthReqMessage();
        msg.partnerId = FellowManager.GetInst().GetCurFellow().partnerId;
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(745);
        requestMsg.SetData<C0745_PartnerRebirthReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
    }

    /// <summary>
    /// The three sub-tab handlers switch on their toggle, show either the attribute or the skill
    /// part, and redraw it.
    /// </summary>
    public void OnClickAttriTab()
    {
        mAttriToggle.Set(true);
        mAttriPart.SetActive(true);
        mSkillPart.SetActive(false);
        RefreshTrain();
    }

    public void OnClickAttriTab2()
    {
        mAttriToggle2.Set(true);
        mAttriPart.SetActive(true);
        mSkillPart.SetActive(false);
        RefreshTrain();
    }

    public void OnClickSkillTab()
    {
        mSkillToggle.Set(true);
        mAttriPart.SetActive(false);
        mSkillPart.SetActive(true);
        RefreshSkill();
    }

    /// <summary>
    /// 刷新培养界面
    /// </summary>
    public void RefreshTrain()
    {
        // Also runs as the tween completion callback, called by its name "RefreshTrain", so
        // renaming it breaks the bar animation. On the explore tab (4) the panel is not brought
        // back.
        if(toggleValue != 4)
        {
            mLeft.SetActive(true);
            mTrainPanel.SetActive(true);
        }

        

        PartnerBaseItem pFellow = FellowManager.GetInst().GetCurFellow();
        // The first attribute toggle lists the partner's own attributes; otherwise role attributes
        // are listed. Both go into the same container, and the flag asks for preview values when
        // the partner is inactive.
        if (mAttriToggle.value)
        {
            mTrainAttriContain.SetContents(FellowManager.GetInst().GetFellowAttrInfo(pFellow, !pFellow.active).ToArray());
            mTrainAttriContain.container.Reposition();
        }
        else
        {
            mTrainAttriContain.SetContents(FellowManager.GetInst().GetFellowRoleAttrInfo(!pFellow.active).ToArray());
            mTrainAttriContain.container.Reposition();
        }

        // Inactive partners show the summon part with its activation cost. Active ones show the
        // star part when upgradeItem.showBreak is set, or else the upgrade part.
        if(!pFellow.active)
        {
            mSummonPart.SetActive(true);
            mUpPart.SetActive(false);
            mStarPart.SetActive(false);
            ItemCell item = CommonTools.GetItemCell(pFellow.activeGoods);
            mSummonConsume.SetItemCell(item);
        } else
        {
            mSummonPart.SetActive(false);
            // 进度条特效关闭, 动画要关闭
            mUpgradeEffectObj.SetActive(false);
            if (pFellow.upgradeItem.showBreak)
            {
                RefreshStarInfo();
            } else
            {
                RefreshUpgradeInfo();
            }
        }
    }

    /// <summary>
    /// At the maximum level the bar is full, costs and buttons are hidden and the Max mark is
    /// shown. Otherwise the bar is set directly when ChangeProgress is true and animated when
    /// false. Example: progress 30 of 120 gives 0.25 and the text "30/120".
    /// </summary>
    public void RefreshUpgradeInfo(bool ChangeProgress = true)
    {
        // 升级
        mUpPart.SetActive(true);
        mStarPart.SetActive(false);

        mUpgradeMax.SetActive(false);

        PartnerBaseItem pFellow = FellowManager.GetInst().GetCurFellow();
        PartnerUpgradeItem upgrade = pFellow.upgradeItem;

        // The "Level" and "Value" labels are children of the bar and are looked up on each call.
        UILabel pupLevel = mUpgradeProgress.transform.Find("Level").GetComponent<UILabel>();
        UILabel pupValue = mUpgradeProgress.transform.Find("Value").GetComponent<UILabel>();
        if (upgrade.upgradeLevel >= upgrade.upgradeMaxLevel)
        {
            mUpgradeProgress.value = 1.0f;
            pupLevel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(73024), upgrade.upgradeLevel);
            pupValue.text = string.Empty;
            mUpgradeConsume.gameObject.SetActive(false);
            mUpgradeBtn.SetActive(false);
            mUpgradeOneBtn.SetActive(false);
            mUpgradeLimit.text = string.Empty;
            mUpgradeStar.text = string.Empty;
            mUpgradeMax.SetActive(true);
            return;
        } else
        {
            if(ChangeProgress)
            {
                iTween.Stop(mUpgradeProgress.gameObject);
                mUpgradeProgress.value = (1.0f * upgrade.progress) / (upgrade.progressMax);
            }
            else
            {
                TweenUpgradeBar(1.0f * upgrade.progress / upgrade.progressMax);
            }
            pupLevel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(73024), upgrade.upgradeLevel);
            if (string.IsNullOrEmpty(upgrade.detail))
            {
                mUpgradeStar.text = string.Empty;
            } else
            {
                mUpgradeStar.text = "  (" + upgrade.detail + ")";
            }
            pupValue.text = string.Format("{0}/{1}", upgrade.progress, upgrade.progressMax);



            // The cost row is hidden when the upgrade goods give no item cell.
            ItemCell item = CommonTools.GetItemCell(upgrade.goods);
            if (item == null)
            {
                mUpgradeConsume.gameObject.SetActive(false);
            }
            else
            {
                mUpgradeConsume.gameObject.SetActive(true);
                mUpgradeConsume.SetItemCell(item);
            }
            mUpgradeBtn.SetActive(true);
            mUpgradeOneBtn.SetActive(true);
            mUpgradeLimit.text = string.Empty;
        }
    }

    /// <summary>
    /// Ignored while an iTween component is on the bar, which means an animation is running. A role
    /// level below roleLevelLimit shows a notice instead of sending. The request uses type 0.
    /// </summary>
    public void OnClickUpgrade()
    {
        if(mUpgradeProgress.gameObject.GetComponent<iTween>() != null)
        {
            return;
        }
        var costFellow = FellowManager.GetInst().GetCurFellow();
        PartnerUpgradeItem upgrade = costFellow.upgradeItem;
        bool flag = upgrade.roleLevelLimit <= RoleCharacter.GetInstance().PlayerModel.Level;
        if (!flag)
        {
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(73032), upgrade.roleLevelLimit), 3f);
            return;
        }


        C0732_PartnerUpgradeReqMessage msg = new C0732_PartnerUpgradeReqMessage();
        msg.partnerId = FellowManager.GetInst().GetCurFellow().partnerId;
        msg.type = 0;
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(732);
        requestMsg.SetData<C0732_PartnerUpgradeReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
    }

    /// <summary>
    /// Same level check and request as OnClickUpgrade but with type 1, and without the
    /// running-animation guard.
    /// </summary>
    public void OnClickUpgradeOne()
    {
        var costFellow = FellowManager.GetInst().GetCurFellow();
        PartnerUpgradeItem upgrade = costFellow.upgradeItem;
        bool flag = upgrade.roleLevelLimit <= RoleCharacter.GetInstance().PlayerModel.Level;
        if (!flag)
        {
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(73032), upgrade.roleLevelLimit), 3f);
            return;
        }


        C0732_PartnerUpgradeReqMessage msg = new C0732_PartnerUpgradeReqMessage();
        msg.partnerId = FellowManager.GetInst().GetCurFellow().partnerId;
        msg.type = 1;
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(732);
        requestMsg.SetData<C0732_PartnerUpgradeReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
    }

    /// <summary>
    /// Animates the bar to the current partner's new progress ratio.
    /// </summary>
    public void PlayUpgrade()
    {
        var costFellow = FellowManager.GetInst().GetCurFellow();
        PartnerUpgradeItem upgrade = costFellow.upgradeItem;

        TweenUpgradeBar (1.0f * upgrade.progress / upgrade.progressMax);
    }

    /// <summary>
    /// Any running tween is stopped first. A target of 0 means the bar wrapped, so it runs up to
    /// full with time scaled to the gap: from 0.4 it takes 0.42 s. Any other target is reached in 1
    /// s. Both tweens call TweenUpdate on this GameObject by name and call RefreshTrain when done.
    /// </summary>
    public void TweenUpgradeBar(float Value)
    {
        iTween.Stop(mUpgradeProgress.gameObject);
        if (Value == 0)
        {
            iTween.ValueTo(mUpgradeProgress.gameObject, iTween.Hash("onupdate", "TweenUpdate", "onupdatetarget", this.gameObject,
                "from", mUpgradeProgress.value,
                "to", 1f,
                "time", (1f - mUpgradeProgress.value) * 0.7f,
                "oncomplete", "RefreshTrain",
                "oncompletetarget", this.gameObject,
                "easeType", iTween.EaseType.easeOutCubic));
        } else
        {
            iTween.ValueTo(mUpgradeProgress.gameObject, iTween.Hash("onupdate", "TweenUpdate", "onupdatetarget", this.gameObject,
                "from", mUpgradeProgress.value,
                "to", Value,
                "time", 1f,
                "oncomplete", "RefreshTrain",
                "oncompletetarget", this.gameObject,
                "easeType", iTween.EaseType.easeOutCubic));
        }

        // The bar effect is created once and replayed on every tween, and a sound is played with
        // it.
        if (mUpgradeEffect == null)
        {
            mUpgradeEffect = new ParticleEffectProxy (mUpgradeEffectObj);
        }
        mUpgradeEffectObj.SetActive(true);
        mUpgradeEffect.SetAttachToPanel(true);
        mUpgradeEffect.SetScale(1f);
        mUpgradeEffect.Play(23347.ToString(), false);

        UIFuncAudioManager.GetInstance().Play (210);
    }

    /// <summary>
    /// A value of 1 or more shows as 0, so the bar appears to wrap to empty as a full-bar tween
    /// ends and RefreshTrain redraws it.
    /// </summary>
    void TweenUpdate(float value)
    {
        mUpgradeProgress.value = value >= 1f ? 0f : value;
    }

    /// <summary>
    /// Shows the star effects text and up to two cost slots. Example: one cost shows only the first
    /// slot, and three costs show the first two.
    /// </summary>
    public void RefreshStarInfo()
    {
        // 升星
        mUpPart.SetActive(false);
        mStarPart.SetActive(true);

        PartnerBaseItem pFellow = FellowManager.GetInst().GetCurFellow();
        PartnerStarItem star = pFellow.starItem;

        mStarDesc.text = CommonTools.General_Black + star.effects;

        List<ItemCell> itemCells = CommonTools.GetItemCell(star.goods);
        if (itemCells == null || itemCells.Count <= 0)
        {
            mStarConsume.gameObject.SetActive(false);
            mStarConsume2.gameObject.SetActive(false);
        }
        else if(itemCells.Count == 1)
        {
            mStarConsume.gameObject.SetActive(true);
            mStarConsume2.gameObject.SetActive(false);
            mStarConsume.SetItemCell(itemCells[0]);
        }
        else
        {
            mStarConsume.gameObject.SetActive(true);
            mStarConsume.SetItemCell(itemCells[0]);

            mStarConsume2.gameObject.SetActive(true);
            mStarConsume2.SetItemCell(itemCells[1]);
        }
    }

    /// <summary>
    /// Sends the star-up request and plays its sound at once, without waiting for the reply.
    /// </summary>
    public void OnClickStar()
    {
        C0733_PartnerRisingStarReqMessage msg = new C0733_PartnerRisingStarReqMessage();
        msg.partnerId = FellowManager.GetInst().GetCurFellow().partnerId;
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(733);
        requestMsg.SetData<C0733_PartnerRisingStarReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
        UIFuncAudioManager.GetInstance().Play (211);
    }

    #endregion
    #endregion

    #region 缘分界面
    /// <summary>
    /// Shows the relationship panel with the first sub-tab on and draws the heart view.
    /// </summary>
    public void RefreshFate()
    {
        mLeft.SetActive(true);
        mFatePanel.SetActive(true);
        mTagBtn1.Set(true);
        OnClickTagHeart();
    }

    /// <summary>
    /// The only sub-tab handler; it redraws the heart view.
    /// </summary>
    public void OnClickTagHeart()
    {
        RefreshHeart();
    }
        
    /// <summary>
    /// With no relationship data a default text is shown instead. Progress is measured inside the
    /// current phase: rangeA 100, rangeB 300 and shipValue 150 give 0.25 and "50/200". The heart
    /// takes the phase colour.
    /// </summary>
    public void RefreshHeart()
    {
        PartnerBaseItem pFellow = FellowManager.GetInst().GetCurFellow();
        if (pFellow.relationshipItem == null)
        {
            mHeartPart.SetActive(false);
            mDefault.SetActive(true);
            UILabel da = mDefault.GetComponent<UILabel>();
            da.text = ManualLangCommon.GetString(73090);
            return;
        }
        mHeartPart.SetActive(true);
        mDefault.SetActive(false);
            
        mHeadIcon.IconID = pFellow.iconId;
        RelationshipPhaseItem phase = NpcRelationManager.GetInstance().GetPhase(pFellow.relationshipItem.shipValue);
            
        mHeartProgress.value = (pFellow.relationshipItem.shipValue - phase.rangeA) * 1.0f / (phase.rangeB - phase.rangeA);
        UILabel hearprose = mHeartProgress.transform.Find("Value").GetComponent<UILabel>();
        hearprose.text = (pFellow.relationshipItem.shipValue - phase.rangeA) + "/" + (phase.rangeB - phase.rangeA);
        mHeartLevel.text =string.Format (ManualLangCommon.GetString(1001144), phase.level, phase.color, phase.name);
        mHeart.color = CommonTools.HexToRGB(phase.color);
            
        // Effects still locked (shipValue below openPhaseValue) are listed first, then the
        // unlocked ones, each keeping the server order.
        mHeartContain.container.Clear();
        for (int i = 0; i < pFellow.relationshipItem.effectItems.Count; ++i)
        {
            ProtoRelationship.RelationshipCharacterEffectItem effect = pFellow.relationshipItem.effectItems[i];
            if (pFellow.relationshipItem.shipValue < effect.openPhaseValue)
            {
                mHeartContain.container.AddItem(effect);
            }
        }
        for (int i = 0; i < pFellow.relationshipItem.effectItems.Count; ++i)
        {
            ProtoRelationship.RelationshipCharacterEffectItem effect = pFellow.relationshipItem.effectItems[i];
            if (pFellow.relationshipItem.shipValue >= effect.openPhaseValue)
            {
                mHeartContain.container.AddItem(effect);
            }
        }
        mHeartContain.container.Reposition();
        UIScrollView scrollView2 = mHeartContain.container.transform.parent.GetComponent<UIScrollView>();
        scrollView2.SetDragAmount(0f, 0f, false);
    }

    /// <summary>
    /// 伙伴所在地图
    /// </summary>
    public void OnClickMeet()
    {
        // In the same scene it walks to the NPC's x and z position; if that NPC is missing, a
        // notice is shown and the screen stays open. In another scene it sends a map transfer
        // aimed at gotoNpcId. The screen closes after either route.
        PartnerBaseItem pFellow = FellowManager.GetInst().GetCurFellow();

        string mapID = pFellow.relationshipItem.gotoMapId;
        if (mapID.Equals(SteinSceneManager.GetInstance().CurSceneId))
        {
            XBNpc npc = NpcRelationManager.GetInstance().GetNpcObject(pFellow.relationshipItem.id);
            if (npc == null)
            {
                AlertHelper.Text("No Npc in the map! Please check! Npc group id = " + pFellow.relationshipItem.id, 3f);
                return;
            }
            Vector3 targetPos = new Vector3(npc.transform.X, 0f, npc.transform.Z);
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(targetPos, 
                NavSession.NavFlag.None, 
                mapID, 
                npc.RoleId), 0f);
        }
        else
        {
            NavSession navSession = new NavSession();
            navSession.flag = NavSession.NavFlag.NpcRelation;
            navSession.rightFlag = NavSession.NavFlag.NpcRelation;
            navSession.mapid = mapID;
            navSession.npcid = pFellow.relationshipItem.gotoNpcId;
            navSession.taskId = 0;
            MapCommon.SendTrans (mapID, navSession);
        }
        SelfClose(null);

    }

    /// <summary>
    /// 伙伴请教
    /// </summary>
    public void OnClickTask()
    {

        // Sends go request 107 and closes the screen.
        ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1021);
        msg.goId = 107;
        requestMsg.SetData<ProtoProceed.C1021_ProceedGoReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
        SelfClose(null);
    }

    public void OnClickHeartHelp ()
    {
        // Opens the relationship help UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_HEART_HELP);
    }
    #endregion

    #region 伙伴远航

    /// <summary>
    /// Draws the expedition tab from a refresh message and marks tab 5. The slot list is sorted in
    /// place, so slot order and the list indexes given to the slot panels come from
    /// CompareTravelSlots.
    /// </summary>
    public void RefreshTravel(object param)
    {
        if(param == null)
        {
            return;
        }
        mMsg1850 = param as C1850_PartnershipRefreshRespMessage;
        mMsg1850.slotList.Sort(CompareTravelSlots);
        toggleValue = 5;
        mTravelBtn.Set(true);

        this.mGroupBtn.Set(false);
        this.mTrainBtn.Set(false);
        this.mFateBtn.Set(false);

        mTravelPanel.SetActive(true);
        mLeft.SetActive(false);

        // A refresh time of zero or less shows a fixed text. Otherwise the countdown starts one
        // second longer than given. At 60 seconds or more whole minutes are shown: 125 gives 126
        // and then 2 minutes. Below that, seconds are shown.
        if(mMsg1850.refreshSecondLength <= 0)
        {
            mTravelRefreshTime.text = ManualLangCommon.GetString(73040);
        }
        else
        {
            if (mTravelRefreshTimer == null)
            {
                mTravelRefreshTimer = SteinTimer.GenerateCountDownTimer();
                mTravelRefreshTimer.OnSteinTimerEvent += HandleOnTravelRefreshTimerEvent;
            }
            int second = mMsg1850.refreshSecondLength + 1;
            mTravelRefreshTimer.StartTimer(second, 1f);
            if (second >= 60)
            {
                mTravelRefreshTime.text = string.Format(ManualLangCommon.GetString(73041), CommonTools.ConvertToHMS3(second / 60));
            } else
            {
                mTravelRefreshTime.text = string.Format(ManualLangCommon.GetString(392), second);
            }
        }

        // A remaining task count of zero or less is drawn in red.
        if (mMsg1850.taskNum.num > 0)
        {
            mTravelTaskCountLabel.text = ManualLangCommon.GetString(73095, true) + mMsg1850.taskNum.num;
        }
        else
        {
            mTravelTaskCountLabel.text = ManualLangCommon.GetString(73095, true) + "[ff0000]" + mMsg1850.taskNum.num;
        }

        
        // All six slot panels are hidden, then only those whose slotId has a panel are drawn.
        for (int i = 0; i < mTaskList.Count; ++i)
        {
            mTaskList[i].SetActive(false);
        }
        PartnershipSlotItem currentSlot = null;
        for (int i = 0; i < mMsg1850.slotList.Count; ++i)
        {
            int id = mMsg1850.slotList[i].slotId;
            if(id >= mTaskList.Count)
            {
                continue;
            }
            RefreshTravelSlot(mTaskList[id], mMsg1850.slotList[i], i);
            // Finds the running task with the least time left, counting only tasks with progress
            // above 0 and below their length. Example: 100 of 600 done leaves 500 and 250 of 300
            // leaves 50, so the second slot wins.
            if (mMsg1850.slotList[i].task.haveSecondLength > 0 && mMsg1850.slotList[i].task.haveSecondLength < mMsg1850.slotList[i].task.secondLength)
            {
                if(currentSlot == null)
                {
                    currentSlot = mMsg1850.slotList[i];
                }
                else
                {
                    // 任务还剩下的时间
                    int a = (mMsg1850.slotList[i].task.secondLength - mMsg1850.slotList[i].task.haveSecondLength);
                    int b = (currentSlot.task.secondLength - currentSlot.task.haveSecondLength);
                    if(a < b)
                    {
                        currentSlot = mMsg1850.slotList[i];
                    }
                }
            }
        }
        // The detail area shows the first slot after sorting, so the message must carry at least
        // one slot.
        RefreshTaskDetail(mMsg1850.slotList[0]);

        // With nothing running, the task timer is stopped. Otherwise it runs for the shortest
        // remaining time plus one second and then re-requests the state.
        if(currentSlot == null)
        {
            if (mTravelTaskTimer != null)
            {
                mTravelTaskTimer.StopTimer();
            }
            return;
        }

        if (mTravelTaskTimer == null)
        {
            mTravelTaskTimer = SteinTimer.GenerateCountDownTimer();
            mTravelTaskTimer.OnSteinTimerEvent += HandleOnTravelTaskTimerEvent;
        }
        mTravelTaskTimer.StartTimer(currentSlot.task.secondLength - currentSlot.task.haveSecondLength + 1, 1f);
    }

    /// <summary>
    /// Sort order: finished tasks first, then running ones, then idle ones (zero progress). Pairs
    /// that match none of the cases compare equal, and List.Sort is not stable, so their order may
    /// change.
    /// </summary>
    private int CompareTravelSlots (PartnershipSlotItem pItem, PartnershipSlotItem pItem1)
    {
        if (pItem.task != null && pItem1.task != null)
        {
            if (pItem.task.haveSecondLength >= pItem.task.secondLength && pItem1.task.haveSecondLength >= 0)
            {
                return -1;
            } else if (pItem1.task.haveSecondLength >= pItem1.task.secondLength && pItem.task.haveSecondLength >= 0)
            {
                return 1;
            } else if (pItem.task.haveSecondLength > 0 && pItem1.task.haveSecondLength == 0)
            {
                return -1;
            } else if (pItem1.task.haveSecondLength > 0 && pItem.task.haveSecondLength == 0)
            {
                return 1;
            } else
            {
                return 0;
            }
        } else
        {
            return 0;
        }
    }


    /// <summary>
    /// On each tick the text is replaced only below 60 seconds; above that the minute text from
    /// RefreshTravel stays. On completion the whole expedition state is requested again and the
    /// text is cleared.
    /// </summary>
    private void HandleOnTravelRefreshTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TimerUpdate)
        {
            int a = (int)mTravelRefreshTimer.LeftTime;
            if (a < 60)
            {
                mTravelRefreshTime.text = string.Format(ManualLangCommon.GetString(392), a);
            }
        }
        else if (eventType == SteinTimerEvent.TimerComplete)
        {

            // 整体更新
            C1851_PartnershipIntoReqMessage msg = new C1851_PartnershipIntoReqMessage();
            Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1851);
            requestMsg.SetData<C1851_PartnershipIntoReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(requestMsg);


            mTravelRefreshTimer.StopTimer();
            mTravelRefreshTime.text = string.Empty;
        }
    }

    /// <summary>
    /// Only completion matters: the soonest running task has finished, so fresh state is requested.
    /// </summary>
    private void HandleOnTravelTaskTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if(eventType == SteinTimerEvent.TimerComplete)
        {

            // 整体更新
            SendTravelMessage();
        }
    }

    /// <summary>
    /// The progress bar shows elapsed over total. Example: total 600 with 150 left gives 0.75. The
    /// seconds text is used only below 60.
    /// </summary>
    private void HandleOnTravelCurTaskTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TimerUpdate)
        {
            
            int a = (int)mTravelCurTaskTimer.LeftTime;

            mTaskProgress.value = (1.0f * (mTravelCurTaskSecond - a)) / mTravelCurTaskSecond;
            if (a < 60)
            {
                mTaskProgressValueLabel.text = string.Format(ManualLangCommon.GetString(1001145), a);
            } else if (a <= 0)
            {
                mTaskProgressValueLabel.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Renames the panel to its index in the sorted list so OnClickTravelTask can find the slot
    /// again. Alpha and the float tween are restored because PlayTravelAwardGet fades the panel and
    /// disables the tween.
    /// </summary>
    public void RefreshTravelSlot(GameObject panel, ProtoPartnership.PartnershipSlotItem slot, int index)
    {
        if (panel == null || slot == null || slot.task == null)
        {
            panel.SetActive(false);
            return;
        }

        panel.SetActive(true);

        panel.name = index.ToString();
        UISprite sp = panel.GetComponent<UISprite>();
        sp.alpha = 1f;
        TweenPosition tp = panel.GetComponent<TweenPosition>();
        tp.enabled = true;

        UIIcon icon = panel.transform.Find("Icon").GetComponent<UIIcon>();
        icon.IconID = GetTaskIcon(slot.task.type);
        UISprite Quality = panel.transform.Find("Quality").GetComponent<UISprite>();
        // Quality 2 uses a fixed blue; other qualities use the shared quality colour helper.
        if(slot.task.quality == 2)
        {
            Quality.color = CommonTools.HexToRGB("1F71FF");
        }
        else
        {
            Quality.color = CommonTools.HexToRGB(CommonTools.GetColorByQuality(slot.task.quality));
        }
        
        GameObject focus = panel.transform.Find("Focus").gameObject;
        // Only index 0 is focused and toggled, matching the detail area, which RefreshTravel fills
        // from the first slot.
        focus.SetActive(index == 0);

        panel.GetComponent<UIToggle>().Set(index == 0);
        RefreshTravelSlotState(panel, slot);

    }

    /// <summary>
    /// Hides the state label and red dot, then sets them from haveSecondLength. Zero or negative
    /// shows nothing, a running task shows a yellow label, and a finished task shows a green label
    /// and the red dot. Returns true only for a finished task.
    /// </summary>
    public bool RefreshTravelSlotState(GameObject panel, ProtoPartnership.PartnershipSlotItem slot)
    {
        UILabel state = panel.transform.Find("State").GetComponent<UILabel>();
        state.gameObject.SetActive(false);

        GameObject red = panel.transform.Find("Red").gameObject;
        red.SetActive(false);

        ProtoPartnership.PartnershipTaskItem task = slot.task;
        if(task.haveSecondLength == 0)
        {

        }
        else
        {
            if(task.haveSecondLength >= task.secondLength)
            {
                state.gameObject.SetActive(true);
                state.text = CommonTools.Green + ManualLangCommon.GetString(1000032);
                red.gameObject.SetActive(true);
                return true;
            }
            else if(task.haveSecondLength < 0)
            {
            }
            else
            {
                
                state.gameObject.SetActive(true);
                state.text = CommonTools.Yellow + ManualLangCommon.GetString(73091);
            }
        }
        return false;
    }

    /// <summary>
    /// Types 0, 1 and 2 each have an icon id, and any other type gets the type 0 icon.
    /// </summary>
    public int GetTaskIcon(int type)
    {
        switch (type)
        {
            case 0:
                return 100325;
            case 1:
                return 100182;
            case 2:
                return 100086;
        }
        return 100325;
    }

    /// <summary>
    /// 刷新任务详细信息
    /// </summary>
    /// <param name="slot"></param>
    public void RefreshTaskDetail(PartnershipSlotItem slot)
    {
        // Keeps the slot in mSlot for the operate, cancel and dispatch handlers, then draws icon,
        // name, state, recommendations, lock hint, dispatch row, rewards and bonus.
        if(slot == null || slot.task == null)
        {
            return;
        }
        mSlot = slot;

        PartnershipTaskItem task = slot.task;

        mTaskIcon.IconID = GetTaskIcon(task.type);
        UISprite quality = mTaskIcon.transform.Find("Quality").GetComponent<UISprite>();

        if(task.quality == 2)
        {
            quality.color = CommonTools.HexToRGB("1F71FF");
        }
        else
        {
            quality.color = CommonTools.HexToRGB(CommonTools.GetColorByQuality(task.quality));
        }



        UILabel name = mTaskIcon.transform.Find("Name").GetComponent<UILabel>();
        name.text = CommonTools.GetColorByQuality(task.quality) + task.name + string.Format("({0})", CommonTools.GetFellowTribeName(task.tribeId));
        RefreshTravelTaskState(task);
        // 推荐

        mRecommondContain.container.Clear();
        for(int i = 0; i < task.recommend.Count; ++i)
        {
            mRecommondContain.container.AddItem(task.recommend[i]);
        }
        mRecommondContain.container.Reposition();



        // The lock hint is shown when the player's prestige in the task's tribe is below the level
        // that opens it.
        if (task.selfPrestigeLevel < task.openPrestigeLevel)
        {
            mLockHint.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(73069), CommonTools.GetFellowTribeName(task.tribeId), CommonTools.GetPrestigeName(task.openPrestigeLevel, true));
        }
        else
        {
            mLockHint.text = string.Empty;
        }

        // Any dispatch picks made for another task are dropped.
        if(mTravelIDs != null)
        {
            mTravelIDs.Clear();
        }
        // The dispatch row always has three entries. The third is -1 while prestige is too low,
        // and the dispatch-row handlers skip such entries. Partners already on the task overwrite
        // the entries from the front, so usePartner must have three ids or fewer.
        List<int> tmpList = new List<int>();
        tmpList.Add(0);
        tmpList.Add(0);
        if(task.selfPrestigeLevel < task.openPrestigeLevel)
        {
            tmpList.Add(-1);
        }
        else
        {
            tmpList.Add(0);
        }

        for(int i = 0; i < task.usePartner.Count; ++i)
        {
            tmpList[i] = task.usePartner[i];
        }
        mTravelContain.container.Clear();

        for(int i = 0; i < tmpList.Count; ++i)
        {
            mTravelContain.container.AddItem(tmpList[i]);
        }
        mTravelContain.container.Reposition();

        mAwardContain.container.Clear();
        List<ItemCell> award = CommonTools.GetItemCell(task.reward);
        mAwardContain.SetContents(award.ToArray());
        mAwardContain.container.Reposition();

        // The reward bonus adds each partner's percent, skipping ids of zero or less, and is
        // capped at 100. Example: 40 + 35 + 30 gives 100.
        int totalAddPercent = 0;
        if(task.usePartner != null && task.usePartner.Count > 0)
        {
            for(int i = 0; i < task.usePartner.Count; ++i)
            {
                int partnerID = task.usePartner[i];
                if (partnerID <= 0)
                {
                    continue;
                }
                totalAddPercent += FellowManager.GetInst().GetTravelAwardAddPercent(partnerID, task.tribeId, task.score, task.recommend);
            }
        }
        totalAddPercent = System.Math.Min(totalAddPercent, 100);
        RefreshTravelAwardPercent(totalAddPercent);
    }

    /// <summary>
    /// 刷新任务进度条
    /// </summary>
    /// <param name="task"></param>
    public void RefreshTravelTaskState(ProtoPartnership.PartnershipTaskItem task)
    {
        // The button and both result marks are reset and any task countdown stopped, then one of
        // five states is drawn. Progress 0 is idle; progress at or above the length is finished
        // and claimable; -1 is claimed; -2 is failed; anything else is running.
        mTravelOperateBtn.SetActive(true);
        mGetAwardFlag.SetActive(false);
        mTravelFail.SetActive(false);


        if(mTravelCurTaskTimer != null)
        {
            mTravelCurTaskTimer.StopTimer();
        }

        // Idle shows the full duration in minutes.
        if (task.haveSecondLength == 0)
        {
            mTaskProgress.value = 0f;
            mTaskProgressValueLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(73036, true) + CommonTools.ConvertToHMS3(task.secondLength / 60);
            mTravelBtnLabel.text = ManualLangCommon.GetString(73037);
        } else if(task.haveSecondLength >= task.secondLength)
        {
            mTaskProgress.value = 1;
            mTaskProgressValueLabel.text = CommonTools.Green + ManualLangCommon.GetString(68008);
            mTravelBtnLabel.text = ManualLangCommon.GetString(73039);
        } else if(task.haveSecondLength == -1)
        {
            // Claimed and failed tasks hide the operate button, so OnClickTravelOperate is not
            // reached for them.
            mTravelOperateBtn.SetActive(false);
            mGetAwardFlag.SetActive(true);
        } else if(task.haveSecondLength == -2)
        {
            mTravelOperateBtn.SetActive(false);
            mTravelFail.SetActive(true);
        } else
        {
            // Running: the countdown is the remaining time plus one. Example: length 3600 with
            // 3000 done gives 601 seconds, shown as 10 minutes.
            mTaskProgress.value = 1.0f * task.haveSecondLength / task.secondLength;
            int second = task.secondLength - task.haveSecondLength + 1;
            if(second >= 60)
            {
                mTaskProgressValueLabel.text = string.Format (ManualLangCommon.GetString(1001146), CommonTools.ConvertToHMS3(second / 60));
            } else
            {
                mTaskProgressValueLabel.text = string.Format(ManualLangCommon.GetString(1001145), second);
            }
            mTravelBtnLabel.text = ManualLangCommon.GetString(73038);
            mTravelCurTaskSecond = task.secondLength;
            // 任务倒计时
            if (mTravelCurTaskTimer == null)
            {
                mTravelCurTaskTimer = SteinTimer.GenerateCountDownTimer();
                mTravelCurTaskTimer.OnSteinTimerEvent += HandleOnTravelCurTaskTimerEvent;
            }

            mTravelCurTaskTimer.StartTimer(second, 1f);
        }

    }

    /// <summary>
    /// Opens the dispatch picker for the shown task, only while it is idle.
    /// </summary>
    public void TravelContainInvoke(int eventOp, ASUIItemBase item)
    {
        if(mSlot.task.haveSecondLength != 0)
        {
            return;
        }

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_TRAVEL, mSlot.task);
    }

    /// <summary>
    /// Stores the picked ids and fills the dispatch entries by position, with 0 after the last id.
    /// Entries whose mID is negative (the locked third entry) are left alone.
    /// </summary>
    public void RefreshTravelFellows(List<int> ids)
    {
        if(mTravelIDs == null)
        {
            mTravelIDs = new List<int>();
        }
        mTravelIDs.Clear();
        mTravelIDs.AddRange(ids);
        for(int i = 0; i < mTravelContain.container.Count; ++i)
        {
            FellowTravelShowTemplate ft = mTravelContain.container.GetItem(i) as FellowTravelShowTemplate;
            if(ft.mID < 0)
            {
                continue;
            }
            if(i >= ids.Count)
            {
                ft.SetContentImpl(0);
            }
            else
            {
                ft.SetContentImpl(ids[i]);
            }
        }
    }

    /// <summary>
    /// 50 percent or less is drawn in red, and above that in green.
    /// </summary>
    public void RefreshTravelAwardPercent(int percent)
    {
        if(percent <= 50)
        {
            mAwardPercent.text = "[FF0000]" + string.Format(ManualLangCommon.GetString(73043), percent);
        }
        else
        {
            mAwardPercent.text = CommonTools.Green + string.Format(ManualLangCommon.GetString(73043), percent);
        }
    }

    /// <summary>
    /// 任务派遣 派遣 取消 领取
    /// </summary>
    public void UpdateSlot(object param)
    {
        // Handles a task reply of type 0 dispatch, 1 cancel, 2 success or 3 failure. The matching
        // slot in mMsg1850 is updated locally instead of re-requesting everything. A reply for a
        // slotId not in the list is ignored.
        if(param == null)
        {
            return;
        }
        ProtoPartnership.C1852_PartnershipTaskRespMessage msg = param as ProtoPartnership.C1852_PartnershipTaskRespMessage;
        if (msg.taskNum.num > 0)
        {
            mTravelTaskCountLabel.text = ManualLangCommon.GetString(73095, true) + msg.taskNum.num;
        }
        else
        {
            mTravelTaskCountLabel.text = ManualLangCommon.GetString(73095, true) + "[ff0000]" + msg.taskNum.num;
        }
        ProtoPartnership.PartnershipSlotItem slot = null;
        for(int i = 0; i < mMsg1850.slotList.Count; ++i)
        {
            if(mMsg1850.slotList[i].slotId == msg.slotId)
            {
                slot = mMsg1850.slotList[i];
                break;
            }
        }
        if(slot == null || slot.task == null)
        {
            return;
        }
        switch (msg.type)
        {
            // 派遣
            case 0:
                // Any positive progress marks the task as running locally; the picked partners are
                // flagged as travelling and become the task's partners.
                slot.task.haveSecondLength = 1;
                for (int i = 0; i < mTravelIDs.Count; ++i)
                {
                    PartnerBaseItem pFellow = FellowManager.GetInst().GetFellow(mTravelIDs[i]);
                    pFellow.travel = true;
                }
                slot.task.usePartner.AddRange(mTravelIDs);
                mTravelIDs.Clear();
                break;
            // 取消
            case 1:
                // Cancel puts the task back to idle, frees its partners and clears them.
                slot.task.haveSecondLength = 0;
                for (int i = 0; i < slot.task.usePartner.Count; ++i)
                {
                    PartnerBaseItem pFellow = FellowManager.GetInst().GetFellow(slot.task.usePartner[i]);
                    pFellow.travel = false;
                }
                slot.task.usePartner.Clear();
                break;
            // 成功
            case 2:
                // Success (-1) and failure (-2) both free the partners and start the fade-out of
                // the slot panel.
                slot.task.haveSecondLength = -1;
                for (int i = 0; i < slot.task.usePartner.Count; ++i)
                {
                    PartnerBaseItem pFellow = FellowManager.GetInst().GetFellow(slot.task.usePartner[i]);
                    pFellow.travel = false;
                }
                if (msg.taskNum.num > 0)
                {
                    mTravelTaskCountLabel.text = ManualLangCommon.GetString(73095, true) + msg.taskNum.num;
                }
                else
                {
                    mTravelTaskCountLabel.text = ManualLangCommon.GetString(73095, true) + "[ff0000]" + msg.taskNum.num;
                }
                PlayTravelAwardGet(slot);
                break;
            // 失败
            case 3:
                slot.task.haveSecondLength = -2;
                for (int i = 0; i < slot.task.usePartner.Count; ++i)
                {
                    PartnerBaseItem pFellow = FellowManager.GetInst().GetFellow(slot.task.usePartner[i]);
                    pFellow.travel = false;
                }
                if (msg.taskNum.num > 0)
                {
                    mTravelTaskCountLabel.text = ManualLangCommon.GetString(73095, true) + msg.taskNum.num;
                }
                else
                {
                    mTravelTaskCountLabel.text = ManualLangCommon.GetString(73095, true) + "[ff0000]" + msg.taskNum.num;
                }
                PlayTravelAwardGet(slot);
                break;
        }
        // All slot labels are refreshed; the detail area is redrawn only when the reply is for the
        // slot it shows. After a cancel, the dispatch entries other than the locked one are
        // blanked.
        UpdateTravelSlotState();
        if(mSlot.slotId != msg.slotId)
        {
            return;
        }
        RefreshTravelTaskState(mSlot.task);
        if(msg.type == 1)
        {
            for(int i = 0; i < mTravelContain.container.Count; ++i)
            {
                FellowTravelShowTemplate ft = mTravelContain.container.GetItem(i) as FellowTravelShowTemplate;
                if(ft.mID < 0)
                {
                    continue;
                }
                ft.SetContentImpl(0);
            }
        }
    }

    /// <summary>
    /// Re-applies the state label and red dot to every slot that has a panel.
    /// </summary>
    public void UpdateTravelSlotState()
    {
        for (int i = 0; i < mMsg1850.slotList.Count; ++i)
        {
            int id = mMsg1850.slotList[i].slotId;
            if (id >= mTaskList.Count)
            {
                continue;
            }
            bool slotDone = RefreshTravelSlotState(mTaskList[id], mMsg1850.slotList[i]);
        }
    }

    /// <summary>
    /// The panel name holds the sorted-list index set by RefreshTravelSlot. A name that is not a
    /// number, such as a panel not yet drawn, makes TryParse fail and the click does nothing.
    /// </summary>
    public void OnClickTravelTask(GameObject panel)
    {
        if(panel == null)
        {
            return;
        }
        int id = 0;
        if (int.TryParse(panel.name, out id))
        {
            RefreshTaskDetail(mMsg1850.slotList[id]);
        }

    }

    /// <summary>
    /// Idle tasks need at least one picked partner and send them as "id," pieces with a trailing
    /// comma. Finished tasks send a reward claim. Running tasks ask for confirmation before
    /// cancelling.
    /// </summary>
    public void OnClickTravelOperate()
    {
        ProtoPartnership.PartnershipTaskItem task = mSlot.task;
        if(task.haveSecondLength == 0)
        {
            if(mTravelIDs == null || mTravelIDs.Count <= 0)
            {
                AlertHelper.Text(ManualLangCommon.GetString(73066), 3f);
                return;
            }
            string partnerIds = "";
            for(int i = 0; i < mTravelIDs.Count; ++i)
            {
                partnerIds += mTravelIDs[i] + ",";
            }
            
            C1852_PartnershipTaskReqMessage msg = new C1852_PartnershipTaskReqMessage();
            msg.slotId = mSlot.slotId;
            msg.type = 0; // 0 派遣 1取消 2领取
            msg.partnerIds = partnerIds;
            Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1852);
            requestMsg.SetData<ProtoPartnership.C1852_PartnershipTaskReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(requestMsg);
        }
        else if(task.haveSecondLength >= task.secondLength)
        {
            // 领取
            C1853_PartnershipRewardReqMessage msg = new C1853_PartnershipRewardReqMessage();
            msg.slotId = mSlot.slotId;
            Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1853);
            requestMsg.SetData<C1853_PartnershipRewardReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(requestMsg);
        }
        else
        {
            // 取消
            AlertHelper.openAlert(ManualLangCommon.GetString(60110), ManualLangCommon.GetString(73065), ManualLangCommon.GetString(12004),
                TravelTaskCancelConfirm, ManualLangCommon.GetString(12005), null);
        }
    }

    /// <summary>
    /// Cancel request for the shown slot, sent without partner ids.
    /// </summary>
    public void TravelTaskCancelConfirm(object data)
    {
        C1852_PartnershipTaskReqMessage msg = new C1852_PartnershipTaskReqMessage();
        msg.slotId = mSlot.slotId;
        msg.type = 1; // 0 派遣 1取消 2领取
        msg.partnerIds = string.Empty;
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1852);
        requestMsg.SetData<ProtoPartnership.C1852_PartnershipTaskReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
    }

    /// <summary>
    /// Shows the refresh cost amount and token name from the last state before confirming.
    /// </summary>
    public void OnClickTravelRefresh()
    {
        AlertHelper.openAlert(ManualLangCommon.GetString(60110), string.Format(ManualLangCommon.GetString(73064), mMsg1850.cost.num, 
            CommonTools.GetTokenTypeName(mMsg1850.cost.type)), ManualLangCommon.GetString(12004),
            new AlertDelegate(TravelRefreshConfirm), ManualLangCommon.GetString(12005), null);
    }

    /// <summary>
    /// Paid refresh request; the answer is expected to redraw through RefreshTravel.
    /// </summary>
    public void TravelRefreshConfirm(object data)
    {
        C1850_PartnershipRefreshReqMessage msg = new C1850_PartnershipRefreshReqMessage();
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1850);
        requestMsg.SetData<C1850_PartnershipRefreshReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
    }

    /// <summary>
    /// Finds the slot's panel by slotId, stops its float tween, fades it out over 0.5 s, and checks
    /// 0.8 s later whether all slots are done. The check is invoked by method name.
    /// </summary>
    public void PlayTravelAwardGet(ProtoPartnership.PartnershipSlotItem slot)
    {
        if(slot == null)
        {
            return;
        }
        int index = slot.slotId;
        GameObject task = mTaskList[index];

        TweenPosition tw = task.GetComponent<TweenPosition>();
        tw.enabled = false;


        TweenAlpha.Begin(task, 0.5f, 0f);

        Invoke("CheckTravelSlotOver", 0.8f);
    }

    /// <summary>
    /// Once every slot is claimed or failed (negative progress), the expedition state is requested
    /// again to get a new set; any slot still at zero or above stops the check.
    /// </summary>
    public void CheckTravelSlotOver()
    {
        for(int i = 0; i < mMsg1850.slotList.Count; ++i)
        {
            ProtoPartnership.PartnershipSlotItem s = mMsg1850.slotList[i];
            if (s.task.haveSecondLength >= 0)
            {
                return;
            }
        }
        C1851_PartnershipIntoReqMessage msg = new C1851_PartnershipIntoReqMessage();
        Notification requestMsg = GameServerHelper.GetInstance().GetMessage(1851);
        requestMsg.SetData<C1851_PartnershipIntoReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(requestMsg);
    }
    #endregion

    /// <summary>
    /// Rebirth reply handler, subscribed in OnOpenComplete: redraws the header and switches to the
    /// skill sub-tab.
    /// </summary>
    public void RefreshFellowReborn()
    {
        RefreshFellowInfo();
        OnClickSkillTab();
    }
    
    #region 引导
    /// <summary>
    /// Binds the exit button to guide step 5 only while that step is open.
    /// </summary>
    public void PlayCloseGuide()
    {
        #region 引导关闭宠物界面
        if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.Function_Damon, 5))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mExitBtn.gameObject, OnClickClose, XBModuleDefine.DefinePlayerGuide.Function_Damon, 5);
        }
        #endregion
    }
    /// <summary>
    /// Binds the summon button to guide step 4. The lineup steps 1 to 3 are chained, each
    /// registered inside the previous step's callback, so they fire in order: tab, partner list,
    /// then slots.
    /// </summary>
    public void PlayActiveGuide()
    {
        #region 宠物获得
        if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.Function_Damon, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mSummonBtn.gameObject, OnClickSummon, XBModuleDefine.DefinePlayerGuide.Function_Damon, 4);
        }
        #endregion

        #region 伙伴我的阵容
        if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.Fellow_Help_Fight, 1))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mGroupBtn.gameObject, () => {
                OnClickGroup();
                if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.Fellow_Help_Fight, 2))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mFellowContain2.widgetGo.transform.GetComponentInParent<UIPanel>().gameObject, () => {
                        if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.Fellow_Help_Fight, 3))
                        {
                            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mGroupContain.widgetGo, () => {}, XBModuleDefine.DefinePlayerGuide.Fellow_Help_Fight, 3);
                        }
                    }, XBModuleDefine.DefinePlayerGuide.Fellow_Help_Fight, 2);
                }
            }, XBModuleDefine.DefinePlayerGuide.Fellow_Help_Fight, 1);
        }
        #endregion
    }
    #endregion
    #endregion

    /// <summary>
    /// Marks the explore tab (4), which RefreshTrain checks so it does not bring back the training
    /// panel. The travel panel and partner list are hidden and only the explore toggle stays on.
    /// </summary>
    public void ShowExploreToggle()
    {
        if(toggleValue == 4)
        {
            return;
        }
        toggleValue = 4;
        mTravelPanel.SetActive(false);
        mLeft.SetActive(false);

        mGroupBtn.Set(false);
        mTrainBtn.Set(false);
        mFateBtn.Set(false);
        mTravelBtn.Set(false);
        mExploreBtn.Set(true);
    }

    /// <summary>
    /// Closes the search-shop main UI; every other tab handler and OnCloseComplete call this.
    /// </summary>
    private void CloseExplorePanel()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSearchShop.MODULE_ID, XBModuleDefine.DefineSearchShop.UI_MAIN);
    }
}
#endregion
