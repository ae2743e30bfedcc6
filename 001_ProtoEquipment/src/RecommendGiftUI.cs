/*
 * Shows a recommended gift-pack offer from a C0995 response. When more than one pack is offered, a
 * selectable list of packs is shown, and the first pack starts out selected. RefreshGiftInfo fills
 * the goods, name, prices and remaining time of the selected pack, starting a live countdown only
 * in the last ten minutes. Choosing a list item raises an item event that reselects the pack, and
 * buying sends request 996 with the selected giftId, then closes the panel. OnStart hides the
 * other UI and OnStop shows it again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class RecommendGiftUI : ASteinUIBase
{
	public override string DefaultLayer
	{
		get
		{
			return "upon_main";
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
		// Stores the response for RefreshGifts and RefreshGiftInfo, which run later in
		// OnOpenComplete.
		mMsg0995 = param as ProtoRecommend.C0995_RecommendPanelRespMessage;
		SteinGUIManager.GetInstance().HideUIWhenEnterInstance(true);
		CommonTools.ShowOrHideUI(false);
	}

	public override void OnOpenBegin()
	{

	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// The currency helper must be initialised before the gifts are refreshed.
		currencyHelper.Init();
		RefreshGifts();
		RefreshGiftInfo();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		mGiftContain.container.Clear();
		mGoodsContain.container.Clear();
	}

	public override void OnStop(object param = null)
	{
		SteinGUIManager.GetInstance().HideUIWhenEnterInstance(false);
		CommonTools.ShowOrHideUI(true);

		// Stops any countdown so that RefreshTimer does not keep writing to a closed panel.
		if (mTimer != null)
		{
			mTimer.StopTimer();
			mTimer = null;
		}
	}
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "money_component":
				currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
				break;
			case "GiftContain":
				mGiftContain = widget as ContainerWidget;
				break;
			case "GoodsContain":
				mGoodsContain = widget as ContainerWidget;
				break;
			case "Name":
				mName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "LeftTime":
				mLeftTime = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Price":
				mPrice = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Price2":
				mPrice2 = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "RebateTips":
				mRebateTip = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "AwardGoods":
				mGoodsTemplate = widget.widgetGo;
				break;
			case "GiftItem":
				mGiftTemplate = widget.widgetGo;
				break;
		}
	}
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// mGiftTemplate and mGoodsTemplate must already be assigned by OnPostWidgetAssemble. Each
		// template gets its item script and becomes the prefab for its container.
		RecommendGiftItem giftItem = mGiftTemplate.EnsureComponent<RecommendGiftItem>();
		mGiftContain.SetPrefab(giftItem);
		RecommendGifGoodsItem goodsItem = mGoodsTemplate.EnsureComponent<RecommendGifGoodsItem>();
		mGoodsContain.SetPrefab(goodsItem);
	}
	private ContainerWidget mGiftContain;
	private ContainerWidget mGoodsContain;
	private UILabel mName;
	private UILabel mLeftTime;
	private UILabel mPrice;
	private UILabel mPrice2;
	private UILabel mRebateTip;
	private GameObject mGoodsTemplate;
	private GameObject mGiftTemplate;

	private ProtoRecommend.C0995_RecommendPanelRespMessage mMsg0995;
	private ProtoRecommend.RecommendGiftItem mGift;
	private SteinTimer mTimer;

	CommonCurrencyHelper currencyHelper;

	private void RefreshGifts()
	{
		// A single pack is shown without a list. With several packs the list is filled, and clicks
		// on its items are routed to OnClickGift.
		if (mMsg0995.giftList.Count == 1)
		{
			mGiftContain.container.Clear();
			mGift = mMsg0995.giftList[0];
		}
		else
		{
			mGiftContain.SetContents(mMsg0995.giftList.ToArray());
			mGiftContain.container.Reposition();
			mGiftContain.container.OnItemEvent += OnClickGift;
			mGift = mMsg0995.giftList[0];
		}
	}

	private void RefreshGiftInfo()
	{

		List<ItemCell> cells = CommonTools.GetItemCell(mGift.giftContent);
		mGoodsContain.SetContents(cells.ToArray());
		mGoodsContain.container.Reposition();

		// The displayed name comes from the first goods entry of the pack.
		mName.text = cells[0].data.name;
		mPrice.text = mGift.showPrice.ToString();
		mPrice2.text = mGift.price.ToString();

		// Remaining time falls into three cases: none shows an empty label, up to 600 seconds runs
		// a one-second countdown, and longer times show a fixed value in minutes. For example,
		// 3600 seconds passes 60 to ConvertToHMS3.
		if (mGift.remainSecond <= 0)
		{
			mLeftTime.text = string.Empty;
		}
		else if (mGift.remainSecond <= 600)
		{
			// Any earlier timer is stopped before a new one is made, because switching packs calls
			// this method again.
			if (mTimer != null)
			{
				mTimer.StopTimer();
			}
			mTimer = SteinTimer.GenerateCountDownTimer();
			mTimer.OnSteinTimerEvent -= RefreshTimer;
			mTimer.OnSteinTimerEvent += RefreshTimer;
			mTimer.StartTimer(mGift.remainSecond, 1);

			mLeftTime.text = string.Format(ManualLangCommon.GetString(394) + "  {0}" , CommonTools.ConvertToHMS(mGift.remainSecond));
		}
		else
		{
			// Longer times need no countdown, so a timer left over from a previously selected pack
			// is stopped and dropped.
			if (mTimer != null)
			{
				mTimer.StopTimer();
				mTimer = null;
			}
			mLeftTime.text = string.Format(ManualLangCommon.GetString(394) + "  {0}", CommonTools.ConvertToHMS3(mGift.remainSecond / 60));
		}
	}

	private void RefreshTimer(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.UPDATE)
		{
			// The label is updated from the timer's own LeftTime rather than from the event
			// parameters.
			int remainSec = (int)mTimer.LeftTime;
			mLeftTime.text = string.Format(ManualLangCommon.GetString(394)+"  {0}", CommonTools.ConvertToHMS(remainSec));
		}
		else if (eventType == SteinTimerEvent.TIMEOUT)
		{
			mLeftTime.text = ManualLangCommon.GetString(65019);
			mTimer.StopTimer();
		}
	}

	public void OnClickGift(int eventOp, ASUIItemBase item)
	{
		// eventOp is the item id that RecommendGiftItem raises, and it is used as an index into
		// giftList.
		mGift = mMsg0995.giftList[eventOp];
		RefreshGiftInfo();
	}

	public void OnClickBuy()
	{
		// Buying is ignored when no pack has been selected.
		if (mGift == null)
		{
			return;
		}

		ProtoRecommend.C0996_RecommendBuyReqMessage data = new ProtoRecommend.C0996_RecommendBuyReqMessage();
		data.giftId = mGift.giftId;
		var message = GameServerHelper.GetInstance().GetMessage(996);
		message.SetData(data);
		GameServerHelper.GetInstance().SendMessage(message);
		SelfClose();
	}

	public void OnClickClose()
	{
		SelfClose();
	}
}
/// <summary>
/// Handles one pack in the gift list. The item with id 0 has its toggle switched on, and clicking
/// an item raises its id as an item event for RecommendGiftUI.OnClickGift.
/// </summary>
public class RecommendGiftItem : ASUIItemBase
{
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Click":
				mBtn = widget.widgetGo.GetComponent<UIToggle>();
				break;
			case "Name":
				mName = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}
	private UIToggle mBtn;
	private UILabel mName;

	public override void SetContentImpl(object content)
	{
		if (id == 0)
		{
			mBtn.value = true;
		}
		ProtoRecommend.RecommendGiftItem item = content as ProtoRecommend.RecommendGiftItem;
		mName.text = item.giftName;
	}
	public void OnClickSelect()
	{
		InvokeItemEvent(id);
	}
}
#region Goods item
/// <summary>
/// Handles one goods cell of a pack, showing count, quality, icon, level, effect and chip flag.
/// Clicking it opens the item tips for that cell.
/// </summary>
public class RecommendGifGoodsItem : ASUIItemBase
{
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Quality":
				qualitySprite = widget.GetComponent<UISprite>();
				break;
			case "Num":
				numLabel = widget.GetComponent<UILabel>();
				break;
			case "Icon":
				icon = widget.GetComponent<UIIcon>();
				break;
			case "Level":
				levelLabel = widget.GetComponent<UILabel>();
				break;
			case "Effect":
				effectObj = widget.widgetGo;
				break;
			case "Chip":
				chip = widget.GetComponent<UISprite>();
				break;
		}
	}
	private UISprite qualitySprite;
	private UIIcon icon;
	private UILabel numLabel;
	private UILabel levelLabel;
	private GameObject effectObj;
	private UISprite chip;

	private ItemCell mCell;


	public override void SetContentImpl(object content)
	{
		mCell = content as ItemCell;

		numLabel.text = CommonTools.GetChineseAmount(mCell.count);
		CommonTools.SetQuality(qualitySprite, mCell.data.qualityType);
		icon.IconID = mCell.data.imageId;

		CommonTools.SetGoodsLevel(levelLabel, mCell);
		CommonTools.SetGoodsEffect(effectObj, mCell.data.effectId);
		CommonTools.SetChipFlag(chip, mCell);
	}
	public void OnClickGoods()
	{
		TipsUtils.OpenTips(TipsSource.None, mCell);
	}
}
#endregion
