using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMarket;

/// <summary>
/// One milestone row. rewardState 0 means not reached, 1 means claimable and 2 means claimed.
/// Exactly one of the three widgets is shown per state, and any other value shows none.
/// </summary>
public class ReachTmp :ASUIItemBase {
	UILabel	mDesc;
	UISprite mGetted;
	UISprite mNotReach;
	GameObject mGetBtn;

	ContainerWidget mContain;
	public MarketMultiTargetRewardItem mItem;

	#region systemgenerated
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);

		switch (widget.widgetGo.name) {
		case "ButtonReceive":
			mGetBtn = widget.widgetGo;
			break;
		case "Des" :
			mDesc = widget.widgetGo.GetComponent<UILabel> ();
			break;
		case "NotReached":
			mNotReach = widget.widgetGo.GetComponent<UISprite> ();
			break;
		case "AlreadyReceive":
			mGetted = widget.widgetGo.GetComponent<UISprite> ();
			break;
		case "Contain":
			mContain = widget as ContainerWidget;
			break;
		}
	}

	public override void SetContentImpl (object content)
	{
		gameObject.SetActive (true);
		mItem = content as MarketMultiTargetRewardItem;
		_moduleId = LimitActivityReachUI.ID;

		// The goods prefab is loaded and assigned again on every content refresh, not once at
		// assembly.
		LimitActivityGoods item = SteinGeneralUtils.EnsureComponent<LimitActivityGoods> (OwnerModule.LoadGameObject ("LIMIT_GOODS_ITEM"));
		item.SetModule(LimitActivityReachUI.ID);
		mContain.SetPrefab (item);

		List<ItemCell> items = CommonTools.GetItemCell (mItem.tokenGoodsItem,true);
		// If there are no reward cells, the container keeps its previous contents and is not
		// repositioned.
		if (items.Count > 0) {
			mContain.SetContents (items.ToArray ());
			mContain.container.Reposition ();
		}

		mDesc.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(756),mItem.condValue+CommonTools.GetTokenTypeName(TokenTypes.TOKEN_GRAYZENKELBORZ));
		mNotReach.gameObject.SetActive (mItem.rewardState == 0);
		mGetBtn.SetActive (mItem.rewardState == 1);
		mGetted.gameObject.SetActive (mItem.rewardState == 2);
	}
	#endregion
	/// <summary>
	/// The marketId comes from the open reach panel's message, so nothing is sent unless that panel
	/// is open. The local state is not changed here.
	/// </summary>
	public void  OnClickGet(){
		if (mItem == null || mItem.rewardState != 1)
			return;
		var set = SteinModuleManager.GetInstance ().GetOpennedUi (LimitActivityReachUI.ID, 63) as LimitActivityReachUI;
		if (set == null)
			return;
		var req = new C2834_MarketMultiTargetRewardReqMessage ();
		req.marketId = set.mMsg2833.baseItem.marketId;
		req.condValue = mItem.condValue;
		var msg = GameServerHelper.GetInstance ().GetMessage (2834);
		msg.SetData< C2834_MarketMultiTargetRewardReqMessage > (req);
		GameServerHelper.GetInstance ().SendMessage (msg);
	}
	/// <summary>
	/// This only switches the widgets to the claimed look. mItem.rewardState keeps its old value.
	/// </summary>
	public void RefreshGetted(){
		mNotReach.gameObject.SetActive (false);
		mGetBtn.SetActive (false);
		mGetted.gameObject.SetActive (true);
	}
}
