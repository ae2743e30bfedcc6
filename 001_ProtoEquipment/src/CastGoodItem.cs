/*
 * Shows one cast cost entry, either a goods item or a token. A goods item gets a held/needed count
 * in black or red, a quality frame, an effect, and a click that requests the goods' base info. A
 * token gets its icon and needed amount, coloured by the money held, and clicks are turned off.
 * The entry is redrawn whenever the role's goods or tokens change while it is added.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class CastGoodItem : ASUIItemBase
{
	private UISprite m_Quality;

	private UIIcon m_Icon;

	private UILabel m_Count;

	private GameObject m_Effect;

	private UILabel m_Level;

	private UILabel m_Name;

	private ProtoGoodsCommon.GoodsLiteItem mCell;

	private ProtoCommon.TokenTypeValueItem mCell1;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch (name)
		{
		case "Quality":
			this.m_Quality = widget.widgetGo.GetComponent<UISprite>();
			break;
		default:
			if (name == "Icon")
			{
				this.m_Icon = widget.widgetGo.GetComponent<UIIcon>();
			}
			break;
		case "Count":
			this.m_Count = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Effect":
			this.m_Effect = widget.widgetGo;
			break;
		case "Name":
			this.m_Name = widget.widgetGo.GetComponent<UILabel>();
			// When sIsSea is set, the name label is disabled.
			if (SDKConnecterRoot.sIsSea)
			{
				this.m_Name.enabled = false;
			}
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			return;
		}
		// Content is tried as a goods item first, then as a token; a failed goods cast leaves
		// mCell null, so SetGood takes the token branch.
		this.mCell = (content as ProtoGoodsCommon.GoodsLiteItem);
		if (this.mCell == null)
		{
			this.mCell1 = (content as ProtoCommon.TokenTypeValueItem);
		}
		this.SetGood();
	}

	private void SetGood()
	{
		if (this.mCell != null)
		{
			this.m_Icon.IconID = this.mCell.imageId;
			// With 3 held and 5 needed, the text is the Red prefix followed by 3/5.
			this.m_Count.text = string.Format("{0}{1}/{2}", (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(this.mCell.goodsId, false, false) >= this.mCell.number) ? CommonTools.General_Black : CommonTools.Red, RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(this.mCell.goodsId, false, false), this.mCell.number);
			this.m_Name.text = CommonTools.GetColorByQuality(this.mCell.qualityType) + this.mCell.name;
			CommonTools.SetQuality(this.m_Quality, this.mCell.qualityType);
			CommonTools.SetGoodsEffect(this.m_Effect, this.mCell.effectId);
			UIEventListener.Get(this.m_Quality.gameObject).onClick = new UIEventListener.VoidDelegate(this.ClickItem);
			// The collider is turned back on for goods, since a token entry turns it off.
			this.m_Quality.GetComponent<Collider>().enabled = true;
		}
		else
		{
			this.m_Icon.IconID = CommonTools.GetTokenTypeIcon(this.mCell1.type);
			// Only the needed amount is shown: needing 100 with 80 held gives a red 100.
			this.m_Count.text = ((this.mCell1.num <= MoneyManager.getInstance().GetMoneyValueByType(this.mCell1.type)) ? CommonTools.General_Black : "[ff0000]") + this.mCell1.num;
			this.m_Name.text = CommonTools.General_Black + CommonTools.GetTokenTypeSmallName(this.mCell1.type);
			this.m_Quality.GetComponent<Collider>().enabled = false;
		}
	}

	public override void OnAdd()
	{
		// Each goods or token change calls SetGood again, so the counts and colours follow the bag
		// and money.
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += new SteinSimpleDele(this.SetGood);
	}

	public override void OnRemove()
	{
		// Detaches the same handler, so redraws stop once the item is removed.
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= new SteinSimpleDele(this.SetGood);
	}

	public void ClickItem(GameObject pObj)
	{
		// Sends request 507 carrying the goods id; it is only reachable from a goods entry,
		// because token entries disable the collider.
		ProtoGoods.C0507_GoodsBaseInfoReqMessage cMessage = new ProtoGoods.C0507_GoodsBaseInfoReqMessage();
		cMessage.goodsId = this.mCell.goodsId;
		Notification message = GameServerHelper.GetInstance().GetMessage(507);
		message.SetData(cMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}
}
