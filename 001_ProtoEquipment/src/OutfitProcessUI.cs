/*
 * Runs a full-screen window for processing the player's equipment: a left list of equipped items,
 * gold-body items and, on some tabs, the current god weapon, plus stacked tab toggles that each
 * switch to a processing sub-window. Widgets are bound by GameObject name during assembly, OnStart
 * picks the tab from its parameter, and OnOpenComplete opens that tab, which fills the list and
 * selects an entry. Picking a list entry stores it as the current outfit or the current synthesis
 * item, and RefreshOutfit forwards it to the tab's sub-window through module commands. Some
 * methods send server requests for the selected item, and guide steps are attached to toggles and
 * list items once the window has opened.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Network;
using LormeZa;
using ProtoBuf;
using ProtoGoods;
using ProtoEquipment;
using ProtoCommon;

public class OutfitProcessUI : ASteinUIBase
{
    /// <summary>
    /// Container the selected outfit came from; sent as containerType in every request message, so
    /// it must change together with currentOutfit.
    /// </summary>
    GoodsContainerType currentOutfitSource;
    /// <summary>
    /// Selected item for every tab except Make; the outfitData property casts its data, so callers
    /// test it for null first.
    /// </summary>
    ItemCell currentOutfit = null;
    /// <summary>
    /// Selected item for the Make tab, kept apart from currentOutfit so that switching to Make does
    /// not lose the equipment selection.
    /// </summary>
    public ItemCell currentSynthesis = null;
    /// <summary>
    /// Left list widget; bound in OnPostWidgetAssemble and needed by ManualAssembleUI, which
    /// therefore has to run after assembly.
    /// </summary>
    public ContainerWidget outfitContainer;

    CommonCurrencyHelper moneyHelper;
    /// <summary>
    /// Wrapper of the selected outfit passed to sub-windows and to REQUEST_DATA commands; when it
    /// is null, FillStrengThEquipMent replaces it with the first listed entry.
    /// </summary>
    OutfitProcessData curOutfitProcessData;
    /// <summary>
    /// Wrapper of the selected synthesis item; OpenCompose and ShowLeftPanel match list entries
    /// against its goods id.
    /// </summary>
    OutfitProcessData curOutfitSynthesisProcessData;
    UISprite mFaZhenBgSprite;
    GameObject NoEquip;//无装备时显示

    private UILabel mNoEquipLabel;
    UIToggle mStrengthToggle;//强化按钮
    UIToggle mUpgradeToggle;//属性转换按钮
    UIToggle mGemToggle;//开孔按钮
    UIToggle mPrecisionToggle;//精准按钮
    UIToggle mMakeToggle;//宝石制作按钮
    UIToggle mSynthesisToggle;//宝石合成按钮
    UIToggle mUpgradeGodToggle;//神器升级
    UIScrollView mScrollview;

    UILabel mFight;
    /// <summary>
    /// Local position of the strength toggle at assembly time, used by showProcess as the top slot
    /// when it stacks the visible toggles.
    /// </summary>
    Vector3 posVector3 = Vector3.one;


    GameObject closeBtnObj;
    /// <summary>
    /// Last list item reported through the container's item event.
    /// </summary>
    OutfitProcessItem mSelectItem;

    public OutfitProcessUI()
    {

    }

    /// <summary>
    /// Equipment view of currentOutfit. It is null when the data is not EquipmentData, and it
    /// throws when currentOutfit is null, which is why RefreshOutfit and OpenUI check currentOutfit
    /// first.
    /// </summary>
    EquipmentData outfitData
    {
        get
        {
            return currentOutfit.data as EquipmentData;
        }
    }

    /// <summary>
    /// Stores references by the widget GameObject's name as each widget is assembled. Names that
    /// match no case are ignored, so a renamed widget leaves its field null. The strength toggle's
    /// position is captured here because later layout offsets start from it.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "close_btn":
                closeBtnObj = widget.widgetGo;
                break;
            case "strength_toggle":
                mStrengthToggle = widget.widgetGo.GetComponent<UIToggle>();
                posVector3 = mStrengthToggle.transform.localPosition;
                break;
            case "upgrade_toggle":
                mUpgradeToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "gem_toggle":
                mGemToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "make_toggle":
                mMakeToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "precision_toggle"://精准按钮
                mPrecisionToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "upgradeGod_toggle"://神器升级
                mUpgradeGodToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "money_component":
                // The currency helper is added here, not looked up, and OnOpenComplete later calls
                // Init on it.
                moneyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "NoEquip":
                NoEquip = widget.widgetGo;
                mNoEquipLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "outfit_list_scroll":
                mScrollview = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "outfit_container":
                outfitContainer = widget as ContainerWidget;
                break;
            case "left_fazhen_bg":
                mFaZhenBgSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "fight_power_label":
                mFight = (widget as SUILableWidget).lable;
                break;
        }
    }

    /// <summary>
    /// Runs after the widgets are bound, hooks list item events into HandleOnOutfitSelectedEvent
    /// and gives the container its item prefab, so every list entry is an OutfitProcessItem.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        outfitContainer.container.OnItemEvent += HandleOnOutfitSelectedEvent;
        OutfitProcessItem prefab = SteinGeneralUtils.EnsureComponent<OutfitProcessItem>(Module.LoadGameObject("outfit_process_outfit_item"));
        outfitContainer.SetPrefab(prefab);
    }

    //触发引导
    void TriggerGuideEvent()
    {
        try
        {
            //强化的神装
            if (PlayerGuideManager.GetInstance().GuideIsOpen(1005, 3))//是强化引导
            {              
                OutfitProcessItem OPItem = null;

                for (int i = 0; i < outfitContainer.container.Count; i++)
                {
                    OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
                    OutfitProcessData processData1 = item.GetData() as OutfitProcessData;
                    if (processData1.itemData.data.type == GoodsDataType.Equipment)
                    {
                        EquipmentData data1 = processData1.itemData.data as EquipmentData;
                        if (data1.secondType == 4 && processData1.itemData.data.qualityType == 3)
                        {
                            OPItem = item;
                            mScrollview.UpdateScrollbars(true);
                            // Scroll value is the entry's position along the list: with 5 entries,
                            // id 2 gives 2 / 4 = 0.5.
                            mScrollview.verticalScrollBar.value = (float)OPItem.id/ (float)(outfitContainer.container.Count - 1);
                            OPItem.OnItemSelect();                           
                            return;
                        }
                    }
                }
            }

            //属性转换的神装
            if (PlayerGuideManager.GetInstance().GuideIsOpen(2016, 3))
            {
                

                for (int i = 0; i < outfitContainer.container.Count; i++)
                {
                    OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
                    OutfitProcessData processData1 = item.GetData() as OutfitProcessData;
                    if (processData1.itemData.data.type == GoodsDataType.Equipment)
                    {
                        if (processData1.itemData.data.qualityType == 3)
                        {
                            mScrollview.UpdateScrollbars(true);
                            mScrollview.verticalScrollBar.value = (float)item.id / (float)(outfitContainer.container.Count - 1);
                            item.OnItemSelect();

                            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mUpgradeToggle.gameObject,
                            () =>
                            {
                                OnUpgradeSelect();
                            }, 2016, 3);


                            return;
                        }
                    }
                }
            }

            //属性转换
            if (PlayerGuideManager.GetInstance().GuideIsOpen(2036, 3))
            {
                OutfitProcessItem OPItem = null;
                int quality = 0;
                for (int i = 0; i < outfitContainer.container.Count; i++)
                {
                    OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
                    OutfitProcessData processData1 = item.GetData() as OutfitProcessData;
                    if (processData1.itemData.data.type == GoodsDataType.Equipment)
                    {
                        if (processData1.itemData.data.qualityType > quality)
                        {
                            quality = processData1.itemData.data.qualityType;
                            OPItem = item;
                           
                        }
                    }
                }
                if (OPItem == null)
                {
                    return;
                }
                mScrollview.UpdateScrollbars(true);
                // This branch divides by Count rather than Count - 1: with 5 entries, id 2 gives
                // 0.4.
                mScrollview.verticalScrollBar.value = (float)OPItem.id / ((float)outfitContainer.container.Count);
                OPItem.OnItemSelect();

                PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(2036, 3);
                return;
            }

            //宝石镶嵌
            if (PlayerGuideManager.GetInstance().GuideIsOpen(2041, 3))
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mGemToggle.gameObject,
                () =>
                {
                    OnGemSelect();
                    for (int i = 0; i < outfitContainer.container.Count; i++)
                    {
                        OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
                        if (item.mPoint.activeInHierarchy == true)
                        {
                            mScrollview.UpdateScrollbars(true);
                            mScrollview.verticalScrollBar.value = (float)item.id / (float)(outfitContainer.container.Count - 1);

                            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(item.gameObject,
                                () =>
                                {
                                    item.OnItemSelect();

                                    //自动打开合成框
                                    SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.Opt_GenInlay_Select, null));
                                }, 2041, 4);
                            // Only the first marked entry gets the step 4 guide.
                            break;
                        }
                    }
                }, 2041, 3);
                return;
            }

            //宝石制作
            if (PlayerGuideManager.GetInstance().GuideIsOpen(2047, 3))
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mMakeToggle.gameObject,
                () =>
                {
                    OnMakeSelect();
                }, 2047, 3);
                return;
            }
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.ToString());
        }

    }
    //播放引导退出动画
    public void PlayCloseGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1005, 4))//是强化引导
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(closeBtnObj,
                () =>
                {
                    OnCloseBtnClick();
                }, 1005, 4);
            return;
        }
    }
    //按钮组
    GameObject[] ItemsList = new GameObject[5];
    /// <summary>
    /// Active tab as an OutfitProcessTabType value; -1 until OnStart or an Open/On*Select method
    /// sets it.
    /// </summary>
    public int curProcessType = -1;
    /// <summary>
    /// Container item handler. On the Make tab the entry becomes the synthesis selection; on every
    /// other tab it becomes the outfit selection along with its source container. Entries with null
    /// data keep the old selection, but RefreshOutfit still runs.
    /// </summary>
    void HandleOnOutfitSelectedEvent(int eventOp, ASUIItemBase item)
    {

       OutfitProcessItem selectItem = item as OutfitProcessItem;
        mSelectItem = selectItem;

        OutfitProcessData data = item.GetData() as OutfitProcessData;
        if (curProcessType == (int)OutfitProcessTabType.Make)
        {
            if (data != null && data.itemData.data != null)
            {
                currentSynthesis = data.itemData;
                curOutfitSynthesisProcessData = data;
            }
        }
        else
        {
            if (data != null && data.itemData.data != null)
            {
                currentOutfit = data.itemData;
                currentOutfitSource = data.containerType;
                curOutfitProcessData = data;
            }
        }
        RefreshOutfit();
    }

    /// <summary>
    /// Layer name given to the UI framework for this window.
    /// </summary>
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

    /// <summary>
    /// The window covers the screen, which fits the chat bar opened for full-screen windows in
    /// OnOpenComplete.
    /// </summary>
    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Chooses the starting tab before opening. With no parameter it clears the selection and takes
    /// the first visible toggle, so if the strength toggle is hidden and precision is shown, the
    /// tab is Precision. An int parameter names a tab. An OutfitProcessData parameter picks the tab
    /// from the item's type and may preselect it.
    /// </summary>
    public override void OnStart(object param)
    {
        
        // Must run first because the null-parameter branch reads the ItemsList entries it fills.
        showProcess();//计算显示了的按钮
        if (param == null)
        {
            curOutfitProcessData = null;
            currentOutfit = null;
            //默认处理数据
            for (int i = 0; i < ItemsList.Length; i++)
            {
                GameObject item = ItemsList[i];
                if (item == null)
                    continue;
                switch (i)
                {
                    case 0:
                        curProcessType = (int)OutfitProcessTabType.Strength;
                        break;
                    case 1:
                        curProcessType = (int)OutfitProcessTabType.Precision;
                        break;
                    case 2:
                        curProcessType = (int)OutfitProcessTabType.Hole;
                        break;
                    case 3:
                        curProcessType = (int)OutfitProcessTabType.Baptize;
                        break;
                    case 4:
                        curProcessType = (int)OutfitProcessTabType.Recast;
                        break;
                    case 5:
                        curProcessType = (int)OutfitProcessTabType.Make;
                        break;
                }
                // The loop stops at the first non-null toggle, so only that toggle decides the
                // default tab.
                break;
            }
        }
        else if (param is int)
        {
            //从外部获取参数
            curOutfitProcessData = null;
            currentOutfit = null;

            //如果是双开，就直接选择
            if ((Module as OutfitProcessModule).UIbase != null)
            {
                SelectToggle((int)param);
                return;
            }
            curProcessType = (int)param;
        }
        else
        {
            OutfitProcessData processData = param as OutfitProcessData;
            // A gem goes to the Make tab as the synthesis selection. Material opens Strength or
            // Recast by its second type without selecting anything, and any other item opens
            // Strength with that item selected.
            if (processData.itemData.data.type == GoodsDataType.Gem)
            {
                currentSynthesis = processData.itemData;
                currentOutfitSource = processData.containerType;
                curOutfitSynthesisProcessData = processData;
                curProcessType = (int)OutfitProcessTabType.Make;
            }
            else if (processData.itemData.data.type == GoodsDataType.Material)
            {
                ItemCell itemCell = processData.itemData;
                if (itemCell.data.secondType == (int)GoodsSecondType.MaterialGem)
                {
                    curProcessType = (int)OutfitProcessTabType.Strength;
                }
                else if (itemCell.data.secondType == (int)GoodsSecondType.MaterialDeoxydize)
                {
                    curProcessType = (int)OutfitProcessTabType.Recast;
                }
            }
            else
            {
                curProcessType = (int)OutfitProcessTabType.Strength;
                currentOutfit = processData.itemData;
                currentOutfitSource = processData.containerType;
                curOutfitProcessData = processData;
            }
            RefreshOutfit();
        }
    }

    /// <summary>
    /// Turns each tab toggle on or off by function state and stacks the visible ones 110 units
    /// apart from the strength toggle's assembly position. If precision is hidden, strength stays
    /// at y, gem moves to y - 110, upgrade to y - 220 and make to y - 330. The god upgrade toggle
    /// is always hidden here.
    /// </summary>
    public void showProcess()
    {
        ItemsList[0] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(mStrengthToggle.gameObject, FunctionDataManager.STRENGTH);
        ItemsList[1] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(mPrecisionToggle.gameObject, FunctionDataManager.PRECISION);
        ItemsList[2] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(mGemToggle.gameObject, FunctionDataManager.GEM);
        ItemsList[3] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(mUpgradeToggle.gameObject, FunctionDataManager.UPGRADE);
        ItemsList[4] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(mMakeToggle.gameObject, FunctionDataManager.MAKE);

        List<EquipmentCell> outfitlist = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetAllOutfit();
        mUpgradeGodToggle.gameObject.SetActive(false);

        int toggleindex = 0;
        for (int i = 0; i < ItemsList.Length; i++)
        {
            GameObject item = ItemsList[i];
            if (item == null)
                continue;
            // Hidden toggles take no slot because toggleindex only advances for non-null entries.
            item.transform.localPosition = new Vector3(posVector3.x, posVector3.y - toggleindex * 110, posVector3.z);
            toggleindex++;
        }
        ResetToggleState();
    }

    /// <summary>
    /// Clears the five stacked toggles so that the following Open or On*Select call sets only one
    /// of them.
    /// </summary>
    void ResetToggleState()
    {
        mStrengthToggle.Set(false);
        mPrecisionToggle.Set(false);
        mGemToggle.Set(false);
        mUpgradeToggle.Set(false);
        mMakeToggle.Set(false);
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.LeftInOut;
        }
    }
    /// <summary>
    /// Subscribes to attribute changes for the fight label; OnStop removes the same handler.
    /// </summary>
    public override void OnOpenBegin()
    {
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt += RefreshFight;
    }


    /// <summary>
    /// Opens the tab picked in OnStart, then opens the chat bar, runs the guide checks and shows
    /// attribute 18 as the fight value. Guides come after the tab so that the list is already
    /// filled.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        moneyHelper.Init();
        Send_EquipmentGemConsumeReqMessage();
        switch (curProcessType)
        {
            case (int)OutfitProcessTabType.Strength:
                OpenStrength();
                break;
            case (int)OutfitProcessTabType.Recast:
                OpenRecast();
                break;
            case (int)OutfitProcessTabType.Hole:
                OpenHole();
                break;
            case (int)OutfitProcessTabType.Precision:
                OpenPrecision();
                break;
            case (int)OutfitProcessTabType.Make:
                OpenMake();
                break;
            case (int)OutfitProcessTabType.UpdateGod:
                OpenUpdateGod();
                break;
        }
        // Opens the chat bar of full-screen windows with this view, paired with the CloseUI in OnStop.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_EVERYUI_CHAT, this);
        TriggerGuideEvent();//触发引导事件

        if (mFight != null)
        {
            mFight.text = (RoleCharacter.GetInstance().GetAtt(18)).ToString();
        }
    }

    /// <summary>
    /// Switches tabs through the On*Select methods, which rebuild the list only when the tab
    /// actually changes.
    /// </summary>
    private void SelectToggle(int processtype)
    {
        switch (processtype)
        {
            case (int)OutfitProcessTabType.Strength:
                OnStrengthSelect();
                break;
            case (int)OutfitProcessTabType.Recast:
                OnUpgradeSelect();
                break;
            case (int)OutfitProcessTabType.Hole:
                OnGemSelect();
                break;
            case (int)OutfitProcessTabType.Precision:
                OnPrecisionSelect();
                break;
            case (int)OutfitProcessTabType.Make:
                OnMakeSelect();
                break;
            case (int)OutfitProcessTabType.UpdateGod:
                OnUpgradeGodSelect();
                break;
        }
    }

    /// <summary>
    /// Undoes what the open steps did: closes the chat bar and removes the attribute handler.
    /// </summary>
    public override void OnStop(object param)
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_EVERYUI_CHAT, this);
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt -= RefreshFight;
    }

    /// <summary>
    /// After closing, refreshes the god weapon module if it is open, calls the god weapon attribute
    /// callback when one is set, and sends CLOSEUI_INMODULE to the module.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1, null);//如果神器模块开启，刷新神器界面
        }
        if (GodWeaponManager.GetInstance().UpdateGodWeaponAttribute != null)
        {
            GodWeaponManager.GetInstance().UpdateGodWeaponAttribute();
        }
        // 通知宝石界面刷新按钮
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.CLOSEUI_INMODULE, null));
    }

    /// <summary>
    /// Attribute change handler; only type 18, the value shown in OnOpenComplete, updates the
    /// label.
    /// </summary>
    void RefreshFight(int type, int value)
    {
        if (type != 18)
        {
            return;
        }
        if (mFight != null)
        {
            mFight.text = value.ToString();
        }
    }

    /// <summary>
    /// Opens the Strength tab. Unlike the other Open methods it opens UI_STRENGTH directly with the
    /// current selection, and the list is filled without auto-selecting the first entry. The entry
    /// whose instance id matches currentOutfit is then selected and scrolled into view.
    /// </summary>
    public void OpenStrength()
    {
        curProcessType = (int)OutfitProcessTabType.Strength;
        mStrengthToggle.value = true;
        FillStrengThEquipMent();
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH, curOutfitProcessData);
        for (int i = 0; i < outfitContainer.container.Count; i++)
        {
            OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
            if (item.mInstanceID == currentOutfit.instanceId)
            {
                item.OnItemSelect();
                FindSelectOutfit(i);
                break;
            }
        }
    }

    /// <summary>
    /// Opens the Recast tab, keeping only equipment whose canpolish is not 0, switches the
    /// sub-window by command and reselects the entry matching currentOutfit.
    /// </summary>
    public void OpenRecast()
    {

        curProcessType = (int)OutfitProcessTabType.Recast;
        mStrengthToggle.value = false;
        mUpgradeToggle.value = true;
        FillStrengThEquipMent();
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Recast));
        for (int i = 0; i < outfitContainer.container.Count; i++)
        {
            OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
            if (item.mInstanceID == currentOutfit.instanceId)
            {
                item.OnItemSelect();
                break;
            }
        }
    }

    /// <summary>
    /// Opens the Hole tab; the list also gets the current god weapon, and the matching entry is
    /// reselected.
    /// </summary>
    public void OpenHole()
    {
        curProcessType = (int)OutfitProcessTabType.Hole;
        mStrengthToggle.value = false;
        mGemToggle.value = true;
        FillStrengThEquipMent();
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Hole));

        for (int i = 0; i < outfitContainer.container.Count; i++)
        {
            OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
            if (item.mInstanceID == currentOutfit.instanceId)
            {
                item.OnItemSelect();
                break;
            }
        }
    }

    /// <summary>
    /// The Make tab shows no left list, so both the list and the empty-list label are hidden.
    /// </summary>
    public void OpenMake()
    {
        curProcessType = (int)OutfitProcessTabType.Make;
        mStrengthToggle.value = false;
        mMakeToggle.value = true;
        outfitContainer.widgetGo.SetActive(false);
        mNoEquipLabel.gameObject.SetActive(false);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Make));
    }

    /// <summary>
    /// Fills the list with synthesizable items (first item auto-picked only when nothing was picked
    /// before), highlights the entry whose goods id matches the synthesis selection and scrolls to
    /// it.
    /// </summary>
    public void OpenCompose()
    {
        curProcessType = (int)OutfitProcessTabType.Make;
        if (mSynthesisToggle != null)
            mSynthesisToggle.value = true;
        if (curOutfitSynthesisProcessData == null)
        {
            FileSynthesisGem(true);
        }
        else
        {
            FileSynthesisGem(false);
        }

        for (int i = 0; i < outfitContainer.container.Count; i++)
        {
            OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
            int containerSize = outfitContainer.container.Count;
            if (item.mScrId == curOutfitSynthesisProcessData.itemData.data.goodsId)
            {
                SetClickedItem(item.id);
                // Approximate scroll per entry: with 10 entries the rate is 0.1 + 0.05 = 0.15, so
                // id 6 gives a drag amount of 0.9. Entries with id below 4 leave the scroll where
                // it is.
                float rate = 1.0f / containerSize + 0.05f;           
                if (item.id >= 4)
                {
                    mScrollview.SetDragAmount(0, item.id *rate,false);
                }
                break;
            }
        }
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Make));
    }

    /// <summary>
    /// Opens the Precision tab, which lists only equipment with canPresicion. The first entry is
    /// selected while filling, then the entry matching currentOutfit is selected again.
    /// </summary>
    public void OpenPrecision()
    {
        curProcessType = (int)OutfitProcessTabType.Precision;
        mStrengthToggle.value = false;
        mPrecisionToggle.value = true;

        FillStrengThEquipMent(true);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Precision));

        for (int i = 0; i < outfitContainer.container.Count; i++)
        {
            OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
            if (item.mInstanceID == currentOutfit.instanceId)
            {
                item.OnItemSelect();
                break;
            }
        }
    }

    /// <summary>
    /// 打开神器升级
    /// </summary>
    public void OpenUpdateGod()
    {
        curProcessType = (int)OutfitProcessTabType.UpdateGod;
        mStrengthToggle.value = false;
        mUpgradeGodToggle.value = true;

        FillStrengThEquipMent(true);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.UpdateGod));

        for (int i = 0; i < outfitContainer.container.Count; i++)
        {
            OutfitProcessItem item = outfitContainer.container.GetItem(i) as OutfitProcessItem;
            if (item.mInstanceID == currentOutfit.instanceId)
            {
                item.OnItemSelect();
                break;
            }
        }
    }

    /// <summary>
    /// Pushes the current selection to the active tab. It switches to the tab if needed, then sends
    /// that tab's REQUEST_DATA command with curOutfitProcessData. It does nothing when neither an
    /// outfit nor a synthesis item is selected.
    /// </summary>
    public void RefreshOutfit()
    {
        if (currentOutfit == null && currentSynthesis == null)
        {
            return;
        }
        switch (curProcessType)
        {
            case (int)OutfitProcessTabType.Strength:
                OnStrengthSelect();
                if (curOutfitProcessData == null)
                {
                    Debug.Log("null");
                }
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_STRENGTH,
                    curOutfitProcessData));
                break;
            case (int)OutfitProcessTabType.Recast:
                OnUpgradeSelect();
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_UPGRADE,
                curOutfitProcessData));
                // Recast also asks the server for polish info, but only for equipment with
                // canpolish above 0; otherwise the module is told that the item cannot be
                // polished.
                if (currentOutfit == null)
                    return;
                if (outfitData.canpolish > 0)
                {
                    SendRequestUpgradeInfoMessage();

                }
                else
                {
                    SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.Polish_Item_CanNot,
                            null));
                }
                break;
            case (int)OutfitProcessTabType.Hole:
                OnGemSelect();
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_INLAY,
                curOutfitProcessData));
                break;
            case (int)OutfitProcessTabType.Precision:
                OnPrecisionSelect();
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_PRECISION,
                curOutfitProcessData));
                break;
            // Make sends no data request; selecting its tab is enough here.
            case (int)OutfitProcessTabType.Make:
                OnMakeSelect();
                break;
            case (int)OutfitProcessTabType.UpdateGod:
                OnUpgradeGodSelect();
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UPGRADE_GOD_REQUEST,
                curOutfitProcessData));
                break;
        }
    }

    /// <summary>
    /// Marks the strength toggle and rebuilds the list only when coming from another tab, then
    /// tells the module to switch sub-windows.
    /// </summary>
    public void OnStrengthSelect()
    {
        mStrengthToggle.value = true;
        if (curProcessType != (int)OutfitProcessTabType.Strength)
        {
            curProcessType = (int)OutfitProcessTabType.Strength;
            FillStrengThEquipMent(true);

            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Strength));
        }
    }

    /// <summary>
    /// Rebuilds the left list for curProcessType from equipped items and gold-body items, adding
    /// the current god weapon on the Strength and Hole tabs. Empty slots are skipped, and tab
    /// filters drop items that cannot take the process. The list is sorted, shown, and labelled
    /// with a per-tab message when it is empty. An existing selection is kept even if it is not in
    /// the new list. With findselect, the first entry is selected and the scroll reset.
    /// </summary>
    void FillStrengThEquipMent(bool findselect = false)
    {
        List<OutfitProcessData> equipmentlist = new List<OutfitProcessData>();
        GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
        EquipmentManager outfitmanager = rolePlayer.equipmentmanager;

        List<EquipmentCell> equipList = new List<EquipmentCell>();
        equipList = outfitmanager.GetAllOutfit();

        foreach (EquipmentCell item in equipList)
        {
            if (item.IsEmpty)
            {
                continue;
            }
            EquipmentData data = item.data as EquipmentData;
            // Per-tab filters: Precision needs canPresicion, Baptize canBless, Recast a non-zero
            // canpolish, UpdateGod isSuperGod and Decompose isFly. Strength and Hole keep every
            // non-empty item.
            if (curProcessType == (int)OutfitProcessTabType.Precision
                && !data.canPresicion)
            {
                continue;
            }
            if (curProcessType == (int)OutfitProcessTabType.Baptize
                && !data.canBless)
            {
                continue;
            }
            if (curProcessType == (int)OutfitProcessTabType.Recast
                && data.canpolish == 0)
            {
                continue;
            }
            if (curProcessType == (int)OutfitProcessTabType.UpdateGod
                && !data.isSuperGod)
            {
                continue;
            }
            if (curProcessType == (int)OutfitProcessTabType.Decompose
                && !data.isFly)
            {
                continue;
            }

            OutfitProcessData process = new OutfitProcessData();
            process.containerType = GoodsContainerType.Outfit;
            process.itemData = item;
            equipmentlist.Add(process);
        }

        #region 黄金体处理
        GoldBodyManager goldBodyManager = rolePlayer.goldBodyManager;
        List<EquipmentCell> goldBodyList = new List<EquipmentCell>();
        goldBodyList = goldBodyManager.GetAllOutfit();

        foreach (EquipmentCell item in goldBodyList)
        {
            if (item.IsEmpty)
            {
                continue;
            }
            EquipmentData data = item.data as EquipmentData;
            if (curProcessType == (int)OutfitProcessTabType.Precision
                && !data.canPresicion)
            {
                continue;
            }
            // Gold-body items are never listed on the Baptize or UpdateGod tabs, and unlike
            // equipped items they are not filtered by canpolish on Recast.
            if (curProcessType == (int)OutfitProcessTabType.Baptize)
            {
                continue;
            }
            if (curProcessType == (int)OutfitProcessTabType.UpdateGod)
            {
                continue;
            }

            OutfitProcessData process = new OutfitProcessData();
            process.containerType = GoodsContainerType.GoldBody;
            process.itemData = item;
            equipmentlist.Add(process);
        }
        #endregion

        //处理神器
        if (curProcessType == (int)OutfitProcessTabType.Strength
            || curProcessType == (int)OutfitProcessTabType.Hole)
        {
            if (GodWeaponManager.GetInstance().CurrentGodWeapon != null)
            {
                equipmentlist.Add(GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponOutfitProcess);
            }
        }



        outfitContainer.widgetGo.SetActive(true);
        // Cleared before SetContents so that no entries from the previous tab stay behind.
        outfitContainer.container.Clear();
        SortEquipmentShowList(equipmentlist);
        outfitContainer.SetContents(equipmentlist.ToArray());
        if (equipmentlist == null || equipmentlist.Count <= 0)
        {
            switch (curProcessType)
            {
                case (int)OutfitProcessTabType.Strength:
                    mNoEquipLabel.text = ManualLangCommon.GetString((int)GlobalLang.LangFile.STR_OUTFITS_TITLE_1);
                    break;
                case (int)OutfitProcessTabType.Recast:
                    mNoEquipLabel.text = ManualLangCommon.GetString((int)GlobalLang.LangFile.STR_OUTFITS_TITLE_2);
                    break;
                case (int)OutfitProcessTabType.Hole:
                    mNoEquipLabel.text = ManualLangCommon.GetString((int)GlobalLang.LangFile.STR_OUTFITS_TITLE_3);
                    break;
                case (int)OutfitProcessTabType.Precision:
                    mNoEquipLabel.text = ManualLangCommon.GetString((int)GlobalLang.LangFile.STR_OUTFITS_TITLE_4);
                    break;
                case (int)OutfitProcessTabType.Baptize:
                    mNoEquipLabel.text = ManualLangCommon.GetString((int)GlobalLang.LangFile.STR_OUTFITS_TITLE_5);
                    break;
                case (int)OutfitProcessTabType.UpdateGod:
                    mNoEquipLabel.text = ManualLangCommon.GetString((int)GlobalLang.LangFile.STR_OUTFITS_TITLE_6);
                    break;
            }
            NoEquip.SetActive(true);
        }
        else
        {
            NoEquip.SetActive(false);
        }

        // An empty list clears the outfit selection, so later requests and RefreshOutfit see
        // nothing selected.
        if (equipmentlist.Count <= 0)
        {
            curOutfitProcessData = null;
            currentOutfit = null;
            return;
        }
        ///强化、属性转换、开孔默认打开排序后的第一个
        if (curOutfitProcessData == null)
        {
            curOutfitProcessData = equipmentlist[0];
            currentOutfit = curOutfitProcessData.itemData;
            currentOutfitSource = curOutfitProcessData.containerType;
        }
        if (!findselect)
        {
            return;
        }

        // Entry 0 is the first sorted entry, the same one chosen as the default above when nothing
        // was selected.
        OutfitProcessItem outfitItem = outfitContainer.container.GetItem(0) as OutfitProcessItem;
        outfitItem.mHeihLightgo.SetActive(false);
        outfitItem.OnItemSelect();
        mScrollview.SetDragAmount(0, 0, false);

    }

    /// <summary>
    /// 填充可合宝石
    /// </summary>
    void FileSynthesisGem(bool ischangetab)
    {
        List<OutfitProcessData> synthesislist = new List<OutfitProcessData>();

        List<ItemCell> synthesisItme = OutfitDataManager.GetInstance().GetSynthesisData();
        for (int i = 0; i < synthesisItme.Count; i++)
        {
            OutfitProcessData process1 = new OutfitProcessData();
            process1.containerType =synthesisItme[i].data.type == GoodsDataType.Gem?GoodsContainerType.Gem: GoodsContainerType.RoleBag;
            process1.itemData = synthesisItme[i];
            synthesislist.Add(process1);
        }

        outfitContainer.SetContents(synthesislist.ToArray());
        outfitContainer.container.Reposition();
        //强制把滑动列表放到顶部显示
        mScrollview.SetDragAmount(0, 0, false);

        if (synthesislist == null || synthesislist.Count <= 0)
        {
            mNoEquipLabel.text = ManualLangCommon.GetString((int)GlobalLang.LangFile.STR_OUTFITS_BAGNOTHAVESTH);
            curOutfitSynthesisProcessData = null;
            NoEquip.SetActive(true);
        }
        else
        {
            NoEquip.SetActive(false);
        }
        //选择第一个
        if (ischangetab && synthesislist.Count > 0)
        {
            curOutfitSynthesisProcessData = synthesislist[0];

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SYNTHESIS_ITEMCLICK,
                0);
        }

    }

    /// <summary>
    /// Switches to the Recast tab, rebuilding the list only on a real tab change; the outfit
    /// selection carries over.
    /// </summary>
    public void OnUpgradeSelect()
    {
        mUpgradeToggle.value = true;
        if (curProcessType != (int)OutfitProcessTabType.Recast)
        {
            curProcessType = (int)OutfitProcessTabType.Recast;
            FillStrengThEquipMent(true);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Recast));
        }

    }

    /// <summary>
    /// Unlike the other tab switches, this one clears the outfit selection before filling, so the
    /// Hole tab always starts on its first sorted entry.
    /// </summary>
    public void OnGemSelect()
    {
        mGemToggle.value = true;
        if (curProcessType != (int)OutfitProcessTabType.Hole)
        {
            curProcessType = (int)OutfitProcessTabType.Hole;
            curOutfitProcessData = null;
            currentOutfit = null;
            FillStrengThEquipMent(true);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Hole));
        }
    }

    /// <summary>
    /// Switching to Make only hides the list and tells the module; the list is not rebuilt.
    /// </summary>
    public void OnMakeSelect()
    {
        mMakeToggle.value = true;
        if (curProcessType != (int)OutfitProcessTabType.Make)
        {
            outfitContainer.widgetGo.SetActive(false);
            mNoEquipLabel.gameObject.SetActive(false);
            curProcessType = (int)OutfitProcessTabType.Make;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Make));
        }
    }

    public void OnSynthesisSelect()
    {
    }

    /// <summary>
    /// Clears the strength toggle itself, because the precision toggle is set without first
    /// resetting the others.
    /// </summary>
    public void OnPrecisionSelect()
    {
        mStrengthToggle.value = false;
        mPrecisionToggle.value = true;
        if (curProcessType != (int)OutfitProcessTabType.Precision)
        {
            curProcessType = (int)OutfitProcessTabType.Precision;
            FillStrengThEquipMent(true);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.Precision));
        }
    }

    /// <summary>
    /// Clears the strength and precision toggles and switches to UpdateGod only when it is not
    /// already active.
    /// </summary>
    public void OnUpgradeGodSelect()
    {
        mStrengthToggle.value = false;
        mPrecisionToggle.value = false;
        if (curProcessType != (int)OutfitProcessTabType.UpdateGod)
        {
            curProcessType = (int)OutfitProcessTabType.UpdateGod;
            FillStrengThEquipMent(true);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI,
            (int)OutfitProcessTabType.UpdateGod));
        }
    }

    /// <summary>
    /// Opens the sub-window for the given tab with the current selection and sends that tab's
    /// server request, then closes the module's UI_MAIN. Recast returns early when nothing is
    /// selected, and Make opens with no data.
    /// </summary>
    public void OpenUI(int t_curProcessType)
    {
        switch (t_curProcessType)
        {
            case (int)OutfitProcessTabType.Strength:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH,
               curOutfitProcessData);
                SendRequestStrengthInfoMessage();
                break;
            case (int)OutfitProcessTabType.Recast:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_UPGRADE,
                curOutfitProcessData);
                if (currentOutfit == null)
                    return;
                if (outfitData.canpolish > 0)
                {
                    SendRequestUpgradeInfoMessage();
                }
                else
                {
                    SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.Polish_Item_CanNot,
                            null));
                }
                break;
            case (int)OutfitProcessTabType.Hole:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_GEMINLAY,
                curOutfitProcessData);
                Send_EquipmentGemConsumeReqMessage();
                break;
            case (int)OutfitProcessTabType.Make:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAKE,
                null);
                break;
            case (int)OutfitProcessTabType.Precision:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_PRECISION,
                curOutfitProcessData);
                SendRequestPrecisionMessage();
                break;
            case (int)OutfitProcessTabType.UpdateGod:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_UPGRADE_GOD,
                curOutfitProcessData);
                break;
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, null);
    }

    /// <summary>
    /// Closes a sub-window of this module by its UI index; a null argument does nothing.
    /// </summary>
    public void CloseUI(ASteinUIBase uiBase)
    {
        if (uiBase != null)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, uiBase.UIIndex, null);
        }
    }


    /// <summary>
    /// Closes all seven process sub-windows before closing this one, since each may be open
    /// independently.
    /// </summary>
    public void OnCloseBtnClick()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_UPGRADE, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_GEMINLAY, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_SYNTHESIS, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_PRECISION, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAKE, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_UPGRADE_GOD, null);

        SelfClose();
    }

    #region 筛选特殊装备
    /// <summary>
    /// Shows every item with canpolish above 0 from equipped items, gold-body items and bag
    /// equipment. Unlike FillStrengThEquipMent it searches the bag, does not sort, and does not
    /// touch the empty-list label or the selection.
    /// </summary>
    public void FiltrateCanPolishEquiment()
    {
        List<OutfitProcessData> equipmentlist = new List<OutfitProcessData>();
        GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
        EquipmentManager outfitmanager = rolePlayer.equipmentmanager;

        foreach (EquipmentCell equipment in outfitmanager.GetAllOutfit())
        {
            if (!equipment.IsEmpty && equipment.outfitData.canpolish > 0)
            {
                OutfitProcessData process = new OutfitProcessData();
                process.containerType = GoodsContainerType.Outfit;
                process.itemData = equipment;
                equipmentlist.Add(process);
            }
        }

        GoldBodyManager goldBodyManager = rolePlayer.goldBodyManager;
        foreach (EquipmentCell equipment in goldBodyManager.GetAllOutfit())
        {
            if (!equipment.IsEmpty && equipment.outfitData.canpolish > 0)
            {
                OutfitProcessData process = new OutfitProcessData();
                process.containerType = GoodsContainerType.GoldBody;                
                process.itemData = equipment;
                equipmentlist.Add(process);
            }
        }
        ItemManager itemmanager = rolePlayer.itemManager;

        List<ItemCell> bagEquipmentList = itemmanager.GetItemListByGoodsType(GoodsDataType.Equipment);
        foreach (ItemCell item in bagEquipmentList)
        {
            EquipmentData data = new EquipmentData();
            data = item.data as EquipmentData;
            if (data.canpolish > 0)
            {
                OutfitProcessData process = new OutfitProcessData();
                process.containerType = GoodsContainerType.RoleBag;               
                process.itemData = item;
                equipmentlist.Add(process);
            }
        }

        outfitContainer.SetContents(equipmentlist.ToArray());
    }
    #endregion

    /// <summary>
    /// Like FiltrateCanPolishEquiment, but keeps items with at least one gem hole.
    /// </summary>
    void FiltrateCanInlayEquiment()
    {
        List<OutfitProcessData> equipmentlist = new List<OutfitProcessData>();
        GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
        EquipmentManager outfitmanager = rolePlayer.equipmentmanager;

        List<EquipmentCell> equipList = new List<EquipmentCell>();
        equipList = outfitmanager.GetAllOutfit();

        foreach (EquipmentCell equipment in equipList)
        {
            if (!equipment.IsEmpty && equipment.outfitData.gemHoleNum > 0)
            {
                OutfitProcessData process = new OutfitProcessData();
                process.containerType = GoodsContainerType.Outfit;
                process.itemData = equipment;
                equipmentlist.Add(process);
            }
        }

        GoldBodyManager goldBodyManager = rolePlayer.goldBodyManager;
        List<EquipmentCell> goldBodyList = new List<EquipmentCell>();
        goldBodyList = goldBodyManager.GetAllOutfit();
        foreach (EquipmentCell equipment in goldBodyList)
        {
            if (!equipment.IsEmpty && equipment.outfitData.gemHoleNum > 0)
            {
                OutfitProcessData process = new OutfitProcessData();
                process.containerType = GoodsContainerType.GoldBody;
                process.itemData = equipment;
                equipmentlist.Add(process);
            }
        }
        ItemManager itemmanager = rolePlayer.itemManager;

        List<ItemCell> bagEquipmentList = itemmanager.GetItemListByGoodsType(GoodsDataType.Equipment);
        foreach (ItemCell item in bagEquipmentList)
        {
            EquipmentData data = new EquipmentData();
            data = item.data as EquipmentData;
            if (data.gemHoleNum > 0)
            {
                OutfitProcessData process = new OutfitProcessData();
                process.containerType = GoodsContainerType.RoleBag;
                process.itemData = item;
                equipmentlist.Add(process);
            }
        }
        outfitContainer.SetContents(equipmentlist.ToArray());
    }

    #region 强化相关
    /// <summary>
    /// Asks the server for strengthening info on the current outfit, identified by source
    /// container, instance id and position type (its secondType). It does nothing without a
    /// selection. The message id 540 matches the request class.
    /// </summary>
    void SendRequestStrengthInfoMessage()
    {
        if (currentOutfit == null)
        {
            return;
        }
        C0540_EquipmentStrengthenInfoReqMessage reqMsg = new C0540_EquipmentStrengthenInfoReqMessage();
        reqMsg.containerType = (int)currentOutfitSource;
        reqMsg.goodsInstanceId = currentOutfit.instanceId;
        reqMsg.positionType = currentOutfit.data.secondType;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(540);
        notification.SetData<C0540_EquipmentStrengthenInfoReqMessage>(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    #endregion

    #region 属性转换

    /// <summary>
    /// 发送服务端获取属性转换信息
    /// 服务端返回 类型为S0543_EquipmentPolishInfoMessage
    /// </summary>
    public void SendRequestUpgradeInfoMessage()
    {
        if (currentOutfit == null)
        {
            return;
        }
        C0542_EquipmentPolishInfoReqMessage reqMsg = new C0542_EquipmentPolishInfoReqMessage();
        reqMsg.containerType = (int)currentOutfitSource;
        reqMsg.goodsInstanceId = currentOutfit.instanceId;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(542);
        notification.SetData<C0542_EquipmentPolishInfoReqMessage>(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    #endregion

    #region 开孔相关
    void Send_EquipmentGemConsumeReqMessage()
    {
    }


    /// <summary>
    /// 请求精准数据
    /// </summary>
    void SendRequestPrecisionMessage()
    {
        if (currentOutfit == null)
        {
            return;
        }
        C0569_EquipmentStarPanelReqMessage reqMsg = new C0569_EquipmentStarPanelReqMessage();
        reqMsg.containerType = (int)currentOutfitSource;
        reqMsg.goodsInstanceId = currentOutfit.instanceId;
        reqMsg.positionType = currentOutfit.data.secondType;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(569);
        notification.SetData<C0569_EquipmentStarPanelReqMessage>(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    #endregion

    /// <summary>
    /// 隐藏或开启背景面板
    /// </summary>
    /// <param name="hidebg"></param>
    /// <param name="showbg"></param>
    void SetBgObj(GameObject hidebg, GameObject showbg)
    {
        NGUITools.SetActive(hidebg, false);
        NGUITools.SetActive(showbg, true);
    }

    /// <summary>
    /// Rebuilds the synthesis list after the data changed. An empty list tells the module
    /// UPDATE_DATA_SYNTHESISI. Otherwise, if the current synthesis item is gone or no longer has a
    /// mix formula, the first entry is selected, highlighted and scrolled to the top before
    /// RefreshOutfit runs.
    /// </summary>
    public void FreshSynthesisItems()
    {
        List<OutfitProcessData> synthesislist = new List<OutfitProcessData>();

        List<ItemCell> synthesisItme = OutfitDataManager.GetInstance().GetSynthesisData();
        for (int i = 0; i < synthesisItme.Count; i++)
        {
            OutfitProcessData process1 = new OutfitProcessData();
            process1.containerType = synthesisItme[i].data.type == GoodsDataType.Gem ? GoodsContainerType.Gem : GoodsContainerType.RoleBag;
            process1.itemData = synthesisItme[i];
            synthesislist.Add(process1);
        }

        outfitContainer.SetContents(synthesislist.ToArray());
        NoEquip.SetActive(synthesislist.Count <= 0);
        if (synthesislist.Count <= 0)
        {
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UPDATE_DATA_SYNTHESISI,
            null));
        }
        else
        {
            if (currentSynthesis == null || currentSynthesis.data == null || OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(currentSynthesis.data.goodsId) == null)
            {
                curOutfitSynthesisProcessData = synthesislist[0];
                currentSynthesis = curOutfitSynthesisProcessData.itemData;
                SetClickedItem(0);
                mScrollview.SetDragAmount(0, 0, false);

            }
          
            RefreshOutfit();
        }
      
    }

    /// <summary>
    /// Highlights only the entry whose id equals index and clears all others; an index with no
    /// match leaves no entry highlighted.
    /// </summary>
    public void SetClickedItem(int index)
    {
        if (outfitContainer == null)
            return;
        for (int i = 0; i < outfitContainer.container.Count; i++)
        {
            OutfitProcessItem outfitItem = outfitContainer.container.GetItem(i) as OutfitProcessItem;
            if (outfitItem.id == index)
            {
                outfitItem.mHeihLightgo.SetActive(true);
            }
            else
            {
                outfitItem.mHeihLightgo.SetActive(false);
            }
        }

    }

    private static Dictionary<string, int> bbh = null;
    /// <summary>
    /// Pending list for ShowLeftPanel. It is a shared field, so changes arriving within the 0.5 s
    /// delay overwrite it and every pending coroutine shows the latest list.
    /// </summary>
    List<OutfitProcessData> templelist = new List<OutfitProcessData>();
    /// <summary>
    /// Item update handler for synthesis data. Only Data updates on items with a mix formula are
    /// handled; the synthesis list is rebuilt into templelist and shown after a delay.
    /// </summary>
    void HandleSynthesisDataChange(ItemCellUpdateType type, ItemCell cell)
    {
        if (type != ItemCellUpdateType.Data || cell.data == null)
            return;

        GoodsMixFormulaItem mixData = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(cell.data.goodsId);
        if (mixData == null)

            return;
        

        
        templelist.Clear();
        List<ItemCell> synthesisItme = OutfitDataManager.GetInstance().GetSynthesisData();
        for (int i = 0; i < synthesisItme.Count; i++)
        {
            OutfitProcessData process1 = new OutfitProcessData();
            process1.containerType = synthesisItme[i].data.type == GoodsDataType.Gem ? GoodsContainerType.Gem : GoodsContainerType.RoleBag;
            process1.itemData = synthesisItme[i];
            templelist.Add(process1);
        }

        StartCoroutine(ShowLeftPanel());
    }

    /// <summary>
    /// Waits 0.5 s, shows the pending list, sets the empty-list state, then highlights the entry
    /// whose goods id matches the synthesis selection.
    /// </summary>
    IEnumerator ShowLeftPanel()
    {
        yield return new WaitForSeconds(0.5f);
        outfitContainer.SetContents(templelist.ToArray());
        outfitContainer.container.Reposition();
        if (templelist == null || templelist.Count <= 0)
        {
            mNoEquipLabel.text = ManualLangCommon.GetString((int)GlobalLang.LangFile.STR_OUTFITS_BAGNOTHAVESTH);
            curOutfitSynthesisProcessData = null;

            NoEquip.SetActive(true);
        }
        else
        {
            NoEquip.SetActive(false);
        }
        if (currentSynthesis != null && currentSynthesis.data != null)
        {
            for (int i = 0; i < outfitContainer.container.Count; i++)
            {
                OutfitProcessItem outfitItem = outfitContainer.container.GetItem(i) as OutfitProcessItem;
                if (curOutfitSynthesisProcessData.itemData.data != null && outfitItem.mScrId == curOutfitSynthesisProcessData.itemData.data.goodsId)
                {          
                    SetClickedItem(outfitItem.id);
                }
            }
        }
    }

    /// <summary>
    /// Scrolls the NGUI panel so that the entry at index is visible. Indices 0 to 3 use a fixed top
    /// position. Beyond that, the panel moves up one cell per extra row while the clip offset moves
    /// the same amount the other way, so the clip area stays still on screen. For index 5 with no
    /// UIGrid (135-unit cells), the row is 2, the position y is 144 and the clip offset y is -144.
    /// </summary>
    void FindSelectOutfit(int index)
    {
        Vector3 scrollPos = new Vector3(0, -10f, 0);
        Vector2 posOffset = new Vector2(0, 9f);
        if (index <= 3)
        {
            mScrollview.transform.localPosition = scrollPos;
            mScrollview.GetComponent<UIPanel>().clipOffset = posOffset;
            return;
        }
        UIGrid grid = outfitContainer.GetComponent<UIGrid>();
        float cellsize = grid != null ? grid.cellHeight : 135;
        int row = index - 3;

        Vector3 pos = new Vector3(0, -126 + row * cellsize, 0);
        Vector2 offset = new Vector2(0, 126 - row * cellsize);
        mScrollview.transform.localPosition = pos;
        mScrollview.GetComponent<UIPanel>().clipOffset = offset;


    }

    /// <summary>
    /// 排序装备显示列表 延后处理而不是在数据构建的时候，无需重新再排序
    /// item的index=4是武器，item的index=9是戒指
    /// </summary>
    /// <param name="equipList"></param>
    void SortEquipmentShowList(List<OutfitProcessData> equipList)
    {
        int weaponPos = 4;
        int ringPos = 9;
        OutfitProcessData wraporcess = equipList.Find(o => o.itemData.index == weaponPos);
        OutfitProcessData ringprocess = equipList.Find(o => o.itemData.index == ringPos);
        if (ringprocess != null)
        {
            equipList.Remove(ringprocess);
            equipList.Insert(0, ringprocess);
        }
        if (wraporcess != null)
        {
            equipList.Remove(wraporcess);
            equipList.Insert(0, wraporcess);
        }
    }
}
