/*
 * Shows a charge gift panel built from a 2835 detail response. The response is passed as the start
 * parameter, and OnStart stores it. ManualAssembleUI sets the reward cell prefab. OnOpenComplete
 * then fills the cells, plays an effect on the recharge button, shows the receive button and
 * formats the times label, so it needs OnStart to have stored a non-null message first. The click
 * handlers send a 2836 reward request or a 2801 list request, and RefreshGetAward hides the
 * receive button.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoCharge;
using ProtoMarket;
using System.Collections.Generic;

public class LimitActivityRechargeBigGiftUI : ASteinUIBase {
	ContainerWidget mContain;
	GameObject mExchargeBtn;
	GameObject mGetAwardBtn;
	UILabel mGold;
	UILabel mTime;
	ParticleEffectProxy txEffect;
	/// <summary>
	/// Set only in OnStart through an `as` cast, so it is null when the start parameter is of
	/// another type.
	/// </summary>
	C2835_MarketChargeGiftDetailRespMessage mMsg2835;

	#region systemgenerated
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		// Widgets are matched by GameObject name; any name not listed leaves its field unassigned.
		switch (widget.widgetGo.name) {
		case "Contain":
			mContain = widget as ContainerWidget;
			break;
		case "ButtonRecharge" :
			mExchargeBtn = widget.widgetGo;
			break;
		case "ButtonReceive" :
			mGetAwardBtn = widget.widgetGo;
			break;
		case "GOLD" :
			mGold = widget.widgetGo.GetComponent<UILabel> ();
			break;
		case "Time" :
			mTime = widget.widgetGo.GetComponent<UILabel> ();
			break;
		}
	}

	public override string DefaultLayer{
		get{ return "main";}
	}
	public override  string Displayer{
		get{ return XBModuleDefine.DISPLAYER_MAIN;}
	}
		
	public override void OnStart (object param = null)
	{
		mMsg2835 = param as C2835_MarketChargeGiftDetailRespMessage;
	}

	public override void OnStop (object param = null)
	{
		if (txEffect != null) {
			txEffect.Stop ();
		}
	}

	public override void OnOpenBegin ()
	{
	}
		
	protected override void ManualAssembleUI() {
		base.ManualAssembleUI ();
		LimitActivityGoods item = SteinGeneralUtils.EnsureComponent<LimitActivityGoods> (Module.LoadGameObject ("LIMIT_GOODS_ITEM"));
		mContain.SetPrefab (item);
	}
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
		List<ItemCell> items = CommonTools.GetItemCell (mMsg2835.tokenGoodsItem,true);

		mContain.SetContents (items.ToArray ());
		mContain.container.Reposition ();
		// The proxy is created on the first opening only and reused after that; OnStop stops its
		// effect.
		if (txEffect == null) {
			txEffect = new ParticleEffectProxy (mExchargeBtn);
		}
		txEffect.Play (23437.ToString (), false);
		// The receive button is shown only when rewardState equals 1, and hidden for every other
		// value.
		mGetAwardBtn.SetActive (mMsg2835.rewardState == 1);
		mTime.text = string.Format (ManualLangCommon.GetString (1001173), mMsg2835.baseItem.times);
	}
	#endregion

	/// <summary>
	/// Sends the marketId from the stored detail message. The button stays visible here; only
	/// RefreshGetAward hides it.
	/// </summary>
	public void OnClickAward(){
		var req = new C2836_MarketChargeGiftRewardReqMessage ();
		req.marketId = mMsg2835.baseItem.marketId;
		var ntf = GameServerHelper.GetInstance ().GetMessage (2836);
		ntf.SetData< C2836_MarketChargeGiftRewardReqMessage > (req);
		GameServerHelper.GetInstance ().SendMessage (ntf);
	}

	public void OnClickRecharge(){
		var req = new C2801_ChargeMoneyListReqMessage ();  
		var ntf = GameServerHelper.GetInstance ().GetMessage (2801);
		ntf.SetData< C2801_ChargeMoneyListReqMessage > (req);
		GameServerHelper.GetInstance ().SendMessage (ntf);
		// The panel closes right after the request is sent, whatever the reply turns out to be.
		OnClickClose ();
	}

	public void OnClickClose(){
		// Module 60 is called before UI 60 is closed, both with a null parameter.
		SteinModuleManager.GetInstance ().CallModule (XBModuleDefine.DefineOperating.MODULE_ID, 60, null);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 60, null);
	}

	public void RefreshGetAward(){
		mGetAwardBtn.SetActive (false);
	}
}
