/*
 * Runs a full-screen shop screen with two panels: a plaza of shop goods grouped into tabs, and a
 * recharge list. OnStart chooses the panel from the type of its parameter, and
 * OnPostWidgetAssemble binds each named widget and button to a field. Picking a goods entry sets
 * mCurBuyItem, which RefreshBuyItemInfo turns into name, price, limit and condition text. Count
 * buttons and the text input all pass through the clamping mBuyItemCount property before buy or
 * gift requests are sent. Update drives the shop refresh countdown from the time recorded in
 * SetRefreshTime, and OnStop drops every handler that OnStart and InitPlaza attached.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoCharge;
using ProtoCommon;
using ProtoGoods;
using ProtoShop;
using ProtoVip;
using UnityEngine;

/// <summary>
/// Holds one shop response (mMsg0470) or one recharge response (mMsg2801) at a time, plus the goods
/// entry currently picked for buying.
/// </summary>
public class PlazaMainUI : ASteinUIBase
{
	private CommonTokenHelper mCurrencyHelper;

	private GameObject mCloseBtn;

	private UIToggle mPlazaBtn;

	private UIToggle mRechargeBtn;

	private UIToggle mVipBtn;

	private GameObject mRechargePanel;

	private ContainerWidget mRechargeContain;

	private GameObject mPlazaPanel;

	private ContainerWidget mShopContain;

	private ContainerWidget mItemsContainer;

	private GameObject mViewBtn;

	private GameObject mBuyBtn;

	private GameObject mBuyPart;

	private GameObject mBuyMinBtn;

	private GameObject mBuyMaxBtn;

	private GameObject mBuyMinusBtn;

	private GameObject mBuyAddBtn;

	private UILabel mItemOriPrice;

	private UILabel mItemRealPrice;

	private UILabel mItemTottalPrice;

	private UISprite mItemOriPriceType;

	private UISprite mItemRealPriceType;

	private UISprite mItemTottalPriceType;

	private UILabel mItemName;

	private UILabel mDiscount;

	private UILabel mItemBuyLimit;

	private UILabel mItemTimeLimit;

	private UILabel mItemDesc;

	private UILabel mItemBuyCount;

	private UIInput mBuyCountInput;

	public UIToggle mLastToggle;

	private GameObject mSpecialCost;

	private UIIcon mSpecialCostIcon;

	private UILabel mSpecialCostValue;

	private GameObject mCostTocken;

	private GameObject mCostGoods;

	private UILabel mConditionLabel;

	private ContainerWidget mGoodsContain;

	private GameObject mConditionRootGo;

	private GameObject mConditionItemGo;

	private UILabel mConditionNoticeLabel;

	private UILabel mNeedNoticeLabel;

	private GameObject mRefreshPanel;

	private UILabel mRefreshTimeLabel;

	private GameObject mRefreshBtn;

	private GameObject mGivingButton;

	/// <summary>
	/// Backing store for mBuyItemCount. It is written only by that property's setter, so it keeps
	/// its last value while no item is picked.
	/// </summary>
	private int _buyItemCount = 1;

	/// <summary>
	/// Whole seconds of Time.realtimeSinceStartup captured when the countdown started, used by
	/// LeftTime.
	/// </summary>
	private int mStartTime;

	/// <summary>
	/// Seconds until the next shop refresh, as reported by the shop response at the moment
	/// mStartTime was taken.
	/// </summary>
	private int mNextFreshTime;

	/// <summary>
	/// The shop data shown in the plaza panel. It is null while the screen was opened on recharge,
	/// which makes Update skip the countdown and OnClickPlaza request data instead.
	/// </summary>
	public C0470_ShopInfoRespMessage mMsg0470;

	private C2801_ChargeMoneyListRespMessage mMsg2801;

	/// <summary>
	/// The picked goods entry. Null means nothing is picked: the count setter and the price refresh
	/// then do nothing, and the buy button shows a notice.
	/// </summary>
	private PlazaItemUI mCurBuyItem;

	public override string DefaultLayer
	{
		get
		{
			return "main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	public override void OnStart(object param = null)
	{
		mVipBtn.gameObject.SetActive(false);
		// These item-event handlers are matched by removals in OnStop.
		mRechargeContain.container.OnItemEvent += RechargeItemHandleItemEvent;
		mItemsContainer.container.OnItemEvent += PlazaItemHandleItemEvent;
		// A recharge list response opens the recharge panel; any other parameter is treated as
		// shop data.
		mMsg2801 = param as C2801_ChargeMoneyListRespMessage;
		if (mMsg2801 != null)
		{
			// Clearing the shop data stops Update from running the refresh countdown for a shop
			// that is no longer shown.
			mMsg0470 = null;
			RefreshRecharge(param);
		}
		else
		{
			InitPlaza(param);
		}
	}

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.UIPNL_BUILD_ID;
		}
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnStop(object param = null)
	{
		mItemsContainer.container.OnItemEvent -= PlazaItemHandleItemEvent;
		mItemsContainer.container.Clear();
		GameMainMarketAndOpertionManager instance = GameMainMarketAndOpertionManager.GetInstance();
		// Remove works with a fresh delegate because delegate equality compares target and method,
		// so this detaches the handler InitPlaza added.
		instance.HandleShopBuyRespInvok = (SteinTypeValueDele)Delegate.Remove(instance.HandleShopBuyRespInvok, new SteinTypeValueDele(HandleShopBuyInvoke));
		RedPointSystem.GetInstance().onNormalPointChangeInvoke -= OnRedPointChangeInVoke;
		mRechargeContain.container.OnItemEvent -= RechargeItemHandleItemEvent;
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Sets the item prefabs for the three lists before any SetContents call fills them.
		ShopTypeTemplate prefab = Module.LoadGameObject("ShopTypeTemplate").EnsureComponent<ShopTypeTemplate>();
		mShopContain.SetPrefab(prefab);
		PlazaItemUI prefab2 = Module.LoadGameObject("PlazaItemTemplate").EnsureComponent<PlazaItemUI>();
		mItemsContainer.SetPrefab(prefab2);
		RechargeItem prefab3 = Module.LoadGameObject("RechargeItemTemplate").EnsureComponent<RechargeItem>();
		mRechargeContain.SetPrefab(prefab3);
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Dispatch is by GameObject name, so renaming a widget in the layout silently leaves its
		// field null. Names not listed here are ignored.
		switch (widget.widgetGo.name)
		{
		case "token_component":
			mCurrencyHelper = widget.widgetGo.AddComponent<CommonTokenHelper>();
			break;
		case "CloseButton":
			mCloseBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickCloseBtn;
			break;
		case "PlazaBtn":
			mPlazaBtn = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "RechargeBtn":
			mRechargeBtn = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "VipBtn":
			mVipBtn = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "RechargePanel":
			mRechargePanel = widget.widgetGo;
			break;
		case "RechargeContain":
			mRechargeContain = (widget as ContainerWidget);
			break;
		case "PlazaPanel":
			mPlazaPanel = widget.widgetGo;
			break;
		case "ViewButton":
			mViewBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickViewBtn;
			break;
		case "BuyButton":
			mBuyBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickBuyBtn;
			break;
		case "BuyPart":
			mBuyPart = widget.widgetGo;
			break;
		case "BuyMin":
			mBuyMinBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickBuyMinBtn;
			break;
		case "BuyMinuse":
			mBuyMinusBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickBuyMinusBtn;
			break;
		case "BuyAdd":
			mBuyAddBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickBuyAddBtn;
			break;
		case "BuyMax":
			mBuyMaxBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickBuyMaxBtn;
			break;
		case "ItemOriPrice":
			mItemOriPrice = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ItemRealPrice":
			mItemRealPrice = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ItemTottalPrice":
			mItemTottalPrice = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ItemOriPriceType":
			mItemOriPriceType = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "ItemRealPriceType":
			mItemRealPriceType = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "ItemTottalPriceType":
			mItemTottalPriceType = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Name":
			mItemName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Limit":
			mItemBuyLimit = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "TimeLimit":
			mItemTimeLimit = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ItemDes":
			mItemDesc = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ItemCount":
			mItemBuyCount = widget.widgetGo.GetComponent<UILabel>();
			mBuyCountInput = widget.widgetGo.GetComponent<UIInput>();
			// Each edit of the count field is re-validated by UpdateCountLabel.
			EventDelegate.Add(mBuyCountInput.onChange, UpdateCountLabel);
			break;
		case "Discount":
			mDiscount = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ItemGroup":
			mItemsContainer = (widget as ContainerWidget);
			break;
		case "ShopContain":
			mShopContain = (widget as ContainerWidget);
			break;
		case "Token":
			mCostTocken = widget.widgetGo;
			break;
		case "Goods":
			mCostGoods = widget.widgetGo;
			break;
		case "GoodsContain":
			mGoodsContain = (widget as ContainerWidget);
			break;
		case "RefreshTime":
			mRefreshPanel = widget.widgetGo;
			break;
		case "TimeDes":
			mRefreshTimeLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "RefreshBtn":
			mRefreshBtn = widget.widgetGo;
			break;
		case "RechargeHelpBtn":
			// The recharge help button is always hidden, even though OnClickRechargeHelp exists.
			widget.widgetGo.SetActive(false);
			break;
		case "GivingButton":
			mGivingButton = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnGivBackOnclik;
			break;
		}
	}

	/// <summary>
	/// Sends a gift-info request (474) for the picked item in the current shop, with the clamped
	/// buy count. It needs both mMsg0470 and mCurBuyItem to be set.
	/// </summary>
	private void OnGivBackOnclik(GameObject go)
	{
		C0474_ShopGiftInfoReqMessage specificData = new C0474_ShopGiftInfoReqMessage
		{
			shopId = mMsg0470.shopId,
			itemId = mCurBuyItem.mGoodsData.itemId,
			buyNumber = mBuyItemCount
		};
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(474);
		message.SetData(specificData);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	private void OnClickCloseBtn(GameObject pObj)
	{
		// Closes the VIP module as well, since it can be open on top of this screen.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineVip.MODULE_ID);
		SelfClose();
	}

	/// <summary>
	/// With no shop data loaded, this only requests the first shop group whose entryType is 1 and
	/// returns; the panels are not switched here. With data loaded, it shows the plaza panel and
	/// restores its currency bar.
	/// </summary>
	public void OnClickPlaza()
	{
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineVip.MODULE_ID);
		if (mMsg0470 == null)
		{
			for (int i = 0; i < GameMainMarketAndOpertionManager.GetInstance().mShopGroups.Count; i++)
			{
				if (GameMainMarketAndOpertionManager.GetInstance().mShopGroups[i].entryType == 1)
				{
					C0470_ShopInfoReqMessage specificData = new C0470_ShopInfoReqMessage
					{
						shopId = GameMainMarketAndOpertionManager.GetInstance().mShopGroups[i].shopId
					};
					Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(470);
					message.SetData(specificData);
					GameServerHelper.GetInstance().SendMessage(message);
					break;
				}
			}
			return;
		}
		mRechargePanel.SetActive(false);
		mPlazaPanel.SetActive(true);
		mCurrencyHelper.Init(mMsg0470.showTokenTypes);
	}

	/// <summary>
	/// Only sends the charge list request (2801); the recharge panel is filled later by
	/// RefreshRecharge.
	/// </summary>
	public void OnClickRecharge()
	{
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineVip.MODULE_ID);
		C2801_ChargeMoneyListReqMessage specificData = new C2801_ChargeMoneyListReqMessage();
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2801);
		message.SetData(specificData);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	/// <summary>
	/// Hides both panels first, then requests the VIP panel for the player's current VIP level.
	/// </summary>
	public void OnClickVip()
	{
		RefreshVip();
		C0990_VipPanelReqMessage specificData = new C0990_VipPanelReqMessage
		{
			vipLevel = RoleCharacter.GetInstance().PlayerModel.VipLevel
		};
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(990);
		message.SetData(specificData);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void RefreshVip()
	{
		mRechargePanel.SetActive(false);
		mPlazaPanel.SetActive(false);
	}

	/// <summary>
	/// Shows the recharge panel and lists the charge options. When the SDK reports a goods
	/// catalogue, only options whose productId is in it are kept. For example, server products A,
	/// B, C with SDK goods A, C show A and C; a null or empty SDK list shows all three.
	/// </summary>
	public void RefreshRecharge(object param)
	{
		mRechargeBtn.Set(true);
		mRechargePanel.SetActive(true);
		mPlazaPanel.SetActive(false);
		mMsg2801 = (param as C2801_ChargeMoneyListRespMessage);
		List<ChargeInfoItem> list = mMsg2801.chargeList;
		List<SDKShopGoodsInfo> sDKShopGoods = SDKConnecterRoot.GetSDKShopGoods();
		if (sDKShopGoods != null && sDKShopGoods.Count > 0)
		{
			list = list.FindAll((ChargeInfoItem o) => sDKShopGoods.Find((SDKShopGoodsInfo k) => k.id == o.productId) != null);
		}
		mRechargeContain.SetContents(list.ToArray());
		mRechargeContain.container.Reposition();
		// A fixed set of token types is shown in the currency bar while recharging, in this order.
		List<int> list2 = new List<int>();
		list2.Add(4);
		list2.Add(2);
		list2.Add(3);
		list2.Add(5);
		List<int> types = list2;
		mCurrencyHelper.Init(types);
	}

	/// <summary>
	/// There are four outcomes. On the window SDK it goes straight to payment. productType 1 sends
	/// a prepare-buy request (2805) and does not open payment here. Any other request code first
	/// sends a select request (2800) with the order id, then opens payment. A null request code
	/// opens payment without either request.
	/// </summary>
	private void RechargeItemHandleItemEvent(int eventOp, ASUIItemBase item)
	{
		ChargeInfoItem chargeInfo = (item as RechargeItem).mChargeInfo;
		if (SDKConnecterRoot.SDKType == GameOperatorType.GameOperatorType_Stein_window)
		{
			GoToRecharge(mMsg2801.orderItem, chargeInfo);
			return;
		}
		if (chargeInfo.requestCode != null && chargeInfo.requestCode.productType == 1)
		{
			C2805_ChargePrepBuyGoodsReqMessage specificData = new C2805_ChargePrepBuyGoodsReqMessage
			{
				requestCode = chargeInfo.requestCode
			};
			Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2805);
			message.SetData(specificData);
			GameServerHelper.GetInstance().SendMessage(message);
			return;
		}
		else if (chargeInfo.requestCode != null)
		{
			C2800_ChargeSelectReqMessage specificData2 = new C2800_ChargeSelectReqMessage
			{
				requestCode = chargeInfo.requestCode,
				orderId = mMsg2801.orderItem.orderId
			};
			Albenor.Commons.Network.Notification message2 = GameServerHelper.GetInstance().GetMessage(2800);
			message2.SetData(specificData2);
			GameServerHelper.GetInstance().SendMessage(message2);
		}
		GoToRecharge(mMsg2801.orderItem, chargeInfo);
	}

	public void GoToRecharge(ChargeOrderItem orderItem, ChargeInfoItem chargeInfo)
	{
		PlazaModule.GoToRecharge(orderItem, chargeInfo);
	}

	/// <summary>
	/// Asks the server to recheck charge results (2803) with action type 2.
	/// </summary>
	public void OnClickRechargeRefresh()
	{
		C2803_ChargeCallbackReqMessage specificData = new C2803_ChargeCallbackReqMessage
		{
			actionType = 2
		};
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2803);
		message.SetData(specificData);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	/// <summary>
	/// Packs the current user's platform tokens and platform type and environment into a help
	/// request (2806).
	/// </summary>
	public void OnClickRechargeHelp()
	{
		C2806_ChargeHelpReqMessage specificData = new C2806_ChargeHelpReqMessage
		{
			tokenItem = new PlatformTokenItem()
		};
		specificData.tokenItem.openkey = ClientUserData.CurUser.accessToken;
		specificData.tokenItem.refreshToken = ClientUserData.CurUser.refreshToken;
		specificData.tokenItem.payToken = ClientUserData.CurUser.payToken;
		specificData.tokenItem.pf = ClientUserData.CurUser.pf;
		specificData.tokenItem.pfkey = ClientUserData.CurUser.pfKey;
		specificData.tokenItem.ptType = SDKConnecterRoot.sPlatformType.ToString();
		specificData.tokenItem.env = SDKConnecterRoot.sPlatformEnv;
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2806);
		message.SetData(specificData);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	/// <summary>
	/// Rebuilds the shop tabs from the shop groups that match this response's entryType and that
	/// the role's level has unlocked. It then hooks the buy-result and red-point handlers, which
	/// OnStop removes, and fills the goods list.
	/// </summary>
	public void InitPlaza(object param)
	{
		mMsg0470 = (param as C0470_ShopInfoRespMessage);
		mRechargePanel.SetActive(false);
		mPlazaPanel.SetActive(true);
		mPlazaBtn.Set(true);
		mShopContain.container.Clear();
		for (int num = 0; num < GameMainMarketAndOpertionManager.GetInstance().mShopGroups.Count; num++)
		{
			ShopMallItem shopMallItem = GameMainMarketAndOpertionManager.GetInstance().mShopGroups[num];
			if (shopMallItem.entryType == mMsg0470.entryType && shopMallItem.openRoleLevel <= RoleCharacter.GetInstance().Level)
			{
				mShopContain.container.AddItem(GameMainMarketAndOpertionManager.GetInstance().mShopGroups[num]);
			}
		}
		mShopContain.container.Reposition();
		GameMainMarketAndOpertionManager instance = GameMainMarketAndOpertionManager.GetInstance();
		instance.HandleShopBuyRespInvok = (SteinTypeValueDele)Delegate.Combine(instance.HandleShopBuyRespInvok, new SteinTypeValueDele(HandleShopBuyInvoke));
		RedPointSystem.GetInstance().onNormalPointChangeInvoke += OnRedPointChangeInVoke;
		RefreshPlaza();
	}

	/// <summary>
	/// Syncs the currency bar and the selected tab to mMsg0470.shopId, restarts the countdown,
	/// refills the goods list, and selects one entry. The selected entry is the one whose goodsId
	/// equals locationGoodsId, or the first entry when no location is given or none matches.
	/// </summary>
	public void RefreshPlaza()
	{
		mCurrencyHelper.Init(mMsg0470.showTokenTypes);
		for (int i = 0; i < mShopContain.container.Count; i++)
		{
			ShopTypeTemplate shopTypeTemplate = mShopContain.container.GetItem(i) as ShopTypeTemplate;
			if (shopTypeTemplate.mGroup.shopId == mMsg0470.shopId)
			{
				shopTypeTemplate.mBtn.Set(true);
				mLastToggle = shopTypeTemplate.mBtn;
				break;
			}
		}
		SetRefreshTime();
		mItemsContainer.container.Clear();
		mCurBuyItem = null;
		mItemsContainer.SetContents(mMsg0470.shopItemInfoItemList.ToArray());
		mItemsContainer.container.Reposition();
		// Scrolls the goods list back to the top before choosing which entry to focus.
		mItemsContainer.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, 0f, false);
		ContainerWidget container = mItemsContainer;
		if (mMsg0470.locationGoodsId <= 0)
		{
			// Calls the item's click handler as if it had been tapped, so the first entry becomes
			// the selection.
			PlazaItemUI plazaItemUI = container.container.GetItem(0) as PlazaItemUI;
			plazaItemUI.ClickGoodItem(null);
			return;
		}
		for (int j = 0; j < mMsg0470.shopItemInfoItemList.Count; j++)
		{
			ShopItemInfoItem shopItemInfoItem = mMsg0470.shopItemInfoItemList[j];
			if (shopItemInfoItem.goodsBaseItem.item.commonItem.goodsId != mMsg0470.locationGoodsId)
			{
				continue;
			}
			PlazaItemUI plazaItemUI2 = container.container.GetItem(j) as PlazaItemUI;
			plazaItemUI2.ClickGoodItem(null);
			// The first eight entries are treated as visible without scrolling, so the list stays
			// at the top.
			if (j < 8)
			{
				container.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, 0f, false);
				return;
			}
			// Both divisions are integer divisions on rows of two. For example, j = 10 in a list
			// of 20 gives 5 / 10 = 0.5. j = 17 gives 8 / 10 = 0.8, which the next check snaps to 1
			// (the bottom).
			float num = (float)(j / 2) * 1f / (float)(mMsg0470.shopItemInfoItemList.Count / 2);
			if (num >= 0.8f)
			{
				num = 1f;
			}
			container.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, num, false);
			return;
		}
		PlazaItemUI plazaItemUI3 = container.container.GetItem(0) as PlazaItemUI;
		plazaItemUI3.ClickGoodItem(null);
	}

	/// <summary>
	/// Shows the refresh panel only for refreshable shops and records the countdown start. The
	/// refresh button appears only when a refresh token with a positive num is present, and the
	/// time label shifts to x = 200 in that case or x = 30 without it.
	/// </summary>
	public void SetRefreshTime()
	{
		mRefreshPanel.SetActive(mMsg0470.canRefresh);
		if (mMsg0470.canRefresh)
		{
			mRefreshTimeLabel.text = CommonTools.ConvertToHMS(mMsg0470.nextRefresh);
			mStartTime = (int)Time.realtimeSinceStartup;
			mNextFreshTime = mMsg0470.nextRefresh;
			bool flag = mMsg0470.refreshToken != null && mMsg0470.refreshToken.num > 0;
			mRefreshBtn.SetActive(flag);
			mRefreshTimeLabel.transform.localPosition = new Vector3((!flag) ? 30 : 200, mRefreshTimeLabel.transform.localPosition.y, mRefreshTimeLabel.transform.localPosition.z);
		}
	}

	public void OnClickReset()
	{
		RefreshShopData refreshShopData = new RefreshShopData();
		refreshShopData.ShopId = mMsg0470.shopId;
		refreshShopData.TokenType = mMsg0470.refreshToken;
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_S_REFRESH, refreshShopData);
	}

	/// <summary>
	/// Runs every frame. It counts down only for a refreshable shop, and once LeftTime reaches zero
	/// or below it requests the shop data again with the current shop id and 0.
	/// </summary>
	private void Update()
	{
		if (mMsg0470 == null || !mMsg0470.canRefresh)
		{
			return;
		}
		int leftTime = LeftTime;
		if (leftTime <= 0)
		{
			CommonTools.SendShopReq(mMsg0470.shopId, 0);
			return;
		}
		string text = CommonTools.ConvertToHMS(LeftTime);
		// Prefixes the time with a localized caption on its own line; SetRefreshTime's first label
		// had no caption.
		mRefreshTimeLabel.text = ManualLangCommon.GetString(49102) + "\n" + text;
	}

	/// <summary>
	/// Remaining seconds = recorded nextRefresh minus the seconds elapsed since mStartTime. For
	/// example, nextRefresh 3600 recorded at 100 s, read at 160 s, gives 3600 - 160 + 100 = 3540.
	/// </summary>
	public int LeftTime
	{
		get
		{
			return mNextFreshTime - (int)Time.realtimeSinceStartup + mStartTime;
		}
	}

	/// <summary>
	/// Returns the index of the first shop group with this shopId. It also returns 0 when nothing
	/// matches, so a miss looks the same as a match on the first group.
	/// </summary>
	private int GetShopGroupIndex(int id)
	{
		int count = GameMainMarketAndOpertionManager.GetInstance().mShopGroups.Count;
		for (int i = 0; i < count; i++)
		{
			ShopMallItem shopMallItem = GameMainMarketAndOpertionManager.GetInstance().mShopGroups[i];
			if (shopMallItem.shopId == id)
			{
				return i;
			}
		}
		return 0;
	}

	/// <summary>
	/// Requests a goods-shape preview (528) for the picked goods. Material secondType 51, 52 and 53
	/// map to preview types 2, 3 and 1, while coupons and fashion use type 0. Other goods send
	/// nothing, which matches the cases where RefreshBuyItemInfo shows the view button.
	/// </summary>
	private void OnClickViewBtn(GameObject pObj)
	{
		if (!(mCurBuyItem == null))
		{
			ItemCell itemCell = CommonTools.GetItemCell(mCurBuyItem.mGoodsData.goodsBaseItem);
			if (itemCell.data.type == GoodsDataType.Material && (itemCell.data.secondType == 51 || itemCell.data.secondType == 52 || itemCell.data.secondType == 53))
			{
				C0528_GoodsShapeReqMessage c0528_GoodsShapeReqMessage = new C0528_GoodsShapeReqMessage();
				if (itemCell.data.secondType == 51)
				{
					c0528_GoodsShapeReqMessage.type = 2;
				}
				else if (itemCell.data.secondType == 52)
				{
					c0528_GoodsShapeReqMessage.type = 3;
				}
				else if (itemCell.data.secondType == 53)
				{
					c0528_GoodsShapeReqMessage.type = 1;
				}
				c0528_GoodsShapeReqMessage.goodsId = itemCell.data.goodsId;
				Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(528);
				message.SetData(c0528_GoodsShapeReqMessage);
				GameServerHelper.GetInstance().SendMessage(message);
			}
			else if (itemCell.data.type == GoodsDataType.Coupon)
			{
				C0528_GoodsShapeReqMessage c0528_GoodsShapeReqMessage2 = new C0528_GoodsShapeReqMessage();
				c0528_GoodsShapeReqMessage2.type = 0;
				c0528_GoodsShapeReqMessage2.goodsId = itemCell.data.goodsId;
				Albenor.Commons.Network.Notification message2 = GameServerHelper.GetInstance().GetMessage(528);
				message2.SetData(c0528_GoodsShapeReqMessage2);
				GameServerHelper.GetInstance().SendMessage(message2);
			}
			else if (itemCell.data.type == GoodsDataType.Fashion)
			{
				C0528_GoodsShapeReqMessage c0528_GoodsShapeReqMessage3 = new C0528_GoodsShapeReqMessage();
				c0528_GoodsShapeReqMessage3.type = 0;
				c0528_GoodsShapeReqMessage3.goodsId = itemCell.data.goodsId;
				Albenor.Commons.Network.Notification message3 = GameServerHelper.GetInstance().GetMessage(528);
				message3.SetData(c0528_GoodsShapeReqMessage3);
				GameServerHelper.GetInstance().SendMessage(message3);
			}
		}
	}

	private void OnClickBuyBtn(GameObject pObj)
	{
		// A count of 0 happens when the purchase limit is used up, because the mBuyItemCount
		// setter clamps to the remaining times.
		if (mCurBuyItem == null || mBuyItemCount <= 0)
		{
			AlertHelper.Text(ManualLangCommon.GetString(713), 3f);
			return;
		}
		C0471_ShopGoodsBuyReqMessage specificData = new C0471_ShopGoodsBuyReqMessage
		{
			shopId = mMsg0470.shopId,
			itemId = mCurBuyItem.mGoodsData.itemId,
			buyNumber = mBuyItemCount
		};
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(471);
		message.SetData(specificData);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	/// <summary>
	/// This and the next three buttons write through mBuyItemCount, so 100 and the remaining
	/// purchase times cap them and 1 is the floor.
	/// </summary>
	private void OnClickBuyMinBtn(GameObject pObj)
	{
		mBuyItemCount = 1;
	}

	private void OnClickBuyMaxBtn(GameObject pObj)
	{
		mBuyItemCount = 100;
	}

	private void OnClickBuyMinusBtn(GameObject pObj)
	{
		mBuyItemCount--;
	}

	private void OnClickBuyAddBtn(GameObject pObj)
	{
		mBuyItemCount++;
	}

	/// <summary>
	/// Text that is not numeric resets the count to 1. Numbers are first held to 1..100 here, and
	/// the mBuyItemCount setter then caps them to the remaining times. For example, typing 250 with
	/// 40 remaining shows 100 in the input, and the count becomes 40.
	/// </summary>
	private void UpdateCountLabel()
	{
		if (!CommonTools.IsNumic(mBuyCountInput.value))
		{
			mBuyCountInput.value = 1.ToString();
			mBuyItemCount = 1;
			return;
		}
		int num = int.Parse(mBuyCountInput.value);
		if (num > 100)
		{
			num = 100;
		}
		if (num <= 0)
		{
			num = 1;
		}
		mBuyCountInput.value = num.ToString();
		mBuyItemCount = num;
	}

	/// <summary>
	/// Any item event from the goods list makes that entry the current one and redraws the detail
	/// side.
	/// </summary>
	private void PlazaItemHandleItemEvent(int eventOp, ASUIItemBase item)
	{
		mCurBuyItem = (item as PlazaItemUI);
		RefreshBuyItemInfo();
	}

	/// <summary>
	/// Fills the detail side for the picked entry and resets the count to 1. Token-priced goods
	/// show the first token's original, real and total price. Goods-priced goods list the goods
	/// required and the item's conditions instead.
	/// </summary>
	private void RefreshBuyItemInfo()
	{
		if (mCurBuyItem == null)
		{
			return;
		}
		mBuyItemCount = 1;
		ShopItemInfoItem mGoodsData = mCurBuyItem.mGoodsData;
		ItemCell itemCell = CommonTools.GetItemCell(mGoodsData.goodsBaseItem.item);
		mItemName.text = itemCell.data.name;
		mItemDesc.text = CommonTools.Plaza + itemCell.data.desc;
		UIScrollView component = mItemDesc.transform.parent.GetComponent<UIScrollView>();
		if (component != null)
		{
			component.SetDragAmount(0f, 0f, false);
		}
		// Must stay in step with the cases OnClickViewBtn handles, or the button would show for
		// goods that have no preview.
		bool flag = itemCell.data.type == GoodsDataType.Material && (itemCell.data.secondType == 53 || itemCell.data.secondType == 51 || itemCell.data.secondType == 52);
		flag |= itemCell.data.type == GoodsDataType.Coupon;
		flag |= itemCell.data.type == GoodsDataType.Fashion;
		mViewBtn.SetActive(flag);
		mGivingButton.SetActive(mCurBuyItem.gift);
		RefreshBuyTime(mGoodsData);
		if (mGoodsData.consumeTokens.Count > 0)
		{
			mCostTocken.SetActive(true);
			mCostGoods.SetActive(false);
			CommonTools.SetTokenTypeSmallIcon(mItemOriPriceType, mGoodsData.consumeTokens[0].tokenId);
			CommonTools.SetTokenTypeSmallIcon(mItemRealPriceType, mGoodsData.consumeTokens[0].tokenId);
			CommonTools.SetTokenTypeSmallIcon(mItemTottalPriceType, mGoodsData.consumeTokens[0].tokenId);
			mItemOriPrice.text = $"[s]{mGoodsData.consumeTokens[0].primePrice}[/s]";
			mItemRealPrice.text = mGoodsData.consumeTokens[0].price.ToString();
			// The struck-through original price and the discount text appear only when primePrice
			// differs from price.
			if (mGoodsData.consumeTokens[0].primePrice != mGoodsData.consumeTokens[0].price)
			{
				mDiscount.text = ManualLangCommon.GetString(70005);
				mItemOriPrice.gameObject.SetActive(true);
			}
			else
			{
				mDiscount.text = ManualLangCommon.GetString(45512);
				mItemOriPrice.gameObject.SetActive(false);
			}
		}
		else if (mGoodsData.consumeGoods.Count > 0)
		{
			mCostTocken.SetActive(false);
			mCostGoods.SetActive(true);
			mGoodsContain.SetContents(mGoodsData.consumeGoods.ToArray());
			mGoodsContain.container.Reposition();
			// Object.Destroy is deferred to the end of the frame, so counting children first and
			// destroying them by index is stable inside this loop.
			int childCount = mConditionRootGo.transform.childCount;
			for (int num = 0; num < childCount; num++)
			{
				GameObject gameObject = mConditionRootGo.transform.GetChild(num).gameObject;
				UnityEngine.Object.Destroy(gameObject);
			}
			if (mGoodsData.conds == null || mGoodsData.conds.Count <= 0)
			{
				mConditionNoticeLabel.text = ManualLangCommon.GetString(283);
				return;
			}
			mConditionNoticeLabel.text = string.Empty;
			// At most six condition lines are built, placed 25 units apart upward from y = 0.
			int num2 = Mathf.Min(6, mGoodsData.conds.Count);
			for (int num = 0; num < num2; num++)
			{
				GameObject gameObject2 = UnityEngine.Object.Instantiate(mConditionItemGo);
				gameObject2.transform.SetParent(mConditionRootGo.transform);
				gameObject2.transform.localPosition = new Vector3(0f, 25 * num, 0f);
				gameObject2.transform.localRotation = Quaternion.identity;
				gameObject2.transform.localScale = Vector3.one;
				UILabel uILabel = gameObject2.GetComponent<UILabel>();
				if (uILabel == null)
				{
					uILabel = gameObject2.AddComponent<UILabel>();
				}
				uILabel.text = mGoodsData.conds[num].condName;
				gameObject2.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Builds two labels. The time label applies to itemState 1 or 2 with time left: values of 60
	/// seconds or more are passed to ConvertToHMS7 as whole minutes, so 90 s passes 1, and smaller
	/// values show the raw seconds plus a unit string. The limit label shows remaining and maximum
	/// purchases followed by unmet conditions in red.
	/// </summary>
	private void RefreshBuyTime(ShopItemInfoItem data)
	{
		string empty = string.Empty;
		if (data.itemState == 1 && data.timeLengthSecond > 0)
		{
			empty = CommonTools.Plaza;
			empty += ((data.timeLengthSecond >= 60) ? CommonTools.ConvertToHMS7(data.timeLengthSecond / 60) : (data.timeLengthSecond + ManualLangCommon.GetString(52110)));
			empty = empty + ManualLangCommon.GetString(70024) + "\n";
		}
		else if (data.itemState == 2 && data.timeLengthSecond > 0)
		{
			empty = CommonTools.Plaza;
			empty += ((data.timeLengthSecond >= 60) ? CommonTools.ConvertToHMS7(data.timeLengthSecond / 60) : (data.timeLengthSecond + ManualLangCommon.GetString(52110)));
			empty = empty + ManualLangCommon.GetString(70019) + "\n";
		}
		mItemTimeLimit.text = empty;
		empty = string.Empty;
		if (data.buyTimes != null)
		{
			empty = CommonTools.Plaza;
			switch (data.buyTimes.timesType)
			{
			case 1:
				// Remaining = maxTimes - buyedTimes. For example, max 5 and 2 bought is formatted
				// as 3 and 5; the text used depends on timesType.
				empty += string.Format(ManualLangCommon.GetString(70020), data.buyTimes.maxTimes - data.buyTimes.buyedTimes, data.buyTimes.maxTimes);
				break;
			case 2:
				empty += string.Format(ManualLangCommon.GetString(70021), data.buyTimes.maxTimes - data.buyTimes.buyedTimes, data.buyTimes.maxTimes);
				break;
			case 3:
				empty += string.Format(ManualLangCommon.GetString(70022), data.buyTimes.maxTimes - data.buyTimes.buyedTimes, data.buyTimes.maxTimes);
				break;
			default:
				empty += string.Format(ManualLangCommon.GetString(70023), data.buyTimes.maxTimes - data.buyTimes.buyedTimes, data.buyTimes.maxTimes);
				break;
			}
			empty += "\n";
		}
		if (data.conds != null)
		{
			string text = string.Empty;
			for (int num = 0; num < data.conds.Count; num++)
			{
				if (!data.conds[num].meet)
				{
					text += data.conds[num].condName;
					text += "\n";
				}
			}
			if (!string.IsNullOrEmpty(text))
			{
				// The [ff0000] ... [-] tags are NGUI colour markup that turns the unmet conditions
				// red.
				empty = empty + "[ff0000]" + text + "[-]";
			}
		}
		// With no limits and no unmet conditions, the limit label is hidden entirely.
		if (string.IsNullOrEmpty(empty))
		{
			mItemBuyLimit.gameObject.SetActive(false);
			return;
		}
		mItemBuyLimit.gameObject.SetActive(true);
		mItemBuyLimit.text = empty;
	}

	/// <summary>
	/// Every count change goes through here. The value is clamped to 1..100 and then to the
	/// remaining purchase times, so 10 with 3 remaining becomes 3 and 10 with 0 remaining becomes
	/// 0. The label and total price are then redrawn. With no picked item the write is dropped.
	/// </summary>
	private int mBuyItemCount
	{
		get
		{
			return _buyItemCount;
		}
		set
		{
			if (!(mCurBuyItem == null))
			{
				ShopItemInfoItem mGoodsData = mCurBuyItem.mGoodsData;
				value = Mathf.Clamp(value, 1, 100);
				if (mGoodsData.buyTimes != null && value > mGoodsData.buyTimes.maxTimes - mGoodsData.buyTimes.buyedTimes)
				{
					value = mGoodsData.buyTimes.maxTimes - mGoodsData.buyTimes.buyedTimes;
				}
				_buyItemCount = value;
				mItemBuyCount.text = value.ToString();
				RefreshBuyTottalPrice();
			}
		}
	}

	/// <summary>
	/// Total is the first token's unit price times the count, for example 30 × 4 = 120.
	/// Goods-priced items leave the total label unchanged.
	/// </summary>
	private void RefreshBuyTottalPrice()
	{
		if (!(mCurBuyItem == null))
		{
			ShopItemInfoItem mGoodsData = mCurBuyItem.mGoodsData;
			if (mGoodsData.consumeTokens.Count > 0)
			{
				mItemTottalPrice.text = (mGoodsData.consumeTokens[0].price * mBuyItemCount).ToString();
			}
		}
	}

	/// <summary>
	/// Buy-result callback hooked in InitPlaza. It stores the new bought count on every cached
	/// entry with this itemId that tracks purchase times. When the bought item is the picked one,
	/// it also redraws its limit text and its grey state.
	/// </summary>
	private void HandleShopBuyInvoke(int id, int time)
	{
		for (int i = 0; i < mMsg0470.shopItemInfoItemList.Count; i++)
		{
			if (mMsg0470.shopItemInfoItemList[i].itemId == id && mMsg0470.shopItemInfoItemList[i].buyTimes != null)
			{
				mMsg0470.shopItemInfoItemList[i].buyTimes.buyedTimes = time;
			}
		}
		if (id == mCurBuyItem.mGoodsData.itemId)
		{
			RefreshBuyTime(mCurBuyItem.mGoodsData);
			mCurBuyItem.RefreshIconGray();
		}
	}

	/// <summary>
	/// Only red point 74 is handled, and it updates just the first shop tab's badge from the red
	/// point system's current state.
	/// </summary>
	public void OnRedPointChangeInVoke(int id, int uiID, bool bAdd)
	{
		if (id == 74 && mShopContain.container.Count > 0)
		{
			ShopTypeTemplate shopTypeTemplate = mShopContain.container.GetItem(0) as ShopTypeTemplate;
			shopTypeTemplate.mRedPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(74));
		}
	}
}
