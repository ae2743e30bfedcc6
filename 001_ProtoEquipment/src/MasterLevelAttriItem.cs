/*
 * Displays one attribute row: SetContentImpl casts content to an AttriTypeValueItem and writes its
 * name and formatted value into labels cached by OnPostWidgetAssemble.
 */
using UnityEngine;
using ProtoCommon;
using Albenor.Commons.Network;
using static XBActorCommon;
using Albenor.Commons;
using ProtoMsdk;
using ProtoLogin;
using ProtoMaster;

public class MasterLevelAttriItem:ASUIItemBase {
private UILabel mName ;
private UILabel mValue ;
private GameObject mLine ;
public override void OnPostWidgetAssemble ( WidgetBase widget ) {
		base.OnPostWidgetAssemble ( widget ) ;
		#region verbatim
		switch ( widget.widgetGo .name )
		{
		case "Name":
			this.mName = widget.widgetGo.GetComponent<UILabel> ( );
			break;
		case "Value":
			this.mValue = widget.widgetGo.GetComponent<UILabel> ( );
			break;
		case "Line":
			this.mLine = widget.widgetGo;
			break;
		}
		#endregion
	}
public override void SetContentImpl ( object content ) {
		if ( null == content ) 
		{
			return ;
		}
		ProtoCommon.AttriTypeValueItem attris = content as ProtoCommon.AttriTypeValueItem ;
		// The value is formatted by attribute type, so the same number can render differently per
		// type; a null content returns before this.
		mName.text = PropertyDefine.GetAttName ( attris.attriType, false ) ;
		mValue.text = CommonTools.GetAttrValue ( attris.attriType, attris.attriValue ) ;
	}
}
