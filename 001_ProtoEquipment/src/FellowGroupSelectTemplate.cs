/*
 * Represents one selectable battle group. SetContentImpl records the group id, looks up the group
 * name and shows the check mark when the data's select flag is set; the name colour also follows
 * that flag.
 */
using UnityEngine;
using ProtoPartner;


public class FellowGroupSelectTemplate : ASUIItemBase
{
	public GameObject mCheck;
	private UIButton mClick;
	private UILabel mNameLabel;
	public int mGroupID;
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string widgetName = widget.widgetGo.name;
        switch (widgetName)
		{
			case "Click":
				mClick = widget.widgetGo.GetComponent<UIButton>();
				break;
			case "Check":
				mCheck = widget.widgetGo;
				break;
			case "Name":
				mNameLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}
	
    public override void SetContentImpl(object content)
	{
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
		PartnerBattleGroupItem data = content as PartnerBattleGroupItem;
		mGroupID = data.groupId;
		PartnerGroupItem group = FellowManager.GetInst().GetGroup(mGroupID);
		bool canSelect = data.select;
		mNameLabel.text = (canSelect? "[106500]":CommonTools.General_Black) + group.groupName;
		mCheck.SetActive(canSelect);
	}
	
	/// <summary>
	/// A checked item unchecks itself and raises event 0. An unchecked item only raises event 1,
	/// and the owning list decides whether to turn its check on.
	/// </summary>
	public void OnClickSelect()
	{
		if (mCheck.activeSelf)
		{
			mCheck.SetActive(false);
			InvokeItemEvent(0);
		}
		else
		{
			InvokeItemEvent(1);
		}
	}
}
