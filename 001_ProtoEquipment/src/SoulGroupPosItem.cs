/*
 * Displays one slot of a soul group and reports selection through item events.
 * OnPostWidgetAssemble caches the slot's widgets by name and hooks drops on the Click widget.
 * SetContentImpl then picks one of three states (locked, empty or filled) from the slot's required
 * level, SoulManager's verve level and the soul found for the slot's instanceId. GetGroupPointItem
 * returns the last slot data set.
 */
using UnityEngine;

public class SoulGroupPosItem : ASUIItemBase {

    private UIToggle mClick;
    private UIButton mClickBtn;
    private UIIcon mIcon;
    private GameObject mFocus;
    private GameObject mFight;
    private UISprite mQuality;
    private UILabel mLevel;
    private UISprite mElement;
    private GameObject mInfo;
    private GameObject mNull;

    private GameObject mLock;
    private UILabel mLockDesc;

    private ProtoShapeShifting.ShapeShitingGroupPointItem mPointItem;

    public override void OnPostWidgetAssemble (WidgetBase widget)
    {
        base.OnPostWidgetAssemble (widget);
        switch (widget.widgetGo.name) {
            case "Click":
                mClick = widget.widgetGo.GetComponent<UIToggle> ();
                mClickBtn = widget.widgetGo.GetComponent<UIButton> ();
                // Drops onto the Click widget go to OnItemDrop, which reacts when a SoulGroupItem
                // is dragged onto this slot.
                UIEventListener.Get (widget.widgetGo).onDrop = OnItemDrop;
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon> ();
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
            case "Fight":
                mFight = widget.widgetGo;
                break;
            case "Quality":
                mQuality = (widget as SUISpriteWidget).sprite;
                break;
            case "Level":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "Element":
                mElement = (widget as SUISpriteWidget).sprite;
                break;
            case "Info":
                mInfo = widget.widgetGo;
                break;
            case "Null":
                mNull = widget.widgetGo;
                break;
            case "Lock":
                mLock = widget.widgetGo;
                break;
            case "LockDesc":
                mLockDesc = (widget as SUILableWidget).lable;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl (object content)
    {
        // Focus is cleared before anything else, including the early return for non-slot content,
        // so a reused item never keeps its old highlight.
        SetFocusState (false);
        mPointItem = content as ProtoShapeShifting.ShapeShitingGroupPointItem;
            
        if (mPointItem == null)
            return;

        // The slot opens once the verve level reaches its level: with verve 20 and slot level 30
        // it stays locked, and at 30 it opens. A locked slot shows only the lock text, with the
        // level put into the format string, and has its toggle and button disabled.
        if (SoulManager.GetInstance ().GetVerveLevel () < mPointItem.level){
            mLock.SetActive (true);
            mLockDesc.text = string.Format (ManualLangCommon.GetString (1001202, false), mPointItem.level);
            mNull.SetActive (false);
            mInfo.SetActive (false);
            mClick.enabled = false;
            mClickBtn.enabled = false;
            return;
        }else{
            // Re-enabled here because earlier content may have disabled them.
            mClick.enabled = true;
            mClickBtn.enabled = true;
        }

        ProtoShapeShifting.ShapeShiftingItem item = SoulManager.GetInstance ().GetSoul (mPointItem.instanceId);

        // An empty instanceId and an id that SoulManager cannot resolve both count as an empty
        // slot.
        if (string.IsNullOrEmpty (mPointItem.instanceId) || item == null) {
            mLock.SetActive (false);
            mNull.SetActive (true);
            mInfo.SetActive (false);

            if (!mPointItem.playLock)
                mPointItem.playLock = true;
            
        } else {
            mLock.SetActive (false);
            mNull.SetActive (false);
            mInfo.SetActive (true);

            // For a filled slot, the icon, quality frame, upgrade level and element icon all come
            // from the ShapeShiftingItem resolved above.
            mIcon.IconID = item.iconId;
            CommonTools.SetQuality (mQuality, item.quality);
            mLevel.text = item.upgradeItem.upgradeLevel.ToString ();
            SetElementSprite (mElement, item.fiveType);
        }


    }

    private void SetElementSprite (UISprite sprite, int spriteType)
    {
        switch (spriteType) {
            case 1:
                sprite.spriteName = "bs_jin1";
                break;
            case 2:
                sprite.spriteName = "bs_mu1";
                break;
            case 3:
                sprite.spriteName = "bs_shui1";
                break;
            case 4:
                sprite.spriteName = "bs_huo1";
                break;
            case 5:
                sprite.spriteName = "bs_tu1";
                break;
            // Any other type sets an empty name, so a previous element icon is not kept.
            default:
                sprite.spriteName = string.Empty;
                break;
        }
    }

    public void OnClickSelect ()
    {
        // Event 0 reports a selection of this slot to the item's event listeners.
        InvokeItemEvent (0);
    }

    private void OnItemDrop (GameObject pDrop, GameObject pDrag)
    {
        if (pDrag == null)
            return;
        // GetComponentInParent searches the dragged object and its parents, so a drag started on a
        // child of a SoulGroupItem still counts.
        SoulGroupItem selectItem = pDrag.GetComponentInParent<SoulGroupItem> ();

        if (selectItem != null) {
            // The order matters: event -1 fires first, then the dragged item's OnClickSelect runs,
            // then this slot raises its own event 0.
            InvokeItemEvent (-1);
            selectItem.OnClickSelect ();
            this.OnClickSelect ();
        }
    }

    public ProtoShapeShifting.ShapeShitingGroupPointItem GetGroupPointItem ()
    {
        return mPointItem;
    }

    public void SetFocusState (bool b)
    {
        // This only toggles the Focus object and keeps no state, which is why SetContentImpl
        // resets it on every call.
        mFocus.SetActive (b);
    }

}
