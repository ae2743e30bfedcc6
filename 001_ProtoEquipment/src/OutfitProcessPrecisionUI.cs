/*
 * Drives the equipment precision panel for one item held in an OutfitProcessData. OnStart stores
 * the item and subscribes to goods changes. OnOpenComplete or RequestData draws the item header
 * through RefreshPrecisionOutfit, and SendRequestPrecisionInfoMessage asks the server for the
 * panel (message 569) and, for items with a positive suit id, the suit info (565). The replies
 * arrive through RefreshPrecisionUI and RefreshEquipmentSuitInfo, which pick the locked, upgrade
 * or maximum view; the button sends an execute request (570), while ReqRequestData and
 * PrecisionFailed play an effect and request the panel again. OnStop releases both effect proxies
 * and the subscription.
 */
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// 装备进阶UI类
/// </summary>
public class OutfitProcessPrecisionUI : ASteinUIBase
{
    public float mAnmationTime = 0.5f; //动画播放时间

    /// <summary>
    /// Root of the whole panel, hidden by RefreshPrecisionOutfit when there is no usable item.
    /// </summary>
    private GameObject mPrecisionRootObj;
    /// <summary>
    /// Item being worked on, set by OnStart or RequestData; the request builders dereference its
    /// itemData without checks.
    /// </summary>
    private OutfitProcessData currentOutfit;

    /// <summary>
    /// Last panel response; UpdateConsumGoods reads its consumes list, so this must be set before
    /// that method runs.
    /// </summary>
    private ProtoEquipment.C0569_EquipmentStarPanelRespMessage mPrecisionData;

    private UISprite mOutfitQuality;
    private UIIcon mOutfitIcon;
    private GameObject mOutfitClick;
    private UILabel mOutfitName;
    private GameObject mOutfitEffect;
    private UIGrid mOutfitStarGrid;

    private GameObject mPrecisionRoot;
    private UILabel mPrecisionCurLevel;
    private UILabel mPrecisionNextLevel;
    private UILabel mPrecisionCurAttr;
    private UILabel mPrecisionNextAttr;

    /// <summary>
    /// The three cost slots, each given its own CommonConsumeHelper at assembly; UpdateConsumGoods
    /// fills them in order.
    /// </summary>
    private CommonConsumeHelper mConsume1;
    private CommonConsumeHelper mConsume2;
    private CommonConsumeHelper mConsume3;

    private GameObject mConsume1Obj;
    private GameObject mConsume2Obj;
    private GameObject mConsume3Obj;
    private GameObject mPrecisionBtn;

    private GameObject mPrecisionAttrViewBtn;
    private GameObject mPrecisionAttrDetailObj;
    private GameObject mPrecisionAttrDetailBg;
    private UILabel mPrecisionAttrDetailLabel;

    private GameObject mPrecisionMaxRoot;
    private UILabel mPrecisionMaxLevel;
    private UILabel mPrecisionMaxFight;
    private UILabel mPrecisionMaxAttr;
    private GameObject mPrecsionMaxDetailBtn;
    private GameObject mPrecisionMaxDetailObj;
    private GameObject mPrecsionMaxDetailBg;
    private UILabel mPrecisionMaxDetailLabel;
    private GameObject mPrecisionIncreaseInfo;
    private GameObject mNoPrecisionTip;
    private GameObject mPrecisionMask;

    private GameObject mConsumes;

    private UILabel mPrecisionSuitLabel;
    private UILabel mSuitDetailLabel;

    /// <summary>
    /// The cast yields null when the item data is not EquipmentData, and callers use the result
    /// without a null check, so every item shown here is expected to carry EquipmentData.
    /// </summary>
    private EquipmentData outfitData
    {
        get { return currentOutfit.itemData.data as EquipmentData; }
    }

    /// <summary>
    /// UI组装之后
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name, so a node renamed in the prefab leaves its field
        // null.
        switch (widget.widgetGo.name)
        {
            case "precision_root":
                mPrecisionRootObj = widget.widgetGo;
                break;

            case "AttrDetail":
                mPrecisionAttrDetailLabel = (widget as SUILableWidget).lable;
                break;

            case "MaxDetail":
                mPrecisionMaxDetailLabel = (widget as SUILableWidget).lable;
                break;

            case "precision_outfit_frame":
                mOutfitQuality = widget.widgetGo.GetComponent<UISprite>();
                break;

            case "precision_icon_click":
                mOutfitClick = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = EquipmentClick;
                break;

            case "precision_outfit_icon":
                mOutfitIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "precision_outfit_name":
                mOutfitName = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "precision_outfit_effect":
                mOutfitEffect = widget.widgetGo;
                break;

            case "StarGrid":
                mOutfitStarGrid = widget.widgetGo.GetComponent<UIGrid>();
                break;

            case "precision_detail_info_root":
                mPrecisionRoot = widget.widgetGo;
                break;

            case "cur_precision_level":
                mPrecisionCurLevel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "next_precision_level":
                mPrecisionNextLevel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "cur_precision_attr":
                mPrecisionCurAttr = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "next_precision_attr":
                mPrecisionNextAttr = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Consume1":
                mConsume1Obj = widget.widgetGo;
                mConsume1 = mConsume1Obj.AddComponent<CommonConsumeHelper>();
                mConsume1.Init(false, true);
                break;

            case "Consume2":
                mConsume2Obj = widget.widgetGo;
                mConsume2 = mConsume2Obj.AddComponent<CommonConsumeHelper>();
                mConsume2.Init(false, true);
                break;

            case "Consume3":
                mConsume3Obj = widget.widgetGo;
                mConsume3 = mConsume3Obj.AddComponent<CommonConsumeHelper>();
                mConsume3.Init(false, true);
                break;

            case "precision_btn":
                mPrecisionBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnPrecisionBtnClick;
                break;

            case "attr_view_btn":
                mPrecisionAttrViewBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnPrecisionAttrDetailViewClick;
                break;

            case "precision_attr_detail_root":
                mPrecisionAttrDetailObj = widget.widgetGo;
                break;

            case "AttrDetailBg":
                mPrecisionAttrDetailBg = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnPrecisionAttrDetailViewClose;
                break;

            case "max_precision_root":
                mPrecisionMaxRoot = widget.widgetGo;
                break;

            case "max_precision_level":
                mPrecisionMaxLevel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "max_precision_attr":
                mPrecisionMaxAttr = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "max_precision_fight":
                mPrecisionMaxFight = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "max_attr_view_btn":
                mPrecsionMaxDetailBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnPrecisionMaxDetailViewClick;
                break;

            case "max_attr_detail_root":
                mPrecisionMaxDetailObj = widget.widgetGo;
                break;

            case "maxDetailBg":
                mPrecsionMaxDetailBg = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnPrecisionMaxDetailViewClose;
                break;

            case "precision_increase_info":
                mPrecisionIncreaseInfo = widget.widgetGo;
                break;

            case "noprecision_tip_label":
                mNoPrecisionTip = widget.widgetGo;
                break;

            case "precision_mask":
                mPrecisionMask = widget.widgetGo;
                break;

            case "Consumes":
                mConsumes = widget.widgetGo;
                break;

            case "precision_suit_label":
                mPrecisionSuitLabel = (widget as SUILableWidget).lable;
                break;

            case "SuitDetail":
                mSuitDetailLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// 模块切换时执行
    /// </summary>
    public override void OnStart(object param = null)
    {
        // The cast gives null when param is not an OutfitProcessData; RefreshPrecisionOutfit then
        // hides the panel.
        currentOutfit = param as OutfitProcessData;
        // Paired with the removal in OnStop; each goods or token change re-runs UpdateConsumGoods
        // so the cost slots follow current holdings.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }

    private void OnGoodsAndTockenUpdateInvoke()
    {
        UpdateConsumGoods();
    }

    /// <summary>
    /// UI动画更新完成后执行
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Draws the header from currentOutfit before any server data; the upgrade and max panels
        // stay hidden until RefreshPrecisionUI runs.
        RefreshPrecisionOutfit();

        // While that guide step is open, the precision button becomes its target and the guide
        // callback presses it through OnPrecisionBtnClick with a null sender.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2036, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mPrecisionBtn, () =>
            {
                OnPrecisionBtnClick(null);
            }, 2036, 4);
        }
    }

    /// <summary>
    /// 模块关闭完成
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// 添加交互
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// 精通
    /// </summary>
    /// <param name="notify"></param>
    public void RefreshPrecisionUI(ProtoEquipment.C0569_EquipmentStarPanelRespMessage notify)
    {
        // Cached for UpdateConsumGoods, which also runs later from goods-change events.
        mPrecisionData = notify;

        // Both detail popups are closed on every refresh.
        mPrecisionAttrDetailObj.SetActive(false);
        mPrecisionMaxDetailObj.SetActive(false);
        // Items with suitId 0 get the fixed no-suit text and no detail buttons; other items clear
        // that text, show the max-detail button, fill the suit text from SuitManager's cache when
        // it has the suit, and request fresh suit info.
        if (outfitData.suitId == 0)
        {
            mPrecisionSuitLabel.text = ManualLangCommon.GetString(1000771);
            mSuitDetailLabel.text = string.Empty;

            mPrecisionAttrViewBtn.SetActive(false);
            mPrecsionMaxDetailBtn.SetActive(false);
        }
        else
        {
            mPrecisionSuitLabel.text = string.Empty;

            mPrecisionAttrViewBtn.SetActive(false);
            mPrecsionMaxDetailBtn.SetActive(true);
            var message = SuitManager.GetInstance().GetSuit(outfitData.suitId);
            if (message != null)
            {
                RefreshEquipmentSuitInfo(message);
            }

            // Negative suit ids also land in this branch; they skip the suit request.
            if (outfitData.suitId <= 0)
            {
                return;
            }

            var req = new ProtoEquipment.C0565_EquipmentSuitInfoReqMessage();
            req.suitId = outfitData.suitId;
            var resp = GameServerHelper.GetInstance().GetMessage(565);
            resp.SetData(req);
            GameServerHelper.GetInstance().SendMessage(resp);
        }

        //不是强化大师+龙装不能进行精通
        if (outfitData.qualityType < 3 && notify.positionType != 12)
        {
            mNoPrecisionTip.SetActive(true);
            mPrecisionMask.SetActive(true);
            UpdateConsumGoods();
            return;
        }
        mNoPrecisionTip.SetActive(false);
        mPrecisionMask.SetActive(false);
        // An empty consume list is taken as the top level: the max panel shows the current level,
        // rate and score instead of the current/next comparison.
        if (mPrecisionData.consumes.Count > 0)
        {
            mPrecisionMask.SetActive(false);
            mPrecisionRoot.SetActive(true);
            mPrecisionMaxRoot.SetActive(false);
            mPrecisionBtn.GetComponent<BoxCollider>().enabled = true;
            mPrecisionAttrViewBtn.GetComponent<BoxCollider>().enabled = true;
            // Current and next level share one format string; the next level is precisionLevel +
            // 1, while the next rate comes from the server's newRate.
            mPrecisionCurLevel.text = string.Format(ManualLangCommon.GetString(13801), outfitData.precisionLevel);
            // Rates are fractions shown as whole percents: 0.25 × 100 formatted with "F0" gives
            // "25".
            mPrecisionCurAttr.text = string.Format(ManualLangCommon.GetString(13811), (outfitData.precisionRate * 100).ToString("F0"));
            mPrecisionNextLevel.text = string.Format(ManualLangCommon.GetString(13801), outfitData.precisionLevel + 1);
            mPrecisionNextAttr.text = string.Format(ManualLangCommon.GetString(13811), (notify.newRate * 100).ToString("F0"));
            UpdateConsumGoods();
        }
        else
        {
            mPrecisionRoot.SetActive(false);
            mPrecisionMaxRoot.SetActive(true);
            mPrecsionMaxDetailBtn.GetComponent<BoxCollider>().enabled = true;
            mPrecisionMaxLevel.text = string.Format(ManualLangCommon.GetString(13801), outfitData.precisionLevel);
            mPrecisionMaxAttr.text = string.Format(ManualLangCommon.GetString(13811), (outfitData.precisionRate * 100).ToString("F0"));
            mPrecisionMaxFight.text = string.Format(ManualLangCommon.GetString(13812), outfitData.score);
        }
    }

    private void UpdateConsumGoods()
    {
        // All three slots are hidden first so slots beyond the new count do not keep stale items.
        mConsume1.gameObject.SetActive(false);
        mConsume2.gameObject.SetActive(false);
        mConsume3.gameObject.SetActive(false);
        CommonConsumeHelper[] consumes = new CommonConsumeHelper[3] { mConsume1, mConsume2, mConsume3 };
        // One slot per consume entry in order; the list must hold at most three entries, since the
        // array has three slots.
        for (int i = 0; i < mPrecisionData.consumes.Count; i++)
        {
            ItemCell item = CommonTools.GetItemCellForLite(mPrecisionData.consumes[i]);
            consumes[i].SetItemCell(item);
            consumes[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 刷新强化大师装备
    /// </summary>
    private void RefreshPrecisionOutfit()
    {
        // Covers a missing item, item cell or item data; the header and both stat panels are
        // hidden.
        if (currentOutfit == null
            || currentOutfit.itemData == null
            || currentOutfit.itemData.data == null)
        {
            mPrecisionRootObj.SetActive(false);
            mPrecisionRoot.SetActive(false);
            mOutfitStarGrid.gameObject.SetActive(false);
            mOutfitQuality.gameObject.SetActive(false);
            return;
        }
        mPrecisionRootObj.SetActive(true);
        mOutfitQuality.gameObject.SetActive(true);
        CommonTools.SetQuality(mOutfitQuality, currentOutfit.itemData.data.qualityType);
        mOutfitIcon.IconID = currentOutfit.itemData.data.imageId;

        CommonTools.SetGoodsEffect(mOutfitEffect, currentOutfit.itemData.data.effectId);
        mOutfitName.text = currentOutfit.itemData.data.name;
        // The star grid is drawn from precisionLevel.
        CommonTools.SetEquipPrecisionGrid(mOutfitStarGrid.gameObject, outfitData.precisionLevel);
        // Stat panels are hidden and the three button colliders disabled until RefreshPrecisionUI
        // turns on the ones its chosen view needs: button and attribute button for upgrade,
        // max-detail button for the maximum view, none when locked.
        mPrecisionRoot.SetActive(false);
        mPrecisionMaxRoot.SetActive(false);
        mPrecisionBtn.GetComponent<BoxCollider>().enabled = false;
        mPrecisionAttrViewBtn.GetComponent<BoxCollider>().enabled = false;
        mPrecsionMaxDetailBtn.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// 精通按钮
    /// </summary>
    /// <param name="pObj"></param>
    public void OnPrecisionBtnClick(GameObject pObj)
    {
        // After one execute request is sent, EnableBtn is scheduled by name for 0.2 seconds later,
        // so the colliders come back on even if no reply has arrived; the string must match that
        // method's name.
        UIFuncAudioManager.GetInstance().Play(202);
        SendStrength(1);
        Invoke("EnableBtn", 0.2f);
    }

    /// <summary>
    /// Effect proxies created lazily on the icon: effectProxy by ReqRequestData, effectProxy1 by
    /// PlayFailedEffect. Each stops the other when it replays, and OnStop terminates both.
    /// </summary>
    ParticleEffectProxy effectProxy;
    ParticleEffectProxy effectProxy1;

    private void SendStrength(int times)
    {
        // Nothing is sent without an item.
        if (currentOutfit == null)
        {
            return;
        }

        // Colliders go off before sending so no second request can start until EnableBtn,
        // RestPrecisionBtn or RefreshPrecisionUI turns them back on.
        mPrecisionBtn.GetComponent<BoxCollider>().enabled = false;
        mPrecisionAttrViewBtn.GetComponent<BoxCollider>().enabled = false;
        mPrecsionMaxDetailBtn.GetComponent<BoxCollider>().enabled = false;
        var req = new ProtoEquipment.C0570_EquipmentStarExecuteReqMessage();
        req.containerType = (int)currentOutfit.containerType;
        req.goodsInstanceId = currentOutfit.itemData.instanceId;
        req.noLost = true;
        // The item's secondType goes out as positionType, as in the 569 panel request.
        req.positionType = currentOutfit.itemData.data.secondType;
        var resp = GameServerHelper.GetInstance().GetMessage(570);
        resp.SetData(req);
        GameServerHelper.GetInstance().SendMessage(resp);
    }

    /// <summary>
    /// 精通属性详细
    /// </summary>
    /// <param name="pObj"></param>
    private void OnPrecisionAttrDetailViewClick(GameObject pObj)
    {
        // Opens the attribute popup; tapping its background closes it through
        // OnPrecisionAttrDetailViewClose.
        mPrecisionAttrDetailObj.SetActive(true);
    }

    /// <summary>
    /// 关闭精通属性详细页面
    /// </summary>
    /// <param name="pObj"></param>
    private void OnPrecisionAttrDetailViewClose(GameObject pObj)
    {
        mPrecisionAttrDetailObj.SetActive(false);
    }

    /// <summary>
    /// 精通属性详细
    /// </summary>
    /// <param name="pObj"></param>
    private void OnPrecisionMaxDetailViewClick(GameObject pObj)
    {
        // Opens the max-level detail popup; its background closes it through
        // OnPrecisionMaxDetailViewClose.
        mPrecisionMaxDetailObj.SetActive(true);
    }

    /// <summary>
    /// 关闭精通属性详细页面
    /// </summary>
    /// <param name="pObj"></param>
    private void OnPrecisionMaxDetailViewClose(GameObject pObj)
    {
        mPrecisionMaxDetailObj.SetActive(false);
    }

    /// <summary>
    /// 装备点击
    /// </summary>
    /// <param name="pObj"></param>
    public void EquipmentClick(GameObject pObj)
    {
        // God weapon items open weapon tips for the manager's current god weapon rather than for
        // this item; other items open bag tips for the item cell. Nothing happens without an item.
        if (currentOutfit != null && (this.currentOutfit.itemData.data) is GodWeaponEquipmentData)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.EQUIPMENT_WEAPON_UI, new GodWeaponData[] { GodWeaponManager.GetInstance().CurrentGodWeapon });
        }
        else if (currentOutfit != null)
        {
            ItemCell item = currentOutfit.itemData;
            TipsUtils.OpenTips(TipsSource.RoleOutfitBag, item);
        }
    }

    /// <summary>
    /// 请求强化大师数据
    /// </summary>
    /// <param name="t_ProcessData"></param>
    public void RequestData(OutfitProcessData t_ProcessData)
    {
        // Switches to a new item: redraws the header, asks for panel and suit data, then
        // re-enables the colliders that RefreshPrecisionOutfit just disabled.
        currentOutfit = t_ProcessData;
        RefreshPrecisionOutfit();
        SendRequestPrecisionInfoMessage();
        RestPrecisionBtn();
    }

    public void ReqRequestData()
    {
        // The first call creates the proxy on the icon and plays effect 23386; later calls replay
        // it and stop effectProxy1's effect.
        if (effectProxy == null)
        {

            effectProxy = new ParticleEffectProxy(mOutfitIcon.gameObject);
            effectProxy.SetAttachToPanel(true);
            effectProxy.SetScale(1.0f);
            effectProxy.Play(23386.ToString(), false);
        }
        else
        {
            effectProxy.PlayEffAnim();
            if (effectProxy1 != null)
            {
                effectProxy1.Stop();
            }
        }

        // After the sound, the header is redrawn and the panel requested again so the level and
        // costs match the new state.
        UIFuncAudioManager.GetInstance().Play(203);
        RefreshPrecisionOutfit();
        SendRequestPrecisionInfoMessage();
    }

    public void PlayFailedEffect()
    {
        // Mirrors ReqRequestData with effect 23387, this proxy, and the other proxy stopped on
        // replay.
        if (effectProxy1 == null)
        {

            effectProxy1 = new ParticleEffectProxy(mOutfitIcon.gameObject);
            effectProxy1.SetAttachToPanel(true);
            effectProxy1.SetScale(1.0f);
            effectProxy1.Play(23387.ToString(), false);
        }
        else
        {
            effectProxy1.PlayEffAnim();
            if (effectProxy != null)
            {
                effectProxy.Stop();
            }
        }


        UIFuncAudioManager.GetInstance().Play(204);
        RefreshPrecisionOutfit();
        SendRequestPrecisionInfoMessage();
    }

    /// <summary>
    /// Called by name from OnPrecisionBtnClick through Invoke.
    /// </summary>
    void EnableBtn()
    {
        mPrecisionBtn.GetComponent<BoxCollider>().enabled = true;
        mPrecisionAttrViewBtn.GetComponent<BoxCollider>().enabled = true;
        mPrecsionMaxDetailBtn.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Reads currentOutfit without a null check, so an item must be set. The 565 suit request is
    /// sent only for positive suit ids, the same guard used in RefreshPrecisionUI.
    /// </summary>
    private void SendRequestPrecisionInfoMessage()
    {
        var req = new ProtoEquipment.C0569_EquipmentStarPanelReqMessage();
        req.containerType = (int)currentOutfit.containerType;
        req.goodsInstanceId = currentOutfit.itemData.instanceId;
        req.positionType = currentOutfit.itemData.data.secondType;
        var resp = GameServerHelper.GetInstance().GetMessage(569);
        resp.SetData(req);
        GameServerHelper.GetInstance().SendMessage(resp);

        if (outfitData.suitId > 0)
        {
            var req1 = new ProtoEquipment.C0565_EquipmentSuitInfoReqMessage();
            req1.suitId = outfitData.suitId;
            var resp1 = GameServerHelper.GetInstance().GetMessage(565);
            resp1.SetData(req1);
            GameServerHelper.GetInstance().SendMessage(resp1);
        }
    }
    /// <summary>
    /// Same effect as EnableBtn, but called directly.
    /// </summary>
    private void RestPrecisionBtn()
    {
        mPrecisionBtn.GetComponent<BoxCollider>().enabled = true;
        mPrecisionAttrViewBtn.GetComponent<BoxCollider>().enabled = true;
        mPrecsionMaxDetailBtn.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Plays the failure effect and re-requests the panel through PlayFailedEffect, then re-enables
    /// the buttons at once.
    /// </summary>
    public void PrecisionFailed()
    {
        PlayFailedEffect();
        RestPrecisionBtn();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override int[] BackBgUI
    {
        get { return new int[] { 13, 0 }; }
    }

    public override void OnOpenBegin()
    {
    }
    public override void OnStop(object param = null)
    {
        // Both proxies are terminated and cleared so a later open builds fresh ones; the
        // unsubscribe pairs with OnStart.
        if (effectProxy != null)
        {
            effectProxy.Terminate();
            effectProxy = null;
        }
        if (effectProxy1 != null)
        {
            effectProxy1.Terminate();
            effectProxy1 = null;
        }
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

    public void RefreshEquipmentSuitInfo(ProtoEquipment.C0565_EquipmentSuitInfoRespMessage message)
    {
        // The first entry flagged showInStar wins, and its description goes to both labels with
        // different colour prefixes. When no entry is flagged, both labels keep their previous
        // text.
        for (int i = 0; i < message.items.Count; i++)
        {
            var suitInfo = message.items[i];
            if (message.items[i].showInStar)
            {
                mSuitDetailLabel.text = CommonTools.General_Black + suitInfo.starPanelDesc;
                mPrecisionMaxDetailLabel.text = CommonTools.General + suitInfo.starPanelDesc;
                break;
            }
        }
    }
}
