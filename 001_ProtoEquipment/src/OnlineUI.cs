/*
 * Shows the online-time reward panel from a C1014 response. OnStart resets the claim counters and
 * calls UpdatePanel, which splits the reward items between two tables built from the same
 * OnlineItem prefab and works out whether anything can be claimed. The award button claims the key
 * found there. UpdateRewardState, called with a claimed key, marks the matching item in either
 * table and recomputes whether the button may still claim. isAward, isAwardCount, aWardedCount and
 * key are the state these methods share.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoReward;
public class OnlineUI : ASteinUIBase
{
    private UILabel Des;
    private UILabel DesTo;
    private UILabel StateDes;
    private UIButton AwardButton;
    private UISprite Sprite;
    private ContainerWidget table;
    private ContainerWidget table1;
    //  是否可领
    private int isAward = 1;
    /// <summary>
    /// Claimable items seen by UpdatePanel. It increments only while isAward is not 2, so one call
    /// leaves it at most 1.
    /// </summary>
    private int isAwardCount = 0;
    private int aWardedCount = 0;
    /// <summary>
    /// Key of the first claimable item found, sent by OnClickAward.
    /// </summary>
    private string key = string.Empty;
    private C1014_RewardOnlinePanelRespMessage msg;
    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override void OnStart(object param = null)
    {

        msg = param as C1014_RewardOnlinePanelRespMessage;
        
        // The counters are reset before UpdatePanel because its detection relies on isAward not
        // already being 2.
        isAward = 1;
        isAwardCount = 0;
        aWardedCount = 0;

        UpdatePanel();
    }

    public override void OnStop(object param = null)
    {
    }

    public override int[] BackBgUI
    {
        get { return new int[] { 44, 0 }; }
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // Each table gets its own OnlineItem template loaded from the same prefab.
        OnlineItem item = SteinGeneralUtils.EnsureComponent<OnlineItem>(Module.LoadGameObject("OnlineItem"));
        table.SetPrefab(item);
        table.container.Reposition();

        OnlineItem secondItem = SteinGeneralUtils.EnsureComponent<OnlineItem>(Module.LoadGameObject("OnlineItem"));
        table1.SetPrefab(secondItem);
        table1.container.Reposition();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Both tables are emptied on close, so a reopen starts without old items.
        table.container.Clear();
        table1.container.Clear();
    }

    public void UpdatePanel()
    {
        // The bracketed hex codes are NGUI color tags, so the title and the details show in
        // different colors.
        Des.text = "[ff8b45]" + msg.title + "[d69c82]" + msg.details;
        DesTo.text = string.Format(ManualLangCommon.GetString(44714), msg.onlineTime.ToString());

        List<RewardPanelItem> rewardItem1 = new List<RewardPanelItem>();
        List<RewardPanelItem> rewardItem2 = new List<RewardPanelItem>();
        // The first three items go to table and the rest go to table1. With fewer than three
        // items, all of them go to table.
        int cutPoint = msg.items.Count;
        if (msg.items.Count >= 3)
        {
            cutPoint = 3;
        }
        
        for (int i = 0; i < cutPoint; i++)
        {
            rewardItem1.Add(msg.items[i]);
            // Worked example with buttonTypes [1,0,2,2,1]. Index 1 sets isAward to 0. Index 2 sets
            // it to 2, sets isAwardCount to 1 and stores its key. Index 3 is skipped because
            // isAward is already 2. So a 2 outranks any 0, and only the first claimable key is
            // kept.
            if (msg.items[i].buttonType == 2 && isAward != 2)
            {
                isAward = 2;
                isAwardCount++;
                key = msg.items[i].key;
            }
            else if (msg.items[i].buttonType == 0 && isAward != 2)
            {
                isAward = 0;
            }
        }
        if (msg.items.Count >= 3)
        {
            // Same rule as the first loop, so the scan order across both tables decides which key
            // is kept.
            for (int i = 3; i < msg.items.Count; i++)
            {
                rewardItem2.Add(msg.items[i]);
                if (msg.items[i].buttonType == 2 && isAward != 2)
                {
                    isAward = 2;
                    isAwardCount++;
                    key = msg.items[i].key;
                }
                else if (msg.items[i].buttonType == 0 && isAward != 2)
                {
                    isAward = 0;
                }
            }
        }
        
        table.SetContents(rewardItem1.ToArray());
        table.container.Reposition();
        
        // With fewer than four items this is an empty array, which leaves table1 empty.
        table1.SetContents(rewardItem2.ToArray());
        table1.container.Reposition();

    }

    private void OnClickAward(GameObject obj)
    {
        // When isAward is 1 or 2, the claim is sent with the stored key.
        if (isAward == 0)
        {
            AlertHelper.Text( ManualLangCommon.GetString( 44713 ), 3.0f );
            return;
        }
        AwardDataManager.GetInstance().Award(5, key);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by type first, so AwardButton is bound only if its widget is
        // assembled as a LABEL type.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.LABEL:
                switch (widget.widgetGo.name)
                {
                    case "Des":
                        Des = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "DesTo":
                        DesTo = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "AwardButton":
                        AwardButton = widget.widgetGo.GetComponent<UIButton>();
                        UIEventListener.Get(AwardButton.gameObject).onClick = OnClickAward;
                        break;
                    case "StateDes":
                        StateDes = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Sprite":
                        Sprite = widget.widgetGo.GetComponent<UISprite>();
                        break;
                }
                break;
            case SteinUIWidgetType.CONTAINER_WIDGET:
                switch (widget.widgetGo.name)
                {
                    case "OnlineTable":
                        table = widget as ContainerWidget;
                        break;
                    case "OnlineTable1":
                        table1 = widget as ContainerWidget;
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// The key parameter shadows the field of the same name.
    /// </summary>
    public void UpdateRewardState(string key)
    {
        // Each table is searched for the first item whose data key matches. A match marks that
        // item claimed, counts it and ends that table's search. A null item returns from the whole
        // method, skipping the other table and the recompute below.
        for (int i = 0; i < table.container.Count; i++)
        {
            OnlineItem item = table.container.GetItem(i) as OnlineItem;

            if (item == null)
            {
                return;
            }

            RewardPanelItem data = item.GetData() as RewardPanelItem;
            if (data != null && data.key == key)
            {
                item.UpdateRewardState(key);
                ++aWardedCount;
                break;
            }
        }
        for (int i = 0; i < table1.container.Count; i++)
        {
            OnlineItem item = table1.container.GetItem(i) as OnlineItem;

            if (item == null)
            {
                return;
            }

            RewardPanelItem data = item.GetData() as RewardPanelItem;
            if (data != null && data.key == key)
            {
                item.UpdateRewardState(key);
                ++aWardedCount;
                break;
            }
        }

        // Example with isAwardCount 1: one claim makes aWardedCount 1, so isAward becomes 0 and
        // the button then shows the message instead of claiming. At 7 claims isAward goes back to
        // 1.
        if (aWardedCount == 7)
        {
            isAward = 1;
        }
        else if (isAwardCount <= aWardedCount)
        {
            isAward = 0;
        }
    }
}
