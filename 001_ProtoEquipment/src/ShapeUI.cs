/*
 * Drives a two-tab screen for wing and mount shapes: a train tab showing level, ten stars,
 * experience, buttons and consume cost, and a book tab listing the shapes from the wing or mount
 * manager with attributes, unlock conditions, activation cost and a rotatable 3D preview.
 * OnPostWidgetAssemble binds named widgets to fields and ManualAssembleUI gives the containers
 * their item templates. OnStart then routes either a train-panel response into RefreshTrainPanel
 * or a boxed type number into RefreshBookPanel. Which train response is cached (mMsg0750 for
 * mounts, mMsg0441 for wings) is shared state most later methods branch on, while mBookType (1
 * wing, 2 mount) picks managers and strings. Button handlers send requests through
 * GameServerHelper, and the public Refresh and Update methods accept the replies' data.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Network;

public class ShapeUI : ASteinUIBase
{
    /// <summary>
    /// Called once per assembled widget; the widget's GameObject name decides which field it fills,
    /// so a node whose name matches no case leaves its field unassigned. Most cases fetch an
    /// existing component, but character_rotate and the two consume nodes get components added here
    /// at runtime.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Light":
                mLight = widget.widgetGo;
                break;
            case "modelTexture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "character_rotate":
                // The rotate helper is created here, not fetched; RefreshModel later points its
                // target at whichever preview model is current.
                mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "Fight":
                mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TrainToggle":
                mTrainToggle = widget.widgetGo.GetComponent<UIToggle>();
                // Children P, P2 and P3 of each tab toggle feed the mount, wing and GodWeapon
                // marker fields, and they must exist because .gameObject is read directly.
                // RefreshTrainPanel and RefreshBookPanel later keep only the marker pair for the
                // current type visible.
                mMountTrainPoint = mTrainToggle.transform.Find("P").gameObject;
                mWingTrainPoint = mTrainToggle.transform.Find("P2").gameObject;
                mGodWeaponTrainPoint = mTrainToggle.transform.Find("P3").gameObject;
                break;
            case "BookToggle":
                mBookToggle = widget.widgetGo.GetComponent<UIToggle>();
                mMountBookPoint = mBookToggle.transform.Find("P").gameObject;
                mWingBookPoint = mBookToggle.transform.Find("P2").gameObject;
                mGodWeaponBookPoint = mBookToggle.transform.Find("P3").gameObject;
                break;
            case "TrainPanel":
                mTrainPanel = widget.widgetGo;
                break;
            case "BookPanel":
                mBookPanel = widget.widgetGo;
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                mNameBg = widget.widgetGo.transform.Find("Sprite").GetComponent<UISprite>();
                break;
            case "Des":
                mDesLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Contain":
                mTrainContain = widget as ContainerWidget;
                break;
            case "attrGrid":
                mTrainAttriContain = widget as ContainerWidget;
                break;
            case "starGrid":
                mStarContain = widget as ContainerWidget;
                break;
            case "expForeground":
                mExpBar = widget as ProgressBarWidget;
                break;
            case "expValue":
                mExpLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "curRankLbl":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ActiveBtn":
                mActiveBtn = widget.widgetGo;
                break;
            case "BtnPanel":
                mBtnPanel = widget.widgetGo;
                break;
            case "trainBtn":
                mTrainBtn = widget.widgetGo;
                break;
            case "trainTenBtn":
                mTrainTenBtn = widget.widgetGo;
                break;
            case "upgradeBtn":
                mUpgradeBtn = widget.widgetGo;
                break;
            case "Consume":
                // The helper is added and initialised here, before RefreshTrainInfo or
                // RefreshItemEvent call SetItemCell on it.
                mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume.Init(false, true);
                break;
            case "maxLevel":
                mMaxLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "topLevelLabel":
                mTopLevelObj = widget.widgetGo;
                break;
            case "LevelLimit":
                mLimitLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "BookContain":
                mBookContain = widget as ContainerWidget;
                break;
            case "BookAttriContain":
                mBookAttriContain = widget as ContainerWidget;
                break;
            case "BookBtnPanel":
                mBookBtnPanel = widget.widgetGo;
                break;
            case "ActiveConsume":
                mActiveConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mActiveConsume.Init(false, true);
                break;
            case "WearBtn":
                mWearBtn = widget.widgetGo;
                break;
            case "WearLabel":
                mWearBtnLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Wearing":
                mWearing = widget.widgetGo;
                break;
            case "ConditionPanel":
                mConditionPanel = widget.widgetGo;
                break;
            case "ConditionContain":
                mConditionContain = widget as ContainerWidget;
                break;
            case "ConditionTitle":
                mConditionTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TrainLevelLimit":
                mTrainLevelLimitLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ShowBtn":
                mShowBtn = widget.widgetGo;
                mShowCheck = widget.widgetGo.transform.Find("Check").gameObject;
                // The check mark is flipped locally first, and its new active state is sent as the
                // open flag of request 603 with type 1. RefreshModel later resets the mark from
                // RoleCharacter.showWing each time a wing is previewed, so this local flip is not
                // the lasting source.
                UIEventListener.Get(widget.widgetGo).onClick = delegate
                {
                    mShowCheck.SetActive(!mShowCheck.activeSelf);
                    //请求协议                    
                    ProtoRole.C0603_RoleChangeBodyPartReqMessage data = new ProtoRole.C0603_RoleChangeBodyPartReqMessage();
                    data.type = 1;
                    data.open = mShowCheck.activeSelf; 
                    Notification msg = GameServerHelper.GetInstance().GetMessage(603);
                    msg.SetData<ProtoRole.C0603_RoleChangeBodyPartReqMessage>(data);
                    GameServerHelper.GetInstance().SendMessage(msg);
                };
                break;
            case "TryTimeOut":
                mTryOutLabel = widget.widgetGo.GetComponent<UILabel>();
                // Activated and emptied once here; RefreshBookSelect fills it only for activated
                // shapes that carry an expiredTime.
                mTryOutLabel.gameObject.SetActive(true);
                mTryOutLabel.text = string.Empty;
                break;
        }
    }

    /// <summary>
    /// Reads the container fields, so it relies on OnPostWidgetAssemble having bound them first.
    /// Each template is loaded once and set as a container prefab; the single attribute template
    /// serves both the train and the book attribute lists.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        var trainTemplate = base.Module.LoadGameObject("ShapeTrainTemplate").EnsureComponent<ShapeTrainTemplate>();
        mTrainContain.SetPrefab(trainTemplate);

        var bookTemplate = base.Module.LoadGameObject("ShapeBookTemplate").EnsureComponent<ShapeBookTemplate>();
        mBookContain.SetPrefab(bookTemplate);

        var attriTemplate = base.Module.LoadGameObject("ShapeAttriTemplate").EnsureComponent<ShapeAttriTemplate>();
        mTrainAttriContain.SetPrefab(attriTemplate);
        mBookAttriContain.SetPrefab(attriTemplate);

        var starTemplate = base.Module.LoadGameObject("ShapeStarTemplate").EnsureComponent<ShapeStarTemplate>();
        mStarContain.SetPrefab(starTemplate);

        var conditionTemplate = base.Module.LoadGameObject("ShapeBookConditionTemplate").EnsureComponent<ShapeBookConditionTemplate>();
        mConditionContain.SetPrefab(conditionTemplate);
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

    public override int[] BackBgUI
    {
        get
        {
            // A new array is built on every read, so a caller changing it does not affect later
            // reads.
            return new int[] { 23, 0 };
        }
    }

    /// <summary>
    /// param is either a mount or wing train-panel response, which opens the train tab, or
    /// otherwise must be a boxed int; the unboxing cast throws on null or any other type.
    /// RefreshBookPanel then loads a list only for types 1 and 2.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (RefreshTrainPanel(param))
        {
            return;
        }
        int type = (int)param;
        RefreshBookPanel(type);
    }

    /// <summary>
    /// Step 4 of guides 2024 and 2028 is attached to the activate button with OnClickActive as its
    /// action. For guide 2028, if any wing in WingManager's list is already activated, the guide is
    /// removed instead of attached.
    /// </summary>
    private void PlayGuideEvent()
    {
        //法宝新手指引
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2024, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent.Invoke(mActiveBtn, () =>
            {
                OnClickActive();
            }, 2024, 4);
        }
        //翅膀新手指引
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2028, 4))
        {
            if (WingManager.GetInst().GetList().Find(o => o.activate) != null)
            {
                PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(2028);
                return;
            }

            PlayerGuideManager.GetInstance().NewPlayerGuideEvent.Invoke(mActiveBtn, () =>
            {
                OnClickActive();
            }, 2028, 4);
        }
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// The goods-change subscription added here is removed in OnStop, keeping the two balanced
    /// across open and close cycles. OnStop also terminates and clears the light effect, so a new
    /// proxy is made on mLight at each open before effect 23324 is played.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefreshItemEvent;

        PlayGuideEvent();

        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(mLight);
        }
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1);
        mLightEffect.Play(23324.ToString(), false);
    }

    /// <summary>
    /// Releases what OnOpenComplete and RefreshModel acquired: the event handler, the
    /// render-texture unit and the light effect. Clearing both cached messages makes
    /// RefreshItemEvent, SendTrainReq and the other train methods see no train mode until a new
    /// response is passed in.
    /// </summary>
    public override void OnStop(object param = null)
    {
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefreshItemEvent;

        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        mMsg0750 = null;
        mMsg0441 = null;

        if (mLightEffect != null)
        {
            mLightEffect.Terminate();
            mLightEffect = null;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// Returns true when param is a mount or wing train response and the train tab has been drawn,
    /// and false otherwise so OnStart falls through to the book tab. Each branch caches its message
    /// and clears the other before RefreshTrainInfo runs, because that method picks the max-level
    /// text by which message is non-null.
    /// </summary>
    public bool RefreshTrainPanel(object param)
    {
        var mount = param as ProtoMount.C0750_MountTrainPanelRespMessage;
        if (mount != null)
        {
            // Mount response: book type 2, so RefreshTrainSelect previews mount models while this
            // response is shown.
            mBookType = 2;
            mMsg0750 = mount;
            mMsg0441 = null;
            RefreshTrainList(MountManager.GetInst().GetTrainList(), mMsg0750.level);
            RefreshTrainInfo(mMsg0750.attrItems, mMsg0750.star, mMsg0750.level, mMsg0750.curNum, mMsg0750.maxNum, mMsg0750.singleExp, mMsg0750.needRoleLevel, mMsg0750.goodsItem);
            mMountTrainPoint.SetActive(true);
            mMountBookPoint.SetActive(true);
            mWingTrainPoint.SetActive(false);
            mWingBookPoint.SetActive(false);
            mGodWeaponTrainPoint.SetActive(false);
            mGodWeaponBookPoint.SetActive(false);
            return true;
        }

        var wing = param as ProtoWing.C0441_WingTrainPanelRespMessage;
        if (wing != null)
        {
            // Wing response: book type 1, the wing counterpart of the branch above.
            mBookType = 1;
            mMsg0750 = null;
            mMsg0441 = wing;
            RefreshTrainList(WingManager.GetInst().GetTrainList(), mMsg0441.level);
            RefreshTrainInfo(mMsg0441.attrItems, mMsg0441.star, mMsg0441.level, mMsg0441.curNum, mMsg0441.maxNum, mMsg0441.singleExp, mMsg0441.needRoleLevel, mMsg0441.goodsItem);
            mMountTrainPoint.SetActive(false);
            mMountBookPoint.SetActive(false);
            mWingTrainPoint.SetActive(true);
            mWingBookPoint.SetActive(true);
            mGodWeaponTrainPoint.SetActive(false);
            mGodWeaponBookPoint.SetActive(false);
            return true;
        }
        return false;
    }


    //0750协议
    ProtoMount.C0750_MountTrainPanelRespMessage mMsg0750;
    //0441协议(翅膀)
    ProtoWing.C0441_WingTrainPanelRespMessage mMsg0441;
    //翅膀(1)|坐骑(2)|神兵(3)
    public int mBookType;
    //激活法宝时选中的dataId
    private ItemCell mBookActiveGoods;
    //当前图鉴选中的形象
    private ProtoMount.MountShapeItem mCurBookShape;


    /// <summary>
    /// Switches to the train tab, fills mTrainContain and selects and scrolls to a focus item.
    /// Container item i is read together with list[i], so the container must keep the list order,
    /// and the list must be non-empty because index Count - 1 is read below.
    /// </summary>
    public void RefreshTrainList(List<ProtoMount.MountShapeItem> list, int trainLevel)
    {
        mTrainToggle.Set(true);
        mBookToggle.Set(false);
        mTrainPanel.SetActive(true);
        mBookPanel.SetActive(false);

        mTrainContain.SetContents(list.ToArray());
        mTrainContain.container.Reposition();

        // Focus ends on the last index whose activateLevel is at most trainLevel, or 0 if none is;
        // every other item gets a hint with its level. Example: levels 0, 3, 6, 9 with trainLevel
        // 5 put hints on items 2 and 3 and leave focus at 1.
        int focus = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].activateLevel > trainLevel)
            {
                var tmp = mTrainContain.container.GetItem(i) as ShapeTrainTemplate;
                tmp.mHintLabel.text = string.Format(ManualLangCommon.GetString(1001185), list[i].activateLevel);
            }
            else
            {
                focus = i;
            }
        }
        var item = mTrainContain.container.GetItem(focus) as ShapeTrainTemplate;
        item.OnClickSelect();

        var lastItem = mTrainContain.container.GetItem(list.Count - 1) as ShapeTrainTemplate;
        lastItem.mArrowObj.SetActive(false);

        mFocusTrainIndex = focus;
        mTrainLength = list.Count;
        // Scrolling is deferred by 0.05 s through Invoke with the method name as a string, so
        // UpdateTrainScroll must keep its exact name; it reads the two fields stored just above.
        Invoke("UpdateTrainScroll", 0.05f);
    }

    /// <summary>
    /// Set by PlayExpStar and consumed by the next RefreshTrainInfo, which clears it and plays one
    /// star or upgrade effect.
    /// </summary>
    private bool mIsPlayStar = false;//是否需要播放升星特效
    private ParticleEffectProxy mStarEffect;
    private ParticleEffectProxy mUpgradeEffect;

    /// <summary>
    /// Written by RefreshTrainList and read by the delayed UpdateTrainScroll.
    /// </summary>
    private int mFocusTrainIndex;
    private int mTrainLength;

    /// <summary>
    /// Maps the focus index to a horizontal drag fraction: focus 1 of 4 items gives 1 / 3, about
    /// 0.33, and the last item gives 1. The scroll view is taken from the train container's parent.
    /// </summary>
    public void UpdateTrainScroll()
    {
        float amount = mFocusTrainIndex * 1.0f / (mTrainLength - 1);
        var scroll = mTrainContain.container.transform.parent.GetComponent<UIScrollView>();
        scroll.SetDragAmount(amount, 0, false);
    }

    /// <summary>
    /// Draws the train tab's level, attributes, stars, experience, buttons and consume cost. max 0
    /// is treated as the top level and ends early; otherwise a star count of 10 or more swaps both
    /// train buttons for the upgrade button.
    /// </summary>
    private void RefreshTrainInfo(List<ProtoCommon.AttriTypeValueWithChangedItem> attris, int star, int trainLevel, int cur, int max, int single, int needRoleLevel, ProtoGoodsCommon.GoodsBaseItem consumeGoods)
    {
        mLevelLabel.text = trainLevel + ManualLangCommon.GetString(79024);

        mTrainAttriContain.SetContents(attris.ToArray());
        mTrainAttriContain.container.Reposition();

        mStarContain.container.Clear();
        // The star row always holds ten items, each 1 when lit and 0 otherwise: star 3 yields 1,
        // 1, 1 followed by seven 0s.
        for (int i = 0; i < 10; i++)
        {
            mStarContain.container.AddItem(i < star ? 1 : 0);
        }
        mStarContain.container.Reposition();
        // After PlayExpStar has set the flag, the newest lit star (index star - 1) gets effect
        // 23281, or, when the star count is 0, effect 23294 plays on this object instead. A new
        // star proxy is made each time on that star's GameObject, while the upgrade proxy is
        // created once and reused.
        if (mIsPlayStar)
        {
            mIsPlayStar = false;
            if (star > 0)
            {
                var lastStar = mStarContain.container.GetItem(star - 1) as ShapeStarTemplate;
                mStarEffect = new ParticleEffectProxy(lastStar.gameObject);
                mStarEffect.SetAttachToPanel(true);
                mStarEffect.Play(23281.ToString(), false);
            }
            else
            {
                if (mUpgradeEffect == null)
                {
                    mUpgradeEffect = new ParticleEffectProxy(gameObject);
                }
                mUpgradeEffect.SetAttachToPanel(true);
                mUpgradeEffect.Play(23294.ToString(), false);
            }
        }

        // max 0: the bar shows full, the button panel and level limit are hidden, and the
        // max-level text names mount or wing by which message is cached. The return skips the
        // consume update, so mConsume keeps its previous cell.
        if (max == 0)
        {
            mExpBar.Value = 1;
            mExpLabel.text = string.Empty;
            mBtnPanel.SetActive(false);
            mLimitLabel.text = string.Empty;
            if (mMsg0750 != null)
            {
                mMaxLevelLabel.text = string.Format(ManualLangCommon.GetString(23001), ManualLangCommon.GetString(23000));
            }
            if (mMsg0441 != null)
            {
                mMaxLevelLabel.text = string.Format(ManualLangCommon.GetString(23001), ManualLangCommon.GetString(190131));
            }
            return;
        }

        mMaxLevelLabel.text = string.Empty;
        bool isStarFull = star >= 10;
        if (isStarFull)
        {
            mExpBar.Value = 1;
            mExpLabel.text = string.Empty;
        }
        else
        {
            // The bar uses cur / max and the label scales both by single: cur 4, max 10, single 20
            // give a bar of 0.4 and the text 80/200.
            mExpBar.Value = (float)cur / (float)max;
            mExpLabel.text = cur * single + "/" + max * single;
        }

        // The requirement text appears only while the role's level is below needRoleLevel; the
        // buttons are shown either way.
        mLimitLabel.text = RoleCharacter.GetInstance().RolePlayer.Level < needRoleLevel ? string.Format(ManualLangCommon.GetString(73032), needRoleLevel) : string.Empty;
        mBtnPanel.SetActive(true);
        mTrainBtn.SetActive(!isStarFull);
        mTrainTenBtn.SetActive(!isStarFull);
        mUpgradeBtn.SetActive(isStarFull);

        // The second argument is max when single is 0 and 1 otherwise, e.g. max 10 with single 0
        // passes 10; RefreshItemEvent repeats this rule when goods change.
        ItemCell itemCell = CommonTools.GetItemCell(consumeGoods, single == 0 ? max : 1);
        mConsume.SetItemCell(itemCell);
    }

    /// <summary>
    /// Casts param to a shape and previews it with the current mBookType, which RefreshTrainPanel
    /// set to 1 or 2.
    /// </summary>
    public void RefreshTrainSelect(object param)
    {
        var shape = param as ProtoMount.MountShapeItem;
        RefreshModel(shape, mBookType);
    }

    /// <summary>
    /// Switches to the book tab for type 1 (wings) or 2 (mounts); only these load a list, so any
    /// other type leaves list null. The item whose shape id equals the manager's mCurID is selected
    /// and scrolled to, with the first item and the top as fallback.
    /// </summary>
    public void RefreshBookPanel(int type)
    {
        mBookType = type;

        mTrainToggle.Set(false);
        mBookToggle.Set(true);
        mTrainPanel.SetActive(false);
        mBookPanel.SetActive(true);

        List<ProtoMount.MountShapeItem> list = null;
        int curID = 0;
        switch (mBookType)
        {
            case 1:
                list = WingManager.GetInst().GetList();
                curID = WingManager.GetInst().mCurID;
                break;
            case 2:
                list = MountManager.GetInst().GetList();
                curID = MountManager.GetInst().mCurID;
                break;
        }
            
        mBookContain.SetContents(list.ToArray());
        mBookContain.container.Reposition();

        var scroll = mBookContain.widgetGo.transform.parent.GetComponent<UIScrollView>();
        if (curID != 0)
        {
            bool hasCur = false;
            for (int i = 0; i < list.Count; i++)
            {
                var tmp = mBookContain.container.GetItem(i) as ShapeBookTemplate;
                if (tmp.mShape.id == curID)
                {
                    tmp.OnClickSelect();
                    // Only lists over 12 items are scrolled. The vertical fraction is the row of i
                    // over the row of the last item, both by integer division: 20 items,
                    // maxPerLine 4 and i = 9 give row 2 of last row 4, so 0.5.
                    if (list.Count > 12)
                    {
                        var grid = mBookContain.GetComponent<UIGrid>();
                        float amount = (i / grid.maxPerLine) * 1f / ((list.Count - 1) / grid.maxPerLine);
                        scroll.SetDragAmount(0, amount, false);
                    }
                    hasCur = true;
                    break;
                }
            }
            // No item matched mCurID, so the first item is selected and the view reset to the top.
            if (!hasCur)
            {
                var tmp = mBookContain.container.GetItem(0) as ShapeBookTemplate;
                tmp.OnClickSelect();
                scroll.SetDragAmount(0, 0, false);
            }
        }
        else
        {
            var tmp = mBookContain.container.GetItem(0) as ShapeBookTemplate;
            tmp.OnClickSelect();
            scroll.SetDragAmount(0, 0, false);
        }

        // Only the marker pair for the current type stays visible on both tabs; type 3 would show
        // the GodWeapon pair.
        mWingBookPoint.SetActive(mBookType == 1);
        mWingTrainPoint.SetActive(mBookType == 1);
        mMountBookPoint.SetActive(mBookType == 2);
        mMountTrainPoint.SetActive(mBookType == 2);
        mGodWeaponBookPoint.SetActive(mBookType == 3);
        mGodWeaponTrainPoint.SetActive(mBookType == 3);
    }

    /// <summary>
    /// Shows the selected book shape. It first hides the condition and button panels and clears
    /// both extra labels, then branches on activation: activated shapes may show a trial countdown
    /// and a stage requirement, while others pass dependency, level and material checks, each able
    /// to stop early.
    /// </summary>
    public void RefreshBookSelect(object param)
    {
        var shape = param as ProtoMount.MountShapeItem;
        // Stored for OnClickActive, OnClickWear, RefreshWear, RefreshActive and RefreshItemEvent.
        mCurBookShape = shape;
        RefreshModel(shape, mBookType);

        mBookAttriContain.SetContents(shape.attributeItems.ToArray());
        mBookAttriContain.container.Reposition();

        mConditionPanel.SetActive(false);
        mBookBtnPanel.SetActive(false);
        mTrainLevelLimitLabel.text = string.Empty;

        mTryOutLabel.text = string.Empty;

        if (shape.activate)
        {
            if (shape.expiredTime > 0)
            {
                // Elapsed time is ceil(realtimeSinceStartup) minus expiredTimeClientTick; it is
                // subtracted from expiredTime and the difference divided by 60 with integer
                // division. Example: expiredTime 7200, tick 100 and realtime 700.2 give 7200 -
                // (701 - 100) = 6599, then 109.
                var remainTime = (shape.expiredTime - (Mathf.CeilToInt(Time.realtimeSinceStartup) - shape.expiredTimeClientTick)) / 60;
                if (remainTime > 0)
                {
                    mTryOutLabel.text = string.Format(ManualLangCommon.GetString(1001186), CommonTools.ConvertToHMS7(remainTime));
                }
                else
                {
                    mTryOutLabel.text = ManualLangCommon.GetString(95024);
                }
            }

            // Runs after RefreshModel, so hiding the wear button here overrides the visibility
            // RefreshModel just set.
            bool shapeActivateLevel = RoleCharacter.GetInstance().RolePlayer.TransitStage < shape.transitStage;

            if (shapeActivateLevel)
            {
                mTrainLevelLimitLabel.text = string.Format(ManualLangCommon.GetString(1000753), shape.transitStage);
                NGUITools.SetActive(mWearBtn, false);
            }
        }
        //未激活的形象
        else
        {
            // With unmet dependencies only the condition panel remains, which RefreshBookCondition
            // has already shown.
            if (!RefreshBookCondition(shape))
            {
                return;
            }
            // A positive activateLevel shows only the level requirement; the activation button
            // panel stays hidden.
            if (shape.activateLevel > 0)
            {
                mTrainLevelLimitLabel.text = string.Format(ManualLangCommon.GetString(848), shape.activateLevel);
            }
            else
            {
                if (shape.goodsItem == null)
                {
                    return;
                }
                mBookBtnPanel.SetActive(true);
                //实际消耗(主材)
                ItemCell itemCell = CommonTools.GetItemCellForLite(shape.goodsItem);
                //默认选中的激活材料
                mBookActiveGoods = itemCell;
                // mBookActiveGoods keeps the main material even when a substitute ends up
                // displayed; OnClickActive and RefreshItemEvent start from it and repeat the
                // substitute search.
                int hasNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mBookActiveGoods.data.goodsId, mBookActiveGoods.data.type == GoodsDataType.Chip, mBookActiveGoods.data.type == GoodsDataType.Equipment);

                //判断是否有替代材料可用。 
                if (hasNum == 0)
                {
                    // Only when none of the main material is held: the first substitute whose held
                    // count reaches its required number replaces the displayed cell, counted with
                    // the chip and equipment flags both false. If none qualifies, the main
                    // material stays displayed.
                    if (shape.tryGoodsItem != null && shape.tryGoodsItem.Count > 0)
                    {
                        for (int i = 0; i < shape.tryGoodsItem.Count; i++)
                        {
                            int tempHasNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(shape.tryGoodsItem[i].goodsId, false, false);
                            if (tempHasNum >= shape.tryGoodsItem[i].number)
                            {
                                itemCell = CommonTools.GetItemCellForLite(shape.tryGoodsItem[i]);
                                break;
                            }
                        }
                    }
                }

                //赋值默认选中的激活材料
                mActiveConsume.SetItemCell(itemCell);
            }
        }
    }

    /// <summary>
    /// Updates name, description, power and wear controls, then builds or updates the 3D preview.
    /// Type 1 keeps one render unit and only swaps its Wing body part, type 2 rebuilds the unit on
    /// every call, and other types get only the text updates.
    /// </summary>
    public void RefreshModel(ProtoMount.MountShapeItem shape, int type)
    {
        mNameLabel.text = CommonTools.GetColorByQuality(shape.quality) + shape.name;
        // The label is processed before the background's anchors are reset, so the background is
        // laid out against the new text.
        mNameLabel.ProcessText();
        mNameLabel.InitUpdate();
        mNameBg.ResetAnchors();
        mNameBg.InitUpdate();
        // Activated shapes show intro, the rest show wayToGet.
        mDesLabel.text = CommonTools.General_Black + (shape.activate ? shape.intro : shape.wayToGet);
        mFightLabel.text = shape.battleScore.ToString();

        if (type == 1)
        {
            bool isCur = shape.id == WingManager.GetInst().mCurID;
            mWearBtn.SetActive(shape.activate && !isCur);
            mWearBtnLabel.text = ManualLangCommon.GetString(13000);
            mWearing.SetActive(shape.activate && isCur);
            mShowBtn.SetActive(true);
            // The show toggle exists only for wings; its check mirrors RoleCharacter.showWing
            // rather than the last local click.
            mShowCheck.SetActive(RoleCharacter.GetInstance().showWing);
        }
        else if (type == 2)
        {
            bool isCur = shape.id == MountManager.GetInst().mCurID;
            mWearBtn.SetActive(shape.activate && !isCur);
            mWearBtnLabel.text = ManualLangCommon.GetString(23204);
            mWearing.SetActive(shape.activate && isCur);
            mShowBtn.SetActive(false);
        }

        ProtoCommon.ShapeItem shapeItem = shape.shapeItem;
        //翅膀
        if (type == 1)
        {
            // Only the first item's id is used; after RoleViewReplace it becomes the Wing body
            // part of role data from CreateRoleProtoData, added or overwritten.
            int viewId = RoleViewReplace.GetInstance().GetReplaceRoleViewID(shapeItem.items[0].id);
            SpriteProtoData protoData = SpriteProtoData.CreateRoleProtoData(false);
            if (protoData.bodypartDic.ContainsKey("Wing"))
            {
                protoData.bodypartDic["Wing"] = viewId.ToString();
            }
            else
            {
                protoData.bodypartDic.Add("Wing", viewId.ToString());
            }

            // First wing preview: the unit, perspective camera (field of view 15, looking one unit
            // above the model) and the rotate helper are set up once. Later calls keep all of that
            // and only change the Wing view on the existing model.
            if (mTxChar == null)
            {
                mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoData);
                mTxChar.Enable();
                mModelTexture.mainTexture = mTxChar.texture;
                mTxChar.model.AnimIdle();
                mTxChar.model.transform.position -= new Vector3(0f, 0.6f, 40.5f);
                mTxChar.model.transform.localScale = Vector3.one;
                mTxChar.CreateShadow();
                RenderTextureUnit unit = RenderTextureMngr.Instance().Get(mTxChar.Name);
                unit.camera.orthographic = false;
                unit.camera.fieldOfView = 15f;
                unit.camera.transform.LookAt(mTxChar.model.transform.position + Vector3.up);
                mCharacterRotate.SetRotate(176f, 0f);
                mCharacterRotate.target = mTxChar.model.transform;
            }
            else
            {
                CreatureCorporalityElementData element = new CreatureCorporalityElementData("Wing", viewId.ToString(), 0);
                mTxChar.model.ChangeView(element);
            }
            return;
        }
        //坐骑
        if (type == 2)
        {
            // Each item id is replaced in place through RoleViewReplace, writing into the shape's
            // own shapeItem before the sprite data is built.
            for (int i = 0; i < shapeItem.items.Count; i++)
            {
                shapeItem.items[i].id = RoleViewReplace.GetInstance().GetReplaceRoleViewID(shapeItem.items[i].id);
            }
            SpriteProtoData protoData = SpriteProtoData.Create(shapeItem.bipId.ToString(), shapeItem.items, false);
            // The previous render unit is released before a new one is added, so only one unit is
            // held at a time.
            if (mTxChar != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
                mTxChar = null;
            }
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoData);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 37f;
            // The vertical offset is y / 100 times scale / 100: y 150 with scale 120 lowers the
            // model by 1.5 × 1.2 = 1.8, besides 0.1 on x and 44.5 on z. The same scale / 100, here
            // 1.2, sizes the model below.
            mTxChar.model.transform.position -= new Vector3(0.1f, shapeItem.y / 100f * shapeItem.scale / 100f, 44.5f);
            mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(0f, 138f, 0f));
            mTxChar.model.transform.localScale = Vector3.one;
            mTxChar.CreateShadow();
            mTxChar.model.SetModelScale(shapeItem.scale / 100f);
            // The mount's facing comes from the fixed 138 degree rotation above; SetRotate is not
            // called on this path.
            mCharacterRotate.target = mTxChar.model.transform;
        }
    }

    /// <summary>
    /// Returns true when the shape has no dependencies or every dependency is activated. All
    /// dependencies are listed anyway and the panel is shown only when one is missing; e.g. A
    /// activated and B not lists both and returns false. GetShape must find each id, so mBookType
    /// must be 1 or 2.
    /// </summary>
    private bool RefreshBookCondition(ProtoMount.MountShapeItem shape)
    {
        if (shape.dependIds.Count <= 0)
        {
            return true;
        }
        // The title names wings, mounts or type 3's kind through the same format string.
        switch (mBookType)
        {
            case 1:
                mConditionTitleLabel.text = string.Format(ManualLangCommon.GetString(23100), ManualLangCommon.GetString(190131));
                break;
            case 2:
                mConditionTitleLabel.text = string.Format(ManualLangCommon.GetString(23100), ManualLangCommon.GetString(23000));
                break;
            case 3:
                mConditionTitleLabel.text = string.Format(ManualLangCommon.GetString(23100), ManualLangCommon.GetString(94086));
                break;
        }
  
        mConditionContain.container.Clear();

        bool condition = true;
        for (int i = 0; i < shape.dependIds.Count; i++)
        {
            ProtoMount.MountShapeItem tmp = GetShape(shape.dependIds[i]);
            if (!tmp.activate)
            {
                condition = false;
            }
            mConditionContain.container.AddItem(tmp);
        }
        mConditionContain.container.Reposition();

        mConditionPanel.SetActive(!condition);
        return condition;
    }

    /// <summary>
    /// Goods-change handler. When a train message is cached it rebuilds the consume cell with
    /// RefreshTrainInfo's count rule and returns; otherwise it redoes RefreshBookSelect's
    /// main-versus-substitute choice. If the main material is held or no substitute suffices, the
    /// main material is shown again, replacing any substitute shown before.
    /// </summary>
    private void RefreshItemEvent()
    {
        if (mMsg0750 != null)
        {
            ItemCell itemCell = CommonTools.GetItemCell(mMsg0750.goodsItem, mMsg0750.singleExp == 0 ? mMsg0750.maxNum : 1);
            mConsume.SetItemCell(itemCell);
            return;
        }
        if (mMsg0441 != null)
        {
            ItemCell itemCell = CommonTools.GetItemCell(mMsg0441.goodsItem, mMsg0441.singleExp == 0 ? mMsg0441.maxNum : 1);
            mConsume.SetItemCell(itemCell);
            return;
        }
        // Reached only when neither train message is cached; with no remembered material and no
        // sufficient substitute nothing is set.
        ItemCell tmpItem = mBookActiveGoods;
        int hasNum = 0;
        if (tmpItem != null)
        {
            hasNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mBookActiveGoods.data.goodsId, mBookActiveGoods.data.type == GoodsDataType.Chip, mBookActiveGoods.data.type == GoodsDataType.Equipment);
        }
        if (hasNum == 0 && mCurBookShape != null)
        {
            if (mCurBookShape.tryGoodsItem != null && mCurBookShape.tryGoodsItem.Count > 0)
            {
                for (int i = 0; i < mCurBookShape.tryGoodsItem.Count; i++)
                {
                    int tempHasNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCurBookShape.tryGoodsItem[i].goodsId, false, false);
                    if (tempHasNum >= mCurBookShape.tryGoodsItem[i].number)
                    {
                        tmpItem = CommonTools.GetItemCellForLite(mCurBookShape.tryGoodsItem[i]);
                        break;
                    }
                }
            }
        }
        if (tmpItem != null)
        {
            mActiveConsume.SetItemCell(tmpItem);
        }
    }

    /// <summary>
    /// Handles a train reply. With up set, the bar tweens from curNum to maxNum over 1 s and then
    /// PlayExpStar reloads the panel; otherwise it tweens to newNum, stored as the new curNum.
    /// UpdateTrainExp and PlayExpStar are passed as strings, and the cached message of the same
    /// kind must be present.
    /// </summary>
    public void UpdateTrainResult(object param)
    {
        if (param is ProtoMount.C0751_MountTrainRespMessage)
        {
            var data = param as ProtoMount.C0751_MountTrainRespMessage;
            if (data.up)
            {
                CommonTools.CreateITweenValueTo(mExpBar.widgetGo, gameObject, mMsg0750.curNum, mMsg0750.maxNum, 1.0f, "UpdateTrainExp", "PlayExpStar");
            }
            else
            {
                CommonTools.CreateITweenValueTo(mExpBar.widgetGo, gameObject, mMsg0750.curNum, data.newNum, 1.0f, "UpdateTrainExp", string.Empty);
                mMsg0750.curNum = data.newNum;
            }
        }
        else if(param is ProtoWing.C0442_WingTrainRespMessage)
        {
            var data1 = param as ProtoWing.C0442_WingTrainRespMessage;
            if (data1.up)
            {
                CommonTools.CreateITweenValueTo(mExpBar.widgetGo, gameObject, mMsg0441.curNum, mMsg0441.maxNum, 1.0f, "UpdateTrainExp", "PlayExpStar");
            }
            else
            {
                CommonTools.CreateITweenValueTo(mExpBar.widgetGo, gameObject, mMsg0441.curNum, data1.newNum, 1.0f, "UpdateTrainExp", string.Empty);
                mMsg0441.curNum = data1.newNum;
            }
        }
    }

    /// <summary>
    /// Tween step; obj must be a boxed float. Example: 5.5 with maxNum 10 and singleExp 20 gives a
    /// bar of 0.55 and 110/200, the cast truncating only the current value.
    /// </summary>
    public void UpdateTrainExp(object obj)
    {
        float numF = (float)obj;
        if (mMsg0750 != null)
        {
            mExpBar.Value = numF / mMsg0750.maxNum;
            mExpLabel.text = ((int)(numF * mMsg0750.singleExp)) + "/" + (mMsg0750.maxNum * mMsg0750.singleExp);
        }
        else if (mMsg0441 != null)
        {
            mExpBar.Value = numF / mMsg0441.maxNum;
            mExpLabel.text = ((int)(numF * mMsg0441.singleExp)) + "/" + (mMsg0441.maxNum * mMsg0441.singleExp);
        }
    }

    /// <summary>
    /// Flags a star effect and requests a fresh train panel of the cached kind; the next
    /// RefreshTrainInfo consumes the flag.
    /// </summary>
    public void PlayExpStar()
    {
        mIsPlayStar = true;
        if (mMsg0750 != null)
        {
            var data = new ProtoMount.C0750_MountTrainPanelReqMessage();
            var msg = GameServerHelper.GetInstance().GetMessage(750);
            msg.SetData<ProtoMount.C0750_MountTrainPanelReqMessage>(data);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
        else if (mMsg0441 != null)
        {
            var data = new ProtoWing.C0441_WingTrainPanelReqMessage();
            var msg = GameServerHelper.GetInstance().GetMessage(441);
            msg.SetData<ProtoWing.C0441_WingTrainPanelReqMessage>(data);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }
    //翅膀:0441
    public void OnClickTrainTab()
    {
        // Types 1 and 2 each need a worn shape (mCurID above 0); without one an alert names the
        // kind and the book toggle is switched back on. Otherwise the matching train-panel request
        // is sent; other types do nothing.
        if (mBookType == 1)
        {
            if (WingManager.GetInst().mCurID <= 0)
            {
                AlertHelper.Text(string.Format(ManualLangCommon.GetString(23102), ManualLangCommon.GetString(190131)), 3);
                mBookToggle.Set(true);
                return;
            }
            var data = new ProtoWing.C0441_WingTrainPanelReqMessage();
            var msg = GameServerHelper.GetInstance().GetMessage(441);
            msg.SetData<ProtoWing.C0441_WingTrainPanelReqMessage>(data);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
        if (mBookType == 2)
        {
            if (MountManager.GetInst().mCurID <= 0)
            {
                AlertHelper.Text(string.Format(ManualLangCommon.GetString(23102), ManualLangCommon.GetString(23000)), 3f);
                mBookToggle.Set(true);
                return;
            }
            var data = new ProtoMount.C0750_MountTrainPanelReqMessage();
            var msg = GameServerHelper.GetInstance().GetMessage(750);
            msg.SetData<ProtoMount.C0750_MountTrainPanelReqMessage>(data);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }

    /// <summary>
    /// Picks the book type from whichever train message is cached; RefreshTrainPanel keeps at most
    /// one set, and with neither cached nothing is redrawn.
    /// </summary>
    public void OnClickBookTab()
    {
        if (mMsg0441 != null)
        {
            RefreshBookPanel(1);
            return;
        }
        if (mMsg0750 != null)
        {
            RefreshBookPanel(2);
        }
    }

    public void OnClickTrain()
    {
        SendTrainReq(false);
    }

    /// <summary>
    /// The one-key request is throttled: after a send, clicks are ignored for 1 s until TrainDelay,
    /// called by name through Invoke, clears the flag. Single training has no throttle.
    /// </summary>
    public void OnClickTrainTen()
    {
        if (mIsTrainTenDelay)
        {
            return;
        }
        SendTrainReq(true);
        mIsTrainTenDelay = true;
        Invoke("TrainDelay", 1.0f);
    }

    public void TrainDelay()
    {
        mIsTrainTenDelay = false;
    }

    /// <summary>
    /// Sends the same non-one-key request as a single train.
    /// </summary>
    public void OnClickUpgrade()
    {
        SendTrainReq(false);
    }

    /// <summary>
    /// Sends activation for mCurBookShape with the main material's goodsId, swapped for the first
    /// substitute held in enough number when none of the main material is held, matching the cell
    /// RefreshBookSelect and RefreshItemEvent display. Both fields are read before any null check,
    /// so a shape with a material must already be selected.
    /// </summary>
    public void OnClickActive()
    {
        switch (mBookType)
        {
            case 1:
                var wingData = new ProtoWing.C0445_WingShapeActivateReqMessage();
                wingData.id = mCurBookShape.id;
                wingData.goodsId = mBookActiveGoods.data.goodsId;
                //法宝翅膀激活替代材料
                int hasNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mBookActiveGoods.data.goodsId, mBookActiveGoods.data.type == GoodsDataType.Chip, mBookActiveGoods.data.type == GoodsDataType.Equipment);
                if (hasNum == 0)
                {
                    if (mCurBookShape != null)
                    {
                        if (mCurBookShape.tryGoodsItem != null && mCurBookShape.tryGoodsItem.Count > 0)
                        {
                            for (int i = 0; i < mCurBookShape.tryGoodsItem.Count; i++)
                            {
                                int tempHasNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCurBookShape.tryGoodsItem[i].goodsId, false, false);
                                if (tempHasNum >= mCurBookShape.tryGoodsItem[i].number)
                                {
                                    wingData.goodsId = mCurBookShape.tryGoodsItem[i].goodsId;
                                    break;
                                }
                            }
                        }
                    }
                }
                var msg0445 = GameServerHelper.GetInstance().GetMessage(445);
                msg0445.SetData<ProtoWing.C0445_WingShapeActivateReqMessage>(wingData);
                GameServerHelper.GetInstance().SendMessage(msg0445);
                break;
            case 2:
                var data = new ProtoMount.C0754_MountShapeActivateReqMessage();
                data.id = mCurBookShape.id;
                data.goodsId = mBookActiveGoods.data.goodsId;
                //法宝坐骑激活替代材料
                int hasNumMount = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mBookActiveGoods.data.goodsId, mBookActiveGoods.data.type == GoodsDataType.Chip, mBookActiveGoods.data.type == GoodsDataType.Equipment);
                if (hasNumMount == 0)
                {
                    if (mCurBookShape != null)
                    {
                        if (mCurBookShape.tryGoodsItem != null && mCurBookShape.tryGoodsItem.Count > 0)
                        {
                            for (int i = 0; i < mCurBookShape.tryGoodsItem.Count; i++)
                            {
                                int tempHasNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCurBookShape.tryGoodsItem[i].goodsId, false, false);
                                if (tempHasNum >= mCurBookShape.tryGoodsItem[i].number)
                                {
                                    data.goodsId = mCurBookShape.tryGoodsItem[i].goodsId;
                                    break;
                                }
                            }
                        }
                    }
                }
                var msg = GameServerHelper.GetInstance().GetMessage(754);
                msg.SetData<ProtoMount.C0754_MountShapeActivateReqMessage>(data);
                GameServerHelper.GetInstance().SendMessage(msg); 
                break;
  
        }
    }

    /// <summary>
    /// Wearing is blocked while SoulManager reports InTransform, with different alert text for
    /// wings and mounts; the request carries only the selected shape's id.
    /// </summary>
    public void OnClickWear()
    {
        if (SoulManager.GetInstance().InTransform == false)
        {
            switch (mBookType)
            {
                case 1:
                    var data = new ProtoWing.C0444_WingShapeChangeReqMessage();
                    data.id = mCurBookShape.id;
                    var msg = GameServerHelper.GetInstance().GetMessage(444);
                    msg.SetData<ProtoWing.C0444_WingShapeChangeReqMessage>(data);
                    GameServerHelper.GetInstance().SendMessage(msg);
                    break;
                case 2:
                    var data1 = new ProtoMount.C0753_MountShapeChangeReqMessage();
                    data1.id = mCurBookShape.id;
                    var msg1 = GameServerHelper.GetInstance().GetMessage(753);
                    msg1.SetData<ProtoMount.C0753_MountShapeChangeReqMessage>(data1);
                    GameServerHelper.GetInstance().SendMessage(msg1);
                    break;

            }
        }
        else
        {
            if(mBookType == 1)
            {
                AlertHelper.Text(ManualLangCommon.GetString(330005), 3);
            }
            else if(mBookType == 2)
            {
                AlertHelper.Text(ManualLangCommon.GetString(330001), 3);
            }
        }
    }

    /// <summary>
    /// Hides the wear button only when id is the shape currently shown; the worn marker is not
    /// updated here.
    /// </summary>
    public void RefreshWear(int id)
    {
        if (mCurBookShape == null || mCurBookShape.id != id)
        {
            return;
        }
        mWearBtn.SetActive(false);
    }

    /// <summary>
    /// Marks the matching book item activated and redraws it. The button panel is hidden and the
    /// wear button shown before the id is checked; if the item is the selected one (same object
    /// reference), RefreshBookSelect redraws everything and its RefreshModel call decides the wear
    /// button again.
    /// </summary>
    public void RefreshActive(int id)
    {
        mBookBtnPanel.SetActive(false);
        mWearBtn.SetActive(true);
        for (int i = 0; i < mBookContain.container.Count; i++)
        {
            var tmp = mBookContain.container.GetItem(i) as ShapeBookTemplate;
            if (tmp.mShape.id != id)
            {
                continue;
            }
            tmp.mShape.activate = true;
            tmp.RefreshActive();
            if (mCurBookShape == tmp.mShape)
            {
                RefreshBookSelect(tmp.mShape);
            }
            break;
        }
    }

    /// <summary>
    /// Looks up a shape in the manager for mBookType; any other type returns null.
    /// </summary>
    public ProtoMount.MountShapeItem GetShape(int id)
    {
        switch (mBookType)
        {
            case 1:
                return WingManager.GetInst().GetShape(id);
            case 2://坐骑
                return MountManager.GetInst().GetShape(id);
        }
        return null;
    }

    /// <summary>
    /// Set by OnClickTrainTen and cleared by TrainDelay.
    /// </summary>
    private bool mIsTrainTenDelay = false;

    /// <summary>
    /// flag becomes oneKey. The mount message is checked first; with neither cached nothing is
    /// sent.
    /// </summary>
    private void SendTrainReq(bool flag)
    {
        if (mMsg0750 != null)
        {
            var data = new ProtoMount.C0751_MountTrainReqMessage();
            data.oneKey = flag;
            var msg = GameServerHelper.GetInstance().GetMessage(751);
            msg.SetData<ProtoMount.C0751_MountTrainReqMessage>(data);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
        else if (mMsg0441 != null)
        {
            var data = new ProtoWing.C0442_WingTrainReqMessage();
            data.oneKey = flag;
            var msg = GameServerHelper.GetInstance().GetMessage(442);
            msg.SetData<ProtoWing.C0442_WingTrainReqMessage>(data);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }

    #region 模型渲染相关
    //模型
    private UITexture mModelTexture;
    //拖动旋转模型
    private UI3DCharacterRotate mCharacterRotate;
    //模型渲染单元
    private UIRenderPreviewModel mTxChar;
    //模型灯光
    private GameObject mLight;
    /// <summary>
    /// Created in OnOpenComplete and terminated in OnStop.
    /// </summary>
    private ParticleEffectProxy mLightEffect;

    private UIToggle mTrainToggle;
    private GameObject mWingTrainPoint;
    private GameObject mMountTrainPoint;
    private GameObject mGodWeaponTrainPoint;

    private UIToggle mBookToggle;
    private GameObject mWingBookPoint;
    private GameObject mMountBookPoint;
    private GameObject mGodWeaponBookPoint;

    //培养页面根节点
    private GameObject mTrainPanel;
    //图鉴页面根节点
    private GameObject mBookPanel;

    //名字
    private UILabel mNameLabel;
    /// <summary>
    /// Sprite child of Name, re-anchored after each name change in RefreshModel.
    /// </summary>
    private UISprite mNameBg;
    //介绍
    private UILabel mDesLabel;
    //战力
    private UILabel mFightLabel;

    //培养界面形象列表
    private ContainerWidget mTrainContain;
    //培养界面属性
    private ContainerWidget mTrainAttriContain;
    //培养界面星星
    private ContainerWidget mStarContain;
    //培养进度
    private ProgressBarWidget mExpBar;
    //培养进度文字
    private UILabel mExpLabel;
    //培养层数
    private UILabel mLevelLabel;
    //激活按钮
    private GameObject mActiveBtn;
    //按钮面板
    private GameObject mBtnPanel;
    //培养按钮(鼠标单击方式)
    private GameObject mTrainBtn;
    //培养按钮(鼠标长按方式)
    private GameObject mTrainTenBtn;
    //升级按钮
    private GameObject mUpgradeBtn;
    //培养消耗
    private CommonConsumeHelper mConsume;
    //等阶上限
    private UILabel mMaxLevelLabel;
    //未解锁时的描述背景
    private GameObject mTopLevelObj;
    //等阶限制
    private UILabel mLimitLabel;
    
    //图鉴页面的形象列表
    private ContainerWidget mBookContain;
    //图鉴形象属性列表
    private ContainerWidget mBookAttriContain;
    //按钮面板
    private GameObject mBookBtnPanel;
    //激活消耗
    private CommonConsumeHelper mActiveConsume;
    //佩戴按钮
    private GameObject mWearBtn;
    //佩戴按钮的Label
    private UILabel mWearBtnLabel;
    //已佩戴
    private GameObject mWearing;
    //解锁条件的面板
    private GameObject mConditionPanel;
    //解锁条件
    private ContainerWidget mConditionContain;
    //最左边文字
    private UILabel mConditionTitleLabel;

    //激活等阶限制
    private UILabel mTrainLevelLimitLabel;

    //显示/隐藏选项
    private GameObject mShowBtn;
    /// <summary>
    /// Check mark inside ShowBtn; its active state is the value sent in request 603.
    /// </summary>
    private GameObject mShowCheck;

    //试炼剩余时间
    private UILabel mTryOutLabel;
    #endregion
}
