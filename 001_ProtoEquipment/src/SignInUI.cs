/*
 * Runs the sign-in panel: daily sign cells, paid make-up signs, a running sign count and a
 * claimable gift. Panel data arrives from a C0910 response in OnStart or UpdateSignPanel.
 * OnOpenComplete and UpdateSignPanel then run the same refresh sequence over the top labels,
 * cells, gift preview, consume counter, award count and claim button. Clicks go out as message 911
 * (sign) or 912 (claim reward). The replies come back through UpdateSignResult and
 * UpdateRewardResult, which patch the cached state and widgets. mCurrentIndex carries the chosen
 * cell from the click to the confirmation and to the reply handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Albenor;
using Albenor.Commons;
using ProtoSign;
using ProtoGoodsCommon;
using ProtoReward;
using Albenor.Commons.Network;
using ProtoGoods;
public class SignInUI : ASteinUIBase{

//=================================标签=============================
	UILabel mActivityTimeLabel;
	UILabel mSignInDayLabel;
	UILabel mAddSignInConsumeLabel;
	UILabel mGetGiftCountLabel;

//=================================容器=============================
	UIScrollView mSignInScrollView;
	ContainerWidget mSignInContainer;
	ContainerWidget mGiftContainer;

//==================================消息 ============================
	ProtoSign.C0910_SignPanelRespMessage mPanelMsg;
	private string mStartTime;
	private string mEndTime;
	private int mSignCount;
	private int mSignGiftCount;
	private bool mCanReward;
	private TokenAndGoodsItem mSignGiftGoodsList;
	/// <summary>
	/// Sign cells in display order; FindSignItemByIndex assumes cell N (1-based indexId) sits at
	/// list and container position N-1.
	/// </summary>
	private List<ProtoSign.SignItem> mSignItemList;

//==================================道具管理============================ 
	private ItemManager mItemManager;

	/// <summary>
	/// Goods and count required for one paid make-up sign; replaced by each sign or panel response.
	/// </summary>
	private GoodsBaseNumItem mConsumeGoodItem;
	private  GameObject mSignItemGo;

//====================================================================
	private UISprite mBtnSprite;
	private BoxCollider mBtnCol;
	private GameObject m_BtnEffect;//领取按钮特效

//==================================签到数据=================================
	private int mCurrentIndex;
	private bool mIsSigned;
	/// <summary>
	/// Set by ScrollToCanSignItem so the next panel refresh keeps that scroll position instead of
	/// resetting to the top. Each refresh clears it again.
	/// </summary>
	private bool mIsDragPanel;

	public override string DefaultLayer { get { return "main";}}
	public override string Displayer { get { return "Main"; } }

	ParticleEffectProxy mGetEffect;

	UILabel mSignLabel;

    private UILabel mMsdkSignLabel;
    private UISprite mMsdkSignIcon;

	public override void OnStart(object param = null)
	{
		// A null or wrong-typed param leaves every cached field as it was, but the item manager
		// hook below still runs.
		mPanelMsg = param as C0910_SignPanelRespMessage;
		if(mPanelMsg != null)
		{
			mStartTime = mPanelMsg.startDate;
			mEndTime = mPanelMsg.endDate;
			mSignCount = mPanelMsg.sumSignNum;
			mSignGiftCount = mPanelMsg.signRewardItem.signRewardNum;
			mCanReward = mPanelMsg.signRewardItem.rewardState;
			mSignGiftGoodsList = mPanelMsg.signRewardItem.rewards;
			mSignItemList = mPanelMsg.signItem;
            mConsumeGoodItem = mPanelMsg.repairGoodsItem;
		}
        if (mMsdkSignLabel != null && mPanelMsg != null)
        {
            mMsdkSignLabel.text = mPanelMsg.platFromDesc;
        }

        if (mMsdkSignIcon != null && mPanelMsg != null)
        {
            mMsdkSignIcon.gameObject.SetActive(!string.IsNullOrEmpty(mPanelMsg.platFromDesc) && SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ);
        }

		mItemManager = RoleCharacter.GetInstance().RolePlayer.itemManager;
		// Subscribed here and removed in OnStop, which relies on mItemManager being set by this
		// method.
		mItemManager.itemNumChangeEvt+= UpdateAddSignConsume;//道具更新事件
	}

	/// <summary>
	/// 道具数量变化回调
	/// </summary>
	/// <param name="type">道具增多/减少/信息更新</param>
	/// <param name="cell">更新的道具Cell</param>
	private void UpdateAddSignConsume(ItemCellUpdateType type , ItemCell cell)
	{
		// Only count changes matter. Whatever goods changed, the consume label is recomputed from
		// the item manager.
		if(type == ItemCellUpdateType.Count)
		{
			if(cell.data!=null && cell.data.goodsId == mConsumeGoodItem.item.commonItem.goodsId)
			{
				UpdateAddSignGoods();
			}
			else
			{
				UpdateAddSignGoods();
			}
		}
	}

	public override int[] BackBgUI { get { return new int[]{ 44, 0 }; } }

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		SetTopInfo();
		if(mSignItemList != null)
		{
			// The same refresh order is repeated in UpdateSignPanel; FindCurrentSign must follow
			// SetContents so the sign label matches the new list.
			mSignInContainer.container.ClearContents();
			mSignInContainer.SetContents(mSignItemList.ToArray() );
			mSignInContainer.container.Reposition();
			if(!mIsDragPanel)
			{
				mSignInScrollView.SetDragAmount(0,0,false);
			}
			FindCurrentSign();
		}
		SetBottomInfo();
		UpdateAddSignGoods();
		SetSignAward();
		SetButtonStatus();
		mIsDragPanel = false;
	}

	/// <summary>
	/// Walks the cells in order and stops at the first unsigned cell, which becomes the current
	/// index with mIsSigned false. It also stops at the first missed cell, leaving -1 and true. For
	/// states {Signed, Signed, UnSign} the index is the third cell's indexId; for {Signed, Miss,
	/// UnSign} it stops at Miss.
	/// </summary>
	private void FindCurrentSign()
	{
		mCurrentIndex = -1;
		mIsSigned = true;
		for(int i = 0 ; i < mSignItemList.Count ; ++ i)
		{
			ProtoSign.SignItem item = mSignItemList[i];
			if(item.signState == (int)SignStatus.UnSign)
			{
				mCurrentIndex = item.indexId;
				mIsSigned = false;
				break;
			}
			else if(item.signState == (int)SignStatus.Miss)
			{
				break;
			}
		}
		if(mSignLabel != null)
                mSignLabel.text = ManualLangCommon.GetString((mIsSigned == true ? 44708 : 44722));
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		mGiftContainer.container.Clear();
	}


	public override void OnStop(object param = null)
	{
		mItemManager.itemNumChangeEvt-= UpdateAddSignConsume;//道具更新事件
	}

	protected override void ManualAssembleUI()
	{

		base.ManualAssembleUI();
		// Relies on OnPostWidgetAssemble having stored the hidden "SignItem" template in
		// mSignItemGo. That template becomes the container's SignInItem prefab.
		SignInItem sigInItem = mSignItemGo.AddComponent<SignInItem>();
		sigInItem.AutoAssembleUI(false);
		mSignInContainer.SetPrefab(sigInItem );
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{

		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch(name)
		{
			case "SignInGird":
				mSignInContainer = widget as ContainerWidget;
				break;
			case "GetGoodsGrid":	
				mGiftContainer = widget as ContainerWidget;
				SimpleGoodsItem sigGiftGoodsItem = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineAward.MODULE_ID).LoadGameObject("AchieveGoodsItem"));

				mGiftContainer.SetPrefab(sigGiftGoodsItem);

				break;
			case "Time":
				mActivityTimeLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Days":
				mSignInDayLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "signinCount":
				mAddSignInConsumeLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "GiftCount":				
				mGetGiftCountLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "SignInGroup":
				mSignInScrollView = widget.widgetGo.GetComponent<UIScrollView>();
				break;
			case "GetBtn":
				UIEventListener.Get(widget.widgetGo).onClick = OnClickReceiveBtn;
				mBtnCol = widget.widgetGo.GetComponent<BoxCollider>();
				// The claim button needs an "Effect" child. Its particle proxy is created once and
				// kept until OnUIDestroy terminates it.
				m_BtnEffect = widget.widgetGo.transform.Find("Effect").gameObject;
				if(mGetEffect == null)
					mGetEffect = new ParticleEffectProxy(m_BtnEffect);
				mGetEffect.SetAttachToPanel(true);
				mGetEffect.SetScale(1);
				mGetEffect.Play("23298", false);
				break;
			case "SignItem":
				mSignItemGo = widget.widgetGo;
				// The template stays hidden; only its copies in the container are shown.
				mSignItemGo.SetActive(false);
				break;
			case "btnsprite":
				mBtnSprite = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "SignLabel":
				mSignLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
            case "msdkSignInfo":
                mMsdkSignLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "msdkSignIcon":
                mMsdkSignIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
		}
	}

	public override void OnUIDestroy ()
	{
		if(mGetEffect != null)
		{
			mGetEffect.Terminate();
			mGetEffect = null;
		}
	}
	/// <summary>
	/// 点击领取奖励按钮
	/// </summary>
	/// <param name="go">Go.</param>
	void OnClickReceiveBtn(GameObject go)
	{
		C0912_SignRewardReqMessage msg = new C0912_SignRewardReqMessage();
		Notification notify = GameServerHelper.GetInstance().GetMessage(912);
		notify.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(notify);
	}

	/// <summary>
	/// 金鳞初拨点击事件
	/// </summary>
	public void OnClickSign()
	{
		// While today's cell is unsigned, a click signs it for free. Otherwise it searches for a
		// make-up cell.
		if(!mIsSigned)
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.ClickSignbtn,new SignData(SignStatus.Sign,mCurrentIndex));
		}
		else
		{
			mCurrentIndex = -1;
			// Same walk as FindCurrentSign but for the first allowAdd cell; a Miss before it ends
			// the search, and no match shows alert 44706.
			for(int i = 0 ; i < mSignItemList.Count ; ++ i)
			{
				ProtoSign.SignItem item = mSignItemList[i];
				if(item.signState == (int)SignStatus.allowAdd)
				{
					mCurrentIndex = item.indexId;
					break;
				}
				else if(item.signState == (int)SignStatus.Miss)
				{
					break;
				}
			}
			if(mCurrentIndex < 0)
			{
				AlertHelper.Text(ManualLangCommon.GetString(44706), 3f);
				return;
			}
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.ClickSignbtn,new SignData(SignStatus.AddSign,mCurrentIndex));
		}
	}
	/// <summary>
	/// 设置标题通告信息
	/// </summary>
	public void SetTopInfo()
	{
		// Shown as "start-end" using the dates exactly as the server sent them.
		mActivityTimeLabel.text = string.Format("{0}-{1}",mStartTime,mEndTime);
		mSignInDayLabel.text = mSignCount.ToString();
	}
	/// <summary>
	/// 设置具体时间内表情信息
	/// </summary>
	public void SetBottomInfo()
	{
		if(mSignGiftGoodsList != null)
		{
			mGiftContainer.container.ClearContents();
			int itemNum = 0;
			if(mSignGiftGoodsList.goodses != null)
			{
				itemNum += mSignGiftGoodsList.goodses.Count;
			}
			if(mSignGiftGoodsList.tokens != null)
			{
				itemNum += mSignGiftGoodsList.tokens.Count;
			}
			// At most three reward cells are previewed; with five, RemoveRange(3, 2) drops the
			// last two.
			List<ItemCell> itemCelList = CommonTools.GetItemCell(mSignGiftGoodsList,true);
			if(itemCelList.Count > 3)
			{
				itemCelList.RemoveRange(3,itemCelList.Count-3);
			}

			mGiftContainer.SetContents(itemCelList.ToArray() );
			mGiftContainer.container.Reposition();
		}
	}
	/// <summary>
	/// 更新金鳞初拨兑换的道具数量显示
	/// </summary>
	public void UpdateAddSignGoods()
	{
		// Red when the player owns fewer than needed, e.g. 2 of 5 shows "2/5" in red; 5 of 5 or
		// more uses the gold colour.
		int ownerGoodsNum = mItemManager.GetItemNumByGoodsId(mConsumeGoodItem.item.commonItem.goodsId);
		if(ownerGoodsNum < mConsumeGoodItem.num)
		{
			mAddSignInConsumeLabel.text = string.Format("[FF0000]{0}/{1}[-]", ownerGoodsNum, mConsumeGoodItem.num );
		}
		else
		{
			mAddSignInConsumeLabel.text = string.Format("[FFD247]{0}/{1}[-]", ownerGoodsNum, mConsumeGoodItem.num);
		}
	}
	/// <summary>
	/// 获得礼品的次数
	/// </summary>
	public void SetSignAward()
	{
		mGetGiftCountLabel.text = string.Format("{0}/{1}",mSignCount,mSignGiftCount);
	}


	/// <summary>
	/// 更新签到界面状态
	/// </summary>
	/// <param name="result">Result.</param>
	public void UpdateSignResult(object result)
	{
		// Reply to message 911. The cell is marked signed through mCurrentIndex, which the click
		// path set before sending.
		C0911_SignRespMessage msg = result as C0911_SignRespMessage;
		if(msg != null)
		{
			mIsSigned = true;
			if(mSignLabel != null)
                mSignLabel.text = ManualLangCommon.GetString((mIsSigned == true ? 44708 : 44722));
			mSignCount = msg.sumSignNum;
			mSignInDayLabel.text = mSignCount.ToString();
			mCanReward = msg.signRewardItem.rewardState;
			mConsumeGoodItem = msg.repairGoodsItem;
			FindSignItemByIndex(mCurrentIndex);
			UpdateAddSignGoods();
			SetSignAward();
			SetButtonStatus();
		}
	}
	/// <summary>
	/// 查找签到项,更改其状态
	/// </summary>
	/// <param name="index">Index.</param>
	private void FindSignItemByIndex(int index)
	{
		if(mSignInContainer == null)
			return;
		// Converts the 1-based indexId to a container slot, e.g. index 1 gives slot 0;
		// out-of-range or -1 is ignored.
		int itemIndex = index - 1;
		if(itemIndex < 0 || itemIndex >= mSignInContainer.container.Count)
			return;
		SignInItem item = mSignInContainer.container.GetItem(itemIndex) as SignInItem;
		if(item != null)
		{
			item.mCurrentSignStatus = SignStatus.Signed;
			item.SetSignStatus();
		}
		// The cached list is updated too, so a later FindCurrentSign or OnClickSign sees the new
		// state.
		mSignItemList[itemIndex].signState = (int)SignStatus.Signed;
	}

	/// <summary>
	/// 更新签到界面
	/// </summary>
	/// <param name="result">Result.</param>
	public void UpdateSignPanel(object result)
	{
		mPanelMsg = result as C0910_SignPanelRespMessage;
		if(mPanelMsg != null)
		{

			mStartTime = mPanelMsg.startDate;
			mEndTime = mPanelMsg.endDate;
			mSignCount = mPanelMsg.sumSignNum;
			mSignGiftCount = mPanelMsg.signRewardItem.signRewardNum;
			mSignGiftGoodsList = mPanelMsg.signRewardItem.rewards;
			mCanReward = mPanelMsg.signRewardItem.rewardState;
			mSignItemList = mPanelMsg.signItem;
			mConsumeGoodItem = mPanelMsg.repairGoodsItem;
		}
		SetTopInfo();
		if(mSignItemList != null)
		{
			mSignInContainer.container.ClearContents();
			mSignInContainer.SetContents(mSignItemList.ToArray() );
			mSignInContainer.container.Reposition();
			if(!mIsDragPanel)
			{
				mSignInScrollView.SetDragAmount(0,0,false);

			}
			FindCurrentSign();


		}
		SetBottomInfo();
		UpdateAddSignGoods();
		SetSignAward();
		SetButtonStatus();
		mIsDragPanel = false;
	}


	/// <summary>
	/// 签到点击
	/// </summary>
	/// <param name="param">Param.</param>
	public void ClickSignBtn(object param)
	{
		SignData data = (param as SignData);
		// A make-up sign first shows a confirmation naming the consume goods and count. Only
		// OnAddSignClick sends the request, using the index stored here.
		if(data.Status == SignStatus.AddSign)
		{
			mCurrentIndex = data.Index;
			string message = string.Format(ManualLangCommon.GetString(44707), mConsumeGoodItem.item.commonItem.name,mConsumeGoodItem.num);
            AlertHelper.openAlert(ManualLangCommon.GetString(60110), message, ManualLangCommon.GetString(12004), OnAddSignClick, ManualLangCommon.GetString(12005), null);
		}
		else
		{
			mCurrentIndex = data.Index;
			C0911_SignReqMessage msg = new C0911_SignReqMessage();
			msg.indexId = data.Index;
			Notification notify = GameServerHelper.GetInstance().GetMessage(911);
			notify.SetData(msg);
			GameServerHelper.GetInstance().SendMessage(notify);
		}
	}
	/// <summary>
	/// 消耗金卡予以花费签到
	/// </summary>
	/// <param name="data">Data.</param>
	public void OnAddSignClick(object data)
	{
		C0911_SignReqMessage msg = new C0911_SignReqMessage();
		msg.indexId = mCurrentIndex;
		Notification notify = GameServerHelper.GetInstance().GetMessage(911);
		notify.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(notify);
	}
	/// <summary>
	/// 设置领取按钮状态
	/// </summary>
	private void SetButtonStatus()
	{
		// A claimable gift shows a normal sprite, the particle effect and a clickable collider;
		// otherwise the sprite is grayed and the collider disabled.
		if(mCanReward == true)
		{
			ColorUtils.GraySprite(mBtnSprite,false);
			m_BtnEffect.SetActive(true);
			mBtnCol.enabled = true;
		}
		else
		{
			ColorUtils.GraySprite(mBtnSprite,true);
			m_BtnEffect.SetActive(false);
			mBtnCol.enabled = false;
		}
	}
	/// <summary>
	/// 更新领取成功返回结果
	/// </summary>
	/// <param name="result">Result.</param>
	public void UpdateRewardResult(object result)
	{
		// Reply to message 912; only the gift count and claim state change, so the cells are not
		// rebuilt.
		C0912_SignRewardRespMessage msg = result as C0912_SignRewardRespMessage;
		if(msg != null)
		{
			mSignGiftCount = msg.signRewardItem.signRewardNum;
			mCanReward = msg.signRewardItem.rewardState;
			SetSignAward();
			SetButtonStatus();
		}
	}
	/// <summary>
	/// 定位到当前签到项
	/// </summary>
	/// <param name="index">Index.</param>
	public void ScrollToCanSignItem(int index)
	{
		// Treats five cells as a row and moves the scroll a quarter per row past the first. Index
		// 12 gives row 3 (12/5+1) and drag 0.5; index 10 gives row 2 and 0.25; index 5 or less
		// leaves the scroll alone.
		int j = 0;
		if(index <= 5)
		{
			j = 1;
		}
		else
		{
			j = index%5 == 0 ? index/5 : index/5+1;
		}
		if(j > 1)
		{
			mSignInScrollView.SetDragAmount(0,(j-1)*0.25f,false);
		}
		mIsDragPanel = true;
	}

}
