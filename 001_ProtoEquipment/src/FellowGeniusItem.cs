/*
 * Displays one partner skill slot and routes its clicks. OnPostWidgetAssemble binds widgets by
 * name and hooks the Bg click. SetContentImpl stores the PartnerSkillItem in mSkill and shows
 * either a learned skill (icon, quality, level) or a lock text whose wording depends on whether
 * the role level reaches the skill's starLevel. RefreshLevel and OnClickBg read mSkill, so
 * SetContentImpl must run first. A click either hands the skill to the open study UI or opens the
 * skill or study UI itself.
 */
using UnityEngine;
using ProtoCommon;
using ProtoPartner;

public class FellowGeniusItem : ASUIItemBase 
{
	private GameObject mBg = null;
	public UIToggle mClick = null;
	private UIIcon mIcon = null;
	private UILabel mName = null;
	private UISprite mQuality = null;
	private UILabel mLock = null;
	private UILabel mLevel = null;
	private GameObject mArrow = null;
	private GameObject mFocus = null;
	public PartnerSkillItem mSkill;
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string widgetName = widget.widgetGo.name;
        switch (widgetName)
		{
		case "Name": 
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Quality": 
			mQuality = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Bg":
			mClick = widget.widgetGo.GetComponent<UIToggle>();
			mBg = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickBg;
			break;
		case "Icon": 
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "Lock": 
			mLock = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Arrow": 
			mArrow = widget.widgetGo;
			// The arrow starts hidden and nothing in this class shows it again.
			mArrow.SetActive(false);
			break;
		case "Level": 
			mLevel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Focus": 
			mFocus = widget.widgetGo;
			break;
		}
	}	
	
		
	public override void SetContentImpl(object content)
	{
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

		mSkill = content as PartnerSkillItem;
		PartnerSkillItem data = mSkill;
		// The selection toggle and focus are reset on every fill, so a reused item does not keep
		// an earlier highlight.
		mClick.Set(false);
		mFocus.SetActive(false);
		if (data.level>0)
		{
			mIcon.gameObject.SetActive(true);
			mQuality.gameObject.SetActive(true);
			mIcon.IconID = data.iconId;
			mLock.gameObject.SetActive(false);
			mBg.GetComponent<BoxCollider>().enabled = true;
			
			CommonTools.SetQuality(mQuality, data.quality);
			mName.gameObject.SetActive(false);
			mLevel.text = data.level.ToString();
		}
		else
		{
			mLock.gameObject.SetActive(true);
			// For an unlearned slot, when starLevel is above the role level (say 30 against 25),
			// the collider is turned off so clicks are ignored, and the text shows the required
			// level. Otherwise the slot stays clickable and shows a different text.
			if (data.starLevel>RoleCharacter.GetInstance().Level)
			{
				mBg.GetComponent<BoxCollider>().enabled = false;
				mLock.text = string.Format(ManualLangCommon.GetString(73042), data.starLevel);
				mLock.color = Color.white;
			}
			else
			{
				mLock.text = ManualLangCommon.GetString(892);
                mLock.color = Color.white;
				mBg.GetComponent<BoxCollider>().enabled = true;
			}
			mName.gameObject.SetActive(false);
			mQuality.gameObject.SetActive(false);
			mIcon.gameObject.SetActive(false);
			mLevel.text = string.Empty;
		}
	}
	
    /// <summary>
    /// 刷新等级
    /// </summary>
	public void RefreshLevel()
	{
        mLevel.text = mSkill.level.ToString();
	}
	
	/// <summary>
	/// Blanks the slot without changing mSkill or the collider, and unlike the locked state it also
	/// hides the lock label.
	/// </summary>
	public void RefreshNull()
	{
		mName.gameObject.SetActive(false);
		mQuality.gameObject.SetActive(false);
		mIcon.gameObject.SetActive(false);
		mLevel.text = string.Empty;
		mLock.gameObject.SetActive(false);
	}

    public void OnClickBg(GameObject mObj)
	{
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_STUDY_UI))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.SKILL_GENIUS_SELECT, mSkill);
			return;
		}

		if (mSkill.level > 0)
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_SKILL_UI, mSkill);
		}
		else
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_STUDY_UI, FellowManager.GetInst().GetCurFellow());
		}
	}
}
