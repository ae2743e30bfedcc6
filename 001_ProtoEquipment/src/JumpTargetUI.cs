/*
 * Lists the target maps of a map jump point and sends a scene switch for the one clicked. OnStart
 * turns on a depth-of-field blur on the main camera, hides characters and other UI, and builds one
 * row per target from the "TagetItem" template. OnCloseBegin undoes each of those changes. Each
 * row's GameObject name holds "index|targetMapId", and the click handler splits it to get the map
 * id.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class JumpTargetUI : ASteinUIBase {
	
	private GameObject tagetItem;
	private UIGrid list;
	private ProtoMap.MapJumpPointDataItem dataItem;
	private float time;
	
	#region implemented abstract members of ASteinUIBase
	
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
	
	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.OpenAndCloseMid;
		}
	}
	
	public override void OnPostWidgetAssemble (WidgetBase widget) 
	{
		base.OnPostWidgetAssemble (widget);

		// Both the row template and the list are UIGrid widgets: the one named "TagetItem" is kept
		// as the template object, and any other becomes the list.
		switch(widget.data.type)
		{
			case SteinUIWidgetType.UIGrid:
			{
				if (widget.widgetGo.name.Equals("TagetItem"))
				{
					tagetItem = widget.widgetGo;
				}
				else
				{
					list = widget.widgetGo.GetComponent<UIGrid>();
				}
			}
			break;
		}
	}

	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}
	
	public override void OnStart (object param = null)
	{
		// Without jump point data the window closes before the camera or UI is changed.
		if (param == null)  {
			SelfClose();
			return;
		}

		DepthOfFieldDeprecated dof = SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<DepthOfFieldDeprecated>();
		// Blur settings and character hiding apply only when the camera has this component,
		// matching the same check in OnCloseBegin.
		if(dof!=null) 
		{
			dof.enabled = true;
			dof.focalPoint = 1;
			dof.focalSize = 1;
			dof.smoothness = 0.52f;
			CommonTools.ShowOrHideCharactor(false);
			dof.quality = DepthOfFieldDeprecated.Dof34QualitySetting.BackgroundAndForeground;
		}
		dataItem = param as ProtoMap.MapJumpPointDataItem;
		// Removes rows left from a previous open.
		list.DestroyChildren();

		for (int index = 0; index < dataItem.targetList.Count; index++) 
		{
			// For example, the third target with map id 1005 gets the name "2|1005", and
			// JumpTargetOnClick reads the part after '|'.
			GameObject obj = list.AddItemToTable(tagetItem,string.Format("{0}|{1}",index,dataItem.targetList[index].targetMapId));
			obj.transform.Find("mapName").GetComponent<UILabel>().text = dataItem.targetList[index].targetMapName;
			obj.transform.Find ("maplevel").GetComponent <UILabel> ().text = string.Format (ManualLangCommon.GetString (1000656), dataItem.targetList [index].minLevel, dataItem.targetList [index].maxLevel);
			UIEventListener.Get (obj).onClick = JumpTargetOnClick;
		}
		list.Reposition ();
		// Other UI stays hidden until OnCloseBegin shows it again.
		CommonTools.ShowOrHideUI (false);
	}

	/// <summary>
	/// Jumps the target on click.
	/// </summary>
	/// <param name="go">Go.</param>
	private void JumpTargetOnClick(GameObject go)
	{
		// Clicks within 0.5 real seconds of the last accepted one are ignored, so a double tap
		// sends one switch request.
		if (Time.realtimeSinceStartup - time < 0.5)
		{		
			return;		
		}		
		else 		
		{			
			time = Time.realtimeSinceStartup;		
		}
		// Asks to switch from the current scene, at the role's x and z truncated to int, to the
		// map id taken from the row's name.
		GameMainSceneManager.GetInstance().SendSceneSwitchMessage (SteinSceneManager.GetInstance ().CurSceneId, (int)RoleCharacter.GetInstance ().GetTransform.position.x, (int)RoleCharacter.GetInstance ().GetTransform.position.z, go.name.Split ('|')[1]);
		SelfClose ();
	}

	public override void OnOpenBegin ()
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
		// Lays the rows out again once the open animation has finished.
		list.Reposition ();
	}

	public override void OnStop (object param = null)
	{
	}

	public void CloseBtnOnClick()
	{
		SelfClose();
	}

	public override void OnCloseBegin ()
	{
		base.OnCloseBegin ();
		// Puts the camera back: blur off, background-only quality, no focus object, focal point
		// 35, characters shown.
		DepthOfFieldDeprecated dof = SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<DepthOfFieldDeprecated>();
		if(dof!=null) 
		{
			dof.enabled = false;
			dof.quality = DepthOfFieldDeprecated.Dof34QualitySetting.OnlyBackground;
			dof.objectFocus = null;
			dof.focalPoint = 35;
			CommonTools.ShowOrHideCharactor(true);
		}
		CommonTools.ShowOrHideUI(true);
	}
	#endregion
}
