/*
 * Shows a detail popup for the RoleIceceptItem held in a RiseStarConsumeData. OnStart stores the
 * data and plays a two-stage pop-in. OnOpenComplete then fills the quality frame, background,
 * icon, name, level, type, description and stars from that data, so OnStart must have received
 * non-null data first. Widgets are cached by GameObject name in OnPostWidgetAssemble, and
 * CloseClick closes the popup.
 */
using UnityEngine;

public class BrushManTip : ASteinUIBase
{
    private UISprite mFrameSprite;
    private UISprite qualityBg;
    private UIIcon mBrushIcon;
    private UILabel mBurshName;
    private UILabel mBrushLevel;
    private UILabel mBrushType;
    private UILabel mBrushDes;

    private GameObject mStars;
    private RiseStarConsumeData mConsumeitem;
    private TweenScale scale_1;
    private TweenScale scale_2;
    private TweenRotation rotation;
    private UILabel starNumLbl;


    public override void OnStart(object param = null)
    {
        // A null param leaves the stored data unchanged, and OnOpenComplete reads mConsumeitem
        // without a check.
        if (param == null)
        {
            return;
        }
        mConsumeitem = param as RiseStarConsumeData;

        UIOpenScaleAnim();

    }

    public override void OnOpenBegin()
    {

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        CommonTools.SetQuality(mFrameSprite, mConsumeitem.IceceptItem.item.quality);
        CommonTools.SetQualityBG(qualityBg, mConsumeitem.IceceptItem.item.quality);
        mBrushIcon.IconID = mConsumeitem.IceceptItem.item.iconId;
        // The name is SetNameByStar's text followed by the level and the localized string 44711 in
        // parentheses. For level 5 that is the name, then "(5", then that string, then ")".
        mBurshName.text = (BrushManDataManager.GetInstance().SetNameByStar(mConsumeitem.IceceptItem) + "(" + mConsumeitem.IceceptItem.level + ManualLangCommon.GetString(44711) + ")");
        mBrushLevel.text = mConsumeitem.IceceptItem.level.ToString();
        // The localized string 373 is used as a format pattern with iceceptType as its only
        // argument.
        mBrushType.text = string.Format(ManualLangCommon.GetString(373), mConsumeitem.IceceptItem.item.iceceptType);
        mBrushDes.text = mConsumeitem.IceceptItem.item.tips;
        ShowStarByStarLevel(mConsumeitem.IceceptItem.curStar);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "levelLabel":
                mBrushLevel = (widget as SUILableWidget).lable;
                break;
            case "NameLabel":
                mBurshName = (widget as SUILableWidget).lable;
                break;
            case "TedianLabel":
                mBrushType = (widget as SUILableWidget).lable;
                break;
            case "TipsLabel":
                mBrushDes = (widget as SUILableWidget).lable;
                break;
            case "starNum":
                starNumLbl = (widget as SUILableWidget).lable;
                break;
            case "frameSprite":
                mFrameSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "qualityBg":
                qualityBg = (widget as SUISpriteWidget).sprite;
                break;
            case "IconSprite":
                mBrushIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "stars":
                mStars = widget.widgetGo;
                break;
        }
    }

    public void CloseClick()
    {
        SelfClose();
    }

    /// <summary>
    /// The first lighting loop stops at the stars child count, so a larger starLevel is allowed.
    /// The visible result follows the 6-or-more rule below.
    /// </summary>
    private void ShowStarByStarLevel(int starLevel)
    {
        for (int i = 0; i < mStars.transform.childCount; i++)
        {
            mStars.transform.GetChild(i).GetComponent<UISprite>().alpha = 0;
        }
        for (int i = 0; i < starLevel && i < mStars.transform.childCount; i++)
        {
            mStars.transform.GetChild(i).GetComponent<UISprite>().alpha = 1;
        }

        // Everything lit by the loops above is hidden again here, so only the block below decides
        // what shows.
        for (int i = 0; i < mStars.transform.childCount; i++)
        {
            mStars.transform.GetChild(i).GetComponent<UISprite>().alpha = 0;
        }

        if (starLevel >= 6)
        {
            mStars.transform.GetChild(0).GetComponent<UISprite>().alpha = 1;
            starNumLbl.text = string.Format("X{0}", starLevel);
        }
        else
        {
            // Below six this loop is not capped by the child count, so the stars object needs at
            // least starLevel children.
            for (int i = 0; i < starLevel; i++)
            {
                mStars.transform.GetChild(i).GetComponent<UISprite>().alpha = 1;

            }
            starNumLbl.text = string.Empty;
        }
    }

    public override void OnStop(object param = null)
    {

    }

    private void UIOpenScaleAnim()
    {
        // Unity's overloaded null check is true once the tween has been destroyed, so each open
        // adds fresh tweens.
        if (scale_1 == null)
        {
            scale_1 = gameObject.AddComponent<TweenScale>();
        }
        // Stage one scales from 0.7 to 1.1 in 0.15 s. Stage two waits that 0.15 s and then scales
        // from 1.1 to 1 in 0.05 s.
        scale_1.from = new Vector3(0.7f, 0.7f, 0.7f);
        scale_1.to = new Vector3(1.1f, 1.1f, 1.1f);
        scale_1.duration = 0.15f;
        scale_1.PlayForward();

        if (scale_2 == null)
        {
            scale_2 = gameObject.AddComponent<TweenScale>();
        }
        scale_2.from = new Vector3(1.1f, 1.1f, 1.1f);
        scale_2.to = new Vector3(1, 1, 1);
        scale_2.duration = 0.05f;
        scale_2.delay = scale_1.duration;
        scale_2.PlayForward();

        // Both tweens are destroyed at 0.15 + 0.05 = 0.2 s, when stage two ends.
        Destroy(scale_1, scale_2.delay + scale_2.duration);
        Destroy(scale_2, scale_2.delay + scale_2.duration);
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
}
