/*
 * Drives the main-screen role panel's action prompts and function menus. It shows or hides the
 * gather prompt and routes a tap to the right navigation for the nearby or targeted gatherable
 * actor. It handles the organ button, opening the gather-progress UI or walking to the organ. It
 * animates the auto-fight and auto-pathfinding indicators by bobbing their child icons, tracked in
 * two queues. It fills the grouped and scene-specific menu containers from RoleHeadFunctionManager
 * and folds or unfolds them. ManualAssembleUI must assign the container prefabs before
 * AddFunctionList or RefreshSpecialFunctionList add items, and packUp, LockMunuFunction and
 * organTriger carry state between calls.
 */
using System;
using System.Collections.Generic;
using ProtoActivity;
using ProtoCommon;
using ProtoGamePlay;
using ProtoMarry;
using ProtoMarket;
using UnityEngine;

public partial class RoleHeadUI : ASteinUIBase
{
    /// <summary>
    /// Auto-fight indicator icons: AddAutoFight enqueues the three "fight N" children, and
    /// PlayAnimAutoFight enqueues each object it animates. topQueue2 does the same for the "road N"
    /// children.
    /// </summary>
    private Queue<GameObject> topQueue = new Queue<GameObject>();
    private Queue<GameObject> topQueue2 = new Queue<GameObject>();
	public Vector3 PHOTO_POS = new Vector3(51, -49, 0);

	public float questID;

	private UIProgressBar BossHpBar;
    private UILabel targetLevel;
	private LableWidget targetHpDepth;
	private LableWidget targetHpLabel;

	private UIIcon bossHeadIcon;

	private GameObject bossObj;

	private int bossHpUnit;
	private int bossHpDepth;

	private XBActor curTargetModel;

    private UILabel bossName;

    private UISprite mBossBg;
    private UISprite mBossBar;

	private GameObject mBossViewGuide;

	private Vector3 roleOrignPos;

	private UISprite selectHpBar;
	private UILabel selectNameText;
	private UILabel selectVipText;
	private UILabel selectLevelText;
	private UIIcon selectIcon;

	private GameObject targetHeadRoot;
	private GameObject select_target_bg;
	private UISprite selectHeadBg;

	private GameObject quit;
	private GameObject BattleDetailBtn;

	private GameObject iconTexturePrefab;

	private AvatarComponent roleIcon;

	private GameObject bossIndicatorObj;
	private SkillNoticeBarTickDown bossIndicatorComp;

	private UIRenderPreviewModel mTxChar;

	public string effid;
	public int skillType = 1;
	public int guideCondionType = 2;
	public string guideConditionID = "38";

	public int functionid = 1;

    private float lastTopPopTime;
    private float lastTopPopTime2;

    /// <summary>
    /// Written as 5 * 60, so it holds 300, five times updateCurTime.
    /// </summary>
    private float updateCurTime = 60;
    private float updateBatteryTime = 5 * 60;
    private int soundid = 201;
    private bool bShowTime = true;

	GameObject mViewBtn;
	UISprite mViewType;
	UILabel mViewLabel;
	bool LockMunuFunction = false;
    int m_menuItemLen1 = 0;
    int m_menuItemLen3 = 0;

    private bool mOpenRoleComplete = false;
    /// <summary>
    /// Starts at float.MaxValue, the largest float, so no real time value can reach it until a time
    /// is stored.
    /// </summary>
    private float mOpenRoleCompleteTime = float.MaxValue;

    private bool mCloseRoleComplete = false;
    private float mCloseRoleCompleteTime = float.MaxValue;

    ParticleEffectProxy mMarriageEffect;

    private GameObject mChangeSceneObj;
    private bool bCloseRoleMenu = true;
    private string mCachEffectID = string.Empty;

    #region Role Props


    #region 经验条
    ProgressBarWidget expBar;
    UILabel expBarLabel;
    #endregion

    #region 坐骑

    UIButton rideBtn;

    #endregion

    #region PK模式

    UILabel pkTypeLabel;
    UISprite pkTypeSprite;

    #endregion

    #region 战斗力

    UILabel fightPowerText;
    #endregion

    #region Vip

    UILabel vipText;
    GameObject vipBtn;
    #endregion

    #region 自动战斗

    ButtonWidget autoFightBtn;
    UISprite autoFightSpr;
    #endregion

    #region 背包

    ButtonWidget roleBagBtn;
    #endregion

    #region 切换账号
    ButtonWidget switchPlayerBtn;
    #endregion



    GameObject mMsdkBtn;
    #endregion

    List<UIToggle> mCurCareaSpcToggles = new List<UIToggle>();
    GameObject mCareaSpcEffect;
    GameObject mCurCareaSpcObj;
    GameObject mCurCareaEffectObj;
    GameObject mCurCareaBigEffectObj;
    UIProgressBar mCurCareaBar;
    List<ParticleEffectProxy> mPowEffects = new List<ParticleEffectProxy>();



    float accum = 00f;
    float frames = 0;
    float timeleft;
    float updateInterval = 0.5f;

    UILabel mFpsLabel;

    #region Drug
    UIIcon mDrugIcon;
    UISprite mDrugSpr;
    UISprite mDrugCDSpr;
    UILabel mDrugNumLabel;
    float mDrugRemainCD = 0;
    string mDrugInstanceID = String.Empty;
    int mDrugCD = 0;
    GameObject mDrugDangerTip;
    GameObject mVi18Obj;
    UIIcon mDrugIcon2;
    UISprite mDrugSpr2;
    UISprite mDrugCDSpr2;
    UILabel mDrugNumLabel2;
    float mDrugRemainCD2 = 0;
    string mDrugInstanceID2 = String.Empty;
    int mDrugCD2 = 0;
    #endregion

    #region SpeedUp
    bool mIsFirstSpeedUp = true;
    public int mSpeedUpServerTime = 0;
    int mSpeedUpClientTime = 0;
    float mSpeedUpTimeout = 0;
    public int mLastSpeedUpSendTime = 0;
    int mLastSpeedUpSendTimeBack = 0;
    ParticleEffectProxy effect_001;
    #endregion

    #region 家族祈福


    SteinTimer mFjdx_timer;
    public EnumFjdxStage curFjdxStage { get; private set; }

    GameObject mDoubleExpPanel;
    GameObject mDoubleBtn;

    int mDoubleExpGoodsID;
    #endregion

    #region 玩伴组队
    SteinTimer mPlayTimer;
    GameObject mPlayTimePanel;
    UILabel mPlayTimeLabel;
    UILabel mPlayDesLabel;
    UILabel mPlayTitleLabel;
    SteinTimer mPlayClockTimer;
    float mPlayClockStartTime;
    UIIcon mIcon;
    GameObject mContentGo;
    GameObject mPlayNoticeGo;
    #endregion

    #region VIP
    UILabel vipLabel;
    UILabel vipTips;
    #endregion

    #region 新手引导相关


    GameObject mNormalPoint;
    GameObject mNormalPoint1;
    GameObject mBagPoint;

    private int guideIndex = 0;
    #endregion

    #region 活动匹配
    GameObject mMatchPanel;
    UILabel mMatchInfoLabel;
    UILabel mMatchTimeLabel;
    SteinTimer mMatchTimer;
    float mMatchStartTime;
    float mMatchSendTime;
    MatchData mMatchData;

    #endregion

    #region Debuff Show

    GameObject DebuffDisplayObj;
    ContainerWidget DebuffDisplayContainer;

    List<GameBuff> DebuffList = new List<GameBuff>();

    #endregion

    #region 时间段活动进度显示

    GameObject mTaskArchievePanel;
    UILabel mTaskArchieveLabel;
    UISprite mTaskArchieveBar;
    UITexture mTaskArchieveTexture;
    UISprite mTaskArchieveIcon;
    UI3DCharacterRotate mTaskArchieveRotate;
    TweenAlpha mTaskTweeenAlpha;
    ProtoGamePlay.C1780_GamePlayNotifyMessage mMsg1780;

    #endregion

    TweenPosition mTweenPostion;
    TweenAlpha mContentTweenAlpha;
    GameObject fjdxObj;
    GameObject fjdxbox;
    GameObject fjdxCollider;

    GameObject mGG;
    ParticleEffectProxy mAutoFightEffect;
    bool mIsAnimation;

    ProtoMarry.C1325_MarryPartyBlessInfoRespMessage weddingBlessInfo;
    public GameObject weddingRoot { get; private set; }
    AvatarComponent photo;

    GameObject mWeatherBtn;
    GameObject mTransformation;
    GameObject mWeatherObj;

    UISprite mTransformCDSpirte;
    UILabel mTransformCDLable;
    GameObject mTransformEffect;
    GameObject mTransformEffect2;

    ParticleEffectProxy mTransformBtnEffect;

    GameObject gatherTipsObj;
    UISprite gatherTipsSpt;
    UILabel gatherTipsLabel;

    UISprite gatherBar;

    ParticleEffectProxy mGatherEffect;

    GameObject openOrganBtn;
    public GameObject openOrganTip;
    OrganTriger organTriger = null;
    /// <summary>
    /// Index-aligned with weatherTypeName below. Both arrays hold six entries, so one weather index
    /// picks an entry from each.
    /// </summary>
    string[] weatherTypeIcon = {"q_tian", "xy_tian", "dx_tian", "y_tian", "x_tian", "yueliang"};
    int[] weatherTypeName = { 30027, 30029, 30030, 30028, 1030, 1037 };

    GameObject autoFightObj;
    GameObject autoFindRoadObj;
    Transform autoEffTr;

    bool isFight = false;
    bool isRode = false;
    GameObject objFight;
    GameObject objRoad;
    UIRenderEffect autoFindRoadTxEff;

    bool packUp = false;

    float updateMenuOpenTime;
    Transform mainPlayer;
    int positionX;
    int positionZ;

    LableWidget mHpLable;
    ProgressBarWidget mHpProgress;
    ProgressBarWidget mRedHpProgress;
    UIIcon mHeadIcon;
    UISprite mHeadMsdkIcon;
    LableWidget roleNameLabel;
    LableWidget roleLevelLabel;
    UILabel levelHintLabel;
    SteinTimer levelHintTimer;

    ContainerWidget menuContainer;
    GameObject functionObj;
    ContainerWidget menuContainer2;
    GameObject functionRootObj2;
    GameObject menuFunction;
    UISprite menuFunctionSpt;
    GameObject menuFunctionBg;
    GameObject menuFucctionRoot;
    public ContainerWidget menuFunctionContainer;
    GameObject menuFunctionBtn;
    GameObject functionRootObj;

    UISprite smallMapBg;
    GameObject smallMapObj;
    GameObject statusObj;

    GameObject buffBtn;
    ContainerWidget buffContainter;
    GameObject test_ui_tl;
    GameObject vip;
    GameObject ImproveSelfBtn;
    GameObject mWenJuan;

    /// <summary>
    /// Runs the base assembly first, then gives each container its item prefab. menuContainer
    /// builds one FunctionContainItem per menu group, menuContainer2 builds flat FunctionItems, and
    /// DebuffDisplayContainer builds DebuffItems. The casts in ShowFunctionHint and GetFunctionItem
    /// depend on these prefab types.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The loaded object is made to carry a FunctionContainItem component before it becomes the
        // prefab, so every item the container clones has that component.
        FunctionContainItem containItemPrefab = SteinGeneralUtils.EnsureComponent<FunctionContainItem>(Module.LoadGameObject("FunctionContainItem"));
        menuContainer.SetPrefab(containItemPrefab);
        FunctionItem functionItemPrefab = SteinGeneralUtils.EnsureComponent<FunctionItem>(Module.LoadGameObject("function_item1"));
        menuContainer2.SetPrefab(functionItemPrefab);
        DebuffItem debuffItemPrefab = SteinGeneralUtils.EnsureComponent<DebuffItem>(Module.LoadGameObject("DebuffItem"));
        DebuffDisplayContainer.SetPrefab(debuffItemPrefab);
    }

    /// <summary>
    /// Sets the gather prompt's sprite and text from the nearest gatherable actor, or from the
    /// current target when that target has CharacterType 5. It then shows or hides the prompt. If
    /// no actor is found, the sprite and text keep whatever the last call set.
    /// </summary>
    public void ShowOrHideGatherTip(bool show)
    {
		// While the gather-progress UI is open, a request to show the prompt is ignored and the
		// prompt keeps its current state. Hide requests still go through.
		if(show && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress))
		{
			return;
		}
        if(gatherTipsObj == null)
        {
            return;
        }
        // During a quest jump or while the role is in the sky, the prompt is always hidden,
        // whatever the caller asked.
        if(RoleCharacter.GetInstance().QuestJump || RoleCharacter.GetInstance().ExternalMoveManager.IsInSky)
        {
            show = false;
        }

		bool isPassGather = false;
        XBActorCharacter actor = RoleCharacter.GetInstance().GetNearestGatherActor();
        // Targeted type-5 actors are used only when no gatherable actor is nearby; a nearby one
        // takes precedence.
        if(actor == null && RoleCharacter.GetInstance().Target != null && RoleCharacter.GetInstance().Target.CharacterType == 5)
        {
            actor = RoleCharacter.GetInstance().Target;
        }
        if (actor != null && actor.ActorModel != null)
		{
            // The progress bar is hidden first, and only the spriteType 7 branch turns it back on,
            // reset to empty.
            gatherBar.gameObject.SetActive(false);
            switch (actor.CharacterType)
            {
                case 5:
                    {
                        gatherTipsSpt.spriteName = "Button_ty2";
                        gatherTipsLabel.text = ManualLangCommon.GetString(7002);
                    }
                    break;
                case 3:
                    {
                        XBGather gatherModel = actor.ActorModel as XBGather;
                        // For spriteType 7, a vitality of 10 fills the format string 1000863 with
                        // 10. A vitality of 0 or less uses string 7001 instead.
                        if(gatherModel.spriteType == 7)
                        {
                            gatherBar.gameObject.SetActive(true);
                            gatherBar.fillAmount = 0;
                            gatherTipsSpt.spriteName = "Button_xs";
                            if(gatherModel.vitality > 0)
                            {
                                gatherTipsLabel.text = string.Format(ManualLangCommon.GetString(1000863), gatherModel.vitality);//"需消耗%u活力";
                            }
                            else
                            {
                                gatherTipsLabel.text = ManualLangCommon.GetString(7001);
                            }
                        }
                        else if(gatherModel.spriteType == 8)
						{
							// spriteType 8 only sets this flag, and the prompt is forced hidden at
							// the end of the method.
							isPassGather = true;
						}
                        else
                        {
                            gatherTipsSpt.spriteName = "Button_ty2";
                            gatherTipsLabel.text = ManualLangCommon.GetString(7002);
                        }
                    }
                    break;
                default:
                    {
                        gatherTipsSpt.spriteName = "Button_ty2";
                        gatherTipsLabel.text = ManualLangCommon.GetString(7002);
                    }
                    break;
            }
            if(RoleCharacter.GetInstance().Target != null && RoleCharacter.GetInstance().Target.ActorModel != null && RoleCharacter.GetInstance().Target.CharacterType == 5)
            {
                actor = RoleCharacter.GetInstance().Target;
            }
        }
        // Runs only when the visible state flips, so the guide hook below fires once per
        // transition rather than on every call. It fires for hiding as well as showing.
        if(gatherTipsObj.activeSelf != show)
        {
            gatherTipsObj.SetActive(show);
            if(SteinSceneManager.GetInstance().sceneType == SceneType.FactionCopyLogic)
            {
                // Only in faction-copy scenes where guide 10039 step 1 exists. Custom client
                // condition "8" is marked reached, and the prompt object is handed to the guide
                // with AutoGotoGatherPos as its callback.
                if(PlayerGuideManager.GetInstance().GetPlayerGuide(10039, 1) != null)
                {
                    PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "8", true);

                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent.Invoke(gatherTipsObj, () =>
                    {
                        AutoGotoGatherPos();
                    }, 10039, 1);
                }
            }
        }
		// Applied after the toggle above, so the activeSelf comparison on the next call sees the
		// prompt as hidden.
		if (isPassGather)
		{
			gatherTipsObj.SetActive(false);
		}
    }

    /// <summary>
    /// Runs when the gather prompt is tapped; the guide callback also calls it. It picks the actor
    /// the same way ShowOrHideGatherTip does. Type 5 is simply targeted, and type 3 is dispatched
    /// on its spriteType. Other character types do nothing.
    /// </summary>
    public void AutoGotoGatherPos()
    {
        XBActorCharacter actor = RoleCharacter.GetInstance().GetNearestGatherActor();
        if(actor == null && RoleCharacter.GetInstance().Target != null && RoleCharacter.GetInstance().Target.CharacterType == 5)
        {
            actor = RoleCharacter.GetInstance().Target;
        }
        if (actor == null)
            return;
        switch (actor.CharacterType)
        {
            case 5:
                {
                    RoleCharacter.GetInstance().SetTarget(actor);
                }
                break;
            case 3:
                {
                    // Looks up the actor again, but a current target of type 3 wins over the
                    // nearest one, so a gatherable the player selected is the one navigated to.
                    XBActorCharacter actor2 = RoleCharacter.GetInstance().GetNearestGatherActor();
                    if(RoleCharacter.GetInstance().Target != null && RoleCharacter.GetInstance().Target.CharacterType == 3)
                    {
                        actor2 = RoleCharacter.GetInstance().Target;
                    }
                    XBGather gatherModel = actor2.ActorModel as XBGather;
                    switch(gatherModel.spriteType)
                    {
                        case 3:
                            {
                                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(Vector3.zero, NavSession.NavFlag.UnionFight, SteinSceneManager.GetInstance().CurSceneId, null, 0, 0, actor2.ActorModel.RoleId), actor2.ActorModel.Radius);
                            }
                            break;
                        case 6:
                            {
                                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(Vector3.zero, NavSession.NavFlag.NormalGather, SteinSceneManager.GetInstance().CurSceneId, null, 0, 0, actor2.ActorModel.RoleId), actor2.ActorModel.Radius);
                            }
                            break;
                        case 7:
                            {
                                // For spriteType 7 the arguments are laid out differently from the
                                // other cases. The role id goes in the fourth slot and
                                // progressTime in the last, and param2/param3 carry the auto-fight
                                // flag and the template id.
                                NavSession session = new NavSession(Vector3.zero, NavSession.NavFlag.SoulGather, SteinSceneManager.GetInstance().CurSceneId, actor2.ActorModel.RoleId, 0, 0, gatherModel.progressTime);
                                session.param2 = AutoFightManager.GetInst().IsAutoFight;
                                session.param3 = gatherModel.getSpriteTempleteId;
                                RoleCharacter.GetInstance().AutoGotoPos(session, actor2.ActorModel.Radius);
                            }
                            break;
                        case  8:
                            {
                                RoleCharacter.GetInstance().SetTarget(actor2);
                            }
                            break;
                        default:
                            {
                                // Checks vitality against the active-money balance. For example, a
                                // vitality of 20 with a balance of 15 shows alert 240005 for 3 s
                                // and does not navigate, while equal values pass.
                                if(gatherModel.vitality > MoneyManager.getInstance().GetMoneyValueByType(ProtoCommon.MoneyType.MONEY_ACTIVE))
                                {
                                    AlertHelper.Text(ManualLangCommon.GetString(240005), 3f);
                                    return;
                                }

                                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(Vector3.zero, NavSession.NavFlag.LifeSkillGather, SteinSceneManager.GetInstance().CurSceneId, null, 0, 0, actor2.ActorModel.RoleId), actor2.ActorModel.Radius);
                            }
                            break;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Called with the organ trigger in range, or with null to hide the button. A null argument
    /// hides only the button and leaves openOrganTip unchanged. A non-null argument is remembered
    /// in organTriger for OpenOrganClick.
    /// </summary>
    public void ShowOrHideOrganBtn(object organ)
    {
        if(organ != null)
        {
            organTriger = organ as OrganTriger;
            openOrganBtn.SetActive(true);
            openOrganTip.SetActive(true);
            // Inside the trigger, the button shows the label and sprite of the phase's move-to
            // item. Outside it, the button is hidden again, but its default text (1000657) and
            // "Button_xl" sprite are set ready for the next time it is shown.
            if(organTriger.mInTriger)
            {
                openOrganBtn.GetComponentInChildren<UILabel>().text = organTriger.mOrganPhaseItem.moveToItem.btName;
                openOrganBtn.GetComponent<UISprite>().spriteName = organTriger.mOrganPhaseItem.moveToItem.btEffectId;
            }
            else
            {
                openOrganBtn.SetActive(false);
                openOrganBtn.GetComponentInChildren<UILabel>().text = ManualLangCommon.GetString(1000657);
                openOrganBtn.GetComponent<UISprite>().spriteName = "Button_xl";
            }
        }
        else
        {
            openOrganBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Uses the organTriger saved by ShowOrHideOrganBtn. Inside the trigger, it opens the
    /// gather-progress UI with an Organ navigation session; that open UI also makes
    /// ShowOrHideGatherTip ignore show requests. Outside, it walks the role to the organ's
    /// position.
    /// </summary>
    public void OpenOrganClick(GameObject pObj)
    {
        openOrganTip.SetActive(false);
        if(organTriger != null)
        {
            if(organTriger.mInTriger)
            {
                openOrganBtn.SetActive(false);
                NavSession session = new NavSession();
                session.flag = NavSession.NavFlag.Organ;
                session.param = organTriger;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, session);
            }
            else
            {
                // Only in StartGameInst scenes is the button hidden before walking to the organ.
                if(SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
                {
                    openOrganBtn.SetActive(false);
                }
                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(organTriger.transform.position, NavSession.NavFlag.None, "-1"),0);
            }
        }
    }


	Vector3 mOriModelPos = Vector3.zero;
    bool mShowTransform = true;

    List<object> mSpecialUIs = new List<object>();

	bool mPrcessFightState = false;
	float mPrcessFightTime = 0;

	private XBActorCharacter targetActor;

	bool mHpDangerShowOnce = false;

    float mapPanelWdith;
    float mapPanelHeight;

    GameObject mapAnchor;
    GameObject mapRolePosObj;
    UISprite mapTargetPosObj;
    ClientSceneMapData mapSceneData;

    UILabel mapNameLbl;
    UILabel rolePointLbl;

    UILabel curTimeLbl;
    UILabel curPingLbl;
    GameObject wifiObj;
    GameObject GprsObj;
    UISprite batteryBar;

    /// <summary>
    /// Clearing the cached id means OnEnable replays the marriage effect only if an id has been
    /// cached since the panel was last disabled.
    /// </summary>
    void OnDisable()
    {
        mCachEffectID = string.Empty;
    }

	/// <summary>
	/// Re-lays out the menu grid and hides the scene-change object each time the panel becomes
	/// active.
	/// </summary>
	public void OnEnable()
	{
        
        if(null != menuContainer)
        {
            menuContainer.container.Reposition();
        }

        if(mChangeSceneObj != null)
        {
            mChangeSceneObj.SetActive(false);
        }

        

        if (mMarriageEffect != null && !string.IsNullOrEmpty(mCachEffectID))
        {
            mMarriageEffect.Play(mCachEffectID, false);
        }
    }

    /// <summary>
    /// Requires children named "fight 1" to "fight 3". A missing child makes Find return null, and
    /// reading .gameObject then throws. The icons are placed at x = 60, 80 and 100 (60 + (i-1)*20)
    /// at y 0.
    /// </summary>
    public void AddAutoFight()
	{
		for (int i = 1; i <= 3; i++)
		{
			GameObject effect = autoFightObj.transform.Find("fight " + i).gameObject;
			effect.transform.localPosition = new Vector3(60 + (i - 1) * 20, 0, 0);
			topQueue.Enqueue(effect);
		}
    }
	/// <summary>
	/// Hides the whole indicator while the role has the transform flag. Then it tweens obj up to y
	/// 20 over 0.2 s from y 0, keeping x, and AnimFinish brings it back down.
	/// </summary>
	public void PlayAnimAutoFight(GameObject obj)
	{
        if (RoleCharacter.GetInstance().ActorModel.HaveFlag(XBActorCommon.FLAG_ACTOR_TRANSFORM))
        {
            autoFightObj.SetActive(false);
        }
        else
        {
            autoFightObj.SetActive(true);
        }

        

		objFight = obj;
		TweenPosition tw = TweenPosition.Begin(obj, 0.2f, new Vector3(obj.transform.localPosition.x, 20, 0));
		tw.from = new Vector3(obj.transform.localPosition.x, 0, 0);
		topQueue.Enqueue(obj);
		EventDelegate.Add(tw.onFinished, AnimFinish);
	}

	/// <summary>
	/// Uses objFight, which holds only the most recently animated icon. If a second icon starts
	/// before the first tween ends, the second one is the icon lowered.
	/// </summary>
	void AnimFinish()
	{
        TweenPosition.Begin(objFight, 0.2f, new Vector3(objFight.transform.localPosition.x, 0, 0));
    }

	/// <summary>
	/// Same layout as AddAutoFight for the "road 1" to "road 3" children, feeding topQueue2.
	/// </summary>
	public void AddAutoRoad()
	{
		for (int i = 1; i <= 3; i++)
		{
			GameObject effect = autoFindRoadObj.transform.Find("road " + i).gameObject;
			effect.transform.localPosition = new Vector3(60 + (i - 1) * 20, 0, 0);
			topQueue2.Enqueue(effect);
		}
    }
	public void PlayAnimAutoRoad(GameObject obj)
	{
		objRoad = obj;
		TweenPosition tw = TweenPosition.Begin(obj, 0.2f, new Vector3(obj.transform.localPosition.x, 20, 0));
		tw.from = new Vector3(obj.transform.localPosition.x, 0, 0);
		topQueue2.Enqueue(obj);
		EventDelegate.Add(tw.onFinished, AnimFinish0);
	}
	void AnimFinish0()
	{
        TweenPosition.Begin(objRoad, 0.2f, new Vector3(objRoad.transform.localPosition.x, 0, 0));
	}

	/// <summary>
	/// Auto-fight and pathfinding flags are kept mutually exclusive: turning fight on or off sets
	/// isRode to the opposite value. The fight icon queue is rebuilt from the three children on
	/// every call.
	/// </summary>
	public void SetAutoFightState(bool flag)
	{
		autoFightObj.SetActive(flag);
		mGG.SetActive(flag);
		autoFightSpr.spriteName = (flag == true) ? "auto_fight_btn1" : "auto_fight_btn";

		isFight = flag;
		isRode = !flag;
		topQueue.Clear();
		AddAutoFight();
        // Turning fight on hides the road indicator. Turning it off hides the shared effect object
        // under autoEffTr.
        if (flag)
        {
            autoFindRoadObj.SetActive(false);
            ShowFightOrRoadEff();
        }
        else
        {
            autoEffTr.gameObject.SetActive(false);
        }

	}

	/// <summary>
	/// Starting pathfinding also starts a 45-degree automatic camera rotation, and stopping it
	/// stops the rotation and the click effect. isFight is cleared on either value.
	/// </summary>
	public void SetAutoFindRoadState(bool flag)
	{
        if(flag)
        {
            SteinSceneCamManager.GetInstance().AutoRotateCamera(45f);
        }
        else
        {
            SteinSceneCamManager.GetInstance().StopAutoRotateCamera();
        }
        autoFindRoadObj.SetActive(flag);
		isRode = flag;
		isFight = false;
		topQueue2.Clear();
		AddAutoRoad();
        if (flag)
        {
            autoFightObj.SetActive(false);
            ShowFightOrRoadEff();
        }
        else
        {
            autoEffTr.gameObject.SetActive(false);
            RoleCharacter.GetInstance().StopClickEff();
        }

        
    }

	void ShowFightOrRoadEff()
    {
    }

    bool IsCopyLogicBefore = false;
    /// <summary>
    /// Builds menuContainer2 from the current scene's special function ids. The root is hidden
    /// first and shown only if at least one id resolves to menu info.
    /// </summary>
    public void RefreshSpecialFunctionList()
    {
        functionRootObj2.SetActive(false);
        // With no list or an empty list, the method returns before Clear, so earlier items stay in
        // the container under the hidden root.
        if (SteinSceneManager.GetInstance().CurSceneData.specialFunctionList == null || SteinSceneManager.GetInstance().CurSceneData.specialFunctionList.Count <= 0)
            return;

        menuContainer2.container.Clear();

        for (int i = 0; i < SteinSceneManager.GetInstance().CurSceneData.specialFunctionList.Count; i++)
        {
            int id = SteinSceneManager.GetInstance().CurSceneData.specialFunctionList[i];
            ActiveMenuInfo item = RoleHeadFunctionManager.GetInst().GetActiveMenuInfoByID(id);
            if(null != item)
            {
                menuContainer2.container.AddItem(item);
            }
        }

        if (menuContainer2.container.Count <= 0)
            return;

        menuContainer2.container.Reposition();
        functionRootObj2.SetActive(true);
    }

    /// <summary>
    /// Puts the hint on the menu item with the given id. When showMenu is set it searches the
    /// grouped menu, otherwise the flat scene menu.
    /// </summary>
    public void ShowFunctionHint(int menuID, string hint)
    {
        if(SteinSceneManager.GetInstance().showMenu)
        {
            for(int i=0; i<menuContainer.container.Count; i++)
            {
                FunctionContainItem container = menuContainer.container.GetItem(i) as FunctionContainItem;
                List<ActiveMenuInfo> menus = container.mMenus;
                // Index j in a group's mMenus is used as the index of its child item. This relies
                // on the child container holding items in the same order as mMenus.
                for(int j=0; j<menus.Count; j++)
                {
                    if(menus[j].item.menuId == menuID)
                    {
                        FunctionItem item = container.mContain.container.GetItem(j) as FunctionItem;
                        item.ShowHint(hint);
                        // Leaves only the inner loop, so every group is still searched.
                        break;
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < menuContainer2.container.Count; i++)
            {
                FunctionItem item = menuContainer2.container.GetItem(i) as FunctionItem;
                if (item.iconItem.item.menuId == menuID)
                {
                    item.ShowHint(hint);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Does nothing when the manager has no active menu list. Otherwise it rebuilds the grouped
    /// menu from group indexes 0 to 9, skipping null or empty groups, and then refreshes the
    /// scene-specific menu.
    /// </summary>
    public void AddFunctionList()
    {
        if (RoleHeadFunctionManager.GetInst().activeMenuList == null)
            return;

		menuContainer.container.gameObject.SetActive(true);
		menuContainer.container.mGrid.ReverseDirection();
        menuContainer.container.Clear();

        // Only group indexes 0 through 9 are read. A group at index 10 or above would not appear.
        for (int i = 0; i < 10; i++)
        {
            List<ActiveMenuInfo> group = RoleHeadFunctionManager.GetInst().GetGroupMenu(i);
            if (group == null || group.Count <= 0)
                continue;

            menuContainer.container.AddItem(group);
            menuContainer.container.Reposition();
        }

        RefreshSpecialFunctionList();
	}

	/// <summary>
	/// Returns the world position of the item with this menu id. It falls back to the container
	/// root's position when the menu is inactive or no item matches.
	/// </summary>
	public Vector3 GetFunctionItemPosition(int meunId)
	{
        if(NGUITools.GetActive(menuContainer.widgetGo))
        {
            FunctionItem item = GetFunctionItem(meunId);
            if (item != null)
            {
                return item.transform.position;
            }
        }
		

		return menuContainer.widgetGo.transform.position;
	}

    /// <summary>
    /// Searches the groups in container order and returns the first item whose ActiveMenuInfo has
    /// the menu id, or null if there is none.
    /// </summary>
    public FunctionItem GetFunctionItem(int menuID)
    {
        for (int i = 0; i < menuContainer.container.Count; i++)
        {
            FunctionContainItem container = menuContainer.container.GetItem(i) as FunctionContainItem;
            ASUIItemBase find = container.mContain.container.FindItem(o => { return (o.GetData() as ActiveMenuInfo).item.menuId == menuID; });
            if (find != null)
            {
                return find as FunctionItem;
            }
        }

        return null;
    }

    /// <summary>
    /// Toggles the grouped menu. packUp true means it is folded, so a click unfolds it and turns
    /// the button to -180 degrees. Otherwise the click folds it and turns the button back to 0.
    /// </summary>
    public void MenuBtnOnClick(GameObject go)
    {
        // LockMunuFunction blocks only folding; a folded menu can still be opened while locked.
        if(LockMunuFunction && !packUp)
        {
            return;
        }

        if (packUp)
        {
            menuContainer.widgetGo.SetActive(true);
            OnMenuScaleLargeComplete();
			TweenRotation.Begin(go, 0.2f, Quaternion.Euler(Vector3.forward * -180));
			packUp = false;
        }
        else
        {
            packUp = true;

            OnMenuScaleSmallComplete();
			TweenRotation.Begin(go, 0.2f, Quaternion.Euler(Vector3.zero));

            // After folding, player-guide function 1 is called if the guide module is open.
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 1);
            }
        }
    }

    void OnMenuScaleSmallComplete()
    {
        for (int i = 0; i < menuContainer.container.Count; i++)
        {
            FunctionContainItem container = menuContainer.container.GetItem(i) as FunctionContainItem;
            container.Fold(true);
        }
    }

    /// <summary>
    /// Unfolds every group after the root has been turned off and on again.
    /// </summary>
    void OnMenuScaleLargeComplete()
    {
        menuContainer.widgetGo.SetActive(false);
        menuContainer.widgetGo.SetActive(true);
        // Two items at the same local position mean the grid has not been laid out, so it is
        // repositioned before unfolding.
        if(menuContainer.container.itemList.Count > 1 && menuContainer.container.itemList[0].transform.localPosition == menuContainer.container.itemList[1].transform.localPosition)
        {
            menuContainer.container.Reposition();
        }

        for (int i = 0; i < menuContainer.container.Count; i++)
        {
            FunctionContainItem container = menuContainer.container.GetItem(i) as FunctionContainItem;
            container.Fold(false);
        }
    }


    /// <summary>
    /// Returns the first item whose GameFunctionDataItem has this functionId, or null. The
    /// parameter hides the functionid field inside this method, and an item of another type casts
    /// to null.
    /// </summary>
    RoleHeadMenu_Item GetMainMenuItemGuideObj(int functionid,ContainerWidget container)
    {
        for (int i = 0; i < container.container.Count; i++)
        {
            ProtoActivity.GameFunctionDataItem data = container.container.GetItem(i).GetData() as ProtoActivity.GameFunctionDataItem;
            if (data.functionId == functionid)
            {
                return container.container.GetItem(i) as RoleHeadMenu_Item;
            }
        }

        return null;
    }
}
