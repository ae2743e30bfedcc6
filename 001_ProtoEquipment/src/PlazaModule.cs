/*
 * Registers the plaza module's screens and routes custom commands to them. A fast-recharge reply
 * starts an SDK payment, shop info fills or refreshes the open plaza screen, recharge data goes to
 * that screen, and a VIP command refreshes or opens the VIP view. GoToRecharge is shared with
 * RechargeUI, so both paths send the same payment arguments.
 */
using ProtoCharge;
using ProtoCommon;
using ProtoGoods;
using ProtoShop;
using Albenor.Commons.Network;

public class PlazaModule : ASteinModuleBase
{
	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefinePlaza.MODULE_ID;
		}
	}

	public override string ModuleName
	{
		get
		{
			return "Plaza";
		}
	}

	protected override void RegistUIs()
	{
		base.RegistUI(new UIRegisttryData(1, "PlazaMainUI", typeof(PlazaMainUI), false));
		base.RegistUI(new UIRegisttryData(3, "ShapeViewUI", typeof(ShapeViewUI), false));
		base.RegistUI(new UIRegisttryData(4, "GiftsShopMainUI", typeof(GiftsShopMainUI), false));
	}

	/// <summary>
	/// Operation 2 pays, 3 loads shop info, 11 refreshes recharge and 20 shows VIP; other values do
	/// nothing. Commands 3 and 11 are dropped unless UI 1, the plaza main screen, is open.
	/// </summary>
	public override void ProcessCustomCommand(int operation, object param)
	{
		if (operation != 2)
		{
			if (operation != 3)
			{
				if (operation != 11)
				{
					if (operation != 20)
					{
						return;
					}
					if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineVip.MODULE_ID, XBModuleDefine.DefineVip.UI_MAIN))
					{
						VipView vipView = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineVip.MODULE_ID).GetOpennedUi(XBModuleDefine.DefineVip.UI_MAIN) as VipView;
						vipView.Refresh(param);
					}
					else
					{
						SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineVip.MODULE_ID, XBModuleDefine.DefineVip.UI_MAIN, param);
					}
				}
				else
				{
					PlazaMainUI plazaMainUI = this.GetOpennedUi(1) as PlazaMainUI;
					if (plazaMainUI == null)
					{
						return;
					}
					plazaMainUI.RefreshRecharge(param);
				}
			}
			else
			{
				PlazaMainUI plazaMainUI2 = this.GetOpennedUi(1) as PlazaMainUI;
				if (plazaMainUI2 == null)
				{
					return;
				}
				// A null mMsg0470 means the screen has not been initialised yet, so the first
				// reply goes through InitPlaza; later replies replace the stored message and
				// RefreshPlaza redraws from it.
				if (plazaMainUI2.mMsg0470 == null)
				{
					plazaMainUI2.InitPlaza(param);
				}
				else
				{
					plazaMainUI2.mMsg0470 = (param as C0470_ShopInfoRespMessage);
					plazaMainUI2.RefreshPlaza();
				}
			}
		}
		else
		{
			C2802_ChargeFastRechargeRespMessage c2802_ChargeFastRechargeRespMessage = param as C2802_ChargeFastRechargeRespMessage;
			PlazaModule.GoToRecharge(c2802_ChargeFastRechargeRespMessage.orderItem, c2802_ChargeFastRechargeRespMessage.chargeItem);
		}
	}

	/// <summary>
	/// For the OperatorType_91 SDK the last argument is the order id, plus "_" and the request code
	/// when one exists, e.g. order "A1" with code "7" gives "A1_7". Other SDKs get
	/// "serverId_roleId", money times ten as text (money 6 sends "60"), then the product id.
	/// </summary>
	public static void GoToRecharge(ChargeOrderItem orderItem, ChargeInfoItem chargeInfo)
	{
		if (SDKConnecterRoot.SDKType == GameOperatorType.OperatorType_91)
		{
			if (chargeInfo.requestCode != null)
			{
				SDKConnecterRoot.CallSDKPay(new string[]
				{
					"Recharge",
					chargeInfo.productId,
					chargeInfo.itemNum.ToString(),
					orderItem.orderId + "_" + chargeInfo.requestCode.requestCode
				});
			}
			else
			{
				SDKConnecterRoot.CallSDKPay(new string[]
				{
					"Recharge",
					chargeInfo.productId,
					chargeInfo.itemNum.ToString(),
					orderItem.orderId
				});
			}
		}
		else
		{
			SDKConnecterRoot.CallSDKPay(new string[]
			{
				"Recharge",
				string.Format("{0}_{1}", orderItem.serverId, RoleCharacter.GetInstance().RolePlayer.RoleId),
				(chargeInfo.money * 10).ToString(),
				chargeInfo.productId
			});
		}
	}
}
