/*
 * Drives an equipment crafting window. The player picks a slot from the position list, then a
 * phase, and for the quality-based mode a quality. Each choice sends a server request, and the
 * public Refresh methods take the typed responses (C1340, C1341, C1342, C1343) as their
 * parameters. The latest responses are kept in mMsg1340 to mMsg1343, and whether mMsg1341 or
 * mMsg1343 is set decides whether making uses the first-mode or second-mode requests. OnClickMake
 * sends only a can-do check. StartProgress runs a two-second bar in Update, and when the bar
 * finishes SendMakeMessage sends the actual make request. MakeEquipItem renders one slot, tracks
 * its red dot through OutfitDataManager, and on selection sends the phase request and hands its
 * cell and red focus to the module.
 */
using UnityEngine;
using System.Collections;
using ProtoEquipmentMake;
using ProtoBuf;
using System.Collections.Generic;
using System;

/// <summary>
/// Every widget field is filled by name in OnPostWidgetAssemble, so each one stays null until its
/// named widget has been assembled.
/// </summary>
public class OutfitProcessMakeUI : ASteinUIBase {
    private GameObject mMakeRoot;
    private GameObject mBtnPanel;
    private CommonConsumeHelper mConsume1;
    private CommonConsumeHelper mConsume2;
    private CommonConsumeHelper mConsume3;
    private GameObject mPhaseBtn;
    private GameObject mQualityBtn;
    private ContainerWidget mPosContain;
    private ContainerWidget mProductContain;
    private UILabel mCurEquipNameLabel;
    private UILabel mCurPhaseLabel;
    private UILabel mCurQualityLabel;
    private GameObject mPhasePopupPanel;
    private ContainerWidget mPhaseContain;
    private GameObject mQualityPopupPanel;
    private ContainerWidget mQualityContain;
    /// <summary>
    /// Latest phase-list response; SetCurPhase copies its type into the phase info request, so it
    /// must be set before any phase is chosen.
    /// </summary>
    private C1340_EquipmentMakePhaseRespMessage mMsg1340;
    /// <summary>
    /// Set by RefreshMode1 and cleared by RefreshMode2; while non-null, OnClickMake and
    /// SendMakeMessage use the first-mode requests 1347 and 1344.
    /// </summary>
    private C1341_EquipmentMakeFirstRespMessage mMsg1341;
    /// <summary>
    /// Latest quality-list response; its formulaId feeds the quality request and both second-mode
    /// make requests.
    /// </summary>
    private C1342_EquipmentMakeSecondRespMessage mMsg1342;
    /// <summary>
    /// Set by RefreshMode2 and cleared by RefreshMode1, so after either refresh at most one of this
    /// and mMsg1341 is non-null; RefreshConsume reads whichever one is set.
    /// </summary>
    private C1343_EquipmentMakeQualityRespMessage mMsg1343;
    /// <summary>
    /// Phase currently shown; only SetCurPhase writes it.
    /// </summary>
    private int mPhase;
    /// <summary>
    /// Quality id currently chosen in SetCurQuality, sent as qualityId in the second-mode can-do
    /// and make requests.
    /// </summary>
    private int mQuality;
    /// <summary>
    /// The GoodsContainerType cast to int by RefreshPos; it is sent as containerType in every make
    /// and can-do request.
    /// </summary>
    private int mContainType;
    /// <summary>
    /// 是否强化炼制
    /// </summary>
    public bool mIsStrength;
    /// <summary>
    /// Phase and quality packed into one int by the selected slot: RefreshPhases reads the phase as
    /// mRedFocus / 10000 and RefreshQuality reads the quality as mRedFocus % 10000, so 30002 means
    /// phase 3, quality 2. Zero means no focus.
    /// </summary>
    private int mRedFocus;

    /// <summary>
    /// 用于标示手动操作，直接打开ui时
    /// </summary>
    public int mHandPhase;
    /// <summary>
    /// Quality picked by hand, or zero when none; OnOpenComplete resets it to zero on every open.
    /// </summary>
    private int mHandQuality;

    private GameObject mProgressPanel;
    private UIProgressBar mProgressBar;
    private UILabel mProgressNameLabel;
    /// <summary>
    /// While true, Update advances mTime and the progress bar; cleared on cancel or when the bar
    /// completes.
    /// </summary>
    private bool mIsProgress;
    private float mTime;
    /// <summary>
    /// Seconds the progress bar runs before the make request is sent.
    /// </summary>
    private const int TOTAL_TIME = 2;
    private GameObject mMakeBtn;
    private UILabel mCloseLabel;

    /// <summary>
    /// 组装窗体回调方法。在这个方法里面，开发者可以初始化所有UI元素，根据需要注册UI元素
    /// 所触发的事件回调，以及执行其他UI可用型操作。
    /// </summary>
    /// <param name="widget"></param>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // The base handler runs first, then this window keeps references to the widgets it needs.
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by their GameObject name; any name not listed here is ignored.
        switch (widget.widgetGo.name)
        {
            case "button_panel":
                mBtnPanel = widget.widgetGo;
                break;
            case "Consume1":
                // The consume helpers are added at assembly time, so they exist only after their
                // widgets are assembled; Consume3 is later shown or hidden by the material count.
                mConsume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume1.Init(false,true);
                break;
            case "Consume2":
                mConsume2 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume2.Init(false,true);
                break;
            case "Consume3":
                mConsume3 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume3.Init(false,true);
                break;
            //品阶阶段
            case "PhaseBtn":
                mPhaseBtn = widget.widgetGo;
                break;
            case "CurPhase":
                mCurPhaseLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            //品质
            case "QualityBtn":
                mQualityBtn = widget.widgetGo;
                break;
            case "CurQuality":
                mCurQualityLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            //位置容器
            case "PosContain":
                // The as cast leaves the field null if the widget named PosContain is not a
                // ContainerWidget.
                mPosContain = widget as ContainerWidget;
                break;
            case "ProductContain":
                mProductContain = widget as ContainerWidget;
                break;
            case "CurEquip":
                mCurEquipNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PhasePopupPanel":
                mPhasePopupPanel = widget.widgetGo;
                break;
            case "PhaseContain":
                mPhaseContain = widget as ContainerWidget;
                break;
            case "QualityPopupPanel":
                mQualityPopupPanel = widget.widgetGo;
                break;
            case "QualityContain":
                mQualityContain = widget as ContainerWidget;
                break;
            case "ProgressPanel":
                mProgressPanel = widget.widgetGo;
                break;
            case "progress":
                mProgressBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "progressName":
                mProgressNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "make_btn":
                mMakeBtn = widget.widgetGo;
                break;
            case "CloseLabel":
                mCloseLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }



    public override void OnStart(object param = null)
    {
        // The parameter is not used; opening state is set up in OnOpenComplete instead.
        if (param == null)
        {
            return;
        }
    }



    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mHandPhase = 0;
        mHandQuality = 0;
        // Every open resets the view: hand-picked phase and quality are forgotten, and all panels
        // and popups are hidden except the phase button. The outfit slot list is then rebuilt.
        mProgressPanel.SetActive(false);
        mBtnPanel.SetActive(false);
        mPhaseBtn.SetActive(true);
        mQualityBtn.SetActive(false);
        mPhasePopupPanel.SetActive(false);
        mQualityPopupPanel.SetActive(false);
        mCloseLabel.gameObject.SetActive(false);
        // RefreshPos may select the first slot, which already sends the phase request for it.
        RefreshPos(GoodsContainerType.Outfit);
        // Paired with the removal in OnCloseComplete; if the pair gets out of step, RefreshConsume
        // runs once per extra subscription.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefreshConsume;
    }

    /// <summary>
    /// Returns true when a guide step takes over, so RefreshPos skips auto-selecting the first
    /// slot.
    /// </summary>
    public bool NewPlayGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2047, 4))
        {
            // Looks for the slot item whose id is 1 and points the guide at its toggle, with
            // OnClickSelect as the action.
            for (int i = 0; i < mPosContain.container.Count; i++)
            {
                MakeEquipItem item = mPosContain.container.GetItem(i) as MakeEquipItem;
                if (item.id == 1)
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(item.mClick.gameObject, item.OnClickSelect, 2047, 4);
                    return true;
                }
            }
        }
        // The second step is started through a coroutine so the product list has time to fill
        // before the guide points at it.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2047, 5))
        {
            StartCoroutine(DelayGuide());
            return true;
        }
        return false;
    }

    private IEnumerator DelayGuide()
    {
        // After half a second the guide points at the product list, and its callback chains the
        // next step onto the make button with OnClickMake.
        yield return new WaitForSeconds(0.5f);
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mProductContain.widgetGo, delegate
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mMakeBtn, OnClickMake, 2047, 6);
        }, 2047, 5);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Clears the slot list on close; OnOpenComplete rebuilds it through RefreshPos.
        mPosContain.container.Clear();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefreshConsume;
    }



    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // Loads each item prefab, makes sure it carries its item script, and gives it to a
        // container; only the slot prefab gets the module id.
        MakeEquipItem m1 = SteinGeneralUtils.EnsureComponent<MakeEquipItem>(
            Module.LoadGameObject("make_equip_item"));
        m1.SetModule(Module.ModuleID);
        mPosContain.SetPrefab(m1);

        MakeProductItem m2 = SteinGeneralUtils.EnsureComponent<MakeProductItem>(
            Module.LoadGameObject("make_product_item"));
        mProductContain.SetPrefab(m2);

        MakePopupItem m3 = SteinGeneralUtils.EnsureComponent<MakePopupItem>(
            Module.LoadGameObject("make_pupop_item"));
        // The phase and quality popups share one MakePopupItem prefab.
        mPhaseContain.SetPrefab(m3);
        mQualityContain.SetPrefab(m3);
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
            // A new array is built on every read.
            return new int[] { 13, 0};
        }
    }



    public override void OnOpenBegin()
    {

    }



    public override void OnStop(object param = null)
    {
        
    }

    /// <summary>
    /// Sends only a can-do check, not the craft itself: 1347 with the first-mode formula while
    /// mMsg1341 is set, otherwise 1348 with the formula from mMsg1342 plus quality, container type
    /// and strength flag. The craft request itself is sent later by SendMakeMessage, after the
    /// progress bar.
    /// </summary>
    public void OnClickMake()
    {
        if (mMsg1341 != null)
        {
            C1347_EquipmentMakeFirstCanDoReqMessage msg = new C1347_EquipmentMakeFirstCanDoReqMessage();
            msg.formulaId = mMsg1341.formulaId;
            msg.containerType = mContainType;

            Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1347);
            no.SetData<C1347_EquipmentMakeFirstCanDoReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(no);

        }else
        {
            C1348_EquipmentMakeSencondCanDoReqMessage msg = new C1348_EquipmentMakeSencondCanDoReqMessage();
            msg.formulaId = mMsg1342.formulaId;
            msg.qualityId = mQuality;
            msg.containerType = mContainType;
            msg.strengthenMake = mIsStrength;

            Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1348);
            no.SetData<C1348_EquipmentMakeSencondCanDoReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(no);
        }
    }

    /// <summary>
    /// Stops a running bar before it reaches TOTAL_TIME, so Update never calls SendMakeMessage for
    /// that run, and shows the button panel again.
    /// </summary>
    public void OnClickCancel()
    {
        mIsProgress = false;
        mBtnPanel.SetActive(true);
        mProgressPanel.SetActive(false);
    }

    /// <summary>
    /// The button panel is hidden while the bar runs, and mTime starts again from zero so each run
    /// lasts the full TOTAL_TIME.
    /// </summary>
    public void StartProgress()
    {
        mBtnPanel.SetActive(false);
        mProgressPanel.SetActive(true);
        mIsProgress = true;
        mTime = 0f;
    }

    void Update()
    {
        if (!mIsProgress)
        {
            return;
        }
        // Example: at 60 frames per second each frame adds about 0.0167 s; at mTime 1.0 the bar
        // shows 1.0 / 2 = 0.5, and the first frame past 2 s ends the run.
        mTime += Time.deltaTime;
        if (mTime <= TOTAL_TIME)
        {
            mProgressBar.value = mTime * 1.0f / TOTAL_TIME;
        }
        else
        {
            // mIsProgress is cleared before sending, so later frames return early and the request
            // goes out once per run.
            mIsProgress = false;
            mBtnPanel.SetActive(true);
            mProgressPanel.SetActive(false);
            //发送创建装备
            SendMakeMessage();
        }
    }

    /// <summary>
    /// Mirrors the branch in OnClickMake: 1344 for the first mode while mMsg1341 is set, otherwise
    /// 1345 with the same fields as the 1348 check.
    /// </summary>
    private void SendMakeMessage()
    {
        if (mMsg1341 != null)
        {
            C1344_EquipmentMakeFirstDoReqMessage msg = new C1344_EquipmentMakeFirstDoReqMessage();
            msg.formulaId = mMsg1341.formulaId;
            msg.containerType = mContainType;

            Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1344);
            no.SetData<C1344_EquipmentMakeFirstDoReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(no);
            
        }else
        {
            C1345_EquipmentMakeSecondDoReqMessage msg = new C1345_EquipmentMakeSecondDoReqMessage();
            msg.formulaId = mMsg1342.formulaId;
            msg.qualityId = mQuality;
            msg.containerType = mContainType;
            msg.strengthenMake = mIsStrength;

            Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1345);
            no.SetData<C1345_EquipmentMakeSecondDoReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(no);
        }
    }

    //设置当前打造装备名称
    public void SetCurEquipName(object param)
    {
        // A null cell, or a cell with no data, gets the fallback text; otherwise the name and
        // level are formatted into text 1001176.
        EquipmentCell cell = param as EquipmentCell;
        if (cell == null || cell.data == null)
        {
            mCurEquipNameLabel.text = ManualLangCommon.GetString(1001175);
            return;
        }
        mCurEquipNameLabel.text = string.Format(ManualLangCommon.GetString(1001176), cell.data.name, cell.data.level);
    }

    public void SetRedFocus(int redFocus)
    {
        // Stored only; it takes effect on the next RefreshPhases and RefreshQuality, and a manual
        // phase choice in SetCurPhase resets it to zero.
        mRedFocus = redFocus;
    }
    #region 直接推送数据刷新包含计算仿真界面

    /// <summary>
    /// Stores the flag sent with the second-mode requests and updates the rate display on every
    /// product item currently listed.
    /// </summary>
    public void SetStrength(bool isStrength)
    {
        mIsStrength = isStrength;
        for (int i = 0; i < mProductContain.container.Count; i++)
        {
            MakeProductItem item =mProductContain.container.GetItem(i) as MakeProductItem;
            item.SetStrengthRate(mIsStrength);
        }
    }

    public void RefreshPos(GoodsContainerType type)
    {
        // Only Outfit and GoldBody rebuild the list; any other type changes mContainType but keeps
        // the current items.
        mContainType = (int)type;
        if(type==GoodsContainerType.Outfit)
        {
            List<EquipmentCell> cells = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetAllOutfit();    
            mPosContain.container.Clear();
            mPosContain.SetContents(cells.ToArray(), -1);
            mPosContain.container.Reposition();
        }else if(type==GoodsContainerType.GoldBody)
        {
            List<EquipmentCell> cells = RoleCharacter.GetInstance().RolePlayer.goldBodyManager.GetAllOutfit();
            mPosContain.container.Clear();
            mPosContain.SetContents(cells.ToArray(), -1);
            mPosContain.container.Reposition();
        }
        // Unless a guide step takes over, the first item is selected, which sends phase request
        // 1340 for it.
        if(NewPlayGuide())
        {
            return;
        }
	    MakeEquipItem item =mPosContain.container.GetItem(0) as MakeEquipItem;
		item.OnClickSelect();

    }
    #endregion

    #region 打造阶级相关

    /// <summary>
    /// Fills the phase popup, then picks the phase: a hand-picked mHandPhase if the list contains
    /// it; otherwise the red-focus phase, or the server's curPhase when there is no focus. If that
    /// phase is also missing from the list, making is shown as unavailable.
    /// </summary>
    public void RefreshPhases(object param)
    {
        if (param == null)
        {
            return;
        }
        // Lets a pending guide step point at a slot; its return value is not used here.
        NewPlayGuide();
        mPhaseBtn.SetActive(true);
        mBtnPanel.SetActive(true);
        mMsg1340 = param as C1340_EquipmentMakePhaseRespMessage;
        mPhaseContain.container.Clear();

        for (int i = 0; i < mMsg1340.phase.Count; i++)
        {
            mPhaseContain.container.AddItem(mMsg1340.phase[i]);
        }
        mPhaseContain.container.Reposition();
        UISprite spr01 = mPhasePopupPanel.GetComponent<UISprite>();
        // The popup background grows by 50 per phase plus 16, so three phases give 166.
        spr01.height = 50 * mMsg1340.phase.Count + 16;

        if (mHandPhase>0)
        {
            for (int i = 0; i < mMsg1340.phase.Count; i++)
            {
                if(mMsg1340.phase[i]==mHandPhase)
                {
                    SetCurPhase(mMsg1340.phase[i], false);
                    mCloseLabel.gameObject.SetActive(false);
                    return;
                }
            }
        }

        // This overwrites mHandPhase, so later MakeEquipItem.OnPointRefresh calls judge red dots
        // against this phase. Example: mRedFocus 30002 gives phase 3.
        mHandPhase = mRedFocus == 0 ? mMsg1340.curPhase : (mRedFocus / 10000);
        for (int i = 0; i < mMsg1340.phase.Count; i++)
        {
            if (mMsg1340.phase[i] == mHandPhase)
            {
                SetCurPhase(mMsg1340.phase[i], false);
                mCloseLabel.gameObject.SetActive(false);
                return;
            }
        }
       

        //还不能打造
        mPhaseBtn.SetActive(false);
        // No phase could be chosen: every selection control is hidden and the product list is
        // cleared. The closing label shows the open-level text only when curPhase is zero.
        mPhasePopupPanel.SetActive(false);
        mQualityBtn.SetActive(false);
        mQualityPopupPanel.SetActive(false);
        mBtnPanel.SetActive(false);
        mProductContain.container.Clear();
        if (mMsg1340.curPhase == 0)
        {
            mCloseLabel.gameObject.SetActive(true);
            mCloseLabel.text = string.Format(ManualLangCommon.GetString(853), mMsg1340.openLevel);
        }
        else
        {
            mCloseLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the phase popup and always closes the quality popup, so at most one popup is open.
    /// </summary>
    public void OnClickOpenPhase()
    {
        bool state = mPhasePopupPanel.activeSelf;
        mPhasePopupPanel.SetActive(!state);
        mQualityPopupPanel.SetActive(false);
    }

    /// <summary>
    /// With isHand true the choice counts as manual: the red focus is dropped and every slot's red
    /// dot is recomputed against the new phase. In both cases the label is updated and request 1341
    /// is sent with the type from mMsg1340.
    /// </summary>
    public void SetCurPhase(object param, bool isHand=true)
    {
        if(isHand)
        {
            mRedFocus = 0;
            mHandPhase = (int)param;
            for (int i = 0; i < mPosContain.container.Count; i++)
            {
                MakeEquipItem item = mPosContain.container.GetItem(i) as MakeEquipItem;
                if (item != null)
                {
                    item.OnPointRefresh();
                }
            }
        }
        mPhasePopupPanel.SetActive(false);
        // param must be a boxed int; any other type makes this unboxing throw
        // InvalidCastException.
        mPhase = (int)param;
        mCurPhaseLabel.text = string.Format(ManualLangCommon.GetString(850), mPhase); ;
        C1341_EquipmentMakeInfoReqMessage msg = new C1341_EquipmentMakeInfoReqMessage();
        msg.type = mMsg1340.type;
        msg.phase = mPhase;

        Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1341);
        no.SetData<C1341_EquipmentMakeInfoReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(no);
    }

    #endregion

    #region 打造品质相关方法
    /// <summary>
    /// An empty quality list hides the quality button. A single quality is selected with isHand
    /// true, so it is recorded in mHandQuality, and the button is hidden. Longer lists fill the
    /// popup and pick a quality by hand choice, red focus or first item.
    /// </summary>
    public void RefreshQuality(object param)
    {
        if (param==null)
        {
            return;
        }
        mQualityBtn.SetActive(true);
        mMsg1342 = param as C1342_EquipmentMakeSecondRespMessage;
        mQualityContain.container.Clear();
        int quCount = mMsg1342.qualityItems.Count;
        if (quCount<=0)
        {
            mQualityBtn.SetActive(false);
            return;
        }
        if (quCount==1)
        {
            SetCurQuality(mMsg1342.qualityItems[0],true);
            mQualityBtn.SetActive(false);
            return;
        }
        else
        {
            mQualityContain.SetContents(mMsg1342.qualityItems.ToArray(), -1);
            mQualityContain.container.Reposition();
            UISprite spr01 = mQualityPopupPanel.GetComponent<UISprite>();
            // Same sizing as the phase popup: 50 per quality plus 16.
            spr01.height = 50 * mMsg1342.qualityItems.Count + 16;
            // If the remembered quality is not in this list, the first listed quality is
            // selected instead.
            if (mHandQuality > 0)
            {
                for (int i = 0; i < mMsg1342.qualityItems.Count; i++)
                {
                    if (mMsg1342.qualityItems[i].qualityId == mHandQuality)
                    {
                        SetCurQuality(mMsg1342.qualityItems[i], false);
                        return;
                    }
                }
                SetCurQuality(mMsg1342.qualityItems[0], false);
                return;
            }
            // Without a red focus or a hand choice, the first listed quality is used.
            if (mRedFocus == 0)
            {
                SetCurQuality(mMsg1342.qualityItems[0], false);
                return;
            }
            // Example: mRedFocus 30002 gives quality 2, selected only if an item with that
            // qualityId is in the list.
            int focusQuality = mRedFocus % 10000;
            for (int i = 0; i < mMsg1342.qualityItems.Count; i++)
            {
                if (mMsg1342.qualityItems[i].qualityId == focusQuality)
                {
                    SetCurQuality(mMsg1342.qualityItems[i], false);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// No popup for one quality or none; mMsg1342 must already be set or this throws.
    /// </summary>
    public void OnClickOpenQuality()
    {
        if (mMsg1342.qualityItems.Count <= 1)
        {
            return;
        }
        bool state=mQualityPopupPanel.activeSelf;
        mQualityPopupPanel.SetActive(!state);
        mPhasePopupPanel.SetActive(false);
    }

    /// <summary>
    /// param must be a QualityItem. A manual pick is remembered in mHandQuality for the next
    /// RefreshQuality. Request 1343 is sent with entranceId 0 and the formula from mMsg1342.
    /// </summary>
    public void SetCurQuality(object param, bool isHand = true)
    {
        QualityItem item = param as QualityItem;
        if (isHand)
        {
            mHandQuality = item.qualityId;
        }
        mQualityPopupPanel.SetActive(false);
        mQuality = item.qualityId;
        mCurQualityLabel.text = item.qualityName;
        C1343_EquipmentMakeQualityReqMessage msg = new C1343_EquipmentMakeQualityReqMessage();
        msg.entranceId = 0;
        msg.formulaId = mMsg1342.formulaId;
        msg.qualityId = mQuality;
        Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1343);
        no.SetData<C1343_EquipmentMakeQualityReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(no);
    }
    #endregion

    #region 刷新显示方法
    //刷新一阶打造
    public void RefreshMode1(object param)
    {
        // First-mode refresh: hides the quality controls and clears mMsg1343, so later make and
        // can-do requests take the first-mode branch.
        mQualityBtn.SetActive(false);
        mQualityPopupPanel.SetActive(false);
        mMsg1341 = param as C1341_EquipmentMakeFirstRespMessage;
        mMsg1343 = null;
        mProductContain.container.Clear();
        // goodsItem1 is always added, goodsItem2 only when present, so the product list holds one
        // or two items.
        mProductContain.container.AddItem(mMsg1341.goodsItem1);
        if (mMsg1341.goodsItem2!=null)
        {
            mProductContain.container.AddItem(mMsg1341.goodsItem2);
        }
        mProductContain.container.Reposition();
        mBtnPanel.SetActive(true);
        // Materials go to the consume slots by index. mConsume3 starts hidden and is shown only
        // when there is a third material; materials past the third are not shown.
        List<ItemCell> cells = CommonTools.GetItemCell(mMsg1341.materialItems);
        mConsume3.gameObject.SetActive(false);
        for (int i = 0; i < cells.Count; i++)
        {
            switch (i)
            {
                case 0:
                    mConsume1.SetItemCell(cells[i]);
                    break;
                case 1:
                    mConsume2.SetItemCell(cells[i]);
                    break;
                case 2:
                    mConsume3.gameObject.SetActive(true);
                    mConsume3.SetItemCell(cells[i]);
                    break;
            }
        }
    }

    public void RefreshMode2(object param)
    {
        // Started before the contents change; the coroutine's first step runs on a later frame,
        // after the new product items are added.
        StartCoroutine("DelayRefresh");
        // Clearing mMsg1341 switches making to the second-mode requests, which read mMsg1342 and
        // mQuality.
        mMsg1341 = null;
        mMsg1343 = param as C1343_EquipmentMakeQualityRespMessage;
        mProductContain.container.Clear();
        mProductContain.container.AddItem(mMsg1343.goodsItem1);
        if (mMsg1343.goodsItem2 != null)
        {
            mProductContain.container.AddItem(mMsg1343.goodsItem2);
        }
        mProductContain.container.Reposition();
        mBtnPanel.SetActive(true);
        List<ItemCell> cells = CommonTools.GetItemCell(mMsg1343.materialItems);
        mConsume3.gameObject.SetActive(false);
        for (int i = 0; i < cells.Count; i++)
        {
            switch (i)
            {
                case 0:
                    mConsume1.SetItemCell(cells[i]);
                    break;
                case 1:
                    mConsume2.SetItemCell(cells[i]);
                    break;
                case 2:
                    mConsume3.gameObject.SetActive(true);
                    mConsume3.SetItemCell(cells[i]);
                    break;
            }
        }
    }

    private IEnumerator DelayRefresh()
    {
        // Waits one frame, then turns the product container off and on again; in Unity this runs
        // OnDisable and OnEnable on its active children, after the new items are in place.
        yield return null;
        mProductContain.widgetGo.SetActive(false);
        mProductContain.widgetGo.SetActive(true);
    }

    /// <summary>
    /// Runs on every token or goods change while the window is open, rebuilding the consume slots
    /// from the current response's materials; with neither response set it does nothing.
    /// </summary>
    private void RefreshConsume()
    {
        if (mMsg1341 != null)
        {
            List<ItemCell> cells = CommonTools.GetItemCell(mMsg1341.materialItems);
            mConsume3.gameObject.SetActive(false);
            for (int i = 0; i < cells.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        mConsume1.SetItemCell(cells[i]);
                        break;
                    case 1:
                        mConsume2.SetItemCell(cells[i]);
                        break;
                    case 2:
                        mConsume3.gameObject.SetActive(true);
                        mConsume3.SetItemCell(cells[i]);
                        break;
                }
            }
        }
        else if(mMsg1343!=null)
        {
            List<ItemCell> cells = CommonTools.GetItemCell(mMsg1343.materialItems);
            mConsume3.gameObject.SetActive(false);
            for (int i = 0; i < cells.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        mConsume1.SetItemCell(cells[i]);
                        break;
                    case 1:
                        mConsume2.SetItemCell(cells[i]);
                        break;
                    case 2:
                        mConsume3.gameObject.SetActive(true);
                        mConsume3.SetItemCell(cells[i]);
                        break;
                }
            }
        }
    }

    #endregion

    #region 成功全屏?
    public void PlaySuccess()
    {

    }
    #endregion
}



/// <summary>
/// One slot in the position list. Its id is the slot position and is sent as the type in the phase
/// request.
/// </summary>
public class MakeEquipItem : ASUIItemBase
{
    private UIIcon mIcon;
    private UISprite mIconSpr;
    private UISprite mQuality;
    private GameObject mEffect;
    private GameObject mFocus;
    private UILabel mStrength;
    private UILabel mPrecision;
    private UILabel mPos;
    public UIToggle mClick;
    private GameObject mRed;

    /// <summary>
    /// The slot's equipment; this item subscribes to its change event and unsubscribes in
    /// ClearContent and OnRemove.
    /// </summary>
    private EquipmentCell mCell;

    /// <summary>
    /// Result of IsMakeRed; nonzero shows the red dot, and the value is handed to the window as the
    /// phase-quality focus on selection.
    /// </summary>
    private int mRedFocus;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                mIconSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "effect":
                mEffect = widget.widgetGo;
                break;
            case "focus":
                mFocus = widget.widgetGo;
                break;
            case "strength":
                mStrength = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "precision":
                mPrecision = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "pos":
                mPos = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "click":
                mClick = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "red":
                mRed = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Items with id 10 or 11 are hidden and return before taking a cell or subscribing.
        if(id==11|| id==10)
        {
            gameObject.SetActive(false);
            return;
        }
        if(SDKConnecterRoot.sIsSea)
        {
            mPos.gameObject.SetActive(false);
        }else
        {
            mPos.gameObject.SetActive(true);
            mPos.text = CommonTools.GetPosName(id);
        }

        mCell = content as EquipmentCell;
        // Removing before adding keeps a reused item from holding the handler twice on the same
        // cell.
        mCell.OnItemChangeEvt -= HandleOnItemChangeEvt;
        mCell.OnItemChangeEvt += HandleOnItemChangeEvt;
        
        // An empty slot shows a grayed default icon with quality, strength, precision and effect
        // hidden; its red dot is still recomputed.
        if (mCell.data == null)
        {
            mIcon.IconID = GetDefaultIcon(id, RoleCharacter.GetInstance().RolePlayer.Career);
            ColorUtils.GraySprite(mIconSpr, true);
            mQuality.gameObject.SetActive(false);
            mStrength.text = string.Empty;
            mPrecision.gameObject.SetActive(false);
            mEffect.SetActive(false);
            mRed.SetActive(false);
            OnPointRefresh();
            return;
        }
        // Refresh hides the red dot, so OnPointRefresh must follow it to set the dot again.
        Refresh();
        OnPointRefresh();
    }

    /// <summary>
    /// Data, Count and Name changes re-render the item. If this item's toggle is on, the new cell
    /// is also passed to the window through MAKE_SET_CUR_EQUIP.
    /// </summary>
    void HandleOnItemChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        switch (type)
        {
            case ItemCellUpdateType.Data:
            case ItemCellUpdateType.Count:
            case ItemCellUpdateType.Name:
                mCell = cell as EquipmentCell;
                Refresh();
                if(mClick.value)
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_SET_CUR_EQUIP, mCell);
                }
                break;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

    }

    public void OnEnable()
    {
        // Unsubscribing first keeps repeated enables from stacking the handler; OnDisable removes
        // it again.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }

    public void OnDisable()
    {
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

    public override void ClearContent()
    {
        base.ClearContent();
        // mCell is null until SetContentImpl has run, so the guard skips the unsubscribe for
        // never-filled items.
        if (mCell != null)
        {
            mCell.OnItemChangeEvt -= HandleOnItemChangeEvt;
        }
    }


    public override void OnAdd()
    {
        base.OnAdd();
    }

    /// <summary>
    /// Removal also drops the cell subscription, so a removed item no longer reacts to equipment
    /// changes.
    /// </summary>
    public override void OnRemove()
    {
        base.OnRemove();
        if (mCell != null)
        {
            mCell.OnItemChangeEvt -= HandleOnItemChangeEvt;
        }
    }

    /// <summary>
    /// Turns on the toggle, sends phase request 1340 with this slot's id, and then passes the cell
    /// and the mRedFocus from the last OnPointRefresh to the window.
    /// </summary>
    public void OnClickSelect()
    {
        mClick.value=true;
        C1340_EquipmentMakePhaseReqMessage msg=new C1340_EquipmentMakePhaseReqMessage();
        msg.type = id;
        Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1340);
        no.SetData<C1340_EquipmentMakePhaseReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(no);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_SET_CUR_EQUIP, mCell);  
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_SET_PHASE_QUALITY_FOCUS, mRedFocus);  
    }

    void OnGoodsAndTockenUpdateInvoke()
    {
        OnPointRefresh();
    }

    /// <summary>
    /// Level and quality count as zero for an empty slot. The window's mHandPhase is used as the
    /// phase when it is above zero, and -1 otherwise.
    /// </summary>
    public void OnPointRefresh()
    {
        int tpos = id;
        int level = mCell == null || mCell.data == null ? 0 : mCell.data.level;
        int quality = mCell == null || mCell.data == null ? 0 : mCell.data.qualityType;
        OutfitProcessMakeUI ui = base.OwnerModule.GetOpennedUi(10) as OutfitProcessMakeUI;
        if(ui!=null && ui.mHandPhase>0)
        {
            mRedFocus = OutfitDataManager.GetInstance().IsMakeRed(id, level, quality, ui.mHandPhase);
        }else
        {
            mRedFocus = OutfitDataManager.GetInstance().IsMakeRed(id, level, quality, -1);
        }
        // Any nonzero result shows the red dot.
        mRed.SetActive(mRedFocus!=0);
    }
    /// <summary>
    /// Needs mCell.data to be set and to be EquipmentData. The bracketed hex prefix is an NGUI
    /// color tag, so strength level 5 shows as a green "+5", and zero shows nothing.
    /// </summary>
    private void Refresh()
    {
        mIcon.IconID = mCell.data.imageId;
        ColorUtils.GraySprite(mIconSpr, false);
        mQuality.gameObject.SetActive(true);
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        EquipmentData edata = mCell.data as EquipmentData;
        mStrength.text = edata.curStrengthLevel > 0 ? "[00ff00]+" + edata.curStrengthLevel : string.Empty;
        if (edata.precisionLevel > 0)
        {
            mPrecision.gameObject.SetActive(true);
            mPrecision.text = "[00ff00]" + edata.precisionLevel;
        }else
        {
            mPrecision.gameObject.SetActive(false);
        }
        mRed.SetActive(false);
    }

    /// <summary>
    /// Maps the item's id to an icon id; only case 4 depends on career, so career 2 gives 130012.
    /// Ids outside the listed cases give 0.
    /// </summary>
    private int GetDefaultIcon(int pos, int career)
    {
        switch (id)
        {
            case 0:
                return 130001;
            case 1:
                return 130002;
            case 2:
                return 130003;
            case 3:
                return 130004;
            case 4:
                return 130010+career;
            case 5:
                return 130006;
            case 6:
                return 130007;
            case 7:
                return 130008;
            case 8:
                return 130005;
            case 10://护符
                return 130009;
            case 9://时尚
                return 100400;
            case 11:
                return 100600;
            default:
                return 0;
        }
    }
}
