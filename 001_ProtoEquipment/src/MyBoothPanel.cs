/*
 * Shows the player's own auction booth next to a backpack list of sellable items, and keeps both
 * in step with server replies and inventory events. OnPostWidgetAssemble captures the widgets by
 * name, ManualAssembleUI turns two of them into container prefabs, OnStart subscribes to the item
 * manager and a countdown timer, and OnOpenComplete builds both lists. Booth state lives in
 * mBoothGridDataList, which the update methods rebuild or patch and then push back into
 * mBoothContainer in full. A shared yell cooldown, driven by mTimer, disables every filled booth
 * item's yell button until the timer's End event.
 */
using System;
using System.Collections.Generic;
using ProtoAuction;
using Albenor;
using Albenor.Commons.Network;
using UnityEngine;

public class MyBoothPanel : ASteinUIBase
{
	private List<GameObject> mBackPakItemGoList=new List<GameObject>();
	private UIScrollView mBoothItemsScroll;
	private UIScrollView mBackkPackScroll;
	private UIGrid mBoothGrid;
	private UIGrid mBackPackGrid;
	private ContainerWidget mBoothContainer;
	private ContainerWidget mBackpackContainer;
	private GameObject mBoothItem;
	private GameObject mBackPackItem;
	private List<BoothGridData> mBoothGridDataList = new List<BoothGridData>();
	/// <summary>
	/// Per-slot values from the auction notify message; indexes at or beyond the opened count
	/// become locked slots, and each value is passed to BoothGridData as its level.
	/// </summary>
	private List<int> mOpenVipGrid;
	/// <summary>
	/// False while a yell cooldown runs; copied into each BoothGridData so new booth items know
	/// their yell button state.
	/// </summary>
	private bool mIsCanYell = true;
	/// <summary>
	/// Backpack page size; the backpack list is padded with empty slots up to a multiple of this.
	/// </summary>
	private int mPERPAGENUMBER = 16;
	private List<AuctionPackageItemData> mPackageItemDataList = new List<AuctionPackageItemData>();
	private ProtoAuction.C0853_AuctionMyselfRespMessage mAuctionRespMsg;
	/// <summary>
	/// Unlocked slot count from the last successful response; RemoveItemFromDataList puts the
	/// replacement empty slot at its last index.
	/// </summary>
	private int mOpenedGirdNumber;
	private ItemManager mItemManager;
	private SteinTimer mTimer;
	private GameObject mYellPart;
	private UILabel mYellCDLabel;

	public override string DefaultLayer { get { return "main"; } }

	public override string Displayer { get { return "Main"; } }

	public override void OnStart(object param = null)
	{
		// mItemManager must already be set by ManualAssembleUI, and param is expected to be the
		// booth response message, since canYellSecond is read from it below.
		mOpenVipGrid = AuctionManager.GetInstance().GetAuctionNotifyMsg().grids;
		mAuctionRespMsg = param as ProtoAuction.C0853_AuctionMyselfRespMessage;
		mItemManager.itemsUpdateEvt += this.UpdateMyBoothPack;
		mItemManager.itemNumChangeEvt += this.UpdateBackPackNumber;
		//add timer
		mTimer = SteinTimer.GenerateCountDownTimer();
		mTimer.OnSteinTimerEvent+=this.TimerEnd;
		// A positive remaining cooldown means a yell is still on cooldown, so the countdown
		// resumes; otherwise the countdown strip is hidden.
		if(mAuctionRespMsg.canYellSecond>0){
			mIsCanYell = false;
			this.SetYell(mAuctionRespMsg.canYellSecond);
		}else{
			this.mYellPart.SetActive(false);
		}
	}

	public override int[] BackBgUI{ get{return new int[]{45,0};} } 
	public override void OnOpenBegin()
	{
	}

	public override void OnStop(object param = null)
	{
		// Removes each handler that OnStart added, so events stop reaching this panel once it is
		// stopped.
		mItemManager.itemsUpdateEvt -= this.UpdateMyBoothPack;
		mItemManager.itemNumChangeEvt -= this.UpdateBackPackNumber;
		mTimer.OnSteinTimerEvent-=this.TimerEnd;
	}   

	/// <summary>
	/// Relies on OnPostWidgetAssemble having already captured the "ItemTemple" and "BoothItem"
	/// template objects; each gets its item component and becomes the prefab its container clones.
	/// </summary>
	protected override void ManualAssembleUI(){
		base.ManualAssembleUI();
		mItemManager = RoleCharacter.GetInstance().RolePlayer.itemManager;
		AuctionBackPackItem backPackItem = mBackPackItem.AddComponent<AuctionBackPackItem>();
		backPackItem.AutoAssembleUI();
		mBackpackContainer.SetPrefab(backPackItem);
		BoothItem boothItem = mBoothItem.AddComponent<BoothItem>();
		boothItem.AutoAssembleUI();
		mBoothContainer.SetPrefab(boothItem);
	}

	public override void OnPostWidgetAssemble(WidgetBase widget){
		base.OnPostWidgetAssemble(widget);
		// Widgets are matched by GameObject name, so renaming one in the layout leaves its field
		// null.
		switch(widget.widgetGo.name){
		case "EquipGroup":
			{
				mBoothItemsScroll = widget.widgetGo.GetComponent<UIScrollView>();
				// Adds a scroll view when the layout lacks one, so the later SetDragAmount calls
				// have a target.
				if(mBoothItemsScroll==null){
					mBoothItemsScroll = widget.widgetGo.AddComponent<UIScrollView>();
				}
			}
			break;
		case "ItemGroup":
			{
				mBackkPackScroll = widget.widgetGo.GetComponent<UIScrollView>();
				if(mBackkPackScroll==null){
					mBackkPackScroll = widget.widgetGo.AddComponent<UIScrollView>();
				}
			}
			break;
		case "BoothItem":
			{
				mBoothItem = widget.widgetGo;
			}
			break;
		case "ItemTemple":
			{
				mBackPackItem = widget.widgetGo;
			}
			break;
		case "BackPackGrid":
			{
				mBackpackContainer = widget as ContainerWidget;
				mBackPackGrid = widget.widgetGo.GetComponent<UIGrid>();
			}
			break;
		case "BoothGrid":
			{
				mBoothContainer = widget as ContainerWidget;
				mBoothGrid = widget.widgetGo.GetComponent<UIGrid>();
			}
			break;
		case "YellPart":
			{
				this.mYellPart = widget.widgetGo;
			}
			break;
		case "YellCD":
			{
				this.mYellCDLabel = widget.widgetGo.GetComponent<UILabel>();
			}
			break;
		default:
			break;
		}
	}

	public override void OnOpenComplete(){
		base.OnOpenComplete();
		// The booth is built only when OnStart received a response, but the backpack is always
		// built.
		if(mAuctionRespMsg !=null){
			this.UpdateBoothPanel(null);
		}
		this.UpdateMyBoothPack();
		// Scrolls both lists back to their start after their contents were replaced.
		mBoothItemsScroll.SetDragAmount(0,0,false);
		mBackkPackScroll.SetDragAmount(0,0,false);
		mBoothGrid.Reposition();
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID, 18, null);

	}

	public override void OnContentUpdate(object param = null)
	{
		base.OnContentUpdate(param);
	}

	protected override void InitUI()
	{
		base.InitUI();
	}

	private void UpdateMyBoothPack()
	{
		ItemManager itemManager= RoleCharacter.GetInstance().RolePlayer.itemManager;
		// Only items from this call are listed; AuctionCount is the number of real entries, and
		// the rest of the list is empty padding.
		List<ItemCell> allitemCells = itemManager.GetAllUnBlindAndUnActionGoods();
		int AuctionCount = allitemCells.Count;
		int count = 0;
		// Rounds up to whole pages: 10 items give 16 slots, 20 give (20/16+1)*16 = 32, and 32 give
		// (2+1)*16 = 48.
		if (AuctionCount <= mPERPAGENUMBER) {
			count = mPERPAGENUMBER;
		} else {
			count = ((AuctionCount / 16 == 0) ? AuctionCount / 16 : AuctionCount / 16 + 1) * mPERPAGENUMBER;
		}
		int CellCount = RoleCharacter.GetInstance().RolePlayer.itemManager.cellCount;
		// The page count is capped at the bag's cell count; when there are more items than cells,
		// no padding is added but every item is still listed.
		if (count>=CellCount) {
			count = CellCount;
		}
		
		if (mPackageItemDataList!=null&&mPackageItemDataList.Count > 0) {
			mPackageItemDataList.Clear();
		}
		for (int i = 0; i < AuctionCount; i++) {
			AuctionPackageItemData data = new AuctionPackageItemData(allitemCells[i]);
			mPackageItemDataList.Add(data);
		}
		for (int j = AuctionCount; j < count; j++) {
			// A null cell makes an empty padding slot.
			AuctionPackageItemData data = new AuctionPackageItemData(null);
			mPackageItemDataList.Add(data);
		}
		// The container is cleared and refilled from the whole array, so earlier item components
		// are replaced.
		mBackpackContainer.container.ClearContents();
		mBackpackContainer.SetContents(mPackageItemDataList.ToArray());
		mBackpackContainer.container.Reposition();

	}

	private void UpdateBackPackNumber(ItemCellUpdateType type, ItemCell cell){
		// Reacts only to count changes, and only after the backpack container exists.
		if(type!=ItemCellUpdateType.Count){return;}
		if(mBackpackContainer==null){return;}
		// An item whose count reaches zero leaves the list, so the whole backpack is rebuilt
		// instead of patched.
		if(cell.count <=0)
		{
			this.UpdateMyBoothPack();
			return;
		}
		int count = mBackpackContainer.container.Count;
		for (int i = 0; i < count; i++) {
			AuctionBackPackItem item = mBackpackContainer.container.GetItem(i) as AuctionBackPackItem;
			if (item==null||item.mCell==null||item.mCell.data==null) {
				continue;}
			// An item is matched on both goods id and slot index, so another stack of the same
			// goods keeps its own count.
			if(item.mCell.data.goodsId==cell.data.goodsId&&item.mCell.index==cell.index)
			{item.SetItemCount(cell.count);}
		}
	}
	
	/// <summary>
	/// Updates the booth panel.
	/// </summary>
	public void UpdateBoothPanel(object param=null){
		// A non-null param replaces the stored response; with null, the response stored by OnStart
		// is reused.
		if(param!=null){
			this.mAuctionRespMsg = param as ProtoAuction.C0853_AuctionMyselfRespMessage;
		}
		if (mBoothGridDataList !=null) {
			mBoothGridDataList.Clear();
		}
		// When the response fails, the data list is still cleared but the container keeps its old
		// contents.
		if(mAuctionRespMsg.success){
			this.mOpenedGirdNumber = mAuctionRespMsg.openNum;
			float canYellTime = (float)mAuctionRespMsg.canYellSecond;
			if(canYellTime<=0f){
				this.mIsCanYell = true;
			}
			else
			{
				this.mIsCanYell = false;
				
			}
			// Items beyond the opened slot count are dropped.
			int count=mAuctionRespMsg.items.Count;
			if(count >this.mOpenedGirdNumber){
				count = this.mOpenedGirdNumber;
			}
			for (int i = 0; i < count; i++) {
				BoothGridData data = new BoothGridData(i,0,mAuctionRespMsg.items[i],mIsCanYell);
				this.mBoothGridDataList.Add(data);
			}
			// Example: openNum 4, two items and six grid entries give slots 0-1 filled, 2-3 empty,
			// and 4-5 locked with grids[4] and grids[5] as their levels.
			for (int i = count; i < this.mOpenedGirdNumber; i++) {
				BoothGridData data = new BoothGridData(i,0,null,mIsCanYell);
				this.mBoothGridDataList.Add(data);
			}
			if (mOpenVipGrid!=null&&mOpenVipGrid.Count>0) {
				for (int i = this.mOpenedGirdNumber; i < mOpenVipGrid.Count; i++) {
					BoothGridData data = new BoothGridData(i,this.mOpenVipGrid[i],null,mIsCanYell);
					this.mBoothGridDataList.Add(data);
				}
			}
			mBoothContainer.container.ClearContents();
			mBoothContainer.SetContents(this.mBoothGridDataList.ToArray());
			mBoothContainer.container.Reposition();
		}
	}
	/// <summary>
	/// Updates my down shelve information.
	/// </summary>
	public void UpdateDownShelveInfo(object obj){
		ProtoAuction.C0855_AuctionDownRespMessage msg = obj as ProtoAuction.C0855_AuctionDownRespMessage;
		// On success the matching booth item is cleared and its data entry replaced, and a
		// 3-second notice is shown; otherwise the server's failure text is shown.
		if(msg.success){
			BoothItem boothitem = this.FindBoothItemByGoodId(msg.id);
			boothitem.ClearContent();
			this.RemoveItemFromDataList(msg.id);
			AlertHelper.Text(ManualLangCommon.GetString(45402),3f);
		}else{
			AlertHelper.Text(msg.failureInfo,3f);
		}
	}

	private void RemoveItemFromDataList(string id){
		if(mBoothGridDataList!=null&&mBoothGridDataList.Count >0){
			int count = mBoothGridDataList.Count;
			for (int i = 0; i < count; i++) {
				BoothGridData data = mBoothGridDataList[i];
				if(data.mItem==null){continue;}
				if(data.mItem.id ==id){
					// Removing an entry and inserting an empty one keeps the list length, so the
					// fixed loop bound stays valid and the open slots stay together before the
					// locked ones.
					mBoothGridDataList.RemoveAt(i);
					BoothGridData griddata = new BoothGridData(0,0,null,false);
					this.mBoothGridDataList.Insert(mOpenedGirdNumber-1,griddata);
					this.mBoothContainer.container.ClearContents();
					this.mBoothContainer.SetContents(this.mBoothGridDataList.ToArray());
					this.mBoothContainer.container.Reposition();
				}
			}
		}
	}

	/// <summary>
	/// Finds the booth item by good identifier.
	/// </summary>
	/// <returns>The booth item by good identifier.</returns>
	/// <param name="id">Identifier.</param>
	private BoothItem FindBoothItemByGoodId(string id){
		if(mBoothContainer== null){return null;}
		for (int i = 0; i < mBoothContainer.container.Count; i++) {
			BoothItem item = mBoothContainer.container.GetItem(i) as BoothItem;
			// Goods ids are compared as strings because the message carries the id as a string.
			if(item !=null&&item.mGoodid.ToString()==id)
			{return item;}
		}
		return null;
	}

	/// <summary>
	/// Updates my auction item.
	/// </summary>
	/// <param name="msg">Message.</param>
	public void UpdateAuctionItem(C0854_AuctionUpRespMessage msg){
		AuctionMyselfItem item = msg.item;
		// The booth container is refilled only when a free slot took the item; the item template
		// is hidden and the backpack is scrolled back to its start.
		if(AddItemToMybooth(item)){
			this.mBoothContainer.container.ClearContents();
			this.mBoothContainer.SetContents(this.mBoothGridDataList.ToArray());
			mBoothItem.SetActive(false);
			this.mBackpackContainer.container.Reposition();
			this.mBackkPackScroll.SetDragAmount(0,0,false);
		}
	}

	private bool AddItemToMybooth(AuctionMyselfItem item){
		if(mBoothGridDataList!=null&&mBoothGridDataList.Count >0){
			for (int i = 0; i < mBoothGridDataList.Count; i++) {
				BoothGridData data=mBoothGridDataList[i];
				// Slots with a non-zero level are locked, so only the first empty level-0 slot can
				// take the new item.
				if(data.mLevel!=0){continue;}
				if(data.mItem==null){
					BoothGridData bdata = new BoothGridData(i,0,item,mIsCanYell);
					mBoothGridDataList[i] = bdata;
					return true;
				}
			}
		}
		return false;
	}

	public void UpdateBoothItemBtn(C0856_AuctionYellRespMessage msg){
		// With no cooldown running, the reply starts one for msg.time seconds; otherwise it only
		// re-enables the buttons.
		if(this.mIsCanYell){
			this.mIsCanYell =false;
			SetYell(msg.time);
		}
		else
		{
			this.SetAllBtnStatus(true);
		}
	}
	private void TimerEnd(SteinTimerEvent eventType, params  float[] paramArray)
	{
		if (eventType== SteinTimerEvent.End)
		{
			this.SetAllBtnStatus(true);
			mIsCanYell = true;
			this.mYellPart.SetActive(false);
			mTimer.StopTimer();
		}
		else if(eventType== SteinTimerEvent.Update){
			// The remaining time is cut to whole seconds before formatting.
			int leftLifeSec = (int)mTimer.LeftTime;
			mYellCDLabel.text =  CommonTools.ConvertToHMS6(leftLifeSec)+ManualLangCommon.GetString(45014);

		}
	}
	private void SetAllBtnStatus(bool enable){
		if (mBoothContainer==null||mBoothContainer.container.Count<=0) {return;}
		for (int i = 0; i < mBoothContainer.container.Count; i++) {
			BoothItem item = mBoothContainer.container.GetItem(i) as BoothItem;
			// Empty booth slots have no yell button state to change.
			if(item ==null||item.mData.mItem==null){continue;}
			item.EnableYellBtn(enable);
		}
	}
	public void SetYell(int time){
		// The label is written at once so it shows the full time before the first timer update
		// arrives.
		mTimer.StartTimer((float)time,1.0f);
		this.SetAllBtnStatus(false);
		this.mYellPart.SetActive(true);
		mYellCDLabel.text =  CommonTools.ConvertToHMS6(time)+ManualLangCommon.GetString(45014);
	}
}
