/*
 * Runs a full-screen panel for a row of numbered equipment slots, together with a vitality pool,
 * an attribute list and the details for opening or upgrading a slot. OnStart keeps the C1050 panel
 * message and its equPoses list and subscribes to role events; OnOpenComplete then fills the
 * attribute, slot and vitality widgets from that message. A slot click goes through OnClickItem to
 * ShowItemDetail, which switches the info panel's parts and may call ShowEquBox to list matching
 * bag equipment. Buttons send requests 1052, 1054, 1055 and 1343, and public methods such as
 * UpDateItemDetail, UpDateContent and UpdateAttri write the replies back into GoldBodyPanelMsg and
 * equPoses. Equpoint holds the slot last chosen and is shared by the detail, box and event
 * handlers, and OnStop removes the handlers that OnStart added.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoCommon;
using ProtoEquipmentMake;
using static XBActorCommon;
using ProtoGoldBody;
using System.Linq;
using Albenor;
using Albenor.Commons.Network;

/// <summary>
/// Widget fields are filled by name in OnPostWidgetAssemble, and most methods below use them
/// without null checks, so each named widget has to exist in the layout.
/// </summary>
public class ReincarnationUI : ASteinUIBase
{
    GameObject mLight;
    ParticleEffectProxy mLightEffect;
    GameObject closeWin;
    GameObject mExplainBtn;
    GameObject mZhuruBtn;
    GameObject mItem_Info;
    GameObject mInfoPanel;
    GameObject mInfoMax;
    GameObject mActionBtn;
    GameObject mActionUpEpuBtn;
    GameObject mUnActionUp;
    GameObject mOpenBtn;
    GameObject mConsume;
    GameObject mGoldBodyExp;
    GameObject mEquipmentBox;
    GameObject mCloseBtn;
    GameObject mDescWin;
    GameObject mDescBtn;
    GameObject mCondition;


    UI3DCharacterRotate characterRotate;
    ContainerWidget equipementContainer = null;
    ContainerWidget mConsumeContainer;
    ContainerWidget mAttriContainer;
    ContainerWidget mEquBoxContainer;
    UITexture modelTexture;

    UILabel mfightLabel;
    UILabel mEquLabel;
    UILabel mAttributeadd;
    UILabel mExpLabel;
    UILabel mVitalityLabel;
    UILabel mExpVitalityLabel;
    UILabel mConsumeVitalityNum;
    UILabel mDescLabel;
    UILabel mPyRate;
    UILabel mConditionLabel;
    UILabel mConditionCountLabel;

    CommonCurrencyHelper currencyHelper = null;
    UIScrollView scrollView;

    /// <summary>
    /// The panel's working state; battleScore and currentYp are overwritten in place by replies and
    /// token events, and OnStart hands this same object to GoldBodyRedPointSystem.
    /// </summary>
    C1050_GoldBodyPanelRespMessage GoldBodyPanelMsg;
    C1052_GoldBodyEquPosUpgradeRespMessage EquUpdate;
    

    /// <summary>
    /// After OnStart this is the very list held by GoldBodyPanelMsg.equPoses, so replacing an entry
    /// here also changes what IsRelyPosOpen reads; entry i is assumed to belong to slot container
    /// item i.
    /// </summary>
    public List<GoldBodyEquPosItem> equPoses = new List<GoldBodyEquPosItem>();

    /// <summary>
    /// Slot pos sent by UpgradeOnClick; ShowItemDetail sets it only when the slot has openedInfo or
    /// notOpenInfo, otherwise it keeps its previous value (0 at first).
    /// </summary>
    int SelectNumber;
    /// <summary>
    /// Slot whose upgradeInfo UpEpuOnClick reads; ShowItemDetail only shows that button when
    /// upgradeInfo is non-null.
    /// </summary>
    GoldBodyEquPosItem mCurEquip;
    /// <summary>
    /// Cached help text: ExplainBtnOnClick shows it directly when non-empty and sends request 1054
    /// otherwise; ShwoDesc fills it.
    /// </summary>
    string mHelpTxt = string.Empty;

    

    UIRenderPreviewModel txChar;

    /// <summary>
    /// Pos of the slot last chosen, -1 until the first choice; a second click on the same equipped
    /// slot opens tips instead of reselecting.
    /// </summary>
    int Equpoint = -1;
    /// <summary>
    /// Local positions looked up by container index (not slot pos) in SetEquipmentItemPos: two
    /// columns near x 0 and x 450, rows 120 apart. For example index 5 goes to (480,-120) and index
    /// 8 to (0,-480); an index with no key, such as 12, throws KeyNotFoundException.
    /// </summary>
    static Dictionary<int, Vector2> GoldBodyPosDic = new Dictionary<int,Vector2>(new IntEqualityComparer())
    {
        {0,new Vector2(0,0)},
        {1,new Vector2(-30,-120)},
        {2,new Vector2(-60,-240)},
        {3,new Vector2(-30,-360)},
        {8,new Vector2(0,-480)},
        {10,new Vector2(0,-600)},
        {4,new Vector2(450,0)},
        {5,new Vector2(480,-120)},
        {6,new Vector2(510,-240)},
        {7,new Vector2(480,-360)},
        {9,new Vector2(450,-480)},
        {11,new Vector2(450,-600)},
    };

    /// <summary>
    /// Called once per assembled widget; matches the GameObject name, keeps a reference and wires
    /// click handlers. ActionBtn and OpenBtn both use UpgradeOnClick, because opening and upgrading
    /// send the same 1052 request with SelectNumber.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Light": 
                mLight = widget.widgetGo;
                break;

            case "CloseButton":
                closeWin = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = CloseBtnOnClick;
                break;
            case "Explain_btn":
                mExplainBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = ExplainBtnOnClick;
                break;
            case "zhuru_btn":
                mZhuruBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = ZhuruBtnOnClick;
                break;
            case "ActionBtn":
                mActionBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = UpgradeOnClick;
                break;
            case "ActionUpEpuBtn":
                mActionUpEpuBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = UpEpuOnClick;
                break;
            case "UnActionUp":
                mUnActionUp = widget.widgetGo;
                break;
            case "OpenBtn":
                mOpenBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = UpgradeOnClick;
                break;

            case "money_component_rolebag":
                // The helper is added here, but Init only runs in OnOpenComplete.
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "fight_power_label":
                // The widget with this name must be an SUILableWidget; otherwise the as-cast
                // yields null and reading lable throws.
                mfightLabel = (widget as SUILableWidget).lable;
                break;
            case "expLabel":
                mExpLabel = (widget as SUILableWidget).lable;
                break;
            case "vitalityLabel":
                mVitalityLabel = (widget as SUILableWidget).lable;
                break;
            case "ExpVitalityLabel":
                mExpVitalityLabel = (widget as SUILableWidget).lable;
                break;
            case "VitalityNum":
                mConsumeVitalityNum = (widget as SUILableWidget).lable;
                break;
            case "Attributeadd":
                mAttributeadd = (widget as SUILableWidget).lable;
                break;

            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "character_rotate":
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "consume_container":
                mConsumeContainer = widget as ContainerWidget;
                break;
            case "BaseAttrGrid":
                mAttriContainer = widget as ContainerWidget;
                break;
            case "equipment_container":
                equipementContainer = widget as ContainerWidget;
                break;
            case "EquScroll":
                scrollView = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "equScroll_container":
                mEquBoxContainer = widget as ContainerWidget;
                break;

            case "closeBtn":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = CloseEquBoxOnClick;
                break;
            case "item_Info":
                mItem_Info = widget.widgetGo;
                // Hidden at assembly so the detail panel stays closed until ShowItemDetail opens
                // it.
                mItem_Info.SetActive(false);
                break;
            case "panel":
                mInfoPanel = widget.widgetGo;
                break;
            case "Max":
                mInfoMax = widget.widgetGo;
                break;
            case "Info":
                mEquLabel = (widget as SUILableWidget).lable;
                break;
            case "equipmentBox":
                mEquipmentBox = widget.widgetGo;
                break;

            case "xiaohao":
                mConsume = widget.widgetGo;
                break;

            case "jisnhenexp":
                mGoldBodyExp = widget.widgetGo;
                break;
            case "DescWin":
                mDescWin = widget.widgetGo;
                break;

            case "DescCloseBtn":
                mDescBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = CloseDescOnClick;
                break;
            case "Desc":
                mDescLabel = (widget as SUILableWidget).lable;
                break;

            case "pyRate":
                mPyRate = (widget as SUILableWidget).lable;
                break;

            case "trainBtn":
                // These three buttons open the same Soul module UI and differ only in the open
                // parameter they pass: 1, 2 or 4.
                UIEventListener.Get(widget.widgetGo).onClick = o => { SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN, 1); };
                break;
            case "talentBtn":
                UIEventListener.Get(widget.widgetGo).onClick = o => { SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN, 2); };
                break;
            case "mixBtn":
                UIEventListener.Get(widget.widgetGo).onClick = o => { SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN, 4); };
                break;
            case "bg":
                // A background click closes the item info panel; the background also gets a
                // looping-off particle effect attached to the panel, whose id is passed as a
                // string.
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickCloseInfo;
                ParticleEffectProxy pep = new ParticleEffectProxy(widget.widgetGo);
                pep.SetAttachToPanel(true);
                pep.SetScale(1);
                pep.Play((int)ParticleConst.GeneralForBuilding.AreaPropertyRootEffectID + "", false);
                break;
            case "condition":
                mCondition = widget.widgetGo;
                break;
            case "conditionlb":
                mConditionLabel = widget.GetComponent<UILabel>();
                break;
            case "conditionCount":
                mConditionCountLabel = widget.GetComponent<UILabel>();
                break;

                #region default

	            default:
	                break;
                #endregion
                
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

    

    /// <summary>
    /// param must be a C1050_GoldBodyPanelRespMessage; otherwise GoldBodyPanelMsg is null and
    /// reading equPoses throws. OnStop removes the four handlers added here.
    /// </summary>
    public override void OnStart(object param)
    {
        GoldBodyPanelMsg = param as C1050_GoldBodyPanelRespMessage;
        GoldBodyRedPointSystem.GetInstance().msg = GoldBodyPanelMsg;
        equPoses = GoldBodyPanelMsg.equPoses;
        RoleCharacter.GetInstance().ActorModel.tokenAttChangeEvt += TokenAttChangeEvt;
        RoleCharacter.GetInstance().ActorModel.OnLevelChange += HandleOnLevelChange;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += HandleRedDrugUpdateEvt;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }
    public override void OnOpenBegin()
    {
       
       
    }

    /// <summary>
    /// Both popups are hidden before filling the panel. UpdateAttri stores battleScore and already
    /// calls SetVitalityData, so the labels are written twice. The light effect is created once and
    /// reused on later opens until OnCloseComplete terminates it.
    /// </summary>
    public override void OnOpenComplete()
    {
      
        base.OnOpenComplete();
        currencyHelper.Init();
        //获取形象
        Load3DCharacter(RoleCharacter.GetInstance().RolePlayer.ResLogicId);

       mEquipmentBox.gameObject.SetActive(false);
       mDescWin.gameObject.SetActive(false);
       
        //设置属性面版
        UpdateAttri(GoldBodyPanelMsg.attributes, GoldBodyPanelMsg.battleScore);

        //设置装备面板
        SetEquipmentData();
        //设置修罗值面板
        SetVitalityData();
        //设置提升比率
        mPyRate.text = string.Format(ManualLangCommon.GetString(84009), GoldBodyPanelMsg.ypRate);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_GOLDBODY_MAKE, null);

        // Created lazily because OnCloseComplete terminates it and sets it to null.
        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(mLight);
        }
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1);
        mLightEffect.Play(((int)ParticleConst.TreasureBoxEffect.TreasureBoxOpenEffectId).ToString(), false);
    }

    

    /// <summary>
    /// Clears the containers and sets the prefab each one clones; the container fields must already
    /// be set by OnPostWidgetAssemble, or this throws.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        equipementContainer.container.ClearContents();
        ReincarnationGoods reincarnation = Module.LoadGameObject("EQUIP_ITEM").EnsureComponent<ReincarnationGoods>();
        equipementContainer.SetPrefab(reincarnation);

        AttrItem attriTemplate = Module.LoadGameObject("AttrTemplate").EnsureComponent<AttrItem>();
        mAttriContainer.SetPrefab(attriTemplate);

        mConsumeContainer.container.Clear();
        MakeConsumeItem consumeGoods = Module.LoadGameObject("ConsumeItem").EnsureComponent<MakeConsumeItem>();
        mConsumeContainer.SetPrefab(consumeGoods);

        ReincarnationItem reincarnationItem = Module.LoadGameObject("ReincarnationItem").EnsureComponent<ReincarnationItem>();
        mEquBoxContainer.SetPrefab(reincarnationItem);
    }

    /// <summary>
    /// Clears every container and detaches the same handlers OnStart attached, so role events stop
    /// reaching a closed panel.
    /// </summary>
    public override void OnStop(object param)
    {
        mConsumeContainer.container.Clear();
        mAttriContainer.container.Clear();
        equipementContainer.container.ClearContents();
        mEquBoxContainer.container.Clear();
        RoleCharacter.GetInstance().ActorModel.tokenAttChangeEvt -= TokenAttChangeEvt;
        RoleCharacter.GetInstance().ActorModel.OnLevelChange -= HandleOnLevelChange;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= HandleRedDrugUpdateEvt;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

 
	/// <summary>
	/// Releases the preview render unit, if any, and the light effect; OnOpenComplete recreates the
	/// effect on the next open.
	/// </summary>
	public override void OnCloseComplete()
	{
        base.OnCloseComplete();
        if (null != txChar)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }

        if (mLightEffect != null)
        {
            mLightEffect.Terminate();
            mLightEffect = null;
        }
	}
    

    public void CloseEquBoxOnClick(object param)
    {
        mEquipmentBox.gameObject.SetActive(false);
    }
    public void CloseDescOnClick(object param)
    {
        mDescWin.gameObject.SetActive(false);
    }

    /// <summary>
    /// Caches the received help text so later explain clicks show it without sending request 1054
    /// again.
    /// </summary>
    public void ShwoDesc(object param)
    {
        mHelpTxt = param as string;
        ShowDesc();
    }

    /// <summary>
    /// Opens the Help module with title string 319 and the cached text as the body.
    /// </summary>
    public void ShowDesc()
    {
        HelpData mHelpData = new HelpData();
        mHelpData.setTitle(ManualLangCommon.GetString(319));
        mHelpData.setDes(mHelpTxt);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, mHelpData);
    }

    /// <summary>
    /// After a goods or token change, reapplies each consume item's own cell so that counts of held
    /// items are redrawn; items with no cell are skipped.
    /// </summary>
    public void OnGoodsAndTockenUpdateInvoke()
    {
        for (int i = 0; i < mConsumeContainer.container.Count; i++)
        {
           MakeConsumeItem item =  mConsumeContainer.container.GetItem(i) as MakeConsumeItem;
           if (item.mCell != null)
           {
               item.SetContent(item.mCell);
           }
        }
    }
	
	/// <summary>
	/// Hides the box and info panel, then either opens tips for an already-selected equipped slot
	/// or highlights the clicked slot and shows its details. For example, the first click on
	/// equipped slot 3 sets Equpoint to 3, and the second click on it opens tips.
	/// </summary>
	public void OnClickItem(object param)
    {
        mEquipmentBox.gameObject.SetActive(false);
        mItem_Info.gameObject.SetActive(false);

        EquipmentCell cell = param as EquipmentCell;
        if (cell.outfitData != null && cell.index == Equpoint)
        {
            TipsUtils.OpenTips(TipsSource.GoldBady, cell);
            return;
        }

        // Only the container item whose cell index matches the clicked slot keeps its selection
        // marker.
        for (int i = 0; i < equipementContainer.container.Count; i++)
        {
             ReincarnationGoods item = equipementContainer.container.GetItem(i) as ReincarnationGoods;
             EquipmentCell data = item.GetData() as EquipmentCell;
             int pos = data.index;
             item.mSelect.SetActive(pos == cell.index);
        }

        // Both branches call ShowItemDetail; only a full slot sets Equpoint here, and
        // ShowItemDetail or ShowEquBox may set it for the others.
        foreach (var item in equPoses)
        {
            if (item.pos == cell.index)
            {
                if (item.full)
                {
                    Equpoint = item.pos;
                    ShowItemDetail(item);
                }
                else
                {
                    ShowItemDetail(item);
                }
            }
        }
    }

    /// <summary>
    /// Reacts only to the GoldBodyVigour token: stores the new amount, reshows details for the slot
    /// in Equpoint, and redraws every slot item.
    /// </summary>
    public void TokenAttChangeEvt(int type, int value)
    {
        if (type == TokenTypeEnum.GoldBodyVigour)
        {
            GoldBodyPanelMsg.currentYp = value;

            foreach (var item in equPoses)
            {
                if (item.pos == Equpoint)
                {
                    ShowItemDetail(item);
                }
                UpdateEquItem(item.pos);

            }
        }
    }

    /// <summary>
    /// Redraws every slot item on a level change, but reshows details only when the equipment box
    /// is visible and the slot is the one in Equpoint.
    /// </summary>
    void HandleOnLevelChange(int curValue)
    {
        foreach (var item in equPoses)
        {
            if (mEquipmentBox.activeSelf && item.pos == Equpoint)
            {
                ShowItemDetail(item);
            }

            UpdateEquItem(item.pos);

        }
    }

    /// <summary>
    /// Rebuilds the bag equipment list for the current slot when the bag changes, but only while
    /// the box is visible.
    /// </summary>
    void HandleRedDrugUpdateEvt()
    {
        if (mEquipmentBox.activeSelf)
        {
            ShowEquBox(Equpoint);
        }
    }


    public void CloseBtnOnClick(GameObject obg)
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineReincarnation.MODULE_ID, 0, null);
    }

    /// <summary>
    /// Shows cached help text when present and requests it with message 1054 when it is not.
    /// </summary>
    public void ExplainBtnOnClick(GameObject obg)
    {

        if (!string.IsNullOrEmpty(mHelpTxt))
        {
            ShowDesc();
        }
        else
        {
            //打开说明UI
            C1054_GoldBodyDescReqMessage himsg = new C1054_GoldBodyDescReqMessage();

            Notification notificationhi = GameServerHelper.GetInstance().GetMessage(1054);
            notificationhi.SetData(himsg);
            GameServerHelper.GetInstance().SendMessage(notificationhi);
        }


    }
    

    /// <summary>
    /// Sends an empty 1055 request; UpDateContent reads the C1055 response type and applies its
    /// currentYp.
    /// </summary>
    public void ZhuruBtnOnClick(GameObject obg)
    {
        //请求修罗值注入
        C1055_GoldBodyInjectExpReqMessage msg = new C1055_GoldBodyInjectExpReqMessage();

        Notification notification = GameServerHelper.GetInstance().GetMessage(1055);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    

    /// <summary>
    /// Shared by the open and upgrade buttons; the slot comes from SelectNumber, and
    /// UpDateItemDetail reads the C1052 response type.
    /// </summary>
    public void UpgradeOnClick(GameObject obg)
    {
        //开放或升级
        C1052_GoldBodyEquPosUpgradeReqMessage upMsg = new C1052_GoldBodyEquPosUpgradeReqMessage();
        upMsg.pos = SelectNumber;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1052);
        notification.SetData(upMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    /// <summary>
    /// Relies on mCurEquip and its upgradeInfo being non-null, which holds while the button is
    /// visible because ShowItemDetail only shows it then. The info panel closes right after
    /// sending.
    /// </summary>
    public void UpEpuOnClick(GameObject obg)
    {
        C1343_EquipmentMakeQualityReqMessage upMsg = new C1343_EquipmentMakeQualityReqMessage();
        upMsg.entranceId = 1;
        upMsg.formulaId = mCurEquip.upgradeInfo.formulaId;
        upMsg.qualityId = mCurEquip.upgradeInfo.qualityId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1343);
        notification.SetData(upMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
        OnClickCloseInfo(null);
    }

    public void CloseWearBoxOnClick()
    {
        mEquipmentBox.gameObject.SetActive(false);
    }

    /// <summary>
    /// Redraws the slot in Equpoint and closes the info panel.
    /// </summary>
    public void updateEquItem()
    {
        UpdateEquItem(Equpoint);
        OnClickCloseInfo(null);
    }


    /// <summary>
    /// param must be a List&lt;AttriTypeValueItem&gt;; battleScore is stored before SetVitalityData
    /// because that method prints it.
    /// </summary>
    public void UpdateAttri(object param, int battleScore)
    {
        GoldBodyPanelMsg.battleScore = battleScore;
        List<AttriTypeValueItem> attris = param as List<AttriTypeValueItem>;
        mAttriContainer.SetContents(attris.ToArray());
      mAttriContainer.container.Reposition();
      SetVitalityData();
    }

    public void UpDateContent(object param)
    {
        C1055_GoldBodyInjectExpRespMessage updateInfo = param as C1055_GoldBodyInjectExpRespMessage;

        GoldBodyPanelMsg.currentYp = updateInfo.currentYp;
        SetVitalityData();
    }

    /// <summary>
    /// Fills the score, experience "cur/next", vitality "cur/max" and rate "rate/1" labels, then
    /// the vitality bar. The float casts avoid integer division: 30 of 120 gives a fill of 0.25
    /// instead of 0. When currentYp is 0 the fill is not written, so the bar keeps its previous
    /// value.
    /// </summary>
    void SetVitalityData()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        mfightLabel.text = GoldBodyPanelMsg.battleScore.ToString();
        mExpLabel.text = string.Format("{0}/{1}", role.CurExp, role.NextLevelExp);
        if (GoldBodyPanelMsg != null)
        {
            mVitalityLabel.text = GoldBodyPanelMsg.currentYp.ToString() + "/" + GoldBodyPanelMsg.maxYp;
            mExpVitalityLabel.text = GoldBodyPanelMsg.currentRate.ToString() + "/1";
        }
        if (GoldBodyPanelMsg.currentYp > 0)
        {
            mGoldBodyExp.gameObject.GetComponent<UISprite>().fillAmount = (float)GoldBodyPanelMsg.currentYp / (float)GoldBodyPanelMsg.maxYp;
        }

    }


    

    /// <summary>
    /// Replaces the first equPoses entry whose pos matches the reply, then updates vitality, the
    /// slot item and the details. If no entry matches, the list stays unchanged, but the slot
    /// redraw and ShowItemDetail still use the new posItem.
    /// </summary>
    public void UpDateItemDetail(object param)
    {
        EquUpdate = param as C1052_GoldBodyEquPosUpgradeRespMessage;

        for (int i = 0; i < equPoses.Count; i++)
        {
            if (equPoses[i].pos == EquUpdate.posItem.pos)
            {
                equPoses[i] = EquUpdate.posItem;
                break;
            }
        }
        GoldBodyPanelMsg.currentYp = EquUpdate.currentYp;
        if (GoldBodyPanelMsg.currentYp > 0)
        {
            mGoldBodyExp.gameObject.GetComponent<UISprite>().fillAmount = (float)GoldBodyPanelMsg.currentYp / (float)GoldBodyPanelMsg.maxYp;
        }
        SetVitalityData();
        UpdateEquItem(EquUpdate.posItem.pos);
        ShowItemDetail(EquUpdate.posItem);
    }

    /// <summary>
    /// Lists bag equipment whose secondType equals pos and whose career is the player's or -1. For
    /// pos 4 with three such items, one of them for another career, the box shows two. Equpoint
    /// becomes pos on both paths, and the scroll view is reset to its start.
    /// </summary>
    public void ShowEquBox(int pos)
    {
        mEquBoxContainer.container.ClearContents();
        mEquipmentBox.gameObject.SetActive(true);

        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        ItemManager itemm = role.itemManager;

        List<OutfitProcessData> itemAry = new List<OutfitProcessData>();
        List<ItemCell> list = itemm.GetItemListByGoodsType(GoodsDataType.Equipment);
        foreach (ItemCell item in list)
        {
            EquipmentData data = new EquipmentData();
            data = item.data as EquipmentData;
            if (item.data.secondType == pos)
        {
                if (RoleCharacter.GetInstance().PlayerModel.Career == data.career || data.career == -1)
                {
                    OutfitProcessData tepdata = new OutfitProcessData();
                    tepdata.containerType = GoodsContainerType.RoleBag;
                    tepdata.itemData = item;
                    itemAry.Add(tepdata);
                }
            }
        }

        // With nothing to list the box stays hidden. The alert appears only when the slot has no
        // outfit equipped and this pos is not already Equpoint, so repeat clicks on the same empty
        // slot show it once.
        if (itemAry.Count == 0)
        {
            mEquipmentBox.gameObject.SetActive(false);
            if (RoleCharacter.GetInstance().RolePlayer.goldBodyManager.GetCell(pos).outfitData == null && Equpoint!=pos)
            {
                AlertHelper.Text(ManualLangCommon.GetString(84013), 3.0f);
            }
            Equpoint = pos;
            return;
        }

        Equpoint = pos;

        mEquBoxContainer.SetContents(itemAry.ToArray());
        scrollView.SetDragAmount(0, 0, false);


    }

    /// <summary>
    /// A full slot opens the box, and it also shows the info panel in its Max view, with only the
    /// quality upgrade button centred, when an outfit is equipped. An open slot that is not full
    /// shows the box, its next rate, the action button and the consume list. A closed slot shows
    /// the open button, the attributes it would grant and its unlock condition.
    /// </summary>
    public void ShowItemDetail(object param)
    {
        GoldBodyEquPosItem posItem = param as GoldBodyEquPosItem;
        if (posItem.full)
        {
            Equpoint = posItem.pos;
            ShowEquBox(posItem.pos);
            if (RoleCharacter.GetInstance().RolePlayer.goldBodyManager.GetCell(Equpoint).outfitData != null)
            {
                mCurEquip = posItem;
                mItem_Info.gameObject.SetActive(true);
                mOpenBtn.SetActive(false);
                mActionBtn.SetActive(false);
                mActionUpEpuBtn.SetActive(posItem.upgradeInfo != null);
                mActionUpEpuBtn.transform.localPosition = new Vector3(0, -110, 0);
                mInfoPanel.SetActive(false);
                mInfoMax.SetActive(true);
            }
            return;

        }
        else
        {
            mCurEquip = posItem;
            mEquipmentBox.gameObject.SetActive(false);
            mItem_Info.gameObject.SetActive(true);
            mInfoPanel.SetActive(true);
            mInfoMax.SetActive(false);
            if (posItem.open)
            {
                ShowEquBox(posItem.pos);
                mOpenBtn.SetActive(false);
                mActionUpEpuBtn.SetActive(posItem.upgradeInfo != null);
                // When both buttons are visible, the quality upgrade button sits at x -80 and the
                // action button at x 80; a single visible button goes to x 0.
                mActionUpEpuBtn.transform.localPosition = new Vector3((posItem.upgradeInfo != null) ? -80 : 0, -110, 0);
                if (posItem.openedInfo != null)
                {
                    SelectNumber = posItem.pos;

                    mAttributeadd.text = ManualLangCommon.GetString(84011);
                    mEquLabel.text = CommonTools.General + string.Format(ManualLangCommon.GetString(84008), posItem.openedInfo.nextAttriRate);
                    mActionBtn.SetActive(true);
                    mActionBtn.transform.localPosition = new Vector3((posItem.upgradeInfo != null) ? 80 : 0, -110, 0);
                    mCondition.SetActive(false);
                    mConsume.SetActive(true);
                    mConsumeContainer.container.Clear();
                    List<ItemCell> consumes = CommonTools.GetItemCell(posItem.openedInfo.consume, true);
                    mConsumeContainer.SetContents(consumes.ToArray());
                    mConsumeContainer.container.Reposition();
                }
            }
            else
            {
                mActionUpEpuBtn.SetActive(false);
                mActionBtn.SetActive(false);
                mOpenBtn.SetActive(true);
                mEquipmentBox.gameObject.SetActive(false);

                if (posItem.notOpenInfo != null)
                {
                    SelectNumber = posItem.pos;
                    Equpoint = posItem.pos;

                    mAttributeadd.text = ManualLangCommon.GetString(84010);
                    mEquLabel.text = CommonTools.General ;
                    // Appends one line for each attribute opening would grant; percent-shown
                    // attributes get a % suffix, so a value of 5 is shown as +5% instead of +5.
                    for (int i = 0; i < posItem.notOpenInfo.openAttributes.Count; i++)
                    {
                    if (CommonTools.IsAttrShowPercent(posItem.notOpenInfo.openAttributes[i].attriType))
                    {
                        mEquLabel.text += string.Format("{0}{1} [00bb00]+{2}% {3}", CommonTools.General, PropertyDefine.GetAttName(posItem.notOpenInfo.openAttributes[i].attriType, false), posItem.notOpenInfo.openAttributes[i].attriValue, "\n");
                    }
                    else
                    {
                        mEquLabel.text += string.Format("{0}{1} [00bb00]+{2} {3}", CommonTools.General, PropertyDefine.GetAttName(posItem.notOpenInfo.openAttributes[i].attriType, false), posItem.notOpenInfo.openAttributes[i].attriValue, "\n");
                        }
                    }
                    mConsume.SetActive(false);
                    // soulCond.key picks both the quality name and the count of souls held, and
                    // soulCond.value is the count required.
                    mConditionLabel.text = string.Format(ManualLangCommon.GetString(1000726), SoulManager.GetInstance().GetSoulQualityString(posItem.notOpenInfo.soulCond.key));
                    mConditionCountLabel.text = string.Format(ManualLangCommon.GetString(335), SoulManager.GetInstance().GetSoulNumByLevel(posItem.notOpenInfo.soulCond.key), posItem.notOpenInfo.soulCond.value);
                    mCondition.SetActive(true);
                }
            }
        }
    }

    public void OnClickCloseInfo(GameObject pObj)
    {
        mItem_Info.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns the open flag of the first entry with this pos; a pos absent from the list counts as
    /// open.
    /// </summary>
    public bool IsRelyPosOpen(int pos)
    {
        foreach (var equPos in GoldBodyPanelMsg.equPoses)
        {
            if (equPos.pos == pos)
            {
                return equPos.open;
            }
        }
        return true;
    }

    void Load3DCharacter(int id)
    {
    }

   /// <summary>
   /// Adds the outfit cells in the order goldBodyManager returns them; SetEquipmentItemPos then
   /// pairs them by index with equPoses and GoldBodyPosDic.
   /// </summary>
   void SetEquipmentData()
    {

        List<EquipmentCell> list = RoleCharacter.GetInstance().RolePlayer.goldBodyManager.GetAllOutfit();
        for (int i = 0; i < list.Count; i++)
        {
            equipementContainer.container.AddItem(list[i]);
        }
        SetEquipmentItemPos();
    }

    /// <summary>
    /// Pairs container item i with equPoses[i] and layout slot i, so both lists must match in order
    /// and count; more items than equPoses entries throws ArgumentOutOfRangeException.
    /// </summary>
    void SetEquipmentItemPos()
    {
        for (int i = 0; i < equipementContainer.container.Count; i++)
        {
            ReincarnationGoods item = equipementContainer.container.GetItem(i) as ReincarnationGoods;
            EquipmentCell data = item.GetData() as EquipmentCell;
            int pos = data.index;
            item.SetContentData(equPoses[i]);
            item.transform.localPosition = new Vector3(GoldBodyPosDic[i].x, GoldBodyPosDic[i].y, 0);
        }
    }

    /// <summary>
    /// Finds the container item whose cell index equals pos, then uses equPoses at that same
    /// container index instead of searching equPoses by pos, which depends on the two lists being
    /// aligned.
    /// </summary>
    void UpdateEquItem(int pos)
    {
        for (int i = 0; i < equipementContainer.container.Count; i++)
        {
                ReincarnationGoods item = equipementContainer.container.GetItem(i) as ReincarnationGoods;
                EquipmentCell data = item.GetData() as EquipmentCell;
                if (pos == data.index)
                {
                    item.SetContentData(equPoses[i]);
                    break;
                }
        }
    }

    /// <summary>
    /// For the first entry with this pos, null clears upgradeInfo; otherwise formulaId and
    /// qualityId are copied into the existing object or a new one. mCurEquip, when it refers to the
    /// same entry, therefore sees the change.
    /// </summary>
    public void updateEquipUpdateData(int pos, GoldBodyEquipUpgradeItem data)
    {
        foreach (var item in equPoses)
        {
            if (item.pos == pos)
            {
                if (data == null)
                {
                    item.upgradeInfo = null;
                }
                else
                {
                    if (item.upgradeInfo == null)
                    {
                        item.upgradeInfo = new GoldBodyEquipUpgradeItem();
                    }
                    item.upgradeInfo.formulaId = data.formulaId;
                    item.upgradeInfo.qualityId = data.qualityId;

                }
                break;
            }
        }
    }
}
