/*
 * Shows one phase card of the final stage from a FourSeasChaosDetailItem and decides whether the
 * card is locked or selected by comparing its phase with TombKingData's current phase. An unlocked
 * card fills its container with maxGroup TombKingMainFinalGroup items, which OnInit sets as the
 * template, and refreshes each one with the card's phase. The card that matches the current phase
 * raises item event 0 through OnClickSelect while its content is being set. The outer list learns
 * which card is active through that event.
 */
using System;
using UnityEngine;

public class TombKingMainFinalTemplate : ASUIItemBase
{
    private UIToggle mBtn;
    private UISprite mBg;
    private UISprite mFocus;
    private UISprite mFocus2;
    private UISprite mTitle;
    private ContainerWidget mContain;
    private GameObject mArrow;
    private GameObject mArrow2;
    private UILabel mInfoLabel;
    private UILabel mNextLabel;
    /// <summary>
    /// This field is public and holds the last content given to SetContentImpl.
    /// </summary>
    public ProtoFourSeas.FourSeasChaosDetailItem mData;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Btn":
                {
                    mBtn = widget.widgetGo.GetComponent<UIToggle>();
                    break;
                }
            case "Bg":
                {
                    mBg = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "Focus":
                {
                    mFocus = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "Focus2":
                {
                    mFocus2 = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "Title":
                {
                    mTitle = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "Contain":
                {
                    mContain = widget as ContainerWidget;
                    break;
                }
            case "Arrow":
                {
                    mArrow = widget.widgetGo;
                    break;
                }
            case "Arrow2":
                {
                    mArrow2 = widget.widgetGo;
                    break;
                }
            case "Info":
                {
                    mInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Next":
                {
                    mNextLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
        }
    }

    /// <summary>
    /// SetModule(84) runs before the group template is loaded. The container needs that template
    /// before SetContentImpl adds group items to it, and a load failure is only logged.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        try
        {
            base.SetModule(84);
            GameObject prefab = base.LoadGameObject("TombKingMainFinalGroup");
            mContain.SetPrefab(SteinGeneralUtils.EnsureComponent<TombKingMainFinalGroup>(prefab));
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError(ex.ToString());
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        mData = content as ProtoFourSeas.FourSeasChaosDetailItem;
        // A card is locked when its phase is later than the current one. For example, with current
        // phase 3, phase 2 is open, phase 3 is open and selected, and phase 4 is locked.
        bool locked = mData.phaseId > TombKingData.GetInstance().mCurPhaseID;
        mFocus.gameObject.SetActive(false);
        mFocus2.gameObject.SetActive(false);
        // A current phase of -1 unlocks every card and selects the phase 4 card instead of a
        // matching one.
        if (TombKingData.GetInstance().mCurPhaseID == -1)
        {
            if (mData.phaseId == 4)
            {
                OnClickSelect();
                mFocus.gameObject.SetActive(true);
                mFocus2.gameObject.SetActive(true);
            }
            locked = false;
        }
        else
        {
            // Only the card whose phase equals the current phase raises the select event and shows
            // both focus sprites. All other cards have them hidden above.
            if (mData.phaseId == TombKingData.GetInstance().mCurPhaseID)
            {
                OnClickSelect();
                mFocus.gameObject.SetActive(true);
                mFocus2.gameObject.SetActive(true);
            }
        }
        // The toggle is forced off and disabled, so the card cannot be toggled by input. Selection
        // comes only from the event raised above.
        mBtn.Set(false);
        mBtn.enabled = false;
        // Phases 2, 3 and 4 each set a title sprite, greyed when locked, and an accent colour. A
        // locked card gets a plain FFFFFF background, while the focus sprites always get the
        // accent. Phase 2 puts the title at y 210 and the info at y -190; phases 3 and 4 use 140
        // and -150. Any other phase keeps its previous sprite, colours and positions.
        switch (mData.phaseId)
        {
            case 2:
                {
                    mTitle.spriteName = "S_bjs";
                    ColorUtils.GraySprite(mTitle, locked);
                    mBg.color = CommonTools.HexToRGB((locked) ? "FFFFFF" : "658EFD");
                    mFocus.color = CommonTools.HexToRGB("658EFD");
                    (mFocus2).color = CommonTools.HexToRGB("658EFD");
                    mTitle.transform.localPosition = new UnityEngine.Vector3(mTitle.transform.localPosition.x, 210f, mTitle.transform.localPosition.z);
                    mInfoLabel.transform.localPosition = new UnityEngine.Vector3(mInfoLabel.transform.localPosition.x, -190f, mInfoLabel.transform.localPosition.z);
                    break;
                }
            case 3:
                {
                    mTitle.spriteName = "S_zjs";
                    ColorUtils.GraySprite(mTitle, locked);
                    mBg.color = CommonTools.HexToRGB((locked) ? "FFFFFF" : "A947F2");
                    mFocus.color = CommonTools.HexToRGB("A947F2");
                    (mFocus2).color = CommonTools.HexToRGB("A947F2");
                    mTitle.transform.localPosition = new UnityEngine.Vector3(mTitle.transform.localPosition.x, 140f, mTitle.transform.localPosition.z);
                    mInfoLabel.transform.localPosition = new UnityEngine.Vector3(mInfoLabel.transform.localPosition.x, -150f, mInfoLabel.transform.localPosition.z);
                    break;
                }
            case 4:
                {
                    mTitle.spriteName = "S_gjs";
                    ColorUtils.GraySprite(mTitle, locked);
                    mBg.color = CommonTools.HexToRGB((locked) ? "FFFFFF" : "FFE552");
                    mFocus.color = CommonTools.HexToRGB("FFE552");
                    (mFocus2).color = CommonTools.HexToRGB("FFE552");
                    mTitle.transform.localPosition = new UnityEngine.Vector3(mTitle.transform.localPosition.x, 140f, mTitle.transform.localPosition.z);
                    mInfoLabel.transform.localPosition = new UnityEngine.Vector3(mInfoLabel.transform.localPosition.x, -150f, mInfoLabel.transform.localPosition.z);
                    break;
                }
        }
        // Runs after the sprite name changes so the title widget is resized to the new sprite.
        mTitle.MakePixelPerfect();
        // The "to next" line appears only for a positive topNToNext; zero or a negative value
        // hides it.
        if (mData.topNToNext > 0)
        {
            mNextLabel.gameObject.SetActive(true);
            mNextLabel.text = string.Format(ManualLangCommon.GetString(94231, false), mData.topNToNext);
        }
        else
        {
            mNextLabel.gameObject.SetActive(false);
        }
        (mContain.container).Clear();
        if (locked)
        {
            mArrow.SetActive(false);
            mArrow2.SetActive(false);
            mInfoLabel.text = string.Empty;
            return;
        }
        // AddNullItemForContain is given maxGroup, and the loop then reads items 0 to maxGroup-1
        // from the container and refreshes each with this card's phase.
        CommonTools.AddNullItemForContain(mContain, mData.maxGroup);
        for (int i = 0; i < mData.maxGroup; i++)
        {
            TombKingMainFinalGroup group = (mContain.container).GetItem(i) as TombKingMainFinalGroup;
            group.Refresh(mData.phaseId);
        }
        (mContain.container).Reposition();
        // Both arrows show only when there are five or more groups, so four groups show none.
        mArrow.SetActive((mData.maxGroup >= 5));
        mArrow2.SetActive((mData.maxGroup >= 5));
        mInfoLabel.text = string.Empty;
        // The rank line is added only for a positive myRank. The group line is added for myGroup 0
        // or more and shown one-based, so myGroup 0 reads as 1.
        if (mData.myRank > 0)
        {
            mInfoLabel.text = ManualLangCommon.GetString(94209, true) + mData.myRank + "\n";
        }
        if (mData.myGroup >= 0)
        {
            UILabel uILabel = mInfoLabel;
            uILabel.text = uILabel.text + ManualLangCommon.GetString(94221, true) + (mData.myGroup + 1);
        }
    }

    public void OnClickSelect()
    {
        InvokeItemEvent(0);
    }
}
