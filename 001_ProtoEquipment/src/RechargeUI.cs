/*
 * Full-screen recharge list. OnStart fills the container from a charge list reply, or with 8 empty
 * slots when no reply is given, and hides the resurrection module's UI 0 until OnStop shows it
 * again. Clicking an item either asks the server to prepare a goods purchase or selects the
 * charge, starts the SDK payment, closes the screen and requests a new charge list. Other buttons
 * ask the server for a charge callback or open help.
 */
using ProtoCharge;
using Albenor.Commons.Network;

public class RechargeUI : ASteinUIBase
{
	private UnityEngine.GameObject mCloseBtn;

	private CommonCurrencyHelper mCurrencyHelper;

	private ContainerWidget mItemsContainer;

	/// <summary>
	/// Reply that supplied the list; its orderItem is the order used for payments started from this
	/// screen.
	/// </summary>
	private C2801_ChargeMoneyListRespMessage mRechargeMsg;

	private ChargeInfoItem mCurBuyItem;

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

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.OpenCameraUI;
		}
	}

	public override void OnStart(object param = null)
	{
		if (param == null)
		{
			// Without a reply the list still shows 8 items, which RechargeItem fills with
			// placeholder text because their content is null.
			CommonTools.AddNullItemForContain(this.mItemsContainer, 8);
			this.mItemsContainer.container.Reposition();
		}
		else
		{
			this.mRechargeMsg = (param as C2801_ChargeMoneyListRespMessage);
			this.mItemsContainer.SetContents(this.mRechargeMsg.chargeList.ToArray(), -1);
			this.mItemsContainer.container.Reposition();
			SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineResurrection.MODULE_ID, 0, false);
		}
	}

	public override void OnOpenBegin()
	{
	}

	/// <summary>
	/// Clears the list and restores the resurrection UI; the restore also runs when OnStart
	/// received no reply and hid nothing.
	/// </summary>
	public override void OnStop(object param = null)
	{
		this.mItemsContainer.container.Clear();
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineResurrection.MODULE_ID, 0, true);
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Loads the item template, makes sure it carries a RechargeItem and sets it as the
		// container's prefab; the OnItemEvent subscription routes every item click to
		// HandleItemEvent.
		RechargeItem component = SteinGeneralUtils.EnsureComponent<RechargeItem>(this.Module.LoadGameObject("RechargeItemTemplate"));
		this.mItemsContainer.SetPrefab(component);
		this.mItemsContainer.container.OnItemEvent += new ASUIItemBase.ItemEventDele(this.HandleItemEvent);
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		this.mCurrencyHelper.Init();
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "CloseButton":
			this.mCloseBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnClickCloseBtn);
			break;
		case "money_component":
			this.mCurrencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
			break;
		case "ItemGroup":
			this.mItemsContainer = (widget as ContainerWidget);
			break;
		case "RefreshBtn":
			UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnClickRefresh);
			break;
		case "HelpBtn":
			// While SDKConnecterRoot.sChecking is set the help button is hidden, though its click
			// handler is still attached.
			if (SDKConnecterRoot.sChecking)
			{
				widget.widgetGo.SetActive(false);
			}
			UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnClickHelp);
			break;
		}
	}

	private void OnClickCloseBtn(UnityEngine.GameObject pObj)
	{
		base.SelfClose(null);
	}

	/// <summary>
	/// Sends a 2803 charge callback request with actionType 2; the screen itself is not changed
	/// here.
	/// </summary>
	private void OnClickRefresh(UnityEngine.GameObject pObj)
	{
		C2803_ChargeCallbackReqMessage c2803_ChargeCallbackReqMessage = new C2803_ChargeCallbackReqMessage();
		c2803_ChargeCallbackReqMessage.actionType = 2;
		Notification notification = GameServerHelper.GetInstance().GetMessage(2803);
		notification.SetData<C2803_ChargeCallbackReqMessage>(c2803_ChargeCallbackReqMessage);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	/// <summary>
	/// The OperatorType_91 SDK opens its own user center. Other SDKs send a 2806 help request
	/// carrying the current user's platform tokens, platform type and environment.
	/// </summary>
	private void OnClickHelp(UnityEngine.GameObject pObj)
	{
		if (SDKConnecterRoot.SDKType == GameOperatorType.OperatorType_91)
		{
			SDKConnecterRoot.CallSDKUseCenter(null);
		}
		else
		{
			C2806_ChargeHelpReqMessage c2806_ChargeHelpReqMessage = new C2806_ChargeHelpReqMessage();
			c2806_ChargeHelpReqMessage.tokenItem = new ProtoCommon.PlatformTokenItem();
			c2806_ChargeHelpReqMessage.tokenItem.openkey = ClientUserData.CurUser.accessToken;
			c2806_ChargeHelpReqMessage.tokenItem.refreshToken = ClientUserData.CurUser.refreshToken;
			c2806_ChargeHelpReqMessage.tokenItem.payToken = ClientUserData.CurUser.payToken;
			c2806_ChargeHelpReqMessage.tokenItem.pf = ClientUserData.CurUser.pf;
			c2806_ChargeHelpReqMessage.tokenItem.pfkey = ClientUserData.CurUser.pfKey;
			c2806_ChargeHelpReqMessage.tokenItem.ptType = SDKConnecterRoot.sPlatformType.ToString();
			c2806_ChargeHelpReqMessage.tokenItem.env = SDKConnecterRoot.sPlatformEnv;
			Notification notification = GameServerHelper.GetInstance().GetMessage(2806);
			notification.SetData<C2806_ChargeHelpReqMessage>(c2806_ChargeHelpReqMessage);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
	}

	/// <summary>
	/// Request codes with productType 1 or 2 only send a 2805 prepare-buy request and leave the
	/// screen open. Anything else, including items without a request code, starts payment: a 2800
	/// select message goes first when a request code exists, then the SDK payment for the list's
	/// order, then the screen closes and a 2801 charge list request is sent.
	/// </summary>
	private void HandleItemEvent(int eventOp, ASUIItemBase item)
	{
		this.mCurBuyItem = (item as RechargeItem).mChargeInfo;
		if (this.mCurBuyItem == null)
		{
			return;
		}
		if (this.mCurBuyItem.requestCode != null && this.mCurBuyItem.requestCode.productType == 1)
		{
			C2805_ChargePrepBuyGoodsReqMessage c2805_ChargePrepBuyGoodsReqMessage = new C2805_ChargePrepBuyGoodsReqMessage();
			c2805_ChargePrepBuyGoodsReqMessage.requestCode = this.mCurBuyItem.requestCode;
			Notification notification = GameServerHelper.GetInstance().GetMessage(2805);
			notification.SetData<C2805_ChargePrepBuyGoodsReqMessage>(c2805_ChargePrepBuyGoodsReqMessage);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
		else if (this.mCurBuyItem.requestCode != null && this.mCurBuyItem.requestCode.productType == 2)
		{
			C2805_ChargePrepBuyGoodsReqMessage c2805_ChargePrepBuyGoodsReqMessage2 = new C2805_ChargePrepBuyGoodsReqMessage();
			c2805_ChargePrepBuyGoodsReqMessage2.requestCode = this.mCurBuyItem.requestCode;
			Notification notification2 = GameServerHelper.GetInstance().GetMessage(2805);
			notification2.SetData<C2805_ChargePrepBuyGoodsReqMessage>(c2805_ChargePrepBuyGoodsReqMessage2);
			GameServerHelper.GetInstance().SendMessage(notification2);
		}
		else
		{
			if (this.mCurBuyItem.requestCode != null)
			{
				C2800_ChargeSelectReqMessage c2800_ChargeSelectReqMessage = new C2800_ChargeSelectReqMessage();
				c2800_ChargeSelectReqMessage.requestCode = this.mCurBuyItem.requestCode;
				c2800_ChargeSelectReqMessage.orderId = this.mRechargeMsg.orderItem.orderId;
				Notification notification3 = GameServerHelper.GetInstance().GetMessage(2800);
				notification3.SetData<C2800_ChargeSelectReqMessage>(c2800_ChargeSelectReqMessage);
				GameServerHelper.GetInstance().SendMessage(notification3);
			}
			this.GoToRecharge(this.mRechargeMsg.orderItem, this.mCurBuyItem);
			base.SelfClose(null);
			C2801_ChargeMoneyListReqMessage c2801_ChargeMoneyListReqMessage = new C2801_ChargeMoneyListReqMessage();
			Notification notification4 = GameServerHelper.GetInstance().GetMessage(2801);
			notification4.SetData<C2801_ChargeMoneyListReqMessage>(c2801_ChargeMoneyListReqMessage);
			GameServerHelper.GetInstance().SendMessage(notification4);
		}
	}

	/// <summary>
	/// Forwards to PlazaModule.GoToRecharge, so this screen and the module's fast-recharge path
	/// build identical payment arguments.
	/// </summary>
	public void GoToRecharge(ChargeOrderItem orderItem, ChargeInfoItem chargeInfo)
	{
		PlazaModule.GoToRecharge(orderItem, chargeInfo);
	}
}
