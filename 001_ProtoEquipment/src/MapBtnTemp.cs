/*
 * Button row for one map UI function. SetContentImpl fills the icon, name and detail and keeps the
 * function's point on the map. OnClickIcon sends a map UI logic request of the row's type only
 * when the role is within the row's radius of that point.
 */
using UnityEngine;
using Albenor.Commons.Network;

public class MapBtnTemp : ASUIItemBase
{
	private UISprite mIcon;
	private UILabel mName;
	private UILabel mDes;
	public ProtoMap.MapUiDataItem mData;
	private Vector3 mPointer;
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name)
		{
		case "Icon":
			mIcon = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Name":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Des":
			mDes = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}
	
	public override void SetContentImpl (object content)
	{
		mData = content as ProtoMap.MapUiDataItem;
		// Type 1 uses the "xxl" sprite, and any other type uses "dxl".
		mIcon.spriteName = mData.type == 1 ? "xxl" : "dxl";
		mName.text = mData.functionName;
		mDes.text = mData.detail;
		// The point has y 0 while the role's position keeps its height, so the distance below
		// includes the role's y.
		mPointer = new Vector3(mData.mapX, 0, mData.mapZ);
	}
	
	public void OnClickIcon()
	{
		// Farther than the radius shows an alert and sends nothing.
		if ((mPointer - RoleCharacter.GetInstance().GetTransform.position).magnitude > mData.radius)
		{
			AlertHelper.Text(ManualLangCommon.GetString(757), 3);
			return;
		}
		ProtoMap.C0221_MapUiLogicReqMessage msg = new ProtoMap.C0221_MapUiLogicReqMessage();
		msg.type = mData.type;
		// The request is carried by the notification fetched for message 221.
		Notification net = GameServerHelper.GetInstance ().GetMessage (221);
		net.SetData<ProtoMap.C0221_MapUiLogicReqMessage> (msg);
		GameServerHelper.GetInstance ().SendMessage (net);
	}
}
