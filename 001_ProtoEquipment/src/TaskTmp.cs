/*
 * Draws one condition row in a multi-target list. SetContentImpl shows the icon, description and a
 * colored "cur/max" progress, and toggles between the completed sprite and a go-to button.
 * OnClickGoto sends a 1021 request with the item's forwardId. It then calls module 60 and then 20,
 * and closes UI 60.
 */
using System;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMarket;
using ProtoProceed;

public class TaskTmp : ASUIItemBase {
	UILabel mDes;
	UILabel mProgress;
	UISprite mCompleted;
	UIIcon  mIcon;
	GameObject mGotoBtn;

	public   MarketMultiTargetCondItem mItem;
	#region systemgenerated
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name) {
		case "Des":
			mDes = widget.widgetGo.GetComponent<UILabel> ();
			break;
		case "Progress":
			mProgress = widget.widgetGo.GetComponent<UILabel> ();
			break;
		case "Completed":
			mCompleted = widget.widgetGo.GetComponent<UISprite> ();
			break;
		case "Icon":
			mIcon = widget.widgetGo.GetComponent<UIIcon> ();
			break;
		case "ButtonGoTo":
			mGotoBtn = widget.widgetGo;
			break;
		}
	}
		
	public override void SetContentImpl (object content)
	{
		gameObject.SetActive (true);
		mItem = content as MarketMultiTargetCondItem;
		mIcon.IconID = mItem.icon;
		// Completion counts as reached at or above the max. For example, curTimes 2 and timesMax 5
		// is not completed, so the text becomes "[ff0000]2/5" and the go-to button shows.
		bool comfileted = mItem.curTimes >= mItem.timesMax;
		mProgress.text = (comfileted ? "[106500]" : "[ff0000]") + mItem.curTimes+"/"+mItem.timesMax;
		mCompleted.gameObject.SetActive(comfileted);
		mGotoBtn.SetActive(!comfileted);
		mDes.text = CommonTools.General_Black + mItem.desc;
	}
	#endregion
	public void OnClickGoto(){
		var req = new C1021_ProceedGoReqMessage ();
		// goId is set on req before SetData, so fetching the message first has no effect on its
		// content.
		var msg = GameServerHelper.GetInstance ().GetMessage (1021);
		req.goId = mItem.forwardId;
		msg.SetData< C1021_ProceedGoReqMessage > (req);
		GameServerHelper.GetInstance().SendMessage(msg);
		SteinModuleManager.GetInstance ().CallModule(XBModuleDefine.DefineOperating.MODULE_ID,60,null);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID,20,null);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID,60,null);

	}
}
