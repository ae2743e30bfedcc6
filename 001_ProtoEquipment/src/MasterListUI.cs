/*
 * Lists master or apprentice candidates from a C2945 list response. Refresh stores the response
 * type in MasterManager.mListType, syncs the two toggles to it and fills or empties the container.
 * Search, refresh and both find buttons request page 1 through MasterManager.SendList. While this
 * screen is open the friend module's UI_MASTER window is hidden, and OnStop shows it again.
 */
using System;
using System.Reflection;
using UnityEngine;
using System.Linq;
using ProtoCommon;
using Albenor.Commons.Network;
using Albenor.Commons;
using ProtoMsdk;
using ProtoLogin;
using ProtoMaster;

public class MasterListUI:ASteinUIBase {
private ContainerWidget mContain ;
private UIInput mInput ;
private UIToggle mToggleBtn1 ;
private UIToggle mToggleBtn2 ;
private GameObject mDefault ;
public override void OnPostWidgetAssemble ( WidgetBase widget ) {
		base.OnPostWidgetAssemble ( widget ) ;
		#region verbatim
		switch ( widget.widgetGo .name )
		{
		case "Contain":
			this.mContain = widget as ContainerWidget ;
			break ;
		case "Input":
			this.mInput = ( widget as SUIInputWidget ).textInput ;
			break ;
		case "Toggle1":
			this.mToggleBtn1 = widget.widgetGo.GetComponent<UIToggle> ( );
			break;
		case "Toggle2":
			this.mToggleBtn2 = widget.widgetGo.GetComponent<UIToggle> ( );
			break;
		case "Default":
			this.mDefault = widget.widgetGo;
			break;
		}
		#endregion
	}
protected override void ManualAssembleUI (  ) {
		base.ManualAssembleUI (  ) ;
		MasterListTemplate item = SteinGeneralUtils.EnsureComponent<MasterListTemplate>( this.Module.LoadGameObject( "MasterListTemplate" ) ) ;
		mContain.SetPrefab ( item ) ;
	}
public override void OnStart ( object param = null) {
		// The start parameter is the same list response that Refresh takes.
		Refresh ( param ) ;
	}
public override void OnOpenBegin() {
	}
public override void OnOpenComplete() {
		base.OnOpenComplete();
		SteinModuleManager.GetInstance ( ).HideOrShowUI ( XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER, false ) ;
	}
public override string DefaultLayer {
		get {
			return "main";
		}
	}
public override string Displayer {
		get {
			return "Main";
		}
	}
public override void OnStop ( object param = null ) {
		SteinModuleManager.GetInstance ( ).HideOrShowUI ( XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER, true ) ;
	}
public void OnClickClose (  ) {
		SelfClose (null);
	}
public void OnClickSearch (  ) {
		// Search keeps the current list type and sends the input text; refresh sends an empty
		// string instead.
		MasterManager.GetInstance ( ).SendList ( MasterManager.GetInstance ( ).mListType, 1, mInput.value ) ;
	}
public void OnClickRefresh (  ) {
		MasterManager.GetInstance ( ).SendList ( MasterManager.GetInstance ( ).mListType, 1, string.Empty ) ;
	}
public void OnClickFindMaster (  ) {
		// Type 1 belongs to Toggle1 and type 0 to Toggle2; pressing the already active type sends
		// nothing.
		if ( MasterManager.GetInstance ( ).mListType == 1 )
		{
			return ;
		}
		MasterManager.GetInstance ( ).SendList ( 1, 1, string.Empty ) ;
	}
public void OnClickFindApp (  ) {
		if ( MasterManager.GetInstance ( ).mListType == 0 )
		{
			return ;
		}
		MasterManager.GetInstance ( ).SendList ( 0, 1, string.Empty ) ;
	}
public void Refresh ( object param ) {
		C2945_MasterApprenticeListRespMessage item = param as C2945_MasterApprenticeListRespMessage ;
		// The response type becomes the current type, so later search and refresh clicks ask for
		// the same list.
		MasterManager.GetInstance ( ).mListType = item.type ;
		this.mToggleBtn1.Set ( item.type == 1 ) ;
		this.mToggleBtn2.Set ( item.type == 0 ) ;
		// An empty response clears the rows and shows mDefault; otherwise rows are filled, the
		// parent scroll view is reset to drag amount (0,0) and mDefault is hidden.
		if ( item.items.Count <= 0 ) 
		{
			this.mContain.container.Clear (  ) ;
			this.mDefault.SetActive ( true ) ;
			return ;
		}
		this.mContain.SetContents ( item.items.ToArray (  ) , -1 ) ;
		this.mContain.container.Reposition (  ) ;
		this.mContain.widgetGo.transform.parent.GetComponent<UIScrollView> ( ).SetDragAmount ( 0, 0, false ) ;
		this.mDefault.SetActive ( false ) ;
	}
public void RefreshRequesting ( int roleID ) {
		// Stops at the first row whose request roleId equals roleID and refreshes only that row;
		// with no match all rows stay unchanged.
		for ( int i = 0; i < this.mContain.container.Count; i++ )
		{
			MasterListTemplate template = ( MasterListTemplate )this.mContain.container.GetItem ( i ) ;
			if ( template.mRequest.roleId != roleID )
			{
				continue ;
			}
			template.RefreshRequesting ( ) ;
			break ;
		}
	}
}
