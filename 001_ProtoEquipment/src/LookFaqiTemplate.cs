/*
 * Slot in another player's equipped-item grid. SetContentImpl stores the item in mFaqi and shows a
 * lock, an empty slot, or the icon with its quality frame and coloured name. OnClickButton opens
 * UI 5 of the LookOther module, but only for unlocked slots with a name. mFaqi is public so the
 * owning grid can read the slot's indexId.
 */
using UnityEngine;
using ProtoLook;
using Albenor;

public class LookFaqiTemplate : ASUIItemBase
{
	UIIcon mIcon;
	UISprite mQuality;
	UILabel mName;
	GameObject mLock;

	public LookAnqiWearInfoItem mFaqi;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
		case "Icon":
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "Quality":
			mQuality = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Name":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Lock":
			mLock = widget.widgetGo;
			break;
		}
	}
	
	public override void SetContentImpl(object content)
	{
		if(content == null)
		{
			return ;
		}

		mFaqi = content as LookAnqiWearInfoItem;

		if(!mFaqi.unlock)
		{
			mLock.SetActive(true);
			mIcon.gameObject.SetActive(false);
		}
		else
		{
			// An unlocked slot with an empty name is shown as empty: lock and icon are both
			// hidden, and the name and quality keep their earlier values.
			if(string.IsNullOrEmpty(mFaqi.name))
			{
				mLock.SetActive(false);
				mIcon.gameObject.SetActive(false);
			}
			else
			{
				mLock.SetActive(false);
				mIcon.gameObject.SetActive(true);

				mIcon.IconID = mFaqi.iconId;
				CommonTools.SetQuality(mQuality, mFaqi.quality);
				mName.text = CommonTools.GetColorByQuality(mFaqi.quality) + mFaqi.name;
			}
		}
	}

	public void OnClickButton()
	{
		if(!mFaqi.unlock)
		{
			return;
		}
		
		if(string.IsNullOrEmpty(mFaqi.name))
		{
			return;
		}

		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLookOther.MODULE_ID, 5, mFaqi);
	}
}
