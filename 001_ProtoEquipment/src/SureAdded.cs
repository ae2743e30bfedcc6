/*
 * Lets the player put one backpack item up for auction: choose a currency, a quantity and a unit
 * price, then send the listing request. OnStart takes the ItemCell and the auction time options
 * and calls Refresh, which fills the item display and builds one toggle per currency price entry
 * of the item. Choosing a toggle loads that entry's base price and bounds through
 * RefreshPriceInfo, which also resets the quantity; the buttons then adjust count and price within
 * those bounds and keep the total label current. The confirm button sends message 854 with the
 * total price and closes the dialog, and OnStop removes the built toggles and the count-change
 * subscription.
 */
using System;
using System.Collections.Generic;
using ProtoAuction;
using ProtoGoodsCommon;
using Albenor;
using Albenor.Commons.Network;
using UnityEngine;
using Object=System.Object;

public class SureAdded : ASteinUIBase
{

	public override string DefaultLayer { get { return "main"; } }
	public override string Displayer { get { return "Main"; } }
	public override bool FullScreen{get{ return true;}}
	private UISprite mTokenSprite001;
	private UISprite mTokenSprite002;
	private UISprite mQulityFrame;
	private UIIcon mIcon;
	private UISprite mChip;
	private UILabel mGoodsLevel;
	private UILabel mCountlabel;
	private GameObject mGoodsEffect;
	private UILabel mPriceTotalLabel;
	private UILabel mTimeTypeValueLabel;
	private UILabel mGoodsNameLabel;
	private UILabel mPriceLabel;
	private UIInput mCountInput;
	private UILabel mPriceHintLabel;
	private UIGrid mPriceTypeGrid;
	private GameObject mPriceMinBtn;
	private GameObject mPricePlusBtn;
	private GameObject mPriceNoChange;
	private int mBasePrice;
	private int mMaxPrice;
	private int mMinPrice;
	/// <summary>
	/// Price step for the plus and minus buttons, at least 1.
	/// </summary>
	private int mRangePrice;
	private int mCurrentCount = 1;
	private int mMaxCount;
	/// <summary>
	/// Time type sent with the listing; Refresh sets it from the first time option.
	/// </summary>
	private int mCurrentTimType;
	/// <summary>
	/// Unit price; the total is this times mCurrentCount.
	/// </summary>
	private int mCurrentPrice = 2;
	private GoodsAuctionPriceItem curActionPriceData=null;
	private UIPopupList mPopList;
	private ItemCell mItemCell;
	private List<AuctionInfoItem> mTimeList;
	private Dictionary<int, string> timeDic = new Dictionary<int, string>(new Albenor.IntEqualityComparer());
	/// <summary>
	/// Currency price entries keyed by their toggle's GameObject name, which is the entry's
	/// tokenType as text.
	/// </summary>
	private System.Collections.Generic.Dictionary<string, GoodsAuctionPriceItem> ActionPriceInfoDic = new System.Collections.Generic.Dictionary<string, GoodsAuctionPriceItem>();
	/// <summary>
	/// Hidden template toggle that Refresh clones once per price entry.
	/// </summary>
	private Transform mPriceTypeItem;
	private UILabel mTaxHintLabel;
	private GameObject mSureBtn;
	public override void OnStart(object param = null)
	{
		// param is the item to list; Refresh returns at once when it is missing.
		mItemCell = param as ItemCell;
		mTimeList = AuctionManager.GetInstance().GetAuctionNotifyMsg().timeItems;
		RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += this.UpdateMaxCount;
		Refresh();
	}  

	public override void OnOpenBegin()
	{
	}
	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnStop(object param = null)
	{
		// Destroys the toggles that Refresh cloned, so reopening does not add a second set.
		TransformEx.DestroyChildrenNotVisible(mPriceTypeGrid.transform);
		RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= this.UpdateMaxCount;
	}   

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "quality_frameSprite":
			mQulityFrame = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "NumMinusButton":
			UIEventListener.Get(widget.widgetGo).onClick = OnClickMinBtn;
			break;
		case "NumPlusButton":
			UIEventListener.Get(widget.widgetGo).onClick = OnClickPlusBtn;
			break;
		case "Inputlab":
			mCountlabel = widget.widgetGo.GetComponent<UILabel>();
			mCountInput = widget.widgetGo.GetComponent<UIInput>();
			// Each change of the quantity input is parsed and clamped by UpdateCountLabel.
			EventDelegate.Add(mCountInput.onChange,UpdateCountLabel);
			break;
		case "PriceInput":
			mPriceLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "SureAddBtn":
			UIEventListener.Get(widget.widgetGo).onClick = this.OnClickAddBtn;
			mSureBtn = widget.widgetGo;
			break;
		case "GoodIcoSprite":
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "CloseBg":
			UIEventListener.Get(widget.widgetGo).onClick = this.OnClickBgBtn;
			break;
		case "GoodNameLabel":
			this.mGoodsNameLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "MaxBtn":
			UIEventListener.Get(widget.widgetGo).onClick = this.OnClickMaxBtn;
			break;
		case "TimeTypeValue":
			this.mTimeTypeValueLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "priceTotal":
			this.mPriceTotalLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "GoodLevel":
			this.mGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "GoodEffect":
			this.mGoodsEffect = widget.widgetGo;
			break;
		case "Chip":
			this.mChip = widget.GetComponent<UISprite>();
			break;
		case "price_type_Grid":
			this.mPriceTypeGrid = widget.GetComponent<UIGrid>();
			// The template is looked up by name inside the price type grid.
			this.mPriceTypeItem = this.mPriceTypeGrid.transform.Find("Toggle001");
			break;
		case "tokenSprite001":
			mTokenSprite001 = widget.GetComponent<UISprite>();
			break;
		case "tokenSprite002":
			mTokenSprite002 = widget.GetComponent<UISprite>();
			break;
		case "PriceMinusButton":
			mPriceMinBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = this.OnClickPriceMinBtn;
			break;
		case "PricePlusButton":
			mPricePlusBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = this.OnClickPricePlusBtn;
			break;
		case "Hint":
			mPriceHintLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "PriceNoChange":
			mPriceNoChange = widget.widgetGo;
			break;
		case "TaxHint":
			mTaxHintLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		default:
			break;
		}

	}
	protected override void ManualAssembleUI(){
		base.ManualAssembleUI();

	}

	private void Refresh(){
		ItemCell item = mItemCell;
		if (item == null) { return; }
		mGoodsNameLabel.text = item.data.name;
		CommonTools.SetQuality(this.mQulityFrame, item.data.qualityType);
		this.mIcon.IconID = item.data.imageId;
		CommonTools.SetGoodsLevel(this.mGoodsLevel, item);
		CommonTools.SetGoodsEffect(this.mGoodsEffect, item.data.effectId);
		CommonTools.SetChipFlag(mChip, item);
		// The quantity cannot go above the stack size; UpdateMaxCount keeps this current while the
		// dialog is open.
		this.mMaxCount = item.count;
		// Uses the first time option, so the notify message must list at least one.
		mTimeTypeValueLabel.text = mTimeList[0].name;
		mCurrentTimType = mTimeList[0].id;
		
		ActionPriceInfoDic.Clear();
		// The grid is hidden while toggles are added and shown again after it is repositioned.
		mPriceTypeGrid.gameObject.SetActive(false);
		
		UIToggle firstToggle = null;
		for (int i = 0; i < mItemCell.data.BaseData.commonItem.auctionPriceItems.Count; ++i)
		{
			GoodsAuctionPriceItem prices = mItemCell.data.BaseData.commonItem.auctionPriceItems[i];
			
			if (prices != null)
			{
				Transform priceTypeObj = UnityEngine.Object.Instantiate(this.mPriceTypeItem);
				mPriceTypeGrid.AddChild(priceTypeObj);
				priceTypeObj.localScale = Vector3.one;
				
				priceTypeObj.gameObject.SetActive(true);
				UIToggle toggle = priceTypeObj.GetComponent<UIToggle>();
				UISprite itemTypeSprite = priceTypeObj.Find("Sprite").GetComponent<UISprite>();
				UILabel itemTypeLabel = priceTypeObj.Find("Label").GetComponent<UILabel>();			
				// The tokenType text serves as both the name and the dictionary key, so each
				// tokenType may appear only once per item, since Dictionary.Add throws on a
				// repeated key.
				priceTypeObj.name = string.Format("{0}", prices.tokenType);
				itemTypeLabel.text = CommonTools.GetTokenTypeName(prices.tokenType).ToString();
				itemTypeSprite.spriteName = CommonTools.GetTokenTypeSmallIcon(prices.tokenType);
				UIEventListener.Get(toggle.gameObject).onClick = this.OnPriceTypeToggle_Click;
				
				ActionPriceInfoDic.Add(priceTypeObj.name, prices);

				// Only the first entry is selected, which loads its prices; if that entry is null,
				// no currency is selected and confirming does nothing.
				if (i == 0)
				{
					firstToggle = toggle;
					OnPriceTypeToggle_Click(toggle.gameObject);
				}	
				
				// Every toggle is switched off here, and the first is switched back on after the
				// loop.
				toggle.Set(false);
			}
		}
		
		if (firstToggle != null)
		{
			firstToggle.Set(true);
		}
		
		mPriceTypeGrid.gameObject.SetActive(true);
		mPriceTypeGrid.repositionNow = true;
		
		// Repeats the button visibility for the current price entry, since the first-entry
		// selection ran before all toggles were set up.
		if (null != curActionPriceData)
		{
			mPriceMinBtn.SetActive(curActionPriceData.auctionModify);
			mPricePlusBtn.SetActive(curActionPriceData.auctionModify);
			mPriceNoChange.SetActive(!curActionPriceData.auctionModify);
		}
	}


	private void OnPriceTypeToggle_Click(GameObject go)
	{
		// The clicked toggle's name picks its price entry; unknown names are ignored.
		if (ActionPriceInfoDic.ContainsKey(go.name))
		{
			curActionPriceData = ActionPriceInfoDic[go.name];
			RefreshPriceInfo(curActionPriceData);
			mPriceMinBtn.SetActive(curActionPriceData.auctionModify);
			mPricePlusBtn.SetActive(curActionPriceData.auctionModify);
			mPriceNoChange.SetActive(!curActionPriceData.auctionModify);
		}
	}
	private void RefreshPriceInfo(GoodsAuctionPriceItem info){
		// Changing currency resets the quantity to 1 before prices are reloaded.
		mCurrentCount = 1;
		UpdateCurrentCount(mCurrentCount);
		this.mBasePrice =info.price;
		this.mMaxPrice = AuctionManager.GetInstance().GetMaxPrice(this.curActionPriceData.tokenType,info.price);
		this.mMinPrice = AuctionManager.GetInstance().GetMinPrice(this.curActionPriceData.tokenType,info.price);
		// The price step is 5% of the base price with integer division: 1000 gives 50, 30 gives 1,
		// and 10 gives 0, which is raised to 1.
		this.mRangePrice = Mathf.Max (1,(info.price*5/100));
		mCurrentPrice = info.price;
		mPriceLabel.text =mCurrentPrice.ToString();
		mPriceHintLabel.text = string.Empty;
		mTokenSprite001.spriteName = CommonTools.GetTokenTypeSmallIcon(this.curActionPriceData.tokenType);
		mTokenSprite002.spriteName = CommonTools.GetTokenTypeSmallIcon(this.curActionPriceData.tokenType);

		UpdatePriceTotal();
		
		// Shows a tax hint from the notify message, with saleTax divided by 100 in integer
		// arithmetic (550 gives 5); token type 4 uses a second text argument chosen by obtainGold.
		if (SDKConnecterRoot.sIsTW)
		{
			C0850_AuctionInfoNotifyMessage notifyData = AuctionManager.GetInstance().GetAuctionNotifyMsg();
			
			if (this.curActionPriceData.tokenType == 4)
			{
				mTaxHintLabel.text = CommonTools.General_Black + String.Format(ManualLangCommon.GetString(45518), notifyData.saleTax/100
				, notifyData.obtainGold ? CommonTools.GetTokenTypeName(4) : CommonTools.GetTokenTypeName(2));	
			}
			else
			{
				mTaxHintLabel.text = CommonTools.General_Black + String.Format(ManualLangCommon.GetString(45519), notifyData.saleTax/100);
			}
			
			// The confirm button is moved to x 180 when the tax hint is shown and to x 0
			// otherwise.
			mSureBtn.transform.localPosition = new Vector3(180, mSureBtn.transform.localPosition.y, mSureBtn.transform.localPosition.z);
		}
		else 
		{
			mTaxHintLabel.text = string.Empty;
			
			mSureBtn.transform.localPosition = new Vector3(0, mSureBtn.transform.localPosition.y, mSureBtn.transform.localPosition.z);
		}
	}
	
	private void UpdateCurrentCount(int count){
		mCountInput.value = count.ToString();
	}
	private void UpdatePriceTotal(){
		// Integer product of quantity and unit price, e.g. 3 × 250 = 750.
		int total = this.mCurrentCount*this.mCurrentPrice;
		mPriceTotalLabel.text = total.ToString();
	}
	
	private void UpdateMaxCount(ItemCellUpdateType type,ItemCell cell){
		if(type !=ItemCellUpdateType.Count){return;}
		// Only the stack limit is updated; a quantity already above the new limit is not lowered
		// here.
		if(cell.data.goodsId==mItemCell.data.goodsId){
			mMaxCount = cell.count;
		}
	}

	private void UpdateCountLabel(){
		// Input that is not a number is ignored and the quantity stays as it was.
		if (!CommonTools.IsNumic(mCountInput.value)) {
			return;
		}
		int countTag = int.Parse(mCountInput.value);
		// Clamps to the range 1..mMaxCount, with 1 winning when the limit is 0; the input text
		// itself is not rewritten.
		if(countTag >mMaxCount){
			countTag = mMaxCount;
		}
		if(countTag <=0){
			countTag =1;
		}
		this.mCurrentCount = countTag;
		UpdatePriceTotal();
	}
	
	private void OnClickBgBtn(GameObject go){
		this.SelfClose();
	}

	private void OnClickAddBtn(GameObject go){
		// Nothing is sent until a currency has been selected.
		if (null == curActionPriceData)
		{
			return;
		}

		C0854_AuctionUpReqMessage msg = new C0854_AuctionUpReqMessage();
		msg.goodsInstanceId = mItemCell.instanceId;
		msg.goodsNum = mCurrentCount;
		// The request carries the total for the whole quantity, not the unit price.
		msg.price = mCurrentPrice*mCurrentCount;
		msg.timeType = mCurrentTimType;
		msg.priceType = curActionPriceData.tokenType;
		Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(854);
		notification.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(notification);
		// The dialog closes right after sending, without waiting for the reply.
		SelfClose();
	}

	private void OnClickMaxBtn(GameObject go){
		// Sets the quantity to the whole tracked stack.
		this.mCurrentCount =mMaxCount;
		UpdateCurrentCount(this.mCurrentCount);
		UpdatePriceTotal();
	}

	private void OnClickPlusBtn(GameObject go){

		// The quantity rises by one up to the stack size and falls by one down to 1; the input and
		// total are refreshed either way.
		if(this.mCurrentCount <this.mMaxCount){
			this.mCurrentCount++;
		}
		this.UpdateCurrentCount(this.mCurrentCount);
		UpdatePriceTotal();
	}
	private void OnClickMinBtn(GameObject go){	
		if(this.mCurrentCount >=2){
			this.mCurrentCount--;
		}
		this.UpdateCurrentCount(this.mCurrentCount);
		UpdatePriceTotal();
	}

	private void OnClickPriceMinBtn(GameObject go){
		// At the lower bound an alert with no text is shown and the price is left as it is.
		if(this.mCurrentPrice <= this.mMinPrice){
			AlertHelper.Text(string.Empty,3f);
			return;
		}
		// Steps down by mRangePrice but never below mMinPrice.
		mCurrentPrice = Mathf.Max(this.mMinPrice,this.mCurrentPrice-this.mRangePrice);
		mPriceLabel.text =mCurrentPrice.ToString();
		// Percent change from the base price, truncated toward zero: base 100 and price 95 give
		// -5, shown as red "-5%"; a rise gets the other color tag and a "+" sign, and zero clears
		// the hint.
		int pricechange = (this.mCurrentPrice - this.mBasePrice)*100/this.mBasePrice;
		if(pricechange == 0){
			mPriceHintLabel.text=string.Empty;
		}else{
			mPriceHintLabel.text=string.Format("{0}{1}%",pricechange > 0 ? "[106500]+": "[ff0000]",pricechange);
		}
		UpdatePriceTotal();
	}
	private void OnClickPricePlusBtn(GameObject go){
		// At the upper bound an alert with no text is shown; otherwise the price steps up by
		// mRangePrice, capped at mMaxPrice, and the hint is computed as for the minus button.
		if(this.mCurrentPrice >= this.mMaxPrice ){
			AlertHelper.Text(string.Empty,3f);
			return;
		}
		this.mCurrentPrice = Mathf.Min(this.mMaxPrice,mCurrentPrice+this.mRangePrice);
		mPriceLabel.text =mCurrentPrice.ToString();
		int pricechange = (this.mCurrentPrice - this.mBasePrice)*100/this.mBasePrice;
		if(pricechange == 0){
			mPriceHintLabel.text=string.Empty;
		}else{
			mPriceHintLabel.text=string.Format("{0}{1}%",pricechange > 0 ? "[106500]+": "[ff0000]",pricechange);
		}
		UpdatePriceTotal();
	}

	public void OnClickGoods()
	{
		// Opens the item tips for the item being listed.
		TipsUtils.OpenTips(TipsSource.None, this.mItemCell);
	}

}
