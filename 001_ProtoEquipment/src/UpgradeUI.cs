/*
 * Shows the level reward panel from a C1013 response: title, details and a scrollable table of
 * UpgradeItem rows. OnStart stores the response's suffix in AwardDataManager before filling the
 * table, because rows read it when they display. UpdatePanel scrolls to the first claimable row,
 * and ShowGuide attaches the upgrade guide to the first or second row. UpdateRewardState marks one
 * row claimed by key and checks the guide again.
 */
using System;
using UnityEngine;
using Albenor;
using Albenor.Commons;
using ProtoReward;

public class UpgradeUI: ASteinUIBase
{
	public UILabel name;
    public UILabel Time;
	UILabel Des;
	WrapContainerWidget table;

    ProtoReward.C1013_RewardLevelPanelRespMessage msg;

	public override string DefaultLayer { get { return "main"; } }
	public override string Displayer { get { return "Main"; } }

    public override void OnStart(System.Object param = null)
    {
        // The message is used without a null check, so OnStart needs a
        // C1013_RewardLevelPanelRespMessage.
        msg = param as ProtoReward.C1013_RewardLevelPanelRespMessage;
        AwardDataManager.GetInstance().mSuffix = msg.suffix;
        UpdatePanel();
    }
    public override void OnStop(System.Object param = null)
    {

    }

    public override int[] BackBgUI { get { return new int[] { 44, 0 }; } }

	public override void OnOpenBegin ()
	{
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI(); 
		// Needs the "UpgradeTable" widget from OnPostWidgetAssemble to be in place first.
		UpgradeItem item = SteinGeneralUtils.EnsureComponent<UpgradeItem>(Module.LoadGameObject("UpgradeItem"));		
		table.SetPrefab(item);
		table.container.Reposition();
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete();
        table.container.Reposition();
        ShowGuide();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		table.container.Clear();
	}

    private void ShowGuide(){
        // In the first-award step with no rows, the guide is removed rather than attached to
        // nothing. The last-award step targets row 1, and is removed likewise without one.
        if (PlayerGuideManager.GetInstance().GuideIsOpen((int)GuideIndex.UPGRADE, (int)GuideStep.UPGRADE_FIRST_AWARD))
        {
            if (table.container.Count <= 0)
            {
                PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex((int)GuideIndex.UPGRADE);
                return;
            }
            UpgradeItem first = table.container.GetItem(0) as UpgradeItem;
	        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(first.AwardButton.gameObject, first.GuideOnClick, (int)GuideIndex.UPGRADE, (int)GuideStep.UPGRADE_FIRST_AWARD);
		}
        else if (PlayerGuideManager.GetInstance().GuideIsOpen((int)GuideIndex.UPGRADE, (int)GuideStep.UPGRADE_LAST_AWARD))
        {
            if (table.container.Count <= 1)
            {
                PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex((int)GuideIndex.UPGRADE);
                return;
            }
            UpgradeItem second = table.container.GetItem(1) as UpgradeItem;
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(second.AwardButton.gameObject, second.GuideOnClick, (int)GuideIndex.UPGRADE, (int)GuideStep.UPGRADE_LAST_AWARD);
        }
    }
	public void UpdatePanel()
	{
		name.text = msg.title;
		Des.text = ManualLangCommon.GetString(44710) + msg.details;

        // The time label is set to two spaces rather than a date.
        Time.text = "  ";

		table.SetContents(msg.items.ToArray());
		table.container.Reposition();
		// Scrolls in proportion to the first claimable row's position. With 10 rows and the first
		// PickUp at index 4, the drag amount is 0.4. Nothing scrolls if no row can be picked up.
		for (int i = 0; i < msg.items.Count; i++)
		{
			if (msg.items[i].buttonType == (int)EAwardTaskState.PickUp)
			{
				// Assumes the table's parent carries the UIScrollView.
				table.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, (float)i / msg.items.Count, false);
				break;
			}
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;

		switch (name)
		{
		case "Time":
			Time = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Des":
			Des = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Tittle":
			this.name = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "UpgradeTable":
			table = widget as WrapContainerWidget;
			break;
		}
	}

    public void UpdateRewardState(String key)
    {
        // Finds the row whose data key matches. The search ends early, without the guide check, if
        // a slot holds no UpgradeItem.
        for (int i = 0; i < table.container.Count; i++)
        {
            UpgradeItem item = table.container.GetItem(i) as UpgradeItem;
            if (item == null)
            {
                return;
            }
            RewardPanelItem reward = item.GetData() as RewardPanelItem;
            if (reward != null && reward.key == key)
            {
                item.UpdateRewardState(key);
                break;
            }
        }
        // Runs after the row update so the guide step is judged against the new state.
        ShowGuide();
    }
}
