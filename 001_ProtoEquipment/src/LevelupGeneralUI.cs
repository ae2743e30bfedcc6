/*
 * Level-up popup. It plays a particle effect, hides the role head's pop text group while open and
 * closes itself 1.5 seconds after OnStart. ShowAttri shows the attribute panel and schedules
 * FadeTo, which plays the panel's alpha tween and closes when it ends. Each step is scheduled by
 * method name through Invoke, so renaming Close or FadeTo breaks the chain. OnStop frees the
 * effect, and OnCloseComplete calls the role head once closing is done.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;

public class LevelupGeneralUI : ASteinUIBase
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
			// Rows use LevelupAttriTemplate, which gets this module's id before it becomes the
			// container's prefab.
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
		// The role head's UI group 2 stays hidden until OnStop shows it again. Keep the two calls
		// paired.
		SteinModuleManager.GetInstance ().HideOrShowUI (XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.POP_TEXT_UI, false);
		// A new proxy wraps the effect object on each open; OnStop stops and terminates it.
		mEffect = new ParticleEffectProxy (mEffectObj);
		mEffect.SetAttachToPanel(true);
		mEffect.SetScale(1.0f);
		mEffect.Play((23294).ToString(), false);
		// The attribute panel stays hidden unless ShowAttri turns it on.
		mPanel.gameObject.SetActive(false);
		// Invoke calls by name after 1.5 s of scaled game time.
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
		// mEffect is set only in OnStart, so this relies on OnStart having run.
		mEffect.Stop();
		mEffect.Terminate();
		mEffect = null;
	}
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
		// The role head gets the SPECIAL_UI_NEXT call only once closing has finished.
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
		// The fade starts 1.5 s after the rows are laid out.
		Invoke ("FadeTo", 1.5f);
	}
	
	public void FadeTo()
	{
		mATween.enabled = true;
		// Replays the tween from its start and adds Close to its finish list, so the window closes
		// when the fade ends.
		mATween.ResetToBeginning();
		EventDelegate.Add(mATween.onFinished, Close);
	}
	
	public void Close()
	{
		SelfClose();
	}
}
