/*
 * Equipment light-up panel driven by a timed chain. OnStart keeps the notify message.
 * OnOpenComplete grows the background, hides the title, places the description and clears the
 * grid, then Show fades in the title 0.3 s later. With items, ShowAttris fills the grid after
 * another 0.3 s and closes 2.5 s after that; with no items, the window closes 1.5 s after Show.
 * Each step calls the next through Invoke by method name.
 */
using Albenor.Commons.Network;

public class LightUpUI : ASteinUIBase
{
	private UISprite mBg;
	private UISprite mTitle;
	private UILabel mLabel;
	private ContainerWidget mContain;
	private ProtoEquipment.C0563_EquipmentLightPanelNotifyMessage mMsg0563;
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		switch (widget.widgetGo.name)
		{
		case "Bg":
			mBg = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Title":
			mTitle = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Label":
			mLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Grid":
			mContain = widget as ContainerWidget;
			// Each grid row is a LightUpAttriTemplate, which counts its value up.
			LightUpAttriTemplate template = SteinGeneralUtils.EnsureComponent<LightUpAttriTemplate> (Module.LoadGameObject ("LightUpAttriTemplate"));
			mContain.SetPrefab (template);
			break;
		}
	}
	
	public override void OnStart (object param = null)
	{
		mMsg0563 = param as ProtoEquipment.C0563_EquipmentLightPanelNotifyMessage;
	}
	
	public override void OnOpenBegin ()
	{
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
		// The background height tween replays from its start on every open.
		TweenHeight height = mBg.GetComponent<TweenHeight>();
		height.enabled = true;
		height.ResetToBeginning();
		// The title starts transparent, and its fade stays off until Show turns it on.
		mTitle.alpha = 0;
		TweenAlpha alpha = mTitle.GetComponent<TweenAlpha>();
		alpha.enabled = false;
		mLabel.text = mMsg0563.desc;
		// The description sits lower (y -120) when there are no attribute rows and higher (y -80)
		// when rows will follow; a null item list counts as empty.
		if (mMsg0563.items == null || mMsg0563.items.Count <= 0)
		{
			mLabel.transform.localPosition = new UnityEngine.Vector3(mLabel.transform.localPosition.x, -120, mLabel.transform.localPosition.z);
		}
		else
		{
			mLabel.transform.localPosition = new UnityEngine.Vector3(mLabel.transform.localPosition.x, -80, mLabel.transform.localPosition.z);			
		}
		// Empties the grid so rows from the last open don't show before ShowAttris refills it.
		mContain.container.Clear();
		Invoke ("Show", 0.3f);
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}
	
	public override void OnStop (object param = null)
	{
	}
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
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
	
	public void Show()
	{
		TweenAlpha alpha = mTitle.GetComponent<TweenAlpha>();
		alpha.enabled = true;
		alpha.ResetToBeginning();
		// Same test as in OnOpenComplete. With items, Close runs 0.3 + 0.3 + 2.5 = 3.1 s after the
		// open completes.
		if (mMsg0563.items == null || mMsg0563.items.Count <= 0)
		{
			Invoke ("Close", 1.5f);
		}
		else
		{
			Invoke ("ShowAttris", 0.3f);
		}
	}
	
	public void ShowAttris()
	{
		mContain.SetContents(mMsg0563.items.ToArray());
		mContain.container.Reposition();
		Invoke ("Close", 2.5f);
	}
	
	public void Close()
	{
		SelfClose();
	}
}
