/*
 * Drives one slot on the group board. SetContentImpl places the item at the point's x and y,
 * resets it with ClearIcon and handles the lock. A slot reached for the first time shows its lock
 * text and plays the unlock effect after half a second. A slot above the role level stays locked
 * and unclickable. RefreshIcon then shows the assigned fellow or an empty slot, and dropping a
 * dragged item here raises item events for both sides.
 */
using ProtoPartner;
using UnityEngine;

public class FellowGroupTemplate : ASUIItemBase
{
	public UIToggle mClick;
	private UIButton mClickBtn;
	private UISprite mClickSpr;
	private UIIcon mIcon;
	private UILabel mLevel;
	private UISprite mQuality;
	private UILabel mHint;
	private GameObject mFocus;
	private UILabel mLockLabel;
	private GameObject mLockEffectObj;
	private ParticleEffectProxy mLockEffect;

    public int mID;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
        string widgetName = widget.widgetGo.name;
        switch (widgetName)
		{
			case "Click": 
				mClick = widget.widgetGo.GetComponent<UIToggle>();
				mClickBtn = widget.widgetGo.GetComponent<UIButton>();
				mClickSpr = widget.widgetGo.GetComponent<UISprite>();
				UIEventListener.Get(widget.widgetGo).onDrop = OnSelfBattleItemDrop;
				// The drag controller moves this whole item and uses mDragTime 0.2. It is enabled
				// only while the slot holds a fellow, which RefreshIcon sets.
				ItemDragController item = SteinGeneralUtils.EnsureComponent<ItemDragController>(widget.widgetGo);
				item.mDragItem = base.gameObject;
				item.mDragTime = 0.2f;
				break;
			case "Icon": 
				mIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "Level": 
				mLevel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Quality": 
				mQuality = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "Hint": 
				mHint = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Lock": 
				mLockLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Focus": 
				mFocus = widget.widgetGo;
				break;
			case "LockEffect": 
				mLockEffectObj = widget.widgetGo;
				break;
		}
	}
	
	
	public override void SetContentImpl(object content)
	{
		PartnerGroupPointItem data = content as PartnerGroupPointItem;
		gameObject.transform.localPosition = new Vector3(data.x, data.y, 0f);
		ClearIcon();
		if (!data.playLock && data.level<=RoleCharacter.GetInstance().Level)
		{
			// playLock is set on the data object itself, so the unlock effect plays only once per
			// point and not on every refill.
			data.playLock = true;
			mLockLabel.gameObject.SetActive(true);
			mLockLabel.text = string.Format(ManualLangCommon.GetString(1000602), data.level);
			mHint.text = string.Empty;
			Invoke("PlayLock", 0.5f);
		}
		else if (data.level>RoleCharacter.GetInstance().Level)
		{
			mLockLabel.gameObject.SetActive(true);
			mLockLabel.text = string.Format(ManualLangCommon.GetString(1000602), data.level);
			mClick.enabled = false;
			mClickBtn.enabled = false;
			mHint.text = string.Empty;
		}
	}
	
	public void ClearIcon()
	{
		mClick.enabled = true;
		mClick.Set(false);
		mClickBtn.enabled = true;
		// When id is 0, the click sprite is turned 45 degrees and a different hint text is used.
		// Other slots get no rotation.
		if (id==0)
		{
			mClickSpr.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 45));
		}
		else
		{
			mClickSpr.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
		}
		mIcon.gameObject.SetActive(false);
		mFocus.SetActive(false);
		mLockLabel.gameObject.SetActive(false);
		mLockEffectObj.SetActive(false);
		mHint.text = ManualLangCommon.GetString(id==0? 73002:73062);
		mClick.gameObject.GetComponent<ItemDragController>().enabled = false;
	}

    public void RefreshIcon(int id)
	{
		mID = id;
		// An id of 0 or less empties the slot, except while the lock label is shown, so a locked
		// or still-unlocking slot keeps its lock text.
		if (mID <= 0)
		{
			if (!mLockLabel.gameObject.activeSelf)
            {
                ClearIcon();
            }
			return;
		}

		PartnerBaseItem game = FellowManager.GetInst().GetFellow(mID);
		mIcon.gameObject.SetActive(true);
		mIcon.IconID = game.iconId;
		mLevel.text = game.upgradeItem.upgradeLevel.ToString();
		CommonTools.SetQuality(mQuality, game.quality);
		mClick.Set(false);
		mFocus.SetActive(false);
		mClick.gameObject.GetComponent<ItemDragController>().enabled = true;
		// During the unlock delay the icon stays hidden, and StopLockEffect shows it afterwards
		// when mID is above 0.
		if (mLockLabel.gameObject.activeSelf)
		{
			mIcon.gameObject.SetActive(false);
		}
	}
	
	public void OnClickSelect()
	{
		InvokeItemEvent(0);
	}
	
	private void OnSelfBattleItemDrop(GameObject pDrop, GameObject pDrag)
	{
		// The drop is ignored unless the dragged object has an enabled drag controller with
		// mPreHoldOK set, so an empty slot cannot be dragged.
		if (pDrag == null || pDrop == null || pDrag.GetComponent<ItemDragController>() == null || !pDrag.GetComponent<ItemDragController>().enabled || !pDrag.GetComponent<ItemDragController>().mPreHoldOK)
		{
			return;
		}
		FellowGroupTemplate temp1 = pDrag.GetComponentInParent<FellowGroupTemplate>();
		FellowFightTemplate temp2 = pDrag.GetComponentInParent<FellowFightTemplate>();
		// Listeners get event -1 first, then event 0 from the dragged item, then event 0 from this
		// slot, and they depend on that order.
		if (temp1!=null)
		{
			InvokeItemEvent(-1);
			temp1.OnClickSelect();
			OnClickSelect();
		}
		else if (temp2!=null)
		{
			InvokeItemEvent(-1);
			temp2.OnClickSelect();
			OnClickSelect();
		}
	}
	
	public void PlayLock()
	{
		mLockEffectObj.SetActive(true);
		mLockEffect = new ParticleEffectProxy(mLockEffectObj);
		mLockEffect.SetAttachToPanel(true);
		mLockEffect.SetScale(1f);
		mLockEffect.Play(26273.ToString(), false);
		Invoke("StopLockEffect", 1f);
	}
	
	public void StopLockEffect()
	{
		mLockLabel.gameObject.SetActive(false);
		mLockEffectObj.SetActive(false);
		mHint.text = ManualLangCommon.GetString(id==0? 73002:73062);
		if (mID>0)
		{
			mIcon.gameObject.SetActive(true);
		}
	}
	
    public override void OnRemove()
    {
        base.OnRemove();
		if (mLockEffect!=null)
		{
			mLockEffect.Terminate();
			mLockEffect = null;
		}
    }
}
