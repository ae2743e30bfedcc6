/*
 * Renders one realm level row from a DanYaoRealmClass. The sprite and level name are always set,
 * then realmState picks the styling: state 0 greys the sprite, hides the effect and clears the
 * description, state 1 keeps colour and shows the effect, and state 2 keeps colour, hides the
 * effect and shows the level's text.
 */
using UnityEngine;

public class DanYaoRealmItem : ASUIItemBase
{

    private UILabel mDesLbl;

    private GameObject mEff;

    private UILabel mRealmNameLbl;

    private UISprite mSpt;

    private ParticleEffectProxy mEffect;

    public DanYaoRealmItem()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Sprite":
                mSpt = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "realmName":
                mRealmNameLbl = (widget as SUILableWidget).lable;
                break;
            case "eff":
                mEff = widget.widgetGo;
                break;
            case "desLbl":
                mDesLbl = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        DanYaoRealmClass mClass = content as DanYaoRealmClass;
        mSpt.spriteName = mClass.sptName;
        mRealmNameLbl.text = mClass.levelName;
        // Any state other than 0, 1 or 2 leaves grey, effect and description as the row last had
        // them.
        switch (mClass.realmState)
        {
            case 0:
                ColorUtils.GraySprite(mSpt, true);
                mEff.SetActive(false);
                mDesLbl.text = string.Empty;
                break;
            case 1:
                ColorUtils.GraySprite(mSpt, false);
                mEff.SetActive(true);
                mDesLbl.text = string.Empty;
                break;
            case 2:
                ColorUtils.GraySprite(mSpt, false);
                mEff.SetActive(false);
                mDesLbl.text = mClass.content;
                if (mEff.transform.childCount > 0)
                {
                    return;
                }
                break;
            default:
                break;
        }
    }
}
