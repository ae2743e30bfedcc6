/*
 * One quest row in a gold order list, showing progress, completion count and experience from a
 * quest item, with a go button or a complete button chosen by reward state. OnGoClick sends
 * request 1021 for the quest's target and closes the gold order main screen. OnCompleteClick sends
 * claim request 1639, and QuestComplete updates the stored quest item in place and redraws the
 * labels without new data.
 */
using ProtoGoldOrder;
using ProtoProceed;
using Albenor.Commons.Network;
using UnityEngine;

public class GoldOrderQuestItem : ASUIItemBase
{
	private UILabel mExp;

	private UILabel mCondition;

	private UILabel mDesc;

	private UILabel mAccomplish;

	private ButtonWidget mGoBtn;

	private ButtonWidget mCompleteBtn;

	private GameObject mFinish;

	private ProtoGoldOrder.GoldOrderQuestItem mQuestItem;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "condition":
			mCondition = (widget as SUILableWidget).lable;
			break;
		case "desc":
			mDesc = (widget as SUILableWidget).lable;
			break;
		case "accomplish":
			mAccomplish = (widget as SUILableWidget).lable;
			break;
		case "goBtn":
			mGoBtn = (widget as ButtonWidget);
			break;
		case "completeBtn":
			mCompleteBtn = (widget as ButtonWidget);
			break;
		case "finish":
			mFinish = widget.widgetGo;
			break;
		case "exp":
			mExp = (widget as SUILableWidget).lable;
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		mQuestItem = (content as ProtoGoldOrder.GoldOrderQuestItem);
		mCondition.text = string.Format(ManualLangCommon.GetString(1002526, false), mQuestItem.name, mQuestItem.curValue, mQuestItem.goalValue);
		mDesc.text = mQuestItem.desc;
		mAccomplish.text = string.Format(ManualLangCommon.GetString(1002527, false), mQuestItem.curCount, mQuestItem.maxCount);
		mExp.text = CommonTools.GetChineseAmount(mQuestItem.exp);
		// rewardState 0 shows the go button only for a positive goId, 1 shows the complete button,
		// and any other value shows the finished mark.
		switch (mQuestItem.rewardState)
		{
		case 0:
			mFinish.SetActive(false);
			mGoBtn.widgetGo.SetActive(mQuestItem.goId > 0);
			mCompleteBtn.widgetGo.SetActive(false);
			break;
		case 1:
			mFinish.SetActive(false);
			mGoBtn.widgetGo.SetActive(false);
			mCompleteBtn.widgetGo.SetActive(true);
			break;
		default:
			mFinish.SetActive(true);
			mGoBtn.widgetGo.SetActive(false);
			mCompleteBtn.widgetGo.SetActive(false);
			break;
		}
	}

	public void OnGoClick()
	{
		C1021_ProceedGoReqMessage c1021_ProceedGoReqMessage = new C1021_ProceedGoReqMessage();
		Notification message = GameServerHelper.GetInstance().GetMessage(1021);
		c1021_ProceedGoReqMessage.goId = mQuestItem.goId;
		message.SetData(c1021_ProceedGoReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
		// The gold order main screen closes right after the go request is sent.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_MAIN, null);
	}

	public void OnCompleteClick()
	{
		C1639_GoldOrderQuestReqMessage c1639_GoldOrderQuestReqMessage = new C1639_GoldOrderQuestReqMessage();
		// The claim names the manager's current quest group and this quest's condition ID.
		c1639_GoldOrderQuestReqMessage.questGroupId = GoldOrderManager.GetInstance().GetQuestGroupID();
		c1639_GoldOrderQuestReqMessage.condId = mQuestItem.condId;
		Notification message = GameServerHelper.GetInstance().GetMessage(1639);
		message.SetData(c1639_GoldOrderQuestReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public ProtoGoldOrder.GoldOrderQuestItem GetQuestItem()
	{
		return mQuestItem;
	}

	public void QuestComplete()
	{
		mCompleteBtn.widgetGo.SetActive(false);
		ProtoGoldOrder.GoldOrderQuestItem goldOrderQuestItem = mQuestItem;
		// The count rises by one; below the maximum the progress resets to 0, so 1 of 3 becomes 2
		// of 3 with progress 0, while reaching 3 of 3 shows the finished mark and leaves the go
		// button as it was.
		int curCount = goldOrderQuestItem.curCount + 1;
		goldOrderQuestItem.curCount = curCount;
		if (mQuestItem.curCount < mQuestItem.maxCount)
		{
			mGoBtn.widgetGo.SetActive(mQuestItem.goId > 0);
			mQuestItem.curValue = 0;
		}
		else
		{
			mFinish.SetActive(true);
		}

		mCondition.text = string.Format(ManualLangCommon.GetString(1002526, false), mQuestItem.name, mQuestItem.curValue, mQuestItem.goalValue);
		mAccomplish.text = string.Format(ManualLangCommon.GetString(1002527, false), mQuestItem.curCount, mQuestItem.maxCount);
	}
}
