/// <summary>
/// Shows one map-function button per entry of a map UI data notify message, using MapBtnTemp rows.
/// OnPostWidgetAssemble keeps the "Contain" widget, and ManualAssembleUI then gives it the
/// MapBtnTemp template. OnStart fills and lays out the rows and hides the small map's world map UI,
/// which OnStop shows again.
/// </summary>
public class MapBtnUI : ASteinUIBase
{
	private ContainerWidget mContain;
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name)
		{
		case "Contain":
			mContain = widget as ContainerWidget;
			break;
		}
	}
	
	#region implemented abstract members of ASteinUIBase
	
	public override string DefaultLayer 
	{
		get 
		{
			return "under_main";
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
	
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		// Needs mContain to have been set by OnPostWidgetAssemble.
		MapBtnTemp template = SteinGeneralUtils.EnsureComponent<MapBtnTemp> (Module.LoadGameObject ("MapBtnTemp"));
		mContain.SetPrefab (template);
	}
	
	public override void OnStart (object param = null)
	{
		ProtoMap.C0220_MapUiDataNotifyMessage msg = param as ProtoMap.C0220_MapUiDataNotifyMessage;
		// The message's list is copied to an array for SetContents, then laid out by Reposition.
		mContain.SetContents(msg.mapUiDateItem.ToArray());
		mContain.container.Reposition();
		// Hides the small map's UI group 1 while the buttons show. OnStop shows it again.
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_WorldMap, false);
	}
	
	public override void OnOpenBegin ()
	{
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}
	
	public override void OnStop (object param = null)
	{
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_WorldMap, true);
	}
}
