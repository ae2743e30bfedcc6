/*
 * Runs the gem inlay panel for one piece of equipment. OnStart takes the OutfitProcessData.
 * OnOpenComplete builds the hole items and the matching gem list, then selects a hole
 * automatically. Selecting a hole records mCurrentHoleIndex and mCurGem and switches the bottom
 * area between the gem list and the remove/upgrade panel. Picking a gem sends inlay request 546,
 * the remove button sends 547, and upgrade sends 567 or, on servers with protocol version 12 or
 * lower, first opens a local confirm panel. ShowGemInHole and RemoveGemInHole apply the results to
 * the equipment's gem list, rebuild holes and summed attributes, and pick the next hole.
 */
using Ionic.Zip;
using ProtoCommon;
using ProtoEquipment;
using ProtoGoods;
using ProtoGoodsCommon;
using Albenor.Commons.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OutfitProcessGemInlayUI : ASteinUIBase
{
private GameObject mGemInlayRoot;
    public float mAnmationTime = 0.5f;
    /// <summary>
    /// Index of the hole last selected through HandleOnInlayGemHoleSelect; -1 means none yet, and
    /// Send_EquipmentGemExciseReqMessage refuses to send while it is -1.
    /// </summary>
    public int mCurrentHoleIndex = -1;
    /// <summary>
    /// Each list holds one local position per hole for an outfit with that many holes.
    /// GetGemPosByHoleNum picks the list by hole count and RefreshGemInlayUI gives entry i to hole
    /// i, so a list's length decides how many hole items are built.
    /// </summary>
    private List<Vector3> mHolePosWithOne = new List<Vector3> { new Vector3(173.0f, 259.0f, 0.0f) };
    private List<Vector3> mHolePosWithTwo = new List<Vector3> { new Vector3(173.0f, 259.0f, 0.0f), new Vector3(28.0f, 144.0f, 0.0f) };
    private List<Vector3> mHolePosWithThree = new List<Vector3> { new Vector3(173.0f, 259.0f, 0.0f), new Vector3(28.0f, 144.0f, 0.0f), new Vector3(84.0f, 3.0f, 0.0f) };
    private List<Vector3> mHolePosWithFour = new List<Vector3> { new Vector3(173.0f, 259.0f, 0.0f), new Vector3(28.0f, 144.0f, 0.0f), new Vector3(84.0f, 3.0f, 0.0f), new Vector3(265.0f, 2.0f, 0.0f) };
    private List<Vector3> mHolePosWithFive = new List<Vector3> { new Vector3(173.0f, 261.0f, 0.0f), new Vector3(27.0f, 144.0f, 0.0f), new Vector3(84.0f, 2.0f, 0.0f), new Vector3(261.0f, 2.0f, 0.0f), new Vector3(319.0f, 144.0f, 0.0f) };
    private List<Vector3> mHolePosWithSix = new List<Vector3> { new Vector3(173.0f, 259.0f, 0.0f), new Vector3(28.0f, 144.0f, 0.0f), new Vector3(84.0f, 3.0f, 0.0f), new Vector3(265.0f, 2.0f, 0.0f), new Vector3(319.0f, 144.0f, 0.0f), new Vector3(84.0f, 3.0f, 0.0f) };
    private List<Vector3> mHolePosWithSeven = new List<Vector3> { new Vector3(173.0f, 259.0f, 0.0f), new Vector3(28.0f, 144.0f, 0.0f), new Vector3(84.0f, 3.0f, 0.0f), new Vector3(265.0f, 2.0f, 0.0f), new Vector3(319.0f, 144.0f, 0.0f), new Vector3(84.0f, 3.0f, 0.0f), new Vector3(265.0f, 2.0f, 0.0f) };
    private List<Vector3> mHolePosWithEight = new List<Vector3> { new Vector3(173.0f, 259.0f, 0.0f), new Vector3(28.0f, 144.0f, 0.0f), new Vector3(84.0f, 3.0f, 0.0f), new Vector3(265.0f, 2.0f, 0.0f), new Vector3(319.0f, 144.0f, 0.0f), new Vector3(84.0f, 3.0f, 0.0f), new Vector3(265.0f, 2.0f, 0.0f), new Vector3(324.0f, 148.0f, 0.0f) };

    /// <summary>
    /// Sent as containerType in every request; set from OutfitProcessData in OnStart and
    /// RefreshInlayOutfit, or by SetCurrentOutfit.
    /// </summary>
    private GoodsContainerType currentOutfitSource;
    /// <summary>
    /// Instance id of the gem chosen in the gem list; an empty value makes
    /// Send_EquipmentGemMosaicReqMessage do nothing. RefreshInlayOutfit and OnCloseComplete clear
    /// it, and ShowGemsScrollList uses it to restore the highlighted gem.
    /// </summary>
    public string mCurrentGemInstanceId;
    private ItemCell currentOutfit;
    /// <summary>
    /// Null both when no outfit is set and when the outfit's data is not EquipmentData, so callers
    /// that dereference it depend on OnStart having received equipment.
    /// </summary>
    public EquipmentData outfitData
    {
        get
        {
            if (currentOutfit == null) return null;

            return currentOutfit.data as EquipmentData;
        }
    }
    //镶嵌界面
    #region ContainerWidget
    private ContainerWidget Inlay_Gems_Container;
    private ContainerWidget Inlay_Equipment_HoleNum_Container;
    #endregion

    private GameObject Inlay_Bottom_GemList;
    private GameObject Inlay_Bottom_GemRemove;//镶嵌者或移除宝石特殊效果放这里
    private GameObject Inlay_Gem_Desc;//界面上的文字描述
    private GameObject upBtnEffObj;
    private GameObject removeBtnEff;
    private UIIcon Inlay_Equipment_Icon;
    private UISprite Inlay_Equipment_Frame;
    private UILabel Inlay_Equipment_Name;
    private UILabel Inlay_Equipment_Level;
    private GameObject Inlay_Equipment_Effect;
    /// <summary>
    /// Created as components in OnPostWidgetAssemble; they display the token-5 cost of inlaying the
    /// chosen gem and of removing the selected one.
    /// </summary>
    private CommonConsumeHelper mInlayConsume;
    private CommonConsumeHelper mRemoveConsume;
    private UILabel Excise_GemName;//摘除
    private UILabel Excise_GemDesc;
    private UIIcon Excise_GemIcon;
    private UISprite Excise_Gem_Frame;
    private UILabel Excise_GemLevel;

    private GameObject Excise_GemEffect;

    private OutfitProcessData ProcessData;
    private UIButton InlayButton;
    private UIButton RemoveButton;

    // 属性面板
    private GameObject mAttriPanel;
    // 属性列表
    private ContainerWidget mAttriContain;
    /// <summary>
    /// Per-attribute totals of all inlaid gems, rebuilt from scratch by RefreshGemInlayUI and
    /// merged by UpdateAttris.
    /// </summary>
    private List<AttriTypeValueItem> mAttris = new List<AttriTypeValueItem>();

    // 升级面板
    private GameObject UpgradePanel;
    private UIButton UpgradeButton;
    private UISprite UpgradeButtonSpr;
    private UILabel UpgradeCostConsume;
    private UILabel UpgradeTip;
    private UILabel UpgradeCostGoods;
    private UIIcon UpgreadeCostGoodsIcon;

    private GameObject EffectObj;
    private GameObject GemList;
    private GameObject canNotInLayDesObj;

    /// <summary>
    /// Hole item from the last selection; RefreshGemUpgradeConfirm reads its gem to price an
    /// upgrade.
    /// </summary>
    private InlayGemHoleItem mCurGem;
    /// <summary>
    /// Overwritten with the clicked gem's ItemCell in HandleOnGemSelect.
    /// </summary>
    ItemCell cell = new ItemCell();
    /// <summary>
    /// Created once on the first successful inlay and reused; OnStop terminates all three proxies.
    /// </summary>
    ParticleEffectProxy effectProxy = null;
    ParticleEffectProxy effectProxy_InlayBtn = null;
    ParticleEffectProxy effectProxy_RemoveBtn = null;

    /// <summary>
    /// Binds assembled widgets to fields by GameObject name; ManualAssembleUI and every refresh
    /// method depend on these fields, so a renamed widget leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "inlay_root":
                mGemInlayRoot = widget.widgetGo;
                break;
            case "InlayButton":
                InlayButton = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "GemList":
                GemList = widget.widgetGo;
                break;
            case "GemRemoveButton":
                RemoveButton = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "Bottom_gems_Choice":
                Inlay_Bottom_GemList = widget.widgetGo;
                break;
            case "Bottom_gems_remove":
                Inlay_Bottom_GemRemove = widget.widgetGo;
                break;
            case "Bottom_inlay_desc":
                Inlay_Gem_Desc = widget.widgetGo;
                break;
            case "InlayButtonEffectPos":
                upBtnEffObj = widget.widgetGo;
                break;

            case "InlayButtonEffectPos2":
                removeBtnEff = widget.widgetGo;
                break;

            case "cannotInlayDes":
                canNotInLayDesObj = widget.widgetGo;
                break;
            case "remove_gem_effect":
                Excise_GemEffect = widget.widgetGo;
                break;
            case "inlay_outfit_effect":
                Inlay_Equipment_Effect = widget.widgetGo;
                break;
            case "strength_toggle":

                break;
            case "inlay_gems_container":
                Inlay_Gems_Container = widget as ContainerWidget;
                break;
            case "GemHoleCantainer":
                Inlay_Equipment_HoleNum_Container = widget as ContainerWidget;
                break;
            case "inlay_outfit_icon":
                Inlay_Equipment_Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "inlay_outfit_frame":
                Inlay_Equipment_Frame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "remove_gem_icon":
                Excise_GemIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "remove_gem_frame":
                Excise_Gem_Frame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "remove_gem_name":
                Excise_GemName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "remove_gem_attrname":
                Excise_GemDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "inlay_outfit_name":
                Inlay_Equipment_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "remove_gem_level":
                Excise_GemLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "inlay_outfit_level":
                Inlay_Equipment_Level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AttriPanel":
                mAttriPanel = widget.widgetGo;
                break;
            case "AttriContain":
                mAttriContain = widget as ContainerWidget;
                break;
            case "UpgradeConfirm":
                UpgradePanel = widget.widgetGo;
                // The upgrade confirm panel starts hidden and only RefreshGemUpgradeConfirm shows
                // it.
                UpgradePanel.SetActive(false);
                break;
            case "UpgradeButton":
                UpgradeButton = widget.widgetGo.GetComponent<UIButton>();
                UpgradeButtonSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "CostNumLabel":
                UpgradeCostConsume = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CostGoods":
                UpgradeCostGoods = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TopLabel":
                UpgradeTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CostGoodsIcon":
                UpgreadeCostGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "InlayConsume":
                // The helpers are added at runtime rather than found, so each assembly of this
                // widget attaches a new CommonConsumeHelper.
                mInlayConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mInlayConsume.Init(false, true);
                break;
            case "RemoveConsume":
                mRemoveConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mRemoveConsume.Init(false, true);
                break;
        }
    }
    /// <summary>
    /// Registers the inlay button with the player guide manager so that the guide step triggers
    /// GemMosaicBtnClick.
    /// </summary>
    public void NewGuideEvent()
    {
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(this.InlayButton.gameObject, GemMosaicBtnClick, 2041, 5);
    }

    /// <summary>
    /// Must run after OnPostWidgetAssemble has filled the container fields. It sets the prefabs for
    /// holes, gems and attribute rows and hooks the hole and gem click handlers that drive the rest
    /// of the panel.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        InlayGemHoleItem holeitem = SteinGeneralUtils.EnsureComponent<InlayGemHoleItem>(Module.LoadGameObject("outfit_inlay_gemhole_item"));
        Inlay_Equipment_HoleNum_Container.SetPrefab(holeitem);
        Inlay_Equipment_HoleNum_Container.container.OnItemEvent += HandleOnInlayGemHoleSelect;

        Inlay_Gems_Container.container.OnItemEvent += HandleOnGemSelect;
        InlayGemsItem gem = SteinGeneralUtils.EnsureComponent<InlayGemsItem>(Module.LoadGameObject("outfit_inlay_gems_item"));
        Inlay_Gems_Container.SetPrefab(gem);

        // 属性列表
        InlayGemAttriItem ins = SteinGeneralUtils.EnsureComponent<InlayGemAttriItem>(Module.LoadGameObject("outfit_inlay_attri_item"));
        mAttriContain.SetPrefab(ins);
    }

    /// <summary>
    /// A null param clears the outfit and returns before the goods/token subscription, so
    /// OnOpenComplete then shows the empty state.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            ProcessData = null;
            currentOutfit = null;
            return;
        }
        else
        {
            ProcessData = param as OutfitProcessData;
            currentOutfit = ProcessData.itemData;
            currentOutfitSource = ProcessData.containerType;
        }
        // Paired with the unsubscribe in OnStop; each non-null OnStart adds one handler, so gem
        // list refreshes follow inventory and currency changes.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }
    /// <summary>
    /// RefreshInlayOutfit must run first because FirstClickHole walks the hole container it fills.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        //刷新点击页面
        RefreshInlayOutfit(ProcessData);

        if (ProcessData != null)
        {
            FirstClickHole();
            // Re-enables both buttons in case a click disabled them before the panel was reopened.
            ActiviteBtn();
        }
    }
    /// <summary>
    /// Only acts when the gem list has items and the remove panel is hidden; switching the objects
    /// off and on again re-runs their Unity enable handlers.
    /// </summary>
    private void ActiviteGemContain()
    {
        if (Inlay_Gems_Container.container.Count > 0)
        {
            if (!Inlay_Bottom_GemRemove.activeSelf)
            {
                NGUITools.SetActive(Inlay_Gems_Container.widgetGo, false);
                NGUITools.SetActive(Inlay_Gems_Container.widgetGo, true);
                NGUITools.SetActive(Inlay_Bottom_GemList, false);
                NGUITools.SetActive(Inlay_Bottom_GemList, true);
            }
        }
    }
    /// <summary>
    /// Chooses which hole to select and clicks it, which routes through HandleOnInlayGemHoleSelect.
    /// The order of preference is the hole whose index equals holeindex, then with -1 the first
    /// empty unlocked hole, then the first filled unlocked hole whose gem can be upgraded now, and
    /// finally hole 0.
    /// </summary>
    public void FirstClickHole(int holeindex = -1)
    {
        bool isgot = false;
        // With no hole items there is nothing to click, and the final fallback would fail on
        // GetItem(0).
        if (Inlay_Equipment_HoleNum_Container.container.Count <= 0) return;
        for (int i = 0; i < Inlay_Equipment_HoleNum_Container.container.Count; i++)
        {
            var hole = Inlay_Equipment_HoleNum_Container.container.GetItem(i) as InlayGemHoleItem;
            // The index match wins as soon as it is reached; with -1 no index matches and only the
            // empty-hole test can pick a hole.
            if (hole.mGem.mIndex == holeindex)
            {

                isgot = true;
                hole.GemHoleItemClick();
                return;

            }
            else if (holeindex == -1 && hole.mGem.mIcon == 0 && outfitData.curStrengthLevel >= hole.mGem.mLockLevel)
            {
                isgot = true;
                hole.GemHoleItemClick();

                return;
            }
        }
        // Runs only when the first pass found nothing, looking for a filled hole whose gem has a
        // mix formula.
        for (int i = 0; i < Inlay_Equipment_HoleNum_Container.container.Count; i++)
        {
            var hole = Inlay_Equipment_HoleNum_Container.container.GetItem(i) as InlayGemHoleItem;
            if (hole.mGem.mIcon != 0 && outfitData.curStrengthLevel >= hole.mGem.mLockLevel)
            {
                var mixitem = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(hole.mGem.mGoodsID);
                if (mixitem == null) continue;
                var num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(hole.mGem.mGoodsID);
                // The -1 counts the gem already in the hole toward srcNum, as
                // RefreshGemUpgradeConfirm does with num++. For example, srcNum 3 with 2 owned
                // gives 2 <= 2, so the hole is selectable if token 5 covers the fee.
                var canselect = mixitem.srcNum - 1 <= num &&
                    mixitem.fee <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(5);
                if (canselect)
                {
                    hole.GemHoleItemClick();
                    return;
                }
            }

        }
        // Any earlier match has already returned, so reaching this line means no rule matched and
        // hole 0 is clicked.
        if (!isgot)
            (Inlay_Equipment_HoleNum_Container.container.GetItem(0) as InlayGemHoleItem).GemHoleItemClick();
    }
    private static Dictionary<string, int> bau;

    /// <summary>
    /// Render-texture effect made by LoadPolishEffect; released here on close or when replaced.
    /// </summary>
    UIRenderEffect txEffect;

    /// <summary>
    /// Releases the render-texture unit and forgets the chosen gem, so the next open does not
    /// restore a stale selection.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        if (txEffect != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txEffect);
            txEffect = null;
        }

        mCurrentGemInstanceId = string.Empty;
    }

    //刷新服饰镶嵌界面
    public void RefreshInlayOutfit(OutfitProcessData t_ProcessData)
    {
        // Clearing the chosen gem makes ShowGemsScrollList highlight the first listed gem instead
        // of a previous one.
        mCurrentGemInstanceId = string.Empty;
        // Without process data the inlay root is hidden and the bottom area is reset to the gem
        // list.
        if (t_ProcessData == null)
        {
            mGemInlayRoot.SetActive(false);
            Inlay_Gem_Desc.SetActive(false);
            Inlay_Bottom_GemList.SetActive(true);
            Inlay_Bottom_GemRemove.SetActive(false);

            return;
        }
        else
        {
            mGemInlayRoot.SetActive(true);
            // Overwrites anything SetCurrentOutfit set.
            currentOutfit = t_ProcessData.itemData;
            currentOutfitSource = t_ProcessData.containerType;
            Inlay_Equipment_Icon.IconID = outfitData.imageId;
            CommonTools.SetQuality(Inlay_Equipment_Frame, outfitData.qualityType);
            Inlay_Equipment_Name.text = CommonTools.GetColorByQuality(outfitData.qualityType) + outfitData.name;
            // The level label is always hidden on this panel, whatever the outfit's level.
            NGUITools.SetActive(Inlay_Equipment_Level.gameObject, false);
            CommonTools.SetGoodsEffect(Inlay_Equipment_Effect, outfitData.effectId);

            // Holes are rebuilt before the gem list because ShowGemsScrollList also hides the
            // panels when the outfit has no holes.
            RefreshGemInlayUI();

            ShowGemsScrollList();
            return;
        }

    }
    /// <summary>
    /// Rebuilds every hole item from outfitData and recomputes the summed attribute panel. It is
    /// called again after each inlay or removal, so hole items are replaced and any earlier
    /// selection highlight is lost until a hole is clicked.
    /// </summary>
    private void RefreshGemInlayUI()
    {
        //刷新镶嵌界面UI
        Inlay_Gem_Desc.GetComponent<UILabel>().text = "[ffe451]" + ManualLangCommon.GetString(230004) + CommonTools.GetGemNamebyType(outfitData.gemType);
        // A hole count outside 1 to 8 yields an empty list, so no holes are built.
        List<Vector3> tPos = GetGemPosByHoleNum(outfitData.gemHoleNum);
        List<InlayGemHoleInfo> tHoleList = new List<InlayGemHoleInfo>();
        mAttris.Clear();
        for (int i = 0; i < tPos.Count; i++)
        {
            InlayGemHoleInfo tHoleInfo = new InlayGemHoleInfo();
            tHoleInfo.mIndex = i;
            tHoleInfo.mPos = tPos[i];
            tHoleInfo.mType = outfitData.gemType;
            // Lock levels are given from the last hole backwards. With 4 holes and a lock list of
            // 2, hole 3 gets lockList[0] and hole 2 gets lockList[1]; holes 0 and 1 keep
            // InlayGemHoleInfo's default mLockLevel.
            if (OutfitDataManager.GetInstance().gemLockList.Count > 0 && tPos.Count - i <= OutfitDataManager.GetInstance().gemLockList.Count)
            {
                int index = tPos.Count - i - 1;
                if (index >= 0)
                    tHoleInfo.mLockLevel = OutfitDataManager.GetInstance().gemLockList[index];
            }
            //如果有宝石
            if (outfitData.gemList.Count > 0 && outfitData.gemList.Find(o => o.holeIndex == i) != null)
            {
                GoodsEquipmentGemItem tGosGem = new GoodsEquipmentGemItem();
                tGosGem = outfitData.gemList.Find(o => o.holeIndex == i);
                tHoleInfo.mIcon = tGosGem.imageId;
                tHoleInfo.mLevel = tGosGem.level;
                tHoleInfo.mName = tGosGem.name;
                tHoleInfo.mAttris = tGosGem.items;
                tHoleInfo.mQuality = tGosGem.qualityType;
                tHoleInfo.mEffectID = tGosGem.effectId;
                tHoleInfo.mGoodsID = tGosGem.goodsId;
                // Each filled hole's attributes are folded into mAttris, which was cleared above
                // so the totals cover only the current gems.
                UpdateAttris(tGosGem.items);
            }
            tHoleList.Add(tHoleInfo);
        }
        // Replacing the contents recreates hole items, which is why callers reselect a hole
        // afterwards.
        Inlay_Equipment_HoleNum_Container.SetContents(tHoleList.ToArray());
        //刷新属性
        if (mAttris.Count <= 0)
        {
            mAttriPanel.SetActive(false);
        }
        else
        {
            mAttriPanel.SetActive(true);
            mAttriContain.SetContents(mAttris.ToArray());
            // Up to two attributes are shown in one column; three or more use two per line.
            mAttriContain.container.mGrid.maxPerLine = mAttris.Count <= 2 ? 1 : 2;
            mAttriContain.container.Reposition();
        }
    }
    //更新当前镶嵌的属性
    private void UpdateAttris(List<AttriTypeValueItem> items)
    {
        // Merges attributes by type and adds values, copying into new AttriTypeValueItem objects
        // so the gems' own lists are never changed. For example, totals {atk 10} plus a gem with
        // {atk 5, def 3} become {atk 15, def 3}. When mAttris is empty, all items are copied
        // without merging.
        if (mAttris.Count <= 0)
        {
            for (int i = 0; i < items.Count; i++)
            {
                AttriTypeValueItem attri = new AttriTypeValueItem();
                attri.attriType = items[i].attriType;
                attri.attriValue = items[i].attriValue;
                mAttris.Add(attri);
            }
        }
        else
        {
            for (int i = 0; i < items.Count; i++)
            {
                bool flag = true;
                for (int j = 0; j < mAttris.Count; j++)
                {
                    if (items[i].attriType == mAttris[j].attriType)
                    {
                        mAttris[j].attriValue += items[i].attriValue;
                        flag = false;
                        break;
                    }
                }
                if (flag)
                {
                    AttriTypeValueItem attri = new AttriTypeValueItem();
                    attri.attriType = items[i].attriType;
                    attri.attriValue = items[i].attriValue;
                    mAttris.Add(attri);
                }
            }
        }
    }
    /// <summary>
    /// Handles the inlay response: records the gem on the equipment, rebuilds the holes, plays the
    /// success effect on the filled hole, then moves the selection to the next empty unlocked hole
    /// or, if there is none, shows the remove panel for the new gem.
    /// </summary>
    public void ShowGemInHole(object param)
    {
        var t_data = param as C0546_EquipmentGemMosaicRespMessage;
        // A response is dropped only when it names another outfit instance and its positionType is
        // not 12; a response with positionType 12 is applied to the current outfit even when the
        // ids differ.
        if (!t_data.goodsInstanceId.Equals(currentOutfit.instanceId) && t_data.positionType != 12) return;

        GoodsEquipmentGemItem tGemItem = t_data.gemItem;
        // The data must change before RefreshGemInlayUI, which reads outfitData.gemList to fill
        // the holes.
        outfitData.AddGemToGemList(tGemItem);
        //刷新UI
        RefreshGemInlayUI();
        for (int i = 0; i < Inlay_Equipment_HoleNum_Container.container.Count; i++)
        {
            InlayGemHoleItem holeItem = Inlay_Equipment_HoleNum_Container.container.GetItem(i) as InlayGemHoleItem;
            // The effect anchor is reparented to the hole that received the gem and reset to zero
            // offset and unit scale, so the particles play centred on it.
            if (holeItem.mGem.mIndex == tGemItem.holeIndex)
            {
                // The anchor GameObject is created once and then moved between holes.
                if (null == EffectObj)
                {
                    EffectObj = new GameObject();
                    EffectObj.name = "Inlay_Effect";
                }
                EffectObj.transform.parent = Inlay_Equipment_HoleNum_Container.container.GetItem(i).transform;
                EffectObj.transform.localPosition = new Vector3(0, 0, 0);
                EffectObj.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        if (effectProxy == null)
            effectProxy = new ParticleEffectProxy(EffectObj);
        effectProxy.SetAttachToPanel(true);
        // The effect id and the sound id 205 are resource ids passed through unchanged.
        effectProxy.Play(23474.ToString());
        effectProxy.SetScale(1f);
        UIFuncAudioManager.GetInstance().Play(205);

        //尝试用下一个孔位选中
        for (int i = 0; i < Inlay_Equipment_HoleNum_Container.container.Count; i++)
        {
            var hole = Inlay_Equipment_HoleNum_Container.container.GetItem(i) as InlayGemHoleItem;
            // Returning here skips the remove panel, so after an inlay the player stays in inlay
            // mode while empty unlocked holes remain.
            if (hole.mGem.mIcon == 0 && outfitData.curStrengthLevel >= hole.mGem.mLockLevel)
            {
                hole.GemHoleItemClick();
                return;
            }
        }

        // When every hole is filled, a hole item is assembled only to carry the new gem's data
        // into ShowGemRemoveState. Its mIndex is not set, so mCurrentHoleIndex keeps the last
        // selected hole.
        if (tGemItem.items != null)
        {
            InlayGemHoleItem t_hole = new InlayGemHoleItem();
            t_hole.mGem = new InlayGemHoleInfo();
            t_hole.mGem.mType = outfitData.gemType;
            t_hole.mGem.mIcon = tGemItem.imageId;
            t_hole.mGem.mName = tGemItem.name;
            t_hole.mGem.mQuality = tGemItem.qualityType;
            t_hole.mGem.mLevel = tGemItem.level;
            t_hole.mGem.mGoodsID = tGemItem.goodsId;
            ShowGemRemoveState(t_hole);
            ShowGemsScrollList();
        }
        return;
    }
    /// <summary>
    /// Called with the boxed int index of the emptied hole; the unboxing cast throws if param is
    /// any other type.
    /// </summary>
    public void RemoveGemInHole(object param)
    {
        //删除宝石
        int holeIndex = (int)param;
        // The hole data is cleared before the rebuild so the emptied hole shows as empty and its
        // attributes leave the totals.
        outfitData.DeleteGemFromList(holeIndex);
        //刷新界面
        RefreshGemInlayUI();

        ShowGemsScrollList();
        // Passing the index makes the first pass of FirstClickHole reselect the same, now empty,
        // hole.
        FirstClickHole(holeIndex);
    }
    /// <summary>
    /// Selects the first empty hole the outfit's strength level has unlocked; if every hole is
    /// filled or locked, nothing is selected.
    /// </summary>
    public void RefreshGemConsume(List<GemConsumeItem> list)
    {
        for (int i = 0; i < Inlay_Equipment_HoleNum_Container.container.Count; i++)
        {
            var hole = Inlay_Equipment_HoleNum_Container.container.GetItem(i) as InlayGemHoleItem;
            if (hole.mGem.mIcon == 0 && outfitData.curStrengthLevel >= hole.mGem.mLockLevel)
            {
                hole.GemHoleItemClick();
                break;
            }
        }
    }
    //镶嵌按钮点击
    public void GemMosaicBtnClick()
    {
        if (ProcessData == null) return;
        // The request is skipped while no gem is chosen, but the buttons are still disabled for a
        // second below.
        Send_EquipmentGemMosaicReqMessage();
        PlayButtonEffect("InlayBtn");
        UIFuncAudioManager.GetInstance().Play(202);
        SetBtnState(false);
    }
    //摘除按钮点击
    public void GemExciseBtnClick()
    {
        // No ProcessData check here; the request needs a selected hole and reads currentOutfit.
        Send_EquipmentGemExciseReqMessage();
        PlayButtonEffect("RemoveBtn");
        UIFuncAudioManager.GetInstance().Play(202);
        SetBtnState(false);
    }
    /// <summary>
    /// Target of the delayed Invoke in SetBtnState; the method name string must match it.
    /// </summary>
    public void ActiviteBtn()
    {
        SetBtnState(true);
    }
    /// <summary>
    /// Disabling also schedules ActiviteBtn after one second, so the buttons come back on their
    /// own. Repeated clicks schedule further calls, and enabling does not cancel them.
    /// </summary>
    public void SetBtnState(bool isEnabled)
    {
        if (!isEnabled)
        {
            Invoke("ActiviteBtn", 1f);
        }

        InlayButton.enabled = isEnabled;
        // Expects a child named "Background" with a UISprite under each button; it is greyed while
        // disabled.
        ColorUtils.GraySprite(InlayButton.transform.Find("Background").GetComponent<UISprite>(), !isEnabled);
        RemoveButton.enabled = isEnabled;
        ColorUtils.GraySprite(RemoveButton.transform.Find("Background").GetComponent<UISprite>(), !isEnabled);
    }

    /// <summary>
    /// Old servers get a local price preview first, and only OnClickConfirmUpgrade sends the
    /// request. Newer servers receive an unconfirmed request straight away.
    /// </summary>
    public void OnClickUpgrade()
    {
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion <= 12)
        {
            RefreshGemUpgradeConfirm();
        }
        else
        {
            C0567_EquipmentGemUpgradeReqMessage message = new C0567_EquipmentGemUpgradeReqMessage();
            message.goodsInstanceId = currentOutfit.instanceId;
            message.containerType = (int)currentOutfitSource;
            message.holeIndex = mCurrentHoleIndex;
            message.positionType = currentOutfit.data.secondType;
            // OnClickConfirmUpgrade sends the same request with confirmed set.
            message.confirmed = false;

            Notification upNotify = GameServerHelper.GetInstance().GetMessage(567);
            upNotify.SetData(message);
            GameServerHelper.GetInstance().SendMessage(upNotify);
        }
    }

    /// <summary>
    /// Prices upgrading the gem in mCurGem using its mix formula, topping up with gems that other
    /// formulas could compose when the player is short. It shows the result in the confirm panel,
    /// with shortages in red.
    /// </summary>
    public void RefreshGemUpgradeConfirm()
    {
        InlayGemHoleItem process = mCurGem;
        var mixitem = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(process.mGem.mGoodsID);
        // Gems without a mix formula cannot be upgraded, and the panel stays hidden.
        if (mixitem == null) return;

        UpgradePanel.SetActive(true);
        UpgreadeCostGoodsIcon.IconID = process.mGem.mIcon;
        UpgradeTip.text = CommonTools.General_Black +
            string.Format(ManualLangCommon.GetString(718),
            CommonTools.GetColorByQuality(process.mGem.mQuality) + process.mGem.mName + "[-]",
            CommonTools.GetColorByQuality(mixitem.targetInfo.commonItem.qualityType) + mixitem.targetInfo.commonItem.name + "[-]");

        var num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(process.mGem.mGoodsID);
        // Counts the gem sitting in the hole as well as those in the bag.
        num++;
        var fee = mixitem.fee;
        if (num >= mixitem.srcNum)
        {
            UpgradeCostGoods.text = CommonTools.GetColorByQuality(process.mGem.mQuality) + process.mGem.mName +
                " [2A3439]x" + mixitem.srcNum + "(" + ManualLangCommon.GetString(17100) + num + ")";
        }
        else
        {
            // List of formulas that produce this gem, used to see whether composing extra copies
            // could cover the shortfall.
            var list = OutfitDataManager.GetInstance().GetFormulaListByProductID(process.mGem.mGoodsID);
            if (list == null || list.Count <= 0)
                UpgradeCostGoods.text = CommonTools.GetColorByQuality(process.mGem.mQuality) + process.mGem.mName
                    + " [2A3439]x" + mixitem.srcNum + "[-]" + "[ff0000](" + ManualLangCommon.GetString(17100) + num + ")";
            else
            {
                // Shortfall in copies. For example, srcNum 4 with 1 owned gives num 2 and a
                // shortfall of 2.
                var srcNum = mixitem.srcNum - num;
                MixConsume comp_mixitem = OutfitDataManager.GetInstance().GetComposeConsumeByFormula(list, srcNum);
                if (comp_mixitem == null)
                    UpgradeCostGoods.text = CommonTools.GetColorByQuality(process.mGem.mQuality) + process.mGem.mName
                        + " [2A3439]x" + mixitem.srcNum + "[-]" + "[ff0000](" + ManualLangCommon.GetString(17100) + num + ")";
                else
                {
                    // If composing yields at least the shortfall, for example 3 against 2, the
                    // count shows 3 + 2 = 5 and the fee adds the composition fee to the upgrade
                    // fee. Otherwise the count is shown in red and the fee stays the upgrade fee
                    // alone.
                    if (comp_mixitem.mTotalNum >= srcNum)
                    {
                        UpgradeCostGoods.text = CommonTools.GetColorByQuality(process.mGem.mQuality) + process.mGem.mName
                            + " [2A3439]x" + mixitem.srcNum + "(" + ManualLangCommon.GetString(17100) + (comp_mixitem.mTotalNum + num) + ")";
                        fee = comp_mixitem.mMixFee + mixitem.fee;
                    }
                    else
                        UpgradeCostGoods.text = CommonTools.GetColorByQuality(process.mGem.mQuality) + process.mGem.mName
                            + " [2A3439]x" + mixitem.srcNum + "[-]" + "[ff0000](" + ManualLangCommon.GetString(17100) + (comp_mixitem.mTotalNum + num) + ")";
                }
            }
        }
        // The fee is shown in red when token attribute 5 is below it.
        UpgradeCostConsume.text = (RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(5) >= fee ?
            CommonTools.General_Black : CommonTools.Red) + fee;
    }
    /// <summary>
    /// Sends the same upgrade request as OnClickUpgrade with confirmed set, for the hole in
    /// mCurrentHoleIndex, then closes the panel without waiting for a reply.
    /// </summary>
    public void OnClickConfirmUpgrade()
    {
        C0567_EquipmentGemUpgradeReqMessage message = new C0567_EquipmentGemUpgradeReqMessage();
        message.goodsInstanceId = currentOutfit.instanceId;
        message.containerType = (int)currentOutfitSource;
        message.holeIndex = mCurrentHoleIndex;
        message.positionType = currentOutfit.data.secondType;
        message.confirmed = true;

        Notification upNotify = GameServerHelper.GetInstance().GetMessage(567);
        upNotify.SetData(message);
        GameServerHelper.GetInstance().SendMessage(upNotify);
        UpgradePanel.SetActive(false);
    }
    /// <summary>
    /// Only hides the panel; nothing is sent.
    /// </summary>
    public void OnClickCloseUpgrade()
    {
        UpgradePanel.SetActive(false);
    }

    /// <summary>
    /// Click handler for hole items. It stores the hole for later requests, moves the highlight to
    /// it, and with eventOp 0 shows the remove/upgrade panel; any other eventOp shows the gem list
    /// for inlaying.
    /// </summary>
    private void HandleOnInlayGemHoleSelect(int eventOp, ASUIItemBase item)
    {
        var holeitem = item as InlayGemHoleItem;
        // Both fields must be set before any request, since the inlay, remove and upgrade messages
        // read them.
        mCurGem = holeitem;
        //保存点击孔位数据
        mCurrentHoleIndex = holeitem.mGem.mIndex;

        //显示选中的孔位
        for (int i = 0; i < Inlay_Equipment_HoleNum_Container.container.Count; i++)
        {
            var hole = Inlay_Equipment_HoleNum_Container.container.GetItem(i) as InlayGemHoleItem;
            // Highlight is matched by hole index, so exactly the clicked hole shows as selected.
            if (hole.mGem.mIndex != mCurrentHoleIndex)
            {
                hole.ShowSelectItem(false);
                continue;
            }
            else
            {
                hole.ShowSelectItem(true);
            }
        }

        if (eventOp == 0)
        {
            ShowGemRemoveState(holeitem);
        }
        else
        {
            Inlay_Bottom_GemRemove.SetActive(false);
            Inlay_Bottom_GemList.SetActive(true);
            ShowGemsScrollList();
        }
    }
    /// <summary>
    /// Switches the bottom area to the remove panel, sets the removal cost from the consume table
    /// entry for the gem's level, and enables the upgrade button only when the gem has a mix
    /// formula.
    /// </summary>
    private void ShowGemRemoveState(InlayGemHoleItem Holeitem)
    {

        Inlay_Bottom_GemRemove.SetActive(true);
        Inlay_Bottom_GemList.SetActive(false);
        // Looks up the entry whose mGemLevel equals the gem's level; the code dereferences it
        // without a null check.
        var consumeitem = OutfitDataManager.GetInstance().GetGemConsumeList().Find(o => o.mGemLevel == Holeitem.mGem.mLevel);
        int exciseConsume = consumeitem.mGemexciseConsume;

        ShowGemExciseInfo(Holeitem, exciseConsume);
        var mixitem = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(Holeitem.mGem.mGoodsID);
        ColorUtils.GraySprite(UpgradeButtonSpr, mixitem == null);
        UpgradeButton.isEnabled = !(mixitem == null);
    }
    //向服务端发送宝石镶嵌消息
    private void Send_EquipmentGemMosaicReqMessage()
    {
        // Nothing is sent until a gem has been chosen in the list.
        if (string.IsNullOrEmpty(mCurrentGemInstanceId)) return;

        C0546_EquipmentGemMosaicReqMessage message = new C0546_EquipmentGemMosaicReqMessage();
        message.goodsInstanceId = currentOutfit.instanceId;
        message.gemGoodsInstanceId = mCurrentGemInstanceId;
        message.containerType = (int)currentOutfitSource;
        // The hole comes from the last hole selection, not from the gem.
        message.holeIndex = mCurrentHoleIndex;
        message.positionType = currentOutfit.data.secondType;

        Notification upNotify = GameServerHelper.GetInstance().GetMessage(546);
        upNotify.SetData(message);
        GameServerHelper.GetInstance().SendMessage(upNotify);
    }
    //向服务端发送宝石摘除消息
    private void Send_EquipmentGemExciseReqMessage()
    {
        // Sends nothing while no hole has been selected.
        if (mCurrentHoleIndex != -1)
        {
            C0547_EquipmentGemExciseReqMessage message = new C0547_EquipmentGemExciseReqMessage();
            message.holeIndex = mCurrentHoleIndex;
            message.goodsInstanceId = currentOutfit.instanceId;
            message.containerType = (int)currentOutfitSource;
            message.positionType = currentOutfit.data.secondType;

            Notification upNotify = GameServerHelper.GetInstance().GetMessage(547);
            upNotify.SetData(message);
            GameServerHelper.GetInstance().SendMessage(upNotify);
        }
    }
    private void PlayButtonEffect(string ButtonType)
    {

    }

    //宝石列表点击事件
    private void HandleOnGemSelect(int eventOp, ASUIItemBase item)
    {
        // Only eventOp 0 acts. Choosing a gem updates the inlay cost display and sends the inlay
        // request at once, so a click in the list inlays immediately.
        if (eventOp == 0)
        {
            cell = item.GetData() as ItemCell;
            var consumeitem = OutfitDataManager.GetInstance().GetGemConsumeList().Find(o => o.mGemLevel == cell.data.level);
            if (consumeitem != null)
                mInlayConsume.SetTypeValue(5, consumeitem.mGemmosaicConsume);

            // Also kept so ShowGemsScrollList can re-highlight this gem after the list is rebuilt.
            mCurrentGemInstanceId = cell.instanceId;
            Send_EquipmentGemMosaicReqMessage();
        }
    }
    //宝石摘除界面显示
    private void ShowGemExciseInfo(InlayGemHoleItem t_item, int exciseConsume)
    {
        // Shows the removal cost as token type 5.
        mRemoveConsume.SetTypeValue(5, exciseConsume);
    }

    //显示宝石列表
    private void ShowGemsScrollList()
    {
        // Scroll position goes back to the start each time the list is rebuilt.
        Inlay_Gems_Container.container.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
        // An outfit with no holes hides the list, the remove panel and the description, and shows
        // only the cannot-inlay text.
        if (outfitData == null || outfitData.gemHoleNum <= 0)
        {
            canNotInLayDesObj.SetActive(true);
            GemList.SetActive(false);
            Inlay_Bottom_GemList.SetActive(false);
            Inlay_Gem_Desc.SetActive(false);
            Inlay_Bottom_GemRemove.SetActive(false);
            return;
        }
        InlayButton.gameObject.SetActive(true);
        canNotInLayDesObj.SetActive(false);
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        List<ItemCell> itemList = player.itemManager.GetItemListByGoodsType(GoodsDataType.Gem);
        // Only gems whose secondType equals the outfit's gemType are offered.
        List<ItemCell> gemlist = itemList.FindAll(o => o.data.secondType == outfitData.gemType);
        if (gemlist.Count <= 0)
        {
            GemList.SetActive(true);
            // With no matching gems the list holds just the trailing gem-type entry.
            Inlay_Gems_Container.container.Clear();
            //没有宝石
            Inlay_Gems_Container.container.AddItem(outfitData.gemType);
            Inlay_Gems_Container.container.Reposition();
            NGUITools.SetActive(Inlay_Gem_Desc, false);
        }
        else
        {
            GemList.SetActive(true);
            NGUITools.SetActive(Inlay_Gem_Desc, false);
            // Sorted by descending level before display, so the first item is the highest-level
            // gem.
            gemlist.Sort(CompareGemLevel);
            Inlay_Gems_Container.SetContents(gemlist.ToArray());
            // An extra entry carrying the gem type is appended after the gems; its mCell is
            // checked for null below.
            Inlay_Gems_Container.container.AddItem(outfitData.gemType);
            Inlay_Gems_Container.container.Reposition();

            //显示点击宝石
            bool find = false;
            // Restores the highlight for the gem chosen before the rebuild, matched by instance
            // id.
            for (int i = 0; i < Inlay_Gems_Container.container.Count; i++)
            {
                var gem = Inlay_Gems_Container.container.GetItem(i) as InlayGemsItem;
                ItemCell t_cell = gem.mCell;
                if (t_cell != null)
                {
                    if (mCurrentGemInstanceId == t_cell.instanceId)
                    {
                        find = true;
                        mCurrentGemInstanceId = t_cell.instanceId;
                        gem.mBtnInGem.GetComponent<UIToggle>().Set(true);
                        break;
                    }
                }
            }

            // Otherwise the first item is selected when it holds a gem, setting
            // mCurrentGemInstanceId without sending a request.
            if (!find)
            {
                var gem = Inlay_Gems_Container.container.GetItem(0) as InlayGemsItem;
                if (gem.mCell != null)
                {
                    mCurrentGemInstanceId = gem.mCell.instanceId;
                    gem.mBtnInGem.GetComponent<UIToggle>().Set(true);
                }
            }
        }

    }
    /// <summary>
    /// Sorts by descending level: levels 3, 5, 1 come out as 5, 3, 1.
    /// </summary>
    public int CompareGemLevel(ItemCell a, ItemCell b)
    {
        if (a.data.level > b.data.level) return -1;
        else if (a.data.level < b.data.level) return 1;
        else return 0;
    }
    /// <summary>
    /// Sets the outfit without refreshing the UI; RefreshInlayOutfit later replaces both values
    /// from its process data.
    /// </summary>
    public void SetCurrentOutfit(GoodsContainerType t_currentOutfitSource, ItemCell t_currentOutfit)
    {
        currentOutfitSource = t_currentOutfitSource;
        currentOutfit = t_currentOutfit;
    }
    /// <summary>
    /// Returns the stored field list itself, not a copy, so callers must not change it.
    /// </summary>
    private List<Vector3> GetGemPosByHoleNum(int holenum)
    {
        List<Vector3> pos = new List<Vector3>();
        // Counts without a case fall through to the empty list made above.
        switch (holenum)
        {
            case 1:
                pos = mHolePosWithOne;
                break;
            case 2:
                pos = mHolePosWithTwo;
                break;
            case 3:
                pos = mHolePosWithThree;
                break;
            case 4:
                pos = mHolePosWithFour;
                break;
            case 5:
                pos = mHolePosWithFive;
                break;
            case 6:
                pos = mHolePosWithSix;
                break;
            case 7:
                pos = mHolePosWithSeven;
                break;
            case 8:
                pos = mHolePosWithEight;
                break;
        }
        return pos;
    }
    /// <summary>
    /// Opens the god weapon main UI for the current god weapon when the outfit holds god weapon
    /// data; any other outfit opens the item tips view.
    /// </summary>
    public void EquipmentClick()
    {
        if (currentOutfit.data is GodWeaponEquipmentData)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.UI_MAIN, new GodWeaponData[] { GodWeaponManager.GetInstance().CurrentGodWeapon });
        }
        else
        {
            ItemCell item = currentOutfit;
            TipsUtils.OpenTips(TipsSource.RoleOutfitBag, item);
        }
    }

    //加载镶嵌特效
    void LoadPolishEffect()
    {
        // Only one render effect unit is kept; any earlier one is removed first.
        if (txEffect != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txEffect);
            txEffect = null;
        }
        // Adds a render-texture unit named "ui_eft_inlaysucc" and enables it so its texture can be
        // shown.
        txEffect = UIRenderTextureMngr.Instance().AddUnit<UIRenderEffect>("ui_eft_inlaysucc");
        txEffect.Enable();
        // The effect appears only if EffectObj carries a UITexture to receive the render texture.
        Transform tran = EffectObj.transform;
        if (tran != null)
        {
            UITexture textureObj = tran.GetComponent<UITexture>();
            if (textureObj != null)
            {
                textureObj.mainTexture = txEffect.texture;
            }
        }
        // Schedules removal of this specific unit after 3 seconds.
        StartCoroutine(DestoryPolishEffect(txEffect));
    }

    //清除镶嵌特效
    IEnumerator DestoryPolishEffect(UIRenderEffect txEffect)
    {
        // Waits 3 seconds of scaled game time before releasing the unit.
        yield return new WaitForSeconds(3);
        if (txEffect != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txEffect);
            // This assignment clears only the parameter, which hides the field of the same name,
            // so the field keeps its reference.
            txEffect = null;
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
    /// <summary>
    /// Builds a new array on each read, naming the outfit process module and its main UI.
    /// </summary>
    public override int[] BackBgUI
    {
        get
        {
            return new int[] { XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN };
        }

    }
    public override void OnOpenBegin()
    {

    }
    /// <summary>
    /// Terminates the three particle proxies and drops the goods/token subscription added in
    /// OnStart.
    /// </summary>
    public override void OnStop(object param = null)
    {
        if (effectProxy != null)
        {
            effectProxy.Terminate();
            effectProxy = null;
        }
        if (effectProxy_InlayBtn != null)
        {
            effectProxy_InlayBtn.Terminate();
            effectProxy_InlayBtn = null;
        }
        if (effectProxy_RemoveBtn != null)
        {
            effectProxy_RemoveBtn.Terminate();
            effectProxy_RemoveBtn = null;
        }
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

    /// <summary>
    /// Rebuilds the gem list when goods or tokens change; mCurrentGemInstanceId is kept, so the
    /// chosen gem stays highlighted if it still exists.
    /// </summary>
    void OnGoodsAndTockenUpdateInvoke()
    {
        ShowGemsScrollList();
    }
}
