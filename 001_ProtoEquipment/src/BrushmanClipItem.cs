/*
 * Shows one fragment entry for a ProtoIcecept.IceceptItem. It displays the name, quality frame,
 * effect, fragments held against fragments needed, a progress bar, basic stars and a point that
 * appears once enough are held. SetContentImpl sets the fixed parts and calls UpdateData, which
 * reads the held count from the player's ChipManager. While the item is added it listens to the
 * role's goods and token change event, which refreshes only the point.
 */
using ProtoIcecept;
using System;

public class BrushmanClipItem : ASUIItemBase
{
	private UILabel mClipName;
	private UILabel mClipLevel;
	private UILabel mClipNum;
	private UISprite mClipTypeSprite;
	private UISprite mClipFrame;
	private UIIcon mClipIcon;
	private UnityEngine.GameObject mStarsObj;
    private UILabel starNumLbl;
    private UnityEngine.GameObject mPoint;
	private UnityEngine.GameObject mEffect;
	public UISprite mSelectedSprite;
	public ProtoIcecept.IceceptItem mIceceptItem;
	private ProgressBarWidget mClipNumProgressBar;

	public override void OnAdd()
	{
		base.OnAdd();
		// The handler is subscribed in OnAdd and removed in OnRemove, so a cell outside the list
		// gets no updates. These two overrides must stay paired.
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
	}

	public override void OnRemove()
	{
		base.OnRemove();
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.Type)
		{
		case SteinUIWidgetType.LABEL:
			switch (widget.widgetGo.name)
			{
			case "ClipLabel":
				mClipName = (widget as SUILableWidget).lable;
				break;
			case "levelLabel":
				mClipLevel = (widget as SUILableWidget).lable;
				break;
			case "numLabel":
				mClipNum = (widget as SUILableWidget).lable;
				break;
            case "starNum":
                starNumLbl = (widget as SUILableWidget).lable;
                break;
			}
			break;
		case SteinUIWidgetType.PROGRESS_BAR:
			// A progress bar with any other name is ignored.
			if(widget.widgetGo.name == "numProgressBar")
			{
				mClipNumProgressBar = widget as SUIProgressBarWidget;
			}
			break;
		case SteinUIWidgetType.ATLASICON:
			if (widget.widgetGo.name == "Stars")
			{
				mStarsObj = widget.widgetGo;
			}
			else if (widget.widgetGo.name == "iconSprite")
			{
				mClipIcon = widget.widgetGo.GetComponent<UIIcon>();
			}
            else if (widget.widgetGo.name == "Point")
            {
                mPoint = widget.widgetGo;
            }
			else if(widget.widgetGo.name == "effect")
			{
				mEffect = widget.widgetGo;
			}
			break;
		case SteinUIWidgetType.SPRITE:
			if (widget.widgetGo.name == "careerSprite")
			{
				mClipTypeSprite = (widget as SUISpriteWidget).sprite;
			}
			else if (widget.widgetGo.name == "selectedSprite")
			{
				mSelectedSprite = (widget as SUISpriteWidget).sprite;
			}
			else if (widget.widgetGo.name == "FrameSprite")
			{
				mClipFrame = (widget as SUISpriteWidget).sprite;
			}
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
        {
            return;
        }

        mIceceptItem = content as ProtoIcecept.IceceptItem;
        NGUITools.SetActive(mSelectedSprite.gameObject, false);
        CommonTools.SetQuality(mClipFrame, mIceceptItem.quality);
        mClipName.text = BrushManDataManager.GetInstance().SetNameByStar(mIceceptItem);
		CommonTools.SetGoodsEffect(mEffect, mIceceptItem.effectId);
        UpdateData();
	}

	public void UpdateData()
	{
		// Looks up the held count by the item's fragmentId.
		int totalClipNum = RoleCharacter.GetInstance().RolePlayer.ChipManager.GetItemNumByGoodsId(mIceceptItem.fragmentId);
		mClipNum.text = totalClipNum + "/" + mIceceptItem.composeNum;
        mClipTypeSprite.spriteName = CommonTools.GetSpriteNameByType(mIceceptItem.iceceptType);
		mClipIcon.IconID = mIceceptItem.iconId;
		// The 1.0f makes the division float, so 3 of 10 gives 0.3 rather than 0. A composeNum of 0
		// gives Infinity, or NaN for 0 of 0, instead of an exception.
		mClipNumProgressBar.Value = totalClipNum * 1.0f / mIceceptItem.composeNum;
		// Basic stars are drawn directly with no six-or-more count, so the stars object needs at
		// least basicStar children.
		ShowStarsByStarLevel(mIceceptItem.basicStar, mStarsObj);
		OnPointRefresh();
	}

	private void ShowStarsByStarLevel(int star_level,UnityEngine.GameObject obj)
	{
		NGUITools.SetActive(obj,true);
		for (int i = 0; i < obj.transform.childCount; i++)
		{
			obj.transform.GetChild(i).GetComponent<UISprite>().alpha=0;
		}

        for (int i = 0; i < star_level; i++)
        {
            obj.transform.GetChild(i).GetComponent<UISprite>().alpha = 1;
        }
	}

	public void ItemSelect()
	{
		InvokeItemEvent(0);
	}

	private void OnGoodsAndTockenUpdateInvoke()
	{
		// The event refreshes only the point; the count text and bar change on the next UpdateData
		// call.
		OnPointRefresh();
	}

	public void OnPointRefresh()
	{
		// The point is hidden first, so a cell without an item never shows it.
		mPoint.SetActive(false);
		if (mIceceptItem != null)
		{
            int totalClipNum = RoleCharacter.GetInstance().RolePlayer.ChipManager.GetItemNumByGoodsId(mIceceptItem.fragmentId);
            // Shown once the held count reaches the amount needed, so 10 of 10 shows it but 9 of
            // 10 does not.
            mPoint.SetActive(totalClipNum >= mIceceptItem.composeNum);
		}
	}
}
