/*
 * Renders one recharge option with its gold amount, price, bonus tokens and an effect, and reports
 * clicks to its container. Null content fills placeholder text. ChargeInfoItem content shows the
 * configured price, which is replaced by the store's price text when the SDK lists a product with
 * the same id. The particle effect is created once, reused on refills and terminated in OnRemove.
 */
using System.Collections.Generic;
using ProtoCharge;
using UnityEngine;

public class RechargeItem : ASUIItemBase
{
	private GameObject mClickBtn;

	private UISprite mIcon;

	private UILabel mCoinLabel;

	private UILabel mPayLabel;

	private UILabel mExtraLabel;

	private UISprite mExtraIcon;

	private UILabel mLimitNumLabel;

	public ChargeInfoItem mChargeInfo;

	private ParticleEffectProxy mEffect;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Click":
			this.mClickBtn = widget.widgetGo;
			// Clicks are raised as item events carrying this item's id; RechargeUI subscribes to
			// its container's OnItemEvent to start a purchase.
			UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.ClickGoodItem);
			break;
		case "Icon":
			this.mIcon = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Coin":
			this.mCoinLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Pay":
			this.mPayLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Extra":
			this.mExtraLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ExtraIcon":
			this.mExtraIcon = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "LimitNum":
			this.mLimitNumLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	public override void OnRemove()
	{
		if (this.mEffect != null)
		{
			this.mEffect.Terminate();
			this.mEffect = null;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			this.mIcon.spriteName = "2";
			this.mIcon.MakePixelPerfect();
			this.mCoinLabel.text = 500 + ManualLangCommon.GetString(900004, false);
			this.mPayLabel.text = string.Format(ManualLangCommon.GetString(70014, false), 50);
			this.mExtraLabel.text = "extra";
			return;
		}
		this._itemData = content;
		this.mChargeInfo = (content as ChargeInfoItem);
		if (this.mChargeInfo == null)
		{
			return;
		}
		// The sprite name is the remainder of iconId divided by 10000, e.g. 10002 gives "2".
		this.mIcon.spriteName = (this.mChargeInfo.iconId % 10000).ToString();
		this.mIcon.MakePixelPerfect();
		this.mCoinLabel.text = this.mChargeInfo.rechargeGold + " " + ManualLangCommon.GetString(900004, false);
		this.mPayLabel.text = string.Format(ManualLangCommon.GetString(70014, false), this.mChargeInfo.money);
		List<SDKShopGoodsInfo> sDKShopGoods = SDKConnecterRoot.GetSDKShopGoods();
		if (sDKShopGoods != null && sDKShopGoods.Count > 0)
		{
			SDKShopGoodsInfo sDKShopGoodsInfo = sDKShopGoods.Find((SDKShopGoodsInfo o) => o.id == this.mChargeInfo.productId);
			if (sDKShopGoodsInfo != null)
			{
				this.mPayLabel.text = CommonTools.GetSDKPriceCurrency(sDKShopGoodsInfo);
			}
		}
		// Bonus tokens are shown only when giveTokenValue is positive; zero or a negative value
		// hides the label.
		if (this.mChargeInfo.giveTokenValue <= 0)
		{
			this.mExtraLabel.gameObject.SetActive(false);
		}
		else
		{
			this.mExtraLabel.gameObject.SetActive(true);
			this.mExtraLabel.text = this.mChargeInfo.giveTokenValue.ToString();
			this.mExtraIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(this.mChargeInfo.giveTokenType);
		}
		this.mLimitNumLabel.text = string.Empty;
		// The limit label is cleared on every fill. Items with an id below 1 get no effect; the
		// others play the same effect, reusing the existing proxy if there is one.
		if (base.id < 1)
		{
			return;
		}
		int effectId = 26257;
		if (this.mEffect == null)
		{
			this.mEffect = new ParticleEffectProxy(this.mIcon.gameObject);
		}
		this.mEffect.SetAttachToPanel(true);
		this.mEffect.SetScale(1f);
		this.mEffect.Play(effectId.ToString(), false);
	}

	public void ClickGoodItem(GameObject pObj)
	{
		base.InvokeItemEvent(this.id);
	}
}
