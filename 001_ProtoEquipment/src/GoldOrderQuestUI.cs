/*
 * Shows the gold-order quest list, a countdown to its next refresh and a gift button. OnStart
 * requests the quest panel, message 1638, with the quest group ID from GoldOrderManager.
 * RefreshQuestPanel takes the response, restarts the countdown, sets the gift state and refills
 * the list. When the countdown fires, the panel is requested again. Before a new timer starts, and
 * when the UI closes, the old timer is unsubscribed and stopped.
 */
using System;
using System.Text;
using Albenor.Commons.Network;
using ProtoGoldOrder;
using UnityEngine;

public class GoldOrderQuestUI : ASteinUIBase
{
    private ContainerWidget mQuestContainer;
    private ButtonWidget mGiftBtn;
    private UILabel mRemainTime;
    private GameObject mPoint;
    /// <summary>
    /// The refresh countdown. At most one is live, because every path that replaces or drops it
    /// first removes the handler and stops it.
    /// </summary>
    private SteinTimer mQuestRefreshTimer;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "QuestContain":
                mQuestContainer = widget as ContainerWidget;
                break;
            case "giftBtn":
                mGiftBtn = widget as ButtonWidget;
                break;
            case "remainTime":
                mRemainTime = (widget as SUILableWidget).lable;
                break;
            case "point":
                mPoint = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        var questItem = SteinGeneralUtils.EnsureComponent<GoldOrderQuestItem>(Module.LoadGameObject("goldOrderQuestItem"));
        mQuestContainer.SetPrefab(questItem);
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // The handler is removed before stopping, so the old timer no longer calls into this
        // closed UI.
        if (mQuestRefreshTimer != null)
        {
            mQuestRefreshTimer.OnSteinTimerEvent -= OnQuestRefreshTimerEvent;
            mQuestRefreshTimer.StopTimer();
            mQuestRefreshTimer = null;
        }
    }

    public override void OnStart(object param = null)
    {
        RequestQuestPanelData();
    }

    private void RequestQuestPanelData()
    {
        C1638_GoldOrderQuestPanelReqMessage data = new C1638_GoldOrderQuestPanelReqMessage();
        data.questGroupId = GoldOrderManager.GetInstance().GetQuestGroupID();

        Notification msg = GameServerHelper.GetInstance().GetMessage(1638);
        msg.SetData<C1638_GoldOrderQuestPanelReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void RefreshQuestPanel(C1638_GoldOrderQuestPanelRespMessage msg)
    {
        // The earlier timer is torn down first, so repeated responses do not stack handlers or
        // update the label twice per tick.
        if (mQuestRefreshTimer != null)
        {
            mQuestRefreshTimer.OnSteinTimerEvent -= OnQuestRefreshTimerEvent;
            mQuestRefreshTimer.StopTimer();
            mQuestRefreshTimer = null;
        }

        mQuestRefreshTimer = SteinTimer.GenerateCountDownTimer();
        mQuestRefreshTimer.OnSteinTimerEvent += OnQuestRefreshTimerEvent;
        // remainTime is in seconds, since GetLimitTime divides the remaining time by 60, 3600 and
        // 86400.
        mQuestRefreshTimer.StartTimer(msg.remainTime,1);

        SetGiftState(msg.giftCanReceive);
        mQuestContainer.container.Clear();
        // Clear followed by SetContents replaces the whole list rather than merging into it.
        mQuestContainer.container.SetContents(msg.items.ToArray());
        mQuestContainer.container.Reposition();
    }

    /// <summary>
    /// Each tick shows the remaining time, held at 0 or more. When the timer fires, the label is
    /// set to zero and the panel is requested again.
    /// </summary>
    private void OnQuestRefreshTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.ON_STEIN_TIMER_TICK:
                int remainTime = (int)mQuestRefreshTimer.LeftTime;
                if (remainTime < 0)
                {
                    remainTime = 0;
                }
                mRemainTime.text = GetLimitTime(remainTime);
                break;
            case SteinTimerEvent.ON_STEIN_TIMER_FIRE:
                mRemainTime.text = GetLimitTime(0);
                RequestQuestPanelData();
                break;
        }
    }

    /// <summary>
    /// Splits seconds into days, hours and minutes, picks the format by the largest nonzero unit
    /// and drops leftover seconds. For example, 93784 gives 1 day, 2 hours and 3 minutes in the
    /// three-value format; 3700 gives 1 hour and 1 minute; 59 gives 0 minutes.
    /// </summary>
    private string GetLimitTime(int time)
    {
        int limitDay = time / (60 * 60 * 24);
        int limitHours = (time - limitDay * (60 * 60 * 24)) / (60 * 60);
        int limitMin = (time - limitDay * (60 * 60 * 24) - limitHours * (60 * 60)) / (60);
        
        if (limitDay > 0)
        {
            return string.Format(ManualLangCommon.GetString(1000814), limitDay, limitHours, limitMin);
        }
        if (limitHours > 0)
        {
            return string.Format(ManualLangCommon.GetString(1000796), limitHours, limitMin);
        }
        return string.Format(ManualLangCommon.GetString(1000797), limitMin);
    }

    /// <summary>
    /// Sends the gift request for the current quest group. It does not disable the button itself;
    /// SetGiftState does that.
    /// </summary>
    public void OnGiftClick()
    {
        C1640_GoldOrderQuestGiftReqMessage data = new C1640_GoldOrderQuestGiftReqMessage();
        data.questGroupId = GoldOrderManager.GetInstance().GetQuestGroupID();

        Notification msg = GameServerHelper.GetInstance().GetMessage(1640);
        msg.SetData<C1640_GoldOrderQuestGiftReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Marks complete the first entry whose condition ID equals condId. Later duplicates are left
    /// alone, and an unknown ID changes nothing.
    /// </summary>
    public void RefreshQuestState(int condId)
    {
        for (int i = 0; i < mQuestContainer.container.Count; i++)
        {
            GoldOrderQuestItem item = mQuestContainer.container.GetItem(i) as GoldOrderQuestItem;
            ProtoGoldOrder.GoldOrderQuestItem questItem = item.GetQuestItem();
            if (questItem.condId.Equals(condId))
            {
                item.QuestComplete();
                break;
            }
        }
    }

    /// <summary>
    /// The point marker, the button's enabled flag and its gray look all follow canGet together.
    /// </summary>
    public void SetGiftState(bool canGet)
    {
        if (canGet)
        {
            mPoint.SetActive(true);
            mGiftBtn.GetComponent<UIButton>().isEnabled = true;
            ColorUtils.GraySprite(mGiftBtn.GetComponent<UISprite>(), false);
        }
        else
        {
            mPoint.SetActive(false);
            mGiftBtn.GetComponent<UIButton>().isEnabled = false;
            ColorUtils.GraySprite(mGiftBtn.GetComponent<UISprite>(), true);
        }
    }
}
