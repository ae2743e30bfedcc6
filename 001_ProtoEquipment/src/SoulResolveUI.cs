/*
 * Shows a confirmation dialog for breaking down a single soul and sends the resolve request.
 * OnStart takes a 2923 view response and fills in the title from the soul's name and quality, the
 * detail text, the reward grid and an optional token cost. The token cost decides whether the
 * dialog shows two buttons or three. Both resolve buttons send a 2918 request for the same
 * instance id, with type 0 or type 1, and close the dialog. OnStart relies on OnPostWidgetAssemble
 * having filled the widget fields first.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using Albenor.Commons.Network;
using ProtoBuf;
//魂器分解界面
public class SoulResolveUI:ASteinUIBase
{
	private ContainerWidget mGainGrid;
	private GameObject mClose;
	private GameObject mCancle;
	private GameObject mReborn;
	private UILabel mTittle;

	private GameObject mReborn2;
	private UILabel mTokenLabel;
	private UISprite mTokenIcon;
	private UILabel mIntro;

	/// <summary>
	/// Stored by OnStart. The click handlers read its instanceId, so they depend on OnStart having
	/// run first.
	/// </summary>
	ProtoShapeShifting.C2923_ShapeShiftingResolveViewRespMessage mMsg2923;
	
	public SoulResolveUI ()
	{

	}
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch(widget.widgetGo.name)
		{
		case "Tittle":
			mTittle = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Intro":
			mIntro = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Close":
			mClose = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick=OnClickClose;
			break;
		case "Reborn":
			mReborn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick=OnClickResolve;
			break;
		case "Reborn2":
			mReborn2 = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick=OnReborn2Click;
			break;
		case "Cancel":
			mCancle = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick=OnClickCancel;
			break;
		case "GainGrid":
			mGainGrid = widget as ContainerWidget;
			// The template prefab is loaded and given a SoulGoodsTemplate component, then used as
			// the cell prefab for the reward grid.
			SoulGoodsTemplate tmpGoods = SteinGeneralUtils.EnsureComponent<SoulGoodsTemplate>(Module.LoadGameObject("SoulGoodsTemplate"));
			mGainGrid.SetPrefab(tmpGoods);
			break;
		case "Token":
			mTokenLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "TokenIcon":
			mTokenIcon = widget.widgetGo.GetComponent<UISprite>();
			break;
		}
	}
	
	public override void OnStart (object param = null)
	{
		// The param must be a C2923 message, because its instanceId is read on the next line
		// without a check.
		mMsg2923 = param as ProtoShapeShifting.C2923_ShapeShiftingResolveViewRespMessage;
		ProtoShapeShifting.ShapeShiftingItem item = SoulManager.GetInstance().GetSoul(mMsg2923.instanceId);
		// If the soul is not found in SoulManager, the title keeps whatever text it had before.
		if(item != null)
		{
			// The soul name is wrapped in its quality colour and closed with NGUI's "[-]" colour
			// end tag, then placed into localized format string 55055.
			mTittle.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(55055),CommonTools.GetColorByQuality(item.quality) + item.name + "[-]");
		}
		if(!string.IsNullOrEmpty(mMsg2923.detail))
		{
			mIntro.text = CommonTools.General_Black + mMsg2923.detail;
		}

		// Clearing first stops reward cells from a previous open from piling up. Reposition then
		// lays out the new cells.
		mGainGrid.container.Clear();
		List<ItemCell> tmpData = CommonTools.GetItemCell(mMsg2923.reward);
		mGainGrid.SetContents(tmpData.ToArray());
		mGainGrid.container.Reposition();

		// With no token item, or a count of zero or less, the token button and token label are
		// hidden and the two remaining buttons sit at x = 160 and x = -160.
		if(mMsg2923.tokenItem == null || mMsg2923.tokenItem.num <= 0)
		{
			mReborn2.SetActive(false);
			mReborn.transform.localPosition = new Vector3(160,mReborn.transform.localPosition.y,mReborn.transform.localPosition.z);
			mCancle.transform.localPosition = new Vector3(-160,mCancle.transform.localPosition.y,mCancle.transform.localPosition.z);
			mTokenLabel.gameObject.SetActive(false);
		}
		else
		{
			// With a token cost, three buttons are spread across x = -200, 0 and 200, and the
			// label shows the count.
			mReborn2.SetActive(true);
			mReborn2.transform.localPosition = new Vector3(200,mReborn2.transform.localPosition.y,mReborn2.transform.localPosition.z);
			mReborn.transform.localPosition = new Vector3(0,mReborn.transform.localPosition.y,mReborn.transform.localPosition.z);
			mCancle.transform.localPosition = new Vector3(-200,mCancle.transform.localPosition.y,mCancle.transform.localPosition.z);
			mTokenLabel.gameObject.SetActive(true);
			mTokenLabel.text = CommonTools.General_Black + mMsg2923.tokenItem.num;
			mTokenIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg2923.tokenItem.type);
		}
	}
	
	public override void OnOpenBegin ()
	{
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
	}
	
	public override void OnStop (object param = null)
	{
	}

	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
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
	
	public virtual UIAnimatorType OpenAnim {
		get {
			return UIAnimatorType.SCALE;
		}
	}
	
	public void OnClickClose(GameObject pObj)
	{
		SelfClose();
	}
	
	public void OnClickResolve(GameObject pObj)
	{
		ProtoShapeShifting.C2918_ShapeShiftingResolveReqMessage msg = new ProtoShapeShifting.C2918_ShapeShiftingResolveReqMessage ();
		msg.instanceIdArr = mMsg2923.instanceId;
		// Type 0 marks the plain resolve. Type 1 is sent by the Reborn2 button, which is shown
		// only when a token cost exists.
		msg.type = 0;

		// The notification for id 2918 is fetched, given the request and sent. The dialog then
		// closes without waiting for a reply.
		Notification nofc = GameServerHelper.GetInstance().GetMessage(2918);
		nofc.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(nofc);
		
		SelfClose();
	}

	public void OnReborn2Click(GameObject pObj)
	{
		ProtoShapeShifting.C2918_ShapeShiftingResolveReqMessage msg = new ProtoShapeShifting.C2918_ShapeShiftingResolveReqMessage ();
		msg.instanceIdArr = mMsg2923.instanceId;
		msg.type = 1;

		Notification nofc = GameServerHelper.GetInstance().GetMessage(2918);
		nofc.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(nofc);

		SelfClose();
	}
	
	public void OnClickCancel(GameObject pObj)
	{
		SelfClose();
	}
	
}
