/*
 * Drives a full-screen panel for managing souls. It has five tabs: Soul training, Verve, Internal
 * elixirs, Light and Group. The static mToggleValue picks the tab, and RefreshToggle shows or
 * hides each tab's widgets to match it. Widgets are bound by GameObject name in
 * OnPostWidgetAssemble, and ManualAssembleUI then gives item prefabs to the containers. Displayed
 * data is read from the SoulManager singleton, and each user action sends a protobuf request
 * through GameServerHelper by message id. Public methods that take response messages
 * (RefreshVerveLightPanel, UpdateLightProgress, RefreshGroupPanel, SetShapeShifitingSkillPanelData
 * and others) write the replies back into the panel. Event handlers are subscribed in
 * OnOpenComplete and removed in OnCloseComplete, and render-texture models and particle proxies
 * are created lazily and released on stop or close.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Holds five element-type codes, 1 through 5. These are the same values SetElementSprite switches
/// on, and OnBookClick sends JIN as the element type. The fields are static but not readonly, so
/// other code can reassign them.
/// </summary>
public class TianGongFuNewFiveType
{
    public static int JIN = 1;
    public static int MU = 2;
    public static int SHUI = 3;
    public static int HUO = 4;
    public static int TU = 5;
}

/// <summary>
/// The panel behaviour itself. Its fields fall into groups per tab, and most are filled only by the
/// name switch in OnPostWidgetAssemble, so a widget missing from the layout leaves its field null.
/// </summary>
public class SoulMainUI : ASteinUIBase
{
    /// <summary>
    /// Number of slot children, named "0" to "5", that SetInterLiset expects under mInternList.
    /// Slots past the soul's elixir count, up to this number, are drawn locked.
    /// </summary>
    private const int GridMaxCount = 6;

    GameObject mClostBtn;
    CommonCurrencyHelper mMoneyHelper;

    /// <summary>
    /// Current tab as an EnumSoulMain value stored as an int. Because it is static it outlives a
    /// single open of the panel. OnStart overwrites it from its parameter, or with 1 when none is
    /// given.
    /// </summary>
    public static int mToggleValue = 1;
    UIToggle mTrainBtn;
    /// <summary>
    /// World position of the Soul tab model when its render unit is first created. RefreshMainModel
    /// places the model relative to this point, so offsets do not add up across refreshes.
    /// </summary>
    Vector3 mOriModelPos = Vector3.zero;
    GameObject mLight;
    ParticleEffectProxy mLightEffect;

    GameObject mLeftPanel;
    ContainerWidget mContain;
    GameObject mModelPanel;
    UITexture mModelTexture;
    UI3DCharacterRotate mModelRotate;
    UITable mTable;

    UILabel mNameLabel;
    UILabel mFightLabel;
    UISprite mGradeSprite;
    UISprite mTypeSprite;
    UISprite mElementSprite;
    UILabel mTypeNameLabel;
    UISprite mGroupElementSprite;
    UITable mGroupTable;

    GameObject mLockBtn;
    UISprite mLockSprite;
    GameObject mLockHint;
    GameObject mFightBtn;
    GameObject mResolveBtn;

    ContainerWidget mSkillContain;
    GameObject mSkillObj;

    GameObject mTrainObj;
    ContainerWidget mAttriContain;
    GameObject mMaxHint;
    GameObject mLevelUpObj;
    UIProgressBar mExpBar;
    UILabel mLevelUpDetailLabel;
    CommonConsumeHelper mLevelUpGoods;
    GameObject mLevelUpBtn;
    GameObject mLevelUpOneKeyBtn;
    UILabel mLevelUpLimitLabel;
    UILabel mLevelLabel;
    GameObject mLevelLimtiMaxHint;
    ContainerWidget mSkillCheckContain;
    public CommonTokenHelper currencyHelper;

    /// <summary>
    /// Target fill, from 0 to 1, for the experience bar. TweenLevelUpBar stores it before animating
    /// to full, and TweenLevelExpBar reads it afterwards to settle the bar on the new level's
    /// progress.
    /// </summary>
    private float mLevelExpValue = 0f;
    private ParticleEffectProxy mBarEffect;
    
    UIToggle mVerveBtn;
    GameObject mVervePanel;
    UILabel mCurrentVerveLabel;
    ContainerWidget mVerveLevelContainer;
    ButtonWidget mSoulShopBtn;
    ButtonWidget mVerveUpdateBtn;
    ButtonWidget mBookBtn;
    UIProgressBar mVerveUpgradeProgress;
    UILabel mVerveUpgradeLabel;
    ButtonWidget mVerveUpgradeDetailBtn;
    ContainerWidget mVerveTargetContainer;
    GameObject mVerveTargetObj;
    GameObject mMaxVerveLevelObj;
    GameObject mVerveUpgradeDetail;

    /// <summary>
    /// Fixed local positions for the verve level items, keyed by container index 0 to 9, tracing an
    /// arc from (-203,-110) up to y 150 and back down to (278,-110). ResetVeveLevelItemPos indexes
    /// this by item position, so the container may hold at most ten items, because any larger index
    /// throws KeyNotFoundException.
    /// </summary>
    private static Dictionary<int, Vector2> verveLevelPosDic = new Dictionary<int, Vector2>(new Albenor.IntEqualityComparer()) { 
        {0, new Vector2(-203f, -110f)},
        {1, new Vector2(-196f, -25f)},
        {2, new Vector2(-160f, 50f)},
        {3, new Vector2(-97f, 115f)},
        {4, new Vector2(-15f, 150f)},
        {5, new Vector2(85f, 150f)},
        {6, new Vector2(167f, 115f)},
        {7, new Vector2(230f, 55f)},
        {8, new Vector2(271f, -25f)},
        {9, new Vector2(278f, -110f)}
    };

    /// <summary>
    /// Lazily created proxy for the tip effect played on mVerveEffectObj. It is terminated and
    /// cleared in OnCloseComplete.
    /// </summary>
    private ParticleEffectProxy mUpgradeTipEffect;
    GameObject mVerveEffectObj;

    UIToggle mInternalBtn;
    ContainerWidget mInternGrid;
    GameObject mInternObj;

    GameObject mequip;
    GameObject mInterLevelUpBtn;
    GameObject mDemountBtn;
    GameObject mactivate;
    GameObject mEquipBtn;
    GameObject mResetBtn;
    GameObject mnoactivate;
    GameObject mActivateBtn;
    GameObject mSuitBtn;
    UILabel mSuitLaber;
    UIIcon mSuit;
    GameObject mHelpBtn;
    UILabel mactivateInter;
    GameObject mInternList;
    UILabel mSuitName;

    /// <summary>
    /// Elixir id whose suit is shown next to the slot list. JudgeSulit sets it, OnInterIndexClick
    /// sets it for the clicked slot, and OnSuitClick reads it to build the suit tooltip. It is 0
    /// when no suit applies.
    /// </summary>
    int Insuitid = 0;
    /// <summary>
    /// Elixir id that the upgrade, demount and reset buttons act on. SetInterObj assigns it.
    /// </summary>
    int internid = 0;
    /// <summary>
    /// Slot index that OnEquipClick inlays into. SetInterLiset sets it to the first unlocked empty
    /// slot, and OnInterIndexClick sets it to the clicked slot.
    /// </summary>
    int index = 0;
    /// <summary>
    /// Suit id and member elixir ids found by the last JudgeSulit or IsAct call. After those calls,
    /// suits points at the same list object held in SoulManager's suit entry.
    /// </summary>
    int suitdie = 0;
    List<int> suits = new List<int>();
    /// <summary>
    /// Guards the first-slot toggle selection in SetInterLiset. Nothing in this class sets it back
    /// to true, so that selection happens only on the first SetInterLiset call of this panel
    /// instance.
    /// </summary>
    bool setinter = true;
    ProtoShapeShifting.ShapeShiftingItem soul;
    
    /// <summary>
    /// Maps a slot index to the elixir id in that slot for the selected soul. SetInterLiset clears
    /// and rebuilds it on every call, and OnInterIndexClick and OnInterStarClick read it using the
    /// clicked object's name as the key.
    /// </summary>
    private Dictionary<int, int> elixirdic = new Dictionary<int, int>();
    /// <summary>
    /// Count of suit members found among the soul's elixir slots, reset and recounted by JudgeSulit
    /// and IsAct.
    /// </summary>
    private int count = 0;

    UIToggle mStarBtn;
    GameObject mStarObj;
    UILabel mStarUpDetailLabel;
    UILabel mStarUpLimitLabel;
    ButtonWidget mStarUpBtn;
    CommonConsumeHelper mStarUpConsume;
    GameObject mCanStarObj;
    GameObject mMaxStarObj;
    GameObject mUpgradeObj;
    UILabel mPropertyAddTypeLabel;
    UILabel mAddTypeLabel;

    ButtonWidget mMoJingGoBtn;
    ButtonWidget mMoJingHelpBtn;
    /// <summary>
    /// Activity id and help text taken from the 2934 panel response in RefreshXianMoJingInfo. They
    /// stay 0 and null until that response has been applied.
    /// </summary>
    int mXianMoJingActivityID;
    string mXianMoJingDesc;

    GameObject mLightObj;
    UIToggle mLightBtn;
    UITexture mVerveLightModelTex;
    UIRenderPreviewModel mVerveLightModel;
    ContainerWidget mVervePreviewContainer;
    UIProgressBar mVerveLightProgress;
    UILabel mVerveProgressLabel;
    UILabel mCurrentManaLabel;
    UILabel mConsumeManaLabel;
    UISprite mCurrentManaSprite;
    UISprite mConsumeManaSprite;
    ButtonWidget mDoVerveBtn;
    ButtonWidget mManaShopBtn;
    ButtonWidget mLightHelpBtn;
    ContainerWidget mSoulYuanContainer;
    UILabel mRewardTipLabel;
    /// <summary>
    /// Last 2932 light panel response. The 2933 and 2935 handlers update its score in place, and
    /// most Light tab methods read it without a null check, so they depend on
    /// RefreshVerveLightPanel having run first.
    /// </summary>
    ProtoShapeShifting.C2932_ShapeShiftingVerveLightPanelRespMessage mLightPanelData;
    private ParticleEffectProxy mLightProgressEffect;
    /// <summary>
    /// Reward waiting to be shown after the light animation. LightAnim opens the result UI with it
    /// at the end, and OnEnable shows it if the animation was cut short. Both clear it afterwards,
    /// so the result opens only once.
    /// </summary>
    ProtoShapeShifting.C2933_ShapeShiftingVerveLightRespMessage rewardData;

    GameObject mLightEffectPanel;
    GameObject mBigEffectObj;
    GameObject mSmallEffectObj;
    private ParticleEffectProxy mLightBigEffect;
    private ParticleEffectProxy mLightSmallEffect;

    /// <summary>
    /// Details of the last selected soul yuan item, cached by OnSoulYuanSelect.
    /// SendVerveLightUpdate uses the id, score and count to build the request, and
    /// UpdateLightProgress uses the position as the start point of the effects.
    /// </summary>
    string mCurrentInstanceID;
    int mCurrentInstanceScore;
    int mCurrentInstanceCount;
    GameObject mMoveBallObj;
    GameObject mBombObj;
    private ParticleEffectProxy mMoveBallEffect;
    private ParticleEffectProxy mBombEffect;
    Vector3 mSelectSoulYuanPos;

    GameObject mSkillPanelTab;
    GameObject mAttrPanelTab;
    ButtonWidget mSkillUpBtn;
    CommonConsumeHelper mSkillUpGoods;
    /// <summary>
    /// Skill chosen in the skill grid, sent by OnSkillUpClick. It holds the int default 0 until
    /// OnSkillItemSelect runs.
    /// </summary>
    int mCurrentSkillID;
    GameObject mCanSkillUpObj;
    GameObject mSkillMaxObj;
    GameObject mAttrTabRedPoint;
    GameObject mSkillTabRedPoint;
    GameObject mStartTabRedPoint;
    /// <summary>
    /// Skill upgrade data from the 2938 response. UpdateShapeShiftingSkillItem replaces entries'
    /// costs in place, and RefreshSkillConsume looks costs up here by skill id.
    /// </summary>
    List<ProtoShapeShifting.ShapeShiftingSkillItem> skillItems = new List<ProtoShapeShifting.ShapeShiftingSkillItem>();

    UIToggle mGroupBtn;
    GameObject mGroupObj;
    ContainerWidget mGroupSoulContain;
    ContainerWidget mGroupPosContain;
    ContainerWidget mGroupAttrContain;
    ContainerWidget mGroupFiveContain;
    UILabel mGroupName;
    UITexture mGroupModelTex;
    UIRenderPreviewModel mGroupTxChar;
    UI3DCharacterRotate mGroupModelRotate;
    Vector3 mOriGroupModelPos = Vector3.zero;
    UILabel mGroupBattleScore;
    /// <summary>
    /// Pending Group tab choices, with -1 meaning nothing is chosen. The soul index and the
    /// position index must both be set before SendGroupPosChangeMessage assigns a soul to a
    /// position.
    /// </summary>
    int mGroupListSelectIndex = 0;
    int mGroupPosSelectIndex = 0;


    /// <summary>
    /// Gives item prefabs to the containers whose name cases in OnPostWidgetAssemble only store the
    /// reference. Those container fields must already be bound when this runs past the base call,
    /// otherwise SetPrefab is called on null.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        VerveLevelItem verItem = SteinGeneralUtils.EnsureComponent<VerveLevelItem>(Module.LoadGameObject("VerveLevelItem"));
        mVerveLevelContainer.SetPrefab(verItem);

        VerveTargetItem targetItem = SteinGeneralUtils.EnsureComponent<VerveTargetItem>(Module.LoadGameObject("VerveTargetItem"));
        mVerveTargetContainer.SetPrefab(targetItem);

        SoulYuanItem soulYuanItem = SteinGeneralUtils.EnsureComponent<SoulYuanItem>(Module.LoadGameObject("SoulYuanItem"));
        mSoulYuanContainer.SetPrefab(soulYuanItem);

        SoulGoodsTemplate goodsItem = SteinGeneralUtils.EnsureComponent<SoulGoodsTemplate>(Module.LoadGameObject("SoulGoodsTemplate"));
        mVervePreviewContainer.SetPrefab(goodsItem);

        SoulGroupItem groupItem = SteinGeneralUtils.EnsureComponent<SoulGroupItem>(Module.LoadGameObject("SoulGroupItem"));
        mGroupSoulContain.SetPrefab(groupItem);

        SoulGroupPosItem groupPosItem = SteinGeneralUtils.EnsureComponent<SoulGroupPosItem>(Module.LoadGameObject("SoulGroupPosItem"));
        mGroupPosContain.SetPrefab(groupPosItem);

        SoulGroupAttrItem attrItem = SteinGeneralUtils.EnsureComponent<SoulGroupAttrItem>(Module.LoadGameObject("SoulGroupAttrItem"));
        mGroupAttrContain.SetPrefab(attrItem);

        SoulGroupFiveItem fiveItem = SteinGeneralUtils.EnsureComponent<SoulGroupFiveItem>(Module.LoadGameObject("SoulGroupFiveItem"));
        mGroupFiveContain.SetPrefab(fiveItem);
    }

    /// <summary>
    /// Runs once per assembled widget and uses the GameObject name as the key. Each case binds a
    /// field, adds a helper component or wires a click handler, and unknown names fall through to
    /// default. Casts made with "as" give null when the widget has a different type, and reading
    /// .sprite or .lable from that null then throws.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        if (widget.widgetGo == null)
        {
            return;
        }

        switch (widget.widgetGo.name)
        {
            case "Bg":
                // The background effect proxy is a local variable and is never stored, so neither
                // OnStop nor OnCloseComplete terminates it.
                ParticleEffectProxy bgEffect = new ParticleEffectProxy(widget.widgetGo);
                bgEffect.SetAttachToPanel(true);
                bgEffect.SetScale(1f);
                bgEffect.Play("23371");
                break;
            case "closeBtn":
                mClostBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    SelfClose();
                };
                break;
            case "token_component":
                // The token helper is created here, and SetToken needs it to exist. This first
                // SetToken call shows the token set used by most tabs.
                currencyHelper = widget.widgetGo.AddComponent<CommonTokenHelper>();
                SetToken(true);
                break;
            case "Light":
                mLight = widget.widgetGo;
                break;
            case "trainBtn":
                mTrainBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    // Switching to the Soul tab needs at least one soul. Otherwise an alert shows,
                    // and RefreshToggle puts the toggles back to the unchanged mToggleValue,
                    // undoing the visual switch the click made.
                    if (SoulManager.GetInstance().GetSoulCount() > 0)
                    {
                        mToggleValue = (int)EnumSoulMain.Soul;
                        SetToken(true);
                        RefreshToggle();
                        RefreshList(SoulManager.GetInstance().mSelectInstanceID, true);
                    }
                    else
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(1000832), 3f);
                        RefreshToggle();
                    }
                };
                break;
            case "Left":
                mLeftPanel = widget.widgetGo;
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                SoulItem itemPrefab = SteinGeneralUtils.EnsureComponent<SoulItem>(Module.LoadGameObject("SoulItem"));
                // Passes the module id to the list item prefab, so each cloned SoulItem gets it.
                itemPrefab._moduleId = Module.ModuleID;
                mContain.SetPrefab(itemPrefab);
                break;
            case "Model":
                mModelPanel = widget.widgetGo;
                break;
            case "modelTexture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "modelRotate":
                mModelRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "Table":
                mTable = widget.widgetGo.GetComponent<UITable>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Fight":
                mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grade":
                mGradeSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Type":
                mTypeSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Element":
                mElementSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "TypeName":
                mTypeNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LockBtn":
                mLockBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
                    if (soul == null)
                    {
                        return;
                    }

                    // Asks the server to flip the current lock state. The lock icon is not changed
                    // here; RefreshState updates it from the 2917 response.
                    ProtoShapeShifting.C2917_ShapeShiftingLockReqMessage msg = new ProtoShapeShifting.C2917_ShapeShiftingLockReqMessage();
                    msg.instanceId = soul.instanceId;
                    msg.@lock = !soul.@lock;
                    GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2917).SetData(msg));
                };
                // The lock icon is a child named LockFlag under the lock button, found once here.
                mLockSprite = widget.widgetGo.transform.Find("LockFlag").GetComponent<UISprite>();
                break;
            case "LockHint":
                mLockHint = widget.widgetGo;
                break;
            case "FightBtn":
                mFightBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
                    if (soul == null)
                    {
                        return;
                    }

                    SoulManager.GetInstance().Fight(soul.instanceId);
                };
                break;
            case "ResolveBtn":
                mResolveBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
                    if (soul == null)
                    {
                        return;
                    }

                    // Asks for a resolve view of the selected soul rather than resolving it
                    // straight away.
                    ProtoShapeShifting.C2923_ShapeShiftingResolveViewReqMessage msg = new ProtoShapeShifting.C2923_ShapeShiftingResolveViewReqMessage();
                    msg.instanceId = soul.instanceId;
                    GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2923).SetData(msg));
                };
                break;
            case "SkillGrid":
                mSkillContain = widget as ContainerWidget;
                SoulSkillItem skillItem = SteinGeneralUtils.EnsureComponent<SoulSkillItem>(Module.LoadGameObject("SkillTemplate"));
                mSkillContain.SetPrefab(skillItem);
                break;
            case "TrainObj":
                mTrainObj = widget.widgetGo;
                break;
            case "AttriGrid":
                mAttriContain = widget as ContainerWidget;
                SoulAttriItem itemAttri = SteinGeneralUtils.EnsureComponent<SoulAttriItem>(Module.LoadGameObject("AttrTemplate"));
                mAttriContain.SetPrefab(itemAttri);
                break;
            case "MaxHint":
                mMaxHint = widget.widgetGo;
                break;
            case "levelUpObj":
                mLevelUpObj = widget.widgetGo;
                break;
            case "expBar":
                mExpBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "levelUpDetail":
                mLevelUpDetailLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "levelUpGoods":
                mLevelUpGoods = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mLevelUpGoods.Init(false, true);
                break;
            case "LevelUpBtn":
                mLevelUpBtn = widget.widgetGo;
                break;
            case "LevelUpBtnOneKey":
                mLevelUpOneKeyBtn = widget.widgetGo;
                break;
            case "levelUpLimit":
                mLevelUpLimitLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Skill":
                mSkillObj = widget.widgetGo;
                break;
            case "Level":
                mLevelLabel = (widget as SUILableWidget).lable;
                break;
            case "levelLimitMaxHint":
                mLevelLimtiMaxHint = widget.widgetGo;
                break;

            // 化形
            case "verveBtn":
                mVerveBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnVerveBtnClick;
                break;
            case "VerveObj":
                mVervePanel = widget.widgetGo;
                break;
            case "LevelsContainer":
                mVerveLevelContainer = widget as ContainerWidget;
                // Turns off the UIGrid so its automatic layout does not undo the arc positions
                // that ResetVeveLevelItemPos writes into each item.
                if(mVerveLevelContainer.GetComponent<UIGrid>() != null)
                {
                    mVerveLevelContainer.GetComponent<UIGrid>().enabled = false;
                }
                break;
            case "ShopBtn":
                mSoulShopBtn = widget as SUIButtonWidget;
                break;
            case "VerveProgress":
                mVerveUpgradeProgress = widget.GetComponent<UIProgressBar>();
                break;
            case "verveProgressLabel":
                mVerveUpgradeLabel = (widget as SUILableWidget).lable;
                break;
            case "VerveUpgradeResultBtn":
                mVerveUpgradeDetailBtn = widget as SUIButtonWidget;
                break;
            case "ConditionContainer":
                mVerveTargetContainer = widget as ContainerWidget;
                break;
            case "ConditionObj":
                mVerveTargetObj = widget.widgetGo;
                break;
            case "MaxLevelObj":
                mMaxVerveLevelObj = widget.widgetGo;
                break;
            case "UpgradeDetail":
                mVerveUpgradeDetail = widget.widgetGo;
                break;
            case "CurrentVerveLabel":
                mCurrentVerveLabel = (widget as SUILableWidget).lable;
                break;
            case "VerveUpgradeBtn":
                mVerveUpdateBtn = widget as ButtonWidget;
                break;
            case "BookBtn":
                mBookBtn = widget as ButtonWidget;
                break;

            // 星级
            case "StarTab":
                mStarBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnStarBtnClick;
                break;
            case "StarObj":
                mStarObj = widget.widgetGo;
                break;
            case "StarUpDetail":
                mStarUpDetailLabel = (widget as SUILableWidget).lable;
                break;
            case "StarUpLimit":
                mStarUpLimitLabel = (widget as SUILableWidget).lable;
                break;
            case "StarUpBtn":
                mStarUpBtn = widget as SUIButtonWidget;
                break;
            case "StarUpGoods":
                mStarUpConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mStarUpConsume.Init(false, true);
                break;
            case "CanStarUp":
                mCanStarObj = widget.widgetGo;
                break;
            case "StarMaxObj":
                mMaxStarObj = widget.widgetGo;
                break;
            case "UpgradeObj":
                mUpgradeObj = widget.widgetGo;
                break;
            case "addTypeLabel":
                mPropertyAddTypeLabel = (widget as SUILableWidget).lable;
                break;
            case "AddType":
                mAddTypeLabel = (widget as SUILableWidget).lable;
                break;

            //魔境
            case "mojingGoBtn":
                mMoJingGoBtn = widget as ButtonWidget;
                break;
            case "mojingHelpBtn":
                mMoJingHelpBtn = widget as ButtonWidget;
                break;
            case "verveEffect":
                mVerveEffectObj = widget.widgetGo;
                break;

            // 化形内丹
            case "lightBtn":
                mLightBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnLightBtnClick;
                break;
            case "LightObj":
                mLightObj = widget.widgetGo;
                break;
            case "LightModel":
                mVerveLightModelTex = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "PreviewContainer":
                mVervePreviewContainer = widget as ContainerWidget;
                break;
            case "VerveLightProgress":
                mVerveLightProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "VerveProgressLabel":
                mVerveProgressLabel = (widget as SUILableWidget).lable;
                break;
            case "currentMana":
                mCurrentManaLabel = (widget as SUILableWidget).lable;
                break;
            case "consumeMana":
                mConsumeManaLabel = (widget as SUILableWidget).lable;
                break;
            case "DoVerveBtn":
                mDoVerveBtn = widget as ButtonWidget;
                break;
            case "LightHelpBtn":
                mLightHelpBtn = widget as ButtonWidget;
                break;
            case "manaShopBtn":
                mManaShopBtn = widget as ButtonWidget;
                break;
            case "SoulYuanContainer":
                mSoulYuanContainer = widget as ContainerWidget;
                break;
            case "currentManaSprite":
                mCurrentManaSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "consumeManaSprite":
                mConsumeManaSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "EffectPanel":
                mLightEffectPanel = widget.widgetGo;
                break;
            case "bigEffect":
                mBigEffectObj = widget.widgetGo;
                break;
            case "smallEffect":
                mSmallEffectObj = widget.widgetGo;
                break;
            case "bombEffect":
                mBombObj = widget.widgetGo;
                break;
            case "moveEffect":
                mMoveBallObj = widget.widgetGo;
                break;
            case "rewardTipLabel":
                mRewardTipLabel = (widget as SUILableWidget).lable;
                break;

            //技能面板
            case "skillTab":
                mSkillPanelTab = widget.widgetGo;
                UIEventListener.Get(mSkillPanelTab).onClick = OnSkillPanelClick;
                break;
            case "SkillUpBtn":
                mSkillUpBtn = widget as ButtonWidget;
                break;
            case "SkillUpGoods":    
                mSkillUpGoods = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mSkillUpGoods.Init(false, true);
                break;
            case "attrTab":
                mAttrPanelTab = widget.widgetGo;
                // The attribute tab redraws the training attributes and shows the upgrade area
                // again, which OnStarBtnClick hides.
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                  {
                      RefreshAttri();
                      mUpgradeObj.SetActive(true);
                  };
                break;
            case "SkillUpMax":
                mSkillMaxObj = widget.widgetGo;
                break;
            case "CanSkillUp":
                mCanSkillUpObj = widget.widgetGo;
                break;
            case "skillCheckContain":
                mSkillCheckContain = widget as ContainerWidget;
                SoulSkillItem skilCheckItemPrefab = SteinGeneralUtils.EnsureComponent<SoulSkillItem>(Module.LoadGameObject("SkillTemplate"));
                mSkillCheckContain.SetPrefab(skilCheckItemPrefab);
                break;
            case "attrRp":
                mAttrTabRedPoint = widget.widgetGo;
                break;
            case "skillRp":
                mSkillTabRedPoint = widget.widgetGo;
                break;
            case "starRp":
                mStartTabRedPoint = widget.widgetGo;
                break;

            // 仙五行
            case "groupBtn":
                mGroupBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnGroupBtnClick;
                break;
            case "GroupObj":
                mGroupObj = widget.widgetGo;
                break;
            case "groupSoulContain":
                mGroupSoulContain = widget as ContainerWidget;
                break;
            case "PosContain":
                mGroupPosContain = widget as ContainerWidget;
                break;
            case "groupAttrContain":
                mGroupAttrContain = widget as ContainerWidget;
                break;
            case "fiveHarmContain":
                mGroupFiveContain = widget as ContainerWidget;
                break;
            case "groupName":
                mGroupName = (widget as SUILableWidget).lable;
                break;
            case "groupModelTexture":
                mGroupModelTex = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "groupModelRotate":
                mGroupModelRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "groupFight":
                mGroupBattleScore = (widget as SUILableWidget).lable;
                break;
            case "groupElement":
                mGroupElementSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "groupTable":
                mGroupTable = widget.widgetGo.GetComponent<UITable>();
                break;

            //仙化内丹
            case "internalBtn":
                mInternalBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnInternalClick;
                break;
            case "InternObj":
                mInternObj = widget.widgetGo;
                break;
            case "InternGrid":
                mInternGrid = widget as ContainerWidget;
                SoulInternItem interitem = SteinGeneralUtils.EnsureComponent<SoulInternItem>(Module.LoadGameObject("SoulInternItem"));
                interitem._moduleId = Module.ModuleID;
                mInternGrid.SetPrefab(interitem);
                break;
            case "equip":
                mequip = widget.widgetGo;
                break;
            case "InterLevelUpBtn":
                mInterLevelUpBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnUPClick;
                break;
            case "DemountBtn":
                mDemountBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnDemountClick;
                break;
            case "activate":
                mactivate = widget.widgetGo;
                break;
            case "EquipBtn":
                mEquipBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnEquipClick;
                break;
            case "ResetBtn":
                mResetBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnResetClick;
                break;
            case "noactivate":
                mnoactivate = widget.widgetGo;
                break;
            case "ActivateBtn":
                mActivateBtn = widget.widgetGo;
                break;
            case "Suit":
                mSuitBtn = widget.widgetGo;
                mSuit = widget.widgetGo.GetComponent<UIIcon>();
                UIEventListener.Get(widget.widgetGo).onClick = OnSuitClick;
                break;
            case "SuitLaber":
                mSuitLaber = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SuitName":
                mSuitName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "activateInter":
                mactivateInter = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Help":
                mHelpBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnHelpClick;
                break;
            case "InternList":
                mInternList = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Starts the currency bar with one of two token lists. Passing true gives types 4, 2, 3, 5;
    /// passing false, used by the Internal tab, swaps the second entry for 40 and gives 4, 40, 3,
    /// 5.
    /// </summary>
    private void SetToken(bool bo)
    {
        List<int> token = new List<int>();
        if (bo == true)
        {
            token.Add(4);
            token.Add(2);
            token.Add(3);
            token.Add(5);
            currencyHelper.Init(token);
        }
        else
        {
            token.Add(4);
            token.Add(40);
            token.Add(3);
            token.Add(5);
            currencyHelper.Init(token);
        }
    }

    /// <summary>
    /// Decides which tabs show and which one opens first. The param, when given, must be a boxed
    /// int, because the unboxing cast throws otherwise. RefreshList(null, true) selects the first
    /// soul and scrolls to the start before the tab-specific loading runs.
    /// </summary>
    public override void OnStart(object param = null)
    {
        // The Internal tab button shows only when the server protocol version is at least 13 and
        // the INTER function is open.
        mInternalBtn.gameObject.SetActive(
            GameMainRoleEnterManager.GetInstance().mServerProtoVersion >= 13
            && FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.INTER) == EnumFunctionState.Open
            );

        //左侧列表定位
        GameObject[] btnArray = new GameObject[] { mTrainBtn.gameObject, mInternalBtn.gameObject, mVerveBtn.gameObject, mLightBtn.gameObject, mGroupBtn.gameObject };
        // Stacks the visible tab buttons from y 180 downwards in steps of 110, skipping hidden
        // ones. For example, with the Internal button hidden: train at 180, verve at 70, light at
        // -40, group at -150.
        float topPos = 180;
        float btnPosOffset = 110;
        int openBtnCount = 0;
        for (int i = 0; i < btnArray.Length; i++)
        {
            GameObject btn = btnArray[i];
            if (btn == null || !btn.activeSelf)
            {
                continue;
            }
            btn.transform.localPosition = new Vector3(0, topPos - openBtnCount * btnPosOffset, 0);
            openBtnCount++;
        }
        
      
        


        if (param == null)
        {
            mToggleValue = 1;
        }
        else
        {
            mToggleValue = (int)param;
        }
        RefreshToggle();
        RefreshList(null, true);
        if (mToggleValue == 1)
        {
            SetToken(true);
        }
        else if (mToggleValue == 5)
        {
            SetToken(true);
            RefreshVerveTargetList();
            RefreshVerveName();
            RefreshVerveInfo();
            RefreshVerveTarget();
        }
        else if (mToggleValue == 6 && GameMainRoleEnterManager.GetInstance().mServerProtoVersion >= 13)
        {
            SetToken(false);
            ProtoShapeShifting.ShapeShiftingItem data = SoulManager.GetInstance().GetSelectSoul();
            SetInterLiset(data);
            // Reads the first entry of elixirDataItems, so this branch requires that list to be
            // non-empty.
            RefreshInternalActList(SoulManager.GetInstance().elixirDataItems[0].elixirId);
            RefreshInternalList(SoulManager.GetInstance().mSelectInstanceID, true);
            RefreshToggle();
        }
        else if (mToggleValue == 7)
        {
            SetToken(true);
            RequestLightPanel();
        }
        else if (mToggleValue == 8)
        {
            SetToken(true);
            RequestGroupPanel();
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Pull; }
    }

    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// Closes the main menu UI, then subscribes the refresh handlers. OnRedPointRefresh and
    /// OnSkillConsumeChange each get two handlers. Each += here has a matching -= in
    /// OnCloseComplete, and keeping them paired stops handlers piling up across reopenings.
    /// </summary>
    public override void OnOpenComplete()
    {
        //右键菜单
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID);
        base.OnOpenComplete();

        SoulManager.GetInstance().OnBattleScoreChange += RefreshBattleScore;
        SoulManager.GetInstance().OnLevelChange += RefreshLevel;
        SoulManager.GetInstance().OnLevelExpChange += RefreshLevelExp;
        SoulManager.GetInstance().OnAttriChange += RefreshAttri;
        SoulManager.GetInstance().OnSkillChange += RefreshSkills;
        SoulManager.GetInstance().OnStarChange += RefreshStarUpPanel;
        SoulManager.GetInstance().OnRedPointRefresh += RefreshRedPoint;
        SoulManager.GetInstance().OnRedPointRefresh += OnAttrRedPointRefresh;
        SoulManager.GetInstance().OnSkillConsumeChange += OnSkillRedPointRefresh;
        SoulManager.GetInstance().OnSkillConsumeChange += OnStartRedPointRefresh;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += RefreshConsumeGoods;
        mVerveLevelContainer.container.OnItemEvent += OnVerveLevelClick;
        mSoulYuanContainer.container.OnItemEvent += OnSoulYuanSelect;
        mSkillContain.container.OnItemEvent += OnSkillItemSelect;
        mGroupSoulContain.container.OnItemEvent += OnGroupListContainEvent;
        mGroupPosContain.container.OnItemEvent += OnGroupPosContainEvent;

        // The light effect proxy is kept across opens and only rebuilt after OnStop has cleared
        // it.
        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(mLight);
        }
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1f);
        mLightEffect.Play("23324");

        // The Group tab button needs both the SOUL_FIVE function open and a server protocol
        // version above 11.
        mGroupBtn.gameObject.SetActive((FunctionDataManager.GetInstance().IsOpen(FunctionDataManager.SOUL_FIVE)
            && GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11));

        OnCheckOpenGuide();

        // The group panel is requested whenever the protocol version is above 11, whichever tab is
        // open. RefreshGroupPanel therefore fills the group widgets and model in the background.
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11)
        {
            RequestGroupPanel();
        }

    }

    /// <summary>
    /// Terminates the light effect and the experience bar effect. The next OnOpenComplete recreates
    /// the light effect.
    /// </summary>
    public override void OnStop(object param = null)
    {
        if (mLightEffect != null)
        {
            mLightEffect.Terminate();
            mLightEffect = null;
        }
        ReleaseBarEffect();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }


    /// <summary>
    /// Clears the list, skill and attribute containers, removes every subscription made in
    /// OnOpenComplete, and frees the Soul tab model, the tip effect, the Light tab resources and
    /// the group model.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        mContain.container.Clear();
        mSkillContain.container.Clear();
        mAttriContain.container.Clear();

        SoulManager.GetInstance().OnBattleScoreChange -= RefreshBattleScore;
        SoulManager.GetInstance().OnLevelChange -= RefreshLevel;
        SoulManager.GetInstance().OnLevelExpChange -= RefreshLevelExp;
        SoulManager.GetInstance().OnAttriChange -= RefreshAttri;
        SoulManager.GetInstance().OnSkillChange -= RefreshSkills;
        SoulManager.GetInstance().OnStarChange -= RefreshStarUpPanel;
        SoulManager.GetInstance().OnRedPointRefresh -= RefreshRedPoint;
        SoulManager.GetInstance().OnSkillConsumeChange -= OnStartRedPointRefresh;
        SoulManager.GetInstance().OnRedPointRefresh -= OnAttrRedPointRefresh;
        SoulManager.GetInstance().OnSkillConsumeChange -= OnSkillRedPointRefresh;

        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= RefreshConsumeGoods;
        mVerveLevelContainer.container.OnItemEvent -= OnVerveLevelClick;
        mSoulYuanContainer.container.OnItemEvent -= OnSoulYuanSelect;
        mSkillContain.container.OnItemEvent -= OnSkillItemSelect;
        mGroupSoulContain.container.OnItemEvent -= OnGroupListContainEvent;
        mGroupPosContain.container.OnItemEvent -= OnGroupPosContainEvent;

        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }

        if (mUpgradeTipEffect != null)
        {
            mUpgradeTipEffect.Terminate();
            mUpgradeTipEffect = null;
        }

        ReleaseLightPanel();
        ReleaseGroupModel();
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// Render-texture model for the Soul tab, created on first use in RefreshMainModel. Switching
    /// to the Group tab or closing the panel removes it, and the next RefreshMainModel builds it
    /// again.
    /// </summary>
    UIRenderPreviewModel mTxChar;
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    /// <summary>
    /// Shows and hides widgets to match mToggleValue. The soul list is shared by the Soul and
    /// Internal tabs, so it shows for both. mSkillObj is only hidden here, never shown;
    /// SetShapeShifitingSkillPanelData shows it.
    /// </summary>
    public void RefreshToggle()
    {
        // mStarObj shows only on the Soul tab while the star toggle is on. OpenStar is the
        // constant true that the toggle value is compared with.
        bool OpenStar = true;
        mTrainBtn.Set(mToggleValue == (int)EnumSoulMain.Soul);
        mLeftPanel.SetActive(mToggleValue == (int)EnumSoulMain.Soul || mToggleValue == (int)EnumSoulMain.Internal);
        mModelPanel.SetActive(mToggleValue == (int)EnumSoulMain.Soul);
        mSkillContain.widgetGo.SetActive(mToggleValue == (int)EnumSoulMain.Soul);
        mAttrPanelTab.SetActive(mToggleValue == (int)EnumSoulMain.Soul);
        mSkillPanelTab.SetActive(mToggleValue == (int)EnumSoulMain.Soul);
        mTrainObj.SetActive(mToggleValue == (int)EnumSoulMain.Soul);
        mVerveBtn.Set(mToggleValue == (int)EnumSoulMain.Verve);
        mVervePanel.SetActive(mToggleValue == (int)EnumSoulMain.Verve);
        mInternalBtn.Set(mToggleValue == (int)EnumSoulMain.Internal);
        mInternObj.SetActive(mToggleValue == (int)EnumSoulMain.Internal);
        mStarObj.SetActive(mToggleValue == (int)EnumSoulMain.Soul && mStarBtn.value == OpenStar);

        mLightBtn.Set(mToggleValue == (int)EnumSoulMain.Light);
        mLightObj.SetActive(mToggleValue == (int)EnumSoulMain.Light);

        if (mToggleValue == (int)EnumSoulMain.Verve || mToggleValue == (int)EnumSoulMain.Internal || mToggleValue == (int)EnumSoulMain.Light || mToggleValue == (int)EnumSoulMain.Group)
        {
            mSkillObj.SetActive(false);
        }

        mGroupBtn.Set(mToggleValue == (int)EnumSoulMain.Group);
        mGroupObj.SetActive(mToggleValue == (int)EnumSoulMain.Group);
        // The Soul and Group tabs each keep their own model. Entering one tab removes the other
        // tab's render unit, so only one of the two is held at a time.
        if (mToggleValue == (int)EnumSoulMain.Soul)
        {
            ReleaseGroupModel();
        }

        if (mToggleValue == (int)EnumSoulMain.Group && mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
    }

    /// <summary>
    /// Rebuilds the soul list with the fighting soul first, then every other soul in the order of
    /// the mSouls keys. siteIndex becomes the list position of instanceID. Example: fight soul A
    /// plus B and C, with instanceID "C", gives A at 0, B at 1, C at 2 and selects index 2. With
    /// null or the fight soul's own id, index 0 is selected.
    /// </summary>
    public void RefreshList(string instanceID = null, bool isScroll = false)
    {
        int siteIndex = 0;
        mContain.container.Clear();
        ProtoShapeShifting.ShapeShiftingItem fightSoul = SoulManager.GetInstance().GetFightSoul();
        int count = 0;
        if (fightSoul != null)
        {
            mContain.container.AddItem(fightSoul);
            count = 1;
        }
        // The fighting soul is skipped here because it was already added at the front.
        foreach (string instance in SoulManager.GetInstance().mSouls.Keys)
        {
            if (instance.Equals(SoulManager.GetInstance().mFightInstanceID))
            {
                continue;
            }
            mContain.container.AddItem(SoulManager.GetInstance().mSouls[instance]);
            if (!string.IsNullOrEmpty(instanceID) && instance.Equals(instanceID))
            {
                siteIndex = count;
            }
            count++;
        }
        //填充到开启
        CommonTools.AddNullItemForContain(mContain, 6);
        mContain.container.Reposition();

        for (int i = 0; i < mContain.container.Count; i++)
        {
            SoulItem soulItem = mContain.container.GetItem(i) as SoulItem;
            // Selects only the target row; every other row has its focus frame switched off.
            if (i == siteIndex)
            {
                soulItem.OnClickSelect();
            }
            else
            {
                soulItem.mFocus.SetActive(false);
            }
        }

        if (!isScroll)
        {
            return;
        }

        // Moves the list's parent scroll view back to its start position.
        UIScrollView scroollview = mContain.container.transform.parent.GetComponent<UIScrollView>();
        scroollview.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// Full refresh for the current tab. On the Soul tab it redraws every section in turn and stops
    /// any leftover bar effect. On the Internal tab it redraws the elixir slots of the selected
    /// soul.
    /// </summary>
    public void Refresh()
    {
        if (mToggleValue == (int)EnumSoulMain.Soul)
        {
            SetToken(true);
            RefreshName();
            RefreshBattleScore();
            RefreshSkills();
            RefreshTrainTabs();
            RefreshLevelUp();
            RefreshMainModel();
            RefreshStarUpPanel();
            RefreshAttri();
            ReleaseBarEffect();
            OnSkillRedPointRefresh();
            OnAttrRedPointRefresh();
            OnStartRedPointRefresh();
        }
        if (mToggleValue == (int)EnumSoulMain.Internal)
        {
            SetToken(false);
            ProtoShapeShifting.ShapeShiftingItem Item = SoulManager.GetInstance().GetSelectSoul();
            SetInterLiset(Item);
            RefreshToggle();
        }
    }

    void RefreshName()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        // Adds a "+N" suffix only above upgrade level 1. For example, level 3 shows "name+3",
        // while level 1 shows the plain name after the quality colour code.
        mNameLabel.text = CommonTools.GetColorByQuality(soul.quality) + soul.name + (soul.upgradeItem.upgradeLevel > 1 ? ("+" + soul.upgradeItem.upgradeLevel) : string.Empty);
        mGradeSprite.spriteName = SoulManager.GetInstance().GetQualityStr(soul.qualityItem.star);
        mTypeSprite.spriteName = CommonTools.GetSpriteNameByType(soul.typeIconId);
        mTypeNameLabel.text = CommonTools.GetNameByType(soul.typeIconId);
        // The element icon is shown only when the server protocol version is above 11.
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11)
        {
            mElementSprite.gameObject.SetActive(true);
            SetElementSprite(mElementSprite, soul.fiveType);
        }
        else
        {
            mElementSprite.gameObject.SetActive(false);
        }

        mLevelLabel.text = string.Format(ManualLangCommon.GetString(1000833), soul.level);

        // Enables the table and repositions it at once and again on its next update, so the row
        // follows the new label widths.
        mTable.enabled = true;
        mTable.Reposition();
        mTable.repositionNow = true;

        mLockSprite.spriteName = soul.@lock ? "tg_lt_suo_guan" : "tg_lt_suo_kai";
        // Lock, fight and resolve buttons appear only when the soul's state is 0. The lock hint is
        // always hidden here.
        mLockBtn.SetActive(soul.state == 0);
        mFightBtn.SetActive(soul.state == 0);
        mLockHint.SetActive(false);
        mResolveBtn.SetActive(soul.state == 0);

    }

    /// <summary>
    /// Applies either a 2917 lock response or, in any other case, a 2916 response to the selected
    /// soul's buttons, but only when the response names that soul. It then refreshes every list
    /// row.
    /// </summary>
    public void RefreshState(object param)
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        if (param as ProtoShapeShifting.C2917_ShapeShiftingLockRespMessage != null)
        {
            ProtoShapeShifting.C2917_ShapeShiftingLockRespMessage msg = param as ProtoShapeShifting.C2917_ShapeShiftingLockRespMessage;
            if (soul.instanceId.Equals(msg.instanceId))
            {
                // The icon follows the lock value in the response, not the soul's cached value,
                // which may not have been updated yet.
                mLockSprite.spriteName = msg.@lock ? "tg_lt_suo_guan" : "tg_lt_suo_kai";
                mLockBtn.SetActive(soul.state == 0);
                mFightBtn.SetActive(soul.state == 0);
                mResolveBtn.SetActive(soul.state == 0);
            }
        }
        else
        {
            ProtoShapeShifting.C2916_ShapeShiftingHaunterRespMessage msg = param as ProtoShapeShifting.C2916_ShapeShiftingHaunterRespMessage;
            if (soul.instanceId.Equals(msg.instanceId))
            {
                // The haunter response hides the fight and resolve buttons for this soul.
                mFightBtn.SetActive(false);
                mResolveBtn.SetActive(false);
            }
        }

        for (int i = 0; i < mContain.container.Count; i++)
        {
            SoulItem soulItem = mContain.container.GetItem(i) as SoulItem;
            soulItem.RefreshState();
        }
    }

    public void HideLockHint()
    {
        mLockHint.SetActive(false);
    }

    /// <summary>
    /// Handler for OnRedPointRefresh; asks every list row to redraw its state.
    /// </summary>
    void RefreshRedPoint()
    {
        for (int i = 0; i < mContain.container.Count; i++)
        {
            SoulItem soulItem = mContain.container.GetItem(i) as SoulItem;
            soulItem.RefreshState();
        }
    }

    void RefreshBattleScore()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        mFightLabel.text = soul.battleScore.ToString();
    }

    /// <summary>
    /// Handler for OnLevelChange. It passes false so the bar plays the level-up animation instead
    /// of jumping, then redraws the name with its new "+N" suffix.
    /// </summary>
    void RefreshLevel()
    {
        RefreshLevelUp(false);
        RefreshName();
    }

    /// <summary>
    /// Handler for OnLevelExpChange. It turns progress into a fraction using float maths, for
    /// example 30/120 gives 0.25, and lets TweenLevelExpBar animate towards it.
    /// </summary>
    public void RefreshLevelExp()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        ProtoShapeShifting.ShapeShiftingUpgradeItem upgradeItem = soul.upgradeItem;

        mLevelExpValue = 1.0f * upgradeItem.progress / upgradeItem.progressMax;
        TweenLevelExpBar();

        mExpBar.transform.Find("expValue").GetComponent<UILabel>().text = string.Format("{0}/{1}", upgradeItem.progress, upgradeItem.progressMax);
    }

    /// <summary>
    /// Redraws the level-up section. With ChangeProgress true the bar jumps straight to the value;
    /// with false it plays the level-up animation through TweenLevelUpBar.
    /// </summary>
    void RefreshLevelUp(bool ChangeProgress = true)
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        ProtoShapeShifting.ShapeShiftingUpgradeItem upgradeItem = soul.upgradeItem;

        // Only the first row showing the selected soul refreshes its level.
        for (int i = 0; i < mContain.container.Count; i++)
        {
            SoulItem soulItem = mContain.container.GetItem(i) as SoulItem;
            if (soulItem.mSoul.instanceId.Equals(soul.instanceId))
            {
                soulItem.RefreshLevel();
                break;
            }
        }

        // At the maximum upgrade level it shows the max hint and returns early, so the goods and
        // button wiring below are skipped.
        if (upgradeItem.upgradeLevel >= upgradeItem.upgradeMaxLevel)
        {
            mMaxHint.SetActive(true);
            mLevelLimtiMaxHint.SetActive(false);
            mLevelUpObj.SetActive(false);
            return;
        }
        else
        {
            mMaxHint.SetActive(false);
            if (ChangeProgress)
            {
                iTween.Stop(mExpBar.gameObject);
                mExpBar.value = upgradeItem.progress * 1.0f / upgradeItem.progressMax;
            }
            else
            {
                TweenLevelUpBar(1.0f * upgradeItem.progress / upgradeItem.progressMax);
            }
            mExpBar.transform.Find("curExpLevel").GetComponent<UILabel>().text = string.Format(ManualLangCommon.GetString(1000865), upgradeItem.upgradeLevel);
            mExpBar.transform.Find("expValue").GetComponent<UILabel>().text = string.Format("{0}/{1}", upgradeItem.progress, upgradeItem.progressMax);
            mLevelUpDetailLabel.text = upgradeItem.detail;
        }

        // When the account's verve level is below the level this upgrade requires, the limit hint
        // replaces the level-up controls.
        if (SoulManager.GetInstance().GetVerveLevel() < upgradeItem.verveLevelLimit)
        {
            NGUITools.SetActive(mLevelLimtiMaxHint, true);
            NGUITools.SetActive(mLevelUpObj, false);
        }
        else
        {
            NGUITools.SetActive(mLevelLimtiMaxHint, false);
            NGUITools.SetActive(mLevelUpObj, true);
        }

        RefreshLevelUpGoods();

        // The handlers are assigned with "=", not "+=", so calling this again never adds
        // duplicates.
        UIEventListener.Get(mLevelUpBtn).onClick = OnLevelUpClick;
        UIEventListener.Get(mLevelUpOneKeyBtn).onClick = OnLevelUpOnKeyClick;
    }

    private void ShowUpgradeBarEffect()
    {
        if (mBarEffect == null)
        {
            mBarEffect = new ParticleEffectProxy(mExpBar.gameObject);
        }
        mBarEffect.SetAttachToPanel(true);
        mBarEffect.SetScale(1f);
        mBarEffect.Play("23347");
    }

    private void ReleaseBarEffect()
    {
        if (mBarEffect != null)
        {
            mBarEffect.Terminate();
            mBarEffect = null;
        }
    }

    /// <summary>
    /// Moves the bar towards mLevelExpValue. A target of 0 means a new level with no progress, so
    /// the bar tweens to full and TweenUpdate shows 1 as 0; if the bar is already 0 it returns with
    /// no effect or sound. If the bar is at or below the target it jumps there; otherwise it
    /// tweens. Example: bar 0.4 with target 0 tweens for (1-0.4)*0.7 = 0.42 s.
    /// </summary>
    public void TweenLevelExpBar()
    {
        if (mLevelExpValue == 0f)
        {
            if (mExpBar.value == 0f)
            {
                return;
            }
            iTween.ValueTo(mExpBar.gameObject, iTween.Hash(
              "onupdate", "TweenUpdate",
              "onupdatetarget", this.gameObject,
              "from", mExpBar.value,
              "to", 1.0f,
              "time", (1.0f - mExpBar.value) * 0.7f
           ));
        }
        else if (mExpBar.value <= mLevelExpValue)
        {
            iTween.Stop(mExpBar.gameObject);
            mExpBar.value = mLevelExpValue;
        }
        else
        {
            iTween.ValueTo(mExpBar.gameObject, iTween.Hash(
              "onupdate", "TweenUpdate",
              "onupdatetarget", this.gameObject,
              "from", mExpBar.value,
              "to", mLevelExpValue,
              "time", (mLevelExpValue - mExpBar.value) * 0.7f
           ));
        }
        // The effect and sound play on every path except the early return.
        ShowUpgradeBarEffect();
        UIFuncAudioManager.GetInstance().Play(210);
    }

    /// <summary>
    /// Plays a level-up: it stores the new fraction, fills the bar to 1, and when the tween
    /// finishes iTween calls TweenLevelExpBar by name. Because TweenUpdate shows 1 as 0, the bar is
    /// empty at that point and the follow-up jumps to the stored value. Example: bar 0.8 with new
    /// progress 0.3 fills over 0.14 s, wraps to 0, then settles at 0.3.
    /// </summary>
    public void TweenLevelUpBar(float Value)
    {
        mLevelExpValue = Value;
        iTween.ValueTo(mExpBar.gameObject, iTween.Hash(
              "onupdate", "TweenUpdate",
              "onupdatetarget", this.gameObject,
              "oncomplete", "TweenLevelExpBar",
              "oncompletetarget", this.gameObject,
              "from", mExpBar.value,
              "to", 1.0f,
              "time", (1.0f - mExpBar.value) * 0.7f
           ));
        ShowUpgradeBarEffect();
        UIFuncAudioManager.GetInstance().Play(210);
    }

    /// <summary>
    /// Tween callback. Values of 1 or more display as 0, so a finished fill looks like a wrap to
    /// the next level.
    /// </summary>
    private void TweenUpdate(float value)
    {
        mExpBar.value = value >= 1f ? 0f : value;
    }

    /// <summary>
    /// Sends upgrade request 2911 with type 0. OnLevelUpOnKeyClick sends the same message with type
    /// 1 for the one-key variant.
    /// </summary>
    void OnLevelUpClick(GameObject pObj)
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        ProtoShapeShifting.C2911_ShapeShiftingUpgradeReqMessage msg = new ProtoShapeShifting.C2911_ShapeShiftingUpgradeReqMessage();
        msg.instanceId = soul.instanceId;
        msg.type = 0;
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2911).SetData(msg));
    }

    void OnLevelUpOnKeyClick(GameObject pObj)
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        ProtoShapeShifting.C2911_ShapeShiftingUpgradeReqMessage msg = new ProtoShapeShifting.C2911_ShapeShiftingUpgradeReqMessage();
        msg.instanceId = soul.instanceId;
        msg.type = 1;
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2911).SetData(msg));
    }

    /// <summary>
    /// Shows the level-up cost cell, or hides the consume helper when the goods produce no cell, as
    /// at max level.
    /// </summary>
    void RefreshLevelUpGoods()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        ProtoShapeShifting.ShapeShiftingUpgradeItem upgradeItem = soul.upgradeItem;

        ItemCell cell = CommonTools.GetItemCellForLite(upgradeItem.goods);
        if (cell != null)
        {
            mLevelUpGoods.gameObject.SetActive(true);
            mLevelUpGoods.SetItemCell(cell);
        }
        else
        {
            mLevelUpGoods.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Lists each current attribute with its gain at the next level, found by matching type in
    /// nextAttrItem. Example: attack 100 now and 120 next shows "+20". With no next-level list,
    /// every row shows "+0". It also puts the attribute tab toggle on and shows the upgrade area.
    /// </summary>
    void RefreshAttri()
    {
        mAttrPanelTab.GetComponent<UIToggle>().Set(true);
        mUpgradeObj.SetActive(true);
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        mAttriContain.container.Clear();

        List<SoulAttrInfo> data = new List<SoulAttrInfo>();
        for (int i = 0; i < soul.upgradeItem.attrItem.Count; i++)
        {
            SoulAttrInfo info = new SoulAttrInfo();
            info.type = soul.upgradeItem.attrItem[i].attriType;
            info.value = soul.upgradeItem.attrItem[i].attriValue;
            data.Add(info);
        }

        if (soul.upgradeItem.nextAttrItem != null && soul.upgradeItem.nextAttrItem.Count > 0)
        {
            for (int i = 0; i < data.Count; i++)
            {
                int nextAttrValue = soul.upgradeItem.nextAttrItem.Find(n => { return n.attriType == data[i].type; }).attriValue;
                int add = nextAttrValue - data[i].value;
                data[i].add = string.Format("+{0}", add);
            }
        }
        else
        {
            for (int i = 0; i < data.Count; i++)
            {
                data[i].add = "+0";
            }
        }

        // Fills the attribute container and asks for padding to 5 rows before repositioning.
        mAttriContain.SetContents(data.ToArray());
        CommonTools.AddNullItemForContain(mAttriContain, 5);

        mAttriContain.container.Reposition();

        // The header text differs from the one RefreshStarUpAttri sets, so the label shows which
        // of the two views is active.
        mPropertyAddTypeLabel.text = ManualLangCommon.GetString(1000835);
        mAttrPanelTab.GetComponent<UIToggle>().Set(true);
    }

    void RefreshSkills()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        mSkillContain.container.Clear();
        // The same filtered list feeds both the main skill grid and the check grid.
        List<ProtoSkill.RoleSkillItem> liteSkillItems = soul.shapeSkillItemList.FindAll(o => { return o.index > 0 && o.index <= 4; }); // 主界面只显示前四个技能
        mSkillContain.SetContents(liteSkillItems.ToArray());
        mSkillContain.container.Reposition();

        // Main-grid items get check type 1; the check-grid items keep their default.
        for (int i = 0; i < mSkillContain.container.Count; i++)
        {
            SoulSkillItem soulSkillItem = mSkillContain.container.GetItem(i) as SoulSkillItem;
            soulSkillItem.SetCheckType(1);
        }

        mSkillCheckContain.container.Clear();
        mSkillCheckContain.SetContents(liteSkillItems.ToArray());
        mSkillCheckContain.container.Reposition();
    }

    /// <summary>
    /// Resets the training tabs so the attribute tab is on. The skill tab is hidden when the soul
    /// has no listed skills and is otherwise shown only on the Soul tab. The star tab needs star-up
    /// goods on the soul.
    /// </summary>
    void RefreshTrainTabs()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (mSkillContain.container.Count == 0)
        {
            mSkillObj.SetActive(false);
            mSkillPanelTab.GetComponent<UIToggle>().Set(false);
            mSkillPanelTab.SetActive(false);
        }
        else
        {
            mSkillPanelTab.SetActive(mToggleValue == 1);
            mSkillPanelTab.GetComponent<UIToggle>().Set(false);
        }
        mAttrPanelTab.GetComponent<UIToggle>().Set(true);
        mStarBtn.gameObject.SetActive(soul.qualityItem.goods != null);
    }

    /// <summary>
    /// Rebuilds the list with no target id, so index 0 is selected, which is the fighting soul when
    /// there is one, and the scroll position is left unchanged.
    /// </summary>
    public void ResolveSuccess()
    {
        RefreshList();
    }

    /// <summary>
    /// Builds the model description from the soul's shape, replacing each body part already present
    /// with "viewId_shadeId". The render unit and its perspective camera (field of view 37) are
    /// made once; later calls only change the view and scale. Scale is a percentage, so 120 becomes
    /// 1.2.
    /// </summary>
    void RefreshMainModel()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }
        SpriteProtoData spdata = SpriteProtoData.Create(soul.shapeItem.bipId.ToString(), soul.shapeItem.items, false);
        for (int i = 0; i < soul.shapeItem.items.Count; i++)
        {
            if (spdata.bodypartDic.ContainsKey(soul.shapeItem.items[i].partType))
            {
                spdata.bodypartDic[soul.shapeItem.items[i].partType] = string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(soul.shapeItem.items[i].id), soul.shapeItem.items[i].shadeId);
            }
        }
        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spdata);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;
            mOriModelPos = mTxChar.model.transform.position;
            RenderTextureUnit bgUnit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            bgUnit.camera.orthographic = false;
            bgUnit.camera.fieldOfView = 37f;
            mTxChar.model.SetModelScale(soul.shapeItem.scale / 100f);
        }
        else
        {
            mTxChar.model.ChangeView(spdata.bipResName, spdata.bodypartDic);
            mTxChar.model.SetModelScale(soul.shapeItem.scale / 100f);
        }
        // Height comes from the shape's y in hundredths plus 0.36. For example, y 20 puts the
        // model 0.56 above the start point and 46.5 nearer on z. The yaw is the soul's angle plus
        // 180.
        mTxChar.model.transform.position = mOriModelPos + new Vector3(0f, 0.36f + soul.shapeItem.y / 100f, -46.5f);
        mModelRotate.target = mTxChar.model.transform;
        mModelRotate.SetRotate(soul.angle + 180, 0f);
        mModelRotate.SetPerspectiveRotate();
        mTxChar.model.AnimIdle();
    }

    /// <summary>
    /// Unlike the train tab, this switches without checking the soul count. It asks for the 2934
    /// panel data and at the same time redraws the verve views from SoulManager's cached data.
    /// </summary>
    void OnVerveBtnClick(GameObject go)
    {
        mToggleValue = (int)EnumSoulMain.Verve;
        SetToken(true);
        RefreshToggle();

        RefreshVerveTargetList();
        RefreshVerveName();
        RefreshVerveInfo();
        RefreshVerveTarget();
        ReleaseBarEffect();
    }

    public void OnVerveShopClick()
    {
        CommonTools.SendShopReq(SoulManager.GetInstance().GetShopID());
    }

    public void OnVerveLightClick()
    {
        ProtoShapeShifting.C2932_ShapeShiftingVerveLightPanelReqMessage msg = new ProtoShapeShifting.C2932_ShapeShiftingVerveLightPanelReqMessage();
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2932).SetData(msg));
    }

    public void OnVerveUpgradeClick()
    {
        ProtoShapeShifting.C2930_ShapeShiftingVerveUpgradeReqMessage msg = new ProtoShapeShifting.C2930_ShapeShiftingVerveUpgradeReqMessage();
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2930).SetData(msg));
    }

    /// <summary>
    /// Fills the floating detail panel with the next verve level's name and the upgrade text, then
    /// shows it at a fixed spot.
    /// </summary>
    public void OnUpgradeDetailClick()
    {
        int currentVerveLevel = SoulManager.GetInstance().GetVerveLevel();
        ProtoShapeShifting.ShapeShiftingVerveDataItem nextVerveData = SoulManager.GetInstance().GetVerveDataByLevel(currentVerveLevel + 1);
        mVerveUpgradeDetail.transform.Find("bg/nameLabel").GetComponent<UILabel>().text = nextVerveData.name;
        mVerveUpgradeDetail.transform.Find("bg/detailLabel").GetComponent<UILabel>().text = SoulManager.GetInstance().GetUpgradeDetail();
        mVerveUpgradeDetail.transform.localPosition = new Vector3(-10f, 72, 0);
        mVerveUpgradeDetail.SetActive(true);
    }

    /// <summary>
    /// Sends the same 2912 quality request as OnStarUpClick.
    /// </summary>
    public void OnQualityReqClick()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        ProtoShapeShifting.C2912_ShapeShiftingQualityReqMessage message = new ProtoShapeShifting.C2912_ShapeShiftingQualityReqMessage();
        message.instanceId = soul.instanceId;
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2912).SetData(message));
    }

    public void RefreshVerveName()
    {
        mCurrentVerveLabel.text = string.Format(ManualLangCommon.GetString(1000866), SoulManager.GetInstance().GetCurrentVerveData().name);
    }

    /// <summary>
    /// Rebuilds the verve level items and then places each one on the fixed arc, which is why the
    /// grid was disabled.
    /// </summary>
    public void RefreshVerveInfo()
    {
        mVerveLevelContainer.container.Clear();
        mVerveLevelContainer.SetContents(SoulManager.GetInstance().GetVerveDataList().ToArray());
        mVerveLevelContainer.container.Reposition();

        ResetVeveLevelItemPos();
    }

    private void ResetVeveLevelItemPos()
    {
        for (int i = 0; i < mVerveLevelContainer.container.Count; i++)
        {
            VerveLevelItem item = mVerveLevelContainer.container.GetItem(i) as VerveLevelItem;
            item.transform.localPosition = new Vector3(verveLevelPosDic[i].x, verveLevelPosDic[i].y, 0);
        }
    }

    /// <summary>
    /// At the maximum verve level it shows only the max marker. Otherwise the upgrade button shows
    /// when every target is reached and the detail button shows when not, the progress and target
    /// list are redrawn, and the detail panel text is refilled.
    /// </summary>
    public void RefreshVerveTarget()
    {
        int currentVerveLevel = SoulManager.GetInstance().GetVerveLevel();
        if (currentVerveLevel >= SoulManager.MAX_VERVE_LEVEL)
        {
            mMaxVerveLevelObj.SetActive(true);
            mVerveTargetObj.SetActive(false);
            mVerveUpdateBtn.widgetGo.SetActive(false);
            mVerveUpgradeDetailBtn.widgetGo.SetActive(false);
        }
        else
        {
            mVerveUpdateBtn.widgetGo.SetActive(true);
            mMaxVerveLevelObj.SetActive(false);
            mVerveTargetObj.SetActive(true);

            mVerveUpdateBtn.widgetGo.SetActive(SoulManager.GetInstance().IsTargetReached());
            mVerveUpgradeDetailBtn.widgetGo.SetActive(!SoulManager.GetInstance().IsTargetReached());

            ProtoShapeShifting.ShapeShiftingVerveDataItem nextVerveData = SoulManager.GetInstance().GetVerveDataByLevel(currentVerveLevel + 1);
            mVerveUpgradeDetail.transform.Find("bg/nameLabel").GetComponent<UILabel>().text = nextVerveData.name;
            mVerveUpgradeDetail.transform.Find("bg/detailLabel").GetComponent<UILabel>().text = SoulManager.GetInstance().GetUpgradeDetail();

            RefreshVerveTargetProgress();

            mVerveTargetContainer.container.Clear();

            if (SoulManager.GetInstance().GetVerveTargetIDs() != null)
            {
                List<object> dataList = SoulManager.GetInstance().GetVerveTargetIDs();
                if (dataList != null)
                {
                    mVerveTargetContainer.SetContents(dataList.ToArray());
                }
            }
            mVerveTargetContainer.container.Reposition();
        }

        // Clicking the detail panel's background hides it again. The handler is reassigned on each
        // call.
        UIEventListener.Get(mVerveUpgradeDetail.transform.Find("bg").gameObject).onClick = delegate(GameObject go) {
            mVerveUpgradeDetail.SetActive(false);
        };
    }

    void RefreshVerveTargetList()
    {
        ProtoShapeShifting.C2934_ShapeShiftingPanelReqMessage msg = new ProtoShapeShifting.C2934_ShapeShiftingPanelReqMessage();
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2934).SetData(msg));
    }

    /// <summary>
    /// Refreshes only the first target item with this id, then re-checks both buttons and the
    /// progress label, since one target changing can complete the set.
    /// </summary>
    public void RefreshVerveTargetItem(int targetID)
    {
        for (int i = 0; i < mVerveTargetContainer.container.Count; i++)
        {
            VerveTargetItem item = mVerveTargetContainer.container.GetItem(i) as VerveTargetItem;
            if (item.TargetID == targetID)
            {
                item.Refresh();
                break;
            }
        }
        mVerveUpdateBtn.widgetGo.SetActive(SoulManager.GetInstance().IsTargetReached());
        mVerveUpgradeDetailBtn.widgetGo.SetActive(!SoulManager.GetInstance().IsTargetReached());
        RefreshVerveTargetProgress();
    }

    /// <summary>
    /// Shows reached/total and the matching fraction. For example, 3 of 5 gives "3/5" and 0.6.
    /// </summary>
    private void RefreshVerveTargetProgress()
    {
        int verveTargetReached = SoulManager.GetInstance().GetTargetReachedCount();
        int verveTargetTotal = SoulManager.GetInstance().GetTargetTotalCount();
        mVerveUpgradeLabel.text = verveTargetReached + "/" + verveTargetTotal;
        mVerveUpgradeProgress.value = (float)verveTargetReached / (float)verveTargetTotal;
    }

    /// <summary>
    /// Event 0 from a level item opens its description; event 1 plays the upgrade tip effect.
    /// </summary>
    void OnVerveLevelClick(int eventOp, ASUIItemBase item)
    {
        switch (eventOp)
        {
            case 0:
                ShowVerveDesc(item as VerveLevelItem);
                break;
            case 1:
                ShowVerveUpgradeEffectTip();
                break;
        }
    }

    /// <summary>
    /// Levels up to 5 put the description at x -330, and higher levels put it at x -530.
    /// </summary>
    private void ShowVerveDesc(VerveLevelItem item)
    {
        if (item.Level <= 5)
        {
            mVerveUpgradeDetail.transform.localPosition = new Vector3(-330, -15, 0);
        }
        else
        {
            mVerveUpgradeDetail.transform.localPosition = new Vector3(-530, -15, 0);
        }
        mVerveUpgradeDetail.transform.Find("bg/nameLabel").GetComponent<UILabel>().text = item.Name;
        mVerveUpgradeDetail.transform.Find("bg/detailLabel").GetComponent<UILabel>().text = item.Desc;
        NGUITools.SetActive(mVerveUpgradeDetail, true);
    }

    public void OnBookClick()
    {
        ProtoShapeShifting.C2936_ShapeShiftingFivePanelReqMessage msg = new ProtoShapeShifting.C2936_ShapeShiftingFivePanelReqMessage();
        msg.fiveType = TianGongFuNewFiveType.JIN;
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2936).SetData(msg));
    }

    /// <summary>
    /// Level counts from 1, so level 3 maps to item index 2. Nothing happens when the container has
    /// fewer items than the level.
    /// </summary>
    public void ShowVerveUpgradeEffect(int Level)
    {
        if (mVerveLevelContainer.container.Count >= Level)
        {
            (mVerveLevelContainer.container.GetItem(Level - 1) as VerveLevelItem).ShowUpgradeEffect();
        }
    }

    private void ShowVerveUpgradeEffectTip()
    {
        if (mUpgradeTipEffect == null)
        {
            mUpgradeTipEffect = new ParticleEffectProxy(mVerveEffectObj);
        }
        mUpgradeTipEffect.SetAttachToPanel(true);
        mUpgradeTipEffect.SetScale(1f);
        mUpgradeTipEffect.Play("26271");
    }

    /// <summary>
    /// The elixir battle score label shows only when the score is positive.
    /// </summary>
    public void RefactivateInter(int num)
    {
        mactivateInter.gameObject.SetActive(num > 0);
        mactivateInter.text = num.ToString();
    }

    /// <summary>
    /// Stores the elixir id for the upgrade, demount and reset buttons, and shows the action group
    /// for its state. 已熔炼 shows the equip group, 未熔炼 shows the activate group, and 未开启 hides all
    /// three. Unknown values leave the visibility unchanged.
    /// </summary>
    public void SetInterObj(int type, int id)
    {
        internid = id;
        switch (type)
        {
            case (int)EnumInter.已熔炼:
                mequip.SetActive(true);
                mactivate.SetActive(false);
                mnoactivate.SetActive(false);
                break;
            case (int)EnumInter.未熔炼:
                mequip.SetActive(false);
                mactivate.SetActive(true);
                mnoactivate.SetActive(false);
                break;
            case (int)EnumInter.未开启:
                mequip.SetActive(false);
                mactivate.SetActive(false);
                mnoactivate.SetActive(false);
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Always sends the 2951 panel request first. The tab switches only when the INTER function is
    /// open and at least one soul can take elixirs; otherwise one of two alerts shows. The switch
    /// reads elixirDataItems[0], so that list must not be empty.
    /// </summary>
    public void OnInternalClick(GameObject go)
    {
        ProtoShapeShifting.C2951_ShapeShiftingElixirPanelReqMessage msg = new ProtoShapeShifting.C2951_ShapeShiftingElixirPanelReqMessage();
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2951).SetData(msg));
        if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.INTER) == EnumFunctionState.Open)
        {
            if (SoulManager.GetInstance().GetCanElixirUpSoulList().Count > 0)
            {
                mToggleValue = (int)EnumSoulMain.Internal;
                SetToken(false);
                RefreshInternalActList(SoulManager.GetInstance().elixirDataItems[0].elixirId);
                RefreshInternalList(SoulManager.GetInstance().mSelectInstanceID, true);
                RefreshToggle();
            }
            else
            {
                AlertHelper.Text(ManualLangCommon.GetString(1000832), 3f);
                RefreshToggle();
            }
        }
        else
        {
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(95246), SoulManager.GetInstance().OpenLevl), 3f);
        }
    }

    public void OnHelpClick(GameObject go)
    {
        ProtoShapeShifting.C2950_ShapeShiftingElixirHelpReqMessage msg = new ProtoShapeShifting.C2950_ShapeShiftingElixirHelpReqMessage();
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2950).SetData(msg));
    }

    /// <summary>
    /// Opens the upgrade UI only when internid has an entry in exlidic.
    /// </summary>
    public void OnUPClick(GameObject go)
    {
        if (SoulManager.GetInstance().exlidic.ContainsKey(internid))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL_UP, SoulManager.GetInstance().exlidic[internid].upgradeItem);
        }

    }

    /// <summary>
    /// Sends 2957 with the slot and soul that SetInterLiset recorded for this elixir in
    /// SoulManager's elixirdic. Nothing is sent for an elixir with no record.
    /// </summary>
    public void OnDemountClick(GameObject go)
    {
        if (SoulManager.GetInstance().elixirdic.ContainsKey(internid))
        {
            ProtoShapeShifting.ShapeShiftingItem Item = SoulManager.GetInstance().GetSelectSoul();
            ProtoShapeShifting.C2957_ShapeShiftingElixirExciseReqMessage msg = new ProtoShapeShifting.C2957_ShapeShiftingElixirExciseReqMessage();
            Albenor.Commons.Network.Notification noti = GameServerHelper.GetInstance().GetMessage(2957);
            msg.elixirId = internid;
            msg.indexId = SoulManager.GetInstance().elixirdic[internid].index;
            msg.instanceId = SoulManager.GetInstance().elixirdic[internid].instanceId;
            noti.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }
    }

    /// <summary>
    /// Inlays internid into the slot chosen in index. The slot's required level must not exceed the
    /// soul's upgrade level, and the slot must be empty (elixirId 0). Each failed check shows its
    /// own alert.
    /// </summary>
    public void OnEquipClick(GameObject go)
    {
        ProtoShapeShifting.ShapeShiftingItem Item = SoulManager.GetInstance().GetSelectSoul();
        if (Item.elixirDataItems[index].shapeeLevel <= Item.upgradeItem.upgradeLevel)
        {
            if (Item.elixirDataItems[index].elixirId == 0)
            {
                ProtoShapeShifting.C2956_ShapeShiftingElixirMosaicReqMessage msg = new ProtoShapeShifting.C2956_ShapeShiftingElixirMosaicReqMessage();
                Albenor.Commons.Network.Notification noti = GameServerHelper.GetInstance().GetMessage(2956);
                msg.elixirId = internid;
                msg.indexId = index;
                msg.instanceId = Item.instanceId;
                noti.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(noti);
            }
            else
            {
                AlertHelper.Text(ManualLangCommon.GetString(95244), 3f);
            }
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(95240), 3f);
        }
    }

    public void OnResetClick(GameObject go)
    {
        ProtoShapeShifting.C2958_ShapeShiftingElixirResetReqMessage msg = new ProtoShapeShifting.C2958_ShapeShiftingElixirResetReqMessage();
        Albenor.Commons.Network.Notification noti = GameServerHelper.GetInstance().GetMessage(2958);
        msg.elixirId = internid;
        noti.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(noti);
    }

    /// <summary>
    /// Builds the suit tooltip for the suit of the elixir in Insuitid: the detail, the effect
    /// lines, then every member elixir. Members the selected soul has in any slot are coloured
    /// [3b9236] and the rest [656977], using NGUI colour tags. Type 1 marks this as a suit view,
    /// while OnInterStarClick sends type 0.
    /// </summary>
    public void OnSuitClick(GameObject go)
    {
        int INS = Insuitid;
        int id = 0;
        if (INS > 0)
        {
            id = SoulManager.GetInstance().exlidic[INS].suitId;
        }

        if (SoulManager.GetInstance().exlidic.ContainsKey(Insuitid))
        {
            if (SoulManager.GetInstance().suitdic.ContainsKey(id))
            {
                ProtoShapeShifting.ShapeShiftingItem Item = SoulManager.GetInstance().GetSelectSoul();

                SoulInter item = new SoulInter();
                item.iconid = SoulManager.GetInstance().suitdic[id].iconId;
                item.level = 0;
                item.quality = SoulManager.GetInstance().exlidic[SoulManager.GetInstance().suitdic[id].suitIds[0]].quality;
                item.name = SoulManager.GetInstance().suitdic[id].suitName;
                string dec = string.Empty;
                dec += SoulManager.GetInstance().suitdic[id].detail + "\n\n";
                if (SoulManager.GetInstance().suitdic[id].effectList.Count > 0)
                {
                    dec = dec + "[CDC192]" + ManualLangCommon.GetString(333) + "\n[ffffff]";
                    foreach (string str in SoulManager.GetInstance().suitdic[id].effectList)
                    {
                        dec += str + "\n";
                    }

                    dec += "\n";

                }
                dec += "[CDC192]" + SoulManager.GetInstance().suitdic[id].suitName + ManualLangCommon.GetString(95245) + "\n";
                List<SuitAct> Suits = new List<SuitAct>();
                for (int i = 0; i < SoulManager.GetInstance().suitdic[id].suitIds.Count; i++)
                {
                    SuitAct sui = new SuitAct();
                    sui.elixiid = SoulManager.GetInstance().suitdic[id].suitIds[i];
                    sui.act = false;
                    Suits.Add(sui);
                }
                // Each suit member counts as active if it matches any of the soul's slot elixirs.
                if (Suits.Count > 0)
                {
                    for (int i = 0; i < Suits.Count; i++)
                    {
                        for (int j = 0; j < Item.elixirDataItems.Count; j++)
                        {
                            ProtoShapeShifting.ElixirDataItem dataitem = Item.elixirDataItems[j];

                            if (Suits[i].elixiid == dataitem.elixirId)
                            {
                                Suits[i].act = true;
                            }
                        }
                    }
                    foreach (SuitAct act in Suits)
                    {
                        string color = act.act == true ? "[3b9236]" : "[656977]";
                        dec = dec + color + SoulManager.GetInstance().exlidic[act.elixiid].elixirName + "\n";
                    }
                }
                item.dec = dec;
                item.type = 1;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL, item);
            }
        }


    }

    /// <summary>
    /// Draws the slot children "0" to "5" for a soul's elixirs and rebuilds elixirdic. Each entry
    /// is drawn only when its indexId equals its list position. indexId values must be unique,
    /// because Dictionary.Add throws on a repeat.
    /// </summary>
    public void SetInterLiset(ProtoShapeShifting.ShapeShiftingItem soul)
    {
        bool IsFirst = true;
        elixirdic.Clear();
        for (int i = 0; i < soul.elixirDataItems.Count; i++)
        {
            elixirdic.Add(soul.elixirDataItems[i].indexId, soul.elixirDataItems[i].elixirId);
            GameObject item = mInternList.transform.Find(i.ToString()).gameObject;
            UISprite quality = item.transform.Find("quality").GetComponent<UISprite>();
            UIIcon icon = item.transform.Find("icon").GetComponent<UIIcon>();
            UILabel name = item.transform.Find("name").GetComponent<UILabel>();
            UILabel level = item.transform.Find("level").GetComponent<UILabel>();
            GameObject Lock = item.transform.Find("lock").gameObject;

            if (soul.elixirDataItems[i].indexId == i)
            {
                // The first time this runs, slot 0 is toggled on and its suit is shown; later
                // calls leave the toggles as the user set them.
                if (setinter)
                {
                    if (i == 0)
                    {
                        JudgeSulit(soul.elixirDataItems[0].elixirId);
                        item.GetComponent<UIToggle>().Set(true);
                    }
                    else
                    {
                        item.GetComponent<UIToggle>().Set(false);
                    }
                    setinter = false;
                }
                // A slot whose required level is above the soul's upgrade level is drawn locked,
                // and its name shows the required level.
                if (soul.elixirDataItems[i].shapeeLevel > soul.upgradeItem.upgradeLevel)
                {
                    icon.IconID = 0;
                    CommonTools.SetElixirQuality(quality, 2);
                    Lock.SetActive(true);
                    level.gameObject.SetActive(false);
                    name.gameObject.SetActive(true);
                    name.effectStyle = UILabel.Effect.None;
                    name.text = string.Format(ManualLangCommon.GetString(95242), soul.elixirDataItems[i].shapeeLevel);
                    UIEventListener.Get(item).onClick = OnInterIndexClick;
                }
                else
                {
                    Lock.SetActive(false);
                    if (soul.elixirDataItems[i].elixirId <= 0)
                    {
                        icon.IconID = 0;
                        CommonTools.SetElixirQuality(quality, 2);
                        level.gameObject.SetActive(false);
                        // Remembers the first unlocked empty slot as the equip target. If no such
                        // slot exists, index keeps its previous value.
                        if (IsFirst)
                        {
                            index = i;
                            IsFirst = false;
                        }
                        name.gameObject.SetActive(false);
                        level.gameObject.SetActive(false);
                        UIEventListener.Get(item).onClick = OnInterIndexClick;
                    }
                    else
                    {
                        // Records in SoulManager which slot and soul hold this elixir, updating an
                        // existing record or adding one. OnDemountClick reads this record.
                        if (SoulManager.GetInstance().elixirdic.ContainsKey(soul.elixirDataItems[i].elixirId))
                        {
                            SoulManager.GetInstance().elixirdic[soul.elixirDataItems[i].elixirId].index = i;
                            SoulManager.GetInstance().elixirdic[soul.elixirDataItems[i].elixirId].instanceId = soul.instanceId;
                        }
                        else
                        {
                            SoulInterIndexAndInstanceId data = new SoulInterIndexAndInstanceId();
                            data.elixirId = soul.elixirDataItems[i].elixirId;
                            data.index = i;
                            data.instanceId = soul.instanceId;
                            SoulManager.GetInstance().elixirdic.Add(soul.elixirDataItems[i].elixirId, data);
                        }
                        ProtoShapeShifting.ShapeShiftingElixirItem temp = SoulManager.GetInstance().exlidic[soul.elixirDataItems[i].elixirId];
                        if (temp != null)
                        {
                            quality.gameObject.SetActive(true);
                            icon.IconID = temp.iconId;
                            level.gameObject.SetActive(true);
                            level.text = temp.level.ToString();
                            CommonTools.SetElixirQuality(quality, temp.quality);

                            name.gameObject.SetActive(false);
                            UIEventListener.Get(item).onClick = OnInterStarClick;
                        }
                    }
                }
            }
        }

        // Slots from the elixir count up to GridMaxCount are shown as locked blanks. For example,
        // 4 elixirs lock slots 4 and 5.
        if (soul.elixirDataItems.Count < GridMaxCount)
        {
            for (int i = soul.elixirDataItems.Count; i < GridMaxCount; i++)
            {
                GameObject item = mInternList.transform.Find(i.ToString()).gameObject;
                UISprite quality = item.transform.Find("quality").GetComponent<UISprite>();
                UIIcon icon = item.transform.Find("icon").GetComponent<UIIcon>();
                UILabel name = item.transform.Find("name").GetComponent<UILabel>();
                UILabel level = item.transform.Find("level").GetComponent<UILabel>();
                GameObject Lock = item.transform.Find("lock").gameObject;

                icon.IconID = 0;
                CommonTools.SetElixirQuality(quality, 2);
                Lock.SetActive(true);
                level.gameObject.SetActive(false);
                name.gameObject.SetActive(false);
                name.text = string.Empty;
            }
        }
        RefactivateInter(soul.elixirBattleScore);
    }

    /// <summary>
    /// The clicked object's name is its slot number. The slot becomes the equip target, and its
    /// elixir's suit is shown; an empty slot maps to id 0, which clears the suit display through
    /// JudgeSulit.
    /// </summary>
    public void OnInterIndexClick(GameObject go)
    {
        index = int.Parse(go.name);
        go.GetComponent<UIToggle>().Set(true);
        if (elixirdic.ContainsKey(int.Parse(go.name)))
        {
            Insuitid = elixirdic[int.Parse(go.name)];
            JudgeSulit(Insuitid);
        }
    }

    /// <summary>
    /// Opens the detail view for the elixir in the clicked slot. It first selects that elixir in
    /// the grid, then builds the text: detail, attributes, effects, suit effects and suit members.
    /// Finally it updates the suit display.
    /// </summary>
    public void OnInterStarClick(GameObject go)
    {
        go.GetComponent<UIToggle>().Set(true);

        SoulInter item = new SoulInter();
        int id = elixirdic[int.Parse(go.name)];

        RefreshInternalActList(id);

        if (SoulManager.GetInstance().exlidic.ContainsKey(id))
        {
            item.iconid = SoulManager.GetInstance().exlidic[id].iconId;
            item.level = SoulManager.GetInstance().exlidic[id].level;
            item.quality = SoulManager.GetInstance().exlidic[id].quality;
            item.name = SoulManager.GetInstance().exlidic[id].elixirName;
            string dec = string.Empty;
            dec += SoulManager.GetInstance().exlidic[id].detail + "\n\n[CDC192]" + ManualLangCommon.GetString(95237) + "[ffffff]";
            for (int i = 0; i < SoulManager.GetInstance().exlidic[SoulManager.GetInstance().exlidic[id].elixirId].upgradeItem.attrItem.Count; i++)
            {
                ProtoCommon.AttriTypeValueItem attriDataItem = SoulManager.GetInstance().exlidic[SoulManager.GetInstance().exlidic[id].elixirId].upgradeItem.attrItem[i];
                // Names longer than two characters get fewer padding spaces than short ones, so
                // the values line up in one column.
                if (XBActorCommon.PropertyDefine.GetAttName(attriDataItem.attriType).Length > 2)
                {
                    dec += "      [ffffff]" + XBActorCommon.PropertyDefine.GetAttName(attriDataItem.attriType) + "        [49DD2D]" + attriDataItem.attriValue + "\n";
                }
                else
                {
                    dec += "      [ffffff]" + XBActorCommon.PropertyDefine.GetAttName(attriDataItem.attriType) + "           [49DD2D]" + attriDataItem.attriValue + "\n";
                }
            }
            dec += "[ffffff]";
            if (SoulManager.GetInstance().exlidic[SoulManager.GetInstance().exlidic[id].elixirId].upgradeItem.effectList.Count > 0)
            {
                for (int i = 0; i < SoulManager.GetInstance().exlidic[SoulManager.GetInstance().exlidic[id].elixirId].upgradeItem.effectList.Count; i++)
                {
                    dec += "      " + SoulManager.GetInstance().exlidic[SoulManager.GetInstance().exlidic[id].elixirId].upgradeItem.effectList[i];
                }
                dec += "\n";
            }
            dec += "\n";
            int suitid = SoulManager.GetInstance().exlidic[SoulManager.GetInstance().exlidic[id].elixirId].suitId;
            if (SoulManager.GetInstance().suitdic.ContainsKey(suitid))
            {
                if (SoulManager.GetInstance().suitdic[suitid].effectList.Count > 0)
                {
                    dec = dec + "[CDC192]" + ManualLangCommon.GetString(333) + "\n[ffffff]";
                    foreach (string str in SoulManager.GetInstance().suitdic[suitid].effectList)
                    {
                        dec = dec + "      " + str + "\n";
                    }

                }
            }
            if (SoulManager.GetInstance().suitdic.ContainsKey(suitid))
            {
                dec += "\n[CDC192]" + SoulManager.GetInstance().suitdic[suitid].suitName + ManualLangCommon.GetString(95245) + "\n[ffffff]";
                List<int> ids = new List<int>();
                ids.AddRange(SoulManager.GetInstance().suitdic[suitid].suitIds);
                if (ids.Count > 0)
                {
                    foreach (int i in ids)
                    {
                        if (i == 0)
                        {
                            dec += "   " + SoulManager.GetInstance().exlidic[i].elixirName + "  ";
                        }
                        else
                        {
                            dec += SoulManager.GetInstance().exlidic[i].elixirName + "  ";
                        }
                    }
                }
            }
            item.dec = dec;
            item.type = 0;
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL, item);
        }
        JudgeSulit(elixirdic[int.Parse(go.name)]);
    }

    /// <summary>
    /// Shows the suit of an elixir. It counts how many of the soul's slot elixirs are suit members;
    /// each matching slot adds one, so a duplicate counts twice. Example: suit {10,11,12} with
    /// slots {10,12,0} gives 2 of 3, so the incomplete label shows. An id of 0 or less clears the
    /// display, and an id missing from exlidic changes only Insuitid.
    /// </summary>
    public void JudgeSulit(int elixir)
    {
        if (elixir > 0)
        {
            Insuitid = elixir;
            soul = SoulManager.GetInstance().GetSelectSoul();
            if (SoulManager.GetInstance().exlidic.ContainsKey(elixir))
            {
                suitdie = SoulManager.GetInstance().exlidic[elixir].suitId;
                if (SoulManager.GetInstance().suitdic.ContainsKey(suitdie))
                {
                    suits = SoulManager.GetInstance().suitdic[suitdie].suitIds;
                    if (suits.Count > 0)
                    {
                        count = 0;
                        for (int i = 0; i < suits.Count; i++)
                        {
                            for (int j = 0; j < soul.elixirDataItems.Count; j++)
                            {
                                if (suits[i] == soul.elixirDataItems[j].elixirId)
                                {
                                    count++;
                                }
                            }
                        }
                        mSuit.IconID = SoulManager.GetInstance().suitdic[suitdie].iconId;
                        if (count >= suits.Count)
                        {
                            mSuitName.text = SoulManager.GetInstance().suitdic[suitdie].suitName;
                            mSuitLaber.text = string.Empty;

                        }
                        else
                        {
                            mSuitLaber.text = ManualLangCommon.GetString(1000533);
                            mSuitName.text = string.Empty;

                        }
                    }
                    else
                    {
                        SetSuitNull();
                    }
                }
                else
                {
                    Insuitid = elixir;
                    SetSuitNull();
                }
            }
        }
        else
        {
            Insuitid = 0;
            SetSuitNull();
        }
    }


    /// <summary>
    /// Repeats JudgeSulit's member count. When the suit is complete it also opens the activation
    /// tip with the suit's name, icon and the soul's quality. Unlike JudgeSulit, an unknown or
    /// empty suit leaves the display unchanged. The parameter hides the field of the same name.
    /// </summary>
    public void IsAct(int Insuitid)
    {
        if (Insuitid > 0)
        {
            soul = SoulManager.GetInstance().GetSelectSoul();
            if (SoulManager.GetInstance().exlidic.ContainsKey(Insuitid))
            {
                suitdie = SoulManager.GetInstance().exlidic[Insuitid].suitId;
                if (SoulManager.GetInstance().suitdic.ContainsKey(suitdie))
                {
                    suits = SoulManager.GetInstance().suitdic[suitdie].suitIds;
                    if (suits.Count > 0)
                    {
                        count = 0;
                        for (int i = 0; i < suits.Count; i++)
                        {
                            for (int j = 0; j < soul.elixirDataItems.Count; j++)
                            {
                                if (suits[i] == soul.elixirDataItems[j].elixirId)
                                {
                                    count++;
                                }
                            }
                        }
                        mSuit.IconID = SoulManager.GetInstance().suitdic[suitdie].iconId;
                        if (count >= suits.Count)
                        {
                            mSuitName.text = SoulManager.GetInstance().suitdic[suitdie].suitName;
                            SoulInternalAct item = new SoulInternalAct();
                            item.elixirName = SoulManager.GetInstance().suitdic[suitdie].suitName;
                            item.quality = soul.quality;
                            item.iconId = SoulManager.GetInstance().suitdic[suitdie].iconId;
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_ACT_TIP, item);
                            mSuitLaber.text = string.Empty;
                        }
                        else
                        {
                            mSuitLaber.text = ManualLangCommon.GetString(1000533);
                            mSuitName.text = string.Empty;
                        }
                    }
                }


            }
        }
        else
        {
            SetSuitNull();
        }
    }

    /// <summary>
    /// Clears the suit icon and name and shows the "no suit" text.
    /// </summary>
    private void SetSuitNull()
    {
        mSuit.IconID = 0;
        mSuitLaber.text = ManualLangCommon.GetString(1000921);
        mSuitName.text = string.Empty;
    }

    /// <summary>
    /// Lists every elixir entry from SoulManager and selects the first item with the given id. With
    /// the default 0, that is the first item whose elixirId is 0, if any. The scroll reset applies
    /// to the soul list's scroll view.
    /// </summary>
    public void RefreshInternalActList(int elixirId = 0, bool isScroll = false)
    {
        mInternGrid.container.Clear();
        mInternGrid.SetContents(SoulManager.GetInstance().elixirDataItems.ToArray());
        mInternGrid.container.Reposition();

        for (int i = 0; i < mInternGrid.container.Count; i++)
        {
            SoulInternItem soulinter = mInternGrid.container.GetItem(i) as SoulInternItem;
            if (soulinter != null && elixirId == soulinter.mitem.elixirId)
            {
                soulinter.OnSelect();
                break;
            }
        }
        if (!isScroll)
        {
            return;
        }

        UIScrollView ScrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
        ScrollView.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// Builds the soul list the same way as RefreshList, but only from souls that can take elixirs.
    /// The fighting soul is listed first only when its maximum star count is above 1.
    /// </summary>
    public void RefreshInternalList(string instanceID = null, bool isScroll = false)
    {
        int siteIndex = 0;
        int count = 0;
        mContain.container.Clear();

        ProtoShapeShifting.ShapeShiftingItem fightSoul = SoulManager.GetInstance().GetFightSoul();
        if (fightSoul != null && fightSoul.qualityItem.maxStar > 1)
        {
            mContain.container.AddItem(SoulManager.GetInstance().GetFightSoul());
            count = 1;
        }
        List<ProtoShapeShifting.ShapeShiftingItem> soulList = SoulManager.GetInstance().GetCanElixirUpSoulList();
        for (int i = 0; i < soulList.Count; i++)
        {
            string instanceId = soulList[i].instanceId;
            if (instanceId.Equals(SoulManager.GetInstance().mFightInstanceID))
            {
                continue;
            }
            mContain.container.AddItem(soulList[i]);
            if (!string.IsNullOrEmpty(instanceID) && instanceId.Equals(instanceID))
            {
                siteIndex = count;
            }
            count++;
        }

        CommonTools.AddNullItemForContain(mContain, 6);

        mContain.container.Reposition();

        for (int i = 0; i < mContain.container.Count; i++)
        {
            SoulItem soulItem = mContain.container.GetItem(i) as SoulItem;
            if (i == siteIndex)
            {
                soulItem.OnClickSelect();
            }
            else
            {
                soulItem.mFocus.SetActive(false);
            }
        }

        if (!isScroll)
        {
            return;
        }
        UIScrollView ScrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
        ScrollView.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// Works only when at least one soul can be starred up. It shows the star-based attribute view
    /// and hides the upgrade area.
    /// </summary>
    public void OnStarBtnClick(GameObject go)
    {
        if (SoulManager.GetInstance().GetCanStarUpSoulList().Count > 0)
        {
            RefreshStarUpAttri();
            mUpgradeObj.SetActive(false);
            RefreshStarUp();
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000836), 3f);
        }
    }

    public void OnStarUpClick()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        ProtoShapeShifting.C2912_ShapeShiftingQualityReqMessage msg = new ProtoShapeShifting.C2912_ShapeShiftingQualityReqMessage();
        msg.instanceId = soul.instanceId;
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2912).SetData(msg));
    }

    void RefreshStarUpPanel()
    {
        RefreshStarUpAttri();
        RefreshStarUp();
    }

    /// <summary>
    /// Lists the current attributes with the star bonus percentage on every row. For example,
    /// addPercent 15 shows "+15%" on each line.
    /// </summary>
    void RefreshStarUpAttri()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        mAttriContain.container.Clear();

        List<SoulAttrInfo> data = new List<SoulAttrInfo>();
        for (int i = 0; i < soul.upgradeItem.attrItem.Count; i++)
        {
            SoulAttrInfo info = new SoulAttrInfo();
            info.type = soul.upgradeItem.attrItem[i].attriType;
            info.value = soul.upgradeItem.attrItem[i].attriValue;
            info.add = string.Format("+{0}%", soul.qualityItem.addPercent);
            data.Add(info);
        }

        mAttriContain.SetContents(data.ToArray());
        CommonTools.AddNullItemForContain(mAttriContain, 5);

        mAttriContain.container.Reposition();

        mPropertyAddTypeLabel.text = ManualLangCommon.GetString(1000838);
    }

    /// <summary>
    /// Shows the star-up controls unless the soul is at its maximum star. The button is disabled
    /// and greyed, with the limit text, while the upgrade level is below the star's required level.
    /// RefreshStarUpGoods runs last and sets the consume helper's visibility from whether the goods
    /// produce a cell.
    /// </summary>
    void RefreshStarUp()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        if (soul.qualityItem.star >= soul.qualityItem.maxStar)
        {
            mMaxStarObj.SetActive(true);
            mCanStarObj.SetActive(true); //是否达到升星解锁的条件（此处是最后一星，故显示成已满足条件，方便美术做动画处理）
            mStarUpConsume.gameObject.SetActive(false);
            mStarUpBtn.widgetGo.SetActive(false);
        }
        else
        {
            mStarUpConsume.gameObject.SetActive(true);
            mStarUpBtn.widgetGo.SetActive(true);
            mMaxStarObj.SetActive(false);
            mCanStarObj.SetActive(true); //是否达到升星解锁的条件
        }

        mStarUpDetailLabel.text = CommonTools.General_Black + soul.qualityItem.effectDetail;

        if (soul.upgradeItem.upgradeLevel < soul.qualityItem.upgradeLevelLimit)
        {
            mStarUpBtn.GetComponent<UIButton>().isEnabled = false;
            ColorUtils.GraySprite(mStarUpBtn.widgetGo.transform.Find("Background").GetComponent<UISprite>());
            mStarUpLimitLabel.gameObject.SetActive(true);
            mStarUpLimitLabel.text = string.Format(ManualLangCommon.GetString(1000839), soul.qualityItem.upgradeLevelLimit);
        }
        else
        {
            mStarUpBtn.GetComponent<UIButton>().isEnabled = true;
            ColorUtils.GraySprite(mStarUpBtn.widgetGo.transform.Find("Background").GetComponent<UISprite>(), false);
            mStarUpLimitLabel.gameObject.SetActive(false);
        }
        RefreshStarUpGoods();
    }

    void RefreshStarUpGoods()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetSelectSoul();
        if (soul == null)
        {
            return;
        }

        ProtoShapeShifting.ShapeShiftingQualityItem qualityItem = soul.qualityItem;

        ItemCell cell = CommonTools.GetItemCellForLite(qualityItem.goods);
        if (cell != null)
        {
            mStarUpConsume.gameObject.SetActive(true);
            mStarUpConsume.SetItemCell(cell);
        }
        else
        {
            mStarUpConsume.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Handler for the inventory update event. It redraws both cost cells and the Light tab's mana
    /// and soul yuan list, whichever tab is open.
    /// </summary>
    void RefreshConsumeGoods()
    {
        RefreshLevelUpGoods();
        RefreshStarUpGoods();

        RefreshMana();
        RefreshSoulYuanContainer();
    }

    /// <summary>
    /// Entering is refused while the current scene is a SoulGatherMap. Otherwise 4005 is sent with
    /// the activity id from the 2934 response.
    /// </summary>
    public void OnXianMoJingGoClick()
    {
        if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.SoulGatherMap)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000914), 3f);
        }
        else
        {
            ProtoActivity.C4005_ActivityEnterReqMessage msg = new ProtoActivity.C4005_ActivityEnterReqMessage();
            msg.activityId = mXianMoJingActivityID;
            GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(4005).SetData(msg));
        }
    }

    public void OnXianMoJingHelpClick()
    {
        HelpData data = new HelpData();
        data.setTitle(ManualLangCommon.GetString(319));
        data.setDes(mXianMoJingDesc);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
    }

    public void RefreshXianMoJingInfo(ProtoShapeShifting.C2934_ShapeShiftingPanelRespMessage msg)
    {
        mXianMoJingActivityID = msg.activeId;
        mXianMoJingDesc = msg.detail;
    }

    void OnLightBtnClick(GameObject go)
    {
        mToggleValue = (int)EnumSoulMain.Light;
        SetToken(true);
        RefreshToggle();
        RequestLightPanel();
    }

    void RequestLightPanel()
    {
        ProtoShapeShifting.C2932_ShapeShiftingVerveLightPanelReqMessage msg = new ProtoShapeShifting.C2932_ShapeShiftingVerveLightPanelReqMessage();
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2932).SetData(msg));
    }

    /// <summary>
    /// Applies a 2932 response: it stores it, then redraws the reward tip, model, preview goods,
    /// soul yuan list (scrolled to the start), mana, progress and button, and prepares the small
    /// effect.
    /// </summary>
    public void RefreshVerveLightPanel(ProtoShapeShifting.C2932_ShapeShiftingVerveLightPanelRespMessage message)
    {
        mLightPanelData = message;

        mRewardTipLabel.text = string.Format(ManualLangCommon.GetString(1000957), SoulManager.GetInstance().GetCurrentVerveData().level);
        RefreshLightModel(mLightPanelData.shapeItem);
        RefreshVervePreviewGoods(mLightPanelData.goodsLiteItem);
        RefreshSoulYuanContainer(true);
        RefreshMana();
        RefreshLightProgress(mLightPanelData.score);
        RefreshDoVerveBtnState();
        PreEffect();
    }

    /// <summary>
    /// Without animation the label caps the score at the maximum, so a score of 130 against 100
    /// shows "100/100". With animation, TweenLightProgress runs towards mLightPanelData.score and
    /// the score argument is not used.
    /// </summary>
    public void RefreshLightProgress(int score, bool showAni = false, bool showEffect = false)
    {
        if (!showAni)
        {
            mVerveProgressLabel.text = (score > mLightPanelData.maxScore ? mLightPanelData.maxScore : score) + "/" + mLightPanelData.maxScore;
            mVerveLightProgress.value = (float)score / (float)mLightPanelData.maxScore;
        }
        else
        {
            iTween.Stop(mVerveLightProgress.gameObject);
            TweenLightProgress();
        }

        if (showEffect)
        {
            if (mLightProgressEffect == null)
            {
                mLightProgressEffect = new ParticleEffectProxy(mVerveLightProgress.gameObject);
            }
            mLightProgressEffect.SetAttachToPanel(true);
            mLightProgressEffect.SetScale(1f);
            mLightProgressEffect.Play("23347");
        }

        mVerveLightProgress.gameObject.SetActive(true);
    }

    /// <summary>
    /// Tweens from the current fill to score/max in (1 - current) * 0.3 seconds. For example, from
    /// 0.5 it takes 0.15 s. Update and completion are called back by name.
    /// </summary>
    private void TweenLightProgress()
    {
        iTween.ValueTo(mVerveLightProgress.gameObject, iTween.Hash(
          "onupdate", "TweenLightProgressUpdate",
          "onupdatetarget", this.gameObject,
          "oncomplete", "TweenLightProgressComplete",
          "oncompletetarget", this.gameObject,
          "from", mVerveLightProgress.value,
          "to", (float)(mLightPanelData.score) / (float)mLightPanelData.maxScore,
          "time", (1.0f - mVerveLightProgress.value) * 0.3f
       ));
    }

    private void TweenLightProgressUpdate(float value)
    {
        mVerveLightProgress.value = value;
        mVerveProgressLabel.text = (mLightPanelData.score > mLightPanelData.maxScore ? mLightPanelData.maxScore : mLightPanelData.score) + "/" + mLightPanelData.maxScore;
    }

    private void TweenLightProgressComplete()
    {
        mVerveLightProgress.value = (float)(mLightPanelData.score) / (float)mLightPanelData.maxScore;
    }

    /// <summary>
    /// The verve button is enabled only when the score has reached the maximum, and it is greyed
    /// out otherwise.
    /// </summary>
    private void RefreshDoVerveBtnState()
    {
        mDoVerveBtn.widgetGo.SetActive(true);

        bool isCanVerve = mLightPanelData.score >= mLightPanelData.maxScore;
        mDoVerveBtn.widgetGo.GetComponent<UIButton>().isEnabled = isCanVerve;
        ColorUtils.GraySprite(mDoVerveBtn.widgetGo.GetComponent<UISprite>(), !isCanVerve);
    }

    /// <summary>
    /// Builds the Light tab model the same way as the Soul tab model. Here the view update passes
    /// only the body parts. On creation the model moves 0.4 up and 46.5 nearer on z and turns 145
    /// degrees.
    /// </summary>
    private void RefreshLightModel(ProtoCommon.ShapeItem shapeItem)
    {
        SpriteProtoData spdata = SpriteProtoData.Create(shapeItem.bipId.ToString(), shapeItem.items, false);
        for (int i = 0; i < shapeItem.items.Count; i++)
        {
            if (spdata.bodypartDic.ContainsKey(shapeItem.items[i].partType))
            {
                spdata.bodypartDic[shapeItem.items[i].partType] = string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(shapeItem.items[i].id), shapeItem.items[i].shadeId);
            }
        }
        if (mVerveLightModel == null)
        {
            mVerveLightModel = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spdata);
            mVerveLightModel.Enable();
            mVerveLightModelTex.mainTexture = mVerveLightModel.texture;
            mVerveLightModel.model.transform.position -= new Vector3(0f, -0.4f, 46.5f);
            mVerveLightModel.model.transform.localRotation = Quaternion.Euler(0, 145, 0);
            RenderTextureUnit bgUnit = RenderTextureMngr.Instance().Get(mVerveLightModel.Name);
            bgUnit.camera.orthographic = false;
            bgUnit.camera.fieldOfView = 37f;
            mVerveLightModel.model.SetModelScale(shapeItem.scale * 1f / 100f);
        }
        else
        {
            mVerveLightModel.model.ChangeView(spdata.bodypartDic);
            mVerveLightModel.model.SetModelScale(shapeItem.scale * 1f / 100f);
        }
    }

    public void RefreshVervePreviewGoods(List<ProtoGoodsCommon.GoodsLiteItem> items)
    {
        List<ItemCell> cells = CommonTools.GetItemCell(items);
        cells.Sort(RewardGoodsCompare);
        mVervePreviewContainer.container.Clear();

        if (cells != null && cells.Count > 0)
        {
            mVervePreviewContainer.SetContents(cells.ToArray());
        }
        CommonTools.AddNullItemForContain(mVervePreviewContainer, 5);
        mVervePreviewContainer.container.Reposition();
    }

    /// <summary>
    /// Sorts by quality in descending order, because b is compared against a.
    /// </summary>
    private int RewardGoodsCompare(ItemCell a, ItemCell b)
    {
        ItemDataBase ad = a.data;
        ItemDataBase bd = b.data;

        return bd.qualityType.CompareTo(ad.qualityType);
    }

    /// <summary>
    /// Rebuilds the soul yuan list from SoulManager and pads it. ResetPos scrolls it back to the
    /// start. It then checks the guide step that points at the first item.
    /// </summary>
    private void RefreshSoulYuanContainer(bool ResetPos = false)
    {
        List<ItemCell> list = SoulManager.GetInstance().GetSoulYuanItemList();
        mSoulYuanContainer.container.Clear();
        mSoulYuanContainer.SetContents(list.ToArray());
        CommonTools.AddNullItemForContain(mSoulYuanContainer, 5);
        mSoulYuanContainer.container.Reposition();

        if (ResetPos)
        {
            UIScrollView scroll = mSoulYuanContainer.container.transform.parent.GetComponent<UIScrollView>();
            if (scroll != null)
            {
                scroll.SetDragAmount(0, 0, false);
            }
        }

        OnCheckLight2932MsgGuide();
    }

    /// <summary>
    /// Shows the player's current mana. The cost line is updated only when SoulManager returns a
    /// cost; otherwise it keeps its previous text.
    /// </summary>
    private void RefreshMana()
    {
        mCurrentManaSprite.spriteName = CommonTools.GetTokenTypeSmallIcon(TokenTypeEnum.Mana);
        mCurrentManaLabel.text = string.Format(ManualLangCommon.GetString(1000959), RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Mana));

        ProtoCommon.TokenTypeValueItem verveConsume = SoulManager.GetInstance().GetVerveConsume();
        if (verveConsume != null)
        {
            mConsumeManaSprite.spriteName = CommonTools.GetTokenTypeSmallIcon(verveConsume.type);
            mConsumeManaLabel.text = string.Format(ManualLangCommon.GetString(1000960), verveConsume.num);
        }
    }

    public void OnVerveClick()
    {
        ProtoShapeShifting.C2933_ShapeShiftingVerveLightReqMessage msg = new ProtoShapeShifting.C2933_ShapeShiftingVerveLightReqMessage();
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2933).SetData(msg));
    }

    public void OnManaShopClick()
    {
        if (mLightPanelData == null)
        {
            return;
        }

        // goId arrives as a string and is parsed to an int, and int.Parse throws if it is not
        // numeric.
        ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
        msg.goId = int.Parse(mLightPanelData.goId);
        msg.goodsId = mLightPanelData.goodsId;
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(1021).SetData(msg));
    }

    public void OnLightHelpClick()
    {
        HelpData data = new HelpData();
        data.setTitle(ManualLangCommon.GetString(319));
        data.setDes(mLightPanelData.detail);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
    }

    /// <summary>
    /// Applies a 2933 response: it stores the reward, copies the new score into the panel data,
    /// redraws the progress with its effect but no tween, redraws the button and mana, then starts
    /// the light animation.
    /// </summary>
    public void ProcessVerveSuccess(ProtoShapeShifting.C2933_ShapeShiftingVerveLightRespMessage msg)
    {
        rewardData = msg;
        mLightPanelData.score = msg.score;

        RefreshLightProgress(rewardData.score, false, true);
        RefreshDoVerveBtnState();
        RefreshMana();
        PlayLightAnim();
    }

    /// <summary>
    /// StopAllCoroutines cancels a LightAnim already running, and any other coroutine on this
    /// behaviour, so two animations never overlap.
    /// </summary>
    private void PlayLightAnim()
    {
        StopAllCoroutines();
        StartCoroutine(LightAnim());
    }

    /// <summary>
    /// Plays the model's "Open" action with the small effect, waits 3 s, runs the 0.4 s big effect,
    /// then opens the result UI with rewardData, plays the same action with 0 as its last argument,
    /// and clears the reward.
    /// </summary>
    private IEnumerator LightAnim()
    {
        SetEffectPanel(true);
        mVerveLightModel.model.PlayerActionWithStr("Open", 0, 1);
        mSmallEffectObj.SetActive(true);
        yield return new WaitForSeconds(3f);
        yield return StartCoroutine(PlayBigEffect());

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_VERVE_RESULT, rewardData);
        mVerveLightModel.model.PlayerActionWithStr("Open", 0, 0);
        rewardData = null;
    }

    /// <summary>
    /// Starts the small effect, then hides its object and the effect panel. LightAnim shows the
    /// object again when the animation begins.
    /// </summary>
    private void PreEffect()
    {
        if (mLightSmallEffect == null)
        {
            mLightSmallEffect = new ParticleEffectProxy(mSmallEffectObj);
        }
        mLightSmallEffect.SetAttachToPanel(true);
        mLightSmallEffect.SetScale(1f);
        mLightSmallEffect.Play("26287");
        mSmallEffectObj.SetActive(false);
        SetEffectPanel(false);
    }

    /// <summary>
    /// Shows the big effect with a sound for 0.4 s, then hides both effect objects and the panel.
    /// </summary>
    private IEnumerator PlayBigEffect()
    {
        mBigEffectObj.SetActive(true);
        if (mLightBigEffect == null)
        {
            mLightBigEffect = new ParticleEffectProxy(mBigEffectObj);
        }
        mLightBigEffect.SetAttachToPanel(true);
        mLightBigEffect.SetScale(1f);
        mLightBigEffect.Play("26288");
        UIFuncAudioManager.GetInstance().Play(210);
        yield return new WaitForSeconds(0.4f);
        mSmallEffectObj.SetActive(false);
        mBigEffectObj.SetActive(false);
        SetEffectPanel(false);
    }

    void SetEffectPanel(bool active)
    {
        NGUITools.SetActive(mLightEffectPanel, active);
    }

    /// <summary>
    /// Placing soul yuan is allowed only while the score is below the maximum. The item's id,
    /// score, count and effect start point are cached first. Event 0 places one item, and any other
    /// event places as many as needed.
    /// </summary>
    void OnSoulYuanSelect(int eventOP, ASUIItemBase item)
    {
        if (mLightPanelData.score < mLightPanelData.maxScore)
        {
            SoulYuanItem soulyuanItem = item as SoulYuanItem;
            mCurrentInstanceID = soulyuanItem.InstanceID;
            mCurrentInstanceScore = soulyuanItem.GetScore();
            mCurrentInstanceCount = soulyuanItem.Count;
            mSelectSoulYuanPos = soulyuanItem.GetEffectStartPos();
            if (eventOP == 0)
            {
                SendVerveLightUpdate();
            }
            else
            {
                SendVerveLightUpdate(true);
            }
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000963), 3f);
        }
    }

    /// <summary>
    /// For one-key placement it sends the id once for each item needed to fill the bar, capped by
    /// the count held. Example: max 100 and score 30 need 70; items worth 20 need ceil(3.5) = 4,
    /// but only 3 are held, so "id,id,id" is sent. If one item covers the need, a single id is
    /// sent.
    /// </summary>
    private void SendVerveLightUpdate(bool isOneKey = false)
    {
        ProtoShapeShifting.C2935_ShapeShiftingVerveLightPreviewReqMessage msg = new ProtoShapeShifting.C2935_ShapeShiftingVerveLightPreviewReqMessage();
        if (!isOneKey)
        {
            msg.goodsInstanceIds = mCurrentInstanceID;
        }
        else
        {
            int needScore = (mLightPanelData.maxScore - mLightPanelData.score);
            if (needScore <= mCurrentInstanceScore)
            {
                msg.goodsInstanceIds = mCurrentInstanceID;
            }
            else
            {
                int needCount = Mathf.CeilToInt((float)needScore / (float)mCurrentInstanceScore);
                int currentCount = Mathf.Min(needCount, mCurrentInstanceCount);
                StringBuilder allID = new StringBuilder();
                allID.Append(mCurrentInstanceID);
                for (int i = 1; i < currentCount; i++)
                {
                    allID.Append("," + mCurrentInstanceID);
                }
                msg.goodsInstanceIds = allID.ToString();
            }
        }
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2935).SetData(msg));
    }

    /// <summary>
    /// Applies a 2935 response: it stores the new score, then plays a burst at the chosen item and
    /// sends a ball to the progress bar. The bar is redrawn only when the ball arrives.
    /// </summary>
    public void UpdateLightProgress(ProtoShapeShifting.C2935_ShapeShiftingVerveLightPreviewRespMessage msg)
    {
        mLightPanelData.score = msg.score;
        ShowBombEffect(mSelectSoulYuanPos);
        OnMoveEffectStart(mSelectSoulYuanPos, mVerveLightProgress.transform.position);
    }

    private void ShowBombEffect(Vector3 position)
    {
        SetEffectPanel(true);
        mBombObj.transform.position = position;
        mBombObj.SetActive(true);
        if (mBombEffect == null)
        {
            mBombEffect = new ParticleEffectProxy(mBombObj);
        }
        mBombEffect.SetAttachToPanel(true);
        mBombEffect.SetScale(1f);
        mBombEffect.Play("23345");
        SetEffectPanel(false);
    }

    /// <summary>
    /// Moves the ball in world space to the target over 0.4 s at a linear pace, and iTween then
    /// calls OnMoveEffectFinish by name.
    /// </summary>
    private void OnMoveEffectStart(Vector3 from, Vector3 to)
    {
        SetEffectPanel(true);
        mMoveBallObj.SetActive(true);
        mMoveBallObj.transform.position = from;
        if (mMoveBallEffect == null)
        {
            mMoveBallEffect = new ParticleEffectProxy(mMoveBallObj);
        }
        mMoveBallEffect.SetAttachToPanel(true);
        mMoveBallEffect.SetScale(1f);
        mMoveBallEffect.Play("23346");
        iTween.MoveTo(mMoveBallObj, iTween.Hash("position", to,
                                                "islocal", false,
                                                "time", 0.4f,
                                                "oncompletetarget", this.gameObject,
                                                "oncomplete", "OnMoveEffectFinish",
                                                "easeType", iTween.EaseType.linear
        ));
    }

    /// <summary>
    /// Hides the effects, then animates the progress towards the stored score with its effect. It
    /// rebuilds the soul yuan list because counts have changed, then checks the guide for the verve
    /// button.
    /// </summary>
    private void OnMoveEffectFinish()
    {
        mBombObj.SetActive(false);
        mMoveBallObj.SetActive(false);
        SetEffectPanel(false);
        RefreshLightProgress(mLightPanelData.score, true, true);
        RefreshDoVerveBtnState();
        RefreshSoulYuanContainer();

        OnCheckLight2935MsgGuide();
    }

    /// <summary>
    /// Removes the Light tab model and terminates each Light tab effect proxy it created, setting
    /// each field to null so later calls recreate them.
    /// </summary>
    private void ReleaseLightPanel()
    {
        if (mVerveLightModel != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mVerveLightModel);
            mVerveLightModel = null;
        }
        if (mLightSmallEffect != null)
        {
            mLightSmallEffect.Terminate();
            mLightSmallEffect = null;
        }
        if (mLightBigEffect != null)
        {
            mLightBigEffect.Terminate();
            mLightBigEffect = null;
        }
        if (mLightProgressEffect != null)
        {
            mLightProgressEffect.Terminate();
            mLightProgressEffect = null;
        }
        if (mBombEffect != null)
        {
            mBombEffect.Terminate();
            mBombEffect = null;
        }
        if (mMoveBallEffect != null)
        {
            mMoveBallEffect.Terminate();
            mMoveBallEffect = null;
        }
    }

    /// <summary>
    /// Unity calls this whenever the behaviour is enabled. It cancels coroutines, hides the effect
    /// panel and resets the model's action. A reward left over from an animation that was cut short
    /// is shown here instead.
    /// </summary>
    private void OnEnable()
    {
        StopAllCoroutines();
        if (mLightEffectPanel != null && mLightEffectPanel.activeSelf)
        {
            mLightEffectPanel.SetActive(false);
        }

        if (mVerveLightModel != null)
        {
            mVerveLightModel.model.PlayerActionWithStr("Open", 0, 0);
        }

        if (rewardData != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_VERVE_RESULT, rewardData);
            rewardData = null;
        }
    }

    /// <summary>
    /// Sends the selected soul and mCurrentSkillID.
    /// </summary>
    public void OnSkillUpClick()
    {
        ProtoShapeShifting.C2937_ShapeShiftingSkillUpgradeReqMessage msg = new ProtoShapeShifting.C2937_ShapeShiftingSkillUpgradeReqMessage();
        msg.instanceId = SoulManager.GetInstance().mSelectInstanceID;
        msg.skillId = mCurrentSkillID;
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2937).SetData(msg));
    }

    /// <summary>
    /// Ignores responses for a soul other than the selected one. Otherwise it replaces the cost of
    /// that skill in the cached list, then redraws the cost, plays the skill-up effect and keeps
    /// that skill selected.
    /// </summary>
    public void UpdateShapeShiftingSkillItem(ProtoShapeShifting.C2937_ShapeShiftingSkillUpgradeRespMessage msg)
    {
        if (msg.instanceId != SoulManager.GetInstance().mSelectInstanceID)
        {
            return;
        }
        for (int i = 0; i < skillItems.Count; i++)
        {
            if (skillItems[i].skillId == msg.shapeSkillItems.skillId)
            {
                skillItems[i].liteItem = msg.shapeSkillItems.liteItem;
                break;
            }
        }
        RefreshSkillConsume(msg.shapeSkillItems.skillId);
        PlaySkillUpEffect(msg.shapeSkillItems.skillId);
        SetSkillSelectBySkillID(msg.shapeSkillItems.skillId);
    }

    /// <summary>
    /// Selects the matching skill item and deselects every other.
    /// </summary>
    private void SetSkillSelectBySkillID(int skillID)
    {
        for (int i = 0; i < mSkillContain.container.Count; i++)
        {
            SoulSkillItem skillItem = mSkillContain.container.GetItem(i) as SoulSkillItem;

            skillItem.SetSelect(skillItem.GetSkillID() == skillID);
        }
    }

    /// <summary>
    /// Shows the first cost cell of the skill. A skill with no cost cells shows the max marker
    /// instead of the upgrade controls.
    /// </summary>
    private void RefreshSkillConsume(int skillID)
    {
        for (int i = 0; i < skillItems.Count; i++)
        {
            if (skillItems[i].skillId == skillID)
            {
                List<ItemCell> items = CommonTools.GetItemCell(skillItems[i].liteItem);
                if (items != null && items.Count > 0)
                {
                    ItemCell item = items[0];
                    mSkillUpGoods.SetItemCell(item);
                    mCanSkillUpObj.SetActive(true);
                    mSkillMaxObj.SetActive(false);
                }
                else
                {
                    mCanSkillUpObj.SetActive(false);
                    mSkillMaxObj.SetActive(true);
                }
                break;
            }
        }
    }

    private void PlaySkillUpEffect(int skillID)
    {
        for (int i = 0; i < mSkillContain.container.Count; i++)
        {
            SoulSkillItem skillItem = mSkillContain.container.GetItem(i) as SoulSkillItem;
            if (skillID == skillItem.GetSkillID())
            {
                skillItem.ShowSkillUpEffect();
                break;
            }
        }
    }

    /// <summary>
    /// Makes the clicked skill the current one, deselects the others and shows its cost.
    /// </summary>
    private void OnSkillItemSelect(int eventType, ASUIItemBase item)
    {
        SoulSkillItem skillItem = item as SoulSkillItem;
        mCurrentSkillID = skillItem.GetSkillID();
        for (int i = 0; i < mSkillContain.container.Count; i++)
        {
            SoulSkillItem skill = mSkillContain.container.GetItem(i) as SoulSkillItem;
            skill.SetSelect(skill.Equals(skillItem));
        }

        RefreshSkillConsume(mCurrentSkillID);
    }

    /// <summary>
    /// Hides the skill section until the 2938 response arrives and SetShapeShifitingSkillPanelData
    /// shows it again.
    /// </summary>
    private void OnSkillPanelClick(GameObject go)
    {
        mSkillObj.SetActive(false);
        RequestShapeShiftingSkillPanel();
    }

    private void RequestShapeShiftingSkillPanel()
    {
        ProtoShapeShifting.C2938_ShapeShiftingSkillPanelReqMessage msg = new ProtoShapeShifting.C2938_ShapeShiftingSkillPanelReqMessage();
        msg.instanceId = SoulManager.GetInstance().mSelectInstanceID;
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2938).SetData(msg));
    }

    /// <summary>
    /// Stores the skill upgrade data and selects the first skill, in grid order, that still has a
    /// cost. Example: if the first skill is maxed and the second has a cost, the second is
    /// selected. If none has a cost, the first item is selected. The skill section is shown either
    /// way.
    /// </summary>
    public void SetShapeShifitingSkillPanelData(ProtoShapeShifting.C2938_ShapeShiftingSkillPanelRespMessage msg)
    {
        skillItems = msg.skillItems;
        for (int i = 0; i < mSkillContain.container.Count; i++)
        {
            SoulSkillItem tempItem = mSkillContain.container.GetItem(i) as SoulSkillItem;
            int skillID = tempItem.GetSkillID();

            for (int j = 0; j < skillItems.Count; j++)
            {
                List<ItemCell> content = CommonTools.GetItemCell(skillItems[j].liteItem);
                if (skillItems[j].skillId == skillID && content != null && content.Count > 0)
                {
                    tempItem.OnSelect();
                    mSkillObj.SetActive(true);
                    return;
                }
            }
        }

        if (mSkillContain.container.Count > 0)
        {
            SoulSkillItem tempItem = mSkillContain.container.GetItem(0) as SoulSkillItem;
            tempItem.OnSelect();
        }
        mSkillObj.SetActive(true);
    }

    /// <summary>
    /// Skill red points show only when the selected soul is the fighting soul. The tab dot shows if
    /// any skill item has one.
    /// </summary>
    private void OnSkillRedPointRefresh()
    {
        if (SoulManager.GetInstance().mSelectInstanceID.Equals(SoulManager.GetInstance().mFightInstanceID))
        {
            bool showTip = false;
            for (int i = 0; i < mSkillContain.container.Count; i++)
            {
                SoulSkillItem skillItem = mSkillContain.container.GetItem(i) as SoulSkillItem;
                bool skillRedPoint = SoulManager.GetInstance().isSkillRedPoint(skillItem.GetSkillID());
                skillItem.ShowRedPoint(skillRedPoint);
                if (skillRedPoint)
                {
                    showTip = true;
                }
            }
            mSkillTabRedPoint.SetActive(showTip);
        }
        else
        {
            mSkillTabRedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// Attribute and star tab dots follow red point ids 52 and 53, and, like skill dots, show only
    /// for the fighting soul.
    /// </summary>
    private void OnAttrRedPointRefresh()
    {
        if (SoulManager.GetInstance().mSelectInstanceID.Equals(SoulManager.GetInstance().mFightInstanceID))
        {
            mAttrTabRedPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(52));
        }
        else
        {
            mAttrTabRedPoint.SetActive(false);
        }
    }

    private void OnStartRedPointRefresh()
    {
        if (SoulManager.GetInstance().mSelectInstanceID.Equals(SoulManager.GetInstance().mFightInstanceID))
        {
            mStartTabRedPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(53));
        }
        else
        {
            mStartTabRedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// Guide (10053, 3) points at the light button. The guide checks for (10053, 4) after the soul
    /// yuan list is rebuilt and (10053, 5) after a placement finishes form the rest of the chain.
    /// </summary>
    private void OnCheckOpenGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10053, 3))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mLightBtn.gameObject, delegate()
            {
                OnLightBtnClick(null);
            }, 10053, 3);
        }
    }

    private void OnCheckLight2932MsgGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10053, 4))
        {
            if (mSoulYuanContainer.container.Count > 0)
            {
                SoulYuanItem item = mSoulYuanContainer.container.GetItem(0) as SoulYuanItem;
                if (item != null)
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(item.mOneKeyPlaceBtn.widgetGo, delegate()
                    {
                        item.OnOneKeyVerveClick();
                    }, 10053, 4);
                }
            }
        }
    }

    /// <summary>
    /// The verve button guide starts only once the score has reached the maximum.
    /// </summary>
    private void OnCheckLight2935MsgGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10053, 5))
        {
            if (mLightPanelData.score >= mLightPanelData.maxScore)
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mDoVerveBtn.widgetGo, delegate()
                {
                    OnVerveClick();
                }, 10053, 5);
            }
        }
    }

    /// <summary>
    /// The Group tab opens only when a soul can be starred up; otherwise an alert shows.
    /// RefreshToggle runs in both cases so the toggles match mToggleValue.
    /// </summary>
    void OnGroupBtnClick(GameObject go)
    {
        if (SoulManager.GetInstance().GetCanStarUpSoulList().Count > 0)
        {
            mToggleValue = (int)EnumSoulMain.Group;
            SetToken(true);
            RequestGroupPanel();
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000832), 3f);
        }
        RefreshToggle();
    }

    private void RequestGroupPanel()
    {
        ProtoShapeShifting.C2939_ShapeShiftingGroupPanelReqMessage msg = new ProtoShapeShifting.C2939_ShapeShiftingGroupPanelReqMessage();
        GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2939).SetData(msg));
    }

    /// <summary>
    /// Applies a 2939 response. It clears the pending choices, then redraws the fighting soul's
    /// score, model, name and element. Next it fills the attributes and the positions, and lists
    /// element matches with the fighting soul's own element first. Last it fills the selectable
    /// souls.
    /// </summary>
    public void RefreshGroupPanel(ProtoShapeShifting.C2939_ShapeShiftingGroupPanelRespMessage msg)
    {
        mGroupListSelectIndex = -1;
        mGroupPosSelectIndex = -1;

        mGroupBattleScore.text = msg.battleScore.ToString();
        RefreshGroupModel();
        ProtoShapeShifting.ShapeShiftingItem fightSoul = SoulManager.GetInstance().GetFightSoul();
        if (fightSoul != null)
        {
            mGroupName.text = CommonTools.GetColorByQuality(fightSoul.quality) + fightSoul.name + (fightSoul.upgradeItem.upgradeLevel > 1 ? ("+" + fightSoul.upgradeItem.upgradeLevel) : string.Empty);
        }
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11 && fightSoul != null)
        {
            mGroupElementSprite.gameObject.SetActive(true);
            SetElementSprite(mGroupElementSprite, fightSoul.fiveType);
        }
        else
        {
            mGroupElementSprite.gameObject.SetActive(false);
        }
        mGroupTable.enabled = true;
        mGroupTable.Reposition();
        mGroupTable.repositionNow = true;

        mGroupAttrContain.container.Clear();
        mGroupAttrContain.SetContents(msg.attrItems.ToArray());
        mGroupAttrContain.container.Reposition();

        mGroupPosContain.container.Clear();
        mGroupPosContain.SetContents(msg.pointItems.ToArray());
        mGroupPosContain.container.Reposition();

        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetFightSoul();
        mGroupFiveContain.container.Clear();
        List<ProtoShapeShifting.ShapeShiftingFiveHarmItem> fiveHarmItems = new List<ProtoShapeShifting.ShapeShiftingFiveHarmItem>();
        if (soul != null)
        {
            fiveHarmItems.Add(new ProtoShapeShifting.ShapeShiftingFiveHarmItem(){fiveType = soul.fiveType});
        }
        fiveHarmItems.AddRange(msg.harmItems);
        mGroupFiveContain.SetContents(fiveHarmItems.ToArray());
        mGroupFiveContain.container.Reposition();

        mGroupSoulContain.container.Clear();
        foreach(var item in SoulManager.GetInstance().mSouls.Values)
        {
            // The selectable souls leave out the fighting soul, souls with canShow false, and
            // souls whose level is above the player's level.
            if ((item.instanceId.Equals(SoulManager.GetInstance().mFightInstanceID) || !item.canShow)
                || RoleCharacter.GetInstance().Level < item.level)
            {
                continue;
            }
            
            mGroupSoulContain.container.AddItem(item);
        }
        mGroupSoulContain.container.Reposition();
    }

    /// <summary>
    /// Builds the Group tab model of the fighting soul the same way as RefreshMainModel, with its
    /// own render unit and start position.
    /// </summary>
    private void RefreshGroupModel()
    {
        ProtoShapeShifting.ShapeShiftingItem soul = SoulManager.GetInstance().GetFightSoul();
        if (soul == null)
        {
            return;
        }
        SpriteProtoData spdata = SpriteProtoData.Create(soul.shapeItem.bipId.ToString(), soul.shapeItem.items, false);
        for (int i = 0; i < soul.shapeItem.items.Count; i++)
        {
            if (spdata.bodypartDic.ContainsKey(soul.shapeItem.items[i].partType))
            {
                spdata.bodypartDic[soul.shapeItem.items[i].partType] = string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(soul.shapeItem.items[i].id), soul.shapeItem.items[i].shadeId);
            }
        }
        if (mGroupTxChar == null)
        {
            mGroupTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spdata);
            mGroupTxChar.Enable();
            mGroupModelTex.mainTexture = mGroupTxChar.texture;
            mOriGroupModelPos = mGroupTxChar.model.transform.position;
            RenderTextureUnit bgUnit = RenderTextureMngr.Instance().Get(mGroupTxChar.Name);
            bgUnit.camera.orthographic = false;
            bgUnit.camera.fieldOfView = 37f;
            mGroupTxChar.model.SetModelScale(soul.shapeItem.scale / 100f);
        }
        else
        {
            mGroupTxChar.model.ChangeView(spdata.bipResName, spdata.bodypartDic);
            mGroupTxChar.model.SetModelScale(soul.shapeItem.scale / 100f);
        }
        mGroupTxChar.model.transform.position = mOriGroupModelPos + new Vector3(0f, 0.36f + soul.shapeItem.y / 100f, -46.5f);
        mGroupModelRotate.target = mGroupTxChar.model.transform;
        mGroupModelRotate.SetRotate(soul.angle + 180, 0f);
        mGroupModelRotate.SetPerspectiveRotate();
        mGroupTxChar.model.AnimIdle();
    }

    private void ReleaseGroupModel()
    {
        if (mGroupTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mGroupTxChar);
            mGroupTxChar = null;
        }
    }

    /// <summary>
    /// Records the clicked soul. If a position is already chosen, the soul is assigned to it at
    /// once; otherwise the position click sends the assignment later.
    /// </summary>
    private void OnGroupListContainEvent(int eventOp, ASUIItemBase item)
    {
        SoulGroupItem soulGroupItem = item as SoulGroupItem;
        mGroupListSelectIndex = soulGroupItem.id;
        if (mGroupPosSelectIndex < 0)
        {
            return;
        }
        ProtoShapeShifting.ShapeShiftingItem soul = soulGroupItem.GetShapeShiftingItem();
        if (soul == null)
        {
            return;
        }
        SendGroupPosChangeMessage(mGroupPosSelectIndex, soul.instanceId);
    }

    /// <summary>
    /// Event -1 clears both choices. Clicking the already chosen position sends an empty instance
    /// id, which clears that position. Otherwise the position becomes the choice and is sent when a
    /// soul is also chosen. The stored soul id is read back as a container index, so
    /// SoulGroupItem.id must equal the item's index.
    /// </summary>
    private void OnGroupPosContainEvent(int eventOp, ASUIItemBase item)
    {
        if (eventOp == -1)
        {
            mGroupListSelectIndex = -1;
            mGroupPosSelectIndex = -1;
            return;
        }
        SoulGroupPosItem posItem = item as SoulGroupPosItem;
        if (posItem.id == mGroupPosSelectIndex)
        {
            SendGroupPosChangeMessage(mGroupPosSelectIndex, string.Empty);
            return;
        }
        mGroupPosSelectIndex = posItem.id;
        if (mGroupListSelectIndex < 0)
        {
            return;
        }

        SoulGroupItem soulItem = mGroupSoulContain.container.GetItem(mGroupListSelectIndex) as SoulGroupItem;
        ProtoShapeShifting.ShapeShiftingItem soul = soulItem.GetShapeShiftingItem();

        if (soul != null)
        {
            SendGroupPosChangeMessage(mGroupPosSelectIndex, soul.instanceId);
        }
    }

    public void OnGroupHelpClick()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE);
    }

    /// <summary>
    /// posIndex is a container index; the server receives that item's indexId. The choices and
    /// every focus frame are reset even when nothing is sent.
    /// </summary>
    private void SendGroupPosChangeMessage(int posIndex, string instanceID)
    {
        SoulGroupPosItem posItem = mGroupPosContain.container.GetItem(posIndex) as SoulGroupPosItem;

        if (posItem != null)
        {
            ProtoShapeShifting.ShapeShitingGroupPointItem item = posItem.GetGroupPointItem();
            if (item != null)
            {
                ProtoShapeShifting.C2940_ShapeShiftingGroupSelectReqMessage msg = new ProtoShapeShifting.C2940_ShapeShiftingGroupSelectReqMessage();
                msg.indexId = item.indexId;
                msg.instanceId = instanceID;
                GameServerHelper.GetInstance().SendMessage(GameServerHelper.GetInstance().GetMessage(2940).SetData(msg));
            }
        }
        ResetGroupState();
    }

    private void ResetGroupState()
    {
        mGroupListSelectIndex = -1;
        mGroupPosSelectIndex = -1;

        for (int i = 0; i < mGroupSoulContain.container.Count; i++)
        {
            SoulGroupItem item = mGroupSoulContain.container.GetItem(i) as SoulGroupItem;
            if (item != null)
            {
                item.SetFocusState(false);
            }
        }
        for (int i = 0; i < mGroupPosContain.container.Count; i++)
        {
            SoulGroupPosItem item = mGroupPosContain.container.GetItem(i) as SoulGroupPosItem;
            if (item != null)
            {
                item.SetFocusState(false);
            }
        }
    }

    /// <summary>
    /// Element types 1 to 5 pick the matching sprite; any other value leaves the sprite unchanged.
    /// </summary>
    private void SetElementSprite(UISprite sprite, int spriteType)
    {
        switch (spriteType)
        {
            case 1:
                sprite.spriteName = "bs_jin1";
                break;
            case 2:
                sprite.spriteName = "bs_mu1";
                break;
            case 3:
                sprite.spriteName = "bs_shui1";
                break;
            case 4:
                sprite.spriteName = "bs_huo1";
                break;
            case 5:
                sprite.spriteName = "bs_tu1";
                break;
        }
    }

    /// <summary>
    /// Asks each soul list row to redraw its help state.
    /// </summary>
    public void RefreshHelpState()
    {
        for (int i = 0; i < mContain.container.Count; i++)
        {
            SoulItem soulItem = mContain.container.GetItem(i) as SoulItem;
            soulItem.RefreshHelpState();
        }
    }
}

/// <summary>
/// Tab ids stored in mToggleValue. OnStart uses the same numbers (1, 5, 6, 7, 8) directly, and 2 to
/// 4 are not used.
/// </summary>
public enum EnumSoulMain
{
    Soul = 1,
    Verve = 5,
    Internal = 6,
    Light = 7,
    Group = 8
};

/// <summary>
/// Elixir slot states with implicit values 0, 1 and 2. SetInterObj switches on them.
/// </summary>
public enum EnumInter
{
    未开启,
    未熔炼,
    已熔炼
}
