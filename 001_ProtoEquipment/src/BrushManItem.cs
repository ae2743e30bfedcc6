/*
 * Shows one RoleIceceptItem as a list cell. OnPostWidgetAssemble runs once per child widget and
 * caches each one by its GameObject name, so those names must match. SetContentImpl then fills the
 * cached widgets from the item and uses ShowStarsByStarLevel for the star row. ClickItem passes a
 * tap to the list as item event 0, and an id of "-1" turns the cell into a plain background.
 */
using UnityEngine;

public class BrushManItem : ASUIItemBase
{
    public UISprite mSelectSprite;
    private UISprite mFrame;
    private UISprite mDuiGouSprite;
    private UIIcon mIconSprite;
    private UISprite mTypeSprite;
    private UILabel mLevelLabel;
    private GameObject mStarsObj;
    public RoleIceceptItem mRoleIceceptItem;
    private UILabel starNumLbl;
    private GameObject blackObj;
    private GameObject mEffect;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets with names not listed here are ignored, and a field stays null if its widget is
        // absent.
        switch (widget.widgetGo.name)
        {
            case "LevelLabel":
                mLevelLabel = (widget as SUILableWidget).lable;
                break;
            case "starNum":
                starNumLbl = (widget as SUILableWidget).lable;
                break;
            case "selectSprite":
                mSelectSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "duigouSprite":
                mDuiGouSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "IconSprite":
                mIconSprite = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "typeSprite":
                mTypeSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "FrameSprite":
                mFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "stars":
                mStarsObj = widget.widgetGo;
                break;
            case "bg":
                blackObj = widget.widgetGo;
                break;
            case "effect":
                mEffect = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }

        mRoleIceceptItem = content as RoleIceceptItem;
        // A "-1" id draws only the background. The icon, level and stars are not reset, so they
        // keep whatever a previous content set.
        if (mRoleIceceptItem.id.Equals("-1"))
        {
            blackObj.SetActive(true);
            mFrame.gameObject.SetActive(false);
        }
        else
        {
            blackObj.SetActive(false);
            mFrame.gameObject.SetActive(true);
            // A gridId of 0 hides the tick sprite, and any other value shows it.
            if (mRoleIceceptItem.gridId == 0)
            {
                NGUITools.SetActive(mDuiGouSprite.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(mDuiGouSprite.gameObject, true);
            }
            mIconSprite.IconID = mRoleIceceptItem.item.iconId;
            mTypeSprite.spriteName = CommonTools.GetSpriteNameByType(mRoleIceceptItem.item.iceceptType);
            mLevelLabel.text = mRoleIceceptItem.level.ToString();
            ShowStarsByStarLevel(mRoleIceceptItem.curStar);
            CommonTools.SetQuality(mFrame, mRoleIceceptItem.item.quality);
            CommonTools.SetGoodsEffect(mEffect, mRoleIceceptItem.item.effectId);
        }
    }

    private void ShowStarsByStarLevel(int star_level)
    {
        NGUITools.SetActive(mStarsObj, true);
        // All stars are hidden by alpha first, so a reused cell shows no stars left over from
        // earlier content.
        for (int i = 0; i < mStarsObj.transform.childCount; i++)
        {
            mStarsObj.transform.GetChild(i).GetComponent<UISprite>().alpha = 0;
        }

        // Six or more stars collapse to the first star plus a count, so 7 gives one star and "X7".
        // Below six, a value of 3 lights children 0 to 2 and blanks the count, which needs at
        // least that many children.
        if (star_level >= 6)
        {
            mStarsObj.transform.GetChild(0).GetComponent<UISprite>().alpha = 1;
            starNumLbl.text = string.Format("X{0}", star_level);
        }
        else
        {
            for (int i = 0; i < star_level; i++)
            {
                mStarsObj.transform.GetChild(i).GetComponent<UISprite>().alpha = 1;

            }
            starNumLbl.text = string.Empty;
        }
    }

    public void ClickItem()
    {
        InvokeItemEvent(0);
    }

}
