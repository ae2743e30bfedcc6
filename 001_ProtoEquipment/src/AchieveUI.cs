/*
 * A screen listing achievement reward entries from a C1016 response message, one AchieveItem row
 * per entry in msg.items. OnStart keeps the message and fills the description and rows through
 * UpdatePanel. UpdateRewardState later updates or removes a single row by key and keeps msg.items
 * in step with the container. It relies on row index i in the container matching index i in
 * msg.items, which holds because the rows are always set from msg.items in order.
 */
using UnityEngine;
using ProtoReward;

public class AchieveUI : ASteinUIBase
{
    ContainerWidget table;
    UILabel mDes;
    C1016_RewardAchievePanelRespMessage msg;


    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer { get { return "Main"; } }

    public override void OnStart(object param = null)
    {
        // Any param that is not a C1016 response leaves msg null, and UpdatePanel then
        // dereferences it.
        msg = param as ProtoReward.C1016_RewardAchievePanelRespMessage;
        UpdatePanel();
    }

    public override void OnStop(object param = null)
    {

    }

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 44, 0 };
        }
    }



    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The "AchieveItem" object is given an AchieveItem component and used as the row template
        // for the table.
        AchieveItem item = SteinGeneralUtils.EnsureComponent<AchieveItem>(Module.LoadGameObject("AchieveItem"));
        table.SetPrefab(item);
        table.container.Reposition();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        table.container.Reposition();
        // The description label is put back at its local origin once the open animation completes.
        mDes.transform.localPosition = Vector3.zero;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // Rows are cleared on close so the next open rebuilds them from the new message.
        table.container.Clear();
    }

    public void UpdatePanel()
    {
        mDes.text = msg.details;
        table.SetContents(msg.items.ToArray());
        table.container.Reposition();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "AchieveTable":
                table = widget as ContainerWidget;
                break;
            case "Desc":
                mDes = widget.widgetGo.GetComponent<UILabel>();
                break;
        }

    }

    /// <summary>
    /// A null panelData removes the matching entry from msg.items and rebuilds every row. Non-null
    /// data refreshes that row in place and replaces the entry at the same index in msg.items.
    /// </summary>
    public void UpdateRewardState(string key, ProtoReward.RewardAchievePanelItem panelData)
    {
        int index = -1;
        for (int i = 0; i < table.container.Count; i++)
        {
            AchieveItem item = table.container.GetItem(i) as AchieveItem;
            if (item == null)
            {
                continue;
            }

            // The row's own data, not msg.items, is used to match the key.
            ProtoReward.RewardAchievePanelItem panelItem = item.GetData() as ProtoReward.RewardAchievePanelItem;

            if (panelItem.item.key == key)
            {
                if (panelData == null)
                {
                    index = i;
                }
                else
                {
                    item.UpdateRewardState(key, panelData);
                    msg.items[i] = panelData;
                }
                // Only the first row with the key is handled.
                break;
            }
        }
        // Both "no match" and "updated in place" leave index at -1 and end here.
        if (index == -1)
        {
            return;
        }

        msg.items.RemoveAt(index);
        table.SetContents(msg.items.ToArray());
    }
}
