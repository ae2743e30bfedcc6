/*
 * Result popup for a 2933 verve light response, shown in timed stages. OnStart hides the root,
 * title and extra-reward panel, clears both reward containers and restarts the background height
 * tween. After 0.2 s, DelayRefresh shows the root, plays the title effect and animates in the main
 * rewards, and the title appears 1 s after that. When every main item has finished animating, any
 * extra rewards are animated into the second container. Each finished item plays its own effect.
 * OnStop cancels pending timers and stops the animation and the effect.
 */
using UnityEngine;
using ProtoShapeShifting;
using System.Collections.Generic;

public class VerveResultUI : ASteinUIBase 
{
	ProtoShapeShifting.C2933_ShapeShiftingVerveLightRespMessage	rewardData;
	private SUIButtonWidget mConfirmBtn;
	private SUIButtonWidget mBgBtn;
	private ContainerWidget mItemContainer;
	
	private GameObject mAddRewardObj;
	private GameObject mTitle;
	private GameObject mRoot;
	private GameObject mTitleEffectPos;
	private ContainerWidget mAddRewardContainer;
	
	private ContainerAnimHelper mAwardAnim;
	private TweenHeight mTweenHeight;
	
	private ParticleEffectProxy mTitleEffect;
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
	
	public override void OnOpenBegin ()
	{
	}
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
		// The null checks let the window close even when a container was never assembled.
		if(mAddRewardContainer != null)
		{
			mAddRewardContainer.container.Clear();
		}
		if(mItemContainer != null)
		{
			mItemContainer.container.Clear();
		}
	}
	
	protected override void InitUI ()
	{
		base.InitUI ();
	}
	
	public override void OnStart (object param = null)
	{
		rewardData = param as C2933_ShapeShiftingVerveLightRespMessage;
		// The main reward list sits at y = 70 when there are extra rewards, which leaves room
		// below it. Otherwise it sits at y = 15.
		if(rewardData.additionLiteItem != null && rewardData.additionLiteItem.Count > 0)
		{
			mItemContainer.widgetGo.transform.localPosition = new Vector3(0,70,0);
		}
		else
		{
			mItemContainer.widgetGo.transform.localPosition = new Vector3(0,15,0);
		}
		mAddRewardObj.SetActive(false);
		mTitle.SetActive(false);
		mRoot.SetActive(false);
		mItemContainer.container.Clear();
		mAddRewardContainer.container.Clear();
		mTweenHeight.enabled = true;
		mTweenHeight.ResetToBeginning();
		// Unity's Invoke runs DelayRefresh 0.2 s later. If the window stops before then, the
		// CancelInvoke in OnStop drops the call.
		Invoke("DelayRefresh",(float)0.2);
	}
	
	private void DelayRefresh()
	{
		mRoot.SetActive(true);
		PlayTitleEffect();
		// The title appears 1 s after the root, which is 1.2 s after OnStart.
		Invoke("DelayRefresh1",(float)1);
		RefreshReward();
	}
	
	private void DelayRefresh1()
	{
		mTitle.SetActive(true);
	}
	
	private void RefreshReward()
	{
		List<ItemCell> tmpData = CommonTools.GetItemCell(rewardData.liteItem);
		mItemContainer.SetContents( tmpData.ToArray());
		mItemContainer.container.Reposition();
		// A new animation helper is made for each run. Removing each handler before adding it
		// ensures no handler is ever attached twice.
		mAwardAnim = new ContainerAnimHelper(mItemContainer.container);
		mAwardAnim.scaleToSmallTime = 0.1f;
		mAwardAnim.scaleToNormalTime = 0.05f;
		// Only this first helper chains on to RefreshAddReward. The extra-reward helper has no
		// completion handler, so the sequence ends with it.
		mAwardAnim.OnAllAnimComplete -= RefreshAddReward;
		mAwardAnim.OnAllAnimComplete += RefreshAddReward;
		mAwardAnim.itemAnimCompleteEvt -= ShowShankuangEffect;
		mAwardAnim.itemAnimCompleteEvt += ShowShankuangEffect;
		mAwardAnim.Reset();
		mAwardAnim.PrepareItem();
		mAwardAnim.Begin();
	}
	
	private void RefreshAddReward()
	{
		List<ItemCell> tmpData = CommonTools.GetItemCell(rewardData.additionLiteItem);
		if(tmpData != null && tmpData.Count > 0)
		{
			mAddRewardObj.SetActive(true);
			mAddRewardContainer.SetContents(tmpData.ToArray());
			mAddRewardContainer.container.Reposition();
			// The main-list helper is stopped before it is replaced. After this, mAwardAnim refers
			// to the extra-reward helper, which is the one OnStop stops.
			mAwardAnim.Stop();
			mAwardAnim = new ContainerAnimHelper(mAddRewardContainer.container);
			mAwardAnim.scaleToSmallTime = 0.1f;
			mAwardAnim.scaleToNormalTime = 0.05f;
			mAwardAnim.itemAnimCompleteEvt -= ShowShankuangEffect;
			mAwardAnim.itemAnimCompleteEvt += ShowShankuangEffect;
			mAwardAnim.Reset();
			mAwardAnim.PrepareItem();
			mAwardAnim.Begin();
		}
		else
		{
			// With no extra rewards, the panel stays hidden and nothing more is animated.
			mAddRewardObj.SetActive(false);
		}

	}
	
	private void PlayTitleEffect()
	{
		// The effect proxy is made only once per open. OnStop terminates it and sets it to null,
		// so the next open makes a fresh one.
		if(mTitleEffect == null)
		{
			mTitleEffect = new ParticleEffectProxy(mTitleEffectPos);
		}
		
		mTitleEffect.SetAttachToPanel(true);
		mTitleEffect.SetScale(1f);
		mTitleEffect.Play(26284.ToString(),false);
	}
	
	/// <summary>
	/// This cast relies on both containers using SoulGoodsTemplate cells, as set in
	/// ManualAssembleUI.
	/// </summary>
	private void ShowShankuangEffect(ASUIItemBase item)
	{
		(item as SoulGoodsTemplate).ShowEffect();
	}
	
	public override void OnStop (object param = null)
	{
		base.OnStop (param);
		// Cancels both delayed calls, so a window closed early never shows its root or title
		// later.
		CancelInvoke();
		if(mAwardAnim != null)
		{
			mAwardAnim.Stop();
			mAwardAnim = null;
		}
		if(mTitleEffect != null)
		{
			mTitleEffect.Terminate();
			mTitleEffect = null;
		}
	}
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch(widget.widgetGo.name)
		{
			case "bg":
				mBgBtn = widget as SUIButtonWidget;
				break;
			case "item_container":
				mItemContainer = widget as ContainerWidget;
				break;
			case "confirm_btn":
				mConfirmBtn = widget as SUIButtonWidget;
				break;
			case "addReward":
				mAddRewardObj = widget.widgetGo;
				break;
			case "addContainer":
				mAddRewardContainer = widget as ContainerWidget;
				break;
			case "background":
				mTweenHeight = widget.GetComponent<TweenHeight>();
				break;
			case "title":
				mTitle = widget.widgetGo;
				break;
			case "root":
				mRoot = widget.widgetGo;
				break;
			case "title_effect":
				mTitleEffectPos = widget.widgetGo;
				break;
		}
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		// One template prefab is loaded and shared by the main reward container and the
		// extra-reward container.
		SoulGoodsTemplate item_template = SteinGeneralUtils.EnsureComponent<SoulGoodsTemplate> (Module.LoadGameObject("SoulGoodsTemplate"));
		mItemContainer.SetPrefab(item_template);
		mAddRewardContainer.SetPrefab(item_template);
	}
	
	public void OnBackgroundClick () 
	{
		SelfClose();
	}
	
}
