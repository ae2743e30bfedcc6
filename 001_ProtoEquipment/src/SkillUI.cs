/*
 * Drives a full-screen NGUI panel with tabs for skill upgrades and skill slot assignment, genius
 * pages, and practice training. OnPostWidgetAssemble captures widgets by GameObject name, OnStart
 * subscribes to GeniusManager events and stacks the tab buttons, and OnOpenComplete opens the tab
 * chosen by the int passed to OnStart. Most clicks only send a request message to the game server;
 * the screen is redrawn when GeniusManager raises the matching event, and refresh methods map
 * GeniusManager's skill lists onto fixed icon lists by index. Selection state is kept in
 * mCurSkillInfo, mCurSetSkillInfo, mCurRoot4Turn, mCurGeniusPage and tdmsg, and OnStop removes
 * every subscription that OnStart and OnOpenComplete added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SkillUI : ASteinUIBase
{
    #region Member Variable
    #region BaseEvt

    // Skill
    private UIScrollView scrollView;

    /// <summary>
    /// Root of the upgrade view; it and mSetObj are switched on and off as a pair, and event
    /// handlers check its activeSelf to decide which view to redraw.
    /// </summary>
    private GameObject mUpgradeObj;
    /// <summary>
    /// Root of the slot-assignment view, whose own "SkillInfo" child has the same layout as the
    /// upgrade view's, so SetSkillInfo can fill either one.
    /// </summary>
    private GameObject mSetObj;

    private LableWidget mLevelLimit;
    private LableWidget mUnavailable;

    /// <summary>
    /// Shown by OnShowInfo only when the selected skill's currLevel equals its maxLevel.
    /// </summary>
    private LableWidget mMaxleveLabel;

    private ButtonWidget mUpgradBtn;
    private ButtonWidget mUpgradeAll;


    private GameObject mSetButton;
    private GameObject mResetButton;
    private GameObject mBackUpgradeButton;

    private ButtonWidget mCloseBtn;

    /// <summary>
    /// Eight upgrade-view icons, "button_a 1" to "button_a 8"; icon i shows GetSortedSkillList()[i]
    /// and shares index i with m_EffectProxys.
    /// </summary>
    private List<GameObject> mSkillIcons = new List<GameObject>();
    /// <summary>
    /// Eight slot-view icons, "button_b 1" to "button_b 8"; icon i shows GetAllSkillList()[i], the
    /// unsorted list, unlike the other icon lists.
    /// </summary>
    private List<GameObject> mSetSkillIcons = new List<GameObject>();

    /// <summary>
    /// Four slot buttons of the four-slot layout; they show sorted-list entries 0 to 3, or 4 to 7
    /// when mCurRoot4Turn is 2.
    /// </summary>
    private List<GameObject> mSetShowRoot4SkillIcons = new List<GameObject>();
    /// <summary>
    /// Eight slot buttons of the ten-slot layout; they show sorted-list entries 0 to 7 with no
    /// offset.
    /// </summary>
    private List<GameObject> mSetShowRoot10SkillIcons = new List<GameObject>();

    private UIRenderEffect Effect;
    private GameObject EffectObj;
    private UISprite UpgradeSuccess;
    private ContainerWidget mSkillCostContainer;
    private GameObject mCostTitle;

    private UIToggle mSetRoot4Toggle;
    private UIToggle mSetRoot10Toggle;
    private GameObject mSetRootSwitchTurn;
    private UILabel mSetRootSwitchTurnLabel;

    /// <summary>
    /// One particle proxy per upgrade icon, built in the "button_a 1" case and started inactive;
    /// OnSkillUpdateInvoke plays the one whose index matches the upgraded skill.
    /// </summary>
    private List<ParticleEffectProxy> m_EffectProxys = new List<ParticleEffectProxy>();

    /// <summary>
    /// Skill selected in the upgrade view; RefreshUpgradeSkillList and OnSkillUpdateInvoke compare
    /// it to list entries by reference, not by skillId.
    /// </summary>
    private ProtoSkill.SkillItem mCurSkillInfo;
    /// <summary>
    /// Skill selected in the slot view; the slot refresh methods read its skillId, so it has to be
    /// set before they run.
    /// </summary>
    private ProtoSkill.SkillItem mCurSetSkillInfo;

    /// <summary>
    /// Which group of four the four-slot layout shows; only the value 2 adds the offset of 4, so
    /// any other value, including the initial 0, shows entries 0 to 3.
    /// </summary>
    private int mCurRoot4Turn;

    /// <summary>
    /// Added onto the "money_component" widget during assembly and initialised in OnOpenComplete,
    /// so that widget has to be assembled before the panel finishes opening.
    /// </summary>
    private CommonCurrencyHelper currencyHelper;

    /// <summary>
    /// Level-up effect on EffectObj, created lazily by LoadEffect and terminated in OnStop.
    /// </summary>
    private ParticleEffectProxy effectProxy;
    /// <summary>
    /// Set just before an upgrade request goes out and cleared once LoadEffect plays the level-up
    /// sound, so the sound follows only this panel's own requests.
    /// </summary>
    private bool mIsPlayLevelup;
    #endregion

    /// <summary>
    /// The three tab buttons, in display order; OnStart stacks the non-null entries vertically.
    /// </summary>
    private GameObject[] mTabList = new GameObject[3];

    private UIToggle skillToggle;

    private UIToggle geniusToggle;

    private UIToggle practiceToggle;

    private UIToggle transitToggle;

    #region Genius

    private GameObject m_genius_info_ui;
    private UIToggle mGeniusType0;
    private UIToggle mGeniusType1;
    private GameObject mGeniusType1Lock;
    private ContainerWidget mGeniusItemContainer;
    private GameObject mApplyGeniusButton;
    private GameObject mResetGenius;
    private UIIcon m_genius_icon;
    private UILabel genius_cur_level_desc;
    private UILabel genius_name;
    private UISprite upgradeBtnSprite;
    private GameObject upgradeBtn;
    /// <summary>
    /// Genius page being viewed, which can differ from the server's mGeniusMsg.curPageId; that
    /// difference decides whether the apply button shows.
    /// </summary>
    private int mCurGeniusPage;
    /// <summary>
    /// Genius item whose details are on screen; OnUpgradeBtnClick sends its geniusId, so it has to
    /// be set first.
    /// </summary>
    private ProtoGenius.GeniusItem mCurGeniusItem;

    #endregion

    #region Practice

    public GameObject practice_widget;
    private UILabel m_practoc_Num;
    private UILabel HelpLaber;
    private UIIcon m_practic_icon;
    private ContainerWidget m_practoce_container;
    private ContainerWidget m_nature_container;
    private UISlider m_Likability;
    private UILabel m_LikabilityLabel;
    private UILabel m_practoc_name;
    private UILabel m_practoc_MaxNum;
    /// <summary>
    /// Latest training detail copied from GeniusManager.TrainDeta in SetTrainDate; it stays null
    /// until that event fires, and ClickStudyOne, ClickStudyTen, SetTrain and SetNatue read it.
    /// </summary>
    private ProtoTrain.C1756_TrainDetailRespMessage tdmsg;
    /// <summary>
    /// Id of the training entry picked in the practice list, matched against GeniusManager.Train by
    /// showCurShape.
    /// </summary>
    private int selectId;
    private ProtoTrain.TrainBaseItem pra;
    /// <summary>
    /// Set by OnShowPractice so the next list rebuild in SetTrainTrain auto-selects its first
    /// entry, then cleared so later rebuilds keep the user's choice.
    /// </summary>
    private bool SetXz;
    private PractoceItem pItem;
    private NatureItem nItem;
    private ParticleEffectProxy effectProxy_Train;
    /// <summary>
    /// Host object for the training effect, created once by PlayTrainEffect.
    /// </summary>
    private GameObject obj_1;
    /// <summary>
    /// Attribute rows rebuilt by SetNatue on each call and handed to m_nature_container by
    /// SetTrainDate.
    /// </summary>
    private List<Nature_Item> set = new List<Nature_Item>();

    #endregion

    private GameObject Transit_widget;

    #region Consume

    private CommonConsumeHelper mConsume1;

    #endregion
    #endregion

    /// <summary>
    /// Tab requested when the panel is opened; it keeps its default of 0 when OnStart gets no
    /// parameter.
    /// </summary>
    private int skillType;

    #region GeniusEvt

    /// <summary>
    /// Every handler added here has a matching removal in OnStop. The shared GeniusManager instance
    /// holds these delegates, and through them a reference to this panel, until they are removed.
    /// </summary>
    public override void OnStart(object param = null)
    {

        GeniusManager.GetInstance().UpgradeEvt += SetTrainTrain;
        GeniusManager.GetInstance().UpgradeDateEvt += SetTrainDate;
        GeniusManager.GetInstance().UpgradeTrainEvt += SetTrain;
        GeniusManager.GetInstance().GeniusDataUpdateEvt += GeniusDataUpdateEvt;
        GeniusManager.GetInstance().GeniusUseEvt += ShowGeniusPageUse;
        GeniusManager.GetInstance().GeniusActiveEvt += OnGeniusPageActive;
        GeniusManager.GetInstance().OnSkillUpdate += OnSkillUpdateInvoke;
        GeniusManager.GetInstance().OnSkillReset += this.OnResetSkillInvoke;
        GeniusManager.GetInstance().OnSkillSwitch += OnSkillIndexChangeInvoke;
        GeniusManager.GetInstance().OnSkillShowType += OnSkillRootTypeChangeInvoke;
        if (param != null)
        {
            // The parameter is unboxed directly, so it has to be a boxed int; any other boxed type
            // throws InvalidCastException.
            skillType = (int)param;
        }

        // The genius and practice entries hold whatever SetObjectActiveByFunState returns; an
        // entry that comes back null is skipped by the loop below and takes no slot.
        mTabList[0] = skillToggle.gameObject;
        mTabList[1] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(geniusToggle.gameObject, FunctionDataManager.SKILL_GENIUS);
        mTabList[2] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(practice_widget, FunctionDataManager.SKILL_PRACTICE);
        int num = 0;
        Vector3 localPosition = Vector3.one;
        for (int i = 0; i < mTabList.Length; i++)
        {
            GameObject go1 = mTabList[i];
            if (go1 == null)
            {
                continue;
            }

            // Tabs are spaced 110 units apart starting from y = 1, since localPosition starts as
            // Vector3.one. With all three present they sit at y 1, -109 and -219; if the genius
            // entry is null, practice moves up to -109.
            go1.transform.localPosition = new Vector3(localPosition.x, localPosition.y - num * 110, localPosition.z);
            num++;
        }
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// 根据玩家职业返回对应的图片名
    /// </summary>
    /// <returns></returns>
    private string GetCareaSprite()
    {
        switch (RoleCharacter.GetInstance().PlayerModel.Career)
        {
            case (int)XB_ACTOR_CLASS.Fighter:
                return "jn-hw1";
            case (int)XB_ACTOR_CLASS.Wizard:
                return "jn-hw3";
            case (int)XB_ACTOR_CLASS.Assassin:
                return "jn-hw4";
            case (int)XB_ACTOR_CLASS.Archer:
                return "jn-hw2";
        }
        return string.Empty;
    } 
    #endregion

    /// <summary>
    /// Opens chat module UI 7, which OnStop closes, and then shows the tab named by skillType. If
    /// skillType matches none of the four cases, no toggle is set and no tab is drawn; OnShowInfo
    /// still runs but returns early while mCurSkillInfo is null.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        currencyHelper.Init();
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, this);
        switch (skillType)
        {
            case (int)SkillUIOpenOpType.OpenSkillType:
                skillToggle.value = true;
                geniusToggle.value = false;
                practiceToggle.value = false;
                transitToggle.value = false;
                OnShowSkill();
                break;
            case (int)SkillUIOpenOpType.OpenGeniusType:
                skillToggle.value = false;
                geniusToggle.value = true;
                practiceToggle.value = false;
                transitToggle.value = false;
                OnShowGenius();
                break;
            case (int)SkillUIOpenOpType.OpenPractiveType:
                skillToggle.value = false;
                geniusToggle.value = false;
                practiceToggle.value = true;
                transitToggle.value = false;
                OnShowPractice();
                break;
            case (int)SkillUIOpenOpType.OpenTransitType:
                skillToggle.value = false;
                geniusToggle.value = false;
                practiceToggle.value = false;
                transitToggle.value = true;
                OnShowTransit();
                break;
            default:
                break;
        }
        // Renders the upgrade details again; on the skill tab OnShowSkill has already set
        // mCurSkillInfo, and on the other tabs at first open it is still null, so this returns at
        // once.
        OnShowInfo();
        // Goods and token changes refresh the upgrade red dots; OnStop removes this handler.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;

        ShowPlayerGuide();
    }

    /// <summary>
    /// Checks two guide steps in order and hooks only the first one that is open. The level-up step
    /// binds the upgrade button to ClickUpgrade, and the talent step binds the genius tab to
    /// switching to the genius view.
    /// </summary>
    public void ShowPlayerGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.SkillLevelUp, 3))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mUpgradBtn.widgetGo, ClickUpgrade, XBModuleDefine.DefinePlayerGuide.SkillLevelUp, 3);
            return;
        }
        if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.SkillTalent, 3))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(geniusToggle.gameObject, delegate
            {
                geniusToggle.value = true;
                OnShowGenius();
            }, XBModuleDefine.DefinePlayerGuide.SkillTalent, 3);
            return;
        }
    }

    /// <summary>
    /// Called for each assembled widget and dispatched on its GameObject name, so every case string
    /// has to match the prefab's object name exactly. Several cases locate siblings through the
    /// parent transform, and Transform.Find returns null for a missing name, so a missing sibling
    /// makes the following .gameObject access throw.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "money_component":
                this.currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "UpgradeEffect":
                this.EffectObj = widget.widgetGo;
                break;
            case "UpgradeObj":
                mUpgradeObj = widget.widgetGo;
                break;

            case "SetObj":
                mSetObj = widget.widgetGo;
                break;

            case "SetButton":
                mSetButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickSetSkill;
                break;

            case "ResetButton":
                mResetButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickResetSkill;
                break;

            case "BackUpgradeButton":
                mBackUpgradeButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickBackUpgrade;
                break;

            case "Root4":
                mSetRoot4Toggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnClickSetRoot4Toggle;
                break;

            case "Root10":
                mSetRoot10Toggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnClickSetRoot10Toggle;
                break;

            case "button_d 1":
                // One case collects all four four-slot buttons, "button_d 1" to "button_d 4", plus
                // the "SetRoot4Swicth" sibling and its "Label" child, which shows mCurRoot4Turn.
                for (int i = 0; i < 4; i++)
                {
                    var go1 = widget.widgetGo.transform.parent.Find("button_d " + (i + 1)).gameObject;
                    mSetShowRoot4SkillIcons.Add(go1);
                }

                mSetRootSwitchTurn = widget.widgetGo.transform.parent.Find("SetRoot4Swicth").gameObject;

                mSetRootSwitchTurnLabel = mSetRootSwitchTurn.transform.Find("Label").GetComponent<UILabel>();
                break;

            case "SetRoot4Swicth":

                UIEventListener.Get(widget.widgetGo).onClick = OnClickRoot4Turn;

                break;

            case "button_c 1":
                // Collects the eight ten-slot buttons. It also fills two fixed icons: "button_c 0"
                // gets the icon of normal skill 0 from the player's skill list, so that data must
                // already exist at assembly time, and "button_c 40" gets a constant icon id.
                for (int i = 0; i < 8; i++)
                {
                    var go1 = widget.widgetGo.transform.parent.Find("button_c " + (i + 1)).gameObject;
                    mSetShowRoot10SkillIcons.Add(go1);
                }
                var defaultBaseSkill = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).GetSkillByIndex(0);
                widget.widgetGo.transform.parent.Find("button_c 0").GetComponent<UIIcon>().IconID = defaultBaseSkill.iconId;
                widget.widgetGo.transform.parent.Find("button_c 40").GetComponent<UIIcon>().IconID = 500501;
                break;

            case "button_b 1":
                for (int i = 0; i < 8; i++)
                {
                    GameObject btnGo = widget.widgetGo.transform.parent.Find("button_b " + (i + 1)).gameObject;
                    mSetSkillIcons.Add(btnGo);
                }
                break;

            case "button_a 1":
                // Each upgrade icon gets its own effect proxy, attached to the panel and hidden at
                // once; because both lists are filled in the same loop, mSkillIcons[i] and
                // m_EffectProxys[i] belong together.
                for (int i = 0; i < 8; i++)
                {
                    GameObject go1 = widget.widgetGo.transform.parent.Find("button_a " + (i + 1)).gameObject;
                    mSkillIcons.Add(go1);
                    var proxy = new ParticleEffectProxy(go1);
                    proxy.SetAttachToPanel(true);
                    m_EffectProxys.Add(proxy);
                    proxy.SetActive(false);
                }
                break;

            // Sets the item template for the upgrade cost list that OnShowInfo fills.
            case "cost_container":
                mSkillCostContainer = widget as ContainerWidget;
                SkillCostItem SkillCostPrefab = SteinGeneralUtils.EnsureComponent<SkillCostItem>(Module.LoadGameObject("Skill_cost_item"));
                mSkillCostContainer.SetPrefab(SkillCostPrefab);
                break;

            case "xiaohao":
                mCostTitle = widget.widgetGo;
                break;

            case "level_limit":
                mLevelLimit = widget as LableWidget;
                break;

            case "unavailable":
                mLevelLimit = mUnavailable = widget as LableWidget;
                break;

            case "manji":
                mMaxleveLabel = widget as LableWidget;
                break;
            case "UpgradeSuccess":
                UpgradeSuccess = (widget as SUISpriteWidget).sprite;
                break;

            case "UpgradeButton":
                mUpgradBtn = widget as ButtonWidget;
                break;

            case "UpgradeAll":
                mUpgradeAll = widget as ButtonWidget;
                break;

            case "CloseButton":
                mCloseBtn = widget as ButtonWidget;
                break;

            #region GeniusEvt

            case "genius_widget":
                geniusToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "skill_widget":
                skillToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            // 修习-无双
            case "practic_icon":
                m_practic_icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "practoce_container":
                m_practoce_container = widget as ContainerWidget;
                break;
            case "nature_container":
                m_nature_container = widget as ContainerWidget;
                break;
            case "Likability":
                m_Likability = widget.widgetGo.GetComponent<UISlider>();
                break;
            case "LikabilityLabel":
                m_LikabilityLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "practoc_MaxNum":
                m_practoc_MaxNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "practoc_name":
                m_practoc_name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HelpLabel":
                HelpLaber = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "practoc_Num":
                m_practoc_Num = widget.widgetGo.GetComponent<UILabel>();
                break;
            // 功法
            case "genius_icon":
                m_genius_icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "genius_cur_level_desc":
                genius_cur_level_desc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "genius_name":
                genius_name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "genius_page_0":
                mGeniusType0 = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnGeniusType0Click;
                break;
            case "genius_page_1":
                mGeniusType1 = widget.widgetGo.GetComponent<UIToggle>();
                mGeniusType1Lock = widget.widgetGo.transform.Find("Sprite").gameObject;
                UIEventListener.Get(widget.widgetGo).onClick = OnGeniusType1Click;
                break;
            case "ApplyGeniusButton":
                this.mApplyGeniusButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = onGeniusPageUse;
                break;
            case "ResetGenius":
                this.mResetGenius = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickResetGenius;
                break;
            // Item events from the genius grid go to HandleItemEvent, and OnCloseComplete clears
            // the grid's items.
            case "geniusGrid":
                this.mGeniusItemContainer = widget as ContainerWidget;
                var prefab = SteinGeneralUtils.EnsureComponent<GeniusTurnItem>(this.Module.LoadGameObject("geniusTurnItem"));
                prefab.SetModule(this.Module.ModuleID);
                this.mGeniusItemContainer.SetPrefab(prefab);
                this.mGeniusItemContainer.container.OnItemEvent += HandleItemEvent;
                break;
            case "upgrade_btn":
                this.upgradeBtnSprite = widget.widgetGo.GetComponent<UISprite>();
                UIEventListener.Get(widget.widgetGo).onClick = OnUpgradeBtnClick;
                upgradeBtn = widget.widgetGo;
                break;
            #endregion

            #region Practice

            case "practice_widget":
                this.practice_widget = widget.widgetGo;
                this.practiceToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;

            #endregion

            #region Transit

            // The transit tab is hidden as soon as it is assembled.
            case "transit_widget":
                widget.widgetGo.SetActive(false);
                Transit_widget = widget.widgetGo;
                transitToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;

            #endregion

            #region Consume

            // Attaches the cost display that SetTrainDate fills with the training cost.
            case "Consume1":
                mConsume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume1.Init(false, true);
                break;

            #endregion
        }
    }

    // 修习-无双
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        GameObject m_practoce_prefab = Module.LoadGameObject("Practoce_Item");
        pItem = SteinGeneralUtils.EnsureComponent<PractoceItem>(m_practoce_prefab);
        pItem.gameObject.SetActive(true);
        m_practoce_container.SetPrefab(pItem);
        // Clicking a practice entry selects it through HandOnItemEvent.
        m_practoce_container.container.OnItemEvent += HandOnItemEvent;
        GameObject n_practoce_prefab = Module.LoadGameObject("Nature_Item");
        nItem = SteinGeneralUtils.EnsureComponent<NatureItem>(n_practoce_prefab);
        nItem.gameObject.SetActive(true);
        m_nature_container.SetPrefab(nItem);
    }

    #region Override Property
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.PopUpAndPopOff;
        }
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

    #region Handle NGUI Event
    /// <summary>
    /// Undoes OnStart and OnOpenComplete: closes chat UI 7 and removes all eleven handlers. The
    /// level-up effect is terminated and the success sprite hidden only if LoadEffect ever created
    /// the effect.
    /// </summary>
    public override void OnStop(object param = null)
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7);
        GeniusManager.GetInstance().UpgradeEvt -= SetTrainTrain;
        GeniusManager.GetInstance().UpgradeDateEvt -= SetTrainDate;
        GeniusManager.GetInstance().UpgradeTrainEvt -= SetTrain;
        GeniusManager.GetInstance().GeniusDataUpdateEvt -= GeniusDataUpdateEvt;
        GeniusManager.GetInstance().GeniusUseEvt -= ShowGeniusPageUse;
        GeniusManager.GetInstance().GeniusActiveEvt -= OnGeniusPageActive;
        GeniusManager.GetInstance().OnSkillUpdate -= this.OnSkillUpdateInvoke;
        GeniusManager.GetInstance().OnSkillReset -= this.OnResetSkillInvoke;
        GeniusManager.GetInstance().OnSkillSwitch -= this.OnSkillIndexChangeInvoke;
        GeniusManager.GetInstance().OnSkillShowType -= this.OnSkillRootTypeChangeInvoke;

        if (effectProxy != null)
        {
            effectProxy.Terminate();
            this.effectProxy = null;
            NGUITools.SetActive(UpgradeSuccess.gameObject, false);
        }


        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

    /// <summary>
    /// Empties the genius grid, then notifies the player-guide module with call 1 if that module is
    /// open.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mGeniusItemContainer.container.Clear();
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 1);
        }
    }

    /// <summary>
    /// Renders the upgrade view's detail area for mCurSkillInfo. It first resets visibility to the
    /// default layout and then hides or shows only what differs: a locked skill (flag false) shows
    /// its unopened text with no cost, a skill at max level shows the max label with no cost or
    /// upgrade button, and a skill below max shows its cost list and level requirement. If
    /// currLevel were above maxLevel, neither inner branch would run and the defaults would stay.
    /// </summary>
    public void OnShowInfo()
    {
        if (mCurSkillInfo == null)
        {
            return;
        }

        NGUITools.SetActive(mUnavailable.widgetGo, false);

        NGUITools.SetActive(mMaxleveLabel.widgetGo, false);

        NGUITools.SetActive(mLevelLimit.widgetGo, true);
        NGUITools.SetActive(mSkillCostContainer.widgetGo, true);
        NGUITools.SetActive(mUpgradBtn.widgetGo, true);
        mCostTitle.SetActive(true);
            
        if (!mCurSkillInfo.flag)
        {
            NGUITools.SetActive(mUnavailable.widgetGo, true);

            NGUITools.SetActive(mLevelLimit.widgetGo, false);
            NGUITools.SetActive(mSkillCostContainer.widgetGo, false);
            mCostTitle.SetActive(false);
            mUnavailable.Text = mCurSkillInfo.unopenedInfo;
        }
        else if (mCurSkillInfo.flag)
        {
            if (mCurSkillInfo.currLevel == mCurSkillInfo.maxLevel)
            {
                NGUITools.SetActive(mLevelLimit.widgetGo, false);
                NGUITools.SetActive(mSkillCostContainer.widgetGo, false);
                mCostTitle.SetActive(false);
                NGUITools.SetActive(mMaxleveLabel.widgetGo, true);
                NGUITools.SetActive(mUpgradBtn.widgetGo, false);
            }
            else if (mCurSkillInfo.currLevel < mCurSkillInfo.maxLevel)
            {
                // The cost list is rebuilt from the skill's item entries and repositioned so the
                // grid lays out the new cells.
                mSkillCostContainer.SetContents(CommonTools.GetItemCell(mCurSkillInfo.item).ToArray<object>());
                mSkillCostContainer.container.Reposition();

                if (mCurSkillInfo.skillType == (int)XB_INITIATIVESKILLTYPE.Initia)
                {
                    // The requirement text is prefixed with the normal colour when the actor's
                    // level meets limitLevel and with red otherwise; for example, limitLevel 30
                    // and level 25 give "[ff0000]" followed by string 430009 with 30 filled in.
                    mLevelLimit.Text = (mCurSkillInfo.limitLevel <= RoleCharacter.GetInstance().ActorModel.Level ? CommonTools.General : "[ff0000]")
                        + string.Format(ManualLangCommon.GetString(430009), mCurSkillInfo.limitLevel);
                }
                else if (mCurSkillInfo.skillType == (int)XB_INITIATIVESKILLTYPE.PAssiness)
                {
                    // 技能描述中显示技能觉醒条件
                    mLevelLimit.Text = string.Format(ManualLangCommon.GetString(430011),
                        mCurSkillInfo.limitLevel, mCurSkillInfo.awakenLevel);
                }
            }
        }

        // Runs for all three states, so name, icon, level and description are refreshed even for a
        // locked or maxed skill.
        SetSkillInfo(mUpgradeObj.transform.Find("SkillInfo"), mCurSkillInfo);
    }

    /// <summary>
    /// Fills a "SkillInfo" block found through fixed child paths, which both the upgrade and slot
    /// views provide. The description scroll view is reset to the top for each new skill. cd is
    /// split with integer arithmetic into whole thousands and the hundreds digit, so 2350 shows as
    /// "2.3"; the remaining 50 is dropped, not rounded.
    /// </summary>
    private void SetSkillInfo(Transform pSkillInfoParent, ProtoSkill.SkillItem pInfo)
    {
        UILabel name1 = pSkillInfoParent.Find("SkillName/name_label").GetComponent<UILabel>();

        UILabel mSkillRemark = pSkillInfoParent.Find("SkillDescription/Des2").GetComponent<UILabel>();
        UILabel mSkillReal = pSkillInfoParent.Find("Des1").GetComponent<UILabel>();

        UILabel mSkillLevel = pSkillInfoParent.Find("SkilLeve").GetComponent<UILabel>();
        UILabel mSkillColdTime = mSkillReal.transform.Find("SkillColdTime").GetComponent<UILabel>();

        UIIcon mSkillIcon = pSkillInfoParent.Find("bg/SkilIcon").GetComponent<UIIcon>();

        mSkillRemark.text = CommonTools.General_Black + pInfo.detail;
        UIScrollView scrollView = mSkillRemark.transform.parent.GetComponent<UIScrollView>();
        scrollView.SetDragAmount(0f, 0f, false);
        mSkillColdTime.text = string.Format(ManualLangCommon.GetString(430016), (pInfo.cd / 1000) + "." + (pInfo.cd % 1000 / 100));
        name1.text = pInfo.skillName;
        mSkillIcon.IconID = pInfo.skillIcon;
        mSkillLevel.text = pInfo.currLevel.ToString();
        // Des1's own text is cleared, while the cold-time line is a separate child label and keeps
        // the text set above.
        mSkillReal.text = string.Empty;
    }

    public void ClickUpgradeAll()
    {

    }

    /// <summary>
    /// Compares limitLevel with RolePlayer.Level before sending anything; when it is too low, a
    /// three-second alert is shown and no request goes out.
    /// </summary>
    public void ClickUpgrade()
    {
        if (mCurSkillInfo.limitLevel > RoleCharacter.GetInstance().RolePlayer.Level)
        {
            AlertHelper.Text(ManualLangCommon.GetString(430012), 3f);
            return;
        }
        SendUpgradeInfo();
    }

    public void CloseGuide()
    {

    }

    public void ClickClose()
    {
        CloseTransitUI();
        SelfClose();
    }

    /// <summary>
    /// Opens a tip for each cost entry whose rewardType is 11, the type OnPointRefresh counts from
    /// the inventory by goodsId; if several entries have that type, one tip is opened for each.
    /// </summary>
    public void ClickMatTip()
    {
        for (int i = 0; i < mCurSkillInfo.item.Count; i++)
        {
            if (mCurSkillInfo.item[i].rewardType == 11)
            {
                ItemCell item = CommonTools.GetItemCell(mCurSkillInfo.item[i]);
                TipsUtils.OpenTips(TipsSource.SecretShop, item);
            }
        }
    }

    /// <summary>
    /// Only sends the request and arms the level-up sound. The skill's level changes on screen only
    /// when GeniusManager raises OnSkillUpdate, which leads to OnSkillUpdateInvoke.
    /// </summary>
    private void SendUpgradeInfo()
    {
        mIsPlayLevelup = true;
        ProtoSkill.C0631_SkillUpgradeReqMessage msg = new ProtoSkill.C0631_SkillUpgradeReqMessage();
        msg.skillId = mCurSkillInfo.skillId;

        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(631);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
    }

    /// <summary>
    /// Follows the server-side layout flag: true selects the ten-slot layout and false the
    /// four-slot one. The list is refreshed only if the matching toggle was off, so an event that
    /// repeats the current layout does nothing, and mCurRoot4Turn is left as it was.
    /// </summary>
    private void OnSkillRootTypeChangeInvoke()
    {
        if (GeniusManager.GetInstance().mSkillShowTypePC)
        {
            if (mSetRoot10Toggle.value == false)
            {

                mSetRoot10Toggle.Set(true);
                RefreshSet10SkillList();
            }
        }
        else
        {
            if (mSetRoot4Toggle.value == false)
            {
                mSetRoot4Toggle.Set(true);
                RefreshSet4SkillList();
            }
        }
    }
    /// <summary>
    /// After a slot change, the slot view redraws the layout whose toggle is on and the slot icon
    /// list, whose turn markers depend on slot index; otherwise the upgrade icons are redrawn.
    /// </summary>
    private void OnSkillIndexChangeInvoke()
    {
        if (mSetObj.activeSelf)
        {
            // Set 4 Or Set 10
            if (mSetRoot4Toggle.value)
            {
                RefreshSet4SkillList();
            }
            else
            {
                RefreshSet10SkillList();
            }
            RefreshSetSkillList();
        }
        else
        {
            RefreshUpgradeSkillList();
        }
    }

    /// <summary>
    /// After a reset, only the visible view is redrawn; the slot view re-renders mCurSetSkillInfo's
    /// details in its own SkillInfo block.
    /// </summary>
    private void OnResetSkillInvoke()
    {
        if (mUpgradeObj.activeSelf)
        {
            RefreshUpgradeSkillList();
            OnShowInfo();
        }
        else
        {
            RefreshSetSkillList();
            SetSkillInfo(mSetObj.transform.Find("SkillInfo"), mCurSetSkillInfo);
        }
    }

    /// <summary>
    /// In the upgrade view, the effect plays on the icon whose position in the sorted list has the
    /// upgraded skillId. The detail area is redrawn only when pSkill is the same object as
    /// mCurSkillInfo, and the red dots are recomputed. In the slot view, the slot icons and
    /// selected details are redrawn instead.
    /// </summary>
    private void OnSkillUpdateInvoke(ProtoSkill.SkillItem pSkill)
    {
        if (mUpgradeObj.activeSelf)
        {

            var sortedSkillList = GeniusManager.GetInstance().GetSortedSkillList();
            for (int i = 0; i < sortedSkillList.Count; i++)
            {
                if (sortedSkillList[i].skillId == pSkill.skillId)
                {
                    m_EffectProxys[i].Play(23300.ToString());
                    m_EffectProxys[i].SetActive(true);
                }
            }
            RefreshUpgradeSkillList();

            if (pSkill == mCurSkillInfo)
            {
                OnShowInfo();
            }
            OnPointRefresh();
        }
        else
        {
            RefreshSetSkillList();
            SetSkillInfo(mSetObj.transform.Find("SkillInfo"), mCurSetSkillInfo);
        }
        // The level-up effect and the level-up guide step run inside a catch that only logs, so a
        // failure there does not break the rest of the handler. Guide step 4 binds the close
        // button to closing this panel and calling role-head module operation 37.
        try
        {
            LoadEffect();
            if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.SkillLevelUp, 4))
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn.widgetGo, delegate
              {
                  ClickClose();
                  SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 37);
              }, XBModuleDefine.DefinePlayerGuide.SkillLevelUp, 4);
                return;
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// The effect proxy is created on first use and replayed at scale 1 on each skill update; the
    /// sound plays only while mIsPlayLevelup is set, and clearing the flag limits it to once per
    /// upgrade request.
    /// </summary>
    private void LoadEffect()
    {
        if (effectProxy == null)
        {
            effectProxy = new ParticleEffectProxy(EffectObj);
        }
        effectProxy.SetActive(true);
        effectProxy.Play(23457.ToString());
        effectProxy.SetScale(1f);
        if (mIsPlayLevelup)
        {
            UIFuncAudioManager.GetInstance().Play(208);
            mIsPlayLevelup = false;
        }
    }

    private void ShowScreenTip()
    {
        NGUITools.SetActive(UpgradeSuccess.gameObject, true);
        WordScaleAnim();
    }

    private IEnumerator DestroyEffect()
    {
        yield return new WaitForSeconds(1.7f);
        NGUITools.SetActive(UpgradeSuccess.gameObject, false);
        StopCoroutine(DestroyEffect());
    }

    private TweenScale scale_1;
    private TweenScale scale_2;
    private TweenAlpha alpha_1;
    private void WordScaleAnim()
    {
        UpgradeSuccess.color = new Color(1f, 1f, 1f, 1f);
        #region 开始为0.7倍放大到1.1倍
        if (scale_1 == null)
        {
            scale_1 = UpgradeSuccess.gameObject.AddComponent<TweenScale>();
        }
        scale_1.from = new Vector3(
            0.7f, 0.7f, 0.7f);
        scale_1.to = new Vector3(
            1.1f, 1.1f, 1.1f);
        scale_1.duration = 0.3f;
        scale_1.PlayForward();
        #endregion

        #region 再缩小至1倍
        if (scale_2 == null)
        {
            scale_2 = UpgradeSuccess.gameObject.AddComponent<TweenScale>();
        }
        scale_2.from = new Vector3(
            1.1f, 1.1f, 1.1f);
        scale_2.to = new Vector3(
            1f, 1f, 1f);
        scale_2.duration = 0.2f;
        scale_2.delay = scale_1.duration;
        scale_2.PlayForward();
        #endregion

        #region 消失
        if (alpha_1 == null)
        {
            alpha_1 = UpgradeSuccess.gameObject.AddComponent<TweenAlpha>();
        }
        alpha_1.from = 1f;
        alpha_1.to = 0f;
        alpha_1.duration = 0.7f;
        alpha_1.delay = scale_2.duration + scale_2.delay + 0.5f;
        alpha_1.PlayForward();
        #endregion

        Destroy(scale_1, alpha_1.delay + alpha_1.duration);
        Destroy(scale_2, alpha_1.delay + alpha_1.duration);
        Destroy(alpha_1, alpha_1.delay + alpha_1.duration);
    }
    #endregion

    #region Init方法
    /// <summary>
    /// Order matters here: selecting icon 0 first sets mCurSkillInfo and draws its details, so that
    /// RefreshUpgradeSkillList can then switch on that icon's toggle. Red dots are recomputed
    /// locally and in GeniusManager, and any level-up effect left from before is hidden.
    /// </summary>
    public void OnShowSkill()
    {
        CloseTransitUI();

        mUpgradeObj.SetActive(true);
        mSetObj.SetActive(false);

        OnClickUpgradeSkillIcon(mSkillIcons[0]);
        RefreshUpgradeSkillList();
        OnPointRefresh();
        GeniusManager.GetInstance().OnPointRefresh();
        SetEffectActive(false);
    }

    #region refresh
    /// <summary>
    /// Maps sorted-list entry i onto icon i for all eight icons, so the sorted list needs at least
    /// eight entries or the indexer throws. Locked skills are greyed with their level hidden. The
    /// click handler is assigned with = rather than +=, so repeated refreshes do not stack
    /// handlers.
    /// </summary>
    private void RefreshUpgradeSkillList()
    {
        List<ProtoSkill.SkillItem> skillList = GeniusManager.GetInstance().GetSortedSkillList();
        for (int i = 0; i < mSkillIcons.Count; ++i)
        {
            ProtoSkill.SkillItem info = skillList[i];
            mSkillIcons[i].GetComponent<UIIcon>().IconID = info.skillIcon;

            var sprite = mSkillIcons[i].GetComponent<UISprite>();
            var levelLabel = mSkillIcons[i].GetComponentInChildren<UILabel>(true);
            if (info.flag)
            {
                ColorUtils.GraySprite(sprite, false);
                levelLabel.text = info.currLevel.ToString();
                levelLabel.gameObject.SetActive(true);
            }
            else
            {
                ColorUtils.GraySprite(sprite, true);
                levelLabel.gameObject.SetActive(false);
            }

            UIEventListener.Get(mSkillIcons[i].gameObject).onClick = OnClickUpgradeSkillIcon;
            if (info == mCurSkillInfo)
            {
                mSkillIcons[i].GetComponent<UIToggle>().Set(true);
            }
        }
    }

    /// <summary>
    /// Fills the slot-view icons from the unsorted GetAllSkillList. Locked skills get their
    /// collider disabled, so they cannot be clicked. The turn marker uses "S_t1" for slot index 4
    /// or below and "S_t2" above it, matching the two groups of four that OnClickSetTo4SkillIcon
    /// addresses as indexId 1 to 4 and 5 to 8.
    /// </summary>
    private void RefreshSetSkillList()
    {
        List<ProtoSkill.SkillItem> skillList = GeniusManager.GetInstance().GetAllSkillList();
        for (int i = 0; i < mSetSkillIcons.Count; ++i)
        {
            ProtoSkill.SkillItem info = skillList[i];
            var sprite = mSetSkillIcons[i].GetComponent<UISprite>();
            var levelLabel = mSetSkillIcons[i].transform.Find("level").GetComponent<UILabel>();
            var turnLabel = mSetSkillIcons[i].transform.Find("turn").GetComponent<UILabel>();
            mSetSkillIcons[i].GetComponent<UIIcon>().IconID = info.skillIcon;
            if (info.flag)
            {
                mSetSkillIcons[i].GetComponent<BoxCollider>().enabled = true;
                ColorUtils.GraySprite(sprite, false);
                levelLabel.gameObject.SetActive(true);
                turnLabel.gameObject.SetActive(true);
                turnLabel.transform.Find("Sprite").GetComponent<UISprite>().spriteName = info.index <= 4 ? "S_t1" : "S_t2";
                levelLabel.text = string.Format("Lv.{0}", info.currLevel);
            }
            else
            {
                mSetSkillIcons[i].GetComponent<BoxCollider>().enabled = false;
                ColorUtils.GraySprite(sprite, true);
                levelLabel.gameObject.SetActive(false);
                turnLabel.gameObject.SetActive(false);
            }

            UIEventListener.Get(mSetSkillIcons[i].gameObject).onClick = OnClickSetSkillIcon;
            if (info == mCurSetSkillInfo)
            {
                mSetSkillIcons[i].GetComponent<UIToggle>().Set(true);
            }
        }
    }

    /// <summary>
    /// Shows a group of four sorted-list entries, for example turn 2 and i 0 give skillList[4]. On
    /// each unlocked slot, the "select" marker is on for every skill except the one currently being
    /// placed. Unlocked slots read mCurSetSkillInfo.skillId, so a slot-view skill must already be
    /// selected.
    /// </summary>
    private void RefreshSet4SkillList()
    {
        var skillList = GeniusManager.GetInstance().GetSortedSkillList();
        for (int i = 0; i < mSetShowRoot4SkillIcons.Count; i++)
        {
            int turnOffset = mCurRoot4Turn == 2 ? 4 : 0;
            var skillInfo = skillList[i + turnOffset];
            UISprite sprite = mSetShowRoot4SkillIcons[i].GetComponent<UISprite>();
            mSetShowRoot4SkillIcons[i].GetComponent<UIIcon>().IconID = skillInfo.skillIcon;
            if (skillInfo.flag)
            {
                ColorUtils.GraySprite(sprite, false);
                mSetShowRoot4SkillIcons[i].GetComponent<BoxCollider>().enabled = true;
                mSetShowRoot4SkillIcons[i].transform.Find("select").gameObject.SetActive(mCurSetSkillInfo.skillId == skillInfo.skillId ? false : true);
            }
            else
            {
                ColorUtils.GraySprite(sprite, true);
                mSetShowRoot4SkillIcons[i].GetComponent<BoxCollider>().enabled = false;
                mSetShowRoot4SkillIcons[i].transform.Find("select").gameObject.SetActive(false);
            }
            UIEventListener.Get(mSetShowRoot4SkillIcons[i].gameObject).onClick = OnClickSetTo4SkillIcon;
        }
    }

    /// <summary>
    /// Same as RefreshSet4SkillList but for the first eight sorted entries with no turn offset.
    /// </summary>
    private void RefreshSet10SkillList()
    {
        var skillList = GeniusManager.GetInstance().GetSortedSkillList();

        for (int i = 0; i < mSetShowRoot10SkillIcons.Count; i++)
        {

            var skillInfo = skillList[i];
            UISprite sprite = mSetShowRoot10SkillIcons[i].GetComponent<UISprite>();
            mSetShowRoot10SkillIcons[i].GetComponent<UIIcon>().IconID = skillInfo.skillIcon;
            if (skillInfo.flag)
            {
                ColorUtils.GraySprite(sprite, false);
                mSetShowRoot10SkillIcons[i].GetComponent<BoxCollider>().enabled = true;
                mSetShowRoot10SkillIcons[i].transform.Find("select").gameObject.SetActive(mCurSetSkillInfo.skillId == skillInfo.skillId ? false : true);
            }
            else
            {
                ColorUtils.GraySprite(sprite, true);
                mSetShowRoot10SkillIcons[i].GetComponent<BoxCollider>().enabled = false;
                mSetShowRoot10SkillIcons[i].transform.Find("select").gameObject.SetActive(false);
            }
            UIEventListener.Get(mSetShowRoot10SkillIcons[i].gameObject).onClick = OnClickSetTo10SkillIcon;
        }
    }

    #endregion

    /// <summary>
    /// The clicked icon's position in mSkillIcons picks the same position in the sorted skill list;
    /// this handler is assigned only to those icons, so the lookup finds them.
    /// </summary>
    private void OnClickUpgradeSkillIcon(GameObject pObj)
    {
        int selectIndex = mSkillIcons.IndexOf(pObj);
        mCurSkillInfo = GeniusManager.GetInstance().GetSortedSkillList()[selectIndex];
        OnShowInfo();
    }

    /// <summary>
    /// Picks from GetAllSkillList, the same list RefreshSetSkillList maps onto these icons, and
    /// then updates the "select" markers on whichever layout the manager's flag names, not on
    /// whichever toggle is on.
    /// </summary>
    private void OnClickSetSkillIcon(GameObject pObj)
    {
        int selectIndex = mSetSkillIcons.IndexOf(pObj);
        mCurSetSkillInfo = GeniusManager.GetInstance().GetAllSkillList()[selectIndex];
        SetSkillInfo(mSetObj.transform.Find("SkillInfo"), mCurSetSkillInfo);

        var skillList = GeniusManager.GetInstance().GetSortedSkillList();
        if (GeniusManager.GetInstance().mSkillShowTypePC)
        {
            for (int i = 0; i < mSetShowRoot10SkillIcons.Count; i++)
            {
                var skillInfo = skillList[i];
                mSetShowRoot10SkillIcons[i].transform.Find("select").gameObject.SetActive(mCurSetSkillInfo.skillId == skillInfo.skillId ? false : true);
            }
        }
        else
        {
            for (int i = 0; i < mSetShowRoot4SkillIcons.Count; i++)
            {
                int turnOffset = mCurRoot4Turn == 2 ? 4 : 0;
                var skillInfo = skillList[i + turnOffset];
                mSetShowRoot4SkillIcons[i].transform.Find("select").gameObject.SetActive(mCurSetSkillInfo.skillId == skillInfo.skillId ? false : true);
            }
        }
    }

    /// <summary>
    /// Slot numbers sent to the server are 1-based: the third button sends indexId 3. The view
    /// updates only when the server answers and OnSkillSwitch fires.
    /// </summary>
    private void OnClickSetTo10SkillIcon(GameObject pObj)
    {
        int selectIndex = mSetShowRoot10SkillIcons.IndexOf(pObj);
        ProtoSkill.C0635_SkillChangeIndexReqMessage msg = new ProtoSkill.C0635_SkillChangeIndexReqMessage();
        msg.skillId = mCurSetSkillInfo.skillId;
        msg.indexId = selectIndex + 1;

        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(635);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
    }

    /// <summary>
    /// Adds 4 on the second turn, so the third button sends indexId 3 on turn 1 and 7 on turn 2.
    /// </summary>
    private void OnClickSetTo4SkillIcon(GameObject pObj)
    {
        int selectIndex = mSetShowRoot4SkillIcons.IndexOf(pObj);
        ProtoSkill.C0635_SkillChangeIndexReqMessage msg = new ProtoSkill.C0635_SkillChangeIndexReqMessage();
        msg.skillId = mCurSetSkillInfo.skillId;
        msg.indexId = selectIndex + 1 + (mCurRoot4Turn == 2 ? 4 : 0);

        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(635);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
    }

    /// <summary>
    /// Flips between turns 1 and 2; from the initial 0 the first click goes to 2.
    /// </summary>
    private void OnClickRoot4Turn(GameObject pObj)
    {
        mCurRoot4Turn = (mCurRoot4Turn == 2) ? 1 : 2;
        mSetRootSwitchTurnLabel.text = mCurRoot4Turn.ToString();
        RefreshSet4SkillList();

    }

    /// <summary>
    /// The request carries no fields; the redraw comes through OnSkillReset and OnResetSkillInvoke.
    /// </summary>
    private void OnClickResetSkill(GameObject pObj)
    {
        ProtoSkill.C0633_SkillResetReqMessage msg = new ProtoSkill.C0633_SkillResetReqMessage();

        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(633);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
    }

    /// <summary>
    /// Swaps to the slot view and hides the upgrade-icon effects. The first slot icon is selected
    /// before any slot refresh, because the refresh methods read mCurSetSkillInfo. The layout then
    /// follows the manager's flag, and the four-slot layout restarts at turn 1.
    /// </summary>
    private void OnClickSetSkill(GameObject pObj)
    {
        mUpgradeObj.SetActive(false);
        mSetObj.SetActive(true);
        for (int i = 0; i < m_EffectProxys.Count; i++)
        {
            m_EffectProxys[i].SetActive(false);
        }

        OnClickSetSkillIcon(mSetSkillIcons[0]);
        RefreshSetSkillList();
        //默认页签初始化
        if (GeniusManager.GetInstance().mSkillShowTypePC)
        {
            RefreshSet10SkillList();
            mSetRoot10Toggle.Set(true);
        }
        else
        {
            mCurRoot4Turn = 1;
            mSetRootSwitchTurnLabel.text = mCurRoot4Turn.ToString();
            RefreshSet4SkillList();
            mSetRoot4Toggle.Set(true);
        }
    }

    /// <summary>
    /// Switches to the four-slot layout locally at turn 1, then tells the server. When the server's
    /// layout event arrives, OnSkillRootTypeChangeInvoke finds this toggle already on and does
    /// nothing.
    /// </summary>
    private void OnClickSetRoot4Toggle(GameObject pObj)
    {
        mCurRoot4Turn = 1;
        mSetRootSwitchTurnLabel.text = mCurRoot4Turn.ToString();
        mSetRoot4Toggle.Set(true);
        RefreshSet4SkillList();
        ProtoSkill.C0634_SkillOperReqMessage msg = new ProtoSkill.C0634_SkillOperReqMessage();
        msg.operType = (int)SkillOperType.FourSlot;

        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(634);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
    }

    /// <summary>
    /// Same as the four-slot toggle but leaves mCurRoot4Turn untouched, since the ten-slot layout
    /// ignores it.
    /// </summary>
    private void OnClickSetRoot10Toggle(GameObject pObj)
    {
        mSetRoot10Toggle.Set(true);
        RefreshSet10SkillList();
        ProtoSkill.C0634_SkillOperReqMessage msg = new ProtoSkill.C0634_SkillOperReqMessage();
        msg.operType = (int)SkillOperType.TenSlot;

        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(634);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
    }

    /// <summary>
    /// Returns to the upgrade view on its first icon, in the same select-then-refresh order as
    /// OnShowSkill.
    /// </summary>
    private void OnClickBackUpgrade(GameObject pObj)
    {
        mUpgradeObj.SetActive(true);
        mSetObj.SetActive(false);
        OnClickUpgradeSkillIcon(mSkillIcons[0]);
        RefreshUpgradeSkillList();
    }
    #endregion

    private void OnGoodsAndTockenUpdateInvoke()
    {
        OnPointRefresh();
    }

    /// <summary>
    /// A red dot shows on an upgrade icon only if the skill is unlocked, its limitLevel is met, it
    /// is below maxLevel and every cost entry is affordable. Entries of rewardType 11 are compared
    /// with the inventory count of their goodsId, and every other type with the token attribute of
    /// that type; for example, a cost of 500 against 300 held hides the dot. Skills beyond the
    /// eighth have no icon and are skipped.
    /// </summary>
    public void OnPointRefresh()
    {
        var skillList = GeniusManager.GetInstance().GetSortedSkillList();
        for (int i = 0; i < skillList.Count; ++i)
        {
            if (i < mSkillIcons.Count)
            {
                bool flag = true;
                if (skillList[i].limitLevel > RoleCharacter.GetInstance().RolePlayer.Level || skillList[i].flag == false)
                {
                    flag = false;
                }
                else if (skillList[i].currLevel >= skillList[i].maxLevel)
                {
                    flag = false;
                }
                else
                {
                    for (int j = 0; j < skillList[i].item.Count; j++)
                    {
                        if (skillList[i].item[j].rewardType != 11)
                        {
                            if (skillList[i].item[j].rewardNum > RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(skillList[i].item[j].rewardType))
                            {
                                flag = false;
                                break;
                            }
                        }
                        else
                        {
                            if (skillList[i].item[j].rewardNum > RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(skillList[i].item[j].goodsBaseItem.commonItem.goodsId))
                            {
                                flag = false;
                                break;
                            }
                        }
                    }
                }

                mSkillIcons[i].transform.Find("Point").gameObject.SetActive(flag);
            }
        }
    }

    public void SetEffectActive(bool isActive)
    {
        if (effectProxy != null)
        {
            effectProxy.SetActive(isActive);
        }
    }

    #region Genius Method
    /// <summary>
    /// Redraws the details of the genius item already on screen when the genius data changes, and
    /// does nothing if none is selected.
    /// </summary>
    private void GeniusDataUpdateEvt()
    {
        if (mCurGeniusItem != null)
        {
            ShowGUI(mCurGeniusItem);
        }
    }

    /// <summary>
    /// Stores the item even when it is null, then returns before touching any label. The upgrade
    /// button is greyed unless state1 equals 3.
    /// </summary>
    public void ShowGUI(ProtoGenius.GeniusItem item)
    {
        mCurGeniusItem = item;
        if (mCurGeniusItem == null)
        {
            return;
        }
        genius_name.text = item.geniusName;
        m_genius_icon.IconID = item.iconId;
        ColorUtils.GraySprite(upgradeBtnSprite, (item.state1 == 3) ? false : true);
        genius_cur_level_desc.text = CommonTools.General_Black + item.detail;
    }

    /// <summary>
    /// genius界面展示
    /// </summary>
    public void OnShowGenius()
    {
        CloseTransitUI();
        mCurGeniusPage = GeniusManager.GetInstance().mGeniusMsg.curPageId;
        if (mCurGeniusPage == (int)GeniusPageType.AttackType)
        {
            mGeniusType0.Set(true);
        }
        else if (mCurGeniusPage == (int)GeniusPageType.HelperType)
        {
            mGeniusType1.Set(true);
        }
        mGeniusType1Lock.SetActive(!GeniusManager.GetInstance().mGeniusMsg.pageItems[1].open);
        for (int i = 0; i < m_EffectProxys.Count; i++)
        {
            m_EffectProxys[i].SetActive(false);
        }

        ShowGeniusPageUse();
        ShowGenius();
    }

    /// <summary>
    /// Rebuilds the grid from the items of the page whose pageId matches mCurGeniusPage. The first
    /// item with state1 2 or 3 is selected by default; if none has either state, the first item is
    /// used, so the page must contain at least one item.
    /// </summary>
    private void ShowGenius()
    {
        this.mGeniusItemContainer.container.Clear();
        this.mGeniusItemContainer.SetContents(GeniusManager.GetInstance().mGeniusMsg.pageItems.Find((o) =>
            {
                return o.pageId == mCurGeniusPage;
            }).transitItems.ToArray<object>());

        GeniusItem[] items = this.mGeniusItemContainer.widgetGo.GetComponentsInChildren<GeniusItem>(true);

        bool defult = false;
        foreach (var i in items)
        {
            if (i.mItem.state1 == 2 || i.mItem.state1 == 3)
            {
                defult = true;
                ShowGUI(i.mItem);
                i.mBtn.Set(true);
                break;
            }
        }
        if (!defult)
        {
            ShowGUI(items[0].mItem);
            items[0].mBtn.Set(true);
        }
    }

    #region toggle事件
    /// <summary>
    /// Runs when the server reports a page activation. The lock overlay here looks the page up by
    /// pageId, and the apply button and items are redrawn for that page.
    /// </summary>
    private void OnGeniusPageActive(int page)
    {
        mCurGeniusPage = page;
        if (mCurGeniusPage == (int)GeniusPageType.AttackType)
        {
            mGeniusType0.Set(true);
        }
        else if (mCurGeniusPage == (int)GeniusPageType.HelperType)
        {
            mGeniusType1.Set(true);
        }
        mGeniusType1Lock.SetActive(!GeniusManager.GetInstance().mGeniusMsg.pageItems.Find((o) =>
            {
                return o.pageId == page;
            }).open);
        ShowGeniusPageUse();
        ShowGenius();
    }

    /// <summary>
    /// 展示当前页签
    /// </summary>
    public void ShowGeniusPageUse()
    {
        mApplyGeniusButton.SetActive(GeniusManager.GetInstance().mGeniusMsg.curPageId != mCurGeniusPage);
    }

    /// <summary>
    /// Sends a study request for the viewed page and displayed item without checking the grey state
    /// locally; mCurGeniusItem must already be set.
    /// </summary>
    public void OnUpgradeBtnClick(GameObject obj)
    {
        ProtoGenius.C0921_GeniusStudyReqMessage msg = new ProtoGenius.C0921_GeniusStudyReqMessage();
        msg.pageId = mCurGeniusPage;
        msg.geniusId = mCurGeniusItem.geniusId;
        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(921);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
    }

    private void OnClickResetGenius(GameObject pObj)
    {
        ProtoGenius.C0923_GeniusResetReqMessage msg = new ProtoGenius.C0923_GeniusResetReqMessage();
        msg.pageId = mCurGeniusPage;
        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(923);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
    }

    /// <summary>
    /// Any item event, whatever eventOp is, shows that item's details.
    /// </summary>
    private void HandleItemEvent(int eventOp, ASUIItemBase item)
    {
        ShowGUI((item as GeniusItem).mItem);
    }

    private void OnGeniusType0Click(GameObject pObj)
    {
        mCurGeniusPage = (int)GeniusPageType.AttackType;
        ShowGeniusPageUse();
        ShowGenius();
    }

    /// <summary>
    /// If the second page is still locked, the click sends an activation request and snaps the
    /// toggle back to page 0. The page switch itself happens later, when GeniusActiveEvt reaches
    /// OnGeniusPageActive.
    /// </summary>
    private void OnGeniusType1Click(GameObject pObj)
    {
        if (GeniusManager.GetInstance().mGeniusMsg.pageItems[1].open == false)
        {
            ProtoGenius.C0924_GeniusActivePageReqMessage msg = new ProtoGenius.C0924_GeniusActivePageReqMessage();
            msg.pageId = (int)GeniusPageType.HelperType;
            Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(924);
            sendMsg.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(sendMsg);
            mGeniusType0.Set(true);
        }
        else
        {
            mCurGeniusPage = (int)GeniusPageType.HelperType;
            ShowGeniusPageUse();
            ShowGenius();
        }
    }

    /// <summary>
    /// Asks the server to use the viewed page; the GeniusUseEvt that follows hides the apply button
    /// through ShowGeniusPageUse.
    /// </summary>
    private void onGeniusPageUse(GameObject pObj)
    {
        ProtoGenius.C0925_GeniusUsePageReqMessage msg = new ProtoGenius.C0925_GeniusUsePageReqMessage();
        msg.pageId = mCurGeniusPage;
        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(925);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
    }
    #endregion
    #endregion

    #region Practice Method
    /// <summary>
    /// 修习界面展示
    /// </summary>
    public void OnShowPractice()
    {
        CloseTransitUI();
        ProtoTrain.C1755_TrainListReqMessage msg = new ProtoTrain.C1755_TrainListReqMessage();
        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(1755);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
        SetXz = true;
        if (effectProxy_Train != null)
        {
            effectProxy_Train.SetActive(false);
        }
    }

    /// <summary>
    /// Ignores items whose data is not a TrainBaseItem.
    /// </summary>
    private void HandOnItemEvent(int eventOp, ASUIItemBase item)
    {
        ProtoTrain.TrainBaseItem practoce = item.GetData() as ProtoTrain.TrainBaseItem;
        if (practoce != null)
        {
            selectId = practoce.id;
            showCurShape();
        }
    }

    /// <summary>
    /// Looks up the chosen entry in GeniusManager.Train; if ids repeat, the last match is kept.
    /// Then it shows the "select" marker only on the list item with that id.
    /// </summary>
    private void showCurShape()
    {
        List<ProtoTrain.TrainBaseItem> step = GeniusManager.GetInstance().Train;
        for (int i = 0; i < step.Count; i++)
        {
            if (step[i].id == selectId)
            {
                pra = step[i];
            }
        }
        for (int j = 0; j < m_practoce_container.container.Count; j++)
        {
            PractoceItem selecte = m_practoce_container.container.GetItem(j) as PractoceItem;
            NGUITools.SetActive(selecte.select.gameObject, (selecte.GetData() as ProtoTrain.TrainBaseItem).id == selectId);
        }
    }

    /// <summary>
    /// Rebuilds the practice list from GeniusManager.Train. The UIGrid is enabled before Reposition
    /// so the new items are laid out.
    /// </summary>
    private void SetTrainTrain()
    {
        m_practoce_container.GetComponent<UIGrid>().enabled = true;
        m_practoce_container.container.Clear();
        m_practoce_container.SetContents(GeniusManager.GetInstance().Train.ToArray());
        m_practoce_container.container.Reposition();
        // When SetXz is set and the list is not empty, the first item is activated as if clicked,
        // and SetXz is cleared so later rebuilds do not override the user's choice.
        if (m_practoce_container.container.Count > 0 && SetXz)
        {
            (m_practoce_container.container.GetItem(0) as PractoceItem).OnActivateClick(null);
            SetXz = false;
        }
    }

    /// <summary>
    /// Builds one row per attribute in three cases. With only next values, the row shows the name
    /// with 0 and the next value; with only current values, the change is left empty; with both,
    /// rows pair the two lists by index over nextAttrItems, so curAttrItems needs at least as many
    /// entries. For example, current atk 10 and next atk 15 give "atk  10" and "15". When both
    /// lists are empty, set stays empty.
    /// </summary>
    public void SetNatue()
    {
        Nature_Item item;
        set.Clear();
        if (tdmsg.curAttrItems.Count == 0 && tdmsg.nextAttrItems.Count != 0)
        {
            for (int i = 0; i < tdmsg.nextAttrItems.Count; i++)
            {
                item = new Nature_Item();
                item.Original = XBActorCommon.PropertyDefine.GetAttName(tdmsg.nextAttrItems[i].attriType, false) + "  " + (0);
                item.Change = tdmsg.nextAttrItems[i].attriValue.ToString();
                set.Add(item);
            }

        }
        else if (tdmsg.nextAttrItems.Count == 0 && tdmsg.curAttrItems.Count != 0)
        {
            for (int i = 0; i < tdmsg.curAttrItems.Count; i++)
            {
                item = new Nature_Item();
                item.Original = XBActorCommon.PropertyDefine.GetAttName(tdmsg.curAttrItems[i].attriType, false) + "  " + tdmsg.curAttrItems[i].attriValue;
                item.Change = string.Empty;
                set.Add(item);
            }
        }
        else if (tdmsg.nextAttrItems.Count != 0 && tdmsg.curAttrItems.Count != 0)
        {
            for (int i = 0; i < tdmsg.nextAttrItems.Count; i++)
            {
                item = new Nature_Item();
                item.Original = XBActorCommon.PropertyDefine.GetAttName(tdmsg.curAttrItems[i].attriType, false) + "  " + tdmsg.curAttrItems[i].attriValue;
                item.Change = tdmsg.nextAttrItems[i].attriValue.ToString();
                set.Add(item);
            }
        }
    }

    /// <summary>
    /// Shows the newly received training detail. The exp bar and level text appear only while level
    /// is at most roleLevel, the same condition the study buttons check; curExp 30 and expMax 120
    /// give 0.25 and "30/120". If expMax were 0, the float division would give infinity or NaN
    /// instead of throwing.
    /// </summary>
    private void SetTrainDate()
    {
        tdmsg = GeniusManager.GetInstance().TrainDeta;
        SetNatue();
        m_nature_container.GetComponent<UIGrid>().enabled = true;
        m_nature_container.container.Clear();
        m_nature_container.SetContents(set.ToArray());
        m_nature_container.container.Reposition();

        m_practoc_name.text = tdmsg.name;
        m_practoc_MaxNum.text = string.Format("lv.{0}", tdmsg.roleLevel);
        var itemCell = CommonTools.GetItemCellForLite(tdmsg.trainCost);
        mConsume1.SetItemCell(itemCell);
        if (tdmsg.level <= tdmsg.roleLevel)
        {
            m_Likability.gameObject.SetActive(true);
            m_practoc_Num.text = ManualLangCommon.GetString(45111) + tdmsg.level;

            m_Likability.value = (float)tdmsg.curExp / (float)tdmsg.expMax;
        }
        else
        {
            m_practoc_Num.text = string.Empty;
            m_Likability.gameObject.SetActive(false);
        }
        m_practic_icon.IconID = tdmsg.icon;
        m_LikabilityLabel.text = string.Format("{0}/{1}", tdmsg.curExp, tdmsg.expMax);

        HelpLaber.text = tdmsg.desc;
        // Copies the new level into the matching entry of GeniusManager.Train and hands the whole
        // list back through Upgrade.
        for (int i = 0; i < GeniusManager.GetInstance().Train.Count; i++)
        {
            if (tdmsg.id == GeniusManager.GetInstance().Train[i].id)
            {
                GeniusManager.GetInstance().Train[i].level = tdmsg.level;
            }
        }
        GeniusManager.GetInstance().Upgrade(GeniusManager.GetInstance().Train);
    }

    /// <summary>
    /// Runs after a training response: it plays the effect and sound, then shows the new curExp
    /// from TrainTrain1 against the expMax of the last detail in tdmsg.
    /// </summary>
    private void SetTrain()
    {
        PlayTrainEffect();
        UIFuncAudioManager.GetInstance().Play(210);
        m_LikabilityLabel.text = string.Format("{0}/{1}", GeniusManager.GetInstance().TrainTrain1.curExp, tdmsg.expMax);
        m_Likability.value = (float)GeniusManager.GetInstance().TrainTrain1.curExp / (float)tdmsg.expMax;
    }
    /// <summary>
    /// 修习一次
    /// </summary>
    public void ClickStudyOne()
    {
        if (tdmsg.level > tdmsg.roleLevel)
        {
            AlertHelper.Text(ManualLangCommon.GetString(410011), 3f);
            return;
        }
        ProtoTrain.C1757_TrainTrainReqMessage msg = new ProtoTrain.C1757_TrainTrainReqMessage();
        msg.id = GeniusManager.GetInstance().TrainDeta.id;
        msg.opNum = 1;
        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(1757);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
        if (effectProxy_Train != null)
        {
            effectProxy_Train.SetActive(true);
        }
    }
    /// <summary>
    /// 修习十次
    /// </summary>
    public void ClickStudyTen()
    {
        if (tdmsg.level > tdmsg.roleLevel)
        {
            AlertHelper.Text(ManualLangCommon.GetString(410011), 3f);
            return;
        }
        ProtoTrain.C1757_TrainTrainReqMessage msg = new ProtoTrain.C1757_TrainTrainReqMessage();
        msg.id = GeniusManager.GetInstance().TrainDeta.id;
        msg.opNum = 10;
        Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(1757);
        sendMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(sendMsg);
        if (effectProxy_Train != null)
        {
            effectProxy_Train.SetActive(true);
        }
    }

    /// <summary>
    /// Creates the effect host once, naming it after the slider with the suffix "effect", placing
    /// it under the slider's parent at local (290, 140, 0) and giving it a UITexture. The proxy is
    /// built once at scale 0.8 and attached to the panel, then replayed on each call.
    /// </summary>
    private void PlayTrainEffect()
    {
        if (obj_1 == null)
        {
            obj_1 = new GameObject();
        }
        obj_1.SetActive(true);
        if (!m_Likability.transform.Find(m_Likability.name + "effect"))
        {
            obj_1.name = m_Likability.name + "effect";
            obj_1.transform.parent = m_Likability.transform.parent;
            obj_1.transform.localPosition = new Vector3(290, 140, 0);
            obj_1.AddComponent<UITexture>();
        }
        if (effectProxy_Train == null)
        {
            effectProxy_Train = new ParticleEffectProxy(obj_1);
            effectProxy_Train.SetScale(0.8f);
            effectProxy_Train.SetAttachToPanel(true);
        }
        effectProxy_Train.Play(26252.ToString());
    }
    #endregion

    public void OnShowTransit()
    {

    }

    private void CloseTransitUI()
    {
    }

    /// <summary>
    /// Starts the coroutine by name, so the string has to stay equal to the method name SetTransit.
    /// </summary>
    public void SetSelectTransit()
    {
        StartCoroutine("SetTransit");
    }

    /// <summary>
    /// Waits one frame before switching on the transit toggle.
    /// </summary>
    private IEnumerator SetTransit()
    {
        yield return null;
        Transit_widget.GetComponent<UIToggle>().Set(true);
    }
}
