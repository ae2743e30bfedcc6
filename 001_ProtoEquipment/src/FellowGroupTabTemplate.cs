/*
 * Shows one group tab. SetContentImpl stores the PartnerGroupItem, turns the toggle on only when
 * id is 0, copies the name to both labels and shows the lock while the group's level is above the
 * role level, then refreshes the red point. OnAdd and OnRemove pair the subscription of
 * UpdatePoint to the manager's tab event. PlayLock runs an effect that hides the lock after one
 * second.
 */
using ProtoPartner;
using UnityEngine;

public class FellowGroupTabTemplate : ASUIItemBase
{
	private UIToggle mClick;
	private UIButton mClickBtn;
	private UILabel mNameLabel;
	private UILabel mNameLabel2;
	private GameObject mLock;
	private GameObject mLockEffectObj;
	private ParticleEffectProxy mLockEffect;
	private UISprite mUnSelectSpr;
	private GameObject mPoint;
	public PartnerGroupItem mGroup;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
		base.OnPostWidgetAssemble(widget);
        string widgetName = widget.widgetGo.name;
        switch (widgetName)
		{
			case "Click": 
				mClick = widget.widgetGo.GetComponent<UIToggle>();
				mClickBtn = widget.widgetGo.GetComponent<UIButton>();
				break;
			case "Label": 
				mNameLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Label2": 
				mNameLabel2 = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Lock": 
				mLock = widget.widgetGo;
				break;
			case "LockEffect": 
				mLockEffectObj = widget.widgetGo;
				break;
			case "UnSelect": 
				mUnSelectSpr = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "Point": 
				mPoint = widget.widgetGo;
				break;
		}
	}
	
    public override void SetContentImpl(object content)
	{
		mGroup = content as PartnerGroupItem;
		mClick.Set(this.id==0);
		mNameLabel.text = mGroup.groupName;
		mNameLabel2.text = mGroup.groupName;
		mLockEffectObj.SetActive(false);
		mLock.SetActive(mGroup.level>RoleCharacter.GetInstance().Level);
		if (mUnSelectSpr!=null)
		{
			// The sprite's gray state depends on whether the group is locked or already an active
			// battle group, and the negation of that flag is what is passed on.
			bool gray = (mGroup.level>RoleCharacter.GetInstance().Level || FellowManager.GetInst().IsBattleGroupActive(mGroup.groupId));
			ColorUtils.GraySprite(mUnSelectSpr, !gray);
		}

        UpdatePoint();
	}

    public void UpdatePoint()
    {
        if (mPoint == null)
        {
            return;
        }
        // The point is hidden first. It shows again only for a selected battle group with an open
        // slot that has no partner (partnerId 0 or less), and then only if the red point system
        // reports one.
        mPoint.SetActive(false);
        PartnerBattleGroupItem btmItem = FellowManager.GetInst().GetBattleGroup(mGroup.groupId);
        if (btmItem == null || btmItem.select == false)
        {
            return;
        }
        for (int i = 0; i < btmItem.battleInfoItem.Count; i++)
        {
            PartnerBattleInfoItem piItem = btmItem.battleInfoItem[i];
            if(FellowManager.GetInst().IsOpenInGroup(btmItem.groupId, i) && piItem.partnerId <= 0)
            {
                mPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(71));
                break;
            }
        }
        
    }
	
	public void OnClickSelect()
	{
		InvokeItemEvent(0);
	}
	
	public void PlayLock()
	{
		mLockEffectObj.SetActive(true);
		mLockEffect = new ParticleEffectProxy(mLockEffectObj);
		mLockEffect.SetAttachToPanel(true);
		mLockEffect.SetScale(1f);
		mLockEffect.Play(26273.ToString(), false);
		// Invoke calls the method by name, so renaming StopLockEffect would leave the effect and
		// lock visible.
		Invoke("StopLockEffect", 1f);
	}
	
	public void StopLockEffect()
	{
		mLockEffectObj.SetActive(false);
		mLock.SetActive(false);
	}

    public override void OnAdd()
    {
        base.OnAdd();
        FellowManager.GetInst().OnGroupTabInvoke += UpdatePoint;
    }

    public override void OnRemove()
    {
        base.OnRemove();
		if (mLockEffect!=null)
		{
			mLockEffect.Terminate();
			mLockEffect = null;
		}
        FellowManager.GetInst().OnGroupTabInvoke -= UpdatePoint;
    }
}
