/*
 * Full-screen mask that closes itself after 60 seconds of real time. OnOpenComplete registers it
 * with SDevidedUpdater and stamps the start time, FrameUpdate compares against that stamp, and
 * OnCloseComplete removes the listener, so registering and removing stay paired.
 */
using UnityEngine;

public class HideScreenUIMask : ASteinUIBase,ILFUpdateListener {

	private float curTime = 0;
	/// <summary>
	/// Seconds on Time.realtimeSinceStartup, so scaled or paused game time does not stretch it.
	/// </summary>
	private float totalTime = 60;

	public override string DefaultLayer
	{
		get 
		{
			return "upon_main";
		}
	}
	
	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override bool FullScreenWithCameraOpen
	{
		get {return true;}
	}

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);

	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}
	
	public override void OnStart (object param = null)
	{

	}

	public override void OnOpenBegin ()
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
		SDevidedUpdater.AddUpdateListener(this);
		curTime = Time.realtimeSinceStartup;


	}

	public override void OnStop (object param = null)
	{

	}

	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
		SDevidedUpdater.RemoveUpdateListener(this);
	}

	public virtual void FrameUpdate(float deltaTime)
	{
		// For example, opened at 100 s, it closes on the first update after 160 s.
		if(Time.realtimeSinceStartup-curTime>totalTime)
		{
			SelfClose();
		}
	}
}
