/*
 * Lets the player pick which battle groups are used, then sends the choice. OnPostWidgetAssemble
 * gives the container its item template. OnOpenComplete fills it with the groups the role level
 * has reached, subscribes to item events and counts the items that start checked.
 * ContainerItemEvent keeps mCheckCount in step with the check marks. OnClickConfirm sends the
 * checked group ids once enough are chosen, and OnStop removes the handler added at open.
 */
using Albenor.Commons.Network;
using ProtoPartner;
using UnityEngine;

public class FellowGroupSelectUI : ASteinUIBase
{
	private ContainerWidget mContain;
	private UILabel mTitleLabel;
	private int mCheckCount;
	
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
		string widgetName = widget.widgetGo.name;
        switch (widgetName)
		{
			case "Contain":
				mContain = widget as ContainerWidget;
				FellowGroupSelectTemplate item = SteinGeneralUtils.EnsureComponent<FellowGroupSelectTemplate>(this.Module.LoadGameObject("FellowGroupSelectTemplate"));
				mContain.SetPrefab(item);
				break;
			case "Title":
				mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}
	
    public override void OnStart(object param = null)
    {
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
		mContain.container.Clear();
		for (int i=0;i<FellowManager.GetInst().mBattleGroups.Count;i++)
		{
			PartnerGroupItem data = FellowManager.GetInst().GetGroup(FellowManager.GetInst().mBattleGroups[i].groupId);
			// Groups whose required level is above the role level are left out, so they can be
			// neither checked nor sent.
			if (data.level>RoleCharacter.GetInstance().Level)
			{
				continue;
			}
			mContain.container.AddItem(FellowManager.GetInst().mBattleGroups[i]);
		}
		mContain.container.Reposition();
		mContain.container.OnItemEvent += ContainerItemEvent;
		mCheckCount = 0;
		// The starting count comes from the templates, whose check marks SetContentImpl set from
		// each group's select flag.
		for (int i=0;i<mContain.container.Count;i++)
		{
			FellowGroupSelectTemplate template = mContain.container.GetItem(i) as FellowGroupSelectTemplate;
			if (template.mCheck.activeSelf)
			{
				mCheckCount++;
			}
		}
		mTitleLabel.text = string.Format(ManualLangCommon.GetString(73118), FellowManager.GetInst().mBattleGroupMax);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
		mContain.container.OnItemEvent -= ContainerItemEvent;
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
		// Confirm is refused while fewer than mBattleGroupMax groups are checked, and the alert
		// reuses the title's text with the required number.
		if (mCheckCount<FellowManager.GetInst().mBattleGroupMax)
		{
			AlertHelper.Text(string.Format(ManualLangCommon.GetString(73118), FellowManager.GetInst().mBattleGroupMax), 3);
			return;
		}
		string groupStr = string.Empty;
		for (int i=0;i<mContain.container.Count;i++)
		{
			FellowGroupSelectTemplate template = mContain.container.GetItem(i) as FellowGroupSelectTemplate;
			if (!template.mCheck.activeSelf)
			{
				continue;
			}
			// Builds a comma list that ends with a trailing comma, so checked groups 3 and 5 give
			// "3,5,".
			groupStr = groupStr + template.mGroupID + ",";
		}
		C0734_PartnerBattleGroupSelectReqMessage msg = new C0734_PartnerBattleGroupSelectReqMessage();
		msg.groupIds = groupStr;
		Notification notification = GameServerHelper.GetInstance().GetMessage(734);
		notification.SetData<C0734_PartnerBattleGroupSelectReqMessage>(msg);
		GameServerHelper.GetInstance().SendMessage(notification);
		SelfClose();
	}
	
    public void ContainerItemEvent(int eventOp, ASUIItemBase item)
	{
		if (eventOp == 0)
		{
			mCheckCount--;
			if (mCheckCount<0)
			{
				mCheckCount = 0;
			}
		}
		else
		{
			// Event 0 is an uncheck the template has already applied. Any other event is a check
			// request: at the maximum it is refused with an alert; otherwise it is counted and the
			// check mark is shown.
			if (mCheckCount>=FellowManager.GetInst().mBattleGroupMax)
			{
				AlertHelper.Text(string.Format(ManualLangCommon.GetString(73120), FellowManager.GetInst().mBattleGroupMax), 3);
				return;
			}
			mCheckCount++;
			FellowGroupSelectTemplate template = item as FellowGroupSelectTemplate;
			template.mCheck.SetActive(true);
		}
	}
}
