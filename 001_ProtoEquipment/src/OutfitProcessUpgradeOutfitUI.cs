/*
 * Lets the player re-roll ("polish") an equipment item's attributes, optionally locking some of
 * them, and sends the polish request to the server. Refresh_UpgradeUI stores the server's polish
 * info: each attribute's min and max range, and a list of costs indexed by how many attributes are
 * locked. polishIndexArr holds the locked indices into outfitData.attList. AddOrDelPolishIndex
 * toggles an index and re-picks the cost, and the row list built in SetPolistAttrItemContainer
 * marks the locked rows as selected. The two buttons warn first when a high-star attribute is left
 * unlocked, then send the same request with a single or ten-times flag. UpdateAfterUpgradeDataUI
 * writes the returned attributes into the item's data and rebuilds the rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using ProtoCommon;
using Albenor.Commons.Network;
using ProtoGoodsCommon;
using ProtoEquipment;

public class OutfitProcessUpgradeUI : ASteinUIBase
{
	private GameObject mUpgradeRoot;

    private GoodsContainerType currentOutfitSource;
	private ItemCell currentOutfit;
    private UILabel upgradeOutfitName;
    private UISprite upgradeOutfitFrame;
    private UIIcon upgradeOutfitIcon;
    private UILabel upgradeOutfitLevel;
    private GameObject upgradeOutfitEffect;

	private CommonConsumeHelper mConsume1;
	private CommonConsumeHelper mConsume2;
	private CommonConsumeHelper mConsume3;

	private GameObject mConsumePanel2;
    /// <summary>
    /// Indices into outfitData.attList that the player has locked; the count also picks which cost
    /// entry in polishInfoResp.consumeItem applies.
    /// </summary>
    private List<int> polishIndexArr = new List<int>();
    private ContainerWidget SuccinitContainer;

    private GameObject canNotPolishObj;
    private ButtonWidget mBtnUpGrade;
    private ButtonWidget mBtnUpGradeTen;
    private UIRenderEffect txEffect;
    private GameObject EffectObj;

	private List<OutfitUpgradeData> UpgradeDataList;
    private OutfitProcessData ProcessData;
    private TweenPosition tweenpos;
    private GameObject mButtonPanel;

    /// <summary>
    /// Latest polish info from the server; it is null until Refresh_UpgradeUI runs, and cost
    /// updates do nothing before then.
    /// </summary>
    private C0542_EquipmentPolishInfoRespMessage polishInfoResp;
	/// <summary>
	/// Number of rows last shown, including empty placeholder rows; CanSelect compares the lock
	/// count against it.
	/// </summary>
	private int attrNum;

	//神装出师属性强化特效
	private ParticleEffectProxy effectProxy = null;
	private ParticleEffectProxy effectProxy_UpgradeOneBtn = null;
	private ParticleEffectProxy effectProxy_UpgradeTenBtn = null;

	private EquipmentData outfitData
	{
		get
		{
			return (currentOutfit.data as EquipmentData);
		}
	}

    private ItemCell mConsumeGoods;

    /// <summary>
    /// A null param clears the state and returns before subscribing. OnStop still removes the
    /// handler, and removing a delegate that was never added has no effect.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            ProcessData = null;
            currentOutfit = null;
            return;
        }
        ProcessData = param as OutfitProcessData;
        currentOutfit = ProcessData.itemData;
        currentOutfitSource = ProcessData.containerType;

        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }

    void OnGoodsAndTockenUpdateInvoke()
    {
        UpdateConsumeItems();
    }

	/// <summary>
	/// Caches widgets by GameObject name. The Consume helpers are added here, so SetConsumeItems
	/// depends on this having run for all three slots.
	/// </summary>
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "upgrade_root":
				mUpgradeRoot = widget.widgetGo;
				break;
            case "upgrade_btn":
                mBtnUpGrade = widget as ButtonWidget;
                break;
            case "upgrade_ten_btn":
                mBtnUpGradeTen = widget as ButtonWidget;
                break;
            case "polish_effect":
                EffectObj = widget.widgetGo;
                break;
            case "CanNotUpgradeObj":
                canNotPolishObj = widget.widgetGo;
                break;
            case "upgrade_outfit_effect":
                upgradeOutfitEffect = widget.widgetGo;
                break;
            case "upgrade_Succinit_Property_container":
                SuccinitContainer = widget as ContainerWidget;
                break;
            case "upgrade_outfit_frame":
                upgradeOutfitFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "upgrade_outfit_icon":
                upgradeOutfitIcon = (widget as SUISpriteWidget).sprite.GetComponent<UIIcon>();
                break;
            case "upgrade_outfit_name":
                upgradeOutfitName = (widget as SUILableWidget).lable;
                break;
            case "upgrade_outfit_level":
                upgradeOutfitLevel = (widget as SUILableWidget).lable;
                break;
            case "button_panel":
                mButtonPanel = widget.widgetGo;
                break;
            case "Consume1":
                mConsume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume1.Init(false, true);
                break;
            case "Consume2":
                mConsumePanel2 = widget.widgetGo;
                mConsume2 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume2.Init(false, true);
                break;
            case "Consume3":
                mConsume3 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume3.Init(false, true);
                break;
		}
	}


    /// <summary>
    /// Toggles a lock: an index already in the list is removed, otherwise it is appended, so
    /// duplicates never build up. For example, [2] toggled with 2 gives [], and then toggled with 0
    /// gives [0]. The cost display is then refreshed for the new lock count.
    /// </summary>
    public void AddOrDelPolishIndex(int indexP)
    {
        bool isExist = false;
        for (int i = 0; i < polishIndexArr.Count; i++)
        {
            if (polishIndexArr[i] == indexP)
            {
                polishIndexArr.RemoveAt(i);
                isExist = true;
                break;
            }
        }
        if (!isExist)
        {
            polishIndexArr.Add(indexP);
        }
        //update ui
        UpdateConsumeItems();
    }

    private void UpdateConsumeItems()
    {
        // The cost entry is chosen by lock count. With three entries and one lock, entry 1 is
        // shown. With three or more locks, the method returns and the previous cost stays on
        // screen.
        if (polishInfoResp == null || polishInfoResp.consumeItem == null
            || polishInfoResp.consumeItem.Count <= 0 || polishInfoResp.consumeItem.Count <= polishIndexArr.Count)
        {
            return;
        }
        SetConsumeItems(polishInfoResp.consumeItem[polishIndexArr.Count]);
    }

    /// <summary>
    /// true swaps the attribute list for the "cannot polish" object and hides the button panel
    /// through SetConsumeItems(null); false shows the list but leaves the buttons as they were.
    /// </summary>
    public void HidePolishAttr(bool v)
    {
        SuccinitContainer.widgetGo.SetActive(!v);
        canNotPolishObj.SetActive(v);
        if (v)
        {
            SetConsumeItems(null);
        }
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        RefreshUpgradeOutfit(ProcessData);

        // Only when this guide step is open: the coroutine waits 0.5 seconds, then hands the
        // single-polish button and its click handler to the guide system.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2016, 4))
        {
            StartCoroutine(TweenFinished());
        }
    }

    IEnumerator TweenFinished()
    {
        yield return new WaitForSeconds(0.5f);
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent.Invoke(mBtnUpGrade.widgetGo, OnUpgradeBtnClick, 2016, 4);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (this.transform.Find("upgrade_root").GetComponent<TweenPosition>())
        {
            Destroy(tweenpos);
        }
        if (txEffect != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txEffect);
            txEffect = null;
        }
    }

	/// <summary>
	/// Loads the row prefab, sets its module to 13 and makes it the container's template;
	/// SetContents in SetPolistAttrItemContainer relies on this template.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		OutFitUpgradeItem item = Module.LoadGameObject("OutUpgradeItem").EnsureComponent<OutFitUpgradeItem>();
		item.SetModule(13);
		SuccinitContainer.SetPrefab(item);
	}

	/// <summary>
	/// New server info clears all locks before the rows are rebuilt, so locks from an earlier
	/// response never carry over. The row list is created only once and reused afterwards.
	/// </summary>
	public void Refresh_UpgradeUI(C0542_EquipmentPolishInfoRespMessage notify)
    {
        polishInfoResp = notify;
        if (UpgradeDataList == null)
        {
            UpgradeDataList = new List<OutfitUpgradeData>();
        }
        polishIndexArr.Clear();
        SetPolistAttrItemContainer();
    }

    /// <summary>
    /// Builds one row per pair where an attribute type in attList matches a type in the server's
    /// attribute ranges. itemIndex keeps the attList index, and that index is the value stored as a
    /// lock.
    /// </summary>
    void SetPolistAttrItemContainer()
    {
        HidePolishAttr(false);
        if (polishInfoResp.consumeItem != null && polishInfoResp.consumeItem.Count > polishIndexArr.Count)
        {
            SetConsumeItems(polishInfoResp.consumeItem[polishIndexArr.Count]);
        }
        UpgradeDataList.Clear();
        for (int i = 0; i < outfitData.attList.Count; i++)
        {
            for (int j = 0; j < polishInfoResp.attributeItems.Count; j++)
            {
                if (outfitData.attList[i].type != polishInfoResp.attributeItems[j].attributeType)
                { continue; }

                OutfitUpgradeData data = new OutfitUpgradeData();
                data.attrType = polishInfoResp.attributeItems[j].attributeType;
                data.curValue = outfitData.attList[i].value;
                data.color = CommonTools.GetColorByRecast(outfitData.attList[i].star);
                data.minValue = polishInfoResp.attributeItems[j].minValue;
                data.maxValue = polishInfoResp.attributeItems[j].maxValue;
                data.itemIndex = i;
                data.curStar = outfitData.attList[i].star;
                // A row is marked selected when its attList index is in polishIndexArr, so locks
                // survive a rebuild after a polish result.
                data.isSelect = false;
                for (int s = 0; s < polishIndexArr.Count; s++)
                {
                    if (polishIndexArr[s] == i)
                    {
                        data.isSelect = true;
                        break;
                    }
                }
                UpgradeDataList.Add(data);
            }
        }

        // When no attribute matched, canpolish empty placeholder rows are shown instead. For
        // example, canpolish 3 gives three empty rows and attrNum 3.
        if (UpgradeDataList.Count == 0)
        {
            for (int e = 0; e < outfitData.canpolish; e++)
            {
                OutfitUpgradeData data = new OutfitUpgradeData();
                data.isEmpty = true;
                UpgradeDataList.Add(data);
            }
        }

        SuccinitContainer.container.Clear();
        SuccinitContainer.SetContents(UpgradeDataList.ToArray());
        SuccinitContainer.container.Reposition();
        attrNum = UpgradeDataList.Count;
    }

    /// <summary>
    /// Allows another lock only while at least two rows are still unlocked, so one row always stays
    /// free. With attrNum 4, locks 0, 1 and 2 allow another lock, which gives at most 3; with
    /// attrNum 1, no lock is ever allowed.
    /// </summary>
    public bool CanSelect
    {
        get
        {
            return (polishIndexArr.Count < attrNum - 1);
        }
    }


    /// <summary>
    /// A null item hides the whole button panel. Otherwise the panel is shown, all three slots are
    /// hidden, and the cells are refilled in order; cells past the third are ignored by the switch.
    /// </summary>
    public void SetConsumeItems(TokenAndGoodsItem item)
    {
        if (item == null)
        {
            mButtonPanel.SetActive(false);
            return;
        }

        mButtonPanel.SetActive(true);
        mConsume1.gameObject.SetActive(false);
        mConsume2.gameObject.SetActive(false);
        mConsume3.gameObject.SetActive(false);

        // An empty or null cell list returns here, which leaves the button panel visible with
        // every slot hidden.
        List<ItemCell> items = CommonTools.GetItemCell(item, true);
        if (items == null || items.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < items.Count; i++)
        {
            ItemCell itemCell = items[i];
            switch (i)
            {
                case 0:
                    mConsume1.gameObject.SetActive(true);
                    // Token-type costs in the first two slots are shown as id and amount through
                    // SetTypeValue; the third slot always takes the whole item cell.
                    if (itemCell.data.type == GoodsDataType.Token)
                    {
                        mConsume1.SetTypeValue(itemCell.data.goodsId, itemCell.count);
                    }
                    else
                    {
                        mConsume1.SetItemCell(itemCell);
                    }
                    break;
                case 1:
                    mConsume2.gameObject.SetActive(true);
                    if (itemCell.data.type == GoodsDataType.Token)
                    {
                        mConsume2.SetTypeValue(itemCell.data.goodsId, itemCell.count);
                    }
                    else
                    {
                        mConsume2.SetItemCell(itemCell);
                    }
                    break;
                case 2:
                    mConsume3.gameObject.SetActive(true);
                    mConsume3.SetItemCell(itemCell);
                    break;
            }
        }
    }

    public void UpdateAfterUpgradeDataUI(object notify)
    {
        C0543_EquipmentPolishRespMessage data = notify as C0543_EquipmentPolishRespMessage;
        // On failure, the server's message is shown for 3 seconds and the current attributes and
        // locks stay unchanged.
        if (!data.success)
        {
            AlertHelper.Text(data.info, 3f);
            return;
        }

        // EquipmentData is a reference type, so this replaces the attribute list on the shared
        // item data that currentOutfit points to, not on a copy.
        outfitData.attList = data.items;

        // polishIndexArr is not cleared here, so the locks stay marked in the rebuilt rows and
        // apply to the next request.
        SetPolistAttrItemContainer();

        // The proxy on EffectObj is created once and then replayed on every successful polish,
        // until OnStop terminates it.
        if (effectProxy == null)
        {
            effectProxy = new ParticleEffectProxy(EffectObj);
        }

        effectProxy.SetAttachToPanel(true);
        effectProxy.SetScale(1);
        effectProxy.Play(23263.ToString(), false);

        // 音效
        UIFuncAudioManager.GetInstance().Play(206);

    }


    /// <summary>
    /// A null argument hides the root, shows only the single-polish button and hides the button
    /// panel. Otherwise it sets the current item again from the argument and fills its frame, icon,
    /// name, level and effect.
    /// </summary>
    public void RefreshUpgradeOutfit(OutfitProcessData processData)
    {
        if (processData == null)
        {
            mUpgradeRoot.SetActive(false);
            mBtnUpGrade.widgetGo.SetActive(true);
            mBtnUpGradeTen.widgetGo.SetActive(false);
            SetConsumeItems(null);
            return;
        }
        mUpgradeRoot.SetActive(true);

        currentOutfit = processData.itemData;
        currentOutfitSource = processData.containerType;

        CommonTools.SetQuality(upgradeOutfitFrame, currentOutfit.data.qualityType);
        upgradeOutfitIcon.IconID = currentOutfit.data.imageId;
        upgradeOutfitName.text = currentOutfit.data.name;
        CommonTools.SetGoodsLevel(upgradeOutfitLevel, currentOutfit);
        CommonTools.SetGoodsEffect(upgradeOutfitEffect, currentOutfit.data.effectId);
    }

    public void OnUpgradeTenBtnClick()
    {
        // Does nothing when there is no process data or the item allows no polishing.
        if (ProcessData == null || outfitData.canpolish == 0) { return; }

        // If the warning applies, the request is sent only from the alert's confirm callback; the
        // cancel choice passes null and sends nothing.
        if (IsAlertRecast())
        {
            AlertHelper.openAlert(
            ManualLangCommon.GetString(13203),
            ManualLangCommon.GetString(389),
            ManualLangCommon.GetString(12004),
            SendPolishTenMsg,
            ManualLangCommon.GetString(12005),
            null);
        }
        else
        {
            SendPolishTenMsg(null);
        }
    }

    void SendPolishTenMsg(object data)
    {
        SendRecastReq(true);
        PlayButtonEffect("UpgradeTen");
    }

    public void OnUpgradeBtnClick()
    {
        // Same guard and warning flow as the ten-times button, but it sends a single polish.
        if (ProcessData == null || outfitData.canpolish == 0) { return; }

        if (IsAlertRecast())
        {
            AlertHelper.openAlert(
            ManualLangCommon.GetString(13203),
            ManualLangCommon.GetString(389),
            ManualLangCommon.GetString(12004),
            SendPolishMsg,
            ManualLangCommon.GetString(12005),
            null);
        }
        else
        {
            SendPolishMsg(null);
        }
    }

    void SendPolishMsg(object data)
    {
        SendRecastReq(false);
        PlayButtonEffect("UpgradeOne");
    }

    /// <summary>
    /// Joins the locked indices with a trailing comma. For example, [0, 2] gives "0,2," and no
    /// locks give an empty string.
    /// </summary>
    private string GetLockIndexStr()
    {
        string lockIndexStr = string.Empty;
        for (int i = 0; i < polishIndexArr.Count; i++)
        {
            lockIndexStr += (polishIndexArr[i] + ",");
        }
        return lockIndexStr;
    }

    /// <summary>
    /// Returns true when any attribute with star 9 or higher is not locked. For example, stars [9,
    /// 3] with lock [0] gives false, and with no locks gives true.
    /// </summary>
    public bool IsAlertRecast()
    {
        for (int i = 0; i < outfitData.attList.Count; i++)
        {
            if (outfitData.attList[i].star >= 9)
            {
                bool tagIsLock = false;
                for (int j = 0; j < polishIndexArr.Count; j++)
                {
                    if (polishIndexArr[j] == i)
                    {
                        tagIsLock = true;
                    }
                }
                if (!tagIsLock)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// isOneKey is true only from the ten-times button. The request carries the item's container,
    /// its instance id and the current lock string.
    /// </summary>
    void SendRecastReq(bool isOneKey)
    {
        C0543_EquipmentPolishReqMessage data = new C0543_EquipmentPolishReqMessage();
        data.containerType = (int)this.currentOutfitSource;
        data.goodsInstanceId = this.currentOutfit.instanceId;
        data.manyTimes = isOneKey;//一次性出师方式
        data.lockIndexStr = GetLockIndexStr();
        Notification msg = GameServerHelper.GetInstance().GetMessage(543);
        msg.SetData(data);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

	public void EquipmentClick()
	{
        TipsUtils.OpenTips(TipsSource.RoleOutfitBag, currentOutfit);
	}

    /// <summary>
    /// Creates the render unit once and enables it on every call, then shows its texture on a
    /// UITexture found on EffectObj.
    /// </summary>
    void LoadPolishEffect()
    {
        if (txEffect == null)
        {
            txEffect = UIRenderTextureMngr.Instance().AddUnit<UIRenderEffect>("ui_eft_polish");
        }
        txEffect.Enable();
        Transform trans = EffectObj.transform;
        if (trans != null)
        {
            UITexture texture = trans.GetComponent<UITexture>();
            if (texture != null)
            {
                texture.mainTexture = txEffect.texture;
            }
        }
    }

    /// <summary>
    /// Waits 3 seconds, then frees the render unit. OnCloseComplete frees it the same way if the
    /// panel closes first.
    /// </summary>
    IEnumerator DestoryPolishEffect()
    {
        yield return  new WaitForSeconds(3);
        if (txEffect != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txEffect);
            txEffect = null;
        }
    }

	private void PlayButtonEffect(string ButtonType)
	{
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
			return new int[] { 13, 0 };
		}
	}

	public override void OnOpenBegin() { }

	/// <summary>
	/// Stops and drops all three effect proxies, then removes the inventory handler added in
	/// OnStart.
	/// </summary>
	public override void OnStop(object param = null)
	{
        if (effectProxy != null) {
            effectProxy.Terminate();
            effectProxy = null;
        }
		if (effectProxy_UpgradeOneBtn != null)
		{
			effectProxy_UpgradeOneBtn.Terminate();
			effectProxy_UpgradeOneBtn = null;
		}
		if (effectProxy_UpgradeTenBtn != null)
		{
			effectProxy_UpgradeTenBtn.Terminate();
			effectProxy_UpgradeTenBtn = null;
		}

        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

    public void OnClickConsume()
    {
        TipsUtils.OpenTips(TipsSource.NPCShop, mConsumeGoods);
    }
}

/// <summary>
/// One row of the polish list. itemIndex is the attList index used as a lock value, minValue and
/// maxValue come from the server's ranges, and isEmpty marks a placeholder row with no attribute.
/// </summary>
public class OutfitUpgradeData
{
    public int itemIndex;
    public int attrType;
    public int minValue;
    public int maxValue;
    public string color;
    public int curValue;
    public int curStar;
    public bool isSelect = false;
    public bool isEmpty = false;
}
