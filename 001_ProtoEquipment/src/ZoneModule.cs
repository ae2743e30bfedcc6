/// <summary>
/// Zone module: it identifies itself by DefineZone.MODULE_ID and the name "Zone", ignores every
/// custom command, and registers six UIs, each pairing a DefineZone ID with a name string and a UI
/// class.
/// </summary>
public class ZoneModule:ASteinModuleBase
{
	public override int ModuleID
	{
		get{return XBModuleDefine.DefineZone.MODULE_ID;} 
	}
	public override string ModuleName{ get{return "Zone";} }

	#region Custom Command Functions
	public override void ProcessCustomCommand (int operation, object param)
	{
		switch (operation)
		{
		default:
			break;
		}
	}
	#endregion

	#region Custom UIs Regist
	protected override void RegistUIs ()
	{
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineZone.UI_ZONE_MY, "MyZone", typeof(ZoneMeUI)));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineZone.UI_ZONE_FRIEND, "FriendZone", typeof(ZoneFriendUI)));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineZone.UI_ZONE_PICTURE, "PhotoTips", typeof(PlayerPictureUI)));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineZone.UI_ZONE_INFO, "InfoTips", typeof(ZoneInfoUI)));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineZone.UI_ZONE_UPLOAD_TIP,"UpLoadTip",typeof(UpLoadTip)));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineZone.UI_ZONE_CLIPPHOTO,"ClipArea",typeof(ZoneClipArea)));
	}
	#endregion


}
