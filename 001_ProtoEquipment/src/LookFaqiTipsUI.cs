/*
 * Tip panel that details one LookAnqiWearInfoItem passed to OnStart: name with cast level, quality
 * frame and effect, score, type, level, stars, skill, attribute rows, gem slots and cast text.
 * ManualAssembleUI runs after widget assembly, so both containers exist before it sets their row
 * prefabs. After filling, OnStart repositions the tables and scrolls back to the start.
 * OnCloseComplete restores the cast label's parent position, and a mask click closes the panel.
 */
using UnityEngine;
using Albenor;
using Albenor.Commons.Network;
using ProtoLook;
using ProtoCommon;
using ProtoGoods;

public class LookFaqiTipsUI : ASteinUIBase
{
	private UILabel mBrushNameLbl;
	private UILabel mSkillDesLbl;
	private UIIcon mSkillIcon;
	private UISprite mQualityBg;
	private GameObject mStarList;
	private UITable mStarTable;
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
	private UILabel mCastlabel;
	private UIScrollView mBurshScroll;
	private UITable mTable;

	ProtoLook.LookAnqiWearInfoItem mFaqi;

	public LookFaqiTipsUI()
	{
	}
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "brushName":
			mBrushNameLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
			
		case "brushLevel":
			mBrushLevelLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
			
		case "brushTypeSpt":
			mBrushTypeSpt = widget.widgetGo.GetComponent<UISprite>();
			break;
			
		case "outfit_frame":
			mBrushFrameSpt = widget.widgetGo.GetComponent<UISprite>();
			break;
			
		case "outfit_icon":
			mBrushIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
			
		case "qualityBg":
			mQualityBg = widget.widgetGo.GetComponent<UISprite>();
			break;
			
		case "fight_power_text":
			mFightPowerLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
			
		case "property_container2":
			mPropertyCon = widget as ContainerWidget;
			break;
			
		case "StarList":
			mStarList = widget.widgetGo;
			mStarTable = widget.widgetGo.GetComponent<UITable>();
			break;
			
		case "outfit_effect":
			mQualityEffect = widget.widgetGo;
			break;
			
		case "skillIcon":
			mSkillIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
			
		case "skillDes":
			mSkillDesLbl = widget.widgetGo.GetComponent<UILabel>();
			break;

		case "Castlabel":
			mCastlabel = widget.widgetGo.GetComponent<UILabel>();
			break;
			
		case "starNumLbl":
			mStarNumLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
			
		case "gemLabel":
			mBrushGemLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
			
		case "gemContainer":
			mBrushGemCon = widget as ContainerWidget;
			break;

		case "ScrollPanel":
			mBurshScroll = widget.widgetGo.GetComponent<UIScrollView>();
			break;

		case "Table":
			mTable = widget.widgetGo.GetComponent<UITable>();
			break;
		}
	}
	
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		
		// Attribute rows use the LookFaqiTipsAttriItem prefab with a BrushManTipsItem component;
		// gem rows use ATTRI_ITEM with an AttriItem component.
		var propertyItem = SteinGeneralUtils.EnsureComponent<BrushManTipsItem>(this.Module.LoadGameObject("LookFaqiTipsAttriItem"));
		mPropertyCon.SetPrefab(propertyItem);
		
		var costItem = SteinGeneralUtils.EnsureComponent<AttriItem>(this.Module.LoadGameObject("ATTRI_ITEM"));
		mBrushGemCon.SetPrefab(costItem);
	}
	
	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.FADE;
		}
	}

	public override string DefaultLayer {
		get {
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
	
	public override void OnStart(object param)
	{
		mFaqi = param as ProtoLook.LookAnqiWearInfoItem;

		mBrushIcon.IconID = mFaqi.iconId;
		if(mFaqi.castLevel > 0)
		{
			// A positive castLevel is appended after two spaces; for example, castLevel 3 gives
			// the name followed by "  +3".
			mBrushNameLbl.text = CommonTools.GetColorByQuality(mFaqi.quality) + mFaqi.name + "  +" + mFaqi.castLevel;
		}
		else
		{
			mBrushNameLbl.text = CommonTools.GetColorByQuality(mFaqi.quality) + mFaqi.name;
		}
		CommonTools.SetQuality(mBrushFrameSpt, mFaqi.quality);
		CommonTools.SetQualityBG(mQualityBg, mFaqi.quality);
		
		CommonTools.SetGoodsEffect(mQualityEffect, mFaqi.effectId);

		mFightPowerLbl.text = mFaqi.battleScore.ToString();
		
		mBrushTypeSpt.spriteName = CommonTools.GetSpriteNameByType(mFaqi.anqiType);
		
		mBrushLevelLbl.text = string.Format(ManualLangCommon.GetString(24401), mFaqi.level);
		
		//Star
		for (int i = 0; i < mStarList.transform.childCount; i++)
		{
			mStarList.transform.GetChild(i).gameObject.SetActive(false);
		}
		for (int i = 0; i < mFaqi.star; i++)
		{
			mStarList.transform.GetChild(i).gameObject.SetActive(true);
		}
		// Enabling the table, calling Reposition and also setting repositionNow lays out the stars
		// now and again on the table's next update.
		mStarTable.enabled = true;
		mStarTable.Reposition();
		mStarTable.repositionNow = true;
		
		//Skill
		mSkillDesLbl.text = mFaqi.anqiSkillItem.detail;
		mSkillIcon.IconID = mFaqi.anqiSkillItem.iconId;
		
		mPropertyCon.SetContents(mFaqi.attrItems.ToArray());
		mPropertyCon.container.Reposition();
		
		// Counts filled gem slots: an entry counts only when its goodsBaseItem is set, and the
		// total is normal plus core slots; for example, two filled out of 3 + 1 slots shows (2/4).
		int brushGemCount = 0;
		for (int i = 0; i < mFaqi.accInfoItem.Count; i++)
		{
			if (mFaqi.accInfoItem[i].goodsBaseItem != null)
			{
				brushGemCount ++;
			}
		}
		mBrushGemLbl.text = ManualLangCommon.GetString(79004) + string.Format("({0}/{1})", brushGemCount, mFaqi.normalSlot + mFaqi.coreSlot);
		
		// The rows come from TipsUtils.GetAnqiGem rather than from the raw accInfoItem list.
		mBrushGemCon.SetContents(TipsUtils.GetAnqiGem(mFaqi.accInfoItem).ToArray());

		mBrushGemCon.container.Reposition();

        mCastlabel.text = string.Format(ManualLangCommon.GetString(95151), mFaqi.castLevel, mFaqi.cast);

		mTable.enabled = true;
		mTable.Reposition();
		mTable.repositionNow = true;

		// Resets the scroll view to its start position on each opening.
		mBurshScroll.SetDragAmount(0, 0, false);

		// Deactivating and reactivating the panel after all content is set makes its components
		// run their disable and enable handling again.
		this.gameObject.SetActive(false);
		this.gameObject.SetActive(true);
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

		// The parent is put back to (3, -190, 0) on every close, so a later opening starts from
		// that position.
		mCastlabel.transform.parent.localPosition = new Vector3(3,-190,0);
	}

	public override void OnStop(object param)
	{
	}
	
	public void OnMaskClick()
	{
		SelfClose();
	}

}
