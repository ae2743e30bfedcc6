/*
 * Drives the full-screen character bag panel: a 3D preview of the player's model, a two-column
 * grid of worn equipment, a scrolling bag grid five cells per row, equipment light-up badges, the
 * worn hidden weapon and god weapon slots, and a smelting mode for choosing items to break down.
 * Widgets are captured by name in OnPostWidgetAssemble, given prefabs in ManualAssembleUI, then
 * filled in OnStart and OnOpenComplete from the RoleCharacter singleton and its item and equipment
 * managers. Event handlers added in OnOpenBegin and OnOpenComplete are removed again in
 * OnCloseComplete, so the two sets must be kept in step. Smelting state is shared through the
 * static GridItem.sIsDecompose flag and the mDecomposeItems dictionary, which OnStop and
 * setDecompose reset. Requests go to the server as numbered messages, and replies come back
 * through public methods such as UpdateLightUpInfo and DecomposeSuccess.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Albenor;
using Albenor.Commons.Network;
using Albenor.Commons;
using static XBActorCommon;

/// <summary>
/// Bag screen window; every widget field below stays null until OnPostWidgetAssemble has matched
/// its GameObject name, so methods that use them assume that assembly has already run.
/// </summary>
public class RoleBagUI : ASteinUIBase
{
    GameObject mTipsPanel;

    GameObject mRolePanel;

    ContainerWidget equipementContainer;
    WrapContainerWidget roleBagContainer;

    LableWidget roleLevelText;
    UILabel roleFightPowerText;
    UILabel bagCapacityText;
    SUILableWidget activityDesText;
    
    UITexture modelTexture;

    UIScrollView scrollView;

    ButtonWidget mWareBtn;
    ButtonWidget mMelteBtn;

    GameObject lightUpObjs;
    GameObject lightUp1;
    GameObject lightUp2;
    GameObject lightUp3;

    UIToggle mAllToggle;
    UIToggle mEquipToggle;

    GameObject mNoGoods;

    UI3DCharacterRotate characterRotate;

    /// <summary>
    /// Active bag filter; UpdateBag reads it to choose which items to list, and
    /// HandleOnBagGridItemEvent leaves removed cells in place while it is All.
    /// </summary>
    BagGoodsType curBagType;

    /// <summary>
    /// Delay in seconds used by InitRoleData when it calls SetEquipmentData a second time through
    /// Invoke.
    /// </summary>
    float time = 0.4f;

    /// <summary>
    /// Slot offsets for the worn-equipment grid, keyed by EquipmentType as an int: the first six
    /// types fill the left column at x 0 and the next six the right column at x 95, with each row
    /// 95 units below the one above, so Head sits at (0, -95) and ArmGuard at (95, -475).
    /// </summary>
    static Dictionary<int, Vector2> equipmentPosDic = new Dictionary<int, Vector2>(new IntEqualityComparer{ }) {
        {(int)EquipmentType.Arm, new Vector2(0, 0)},
        {(int)EquipmentType.Head, new Vector2(0, -95)},
        {(int)EquipmentType.Body, new Vector2(0, -190)},
        {(int)EquipmentType.Belt, new Vector2(0, -285)},
        {(int)EquipmentType.Necklace, new Vector2(0, -380)},
        {(int)EquipmentType.Earring, new Vector2(0, -475)},

        {(int)EquipmentType.Leg, new Vector2(95, 0)},
        {(int)EquipmentType.Feet, new Vector2(95, -95)},
        {(int)EquipmentType.Collect, new Vector2(95, -190)},
        {(int)EquipmentType.Tattoo, new Vector2(95, -285)},
        {(int)EquipmentType.Ring, new Vector2(95, -380)},
        {(int)EquipmentType.ArmGuard, new Vector2(95, -475)},
    };

    UIButton tidyBtn;
    UISprite tidySprite;
    /// <summary>
    /// Countdown made on the first tidy click and reused afterwards; OnStop stops it so a running
    /// countdown doesn't touch the label after the window closes.
    /// </summary>
    SteinTimer tidyTimer;
    UILabel tidyLabel;

    TweenRotation tween;
    bool isPlay = false;

    /// <summary>
    /// Horizontal flip sign toggled by SetIconRotation, either 1 or -1.
    /// </summary>
    private int ScaleX = 1;

    /// <summary>
    /// Reset to true in OnOpenComplete, so the first SetIconRotation after opening always sets
    /// ScaleX to -1.
    /// </summary>
    private bool isScale = true;
    /// <summary>
    /// Render-to-texture preview of the player model; created once in Load3DCharacter and released
    /// in OnCloseComplete.
    /// </summary>
    private UIRenderPreviewModel txChar;

    /// <summary>
    /// Last combat score seen by AttChangeHandle, used as the starting value of the next count-up
    /// animation.
    /// </summary>
    private int curBattleScore;
    NumericAnimHelper battleScoreAnim;

    GameObject curAttrObj;//当前突破属性
    UIGrid curAttrTbl;
    GameObject nextAttrObj;
    UIGrid nextAttrTbl;//下阶段突破属性
    GameObject attrTemplateLbl;

    GameObject lightUpInfoObj;//属性提升展示
    LableWidget lightUpStateDesText;//装备激活状态描述
    SUILableWidget equipEffDesText;//激活装备效果描述
    UISprite lightUpBgSpt;
    UITable nextAttrTblList;

    UILabel curDesc;

    private GameObject mBtnPanel;//选中物品详情按钮
    private GameObject mDecomposePanel;//进入分解按钮
    private GameObject mDecomposeSelectAll;//一键选择按钮
    private GameObject mDecomposConfirmBtn;//确定分解

    private GameObject mFaqiPanel;//装备的法器信息
    /// <summary>
    /// Worn hidden weapon picked by RefreshFaqi; ShowBrushManTips does nothing while this is null.
    /// </summary>
    private ProtoAnqi.AnqiDataItem mFaqi;

    private GameObject mGodWeaponPanel;

    /// <summary>
    /// Items picked for smelting, keyed by instance id so an item can't be picked twice;
    /// OnClickDecomposeOK reads it, and setDecompose and DecomposeSuccess empty it.
    /// </summary>
    public Dictionary<string, ItemCell> mDecomposeItems = new Dictionary<string, ItemCell>();
    /// <summary>
    /// Comma-joined instance ids rebuilt on each confirm click and sent as they are by
    /// SendDecompose, which may run later from an alert callback.
    /// </summary>
    private string mDecomposeInstanceIDs = string.Empty;

    public RoleBagUI()
    {

    }

    /// <summary>
    /// Called once per assembled widget; the switch matches the GameObject name and stores the
    /// widget or component it needs, and names that match no case are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "equipment_container":
                //装备
                equipementContainer = widget as ContainerWidget;

                // Turns off the grid's automatic layout because SetEquipmentItemPos places each
                // slot by hand from equipmentPosDic.
                if (equipementContainer.GetComponent<UIGrid>())
                    equipementContainer.GetComponent<UIGrid>().enabled = false;

                break;

            case "bag_container":
                roleBagContainer = widget as WrapContainerWidget;

                // The scroll bar is found two levels above the container, so this breaks if the
                // prefab hierarchy changes.
                var bagScrollbar = widget.widgetGo.transform.parent.parent.Find("bag_scroll_bar").GetComponent<UIScrollBar>();
                roleBagContainer.container.verticalScrollBar = bagScrollbar;
                break;

            case "level_label":
                roleLevelText = widget as LableWidget;
                break;

            case "fight_power_label":
                roleFightPowerText = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "capacity_label":
                bagCapacityText = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "2equipStrengthLbl":
                activityDesText = widget as SUILableWidget;
                break;

            case "3lightStateDes":
                lightUpStateDesText = widget as LableWidget;
                break;

            case "4equipDes":
                equipEffDesText = widget as SUILableWidget;
                break;

            case "curDesc":
                curDesc = (widget as SUILableWidget).lable;
                break;

            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;

            case "character_rotate":
                // The rotate component is added here, not found, so every assembly adds a new one
                // to this GameObject.
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;

            case "LightUpObjs":
                lightUpObjs = widget.widgetGo;
                break;
            case "lightUpObj1":
                lightUp1 = widget.widgetGo;
                // Each of the three light-up badges asks the server for details of one entry; the
                // handlers differ only in the list index they pass.
                UIEventListener.Get(widget.widgetGo).onClick = LightUpOneOnClick;
                break;
            case "lightUpObj2":
                lightUp2 = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = LightUpTwoOnClick;
                break;
            case "lightUpObj3":
                lightUp3 = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = LightUpThreeOnClick;
                break;
            case "curAttObj":
                curAttrObj = widget.widgetGo;
                // The current-stage and next-stage blocks each hold their attribute rows under a
                // child named 5attrContainer.
                curAttrTbl = widget.widgetGo.transform.Find("5attrContainer").GetComponent<UIGrid>();
                break;
            case "nextAttrObj":
                nextAttrObj = widget.widgetGo;
                nextAttrTbl = widget.widgetGo.transform.Find("5attrContainer").GetComponent<UIGrid>();
                nextAttrTblList = widget.widgetGo.transform.GetComponent<UITable>();
                break;
            case "attrItem":
                attrTemplateLbl = widget.widgetGo;
                break;
            case "LightUpInfoObj":
                lightUpInfoObj = widget.widgetGo;
                UIEventListener.Get(lightUpInfoObj).onClick = LightUpInfoObjOnClick;
                break;
            case "lightBgSprite":
                lightUpBgSpt = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "BTN_PANEL":
                mBtnPanel = widget.widgetGo;
                break;
            case "DECOMPOSE_PANEL":
                mDecomposePanel = widget.widgetGo;
                break;
            case "tidy_btn":
                tidyBtn = (widget as SUIButtonWidget).button;
                tidySprite = tidyBtn.GetComponent<UISprite>();
                tidyLabel = tidyBtn.GetComponentInChildren<UILabel>();
                break;
            case "ware_house_btn":
                mWareBtn = widget as ButtonWidget;
                break;
            case "melte_btn":
                mMelteBtn = widget as ButtonWidget;
                break;
            case "SELECTALL":
                mDecomposeSelectAll = widget.widgetGo;
                break;
            case "DECOMPOSE_OK":
                mDecomposConfirmBtn = widget.widgetGo;
                break;
            case "BrushManItem":
                mFaqiPanel = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = ShowBrushManTips;
                // The hidden weapon slot only shows when the server's protocol version is 13 or
                // higher.
                mFaqiPanel.SetActive(GameMainRoleEnterManager.GetInstance().mServerProtoVersion >= 13);
                break;
            case "role_widget_root":
                mRolePanel = widget.widgetGo;
                break;
            case "GodWeaponItem":
                mGodWeaponPanel = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = ShowGodWeaponTips;
                // Shifts the god weapon slot left when the hidden weapon slot is visible beside
                // it, and keeps its y and z.
                if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion >= 13)
                {
                    mGodWeaponPanel.transform.localPosition = new Vector3(-290, mGodWeaponPanel.transform.localPosition.y, mGodWeaponPanel.transform.localPosition.z);
                }
                else
                {
                    mGodWeaponPanel.transform.localPosition = new Vector3(-245, mGodWeaponPanel.transform.localPosition.y, mGodWeaponPanel.transform.localPosition.z);
                }
                break;
            case "All":
                mAllToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Equip":
                mEquipToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "CloseTipsPanel":
                mTipsPanel = widget.widgetGo;
                break;
            case "NoGoods":
                mNoGoods = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Shows or hides the close-tips overlay; it returns quietly if no widget named CloseTipsPanel
    /// was assembled.
    /// </summary>
    public void ShowTipsPanel(bool b)
    {
        if (mTipsPanel == null)
        {
            return;
        }
        mTipsPanel.SetActive(b);
    }


    /// <summary>
    /// Hides the overlay and also closes the outfit tips window it sits over.
    /// </summary>
    public void OnClickCloseTips()
    {
        ShowTipsPanel(false);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.OUTFIT_UI);
        
    }

    void LightUpThreeOnClick(GameObject go)
    {
        SendLightInfoReq(2);
    }

    void LightUpTwoOnClick(GameObject go)
    {
        SendLightInfoReq(1);
    }

    void LightUpOneOnClick(GameObject go)
    {
        SendLightInfoReq(0);
    }

    /// <summary>
    /// Sends message 562 with the light type stored at this position of lightUpLevelArr; the index
    /// is a list position, not a light type, so the list must have more entries than the index.
    /// </summary>
    void SendLightInfoReq(int index)
    {
        var list = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.lightUpLevelArr;
        var req = new ProtoEquipment.C0562_EquipmentLightDetailsReqMessage();
       req.type = list[index].lightType;
        var notify = GameServerHelper.GetInstance().GetMessage(562);
        notify.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notify);
    }
  
    void LightUpInfoObjOnClick(GameObject go)
    {
        lightUpInfoObj.SetActive(false);
    }

    /// <summary>
    /// Redraws the light-up badges from lightUpLevelArr: all three are hidden first, then only
    /// entries with light type 3 (second badge) or 4 (first badge) turn one back on, so the third
    /// badge stays hidden here.
    /// </summary>
    public void UpdateLightLevel()
    {
        lightUpInfoObj.SetActive(false);

        var list = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.lightUpLevelArr;

        lightUp1.SetActive(false);
        lightUp2.SetActive(false);
        lightUp3.SetActive(false);

        // An empty list leaves every badge hidden and sends no effect message.
        if (list.Count <= 0)
            return;

        for (int i = 0; i < list.Count; i++)
        {
            switch (list[i].lightType)
            {
                case 3:
                    GrayLightUP(lightUp2, list[i]);
                    break;
                case 4:
                    GrayLightUP(lightUp1, list[i]);
                    break;
            }
        }

        // Clears every pending playEffect flag and, if at least one was set, sends a single
        // message 568 so the server can record that the effects were seen.
        bool hasDirty = false;
        for (int i = 0; i < list.Count; i++)
        {
            var item = list[i];
            if (item.playEffect)
            {
                item.playEffect = false;
                hasDirty = true;
            }
        }
        if (hasDirty)
        {
            var req = new ProtoEquipment.C0568_EquipmentLightEffectPlayReqMessage();
            var notify = GameServerHelper.GetInstance().GetMessage(568);
            notify.SetData(req);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
    }

    /// <summary>
    /// Fills one badge with the light's name and level; level 0 or below shows no number and turns
    /// the sprite grey.
    /// </summary>
    void GrayLightUP(GameObject go, ProtoEquipment.EquipmentLightItem light)
    {
        go.SetActive(true);

        var sprite = go.transform.Find("Sprite2").GetComponent<UISprite>();
        UILabel nameLable = go.transform.Find("Name").GetComponent<UILabel>();
        UILabel levelLable = go.transform.Find("Level").GetComponent<UILabel>();

        nameLable.text = light.lightName;
        var b = light.lightLevel > 0;
        levelLable.text = b ? light.lightLevel.ToString() : string.Empty;
        ColorUtils.GraySprite(sprite, !b);
    }

    /// <summary>
    /// Server reply to message 562; opens the info popup, replays its fade from the start and lays
    /// out the current and next stages, resizing the background to fit.
    /// </summary>
    public void UpdateLightUpInfo(object param)
    {
        var info = param as ProtoEquipment.C0562_EquipmentLightDetailsRespMessage;
       
        lightUpInfoObj.SetActive(true);
        var tween = lightUpInfoObj.GetComponent<TweenAlpha>();
        tween.enabled = true;
        tween.ResetToBeginning();

        // Without a current stage only the next block shows: the background is 300 high and the
        // next block moves up to y 130.
        if (info.curItem == null)
        {
            curAttrObj.SetActive(false);

            lightUpBgSpt.height = 300;
            nextAttrObj.transform.localPosition = new Vector3(-150, 130, 0);
        }
        else
        {
            curAttrObj.SetActive(true);
         
            curDesc.text = info.curItem.info;
            curAttrTbl.DestroyChildren();
            for (int i = 0; i < info.curItem.items.Count; i++)
            {
                var obj = curAttrTbl.AddItemToTable(attrTemplateLbl, i.ToString(), false);                
                var nameLbl = obj.GetComponent<UILabel>();
                if (CommonTools.IsAttrShowPercent(info.curItem.items[i].attriType))
                {
                    nameLbl.text = "[49DD2D]" + string.Format("{0} +{1}%", PropertyDefine.GetAttName(info.curItem.items[i].attriType), info.curItem.items[i].attriValue);
                }
                else
                {
                    nameLbl.text = "[49DD2D]" + string.Format("{0} +{1}", PropertyDefine.GetAttName(info.curItem.items[i].attriType), info.curItem.items[i].attriValue);
                }
            }
            curAttrTbl.Reposition();

            // With a current stage the background grows to 480 and the two blocks stack at y 160
            // and y 10.
            lightUpBgSpt.height = 480;
            curAttrObj.transform.localPosition = new Vector3(-150, 160, 0);
            nextAttrObj.transform.localPosition = new Vector3(-150, 10, 0);
        }

        // With no next stage the popup returns here, so the progress text, tips and table layout
        // below are left as they were.
        if (info.nextItem == null)
        {
            nextAttrObj.SetActive(false);

            lightUpBgSpt.height = 300;
            curAttrObj.transform.localPosition = new Vector3(-150, 60, 0);
            return;
        }

        nextAttrObj.SetActive(true);

        
        nextAttrTbl.DestroyChildren();
        for (int i = 0; i < info.nextItem.items.Count; i++)
        {
            var obj = nextAttrTbl.AddItemToTable(attrTemplateLbl, i.ToString(), false);
            var nameLbl = obj.GetComponent<UILabel>();

            if (CommonTools.IsAttrShowPercent(info.nextItem.items[i].attriType))
            {
                nameLbl.text = "[808080]" + string.Format("{0} +{1}%", PropertyDefine.GetAttName(info.nextItem.items[i].attriType), info.nextItem.items[i].attriValue);
            }
            else
            {
                nameLbl.text = "[808080]" + string.Format("{0} +{1}", PropertyDefine.GetAttName(info.nextItem.items[i].attriType), info.nextItem.items[i].attriValue);
            }
        }
        nextAttrTbl.Reposition();
        activityDesText.Text = info.nextItem.info;

        // Picks one of two localised formats for the progress line, filled with the player's value
        // and the goal; when the player's value doesn't exceed the goal, the line is given a grey
        // prefix.
        if (info.nextItem.self > info.nextItem.goal)
        {
            lightUpStateDesText.Text = string.Format(ManualLangCommon.GetString(24014) + "\n", info.nextItem.self, info.nextItem.goal);
        }
        else
        {
            lightUpStateDesText.Text = "[808080]" + string.Format(ManualLangCommon.GetString(24015) + "\n", info.nextItem.self, info.nextItem.goal);
        }

        // The tips label is hidden when the next stage has no tips text.
        if (string.IsNullOrEmpty(info.nextItem.tips))
        {
            equipEffDesText.widgetGo.SetActive(false);
        }
        else
        {
            equipEffDesText.widgetGo.SetActive(true);
            equipEffDesText.Text = info.nextItem.tips;
        }

        // Lays out the outer table again once all rows and labels have their final sizes.
        nextAttrTblList.Reposition();
    }


    /// <summary>
    /// Module id and background UI id for the backdrop this window opens with.
    /// </summary>
    public override int[] BackBgUI
    {
        get
        {
            return new int[]
            {
                XBModuleDefine.DefineRoleBag.MODULE_ID,
                XBModuleDefine.DefineRoleBag.UI_BG
            };
        }
    }

    /// <summary>
    /// Loads the cell prefabs for the equipment and bag containers; it needs the container fields
    /// set in OnPostWidgetAssemble, and the bag scroll view is the container's parent.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        //装备容器
        EquipmentGridItem equipementgrid = base.Module.LoadGameObject("EQUIP_ITEM").EnsureComponent<EquipmentGridItem>();
        equipementContainer.SetPrefab(equipementgrid);

        //背包容器
        RoleBagContainerGrid roleBagContainerGrid = base.Module.LoadGameObject("GOODS_CONTAINER_GRID").EnsureComponent<RoleBagContainerGrid>();
        roleBagContainer.SetPrefab(roleBagContainerGrid);
        scrollView = roleBagContainer.widgetGo.transform.parent.GetComponent<UIScrollView>();
    }

    /// <summary>
    /// Handles bag cell events: op 0 is a tap, op 1 removes the cell from the grid.
    /// </summary>
    void HandleOnBagGridItemEvent(int eventOp, ASUIItemBase item)
    {
        if (eventOp == 0)
        {
            var itemCell = item.GetData() as ItemCell;
            // A filled cell opens item tips, fashion items with no source so tips don't offer bag
            // actions; a locked empty cell closes the bag and outfit tips and opens the bag
            // expansion window instead.
            if (itemCell != null && itemCell.data != null)
            {
                if (itemCell.data.type != GoodsDataType.Fashion)
                    TipsUtils.OpenTips(TipsSource.RoleBackPack, itemCell);
                else
                    TipsUtils.OpenTips(TipsSource.None, itemCell);
            }
            else if (itemCell.isLock)
            {
                // Makes the bag open on the equipment filter when it is next shown.
                RoleCharacter.GetInstance().RolePlayer.BagType = (int)BagGoodsType.Equipment;

                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.OUTFIT_UI);

                base.Module.OpenUI(XBModuleDefine.DefineRoleBag.UI_EXTENDGOODSCELL, null);
            }
        }
        else if (eventOp == 1)
        {
            // Under the All filter a removed cell stays in the grid; under a narrower filter it is
            // taken out and the rows are laid out again.
            if (curBagType != BagGoodsType.All)
            {
                roleBagContainer.container.RemoveItem(item.GetData());
                roleBagContainer.container.Reposition();
            }
        }
    }

    /// <summary>
    /// Tapping a worn slot opens equipment tips, but only if the slot holds an item.
    /// </summary>
    void HandleOnOutfitItemEvent(int eventOp, ASUIItemBase item)
    {
        var itemCell = item.GetData() as ItemCell;

        if (itemCell.data == null)
        {
            return;
        }

        TipsUtils.OpenTips(TipsSource.Equip, itemCell);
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


    protected override void InitUI()
    {
        base.InitUI();
    }

    void HandleOnLevelChange(int curValue)
    {
        roleLevelText.Text = string.Format(ManualLangCommon.GetString(24401), curValue);
    }

    /// <summary>
    /// Builds or refreshes the model preview, draws the light-up badges and hides the tips overlay
    /// each time the window starts.
    /// </summary>
    public override void OnStart(object param)
    {
        Load3DCharacter(RoleCharacter.GetInstance().RolePlayer.ResLogicId);

        UpdateLightLevel();

        ShowTipsPanel(false);
    }

    /// <summary>
    /// Only count changes matter here, and only when a stack reaches zero, in which case the
    /// capacity label is redrawn; for example 105 items in 100 cells shows "100/100".
    /// </summary>
    void HandleItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (type != ItemCellUpdateType.Count)
            return;

        if (cell.count == 0)
        {

            int size = RoleCharacter.GetInstance().RolePlayer.itemManager.cellCount;

            int currentCount = RoleCharacter.GetInstance().RolePlayer.itemManager.itemCount;
            if (currentCount > size)
                currentCount = size;

            bagCapacityText.text = currentCount + "/" + size;
        }


    }

    /// <summary>
    /// A full bag update redraws the grid without resetting the scroll position, then redraws the
    /// clamped capacity label.
    /// </summary>
    void HandleRoleBagUpdateEvt()
    {
        UpdateBag(false);

        //刷新背包容量
        int size = RoleCharacter.GetInstance().RolePlayer.itemManager.cellCount;

        int currentCount = RoleCharacter.GetInstance().RolePlayer.itemManager.itemCount;
        if (currentCount > size)
            currentCount = size;

        bagCapacityText.text = currentCount + "/" + size;
    }

    /// <summary>
    /// Subscribes to body part and attribute changes, and creates the score animator or stops one
    /// left running from an earlier opening before adding its change handler.
    /// </summary>
    public override void OnOpenBegin()
    {
        //部件实时更改			
        RoleCharacter.GetInstance().RolePlayer.ViewData.OnCreatureBodypartChange += OnCreatureBodypartChange;

        //战力更改
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt += AttChangeHandle;
        if (battleScoreAnim == null)
        {
            battleScoreAnim = new NumericAnimHelper();
        }
        else
        {
            battleScoreAnim.StopAnim();
        }
        if (battleScoreAnim != null)
        {
            battleScoreAnim.numericChangeEvt += BattleScoreNumericChangeEvt;
        }
    }

    /// <summary>
    /// Closes the role head menus, resets the tidy button and button panels to their default state,
    /// fills bag and role data, then adds the handlers that OnCloseComplete removes again.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SecMainFunction);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MainFunctionList);

        mRolePanel.SetActive(true);
        isScale = true;
        tidyBtn.enabled = true;
        ColorUtils.GraySprite(tidySprite, false);
        tidyLabel.text = ManualLangCommon.GetString(9002);

        NGUITools.SetActive(mBtnPanel, true);
        NGUITools.SetActive(mDecomposePanel, false);

        InitBagData();
        InitRoleData();

        BrushManDataManager.GetInstance().fushenDataEvt += RefreshFaqi;

        roleBagContainer.container.OnItemEvent += HandleOnBagGridItemEvent;
        equipementContainer.container.OnItemEvent += HandleOnOutfitItemEvent;

        RoleCharacter.GetInstance().ActorModel.OnLevelChange += HandleOnLevelChange;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += HandleRoleBagUpdateEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += HandleItemNumChangeEvt;

        // The god weapon change handler is only added when a god weapon exists at opening;
        // OnCloseComplete removes it under the same test.
        if (GodWeaponManager.GetInstance().CurrentGodWeapon != null)
        {
            GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponEquipmentData.itemDataChangeEvt += OnGodWeaponDataChange;
        }

        // The slots are drawn and the guide shown last, after the bag grid is filled, because the
        // guide looks for live bag cells.
        RefreshFaqi();
        RefreshGodWeapon();
        ShowPlayGuide();
    }

    /// <summary>
    /// Starts at most one guide step, checked in a fixed order; the 10056 chain moves on step by
    /// step, each step's callback presses its button and then starts the next step if that step is
    /// open.
    /// </summary>
    private void ShowPlayGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2009, 2))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mWareBtn.widgetGo, OnWareHouseBtnClick, 2009, 2);
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(10056, 2))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mMelteBtn.widgetGo, () =>
            {
                OnMelteBtnClick();
                if (PlayerGuideManager.GetInstance().GuideIsOpen(10056, 3))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mDecomposeSelectAll,
                        () =>
                        {
                            OnClickDecomposeSelectAll();
                            if (PlayerGuideManager.GetInstance().GuideIsOpen(10056, 4))
                            {
                                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mDecomposConfirmBtn, () => { }, 10056, 4);
                            }
                        }, 10056, 3
                    );
                }
            }, 10056, 2);
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(2026, 2))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mMelteBtn.widgetGo, OnMelteBtnClick, 2026, 2);
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(10025, 3))
        {
            // For guide 10025 step 3 the guide value is parsed as a goods id; if the item is no
            // longer in the bag the whole guide is removed.
            var gid = 0;
            var gidstr = PlayerGuideManager.GetInstance().GetPlayerGuide(10025, 3).value;
            if (int.TryParse(gidstr, out gid))
            {
                ItemCell itemCell = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(gid);
                if (itemCell == null)
                {
                    // 没有红色的装备了，移除该步骤
                    PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(10025);
                }
                else
                {
                    // Scrolls the bag so the item's row is in view: rows are 88 units tall and 5
                    // cells wide, so bag index 12 gives row 2, y = 2 * 88 - 12 = 164, and the
                    // panel moves up 164 with clip offset (0, -164).
                    var y = itemCell.index / 5 * 88 - 12;
                    var p = roleBagContainer.widgetGo.transform.parent.GetComponent<UIPanel>();
                    roleBagContainer.widgetGo.transform.parent.localPosition = Vector3.up * y;
                    p.clipOffset = new Vector2(0, -y);
                    // Turning the panel off and on and marking it dirty makes NGUI rebuild the
                    // clipped view and the wrap cells at the new offset.
                    p.gameObject.SetActive(false);
                    p.gameObject.SetActive(true);
                    p.SetDirty();
                    // GetComponentsInChildren returns only active cells, and the guide points at
                    // the first visible cell holding that goods id.
                    var items = roleBagContainer.container.transform.GetComponentsInChildren<GridItem>();
                    for (int i = 0; i < items.Length; i++)
                    {
                        var bagcell = items[i].goodsData;
                        if (bagcell.data == null)
                            continue;

                        if (bagcell.data.goodsId == gid && items[i].gameObject.activeInHierarchy)
                        {
                            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(items[i].gameObject, delegate { TipsUtils.OpenTips(TipsSource.RoleBackPack, bagcell); }, 10025, 3);
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// In smelting mode, points the step 2026/3 guide at the first visible cell that can be smelted
    /// and whose goods id matches the guide value; if none is found, a timed text alert is shown.
    /// </summary>
    private void ShowWeaponDecomGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2026, 3))
        {
            var gridItems = roleBagContainer.container.transform.GetComponentsInChildren<GridItem>();
            for (int i = 0; i < gridItems.Length; i++)
            {
                var bagcell = gridItems[i].goodsData;
                if (bagcell.data == null || !gridItems[i].gameObject.activeInHierarchy)
                    continue;

                if (bagcell.data.decompose && bagcell.data.goodsId.ToString() == PlayerGuideManager.GetInstance().GetPlayerGuide(2026, 3).value)
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(gridItems[i].gameObject, gridItems[i].OnGridClick, 2026, 3);
                    return;
                }
            }

            AlertHelper.Text(ManualLangCommon.GetString(744), 3f);
        }
    }

    /// <summary>
    /// Points step 2026/4 at the confirm button so that pressing it runs the normal confirm flow.
    /// </summary>
    public void ShowConfirmDecomGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2026, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mDecomposConfirmBtn, OnClickDecomposeOK, 2026, 4);
        }
    }


    public void ShowCloseGuide()
    {

    }

    public override void OnUIDestroy()
    {
        base.OnUIDestroy();
    }

    /// <summary>
    /// Applies a body part change to the preview model and plays idle; removals are ignored here.
    /// </summary>
    void OnCreatureBodypartChange(CreatureCorporalityElementData bodypartData, bool bAdd)
    {
        if (txChar != null && txChar.model != null && bAdd)
        {
            txChar.model.ChangeView(bodypartData);
            txChar.model.AnimIdle();
        }
    }

    /// <summary>
    /// Empties both containers, stops the tidy countdown and clears the static smelting flag, so
    /// bag cells opened elsewhere don't start in smelting mode.
    /// </summary>
    public override void OnStop(object param)
    {
        equipementContainer.container.Clear();

        roleBagContainer.container.Clear();

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MainFunctionHint);

        if (tidyTimer != null)
            tidyTimer.StopTimer();

        GridItem.sIsDecompose = false;


    }

    /// <summary>
    /// Frees the render-texture unit, refreshes the role head menu if it is open, and removes every
    /// handler added on opening.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.REFRESH_MENU,null);
        }
        BrushManDataManager.GetInstance().fushenDataEvt -= RefreshFaqi;

        roleBagContainer.container.OnItemEvent -= HandleOnBagGridItemEvent;
        equipementContainer.container.OnItemEvent -= HandleOnOutfitItemEvent;

        RoleCharacter.GetInstance().ActorModel.OnLevelChange -= HandleOnLevelChange;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= HandleItemNumChangeEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= HandleRoleBagUpdateEvt;

        RoleCharacter.GetInstance().RolePlayer.ViewData.OnCreatureBodypartChange -= OnCreatureBodypartChange;

        RoleCharacter.GetInstance().ActorModel.AttChangeEvt -= AttChangeHandle;

        if (GodWeaponManager.GetInstance().CurrentGodWeapon != null)
        {
            GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponEquipmentData.itemDataChangeEvt -= OnGodWeaponDataChange;
        }

        if (battleScoreAnim != null)
        {
            battleScoreAnim.numericChangeEvt -= BattleScoreNumericChangeEvt;
        }
    }

    //加载穿戴的物品
    private void SetEquipmentData()
    {
        //装备
        var outfitCell = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetAllOutfit();

        // The container holds one entry per worn slot, and SetEquipmentItemPos then places those
        // entries by hand.
        equipementContainer.SetContents(outfitCell.ToArray(), -1);
        SetEquipmentItemPos();
    }

    /// <summary>
    /// Places each slot by its position in the container, looking up equipmentPosDic with that
    /// position, so the container order must follow the EquipmentType values; the slots at the
    /// ArmGuard and Earring positions are hidden.
    /// </summary>
    private void SetEquipmentItemPos()
    {
        //设置物品的位置
        for (int i = 0; i < equipementContainer.container.Count; i++)
        {
            var item = equipementContainer.container.GetItem(i) as EquipmentGridItem;
            var itemCell = item.GetData() as EquipmentCell;
            int pos = itemCell.index;
            item.transform.localPosition = new Vector3(equipmentPosDic[i].x, equipmentPosDic[i].y, 0.0f);
            if (i == (int)EquipmentType.ArmGuard || i == (int)EquipmentType.Earring)
            {
                item.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Ascending order by slot index, for sorting worn equipment.
    /// </summary>
    public int EquipmentPosCompare(EquipmentCell X, EquipmentCell Y)
    {
        //升序排列
        return X.index.CompareTo(Y.index);
    }

    /// <summary>
    /// 刷新人物数据
    /// </summary>
    private void InitRoleData()
    {
        // Writes the combat score straight to the label, with no animation.
        BattleScoreNumericChangeEvt(RoleCharacter.GetInstance().GetAtt((int)ProtoAttribute.AttriType.AttriType_WarriorValue));

        SetEquipmentData();

        // Invoke calls by method name, so renaming SetEquipmentData breaks this second refresh,
        // which runs 0.4 seconds later.
        Invoke("SetEquipmentData", time);
    }

    /// <summary>
    /// Selects the All toggle, writes the unclamped capacity label and shows the All filter, which
    /// also resets the scroll.
    /// </summary>
    private void InitBagData()
    {
        mAllToggle.Set(true);
        //刷新背包容量
        int size = RoleCharacter.GetInstance().RolePlayer.itemManager.cellCount;

        int currentCount = RoleCharacter.GetInstance().RolePlayer.itemManager.itemCount;

        bagCapacityText.text = currentCount + "/" + size;

        OnShowAll();
    }

    /// <summary>
    /// Asks for the warehouse shop type with a second argument of 0.
    /// </summary>
    public void OnWareHouseBtnClick()
    {
        CommonTools.SendShopReq((int)ProtoGoods.ShopType.Warehouse_Bag, 0);
    }

    /// <summary>
    /// Sends message 502 to sync the common bag, then disables the tidy button for a five-second
    /// countdown with one-second ticks.
    /// </summary>
    public void OnTidyBtnClick()
    {
        ProtoGoods.C0502_SyncGoodsDataReqMessage req = new ProtoGoods.C0502_SyncGoodsDataReqMessage();
        req.containerType = (int)ProtoGoods.BagContainerType.CommonBag;
        Notification notification = GameServerHelper.GetInstance().GetMessage(502);
        notification.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);

        // The timer and its handler are set up once, so later clicks don't add the handler again.
        if (tidyTimer == null)
        {
            tidyTimer = SteinTimer.GenerateCountDownTimer();
            tidyTimer.OnSteinTimerEvent += TidyTimerEvent;
        }

        tidyTimer.StartTimer(5.0f, 1f);
        tidyBtn.enabled = false;
        ColorUtils.GraySprite(tidySprite, true);
    }

    /// <summary>
    /// On each tick the label shows the seconds left rounded to the nearest whole second (3.4 shows
    /// 3, 3.6 shows 4); when the countdown ends the button turns back on with its plain label.
    /// </summary>
    private void TidyTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
    {
        if (eventType == SteinTimerEvent.Complte)
        {
            tidyBtn.enabled = true;
            ColorUtils.GraySprite(tidySprite, false);
            tidyLabel.text = ManualLangCommon.GetString(9002);
        }
        else if (eventType == SteinTimerEvent.Update)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(ManualLangCommon.GetString(9002));
            sb.Append("(");
            int time = (int)(tidyTimer.LeftTime + 0.5f);
            sb.Append(time.ToString());
            sb.Append(")");
            tidyLabel.text = sb.ToString();
        }
    }

    /// <summary>
    /// Enters smelting mode on the equipment filter; setDecompose doesn't redraw when turned on, so
    /// UpdateBag is called here before the guide looks for cells.
    /// </summary>
    public void OnMelteBtnClick()
    {
        curBagType = BagGoodsType.Equipment;

        setDecompose(true);

        UpdateBag();

        ShowWeaponDecomGuide();
    }

    /// <summary>
    /// Flips ScaleX between -1 and 1 and inverts isScale on each call.
    /// </summary>
    private void SetIconRotation()
    {
        if (isScale == true)
        {
            ScaleX = -1;
        }
        else
        {
            ScaleX = 1;
        }
        isScale = !isScale;
    }

    //点击关闭
    public void OnCloseBtnClick()
    {
        SelfClose();
    }

    //全部
    public void OnShowAll()
    {
        UIFuncAudioManager.GetInstance().Play(UIAudioDefine.COMMON_SWITCH_TAP);
        curBagType = BagGoodsType.All;
        UpdateBag();
    }

    //仅装备
    public void OnShowEquipment()
    {
        UIFuncAudioManager.GetInstance().Play(UIAudioDefine.COMMON_SWITCH_TAP);
        curBagType = BagGoodsType.Equipment;
        UpdateBag();
    }

    public void OnShowGem()
    {
        UIFuncAudioManager.GetInstance().Play(UIAudioDefine.COMMON_SWITCH_TAP);
        curBagType = BagGoodsType.Gem;
        UpdateBag();
    }

    //仅消耗品
    public void OnShowOthers()
    {
        UIFuncAudioManager.GetInstance().Play(UIAudioDefine.COMMON_SWITCH_TAP);
        curBagType = BagGoodsType.Others;
        UpdateBag();
    }


    //更新背包显示
    public void UpdateBag(bool isScroll = true)
    {
        List<ItemCell> itemList = null;
        //分解模式下需要过滤掉没有分解标志的物品
        if (GridItem.sIsDecompose)
        {
            itemList = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListForDecompose(curBagType);
        }
        else
        {
            itemList = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByBagType(curBagType);
            // An empty normal list is filled with 20 empty cells, four rows of five, so the grid
            // still shows a background.
            if (itemList.Count <= 0)
            {
                for (var i = 0; i < 20; i++)
                {
                    itemList.Add(CommonTools.GetItemCellForEmpty());
                }
            }
        }

        //背包
        var p = roleBagContainer.container.transform.parent.GetComponent<UIScrollView>();
        // The clip offset is saved before SetContents so it can be put back when isScroll is
        // false.
        var cp = p.GetComponent<UIPanel>().clipOffset;
        roleBagContainer.SetContents(GetGoodsLists(itemList).ToArray(), -1);
        roleBagContainer.container.Reposition();

        mNoGoods.SetActive(false);
        // The no-goods notice shows when no cell is both filled and unlocked, including when the
        // list is only filler cells.
        var itemNull = itemList.Find(o => !o.IsEmpty && !o.isLock);
        if (itemNull == null)
        {
            mNoGoods.SetActive(true);
        }

        if (!isScroll)
        {
            // Puts back the saved offset and moves the scroll view to match, since a clipped NGUI
            // panel has to be moved by the opposite of its offset.
            p.GetComponent<UIPanel>().clipOffset = cp;
            p.transform.localPosition = p.GetComponent<UIPanel>().clipOffset.y * Vector3.down;

            // Turning the container and panel off and on, then WrapContent, forces the wrap cells
            // to rebind at the restored offset.
            roleBagContainer.widgetGo.SetActive(false);
            roleBagContainer.widgetGo.SetActive(true);

            var up = p.GetComponent<UIPanel>();
            up.gameObject.SetActive(false);
            up.gameObject.SetActive(true);
            up.SetDirty();

            roleBagContainer.container.WrapContent();
        }

        if (isScroll)
        {
            // Resets the drag to the top-left of the content.
            scrollView.SetDragAmount(0f, 0f, false);
        }
    }

    /// <summary>
    /// The first call creates the preview, places the model in front of its camera, faces it toward
    /// the viewer and gives the camera a 15 degree perspective view aimed just above the model;
    /// later calls only swap the model's look.
    /// </summary>
    void Load3DCharacter(int id)
    {
        var p = SpriteProtoData.CreateRoleProtoData();
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(p);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;
            txChar.model.AnimIdle();
            txChar.model.transform.position -= new Vector3(0f, 0.6f, 40.5f);
            txChar.model.transform.localEulerAngles = new Vector3(0, 182f, 0f);
            txChar.model.transform.localScale = Vector3.one;

            txChar.CreateShadow();
            var unit = RenderTextureMngr.Instance().Get(txChar.Name);

            // 设置角度
            characterRotate.SetRotate(-182, 0);
            
            // 设置fov
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 15;
            unit.camera.transform.LookAt(txChar.model.transform.position + new Vector3(0f, 1.0f, 0f));
        }
        else
        {
            txChar.model.ChangeView(p.bipResName, p.bodypartDic);
        }

        // The rotate control is pointed at the model after each call, whether it was just created
        // or reused.
        characterRotate.target = txChar.model.transform;
        characterRotate.SetPerspectiveRotate();
    }

    void BattleScoreNumericChangeEvt(int curValue)
    {
        roleFightPowerText.text = curValue.ToString();
    }

    /// <summary>
    /// Only the combat score attribute is handled: the label counts up from the last value to the
    /// new one.
    /// </summary>
    void AttChangeHandle(int type, int value)
    {
        if (type == (int)ProtoAttribute.AttriType.AttriType_WarriorValue)
        {
            battleScoreAnim.SetData(curBattleScore, value);
            battleScoreAnim.PlayAnim();
            curBattleScore = value;
        }
    }

    /// <summary>
    /// Collects the picked instance ids as "a,b," with a trailing comma, and notes whether any is
    /// super god equipment or of purple quality or higher.
    /// </summary>
    public void OnClickDecomposeOK()
    {
        mDecomposeInstanceIDs = string.Empty;
        bool containsSuperGod = false;
        bool containsHighQuality = false;
        foreach (var pair in mDecomposeItems)
        {
            mDecomposeInstanceIDs += pair.Value.instanceId + ",";
            if (pair.Value.data.type == GoodsDataType.Equipment && pair.Value.data.BaseData.equipmentItem.superGod)
            {
                containsSuperGod = true;
            }
            if (pair.Value.data.qualityType >= (int)QualityType.Purple)
            {
                containsHighQuality = true;
            }
        }
        // Checks run in order: nothing picked shows a text alert, super god items get one
        // confirmation and high quality items another, and only a pick with neither is sent at
        // once.
        if (string.IsNullOrEmpty(mDecomposeInstanceIDs))
        {
            AlertHelper.Text(ManualLangCommon.GetString(271), 3);
        }
        else if (containsSuperGod)
        {
            AlertHelper.openAlert(ManualLangCommon.GetString(1082), ManualLangCommon.GetString(1083), ManualLangCommon.GetString(12004), SendDecompose, ManualLangCommon.GetString(12005),null);
        }
        else if (containsHighQuality)
        {
            AlertHelper.openAlert(ManualLangCommon.GetString(1082), string.Format(ManualLangCommon.GetString(1081), CommonTools.GetColorByQuality((int)QualityType.Purple)), ManualLangCommon.GetString(12004), SendDecompose, ManualLangCommon.GetString(12005),null);
        }
        else
        {
            SendDecompose(null);
        }
    }

    /// <summary>
    /// Sends message 548 with the id string built by the last confirm click; it has the alert
    /// callback signature so confirmation dialogs can call it directly.
    /// </summary>
    public void SendDecompose(object data)
    {
        var req = new ProtoEquipment.C0548_GoodsSmeltReqMessage();
        req.goodsInstanceIds = mDecomposeInstanceIDs;
        var notify = GameServerHelper.GetInstance().GetMessage(548);
        notify.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    /// <summary>
    /// Leaves smelting mode, which clears the picks and redraws the All filter.
    /// </summary>
    public void OnClickDecomposeCancel()
    {
        setDecompose(false);
    }

    /// <summary>
    /// Clicks every visible filled cell that isn't already picked, so pressing select-all twice
    /// doesn't click a picked item again; cells outside the visible wrap rows are not reached.
    /// </summary>
    public void OnClickDecomposeSelectAll()
    {
        var items = roleBagContainer.container.transform.GetComponentsInChildren<GridItem>();
        foreach (var item in items)
        {
            if (item.goodsData == null || item.goodsData.data == null)
            {
                continue;
            }
            if (!mDecomposeItems.ContainsKey(item.goodsData.instanceId))
            {
                item.OnGridClick();
            }
        }
    }

    /// <summary>
    /// Switches the toggles and button panels for smelting mode; the picks are emptied when leaving
    /// the mode or when entering it from normal mode.
    /// </summary>
    public void setDecompose(bool isDecompose)
    {
        if (isDecompose)
            mEquipToggle.value = true;
        else
            mAllToggle.value = true;

        NGUITools.SetActive(mDecomposePanel, isDecompose);
        NGUITools.SetActive(mBtnPanel, !isDecompose);

        bool needUpdatePanel = false;
        if (!isDecompose || !GridItem.sIsDecompose)
        {
            needUpdatePanel = true;
            mDecomposeItems.Clear();
        }

        // The static flag is read by UpdateBag and by the grid cells, so it is set before any
        // redraw.
        GridItem.sIsDecompose = isDecompose;

        // Leaving the mode always goes back to the All filter and redraws; entering it leaves the
        // redraw to the caller.
        if (!isDecompose)
        {
            curBagType = BagGoodsType.All;
            UpdateBag();
            return;
        }
    }

    /// <summary>
    /// Called after a smelt succeeds; it only empties the picks, and the grid redraws when the item
    /// manager raises its update event.
    /// </summary>
    public void DecomposeSuccess()
    {
        mDecomposeItems.Clear();
    }

    /// <summary>
    /// Cuts the flat list into rows of five for the wrap container: 12 items give rows of 5, 5 and
    /// 2, and an empty list gives no rows.
    /// </summary>
    List<List<ItemCell>> GetGoodsLists(List<ItemCell> pList)
    {
        List<List<ItemCell>> tmp = new List<List<ItemCell>>();
        List<ItemCell> tmpItem = null;
        for (var i = 0; i < pList.Count; i++)
        {
            if (i % 5 == 0)
            {
                tmpItem = new List<ItemCell>();
                tmp.Add(tmpItem);
            }
            if (tmpItem != null)
            {
                tmpItem.Add(pList[i]);
            }
        }
        return tmp;
    }

    /// <summary>
    /// Shows the first worn hidden weapon from the ordered list with its icon, quality frame, type
    /// sprite, effect and cast level; the icon is hidden when there is no list or nothing is worn.
    /// </summary>
    public void RefreshFaqi()
    {
        var iconName = mFaqiPanel.transform.Find("Icon").GetComponent<UIIcon>();

        var list = AnQiManager.GetInst().GetOrderAnQiList();
        
        if(list == null)
        {
            iconName.gameObject.SetActive(false);
            return;
        }
        
        var findList = list.FindAll(o => o.wear);
        
        if (findList.Count <= 0)
        {
            iconName.gameObject.SetActive(false);
            return;
        }
        
        // mFaqi keeps the worn item from the last refresh that found one, since the early returns
        // above leave it unchanged.
        mFaqi = findList[0];
        iconName.gameObject.SetActive(true);
        iconName.IconID = mFaqi.iconId;
        var quality = iconName.transform.Find("Quality").GetComponent<UISprite>();
        CommonTools.SetQuality(quality, mFaqi.quality);
        UISprite equiptype = iconName.transform.Find("Type").GetComponent<UISprite>();
        equiptype.spriteName = CommonTools.GetSpriteNameByType(mFaqi.anqiType);
        var effectObj = iconName.transform.Find("Effect").gameObject;
        CommonTools.SetGoodsEffect(effectObj, mFaqi.effectId);
        
        //5星或者6星
        var stars = iconName.transform.Find("Stars").gameObject;
        var sixStar = iconName.transform.Find("SixStar").GetComponent<UILabel>();
        RefreshStarLevel(mFaqi.castDataItem.castLevel, stars, sixStar);
    }

    /// <summary>
    /// Levels 0 or below hide both star widgets; any higher level hides the star row and shows the
    /// level as a number.
    /// </summary>
    private void RefreshStarLevel(int starLevel, GameObject stars, UILabel sixStar)
    {
        if (stars == null || sixStar == null)
        {
            return;
        }
        if (starLevel <= 0)
        {
            stars.SetActive(false);
            sixStar.gameObject.SetActive(false);
            return;
        }
        stars.SetActive(false);
        sixStar.gameObject.SetActive(true);
        sixStar.text = starLevel.ToString();
    }

    /// <summary>
    /// Opens the hidden weapon tips for the item stored by RefreshFaqi, with the second argument
    /// set to true.
    /// </summary>
    void ShowBrushManTips(GameObject go)
    {
        if (mFaqi == null)
        {
            return;
        }
        
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.BrushMan_UI
                ,new  BrushManTipInfo(mFaqi,true));
    }

    /// <summary>
    /// Draws the god weapon slot with icon, quality, bless level shown as a star number, and a "+N"
    /// strength tag only when the strength level is above zero.
    /// </summary>
    public void RefreshGodWeapon()
    {
        var godWeapon = GodWeaponManager.GetInstance().CurrentGodWeapon;

        var icon = mGodWeaponPanel.transform.Find("Icon").GetComponent<UIIcon>();
        if (godWeapon == null)
        {
            icon.gameObject.SetActive(false);
            return;
        }
        icon.gameObject.SetActive(true);
        icon.IconID = godWeapon.IconID;

        var quality = icon.transform.Find("Quality").GetComponent<UISprite>();
        CommonTools.SetQuality(quality, godWeapon.Quility);

        var stars = icon.transform.Find("Stars").gameObject;
        var sixStar = icon.transform.Find("SixStar").GetComponent<UILabel>();

        mGodWeaponPanel.transform.Find("Name").gameObject.SetActive(false);//取消装备名称显示

        RefreshStarLevel(godWeapon.BlessLevel, stars, sixStar);

        var strengLevel = mGodWeaponPanel.transform.Find("STRENGTH").GetComponent<UILabel>();
        strengLevel.text = godWeapon.StrengLevel > 0 ? "[00ff00]+" + godWeapon.StrengLevel : string.Empty;
    }

    /// <summary>
    /// Opens the god weapon tips with a one-item array holding the current god weapon.
    /// </summary>
    void ShowGodWeaponTips(GameObject go)
    {
        var godWeapon = GodWeaponManager.GetInstance().CurrentGodWeapon;
        if (godWeapon != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.GODWEAPON_TIP_UI,new GodWeaponData[]{godWeapon});
        }
    }

    /// <summary>
    /// Only the strength tag is redrawn when the god weapon's equipment data changes; the other
    /// parts of the slot keep what RefreshGodWeapon drew.
    /// </summary>
    private void OnGodWeaponDataChange(ItemCellUpdateType type)
    {
        var godWeapon = GodWeaponManager.GetInstance().CurrentGodWeapon;
        var strengLevel = mGodWeaponPanel.transform.Find("STRENGTH").GetComponent<UILabel>();
        strengLevel.text = godWeapon.StrengLevel > 0 ? "[00ff00]+" + godWeapon.StrengLevel : string.Empty;
    }
}
