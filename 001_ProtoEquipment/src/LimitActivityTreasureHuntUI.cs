/*
 * Runs a treasure-hunt screen: it shows the detail response stored by OnStart, lets the player
 * pick items from four category tabs, and plays a highlight animation over the reward grid for a
 * draw. Work runs as request and reply pairs. The consume button sends a 2874 prepare request;
 * PlayAnimation takes its reply and plays the animation, and a 2875 done request follows one
 * second after it ends, with XunBaoDone showing that reply. The pick panel sends 2872 for the
 * category lists, TreasureHuntGoodsItem cells change ListPosItem and the counters through
 * SelectGoodsNum, and the confirm and release buttons send 2873. OnStart must run before the
 * screen opens, since nearly every method reads mMsg2871.
 */
using Albenor.Commons.Network;
using ProtoMarket;
using ProtoGoodsCommon;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class LimitActivityTreasureHuntUI : ASteinUIBase
{

	/// <summary>
	/// Parent of the info labels and icon that OnOpenComplete looks up by child name.
	/// </summary>
	private Transform mInfoShow;
	private UIGrid 	  togglesGrid;
	private UIButton mSelectGoodsBtn;//选择物品大类界面的打开或关闭按钮
	private GameObject mSelectGoodsUI;//选择物品大类界面
	/// <summary>
	/// Scrolling container of the pick panel; ManualAssembleUI gives it the cell prefab and the
	/// four tab handlers fill it.
	/// </summary>
	private ContainerWidget mContain;	
	/// <summary>
	/// Holds children named item1, item2, and so on, which SetXunBaoDetail and LockGoodsItem fill
	/// in list order.
	/// </summary>
	private GameObject rewardGrid;
	private GameObject mOkeyBtn;
	private GameObject mRelieveBtn;
	private GameObject mConsume_Item;
	private GameObject mSkyBtn;//最上层物品选择按钮
	private GameObject mLandBtn;//中层物品选择按钮
	private GameObject mMysteriousBtn;//下层物品选择按钮
	private GameObject mYellowBtn;//最底层物品选择按钮
	private UILabel   mProgress;//浏览进度
	private UILabel   mDes;//寻宝玩法描述
	private UILabel mTimes;//幸运值
    private UILabel mInfoLabel1;
    private UILabel mInfoLabel2;
    private UILabel mcontentLabel;
    private UILabel mcontentnum;
    private UIIcon miconSprite;

	/// <summary>
	/// True while PlayTreasureAnimation runs; the consume button, PlayAnimation and the coroutine
	/// itself return early while it is set.
	/// </summary>
	private bool isAni;

	/// <summary>
	/// Reward cells in grid order; the animation walks this list by position, so its order must
	/// match item1, item2 and onward.
	/// </summary>
	List<TreHuntMainUIGoodItem> xunbaoItemList = new List<TreHuntMainUIGoodItem>();

	private Task task;//寻宝动画协程
	//选择物品大类界面的数量
	private int btnType;
	/// <summary>
	/// Picks per category, recounted from scratch in GetGoodsInfo and moved by one in
	/// SelectGoodsNum.
	/// </summary>
	private int skyNum;
	private int landNum;
	private int mysteriousNum;
	private int yellowNum;
	//选择的物品
	public List<int> ListPosItem;
	/// <summary>
	/// Comma-joined ids built by the confirm button, for example ids 5, 9 and 12 give "5,9,12"; the
	/// release button sends whatever it last held, null until confirm has run.
	/// </summary>
	private string mStrPosItem;
	//消息的数据结构
	ProtoMarket.C2871_XunBaoDetailRespMessage mMsg2871;
	ProtoMarket.C2872_XunBaoSelectPanelRespMessage mMsg2872;
	ProtoMarket.C2873_XunBaoSelectOpRespMessage mMsg2873;
	ProtoMarket.C2874_XunBaoPrepareRespMessage mMsg2874;
	ProtoMarket.C2875_XunBaoDoneRespMessage mMsg2875;

    public LimitActivityTreasureHuntUI() { }
	/// <summary>
	/// Matches each assembled widget by GameObject name to keep a reference and hook its click
	/// handler. The sky tab starts active, which agrees with the sky list GetGoodsInfo shows by
	/// default.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		 base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
			case "rewardGrid":
				rewardGrid = widget.widgetGo;
				break;
			case "consume_Item001":
				mConsume_Item = widget.widgetGo;
				UIEventListener.Get(mConsume_Item).onClick = OnClickConsumeBtn;
				break;
			case "InfoShow":
				mInfoShow = widget.widgetGo.transform;
				break;
			case "SelectGoodsBtn":
				mSelectGoodsBtn = widget.widgetGo.GetComponent<UIButton>();
				break;
			case "SelectGoodsUI":
				mSelectGoodsUI = widget.widgetGo;
				break;
			case "contain":
				mContain = widget as ContainerWidget;
				break;
                case "Progress":
				mProgress = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Des":
				mDes = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "OperatingTime":
				mTimes = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "SkyBtn":
				mSkyBtn = widget.widgetGo;			
				UIEventListener.Get(mSkyBtn).onClick = SkyBtn_Click;
				mSkyBtn.GetComponent<UIToggle>().startsActive = true;
				break;
			case "LandBtn":
				mLandBtn = widget.widgetGo;
				UIEventListener.Get(mLandBtn).onClick = LandBtn_Click;
				break;
			case "MysteriousBtn":
				mMysteriousBtn = widget.widgetGo;
				UIEventListener.Get(mMysteriousBtn).onClick = MySteriousBtn_Click;
				break;
			case "YellowBtn":
				mYellowBtn = widget.widgetGo;
				UIEventListener.Get(mYellowBtn).onClick = YellowBtn_Click;
				break;
			case "OkeyBtn":
				mOkeyBtn = widget.widgetGo;
				UIEventListener.Get(mOkeyBtn).onClick = OnClickOkeyBtn;
				break;
			case "RelieveBtn":
				mRelieveBtn = widget.widgetGo;
				UIEventListener.Get(mRelieveBtn).onClick = OnClickRelieveBtn;
				break;
			
		}
	}





    /// <summary>
    /// Maps the detail's panelType to the index BackBgUI pairs with the module id; with no detail
    /// or base item it gives 1, and unlisted types get the same value as type 3.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2871 == null || mMsg2871.baseItem == null)
            {
                return 1;
            }
            switch (mMsg2871.baseItem.panelType)
            {
                case 0:
                    return 1;
                case 2:
                    return 0;
                case 3:
                    return(XBModuleDefine.DefineOperating.UI_LIMIT_MAIN);
                case 4:
                    return 3;
                case 5:
                    return(XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL);
                default:
                    return(XBModuleDefine.DefineOperating.UI_LIMIT_MAIN);
            }
        }
    }
	public override int[] BackBgUI
	{
		get
		{
            // Built on each read, so it follows the panelType of whichever detail is current.
            return new int[] { XBModuleDefine.DefineOperating.MODULE_ID, ParentUIIndex };
		}
	}

	public override string DefaultLayer
	{
		get
		{
			return XBModuleDefine.LAYER_MAIN;
		}
	}

	public override string Displayer
	{
		get 
		{
			return XBModuleDefine.DISPLAYER_MAIN;
		}
	}
	/// <summary>
	/// 打开时先将选择物品大类界面的控件等属性初始化为关闭后的属性
	/// </summary>
	public override void OnOpenBegin()
	{
		// Hidden, zero x scale and the button at its closed spot: the same state OpenSelectGoodsUI
		// leaves after collapsing, so the next toggle takes the opening branch.
		NGUITools.SetActive(mSelectGoodsUI.gameObject, false);
		mSelectGoodsUI.transform.localScale = new Vector3(0,1,1);
		mSelectGoodsBtn.transform.localPosition = new Vector3(548,-13,0); 
		// Reads mMsg2871.costGoods, so OnStart must already have stored the detail.
		CheckRed ();
	}

	/// <summary>
	/// 打开完成时获取详细的寻宝内容
	/// </summary>
	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		mTimes.text = mMsg2871.baseItem.times;
        // InfoShow needs children with these exact names; SetOption writes to them, so they are
        // found before it is called.
        mInfoLabel1 = mInfoShow.Find("infoLabel1").GetComponent<UILabel>();
        mInfoLabel2 = mInfoShow.Find("infoLabel2").GetComponent<UILabel>();
        mcontentLabel = mInfoShow.Find("content_Label").GetComponent<UILabel>();
        miconSprite = mInfoShow.Find("icon_Sprite").GetComponent<UIIcon>();
        mcontentnum = mInfoShow.Find("content_num").GetComponent<UILabel>();
        SetOption(mMsg2871.curTimes, mMsg2871.costGoods);

        // With no goods items the grid keeps its current cells and xunbaoItemList is not rebuilt.
        if (mMsg2871.goodsItems != null)
        {
            SetXunBaoDetail();
        }
	}

	protected override void ManualAssembleUI ()
	{
		// Makes sure the loaded prefab carries TreasureHuntGoodsItem, so every pick-panel cell the
		// container makes runs that behaviour.
		var item = SteinGeneralUtils.EnsureComponent<TreasureHuntGoodsItem>(Module.LoadGameObject("TREASURE_GOODS_ITEM"));
		mContain.SetPrefab(item);
	}
	/// <summary>
	/// 接收到消息标号，开始取出消息对应的MessageDataStruct
	/// </summary>
	public override void OnStart(object param = null)
	{
		// Any other param type leaves mMsg2871 null, and the open handlers read it directly, so
		// the param must be the detail response.
		mMsg2871 = (param as ProtoMarket.C2871_XunBaoDetailRespMessage);
	}
	/// <summary>
	/// 设置寻宝配置数据,除寻宝界面浏览进度和选择的物品外，消息
	/// ----接收CostItem等字段</summary>
	private void SetOption(int curTimes, ProtoGoodsCommon.GoodsLiteItem msg)
	{
        // Text 9041 takes the cost amount and text 9042 the next count, curTimes + 1.
        mInfoLabel1.text = string.Format(ManualLangCommon.GetString(9041), msg.number);
        if (GameLangDataForm.sCurLanguageIndex == 2)
        {
            // For language index 2 the count gets a suffix picked by its value: 1 st, 2 nd, 3 rd,
            // all others th; curTimes 2 gives "3rd".
            switch (curTimes+1)
            {
                case 1: mInfoLabel2.text = string.Format(ManualLangCommon.GetString(9042), curTimes + 1 + "st"); break;
                case 2: mInfoLabel2.text = string.Format(ManualLangCommon.GetString(9042), curTimes + 1 + "nd"); break;
                case 3: mInfoLabel2.text = string.Format(ManualLangCommon.GetString(9042), curTimes + 1 + "rd"); break;
                default:
                    mInfoLabel2.text = string.Format(ManualLangCommon.GetString(9042), curTimes + 1 + "th"); break;
            }
        }
        else
        {
            mInfoLabel2.text = string.Format(ManualLangCommon.GetString(9042), curTimes + 1);
        }
        miconSprite.IconID = msg.imageId;
        // Needed over owned, for example a cost of 2 with 7 in the bag shows "x2/7".
        mcontentnum.text = "x" + msg.number + "/" + RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(msg.goodsId);

	}
    /// <summary>
    /// 设置寻宝奖励物品
    /// </summary>
	private void SetXunBaoDetail()
	{
      
      // The lambda captures index, so goods go to item1, item2 and onward in list order; a cell
      // without TreHuntMainUIGoodItem gets one added.
      xunbaoItemList.Clear();
      int index = 1;
      mMsg2871.goodsItems.ForEach(item =>
      {
          Transform temp = rewardGrid.transform.Find(string.Format("item{0}", index.ToString()));
          TreHuntMainUIGoodItem uiItem = temp.GetComponent<TreHuntMainUIGoodItem>();
          if (uiItem == null)
          {
              uiItem = temp.gameObject.AddComponent<TreHuntMainUIGoodItem>();
          }
          uiItem.AutoAssembleUI(false);
          uiItem.SetContentImpl(item);
          index++;
          xunbaoItemList.Add(uiItem);
      });
	}

    /// <summary>
    /// 耗费器的消息格式
    /// </summary>
	private void OnClickConsumeBtn(object obj)
	{
		 // Only the prepare request is sent here; the animation starts in PlayAnimation when the
		 // reply comes back.
		 if(isAni){
		 	return;
		 }
		 C2874_XunBaoPrepareReqMessage send = new C2874_XunBaoPrepareReqMessage(); 
		 send.marketId = mMsg2871.baseItem.marketId;
		 Notification msg = GameServerHelper.GetInstance().GetMessage(2874);
		 msg.SetData(send);
		 GameServerHelper.GetInstance().SendMessage(msg);
	}
	public void OnHelpBtn_Click(){
		// Sends the 2813 introduction request for this market id; no method in this class reads
		// its reply.
		C2813_MarketIntroduceReqMessage send = new C2813_MarketIntroduceReqMessage(); 
		send.marketId = mMsg2871.baseItem.marketId;

		Notification msg = GameServerHelper.GetInstance().GetMessage(2813);
		msg.SetData(send);
		GameServerHelper.GetInstance().SendMessage(msg);
	}
	/// <summary>
	/// 打开页签
	/// </summary>
	public void OpenSelectGoodsUI()
	{
	
		// Picks made but not confirmed are dropped each time, on opening and on closing alike.
		ListPosItem=new List<int>();
		// The category request goes out on both open and close; GetGoodsInfo recounts from its
		// reply.
		C2872_XunBaoSelectPanelReqMessage send = new C2872_XunBaoSelectPanelReqMessage(); 
		send.marketId = mMsg2871.baseItem.marketId;
			
		Notification msg = GameServerHelper.GetInstance().GetMessage(2872);
		msg.SetData(send);
		GameServerHelper.GetInstance().SendMessage(msg);
		if(mSelectGoodsUI.activeInHierarchy)
		{
			// Collapse: shrink x scale to 0 over 0.02 s, then OnCompleteEnd hides the panel, while
			// the button snaps back to x 548 at once.
			Hashtable hash = new Hashtable();
			hash.Add("time", 0.02f);
			hash.Add("scale", new Vector3(0,1,1));
			hash.Add("oncomplete","OnCompleteEnd");
			hash.Add("oncompleteparams","end");
			hash.Add("oncompletetarget",this.gameObject);
			iTween.ScaleTo(mSelectGoodsUI,hash);
            mSelectGoodsBtn.transform.localPosition = new Vector3(548, -13, 0); 
		}
		else if(!mSelectGoodsUI.activeInHierarchy)
		{
			// Expand: show the panel at 0.1 x scale, grow to full size over 0.2 s and slide the
			// button to x 56 in the same time.
			NGUITools.SetActive(mSelectGoodsUI.gameObject, true);
			mSelectGoodsUI.transform.localScale = Vector3.right*0.1f +Vector3.forward+Vector3.up;
			iTween.ScaleTo(mSelectGoodsUI, Vector3.one, 0.2f);
			iTween.MoveTo(mSelectGoodsBtn.gameObject,iTween.Hash( "x", 56,"y",-13,"z",0, "time",0.2f,"islocal",true));
		}
	  
	}
	/// <summary>
	/// Named as a string in the iTween completion hash, with "end" as its argument, so renaming it
	/// stops the panel from being hidden.
	/// </summary>
	private void OnCompleteEnd(string end){
		NGUITools.SetActive(mSelectGoodsUI.gameObject, false);
	}
	/// <summary>
	/// 打开物品选择界面
	/// </summary>  
	  
	public void GetGoodsInfo(object param){
		// flagItems must hold at least four categories, indexed 0 to 3 for sky, land, mysterious
		// and yellow.
		skyNum=0;
		landNum=0;
		mysteriousNum=0;
		yellowNum=0;
		mMsg2872=(param as ProtoMarket.C2872_XunBaoSelectPanelRespMessage);
		for(int i=0;i<4;i++){
			for(int j=0;j<mMsg2872.flagItems[i].selectItems.Count;j++){
				// Only entries the server marks selected are counted; ListPosItem was emptied when
				// the request went out.
				if(mMsg2872.flagItems[i].selectItems[j].selected==1){
					switch(i){
						case 0:skyNum++;break;
						case 1:landNum++;break;
						case 2:mysteriousNum++;break;
						case 3:yellowNum++;break;
					}
				}
				
			}
		}
		mSkyBtn.transform.Find("num").GetComponent<UILabel>().text = skyNum+"/"+mMsg2872.flagItems[0].selectMax ;
		mLandBtn.transform.Find("num").GetComponent<UILabel>().text = landNum+"/"+mMsg2872.flagItems[1].selectMax ;
		mMysteriousBtn.transform.Find("num").GetComponent<UILabel>().text = mysteriousNum+"/"+mMsg2872.flagItems[2].selectMax ;
		mYellowBtn.transform.Find("num").GetComponent<UILabel>().text = yellowNum+"/"+mMsg2872.flagItems[3].selectMax;
		// Sums picks and limits over all four tabs, for example 1+0+2+0 picked of 3+3+3+3 gives
		// "3/12".
		mProgress.text = (skyNum+landNum+mysteriousNum+yellowNum)+"/"+(mMsg2872.flagItems[0].selectMax+mMsg2872.flagItems[1].selectMax+mMsg2872.flagItems[2].selectMax+mMsg2872.flagItems[3].selectMax);
		mDes.text = mMsg2871.baseItem.desc;
		// Reshows the last chosen tab; btnType 1 and the initial 0 both fall to the sky list.
		switch(btnType){
			case 2:LandBtn_Click(null);break;
			case 3:MySteriousBtn_Click(null);break;
				case 4:YellowBtn_Click(null);break;
			default:SkyBtn_Click(null);break;
		}
				
	}
	/// <summary>
	/// 获取选择的物品信息并上锁
	/// </summary>
	public void LockGoodsItem(object param){
		mMsg2873=(param as ProtoMarket.C2873_XunBaoSelectOpRespMessage);
		// Result 1 is success; any other result shows the server's info text.
		if(mMsg2873.result==1){
			// An empty goods list unlocks every current cell; otherwise the grid is rebuilt from
			// the returned goods as SetXunBaoDetail does. Both paths then call OpenSelectGoodsUI,
			// which resends the category request and toggles the panel.
			if(mMsg2873.goodsItems.Count==0){
				for(int i=0;i<xunbaoItemList.Count;i++){
					xunbaoItemList[i].UnlockGoods();
				}
				OpenSelectGoodsUI();
				return;
			}
			xunbaoItemList.Clear();
            int index = 1;
            mMsg2873.goodsItems.ForEach(item =>
            {
                Transform temp = rewardGrid.transform.Find(string.Format("item{0}", index.ToString()));
                TreHuntMainUIGoodItem uiItem = temp.GetComponent<TreHuntMainUIGoodItem>();
                if (uiItem == null)
                {
                    uiItem = temp.gameObject.AddComponent<TreHuntMainUIGoodItem>();
                }
                uiItem.AutoAssembleUI(false);
                uiItem.SetContentImpl(item);
                index++;
                xunbaoItemList.Add(uiItem);
            });
			OpenSelectGoodsUI();
		}
		else{
			AlertHelper.Text(mMsg2873.info);
		}
	}
	/// <summary>
	/// Ts the plays the animation.接收开始动画的消息格式
	/// </summary>
	public void PlayAnimation(object param)
	{	
		if(isAni)
		{
			return;
		}

		// Any earlier task is stopped and dropped, so the field refers to a single animation
		// coroutine.
		if (task != null)
		{
			task.Stop();
			task = null;
		}
        CheckRed();
		 //播放寻宝动画
		mMsg2874=(param as ProtoMarket.C2874_XunBaoPrepareRespMessage);
		// selectIndex names the rewarded cell by its Data.index; no reward callback is passed, and
		// the finish callback queues the done request.
		if(mMsg2874.result==1){
			task = new Task(PlayTreasureAnimation(mMsg2874.selectIndex,null,OnXunBaoAnimnationFinish));
		}else{
			AlertHelper.Text(mMsg2874.info);
		}
		
	}
    private void OnXunBaoAnimnationFinish()
    {
        // A local Task, so the task field still refers to the animation coroutine.
        Task task = new Task(YiedRequestXunBaoDone());
    }

    /// <summary>
    /// 动画播放完了请求动画完成
    /// </summary>
    /// <returns></returns>
    IEnumerator YiedRequestXunBaoDone()
    {
        // One-second pause after the animation before the done request is sent.
        yield return new WaitForSeconds(1);
        C2875_XunBaoDoneReqMessage req = new C2875_XunBaoDoneReqMessage();
        req.marketId = mMsg2871.baseItem.marketId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(2875);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
    }
    /// <summary>
    /// 寻宝动画函数
    /// </summary>
    /// <param name="list">目标物品的index</param>
    /// <param name="rewardCallback"></param>
    /// <param name="fnishCallback"></param>
    /// <returns></returns>
    IEnumerator PlayTreasureAnimation(int list, System.Action<TreHuntMainUIGoodItem> rewardCallback, System.Action fnishCallback)
    {
        if (isAni)
            yield break;
        isAni = true;
        int selectGoods = 0;

        // Finds the position whose Data.index equals the target, or 0 if none matches; the list
        // must not be empty, since the final lap always reaches position 0.
        for (int i = 0; i < xunbaoItemList.Count; i++)
        {
            if (xunbaoItemList[i].Data.index == list)
                selectGoods = i;
        }

        int totalIndex = 0;
        int _curIndex = 0;
        // Warm-up of three full laps at 0.02 s per step, for example 8 cells give 24 steps, ending
        // back at position 0.
        for (int i = 0; i < xunbaoItemList.Count * 3; i++)
        {
            xunbaoItemList[_curIndex].SelectStage();
            yield return new WaitForSeconds(0.02f);
            _curIndex++;
            if (_curIndex >= xunbaoItemList.Count)
                _curIndex = 0;
        }

        // Final lap from position 0 to the target: position 3 takes 3 select steps, then
        // RewardStage(2) and a 1 s hold.
        int selectIndex = selectGoods + 1;
        float selectTime = 0.02f;
        float rewardTime = 1;
        for (int i = 0; i < selectIndex; i++)
        {
            var _item = xunbaoItemList[totalIndex];
            if (i == selectIndex - 1)
            {
                _item.RewardStage(2);
                if (rewardCallback != null)
                {
                    rewardCallback(_item);
                }
                yield return new WaitForSeconds(rewardTime);
            }
            else
            {
                _item.SelectStage();
                yield return new WaitForSeconds(selectTime);
            }
            totalIndex++;
            if (totalIndex > xunbaoItemList.Count-1)
                totalIndex = 0;
        }
        if (fnishCallback != null)
        {
            fnishCallback();
        }
        // Cleared after the finish callback has queued the done request.
        isAni = false;
	}
	public void XunBaoDone(object param){
		// Shows the server message and refreshes the cost line and the next count from the done
		// reply.
		mMsg2875=(param as ProtoMarket.C2875_XunBaoDoneRespMessage);
		AlertHelper.Text(mMsg2875.info);
		SetOption(mMsg2875.curTimes,mMsg2875.costGoods);
	}

	/// <summary>
	/// Each tab handler stores its tab in btnType and fills the container with that category, so
	/// mMsg2872 must already hold a reply; obj is unused, which lets GetGoodsInfo pass null.
	/// </summary>
	public void SkyBtn_Click(GameObject obj)
	{
		btnType=1;
		mContain.SetContents(mMsg2872.flagItems[0].selectItems.ToArray());
		mContain.container.Reposition();
	}
	public void LandBtn_Click(GameObject obj)
	{
		btnType=2;
		mContain.SetContents(mMsg2872.flagItems[1].selectItems.ToArray());
		mContain.container.Reposition();
	}
	
	public void MySteriousBtn_Click(GameObject obj)
	{
		btnType=3;
		mContain.SetContents(mMsg2872.flagItems[2].selectItems.ToArray());
		mContain.container.Reposition();
	}
	
	public void YellowBtn_Click(GameObject obj)
	{
		btnType=4;
		mContain.SetContents(mMsg2872.flagItems[3].selectItems.ToArray());
		mContain.container.Reposition();
	}
    private void CheckRed()
    {
        // The red dot shows when the bag holds at least the cost amount, for example a cost of 2
        // shows it with 2 held and hides it with 1.
        bool boo = CheckBagHavaItemById(mMsg2871.costGoods.goodsId);
        mConsume_Item.transform.Find("red").gameObject.SetActive(boo);
    }
    private bool CheckBagHavaItemById(int id)
    {
        ItemCell item = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(id);
        if (item != null && item.count >= mMsg2871.costGoods.number)
        {
            return true;
        }
        return false;
    }
	//确认按钮
	private void OnClickOkeyBtn(GameObject obj)
	{
		mStrPosItem = null;
		// Joins with no trailing comma: ids 5 and 9 give "5,9"; an empty list leaves the string
		// null.
		for (int i=0;i<ListPosItem.Count;i++){     
            mStrPosItem += (i == ListPosItem.Count - 1 ? ListPosItem[i].ToString() : ListPosItem[i] + ",");  
		}
		C2873_XunBaoSelectOpReqMessage send = new C2873_XunBaoSelectOpReqMessage(); 
		send.marketId = mMsg2871.baseItem.marketId;
		// opType 1 sends the picks; the release button sends opType 2 with the same field.
		send.opType=1;
		send.selectIdStr = mStrPosItem;
		Notification msg = GameServerHelper.GetInstance().GetMessage(2873);
		msg.SetData(send);
		GameServerHelper.GetInstance().SendMessage(msg);			
	}
	//解锁按钮
	private void OnClickRelieveBtn(GameObject obj)
	{
		// Sends opType 2 with the last string built by the confirm button; its reply is of the
		// 2873 type LockGoodsItem reads.
		C2873_XunBaoSelectOpReqMessage send = new C2873_XunBaoSelectOpReqMessage(); 
		send.marketId = mMsg2871.baseItem.marketId;
		send.opType=2;
		send.selectIdStr = mStrPosItem;
		Notification msg = GameServerHelper.GetInstance().GetMessage(2873);
		msg.SetData(send);
		GameServerHelper.GetInstance().SendMessage(msg);
	}
	//寻宝物品选中时
	public bool SelectGoodsNum(bool bo)
	{
		bool isDone=false;
		switch(btnType){
			case 1: isDone=skyNum>=mMsg2872.flagItems[0].selectMax? true :false;
				if(!isDone){
					skyNum=bo?skyNum+1:skyNum-1;
				}
				else{
					skyNum=bo?skyNum:skyNum-1;
				}
				mSkyBtn.transform.Find("num").GetComponent<UILabel>().text = skyNum+"/"+mMsg2872.flagItems[0].selectMax ;
				mProgress.text = (skyNum+landNum+mysteriousNum+yellowNum)+"/"+(mMsg2872.flagItems[0].selectMax+mMsg2872.flagItems[1].selectMax+mMsg2872.flagItems[2].selectMax+mMsg2872.flagItems[3].selectMax);
				return isDone;
			case 2: isDone=landNum>=mMsg2872.flagItems[1].selectMax? true :false;
				if(!isDone){
					landNum=bo?landNum+1:landNum-1;
				}
				else{
					landNum=bo?landNum:landNum-1;
				}
				mLandBtn.transform.Find("num").GetComponent<UILabel>().text = landNum+"/"+mMsg2872.flagItems[1].selectMax;
				mProgress.text = (skyNum+landNum+mysteriousNum+yellowNum)+"/"+(mMsg2872.flagItems[0].selectMax+mMsg2872.flagItems[1].selectMax+mMsg2872.flagItems[2].selectMax+mMsg2872.flagItems[3].selectMax);
				return isDone;
			case 3: isDone=mysteriousNum>=mMsg2872.flagItems[2].selectMax? true :false;
				if(!isDone){
					mysteriousNum=bo?mysteriousNum+1:mysteriousNum-1;
				}
				else{
					mysteriousNum=bo?mysteriousNum:mysteriousNum-1;
				}
				mMysteriousBtn.transform.Find("num").GetComponent<UILabel>().text = mysteriousNum+"/"+mMsg2872.flagItems[2].selectMax;
				mProgress.text = (skyNum+landNum+mysteriousNum+yellowNum)+"/"+(mMsg2872.flagItems[0].selectMax+mMsg2872.flagItems[1].selectMax+mMsg2872.flagItems[2].selectMax+mMsg2872.flagItems[3].selectMax);
				return isDone;
			case 4: isDone=yellowNum>=mMsg2872.flagItems[3].selectMax? true :false;
				if(!isDone){
					yellowNum=bo?yellowNum+1:yellowNum-1;
				}
				else{
					yellowNum=bo?yellowNum:yellowNum-1;
				}
				mYellowBtn.transform.Find("num").GetComponent<UILabel>().text = yellowNum+"/"+mMsg2872.flagItems[3].selectMax;
				mProgress.text = (skyNum+landNum+mysteriousNum+yellowNum)+"/"+(mMsg2872.flagItems[0].selectMax+mMsg2872.flagItems[1].selectMax+mMsg2872.flagItems[2].selectMax+mMsg2872.flagItems[3].selectMax);
				return isDone;
			// With no tab chosen nothing changes and false is returned, so the cell treats the add
			// as allowed.
			default:return false;
		}
	}
	
}

/// <summary>
/// 寻宝页签中获取格子数据
/// </summary>
public class TreasureHuntGoodsItem : ASUIItemBase{

	private UILabel 	numLabel;
	private UISprite 	qualityFrame;
	private UIIcon 		icon;
	private UISprite 	bind;
	public UIButton 	mClick;
	private UILabel 	levelLabel;
	private UILabel 	nameLabel;
	private GameObject    mEffect;//物品框效果
	private UISprite    mChip;
	private ItemCell mCell;
	private GameObject  mOK;


	/// <summary>
	/// Item shown by this cell; its id is what goes into ListPosItem.
	/// </summary>
	private ProtoMarket.XunBaoSelectItem xunbaoItem;
	private int PosItemsid;
	private LimitActivityTreasureHuntUI TreasureHunt;
	private int index;//当前格子的序号

    public TreasureHuntGoodsItem() { }
	/// <summary>
	/// SetContentImpl uses mOK, icon, numLabel, bind and qualityFrame directly, so the prefab needs
	/// children with those names.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
			case "QUALITY":
				qualityFrame = (widget as SUISpriteWidget).sprite;
				break;
			case "ICON":
				icon = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "BIND":
				bind = (widget as SUISpriteWidget).sprite;
				break;
			case "COUNT":
				numLabel = (widget as SUILableWidget).lable;
				break;
			case "LEVEL":
				levelLabel = (widget as SUILableWidget).lable;
				break;
			case "Name":
				nameLabel = (widget as SUILableWidget).lable;
				break;
			case "CLICK":
				mClick = (widget as SUIButtonWidget).button;
				break;
			case "EFFECT":
				mEffect = widget.widgetGo;
				break;
			case "Chip":
				mChip = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "ok":
				mOK = widget.widgetGo;//需要自己添加，显示该物品被选中了
				break;
		}
	}
	/// <summary>
	/// 设置格子信息及其选中状态
	/// </summary>
	/// <param name="content">Content.</param>
	public override void SetContentImpl(object content)
	{
        _moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
        // Found through the owner module each time content is set; the open UI 73 must be a
        // LimitActivityTreasureHuntUI for ListPosItem to be read.
        TreasureHunt=OwnerModule.GetOpennedUi(73) as LimitActivityTreasureHuntUI;
		//真正设置值的函数
		xunbaoItem=(content as ProtoMarket.XunBaoSelectItem);
		// Server-selected items show the tick and have the BoxCollider on the tick's parent
		// disabled; unselected ones keep it enabled.
		NGUITools.SetActive(mOK ,xunbaoItem.selected==1? true : false);
		mOK.transform.parent.GetComponent<BoxCollider>().enabled = xunbaoItem.selected==1?false:true;
		mCell=CommonTools.GetItemCellForLite(xunbaoItem.goodsItem);

		// An unselected item whose id is in ListPosItem keeps its tick whenever the cell is set
		// again within the same panel session.
		if(xunbaoItem.selected!=1)
		{
			if(TreasureHunt.ListPosItem.Count>0)
			{
				for(int i=0;i<TreasureHunt.ListPosItem.Count;i++)
				{
					if(TreasureHunt.ListPosItem[i]==xunbaoItem.id)
					{			
						NGUITools.SetActive(mOK,true);
					}
				}
			}

		}
		NGUITools.SetActive(icon.gameObject, true);
		icon.IconID = mCell.data.imageId;
		
		NGUITools.SetActive(numLabel.gameObject, true);
		numLabel.text = CommonTools.GetChineseAmount(mCell.count);
		
		NGUITools.SetActive(bind.gameObject,mCell.data.bindType==1);
		
		NGUITools.SetActive(qualityFrame.gameObject, true);
		CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
		
		CommonTools.SetGoodsLevel(levelLabel, mCell);
		
		CommonTools.SetGoodsEffect(mEffect,mCell.data.effectId);
		CommonTools.SetChipFlag(mChip, mCell);
	}
	
	public void OnGridClick()
	{
		// Opens the item tips for this cell's ItemCell with no particular source.
		TipsUtils.OpenTips(TipsSource.None,mCell);
    }
	//当选择按钮被点击时时，获取此格子的数据
	public void OnSelectBtnClick()
	{
		// A ticked cell is unpicked: its id leaves ListPosItem and the tab count drops. An
		// unticked cell is added only when SelectGoodsNum reports the tab below its limit;
		// otherwise text 9043 is shown.
		if (mOK.activeInHierarchy)
		{
			NGUITools.SetActive(mOK, false);
			PosItemsid=xunbaoItem.id;
			TreasureHunt.ListPosItem.Remove(PosItemsid);
			TreasureHunt.SelectGoodsNum(false);
		}
		else if(!TreasureHunt.SelectGoodsNum(true))
		{
			NGUITools.SetActive(mOK, true);
			PosItemsid=xunbaoItem.id;
			TreasureHunt.ListPosItem.Add(PosItemsid);			
		}
		else
		{
			AlertHelper.Text(ManualLangCommon.GetString(9043));
		}
	}
}
