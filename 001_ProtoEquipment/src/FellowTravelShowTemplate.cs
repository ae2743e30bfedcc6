/*
 * Shows one fellow slot by partner id. Null or 0 gives an empty slot with the add marker. A
 * negative id hides the whole slot. An unknown positive id also gives an empty slot. A known id
 * shows its icon and quality, and clicking raises item event 0.
 */
using UnityEngine;

public class FellowTravelShowTemplate : ASUIItemBase
{
    private UIIcon mIcon;

    private UISprite mQuality;

    private GameObject mAdd;

    public int mID;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Add":
                mAdd = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            ClearIcon();
            mID = 0;
            return;
        }
        int num = (int)content;
        mID = num;
        if (num == 0)
        {
            ClearIcon();
            return;
        }
        // A negative id hides the add marker too, so the slot shows nothing. mID keeps the
        // negative value.
        if (num < 0)
        {
            ClearIcon();
            mAdd.gameObject.SetActive(false);
            return;
        }
        // The fellow is looked up in the manager's data each time, so a slot whose id is no longer
        // known falls back to the empty look.
        ProtoPartner.PartnerBaseItem fellow = FellowManager.GetInst().GetFellow(num);
        if (fellow == null)
        {
            ClearIcon();
            return;
        }
        mIcon.gameObject.SetActive(true);
        mQuality.gameObject.SetActive(true);
        mAdd.gameObject.SetActive(true);
        mIcon.IconID = fellow.iconId;
        CommonTools.SetQuality(mQuality, fellow.quality);
    }

    public void ClearIcon()
    {
        mIcon.gameObject.SetActive(false);
        mQuality.gameObject.SetActive(false);
        mAdd.gameObject.SetActive(true);
    }

    /// <summary>
    /// Raises item event 0 for whichever owner listens to this slot's container.
    /// </summary>
    public void OnClickSelect()
    {
        InvokeItemEvent(0);
    }
}
