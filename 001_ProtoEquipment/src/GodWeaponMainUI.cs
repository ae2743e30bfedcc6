/*
 * Drives a full-screen weapon panel that shows the weapon's name, score, stage, rendered model and
 * attributes. It switches between a fengling view, where three slots roll, and a tupo view, chosen
 * from the manager's current weapon data. Widgets are bound by name in OnPostWidgetAssemble,
 * prefabs are loaded in ManualAssembleUI, and OnStart fills everything through RefreshPanel.
 * Server replies come back through GodWeaponRefresh, FengLing and Stage. A fengling reply locks
 * the controls and starts the rolls; once every slot has stopped, FenglingEvent schedules
 * DelayEffect after half a second and RollFinish after two seconds, and RollFinish unlocks the
 * controls. The Flag, mCurrentLucky and mCurrentLuckyIndex fields, plus the manager's IsInFengLing
 * flag, carry state across that sequence.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LormeZa;
using ProtoBuf;
using ProtoGodWeapon;
using Albenor.Commons;
using ProtoEquipment;
using ProtoAttri;
using ProtoBase;



public class GodWeaponMainUI : ASteinUIBase
{
    /// <summary>
    /// Pending attribute change. BattleScoreChange hands it to XBCharacterManager and then clears
    /// it, and BattleScoreChange runs from RollFinish and OnCloseComplete. OnStart sets it to null
    /// after RefreshPanel.
    /// </summary>
    public ProtoAttri.C0400_AttriChangeRespMessage C0400_AttrChange;
    /// <summary>
    /// Its activeSelf is treated as "main view is showing": OnGodWeaponClick returns early while it
    /// is active.
    /// </summary>
    private GameObject mGodWeaponObj;
    private CommonCurrencyHelper mCommonCurrency;
    private SUIButtonWidget mExitBtn;
    private SUIButtonWidget mGodWeaponBtn;
    private SUIButtonWidget mShapeBtn;
    private SUIButtonWidget mBlessBtn;
    private GameObject mWeaponStar;
    private UILabel mWeapoNameLabel;
    private UILabel mWeaponLuckyLabel;
    private UILabel mFengLingLevelLabel;
    private GameObject mFenglingBallRoot;
    private GameObject mFenglingAttRoot;
    private SUIButtonWidget mProcessBtn;
    private SUIButtonWidget mTipBtn;
	private UITexture mWeaponTex;
    private UIRenderPreviewModel mWeaponModel;
    private UILabel mBattleScoreLabel;
    private GameObject mBg;
    private ParticleEffectProxy mBgEffect;
    private UILabel mStageLevelLabel;
    private GameObject mNoBless;
    private GameObject mBlessObj;
    private GameObject mCommonObj;
    private UILabel mBlessBattleScoreLabel;
    private GameObject mProcessMask;
    private GameObject mFengLingObj;
    private UILabel mTupoConditionLabel;
    private ContainerWidget mFengLingDescContainer;
    private UILabel mFengLingRmainTimesLabel;
    private SUIContainerWidget mBallContainer;
    private CommonConsumeHelper mFenglingConsume;
    private SUIButtonWidget mFenglingBtn;
    private GameObject mInFengLingObj;
    /// <summary>
    /// Keyed by attribute type. RefreshAttribute creates an entry the first time a type appears and
    /// binds it to the child at that list position under both roots; later refreshes only swap
    /// AttrInfo. The child binding stays fixed even if the attribute order changes.
    /// </summary>
    private Dictionary<int, FengLingItem> mFenglingItemsDic = new Dictionary<int, FengLingItem>();
    private GameObject mEffectPoint;
    private GameObject mPaomadeng;
    private ParticleEffectProxy mSlotEffect;
    private ParticleEffectProxy mLuckyEffect;
    /// <summary>
    /// One proxy per slot position, created lazily in PlayLuckySlotEffect. The size of three
    /// matches the three slots that RefreshFengling creates.
    /// </summary>
    private ParticleEffectProxy[] mLuckySlotEffects;
    private GameObject mCheck;
    private GameObject mCanFengLing;
    private GameObject mMaxFengLing;
    private GameObject mTupoObj;
    private UIIcon mSkillIcon;
    private UILabel mSkillDescLabel;
    private ContainerWidget mTupoDescContainer;
    private CommonConsumeHelper mTupoConsume;
    private SUIButtonWidget mTupoBtn;
    /// <summary>
    /// Comes from OnStart's parameter or from GodWeaponRefresh. OnOpenComplete reads functionID
    /// from it, so the parameter passed to OnStart must be this message type. FengLing overwrites
    /// battleScore.
    /// </summary>
    ProtoGodWeapon.C1430_GodWeaponPanelRespMessage mPanelData;
    private GodWeaponData mCurrentWeaponData;
    /// <summary>
    /// Makes sure the finish sequence runs once per roll. It is set when the last slot stops, and
    /// reset in RollFinish and OnStart.
    /// </summary>
    private bool Flag = false;
    /// <summary>
    /// Slot result index to highlight after a roll, or -1 for none. RefreshLuckyType sets it and
    /// PlayLuckySlotEffect consumes it.
    /// </summary>
    private int mCurrentLuckyIndex;
    private LuckyType mCurrentLucky;
    /// <summary>
    /// RefreshLuckyType assigns every value except Null. DelayEffect plays the success effect for
    /// ThreeCombine and None, the special effect for TwoCombine, and nothing for Normal or Null.
    /// </summary>
    private enum LuckyType
    {
        Null = 0,   
        None = 1,
        Normal = 2,
        TwoCombine = 3,
        ThreeCombine = 4,
    }
    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.ExpandToNormal;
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

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// Binds each assembled widget to a field by its GameObject name; names not listed are ignored.
    /// The currency and consume helpers are added as new components here rather than looked up.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "money_component":
                mCommonCurrency = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "Exit":
                mExitBtn = widget as SUIButtonWidget;
                break;
            case "GodWeapon":
                mGodWeaponBtn = widget as SUIButtonWidget;
                break;
            case "Shape":
                mShapeBtn = widget as SUIButtonWidget;
                break;
            case "Bless":
                mBlessBtn = widget as SUIButtonWidget;
                break;
            case "GodWeaponObj":
                mGodWeaponObj = widget.widgetGo;
                break;
            case "godweapon_name_label":
                mWeapoNameLabel = (widget as SUILableWidget).lable;
                break;
            case "godweapon_PrecisionGrid":
                mWeaponStar = widget.widgetGo;
                break;
			case "godweapon_model":
                mWeaponTex = widget.GetComponent<UITexture>();
				break;
            case "godweapon_fengling_level_label":
                mFengLingLevelLabel = (widget as SUILableWidget).lable;
                break;
            case "godweapon_process_btn":
                mProcessBtn = widget as SUIButtonWidget;
                break;
            case "godweapon_tip_btn":
                mTipBtn = widget as SUIButtonWidget;
                break;
            case "godweapon_fenglingBalls":
                mFenglingBallRoot = widget.widgetGo;
                break;
            case "atts_grid":
                mFenglingAttRoot = widget.widgetGo;
                break;
            case "fengling":
                mFengLingObj = widget.widgetGo;
                break;
            case "tupo":
                mTupoObj = widget.widgetGo;
                break;
            case "fengling_conditon_label":
                mTupoConditionLabel = (widget as SUILableWidget).lable;
                break;
            case "fengling_desc_container":
                mFengLingDescContainer = widget as ContainerWidget;
                break;
            case "fengling_balls_container":
                mBallContainer = widget as SUIContainerWidget;
                // Disabling the UIGrid stops it from laying out the slots by itself.
                // RefreshFengling repositions the container and then places the third slot by
                // hand.
                if (mBallContainer.GetComponent<UIGrid>() != null)
                {
                    mBallContainer.GetComponent<UIGrid>().enabled = false;
                }
                break;
            case "fengling_btn":
                mFenglingBtn = widget as SUIButtonWidget;
                break;
            case "fengling_remaintimes_label":
                mFengLingRmainTimesLabel = (widget as SUILableWidget).lable;
                break;
            case "fengling_consume":
                mFenglingConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mFenglingConsume.Init(false, true);
                break;
            case "skill_icon":
                mSkillIcon = widget.GetComponent<UIIcon>();
                break;
            case "skill_desc_label":
                mSkillDescLabel = (widget as SUILableWidget).lable;
                break;
            case "tupo_desc_container":
                mTupoDescContainer = widget as ContainerWidget;
                break;
            case "tupo_btn":
                mTupoBtn = widget as SUIButtonWidget;
                break;
            case "tupo_consume":
                mTupoConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mTupoConsume.Init(false, true);
                break;
            case "godweapon_lucky_label":
                mWeaponLuckyLabel = (widget as SUILableWidget).lable;
                break;
            case "fight_power_text":
                mBattleScoreLabel = (widget as SUILableWidget).lable;
                break;
            case "Background":
                mBg = widget.widgetGo;
                break;
            case "infengling":
                mInFengLingObj = widget.widgetGo;
                break;
            case "godweapon_stagelevel":
                mStageLevelLabel = (widget as SUILableWidget).lable;
                break;
            case "nobless":
                mNoBless = widget.widgetGo;
                // This target gets a click listener directly rather than a button widget, which is
                // why OnNoBlessClick takes a GameObject parameter.
                UIEventListener.Get(mNoBless).onClick = OnNoBlessClick;
                break;
            case "EffectPoint":
                mEffectPoint = widget.widgetGo;
                break;
            case "paomadeng":
                mPaomadeng = widget.widgetGo;
                break;
            case "can_fengling":
                mCanFengLing = widget.widgetGo;
                break;
            case "max_fengling":
                mMaxFengLing = widget.widgetGo;
                break;
            case "BlessObj":
                mBlessObj = widget.widgetGo;
                break;
            case "common_info":
                mCommonObj = widget.widgetGo;
                break;
            case "bless_battlescore":
                mBlessBattleScoreLabel = (widget as SUILableWidget).lable;
                break;
            case "process_mask":
                mProcessMask = widget.widgetGo;
                break;
            case "check":
                mCheck = widget.widgetGo;
                break;
        }

    }

    /// <summary>
    /// Runs after the widgets are bound, since it needs the ball container and both description
    /// containers. One string item prefab serves both the fengling and tupo description lists.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        FenglingSlotItem ballItem = SteinGeneralUtils.EnsureComponent<FenglingSlotItem>(base.Module.LoadGameObject("FenglingSlotItem"));
        ballItem.SetModule(_module.ModuleID);
        mBallContainer.container.SetPrefab(ballItem);

        GameObject stringPrefab = base.Module.LoadGameObject("string_item");
        GodWeaponStringItem stringItem = SteinGeneralUtils.EnsureComponent<GodWeaponStringItem>(stringPrefab);
        mFengLingDescContainer.SetPrefab(stringItem);
        mTupoDescContainer.SetPrefab(stringItem);
    }

    public override void OnStart(object param = null)
    {
        mPanelData = param as ProtoGodWeapon.C1430_GodWeaponPanelRespMessage;
        // Clears a fengling left unfinished by an earlier opening. OnCloseComplete cancels the
        // pending RollFinish, so the unlock steps below might otherwise never run.
        GodWeaponManager.GetInstance().IsInFengLing = false;
        Flag = false;
        // Re-enables the colliders that RefreshFengling turns off during a roll; these mirror the
        // unlock steps in RollFinish.
        mShapeBtn.button.GetComponent<BoxCollider>().enabled = true;
        mBlessBtn.button.GetComponent<BoxCollider>().enabled = true;
        mNoBless.GetComponent<BoxCollider>().enabled = true;
        mTipBtn.GetComponent<BoxCollider>().enabled = true;
        mProcessBtn.GetComponent<BoxCollider>().enabled = true;
        RefreshPanel();
        // Cleared after RefreshPanel, so any change stored before this opening is dropped rather
        // than applied.
        C0400_AttrChange = null;


    }

    /// <summary>
    /// Frees the render-texture unit and every particle proxy. ReleaseEffect nulls mBgEffect, so
    /// OnOpenComplete builds a new background effect the next time the panel opens.
    /// </summary>
    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        ReleaseWeaponModel();
        ReleaseEffect();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mBallContainer.container.OnItemEvent += FenglingEvent;
        // The proxy is created once and reused for every play while the panel stays open.
        if (mBgEffect == null)
        {
            mBgEffect = new ParticleEffectProxy(mBg);
        }
        mBgEffect.SetAttachToPanel(true);
        mBgEffect.SetScale(1);
        mBgEffect.Play(((int)EffectProtoIDList.GOD_WEAPON_BASE).ToString(), false);
        // Drops a RollFinish still queued from a previous roll.
        CancelInvoke("RollFinish");

        // functionID 1 opens the shape sub-UI and 2 requests the bless panel; any other value
        // leaves the main view as RefreshPanel set it.
        switch (mPanelData.functionID)
        {
            case 1:
                OnShapeClick();
                break;
            case 2:
                OnNoBlessClick(null);
                break;
        }
        var datas = GodWeaponManager.GetInstance();
        datas.UpdateGodWeaponAttribute += RefreshCommonInfo;
        mBlessBtn.widgetGo.SetActive(FunctionDataManager.GetInstance().IsOpen(FunctionDataManager.BLESS));
        TryGuide();
    }
    /// <summary>
    /// Undoes the subscriptions from OnOpenComplete and flushes any pending attribute change.
    /// CancelInvoke with no argument also drops a pending DelayEffect and RollFinish.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mBallContainer.container.OnItemEvent -= FenglingEvent;
        foreach (var item in mFenglingItemsDic.Values)
        {
            item.Terminate();
        }
        BattleScoreChange();
        var datas = GodWeaponManager.GetInstance();
        datas.UpdateGodWeaponAttribute -= RefreshCommonInfo;
        CancelInvoke();
    }

    /// <summary>
    /// When that guide step is open, the guide manager gets the fengling button and OnFenglingClick
    /// as its action.
    /// </summary>
    private void TryGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10041, 4))
        {
             PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mFenglingBtn.widgetGo, OnFenglingClick, 10041, 4);
        }
    } 

    /// <summary>
    /// Every slot can report SetContent, so this runs several times per roll. It checks all slots
    /// each time and acts only when none is still rotating.
    /// </summary>
    void FenglingEvent(int eventOP, ASUIItemBase item)
    {
        //  滚动结束
        if (ItemEventOp.SetContent == eventOP)
        {
            bool lastFinish = true;
            for (int i = 0; i < mBallContainer.container.Count; i++)
            {
                //  存在未结束的轮子
                if ((mBallContainer.container.GetItem(i) as FenglingSlotItem).IsRotate)
                {
                    lastFinish = false;
                }
            }
            //  最后一个轮子滚动停止
            if (lastFinish && !Flag)
            {
                // Set before the Invoke calls so that later SetContent events from the same roll
                // cannot schedule the finish sequence again.
                Flag = true;
                PlayLuckySlotEffect();
                // Timeline after the last slot stops: the slot highlight plays at once, the result
                // effect and attribute progress at 0.5 s, and the unlock at 2 s.
                Invoke("DelayEffect",0.5f);
                Invoke("RollFinish", 2);
            }
        }
    }

    /// <summary>
    /// Reads the mCurrentLucky value set by RefreshLuckyType for this roll, then refreshes the
    /// attributes with their effect.
    /// </summary>
    private void DelayEffect()
    {
        if (mCurrentLucky == LuckyType.ThreeCombine || mCurrentLucky == LuckyType.None)
        {
            PlayLuckyEffect(((int)EffectProtoIDList.GOD_WEAPON_FENGLING_SUCCESS).ToString());
        }
        else if (mCurrentLucky == LuckyType.TwoCombine)
        {
            PlayLuckyEffect(((int)EffectProtoIDList.GOD_WEAPON_FENGLING_SPECIAL).ToString());
        }
        //  属性进度
        RefreshAttribute(true);
        // Ends the effect that HandleAction started when the roll began; it exists only when the
        // skip setting was off.
        if (mSlotEffect != null)
        {
            mSlotEffect.Stop();
        }
    }

    /// <summary>
    /// Reverses the locks that RefreshFengling applied when the roll started, then re-runs the view
    /// choice from RefreshPanel. A fengling that reached the stage level therefore switches
    /// straight to the tupo view.
    /// </summary>
    void RollFinish()
    {
        mFenglingBtn.GetComponent<UIButton>().isEnabled = true;
        ColorUtils.GraySprite(mFenglingBtn.GetComponent<UISprite>(), false);
        mProcessBtn.GetComponent<UIButton>().isEnabled = true;
        ColorUtils.GraySprite(mProcessBtn.GetComponent<UISprite>(), false);
        mShapeBtn.button.GetComponent<BoxCollider>().enabled = true;
        mBlessBtn.button.GetComponent<BoxCollider>().enabled = true;
        mNoBless.GetComponent<BoxCollider>().enabled = true;
        mTipBtn.GetComponent<BoxCollider>().enabled = true;
        mProcessBtn.GetComponent<BoxCollider>().enabled = true;
        GodWeaponManager.GetInstance().IsInFengLing = false;
        // Example: stageLevel 10 with FengLingLevel 10 switches to tupo; FengLingLevel 9 leaves
        // the fengling view in place.
        var stageData = GodWeaponManager.GetInstance().CurrentGodWeapon.StageItem;
        if (stageData.nextSkillItem != null && GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingLevel >= stageData.stageLevel)
        {
            RefreshSkill();
            RefreshStage();
        }
        BattleScoreChange();
        RefreshFengLingResult();
        Flag = false;
    }

    /// <summary>
    /// Caches the manager's current weapon into mCurrentWeaponData, which RefreshCommonInfo and
    /// RefreshWeaponModel read.
    /// </summary>
    void RefreshPanel()
    {
        var setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
        // The check mark mirrors the saved skip setting that OnSkipClick toggles.
        mCheck.SetActive(setting.SkipGodWeaponFengling);
        mBlessObj.SetActive(false);
        mCurrentWeaponData = GodWeaponManager.GetInstance().CurrentGodWeapon;
        RefreshCommonInfo();
        RefreshWeaponModel();
        RefreshAttribute(false);

        ProtoGodWeapon.GodWeaponStageItem stageData = GodWeaponManager.GetInstance().CurrentGodWeapon.StageItem;
        // The tupo view is shown only when a next skill exists and the fengling level has reached
        // the stage level; otherwise the fengling view is built.
        if (stageData.nextSkillItem != null && GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingLevel >= stageData.stageLevel)
        {
            RefreshSkill();
            RefreshStage();
        }
        else
        {
            RefreshFengling();
        }
        mCommonObj.SetActive(true);
    }

    /// <summary>
    /// Subscribed to the manager's UpdateGodWeaponAttribute while the panel is open. It reads the
    /// mCurrentWeaponData reference cached by RefreshPanel, not the manager.
    /// </summary>
    public void RefreshCommonInfo()
    {
        mCommonCurrency.Init();
        // Quality colour prefix, then the name, then a green "+N" only when StrengLevel is above
        // 0. For example, StrengLevel 3 appends "[2fb626]+3" and StrengLevel 0 appends nothing.
        mWeapoNameLabel.text = CommonTools.GetColorByQuality(mCurrentWeaponData.Quility) + mCurrentWeaponData.Name + (mCurrentWeaponData.StrengLevel > 0 ? "[2fb626]+" + mCurrentWeaponData.StrengLevel : string.Empty);
        // At bless level 0 the lucky label is hidden instead of showing a zero.
        if (mCurrentWeaponData.BlessLevel > 0)
        {
            mWeaponLuckyLabel.text = string.Format(ManualLangCommon.GetString(1000798), mCurrentWeaponData.BlessLevel);
            mWeaponLuckyLabel.gameObject.SetActive(true);
        }
        else
        {
            mWeaponLuckyLabel.gameObject.SetActive(false);
        }
        mStageLevelLabel.text = string.Format(ManualLangCommon.GetString(1000811), mCurrentWeaponData.StageLevel);
        mBattleScoreLabel.text =mCurrentWeaponData.BattleScore.ToString();
        mBlessBattleScoreLabel.text = mCurrentWeaponData.BattleScore.ToString();
        CommonTools.SetEquipPrecisionGrid(mWeaponStar, mCurrentWeaponData.BlessLevel);

    }

    /// <summary>
    /// Subset of RefreshCommonInfo used after a roll: only the stage and score labels change, and
    /// the name, lucky and grid widgets are left as they were.
    /// </summary>
    void RefreshFengLingResult()
    {
        mStageLevelLabel.text = string.Format(ManualLangCommon.GetString(1000811), mCurrentWeaponData.StageLevel);
        mBattleScoreLabel.text = mCurrentWeaponData.BattleScore.ToString();
        mBlessBattleScoreLabel.text = mCurrentWeaponData.BattleScore.ToString();
    }

    /// <summary>
    /// Builds the weapon's view data from its shape and shows it in a render texture. The model is
    /// created once; later calls only change parts and rotation.
    /// </summary>
    public void RefreshWeaponModel()
    {
        var viewID = mCurrentWeaponData.GodWeaponShape.shapeItem.bipId.ToString();
        SpriteProtoData protoData = SpriteProtoData.Create(viewID, mCurrentWeaponData.GodWeaponShape.shapeItem.items, false);
        for (int i = 0; i < mCurrentWeaponData.GodWeaponShape.shapeItem.items.Count; i++)
        {
            // Only part types already present in the created data are overwritten, each with the
            // replaced view id and shade id joined by an underscore. Parts absent from the
            // dictionary are skipped.
            if (protoData.bodypartDic.ContainsKey(mCurrentWeaponData.GodWeaponShape.shapeItem.items[i].partType))
            {
                protoData.bodypartDic[mCurrentWeaponData.GodWeaponShape.shapeItem.items[i].partType] = string.Format("{0}_{1}",
                    RoleViewReplace.GetInstance().GetReplaceRoleViewID(mCurrentWeaponData.GodWeaponShape.shapeItem.items[i].id),
                    mCurrentWeaponData.GodWeaponShape.shapeItem.items[i].shadeId);
            }
        }
        // Camera size, scale and position are set only when the unit is first created. Later calls
        // keep them, so a career change while the panel is open does not re-apply them.
        if (mWeaponModel == null)
        {
            mWeaponModel = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoData);
			mWeaponModel.Enable();
            mWeaponTex.mainTexture = mWeaponModel.texture;
            mWeaponModel.model.PlayerActionWithStr("wuqixuanzhuan", 0, 1);
            // The shape scale is stored as a percentage: 150 gives a model scale of 1.5.
            mWeaponModel.model.SetModelScale(mCurrentWeaponData.GodWeaponShape.shapeItem.scale * 1f / 100);
            RenderTextureUnit renderUnit = RenderTextureMngr.Instance().Get(mWeaponModel.Name);
            // Careers 0 to 5 each get their own offset; career 3 keeps the camera's default size.
            // Any other career gets no adjustment.
            switch (RoleCharacter.GetInstance().RolePlayer.Career)
            {
                case 0:
                    renderUnit.camera.orthographicSize = 2.5f;
                    mWeaponModel.model.transform.position -= new Vector3(0, 0.4f, 44.3f);
                    break;
                case 1:
                    renderUnit.camera.orthographicSize = 1;
                    mWeaponModel.model.transform.position -= new Vector3(0f, -0.1f, 47.8f);
                    break;
                case 2:
                    renderUnit.camera.orthographicSize = 1.25f;
                    mWeaponModel.model.transform.position -= new Vector3(0f, -0.2f, 46.84f);
                    break;
                case 3:
                    mWeaponModel.model.transform.position -= new Vector3(0, 0.15f, 46.3f);
                    break;
                case 4:
                    renderUnit.camera.orthographicSize = 1;
                    mWeaponModel.model.transform.position -= new Vector3(0.05f, -0.45f, 47.8f);
                    break;
                case 5:
                    renderUnit.camera.orthographicSize = 2.5f;
                    mWeaponModel.model.transform.position -= new Vector3(0, 0.4f, 44.3f);
                    break;
            }
        }
        else
        {
            // Resets the rotation on reuse before swapping the parts.
            mWeaponModel.model.transform.eulerAngles = new Vector3(0, 176, 0);
            mWeaponModel.model.ChangeView(protoData.bodypartDic);           
        }
    }

    /// <summary>
    /// Walks the current fengling attributes in order, creating or updating an item per attribute
    /// type, and refreshes each one. isEffect is true only when called from DelayEffect after a
    /// roll.
    /// </summary>
    void RefreshAttribute(bool isEffect = false)
    {
        var fengling = GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingItem;

        for (int i = 0; i < fengling.attrItems.Count; i++)
        {
            // A new attribute type takes the child at the same position under both roots, so each
            // root needs at least as many children as there are attributes.
            if (!mFenglingItemsDic.ContainsKey(fengling.attrItems[i].attrType))
            {
                FengLingItem fli = new FengLingItem()
                {
                    AttrInfo = fengling.attrItems[i],
                    BallObj = mFenglingBallRoot.transform.GetChild(i),
                    AttributeObj = mFenglingAttRoot.transform.GetChild(i),
                };
                mFenglingItemsDic.Add(fengling.attrItems[i].attrType, fli);
            }
            else
            {
                mFenglingItemsDic[fengling.attrItems[i].attrType].AttrInfo = fengling.attrItems[i];
            }
            // Looked up again after the add-or-update so both branches refresh the same stored
            // item.
            var item = mFenglingItemsDic[fengling.attrItems[i].attrType];
            item.Refresh(item.AttrInfo, isEffect);
        }
        mFengLingLevelLabel.text = string.Format(ManualLangCommon.GetString(1000799), GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingLevel);
    }

    /// <summary>
    /// Shows the fengling view. Without a message it builds the idle slots; with a server reply it
    /// locks the panel and rolls the slots to the reply's indices. It then shows either the max
    /// marker or the cost.
    /// </summary>
    void RefreshFengling(ProtoGodWeapon.C1432_GodWeaponFenglingRespMessage message=null)
    {
        mFenglingBtn.GetComponent<UIButton>().isEnabled = true;
        ColorUtils.GraySprite(mFenglingBtn.GetComponent<UISprite>(), false);
        mProcessBtn.GetComponent<UIButton>().isEnabled = true;
        ColorUtils.GraySprite(mProcessBtn.GetComponent<UISprite>(), false);
        mFenglingBtn.widgetGo.SetActive(true);
        mFengLingObj.SetActive(true);
        mTupoObj.SetActive(false);

        ProtoGodWeapon.GodWeaponStageItem stageData = GodWeaponManager.GetInstance().CurrentGodWeapon.StageItem;
        // The condition text appears only when a next skill exists and the stage level is above 0.
        if (stageData.nextSkillItem != null && stageData.stageLevel > 0)
        {
            mTupoConditionLabel.text = string.Format(ManualLangCommon.GetString(1000800), stageData.stageLevel);
        }
        else
        {
            mTupoConditionLabel.text = string.Empty;
        }
       
        // Null message means a plain rebuild, as from RefreshPanel or Stage.
        if (message == null)
        {
            // Exactly three slots are created, which RefreshLuckyType (three indices) and
            // mLuckySlotEffects (size three) rely on.
            object[] newItems = new object[3] { 1, 2, 3 };
            mBallContainer.SetContents(newItems);
            mBallContainer.container.Reposition();
            //  第3个属性位置调整，第2至3个属性之间距离加大
            mBallContainer.container.GetItem(2).transform.localPosition = new Vector3(251f, 0, 0);
        }
        else
        {
            // Locks everything except exit until RollFinish runs; IsInFengLing marks the roll for
            // other code reading the manager.
            mFenglingBtn.GetComponent<UIButton>().isEnabled = false;
            ColorUtils.GraySprite(mFenglingBtn.GetComponent<UISprite>(), true);
            mProcessBtn.GetComponent<UIButton>().isEnabled = false;
            ColorUtils.GraySprite(mProcessBtn.GetComponent<UISprite>(), true);
            mShapeBtn.button.GetComponent<BoxCollider>().enabled = false;
            mBlessBtn.button.GetComponent<BoxCollider>().enabled = false;
            mNoBless.GetComponent<BoxCollider>().enabled = false;
            mProcessBtn.GetComponent<BoxCollider>().enabled = false;
            mTipBtn.GetComponent<BoxCollider>().enabled = false;
            GodWeaponManager.GetInstance().IsInFengLing = true;
            // Every end index is set before any slot starts rolling, so no slot can stop before
            // its target is known. Each slot must already exist at these positions.
            for (int i = 0; i < message.fenglingRefItems.Count; i++)
            {
                (mBallContainer.container.GetItem(i) as FenglingSlotItem).SetEndIndex(message.fenglingRefItems[i].indexId);
            }
            for (int i = 0; i < message.fenglingRefItems.Count; i++)
            {
                (mBallContainer.container.GetItem(i) as FenglingSlotItem).StartRoll();
            }
            // The skip setting only removes the background effect; the slots still roll and the
            // same finish sequence follows.
            if (!RoleCharacter.GetInstance().RolePlayer.settingsData.SkipGodWeaponFengling)
            {
                HandleAction();
            }
        }

        var fenglingItem = GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingItem;
        var stage = GodWeaponManager.GetInstance().CurrentGodWeapon.StageItem;
        // With no next skill and the level at or past the stage level, the max marker is shown and
        // the method returns before any cost is set.
        if (stage.nextSkillItem == null && GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingLevel >= stage.stageLevel)
        {
            mCanFengLing.SetActive(false);
            mMaxFengLing.SetActive(true);
            return;
        }
        else
        {
            mCanFengLing.SetActive(true);
            mMaxFengLing.SetActive(false);
        }
        mFengLingRmainTimesLabel.text = string.Empty;
        // Only the first cell from the cost items is shown.
        var costItem = CommonTools.GetItemCell(fenglingItem.tokenAndGoodsItem)[0];
        mFenglingConsume.SetItemCell(costItem);
    }
    public void OnFenglingHelpClick()
    {
        var fengling = GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingItem;
        // Turns literal backslash-n pairs in the detail text into real line breaks before the help
        // UI shows it.
        string detail = fengling.fenglingDetail.Replace("\\n", "\n");
        HelpData help = new HelpData();
        help.setTitle(ManualLangCommon.GetString(319));
        help.setDes(detail);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, help);
    }

    /// <summary>
    /// Starts the rolling effect on the paomadeng object. The proxy is reused across rolls and
    /// stopped by DelayEffect.
    /// </summary>
    void HandleAction()
    {
        if (mSlotEffect == null)
        {
            mSlotEffect = new ParticleEffectProxy(mPaomadeng);
        }
        mSlotEffect.SetAttachToPanel(true);
        mSlotEffect.SetScale(360);
        mSlotEffect.Play(((int)EffectProtoIDList.GOD_WEAPON_FENGLING_QIFU).ToString(), false);
    }

    /// <summary>
    /// Terminates any earlier result effect and creates a new proxy, so at most one result effect
    /// plays at a time.
    /// </summary>
    void PlayLuckyEffect(string effect)
    {
        if (mLuckyEffect != null)
        {
            mLuckyEffect.Terminate();
        }
        mLuckyEffect = new ParticleEffectProxy(mEffectPoint);
        mLuckyEffect.SetAttachToPanel(true);
        mLuckyEffect.SetScale(1);
        mLuckyEffect.Play(effect, false);
    }

    /// <summary>
    /// Plays the lucky effect on each slot that stopped on mCurrentLuckyIndex. For results 4, 4, 2
    /// the index is 4, so slots 0 and 1 light up.
    /// </summary>
    void PlayLuckySlotEffect()
    {
        if (mLuckySlotEffects == null)
        {
            mLuckySlotEffects = new ParticleEffectProxy[3];
        }
        for (int i = 0; i < mBallContainer.container.Count; i++)
        {
            var item = mBallContainer.container.GetItem(i) as FenglingSlotItem;
            if (item.EndIndex == mCurrentLuckyIndex)
            {
                if (mLuckySlotEffects[i] == null)
                {
                    mLuckySlotEffects[i] = new ParticleEffectProxy(item.gameObject);
                }
                mLuckySlotEffects[i].SetAttachToPanel(true);
                mLuckySlotEffects[i].SetScale(1);
                mLuckySlotEffects[i].Play(((int)EffectProtoIDList.GOD_WEAPON_FENGLING_LUCKY).ToString(), false);
            }
        }
        // Reset so a later call without a new classification highlights nothing.
        mCurrentLuckyIndex = -1;
    }

    /// <summary>
    /// Fills the skill icon and text from the next skill; it leaves the previous content if there
    /// is none.
    /// </summary>
    void RefreshSkill()
    {
        var stageData = GodWeaponManager.GetInstance().CurrentGodWeapon.StageItem;
        if (stageData.nextSkillItem != null)
        {
            mSkillIcon.IconID = stageData.nextSkillItem.iconId;
            mSkillDescLabel.text = string.Format(ManualLangCommon.GetString(1000802), stageData.nextSkillItem.skillName,
                stageData.nextSkillItem.skillLevel, stageData.nextSkillItem.detail);
        }
    }

    /// <summary>
    /// Switches to the tupo view and lists the stage detail one line per entry, with the first cost
    /// item below it.
    /// </summary>
    void RefreshStage()
    {
        var stageData = GodWeaponManager.GetInstance().CurrentGodWeapon.StageItem;
        mFengLingObj.SetActive(false);
        mTupoObj.SetActive(true);
        string[] datas = stageData.stageDetail.Split('\n');
        mTupoDescContainer.SetContents(datas);
        mTupoDescContainer.container.Reposition();
        var costItem = CommonTools.GetItemCell(stageData.tokenAndGoodsItem)[0];
        mTupoConsume.SetItemCell(costItem);
    }
    /// <summary>
    /// Removes the render unit so the next RefreshWeaponModel creates a fresh one with the career
    /// setup.
    /// </summary>
    void ReleaseWeaponModel()
    {
        if (mWeaponModel != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mWeaponModel);
            mWeaponModel = null;
        }
    }
    /// <summary>
    /// Terminates and nulls every proxy so each one is recreated on next use.
    /// </summary>
    void ReleaseEffect()
    {
        if (mBgEffect != null)
        {
            mBgEffect.Terminate();
            mBgEffect = null;
        }
        if (mSlotEffect != null)
        {
            mSlotEffect.Terminate();
            mSlotEffect = null;
        }
        if (mLuckyEffect != null)
        {
            mLuckyEffect.Terminate();
            mLuckyEffect = null;
        }
        if (mLuckySlotEffects != null)
        {
            for (int i = 0; i < mLuckySlotEffects.Length; i++)
            {
                if (mLuckySlotEffects[i] != null)
                {
                    mLuckySlotEffects[i].Terminate();
                    mLuckySlotEffects[i] = null;
                }
            }
        }
    }
    /// <summary>
    /// Closes sub-UIs 1 and 2 of the module if they are open before closing this panel.
    /// </summary>
    public void OnExitClick()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2);
        }
        SelfClose();
    }

    /// <summary>
    /// Requests fresh panel data and shows the main view at once, without waiting for the reply.
    /// </summary>
    public void OnGodWeaponClick()
    {
        if (mGodWeaponObj.activeSelf)
        {
            return;
        }
        ProtoGodWeapon.C1430_GodWeaponPanelReqMessage message = new ProtoGodWeapon.C1430_GodWeaponPanelReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1430);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2);
        }
        mGodWeaponObj.SetActive(true);

    }

    public void OnShapeClick()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1))
        {
            return;
        }
        // Item effects are terminated before the main view is hidden.
        foreach (var item in mFenglingItemsDic.Values)
        {
            item.Terminate();
        }
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2);
        }
        mGodWeaponObj.SetActive(false);
        mBlessObj.SetActive(false);
        mShapeBtn.GetComponent<UIToggle>().Set(true);
        mCommonObj.SetActive(false);
    }

    /// <summary>
    /// Sends the same request as OnNoBlessClick and also marks the bless toggle; the view switch
    /// happens later in OnBlessPanelOpen.
    /// </summary>
    public void OnBlessClick()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2))
        {
            return;
        }
        ProtoEquipment.C0571_EquipmentLuckPanelReqMessage message = new ProtoEquipment.C0571_EquipmentLuckPanelReqMessage()
        {
            containerType = (int)GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponOutfitProcess.containerType,
            goodsInstanceId = GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponOutfitProcess.itemData.instanceId,
            positionType = (int)ProtoEquipment.EquipmentOutfitPostionType.PROTO_EQUIPMIENT_OUTFIT_POSTION_TYPE_GUIDE,
        };
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(571);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);

        mBlessBtn.GetComponent<UIToggle>().Set(true);
    }

    /// <summary>
    /// Shows the bless view: hides the main and nobless objects, closes the shape sub-UI, and
    /// rebuilds the model for the shared display.
    /// </summary>
    public void OnBlessPanelOpen()
    {
        foreach (var item in mFenglingItemsDic.Values)
        {
            item.Terminate();
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1);
        }

        mGodWeaponObj.SetActive(false);
        mNoBless.SetActive(false);
        mBlessBtn.GetComponent<UIToggle>().Set(true);
        RefreshWeaponModel();
        mBlessObj.SetActive(true);
        mCommonObj.SetActive(true);
    }

    public void OnProcessClick()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, mCurrentWeaponData.GodWeaponOutfitProcess);
    }
    public void OnTipClick()
    {
        // Opens the weapon tip only if it is not already open, passing the current weapon as a
        // one-element array.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.EQUIPMENT_WEAPON_UI))
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.EQUIPMENT_WEAPON_UI, new[] { GodWeaponManager.GetInstance().CurrentGodWeapon });
    }
    /// <summary>
    /// Sends request 1432 and marks the manager as in fengling. The controls stay enabled until the
    /// reply reaches FengLing.
    /// </summary>
    public void OnFenglingClick()
    {
        ProtoGodWeapon.C1432_GodWeaponFenglingReqMessage message = new ProtoGodWeapon.C1432_GodWeaponFenglingReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1432);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);
        GodWeaponManager.GetInstance().IsInFengLing = true;

    }

    /// <summary>
    /// The reply is handled by Stage.
    /// </summary>
    public void OnTupoClick()
    {
        ProtoGodWeapon.C1433_GodWeaponStageReqMessage message = new ProtoGodWeapon.C1433_GodWeaponStageReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1433);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// Does nothing while sub-UI 2 is open. Otherwise it asks for the bless panel for the weapon's
    /// current container and item instance.
    /// </summary>
    public void OnNoBlessClick(GameObject obj)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2))
        {
            return;
        }
        ProtoEquipment.C0571_EquipmentLuckPanelReqMessage message = new ProtoEquipment.C0571_EquipmentLuckPanelReqMessage()
        {
            containerType = (int)GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponOutfitProcess.containerType,
            goodsInstanceId = GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponOutfitProcess.itemData.instanceId,
            positionType = (int)ProtoEquipment.EquipmentOutfitPostionType.PROTO_EQUIPMIENT_OUTFIT_POSTION_TYPE_GUIDE,
        };
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(571);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    /// <summary>
    /// Flips the check mark and saves its new state as the skip setting, which RefreshFengling
    /// reads on the next roll.
    /// </summary>
    public void OnSkipClick()
    {
        mCheck.SetActive(!mCheck.activeSelf);
        var setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
        setting.SkipGodWeaponFengling = mCheck.activeSelf;
        RoleCharacter.GetInstance().RolePlayer.settingsData.Save();
    }

    /// <summary>
    /// Applies new panel data like OnStart, but leaves the collider states and the pending
    /// attribute change as they are.
    /// </summary>
    public void GodWeaponRefresh(ProtoGodWeapon.C1430_GodWeaponPanelRespMessage message)
    {
        mPanelData = message;
        GodWeaponManager.GetInstance().IsInFengLing = false;
        RefreshPanel();
        switch (mPanelData.functionID)
        {
            case 1:  //幻化界面打开
                OnShapeClick();
                break;
            case 2:  //祝福界面
                OnNoBlessClick(null);
                break;
        }
    }
    /// <summary>
    /// On failure it only shows the reply's info text and returns. On success it classifies the
    /// result first, so mCurrentLucky and mCurrentLuckyIndex are ready before the slots stop.
    /// </summary>
    public void FengLing(ProtoGodWeapon.C1432_GodWeaponFenglingRespMessage message)
    {
        if (message.success == 0)
        {
            AlertHelper.Text(message.info, 3);
            return;
        }
        mPanelData.battleScore = message.battleScore;
        RefreshLuckyType(message);
        RefreshFengling(message);
    }
    /// <summary>
    /// A successful tupo rebuilds the common info, model, fengling view and attributes from the
    /// manager's data.
    /// </summary>
    public void Stage(ProtoGodWeapon.C1433_GodWeaponStageRespMessage message)
    {
        if (message.success == 0)
        {
            AlertHelper.Text(message.info, 3);
            return;
        }
        RefreshCommonInfo();
        RefreshWeaponModel();
        RefreshFengling();
        RefreshAttribute(false);
    }

    /// <summary>
    /// Classifies the three end indices, so the reply must hold at least three items. Index 6 is
    /// handled on its own: three 6s give None, and a pair of 6s gives Normal without a highlight.
    /// Examples: 3,3,3 gives ThreeCombine with index 3; 6,6,6 gives None with index 6; 2,5,2 gives
    /// TwoCombine with index 2; 6,1,6 gives Normal with index -1; 1,2,3 gives Normal.
    /// </summary>
    void RefreshLuckyType(ProtoGodWeapon.C1432_GodWeaponFenglingRespMessage message)
    {
        mCurrentLuckyIndex = -1;
        int first = message.fenglingRefItems[0].indexId;
        int second = message.fenglingRefItems[1].indexId;
        int third = message.fenglingRefItems[2].indexId;
        // CompareTo returns 0 only on equality, so these are pair tests. The first and third slots
        // are compared last, after both adjacent pairs.
        int f2s = first.CompareTo(second);
        int s2t = second.CompareTo(third);
        int f2t = first.CompareTo(third);
        //三个正中
        if (f2s == 0 && s2t == 0)
        {
            if (first == 6)
            {
                mCurrentLucky = LuckyType.None;
            }
            else
            {
                mCurrentLucky = LuckyType.ThreeCombine;
            }
            mCurrentLuckyIndex = first;
        }
        else if (f2s == 0)
        {
            if (first == 6)
            {
                mCurrentLucky = LuckyType.Normal;
            }
            else
            {
                mCurrentLucky = LuckyType.TwoCombine;
                mCurrentLuckyIndex = first;
            }
        }
        else if (s2t == 0)
        {
            if (second == 6)
            {
                mCurrentLucky = LuckyType.Normal;
            }
            else
            {
                mCurrentLucky = LuckyType.TwoCombine;
                mCurrentLuckyIndex = second;
            }
        }
        else if (f2t == 0)
        {
            if (first == 6)
            {
                mCurrentLucky = LuckyType.Normal;
            }
            else
            {
                mCurrentLucky = LuckyType.TwoCombine;
                mCurrentLuckyIndex = first;
            }
        }
        else
        {
            // No two slots match, so nothing is highlighted.
            mCurrentLucky = LuckyType.Normal;
        }
    }

    /// <summary>
    /// Applies and clears a stored attribute change; with nothing pending it does nothing.
    /// </summary>
    void BattleScoreChange()
    {
        if (C0400_AttrChange != null)
        {
            XBCharacterManager.GetInstance().ProcessAttChangeResp(C0400_AttrChange);
            C0400_AttrChange = null;
        }
    }

    /// <summary>
    /// Called from outside to show or hide the bless view alone; the other views are left
    /// untouched.
    /// </summary>
    public void ShowBlessObj(bool show)
    {
        mBlessObj.SetActive(show);
    }

}
