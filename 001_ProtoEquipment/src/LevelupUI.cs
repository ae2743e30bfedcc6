/*
 * Popup shown for a level-up notify message. It hides the role head's pop text group, plays a
 * particle effect on the "Effect" widget and schedules Close 1.5 seconds later through Invoke.
 * ShowAttri can show an attribute panel whose rows are LevelupAttriTemplate items, then FadeTo
 * fades the panel and closes on the tween's finish. OnStop shows the role head group again and
 * releases the effect, and OnCloseComplete calls the role head only after closing ends.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;

public class LevelupUI : ASteinUIBase
{
	private UISprite mPanel;
	private TweenAlpha mATween;
	private ContainerWidget mContain;
	private GameObject mEffectObj;
	private ParticleEffectProxy mEffect;
	private List<ProtoCommon.AttriTypeValueItem> mAttris;
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		switch (widget.widgetGo.name)
		{
		case "Panel":
			mPanel = widget.widgetGo.GetComponent<UISprite>();
			mATween = mPanel.GetComponent<TweenAlpha>();
			break;
		case "Contain":
			mContain = widget as ContainerWidget;
			// The template gets this module's id before it is set as the container's prefab.
			LevelupAttriTemplate levelup = SteinGeneralUtils.EnsureComponent<LevelupAttriTemplate> (Module.LoadGameObject ("LevelupAttriTemplate"));
			levelup._moduleId = this.Module.ModuleID;
			mContain.SetPrefab(levelup);
			break;
		case "Effect":
			mEffectObj = widget.widgetGo;
			break;
		}
	}

	public override void OnStart (object param = null)
	{
		// Hides the role head's UI group 2 for the effect. OnStop shows it again, so the two calls must
		// stay paired.
		SteinModuleManager.GetInstance ().HideOrShowUI (XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.POP_TEXT_UI, false);
		ProtoRole.C0483_LevelUpNotifyMessage msg = param as ProtoRole.C0483_LevelUpNotifyMessage;
		// Each open builds a new proxy; OnStop stops it, terminates it and clears the field.
		mEffect = new ParticleEffectProxy (mEffectObj);
		mEffect.SetAttachToPanel(true);
		mEffect.SetScale(1.0f);
		mEffect.Play((23294).ToString(), false);
		// The panel is hidden here and shown only by ShowAttri.
		mPanel.gameObject.SetActive(false);
		// Invoke looks Close up by name and runs it after 1.5 s of scaled game time.
		Invoke ("Close", 1.5f);
	}

	public override void OnOpenBegin ()
	{
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}
	
	public override void OnStop (object param = null)
	{
		SteinModuleManager.GetInstance ().HideOrShowUI (XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.POP_TEXT_UI, true);
		// Depends on OnStart having created mEffect.
		mEffect.Stop();
		mEffect.Terminate();
		mEffect = null;
	}
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
		// Only after closing finishes is the role head called with SPECIAL_UI_NEXT.
		SteinModuleManager.GetInstance ().CallModule (XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_NEXT, null);
	}
	
	#region implemented abstract members of ASteinUIBase
	
	public override string DefaultLayer 
	{
		get 
		{
			return "Tip";
		}
	}
	
	public override string Displayer 
	{
		get 
		{
			return "Main";
		}
	}
	#endregion
	
	public void ShowAttri()
	{
		mPanel.gameObject.SetActive(true);
		mContain.SetContents(mAttris.ToArray());
		mContain.container.Reposition();
		// FadeTo runs 1.5 s after the rows appear.
		Invoke ("FadeTo", 1.5f);
	}
	
	public void FadeTo()
	{
		mATween.enabled = true;
		mATween.ResetToBeginning();
		// Close is added to the tween's finish list, so the window closes when the fade completes.
		EventDelegate.Add(mATween.onFinished, Close);
	}
	
	public void Close()
	{
		SelfClose();
	}
}
