/*
 * Shows a tooltip panel for one hidden-weapon item, with name, level, quality frame, skill,
 * attributes, cast stars and socketed gems, plus buttons to equip, unequip or jump to the weapon
 * module. OnPostWidgetAssemble caches widgets by GameObject name and wires the button handlers.
 * ManualAssembleUI then gives the two list containers their item prefabs. OnStart fills everything
 * from a BrushManTipInfo and chooses the visible buttons. The equip and unequip handlers send
 * request 829 and close the panel, and they read the item and slot index that OnStart stored.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoAnqi;
using Albenor.Commons.Network;
public class BrushManTipsUI : ASteinUIBase
{
	private UILabel mBrushNameLbl;

	private UILabel mSkillDesLbl;

	private UIIcon mSkillIcon;

	private UISprite mQualityBg;

	private GameObject mStarList;

	private UIGrid mStarTable;

	private GameObject mStarList1;

	private ContainerWidget mPropertyCon;

	private UILabel mFightPowerLbl;

	private UIIcon mBrushIcon;

	private UISprite mBrushFrameSpt;

	private UISprite mBrushTypeSpt;

	private UILabel mBrushLevelLbl;

	private UILabel mStarNumLbl;

	private GameObject mQualityEffect;

	private UILabel mBrushGemLbl;

	private ContainerWidget mBrushGemCon;

	private UIScrollView mBurshScrollPanel;

	private UITable mTable;

	private GameObject mBrushGotoBtn;

	private GameObject mDemountBtn;

	private GameObject mAccordBtn;

	private GameObject mPassivityBtn;

	private UILabel mCastlabel;

	private int indexd;

	private AnqiDataItem item;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name;
		switch (name = widget.widgetGo.name)
		{
		case "brushName":
			this.mBrushNameLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "brushLevel":
			this.mBrushLevelLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "brushTypeSpt":
			this.mBrushTypeSpt = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "outfit_frame":
			this.mBrushFrameSpt = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "outfit_icon":
			this.mBrushIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "qualityBg":
			this.mQualityBg = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "fight_power_text":
			this.mFightPowerLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "property_container2":
			this.mPropertyCon = (widget as ContainerWidget);
			break;
		case "StarList":
			this.mStarList = widget.widgetGo;
			this.mStarTable = widget.widgetGo.GetComponent<UIGrid>();
			break;
		case "outfit_effect":
			this.mQualityEffect = widget.widgetGo;
			break;
		case "skillIcon":
			this.mSkillIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "skillDes":
			this.mSkillDesLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Castlabel":
			this.mCastlabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "starNumLbl":
			this.mStarNumLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "gemLabel":
			this.mBrushGemLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "gemContainer":
			this.mBrushGemCon = (widget as ContainerWidget);
			break;
		case "ScrollPanel":
			this.mBurshScrollPanel = widget.widgetGo.GetComponent<UIScrollView>();
			break;
		case "Table":
			this.mTable = widget.widgetGo.GetComponent<UITable>();
			break;
		case "operate_btn":
			this.mBrushGotoBtn = widget.widgetGo;
			break;
		case "demount_btn":
			this.mDemountBtn = widget.widgetGo;
			// Unequips from the slot stored in indexd, then marks the local entry as not worn and
			// refreshes its upgrade state right after sending, without waiting for a reply.
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
			{
				C0829_AnqiWearReqMessage c0829_AnqiWearReqMessage = new C0829_AnqiWearReqMessage();
				c0829_AnqiWearReqMessage.anqiId = this.item.anqiId;
				c0829_AnqiWearReqMessage.wear = false;
				c0829_AnqiWearReqMessage.indexId = this.indexd;
				Notification message = GameServerHelper.GetInstance().GetMessage(829);
				message.SetData(c0829_AnqiWearReqMessage);
				GameServerHelper.GetInstance().SendMessage(message);
				// Indexes Anqilist by the item's id, so that entry must already exist.
				AnQiManager.GetInst().Anqilist[this.item.anqiId].wear = false;
				AnQiManager.GetInst().RefreshAnqiUpgrade(AnQiManager.GetInst().Anqilist[this.item.anqiId]);
				this.SelfClose(null);
			};
			break;
		case "accord_btn":
			this.mAccordBtn = widget.widgetGo;
			// Equips into the first active-skill slot that is locked and empty (anqiId 0); the
			// flag keeps later matches from replacing the first one. If no slot matches, indexId
			// is never set and the request goes out with its default.
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
			{
				C0829_AnqiWearReqMessage c0829_AnqiWearReqMessage = new C0829_AnqiWearReqMessage();
				c0829_AnqiWearReqMessage.anqiId = this.item.anqiId;
				c0829_AnqiWearReqMessage.wear = true;
				bool flag = false;
				for (int i = 0; i < AnQiManager.GetInst().Wearanel.items.Count; i++)
				{
					if (AnQiManager.GetInst().Wearanel.items[i].@lock && AnQiManager.GetInst().Wearanel.items[i].anqiId == 0 && !flag)
					{
						c0829_AnqiWearReqMessage.indexId = AnQiManager.GetInst().Wearanel.items[i].indexId;
						flag = true;
					}
				}
				Notification message = GameServerHelper.GetInstance().GetMessage(829);
				message.SetData(c0829_AnqiWearReqMessage);
				GameServerHelper.GetInstance().SendMessage(message);
				this.SelfClose(null);
			};
			break;
		case "passivity_btn":
			// Hidden as soon as it is assembled; OnStart's button switch never activates it, and
			// nothing in this class shows it again.
			this.mPassivityBtn = widget.widgetGo;
			this.mPassivityBtn.SetActive(false);
			// Same as the equip handler above, but it searches passiveItems for the first locked,
			// empty slot.
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
			{
				C0829_AnqiWearReqMessage c0829_AnqiWearReqMessage = new C0829_AnqiWearReqMessage();
				c0829_AnqiWearReqMessage.anqiId = this.item.anqiId;
				c0829_AnqiWearReqMessage.wear = true;
				bool flag = false;
				for (int i = 0; i < AnQiManager.GetInst().Wearanel.passiveItems.Count; i++)
				{
					if (AnQiManager.GetInst().Wearanel.passiveItems[i].@lock && AnQiManager.GetInst().Wearanel.passiveItems[i].anqiId == 0 && !flag)
					{
						c0829_AnqiWearReqMessage.indexId = AnQiManager.GetInst().Wearanel.passiveItems[i].indexId;
						flag = true;
					}
				}
				Notification message = GameServerHelper.GetInstance().GetMessage(829);
				message.SetData(c0829_AnqiWearReqMessage);
				GameServerHelper.GetInstance().SendMessage(message);
				this.SelfClose(null);
			};
			break;
		}
	}

	/// <summary>
	/// Dereferences the property and gem containers cached in OnPostWidgetAssemble, so those
	/// widgets must be assembled before this runs.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		BrushManTipsItem prefab = base.Module.LoadGameObject("BrushManTipsAttrItem").EnsureComponent<BrushManTipsItem>();
		this.mPropertyCon.SetPrefab(prefab);
		AttriItem prefab2 = base.Module.LoadGameObject("ATTRI_ITEM").EnsureComponent<AttriItem>();
		this.mBrushGemCon.SetPrefab(prefab2);
	}

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.PositionY;
		}
	}

	public override string DefaultLayer
	{
		get
		{
			return "Tip";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	private static Dictionary<string, int> bnb;

	/// <summary>
	/// The param must be a BrushManTipInfo, because each access casts it with "as" and then
	/// dereferences it.
	/// </summary>
	public override void OnStart(object param)
	{
		this.item = (param as BrushManTipInfo).anQiItem;
		// indexd changes only for a nonzero index; with 0 it keeps whatever value it already
		// holds, and the demount handler sends that value.
		if ((param as BrushManTipInfo).anqiindex != 0)
		{
			this.indexd = (param as BrushManTipInfo).anqiindex;
		}
		// The quality colour prefix from GetColorByQuality goes before the name, so the label
		// shows the name in its quality colour.
		this.mBrushNameLbl.text = CommonTools.GetColorByQuality(this.item.quality) + this.item.anqiName;
		this.mSkillDesLbl.text = this.item.castDataItem.skillItem.detail;
		this.mSkillIcon.IconID = this.item.castDataItem.skillItem.iconId;
		this.mPropertyCon.SetContents(this.item.dataItem.attrItems.ToArray(), -1);
		this.mPropertyCon.container.Reposition();
		this.mBrushIcon.IconID = this.item.iconId;
		CommonTools.SetQuality(this.mBrushFrameSpt, this.item.quality);
		CommonTools.SetQualityBG(this.mQualityBg, this.item.quality);
		this.mBrushTypeSpt.spriteName = CommonTools.GetSpriteNameByType(this.item.anqiType);
		this.mBrushLevelLbl.text = string.Format(ManualLangCommon.GetString(24401, false), this.item.dataItem.level);
		this.mFightPowerLbl.text = this.item.battleScore.ToString();
		CommonTools.SetGoodsEffect(this.mQualityEffect, this.item.effectId);
		CommonTools.SetAnqiPrecisionGrid(this.mStarList.gameObject, this.item.castDataItem.castLevel, 0);
		// The cast bonus line is filled only when castLevel is above 0; otherwise it is left
		// empty.
		this.mCastlabel.text = ((this.item.castDataItem.castLevel > 0) ? string.Format(ManualLangCommon.GetString(95151, false), this.item.castDataItem.castAttUp) : string.Empty);
		this.mStarNumLbl.text = string.Empty;
		// Counts accessory entries that hold a gem (non-null goodsBaseItem). Empty entries still
		// appear in the list but are not counted.
		int num = 0;
		for (int i = 0; i < this.item.anqiGoodsAccItem.Count; i++)
		{
			if (this.item.anqiGoodsAccItem[i].goodsBaseItem != null)
			{
				num++;
			}
		}
		// The total is normal plus core slots. For example, 2 filled gems with 3 normal and 1 core
		// slot give "(2/4)" after the localized heading.
		this.mBrushGemLbl.text = ManualLangCommon.GetString(79004, false) + string.Format("({0}/{1})", num, this.item.normalSlot + this.item.coreSlot);
		this.mBrushGemCon.SetContents(TipsUtils.GetAnqiGem(this.item.anqiGoodsAccItem).ToArray(), -1);
		this.mBrushGemCon.container.Reposition();
		// Type 0 shows only the goto button, 1 only demount, and 2 only equip. Any other value
		// leaves the buttons as they were.
		switch ((param as BrushManTipInfo).type)
		{
		case 0:
			this.mBrushGotoBtn.SetActive(true);
			this.mDemountBtn.SetActive(false);
			this.mAccordBtn.SetActive(false);
			break;
		case 1:
			this.mBrushGotoBtn.SetActive(false);
			this.mDemountBtn.SetActive(true);
			this.mAccordBtn.SetActive(false);
			break;
		case 2:
			this.mBrushGotoBtn.SetActive(false);
			this.mDemountBtn.SetActive(false);
			this.mAccordBtn.SetActive(true);
			break;
		}
		// The table is re-enabled and laid out again so it fits the new content, and the scroll
		// view is moved back to its start position.
		this.mTable.enabled = true;
		this.mTable.Reposition();
		this.mTable.repositionNow = true;
		this.mBurshScrollPanel.SetDragAmount(0f, 0f, false);
		// Toggling the root off and on makes Unity run OnDisable and OnEnable again on its
		// components, which refreshes them after the content changes.
		base.gameObject.SetActive(false);
		base.gameObject.SetActive(true);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
	}

	public override void OnStop(object param)
	{
	}

	/// <summary>
	/// Clicking the mask closes the tooltip without sending anything.
	/// </summary>
	public void OnMaskClick()
	{
		this.SelfClose(null);
	}

	/// <summary>
	/// Opens the hidden-weapon module using that module's id with arguments 0 and "0", then closes
	/// the tooltip.
	/// </summary>
	public void GoToBtnOnClick()
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID, 0, "0");
		this.SelfClose(null);
	}
}
