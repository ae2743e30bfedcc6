/*
 * Registers the Tips module's windows and routes its custom commands to the open outfit or common
 * goods tip. TipsUtils looks at an ItemCell and its TipsSource to decide the next step. It may
 * first ask the server for missing goods info or equipment detail, or it may open an equipment,
 * baby-equipment or item tip directly with a TipsData payload. SuitManager is a lazily created
 * singleton. It caches suit-info responses, queues suit-info requests that OutfitTipsUI sends, and
 * works out which suit slots are filled. GetPropertys and its helpers turn equipment data into
 * TipProperty sections of colored TipAttri lines.
 */
using ProtoEquipment;
using ProtoProceed;
using System;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;

public class TipsModule : ASteinModuleBase {

    public TipsModule() : base() {
    }

    public override void ProcessCustomCommand(int operation, object param) {

        // Looked up for every command. It is null when the outfit tip is not open, and then the
        // refresh commands do nothing.
        var tipView = GetOpennedUi(OUTFIT_TIP_UI) as OutfitTipsUI;
        switch (operation) {
            case TIP_REFRESH_PROPERTY:
            if (tipView != null) {
                tipView.RefreshProperty();
            }
            break;
            case TIP_REFRESH_LOOK_OTHER_SUIT_PROPERTY:
                if (tipView != null)
                {
                    tipView.RefreshLookOtherSuit();
                }
            break;
            // Forwards a proceed response to the common goods tip if it is open. A param of any
            // other type reaches RefreshGetItemTip as null.
            case TIP_GET_ITEM_UI:
            var getObj = GetOpennedUi(COMMON_TIPS_UI) as CommonGoodsTipsUI;
            if (getObj != null)
            {
                getObj.RefreshGetItemTip(param as C1020_ProceedRespMessage);
            }
            break;
        }
    }

    protected override void RegistUIs()
    {
        // Each window id below is paired with a prefab name and its UI class; TipsUtils opens and
        // closes windows by these ids.
        this.RegistUI(new UIRegisttryData(OUTFIT_TIP_UI, "outfit_tips_ui", typeof(OutfitTipsUI), false));
        this.RegistUI(new UIRegisttryData(OUTFIT_TIP_BOSS_RUSH, "BrushManItemTipsUI", typeof(BrushManTipsUI), false));
        this.RegistUI(new UIRegisttryData( COMMON_TIPS_UI, "common_goods_tips_ui", typeof( CommonGoodsTipsUI ) ) );
        this.RegistUI(new UIRegisttryData(COMMON_WING_TIPS_UI, "wing_tips_item", typeof(WingTipsUI)));
        this.RegistUI(new UIRegisttryData(EQUIPMENT_INHERIT,"EquipmentInheritance_ui",typeof(EquipmentInheritUI)));
        this.RegistUI(new UIRegisttryData(OUTFIT_TIP_BABYEQUIPMENT,"babyEquip_tips_ui", typeof(BabyEquipTipUI)));
        this.RegistUI(new UIRegisttryData( STAR_RETURN_TIPS_UI, "starreturn_tips_ui", typeof( StarReturnTipUI ) ) );
        this.RegistUI(new UIRegisttryData(EQUIPMENT_WEAPON_UI, "GodWeaponTipUI", typeof(GodWeaponTipUI)));
    }

    /// <summary>
    /// OpenUI and CloseUI take TIPS_MODULE_ID first, then one of the window ids registered in
    /// RegistUIs.
    /// </summary>
    public const int TIPS_MODULE_ID = 10;
    public const int COMMON_TIPS_UI = 1;
    public const int OUTFIT_TIP_UI = 0;
    public const int COMMON_WING_TIPS_UI = 4;
    public const int EQUIPMENT_INHERIT = 5;
    public const int OUTFIT_TIP_BOSS_RUSH = 7;
    public const int OUTFIT_TIP_BABYEQUIPMENT = 8;
    public const int STAR_RETURN_TIPS_UI = 9;
    public const int EQUIPMENT_WEAPON_UI = 11;

    /// <summary>
    /// Command ids for ProcessCustomCommand, plus OUTFIT_TIP_CLOSE as the item event op used by
    /// OutfitTipsUI. These share numbers with other constants (OUTFIT_TIP_CLOSE and OUTFIT_TIP_UI
    /// are both 0, and TIP_REFRESH_LOOK_OTHER_SUIT_PROPERTY and TIPS_MODULE_ID are both 10), so a
    /// value's meaning depends on where it is passed.
    /// </summary>
    public const int TIP_REFRESH_PROPERTY = 6;
    public const int TIP_REFRESH_LOOK_OTHER_SUIT_PROPERTY = 10;
    public const int TIP_GET_ITEM_UI = 12;
    public const int OUTFIT_TIP_CLOSE = 0;

    public override int ModuleID
    {
        get
        {
            return TIPS_MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Tips";
        }
    }

    public override bool UnLoadWhenCloseAll
    {
        get
        {
            return false;
        }
    }
    public override bool LoadAssetbundleAll {
        get {
            return true;
        }
    }
}

/// <summary>
/// Payload handed to tip windows through OpenUI. data holds one ItemCell, or an ItemCell array of
/// {worn item, candidate} when a comparison is shown.
/// </summary>
public class TipsData
{
    public TipsSource source;
    public TipsType type;
    public object data;
}

/// <summary>
/// One display line of a property section; the strings carry NGUI color tags. mIcon is -1 for lines
/// without an image and a gem or goods image id otherwise.
/// </summary>
public class TipAttri
{
    public string mName;
    public string mValue;
    public string mAdd;
    public int mIcon;
}

/// <summary>
/// A titled tip section: mDesc holds free text and mAttris the lines. mAttris is null for text-only
/// sections such as the source description or the missing-suit placeholder.
/// </summary>
public class TipProperty
{
    public string mTitle;
    public string mDesc;
    public List<TipAttri> mAttris;
}

/// <summary>
/// 套装管理
/// </summary>
public class SuitManager
{
    /// <summary>
    /// Created on the first GetInstance call without locking and never reset afterwards.
    /// </summary>
    private static SuitManager mInstance = null;
    /// <summary>
    /// Cached suit responses; AddSuit keeps at most one entry per suitId.
    /// </summary>
    public List<C0565_EquipmentSuitInfoRespMessage> mSuits = new List<C0565_EquipmentSuitInfoRespMessage>();
    /// <summary>
    /// Suit info for another player's viewed equipment. Its targetRoleId selects which tip items
    /// RefreshLookOtherSuit updates, and GetPropertys uses it to choose look mode.
    /// </summary>
    public C0565_EquipmentSuitInfoRespMessage LookSuit;
    public List<EquipmentCell> LookEquipmentCells = new List<EquipmentCell>();

    public static SuitManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new SuitManager();
        }
        return mInstance;
    }

    /// <summary>
    /// Returns the first viewed-player cell whose outfitData.secondType equals type. Cells without
    /// outfitData are skipped, and null is returned when nothing matches.
    /// </summary>
    public EquipmentCell GetLookEquipmentCellByType(int type)
    {
        EquipmentCell machedEquipCell = null;
        foreach (EquipmentCell equipCell in LookEquipmentCells)
        {
            if (equipCell.outfitData != null && type == equipCell.outfitData.secondType)
            {
                machedEquipCell = equipCell;
                break;
            }
        }
        return machedEquipCell;
    }

    public void UpdateLookEquipmentSuitInfo(C0565_EquipmentSuitInfoRespMessage msg)
    {
        LookSuit = msg;
    }

    /// <summary>
    /// Pending suit-info notifications. RequestSuitInfo adds them, SendSuitRequest sends one per
    /// call, and OutfitTipsUI calls it every 0.3 s and clears the queue on close.
    /// </summary>
    private Queue<Albenor.Commons.Network.Notification> SuitRequestQueue = new Queue<Albenor.Commons.Network.Notification>();

    public int SuitRequestCount
    {
        get
        {
            return SuitRequestQueue.Count;
        }
    }

    public void RequestSuitInfo(Notification request)
    {
        SuitRequestQueue.Enqueue(request);
    }

    public void SendSuitRequest()
    {
        GameServerHelper.GetInstance().SendMessage(SuitRequestQueue.Dequeue());
    }

    public void RequestClear()
    {
        SuitRequestQueue.Clear();
    }

    /// <summary>
    /// 更新套装信息
    /// </summary>
    public void AddSuit(C0565_EquipmentSuitInfoRespMessage suit)
    {

        if (suit == null)
            return;

        // A response with an already cached suitId replaces that entry in place. Any other suit is
        // appended, so lookups by id stay unique.
        for (int i = 0; i < mSuits.Count; i++)
        {
            if (mSuits[i].suitId == suit.suitId)
            {
                mSuits[i] = suit;
                return;
            }
        }

        mSuits.Add(suit);

    }

    /// <summary>
    /// 请求套装信息
    /// </summary>
    public void RequestSuitInfo(int suitID)
    {
        // Ids of 0 or less are ignored and nothing is queued.
        if (suitID <= 0)
            return;

        C0565_EquipmentSuitInfoReqMessage request = new C0565_EquipmentSuitInfoReqMessage();
        request.suitId = suitID;

        Notification notification = GameServerHelper.GetInstance().GetMessage(565);
        notification.SetData<C0565_EquipmentSuitInfoReqMessage>(request);

        // Only queued here; it is sent when SendSuitRequest dequeues it.
        RequestSuitInfo(notification);
    }

    /// <summary>
    /// 获取套装信息
    /// </summary>
    public C0565_EquipmentSuitInfoRespMessage GetSuit(int suitID)
    {
        // Returns the first cached suit with the id, or null when none has been cached yet;
        // GetSuitProperty then shows a placeholder section.
        for (int i = 0; i < mSuits.Count; i++)
        {
            var suit = mSuits[i];
            if (suit.suitId == suitID)
            {
                return suit;
            }
        }

        return null;
    }

    /// <summary>
    /// 套装状态
    /// </summary>
    public List<bool> GetSuitActiveStates(C0565_EquipmentSuitInfoRespMessage suit, bool isEquip = true, bool isLook = false)
    {
        // One flag per entry of suit.conditions, in the same order; when isEquip is false the list
        // comes back empty.
        var isActiveList = new List<bool>();

        if (isEquip)
        {
            for (int i = 0; i < suit.conditions.Count; i++)
            {
                var item = suit.conditions[i];

                // Each condition value is used as an equipment slot type. With isLook the viewed
                // player's cells are searched, otherwise the local player's equipped cells.
                EquipmentCell equipment;
                if (isLook)
                {
                    equipment = GetLookEquipmentCellByType(item);
                }
                else
                {
                    equipment = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetCellByType(item);
                }
                // A slot counts only when an item is equipped there and it belongs to this same
                // suit. For example, conditions [1,2,3] with suit items on slots 1 and 3 give
                // [true,false,true].
                if (equipment != null && equipment.outfitData != null && equipment.outfitData.suitId == suit.suitId)
                {
                    isActiveList.Add(true);
                }
                else
                {
                    isActiveList.Add(false);
                }
            }
        }

        return isActiveList;
    }
}


public class TipsUtils {

    /// <summary>
    /// NGUI color-tag prefixes for section titles and names; both are static fields that can be
    /// changed.
    /// </summary>
    public static string TITLE_COLOR = "[FFFFFF]";
    public static string NAME_COLOR = "[FFFFFF]";

    public TipsUtils() {

    }

    public static void OpenTips(TipsSource source, ItemCell cell) {

        // Cells without data open nothing.
        if (cell == null || cell.data == null) {
            return;
        }

		// Warehouse sources skip the description check and any server request, and they open a tip
		// by goods type right away.
		if ( source == TipsSource.InWareHouse || source == TipsSource.GetOutWareHouse ) {
			if ( cell.data.type == GoodsDataType.Equipment ) {
				OpenEquipmentTips( source, cell );
			}
			else if ( cell.data.type == GoodsDataType.BabyEquip) {
				OpenBabyEquipTips(source,cell);
			}
			else {
				OpenItemTips( source, cell );
			}
			return;
		}

        // When the description is missing, only a goods-base-info request is sent, and no window
        // is opened in this call.
        if (string.IsNullOrEmpty(cell.data.desc)) {
            //补充信息
            ProtoGoods.C0507_GoodsBaseInfoReqMessage request = new ProtoGoods.C0507_GoodsBaseInfoReqMessage();
            request.goodsId = cell.data.goodsId;

            Notification notification = GameServerHelper.GetInstance().GetMessage(507);
            notification.SetData<ProtoGoods.C0507_GoodsBaseInfoReqMessage>(request);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
		else {

			// These sources, and equipment linked from chat, open the equipment tip without asking
			// the server for detail.
			if ((source == TipsSource.Equip) 
				|| (source == TipsSource.GoldBady) 
				|| (source == TipsSource.RoleOutfitBag) 
				|| (source == TipsSource.OtherPlayerOutfitBag)
				|| (source == TipsSource.ChatUI && cell.data.type == GoodsDataType.Equipment))
				{
					OpenEquipmentTips(source, cell);
					return;
				}

			if (cell.data.type == GoodsDataType.Equipment) {
				// For other sources, if the player wears something in the same slot, the detail is
				// requested from the server instead of opening a tip now. An empty slot opens the
				// tip directly.
				var getCell = GetCurrentEquipment(cell, source);
				if (getCell == null || getCell.data == null)
				{
					OpenEquipmentTips(source, cell);
				}
				else {
					ProtoGoods.C0515_GoodsEquipmentDetailReqMessage request = new ProtoGoods.C0515_GoodsEquipmentDetailReqMessage();
					request.containerType = 1;
					request.goodsInstanceId = cell.instanceId;
					// goodsId is filled only when instanceId is empty; otherwise 0 is sent and the
					// instance id identifies the item.
					request.goodsId = string.IsNullOrEmpty(cell.instanceId) ? cell.data.goodsId : 0;
					request.tipsSource = (int)source;
					// cell.data is cast to EquipmentData to send its PlayerID as roleId.
					request.roleId = ((EquipmentData)cell.data).PlayerID;
					Notification notification = GameServerHelper.GetInstance().GetMessage(515);
					notification.SetData<ProtoGoods.C0515_GoodsEquipmentDetailReqMessage>(request);
					GameServerHelper.GetInstance().SendMessage(notification);
				}
			}
			else if (cell.data.type == GoodsDataType.BabyEquip) {
				OpenBabyEquipTips(source,cell);
			}
			else {
				OpenItemTips(source, cell);
			}
		}
    }

    public static void OpenEquipmentTips(TipsSource source, ItemCell cell) {

        // Any open common goods tip is closed first so the two tip windows are not shown together.
        SteinModuleManager.GetInstance().CloseUI(TipsModule.TIPS_MODULE_ID, TipsModule.COMMON_TIPS_UI);
        TipsData data = new TipsData();
        data.source = source;
        data.type = TipsType.Equipment;

        var targetOutfit = cell;

        // For these sources the tip may compare with the item worn in the same slot, taken from
        // the gold-body slots for GoldBady.
        if (source == TipsSource.RoleBackPack
            || source == TipsSource.GodInstalled
            || source == TipsSource.GoldBady
            || source == TipsSource.Lite
            || source == TipsSource.MailLite
            || source == TipsSource.OtherPlayerOutfitBag)
        {
            var curEquipment = GetCurrentEquipment(cell, source);
            // A {worn, candidate} pair is built only when all of these hold: a worn item with data
            // exists, the candidate is not empty, it is not the same cell object, and both share a
            // goods type. Otherwise only the candidate is shown.
            if (targetOutfit != null && curEquipment != null && curEquipment.data != null && (!targetOutfit.IsEmpty) && targetOutfit != curEquipment)
            {
                if (targetOutfit.data.type == curEquipment.data.type)
                {
                    data.data = new ItemCell[] { curEquipment, targetOutfit };
                }
                else
                {
                    data.data = targetOutfit;
                }
            }
            else
            {
                data.data = targetOutfit;
            }
        }
        else
        {
            data.data = targetOutfit;
        }

        SteinModuleManager.GetInstance().OpenUI(TipsModule.TIPS_MODULE_ID, TipsModule.OUTFIT_TIP_UI, data);
    }

	private static void OpenBabyEquipTips(TipsSource source,ItemCell cell)
	{
		SteinModuleManager.GetInstance().CloseUI(TipsModule.TIPS_MODULE_ID, TipsModule.COMMON_TIPS_UI);
		TipsData data = new TipsData();
		data.source = source;
		data.type = TipsType.BabyEquipMent;
		
		var targetBabyEquipment = cell;

		// Only BabyUI compares. When the clicked baby equipment is not already worn, the child's
		// equipped item with the same secondType is looked up.
		if ( source == TipsSource.BabyUI ) {
			var targetBaby = (targetBabyEquipment.data as BabyEquipmentData).inEquip;
			if (!targetBaby)
			{
				ItemCell curCell = null;
				if (BabyManager.GetInst().Child!=null)
				{
					var numItem = BabyManager.GetInst().Child.equipmentItems.Find(o=>o.commonItem.secondType == targetBabyEquipment.data.secondType);
					if (numItem!=null)
					{
						// The matched child item is turned into a cell and marked inEquip.
						curCell = CommonTools.GetItemCell(numItem, 1);
						(curCell.data as BabyEquipmentData).inEquip = true;	
					}
				}
				
				// The pair is built only for a distinct cell of the same goods type; otherwise the
				// clicked item is shown alone.
				if (curCell!=null&&targetBabyEquipment!=curCell)
				{
					if (curCell.data.type == targetBabyEquipment.data.type)
					{
						data.data = new ItemCell[]{ curCell, targetBabyEquipment};
					}
					else
					{
						data.data = targetBabyEquipment;
					}
				}
				else{
					data.data = targetBabyEquipment;
				}
			}
			else
			{
				data.data = targetBabyEquipment;
			}
		}		
		else
		{
			data.data = targetBabyEquipment;
		}

		SteinModuleManager.GetInstance().OpenUI(TipsModule.TIPS_MODULE_ID, TipsModule.OUTFIT_TIP_BABYEQUIPMENT, data);
	}
    public static void OpenItemTips(TipsSource source, ItemCell cell) {
        TipsData data = new TipsData();
        data.source = source;
        data.type = TipsType.Item;
        data.data = cell;
        SteinModuleManager.GetInstance().OpenUI(TipsModule.TIPS_MODULE_ID, TipsModule.COMMON_TIPS_UI, data);
    }

    public static void CloseTips(ItemCell cell) {
        // Closes both the outfit tip and the common goods tip, whichever are open.
        SteinModuleManager.GetInstance().CloseUI(TipsModule.TIPS_MODULE_ID, TipsModule.OUTFIT_TIP_UI);
        SteinModuleManager.GetInstance().CloseUI(TipsModule.TIPS_MODULE_ID, TipsModule.COMMON_TIPS_UI);
    }

    /// <summary>
    /// Returns the worn cell in the slot matching cell.data.secondType. GoldBady reads from
    /// goldBodyManager and other sources from the equipment manager. Callers treat null as an empty
    /// slot.
    /// </summary>
    static EquipmentCell GetCurrentEquipment(ItemCell cell, TipsSource source = TipsSource.None) {
		
        if (source == TipsSource.GoldBady)
        {
            var goldBodyManager = RoleCharacter.GetInstance().RolePlayer.goldBodyManager;
            EquipmentCell cur = goldBodyManager.GetCellByType(cell.data.secondType);
            return cur;
        }

        var manager = RoleCharacter.GetInstance().RolePlayer.equipmentmanager;
        EquipmentCell cell1 = manager.GetCellByType(cell.data.secondType);
        return cell1;
    }

    /// <summary>
    /// Returns null for null input. Sections are added in a fixed order: base, god strength,
    /// strength, recast, gems, suit, source text. Each one appears only when its condition holds.
    /// </summary>
    public static List<TipProperty> GetPropertys(EquipmentData equip) {
        if (equip == null) {
            return null;
        }

        List<TipProperty> propertyList = new List<TipProperty>();
        if (equip.hasBasicProperty) {
            TipProperty property1 = new TipProperty();
            property1.mTitle = TITLE_COLOR + ManualLangCommon.GetString(768);//基础属性
            property1.mDesc = string.Empty;
            property1.mAttris = GetAttrisForBase(equip);
            propertyList.Add(property1);
        }

        if(equip.godstrengthPropertyList!=null && equip.godstrengthPropertyList.Count > 0)
        {
            TipProperty property1 = new TipProperty();
            property1.mTitle = TITLE_COLOR + ManualLangCommon.GetString(1123);
            property1.mDesc = string.Empty;
            property1.mAttris = GetAttrisForGodStrength(equip);
            propertyList.Add(property1);
        }
        if (equip.curStrengthLevel > 0) {
            TipProperty property = new TipProperty();
            property.mTitle = TITLE_COLOR + ManualLangCommon.GetString(200019);//强化属性
            property.mDesc = string.Empty;
            property.mAttris = GetAttrisForStrength(equip);
            propertyList.Add(property);
        }

		if (equip.canpolish > 0)
		{
			TipProperty property = new TipProperty();
			// The title format gets attList.Count and canpolish as its two arguments; for example,
			// 2 recast lines with canpolish 3 pass 2 and 3.
			property.mTitle = TITLE_COLOR + string.Format(ManualLangCommon.GetString(200008), equip.attList.Count,equip.canpolish);
			property.mDesc = string.Empty;
			property.mAttris = GetAttrisForRecast(equip);
			propertyList.Add(property);
		}

        if (equip.gemHoleNum > 0) {
            TipProperty property = new TipProperty();
			// With 2 gems in 3 holes the title reads "<gem type name>(2/3):".
			property.mTitle = TITLE_COLOR + string.Format("{0}({1}/{2}):", CommonTools.GetGemNamebyType(equip.gemType), equip.gemList.Count,equip.gemHoleNum);
            property.mDesc = string.Empty;
            property.mAttris = GetAttrisForGem(equip);
            propertyList.Add(property);
        }

        if (equip.suitId > 0) {
            // Own equipment (PlayerID 0) always gets a suit section, and another player's gets one
            // only once LookSuit is loaded. isLook is true only when the owner matches
            // LookSuit.targetRoleId. Otherwise the cached suit and the local player's equipment
            // are used.
            if (equip.PlayerID == 0 || 
                equip.PlayerID != 0 && SuitManager.GetInstance().LookSuit != null)
            {
                bool isLook = false;
                if (equip.PlayerID != 0 && SuitManager.GetInstance().LookSuit != null && equip.PlayerID == SuitManager.GetInstance().LookSuit.targetRoleId)
                {
                    isLook = true;
                }
                var suitTip = GetSuitProperty(equip.suitId, equip.qualityType, true, isLook);
                if (suitTip != null)
                {
                    propertyList.Add(suitTip);
                }
            }
        }

        if (equip.desc != null && equip.desc != string.Empty) {
            TipProperty property = new TipProperty();
            property.mTitle = TITLE_COLOR + ManualLangCommon.GetString(63025);//装备来源
            property.mDesc = NAME_COLOR + equip.desc;
            property.mAttris = null;
            propertyList.Add(property);
        }
        return propertyList;
    }

    /// <summary>
    /// Baby equipment shows only the base section and the source description.
    /// </summary>
    public static List<TipProperty> GetPropertys(BabyEquipmentData equip) {
        if (equip == null) {
            return null;
        }

        List<TipProperty> propertyList = new List<TipProperty>();
        if (equip.hasBasicProperty) {
            TipProperty property1 = new TipProperty();
            property1.mTitle = TITLE_COLOR + ManualLangCommon.GetString(768);//基础属性
            property1.mDesc = string.Empty;
            property1.mAttris = GetAttrisForBase(equip);
            propertyList.Add(property1);
        }

        if (equip.desc != null && equip.desc != string.Empty) {
            TipProperty property = new TipProperty();
            property.mTitle = TITLE_COLOR + ManualLangCommon.GetString(63025);//装备来源
            property.mDesc = NAME_COLOR + equip.desc;
            property.mAttris = null;
            propertyList.Add(property);
        }
        return propertyList;
    }

    public static List<TipAttri> GetAttrisForBase(EquipmentData equip) {
        if (equip == null) {
            return null;
        }

        var attriList = new List<TipAttri>();

        // One line per base property. Percent attributes get a leading + and a trailing %, while
        // flat values have no sign.
        foreach (var item in equip.propertyDic) {
            var attri = new TipAttri();
            attri.mName = NAME_COLOR + XBActorCommon.PropertyDefine.GetAttName(item.Key);
            if (CommonTools.IsAttrShowPercent(item.Key))
            {
                attri.mValue = NAME_COLOR + "+" + item.Value + "%";
            }
            else
            {
                attri.mValue = NAME_COLOR + item.Value.ToString();
            }
            // When precisionLevel is above 0, every line gets the same bonus; precisionRate 0.15
            // shows "+15%", since F0 rounds to a whole percent.
            if (equip.precisionLevel>0)
            {
				attri.mAdd = "+" + (equip.precisionRate*100).ToString("F0")+"%";				
            }
            attri.mIcon = -1;
            attriList.Add(attri);
        }

        return attriList;
    }

    public static List<TipAttri> GetAttrisForGodStrength(EquipmentData equip)
    {
        if (equip == null) {
            return null;
        }

        var attriList = new List<TipAttri>();

        foreach (var item in equip.godstrengthPropertyList) {
            var attri = new TipAttri();
            // Starts with the quality color and a bracketed quality name read from string id
            // 1004208 + quality, then adds the attribute name.
            attri.mName = CommonTools.GetColorByQuality(item.quality) + "[" + ManualLangCommon.GetString(1004208 + item.quality) + "][-]" + NAME_COLOR + XBActorCommon.PropertyDefine.GetAttName(item.type, false);
            if (CommonTools.IsAttrShowPercent(item.type))
            {
                attri.mValue = NAME_COLOR + "+" + item.value + "%";
            }
            else
            {
                attri.mValue = NAME_COLOR + "+" + item.value.ToString();
            }
            if (equip.precisionLevel > 0)
            {
                attri.mAdd = "+" + (equip.precisionRate * 100).ToString("F0") + "%";
            }
            attri.mIcon = -1;
            attriList.Add(attri);
        }

        return attriList;
    }

    public static List<TipAttri> GetAttrisForStrength(EquipmentData equip) {
        if (equip == null) {
            return null;
        }

        var attriList = new List<TipAttri>();

        foreach (var item in equip.strengthPropertyDic) {
            var attri = new TipAttri();
            attri.mName = NAME_COLOR + XBActorCommon.PropertyDefine.GetAttName(item.Key);
            if (CommonTools.IsAttrShowPercent(item.Key))
            {
                attri.mValue = NAME_COLOR + "+" + item.Value + "%";
            }
            else
            {
                // Unlike base lines, flat strength values also get a leading +.
                attri.mValue = NAME_COLOR + "+" + item.Value.ToString();
            }
            attri.mIcon = -1;
            attriList.Add(attri);
        }

        return attriList;
    }

	public static List<TipAttri> GetAttrisForRecast(EquipmentData equip){
		
		if (equip == null) {
			return null;
		}
		
		var attriList = new List<TipAttri>();
		
		foreach (var item in equip.attList) {
			var attri = new TipAttri();
			// Both columns use the color for the line's star count. The name shows the star number
			// and a localized word; the value shows the attribute name, then + and the value.
			attri.mName = CommonTools.GetColorByRecast(item.star) + item.star + " " + ManualLangCommon.GetString(253) + "[-]";
		    attri.mValue = CommonTools.GetColorByRecast(item.star) + XBActorCommon.PropertyDefine.GetAttName(item.type) +"+"+ item.value+ "[-]";
			attri.mAdd = string.Empty;
			attri.mIcon = -1;
			attriList.Add(attri);
		}
		
		return attriList;
	}

    public static List<TipAttri> GetAttrisForGem(EquipmentData equip)
    {
        if (equip == null)
        {
            return null;
        }

        List<TipAttri> attriList = new List<TipAttri>();
        foreach (var item in equip.gemList)
        {
            TipAttri attri = new TipAttri();
            attri.mName = "    " + CommonTools.GetColorByQuality(item.qualityType) + item.name;
            string attriValue = CommonTools.GetColorByQuality(item.qualityType);
            // One gem's attributes are joined with two spaces, with none after the last, so two
            // attributes give "A+10  B+5".
            for (int i = 0; i < item.items.Count; ++i)
            {
                attriValue = attriValue + XBActorCommon.PropertyDefine.GetAttName(item.items[i].attriType) + "+" + item.items[i].attriValue;
                if (i < item.items.Count - 1)
                {
                    attriValue = attriValue + "  ";
                }
            }
            attri.mValue = attriValue;
            attri.mAdd = string.Empty;
            attri.mIcon = item.imageId;
            attriList.Add(attri);

        }

        return attriList;
    }

    /// <summary>
    /// 获取暗器宝石属性
    /// </summary>
    /// <param name="pAcc"></param>
    public static List<TipAttri> GetAnqiGem(List<ProtoAnqi.AnqiGoodsAccItem> pAcc)
    {
        // Returns null rather than an empty list for a null or empty input.
        if (pAcc == null || pAcc.Count <= 0)
            return null;

        var attriList = new List<TipAttri>();
        for (int i = 0; i < pAcc.Count; ++i)
        {
            var attri = new TipAttri();
            var acc = pAcc[i];
            // With full attribute data the line gets a name, an icon and a colored value. With
            // only base goods data it gets the name and icon. An entry without goodsBaseItem adds
            // no line.
            if (acc.goodsBaseItem != null && acc.goodsBaseItem.accItem != null && acc.goodsBaseItem.accItem.item != null)
            {
                attri.mName = "    " + CommonTools.GetColorByQuality(acc.goodsBaseItem.commonItem.qualityType) + acc.goodsBaseItem.commonItem.name;
                attri.mIcon = acc.goodsBaseItem.commonItem.imageId;
                attri.mValue = CommonTools.GetColorByQuality(acc.goodsBaseItem.commonItem.qualityType) + XBActorCommon.PropertyDefine.GetAttName(acc.goodsBaseItem.accItem.item.attriType) + "+" + acc.goodsBaseItem.accItem.item.attriValue +"[-]";
                attriList.Add(attri);
            }
            else if (acc.goodsBaseItem != null)
            {
                attri.mName = "    " + CommonTools.GetColorByQuality(acc.goodsBaseItem.commonItem.qualityType) + acc.goodsBaseItem.commonItem.name;
                attri.mIcon = acc.goodsBaseItem.commonItem.imageId;
                attriList.Add(attri);
            }
            else
            {
                attri.mValue = string.Empty;
                attri.mAdd = string.Empty;
            }

        }
        return attriList;
    }




    public static TipProperty GetSuitProperty(int suitID, int quality, bool isEquip = true, bool isLook = false)
    {
        C0565_EquipmentSuitInfoRespMessage suit;
        // In look mode LookSuit is used whatever suitID is; otherwise the cached suit with that id
        // is used.
        if (isLook)
        {
            suit = SuitManager.GetInstance().LookSuit;
        }
        else
        {
            suit = SuitManager.GetInstance().GetSuit(suitID);
        }

        TipProperty curSuitProperty = new TipProperty();
        // Without suit data the section is a placeholder built from fixed localized strings, with
        // no lines.
        if (suit == null)
        {
            curSuitProperty.mTitle = TITLE_COLOR + ManualLangCommon.GetString(333);
            curSuitProperty.mDesc = ManualLangCommon.GetString(334);
            curSuitProperty.mAttris = null;
            return curSuitProperty;
        }

        var sb = new System.Text.StringBuilder();
        int isActiveNum = 0;
        var actives = SuitManager.GetInstance().GetSuitActiveStates(suit, isEquip, isLook);
        // One text line per suit slot, colored by quality when active and gray otherwise. Each
        // line holds the suit name, a localized connector and the slot's position name; active
        // slots are counted for the title.
        for (int j = 0; j < actives.Count; j++)
        {
            var sbj = new System.Text.StringBuilder();
            if (actives[j])
            {
                isActiveNum++;
                sbj.Append(CommonTools.GetColorByQuality(quality));//默认色值
            }
            else
            {
                sbj.Append("[9CAFC3]");//灰色
            }

            //获取当前部位名称
            sbj.Append(suit.suitName);
            sbj.Append(ManualLangCommon.GetString(336));//在
            sbj.Append(CommonTools.GetPosName(suit.conditions[j]));
            sb.AppendLine(sbj.ToString());
        }
        // Then one line per bonus tier built from num and desc. desc2 is added only for inactive
        // tiers that have one.
        for (int i = 0; i < suit.items.Count; i++)
        {
            var item = suit.items[i];
            sb.Append(item.active == true ? "[02f403]" : "[9CAFC3]");
            sb.AppendLine(string.Format(ManualLangCommon.GetString(1000819), item.num, item.desc));
            if (!string.IsNullOrEmpty(item.desc2) && !item.active)
            {
                sb.AppendLine(CommonTools.General + item.desc2);
            }
        }

        // With 2 of 4 slots active, string 335 is formatted with 2 and 4 after the suit name. Trim
        // drops the trailing newline left by AppendLine.
        curSuitProperty.mTitle = TITLE_COLOR + CommonTools.GetColorByQuality(quality) + suit.suitName + string.Format(ManualLangCommon.GetString(335), isActiveNum, suit.conditions.Count);
        curSuitProperty.mDesc = sb.ToString().Trim();

        return curSuitProperty;
    }




}
