/*
 * Lets the player pick fellows to send on a partnership task and previews the reward bonus.
 * OnStart receives the task. OnOpenComplete sets the seat cap, lists active fellows with
 * recommended and same-tribe ones first, and starts listening to item toggles. Each toggle adds or
 * removes a partner id in mIDs and recomputes the summed bonus, capped at 100. Confirm passes the
 * ids and the percent to the fellow module and closes the panel.
 */
using System.Collections.Generic;

public class FellowTravelSelectUI : ASteinUIBase
{
    private ContainerWidget mContain;

    private UILabel mNumLabel;

    private UILabel mPercentLabel;

    private ProtoPartnership.PartnershipTaskItem mTask;

    /// <summary>
    /// Partner ids chosen so far, in selection order. It is created on open and emptied and
    /// released in OnStop.
    /// </summary>
    private List<int> mIDs;

    private int mPercent;

    /// <summary>
    /// Seat cap: 3 when the task's selfPrestigeLevel has reached openPrestigeLevel, otherwise 2.
    /// Example: self 4, open 5 gives 2.
    /// </summary>
    private int mMax;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                FellowTravelTemplate fellowTravelTemplate = base.Module.LoadGameObject("TravelTemplate").EnsureComponent<FellowTravelTemplate>();
                mContain.SetPrefab(fellowTravelTemplate);
                break;
            case "Num":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Percent":
                mPercentLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        mTask = param as ProtoPartnership.PartnershipTaskItem;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mMax = ((mTask.selfPrestigeLevel >= mTask.openPrestigeLevel) ? 3 : 2);
        mNumLabel.text = "0/" + mMax;
        mPercentLabel.text = "0%";
        mIDs = new List<int>();
        List<ProtoPartner.PartnerBaseItem> orderActiveFellowList = FellowManager.GetInst().GetOrderActiveFellowList();
        if (orderActiveFellowList == null || orderActiveFellowList.Count <= 0)
        {
            mContain.container.Clear();
            return;
        }
        // Recommended fellows sort first, then those of the task's tribe. List.Sort is not stable,
        // so fellows that tie on both keys may not keep the manager's order.
        orderActiveFellowList.Sort(compareFellow);
        mContain.SetContents(orderActiveFellowList.ToArray());
        mContain.container.Reposition();
        UIScrollView component = mContain.container.transform.parent.GetComponent<UIScrollView>();
        component.SetDragAmount(0f, 0f);
        // Subscribed only after the early return above, so with no active fellows no toggles are
        // handled.
        mContain.container.OnItemEvent += ContainerItemEvent;
        for (int i = 0; i < mContain.container.Count; i++)
        {
            FellowTravelTemplate fellowTravelTemplate = mContain.container.GetItem(i) as FellowTravelTemplate;
            // Each row is flagged as recommended and as same-tribe using the same tests the sort
            // used.
            fellowTravelTemplate.RefreshRecommendAndTribe(IsRecommend(fellowTravelTemplate.mFellow.partnerId), mTask.tribeId == fellowTravelTemplate.mFellow.tribeId);
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
        mContain.container.OnItemEvent -= ContainerItemEvent;
        mIDs.Clear();
        mIDs = null;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickConfirm()
    {
        // Sends the selected ids and then the percent to the fellow module before closing.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.TRAVEL_SELECT_FELLOW, mIDs);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.TRAVEL_AWARD_PERCENT_REFRESH, mPercent);
        SelfClose();
    }

    /// <summary>
    /// Event 0 removes the fellow's id; any other event adds it unless the cap is reached. The
    /// bonus is then summed from scratch over all selected ids.
    /// </summary>
    public void ContainerItemEvent(int eventOp, ASUIItemBase item)
    {
        FellowTravelTemplate fellowTravelTemplate = item as FellowTravelTemplate;
        ProtoPartner.PartnerBaseItem mFellow = fellowTravelTemplate.mFellow;
        if (eventOp == 0)
        {
            for (int i = 0; i < mIDs.Count; i++)
            {
                if (mIDs[i] == mFellow.partnerId)
                {
                    mIDs.RemoveAt(i);
                    break;
                }
            }
        }
        else
        {
            // At the cap, the add is refused with an alert and the row's focus is hidden. The
            // method returns before the totals are recomputed.
            if (mIDs.Count >= mMax)
            {
                AlertHelper.Text(string.Format(ManualLangCommon.GetString(73067), mMax));
                fellowTravelTemplate.mFocus.SetActive(false);
                return;
            }
            mIDs.Add(mFellow.partnerId);
        }
        mPercent = 0;
        for (int j = 0; j < mIDs.Count; j++)
        {
            mPercent += FellowManager.GetInst().GetTravelAwardAddPercent(mIDs[j], mTask.tribeId, mTask.score, mTask.recommend);
        }
        // The total is clamped so the label never exceeds 100. Example: 40 + 35 + 30 = 105 shows
        // 100%.
        mPercent = System.Math.Min(mPercent, 100);
        mPercentLabel.text = mPercent + "%";
        mNumLabel.text = mIDs.Count + "/" + mMax;
    }

    private int compareFellow(ProtoPartner.PartnerBaseItem pItem, ProtoPartner.PartnerBaseItem pItem1)
    {
        if (IsRecommend(pItem.partnerId) && !IsRecommend(pItem1.partnerId))
        {
            return -1;
        }
        if (IsRecommend(pItem1.partnerId) && !IsRecommend(pItem.partnerId))
        {
            return 1;
        }
        if (pItem.tribeId == mTask.tribeId && pItem1.tribeId != mTask.tribeId)
        {
            return -1;
        }
        if (pItem1.tribeId == mTask.tribeId && pItem.tribeId != mTask.tribeId)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Linear scan of the task's recommend list for the given partner id.
    /// </summary>
    private bool IsRecommend(int id)
    {
        for (int i = 0; i < mTask.recommend.Count; i++)
        {
            if (id == mTask.recommend[i])
            {
                return true;
            }
        }
        return false;
    }
}
