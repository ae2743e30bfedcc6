/*
 * One row of the recommended-friends list. It caches widget references by child name, fills name,
 * level, battle score and head from a FriendAddPanelItem, and switches between the add button and
 * the check mark by the item's type. OnApplyClick sends friend-add request 1203 for the role shown
 * in the row.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using ProtoFriend;
using ProtoQuest;
using ProtoCommon;
using ProtoGoodsCommon;
using Albenor.Commons.Network;
public class FriendRecommendTemplate : ASUIItemBase {

	public UISprite notSelectBg;
	
	public UISprite SelectBg;
	
	private UIIcon mHeadIcon;
	
	private UILabel roleName;
	
	private UILabel roleLevel;
	
	private UILabel mFight;
	
	private  UISprite career;
	
	private UISprite mCheck;
	
	private UIButton mAdd;
	
	private static Dictionary<string , int> ama;
	
	/// <summary>
	/// Starts as an empty item and is replaced on every SetContentImpl call; OnApplyClick reads
	/// whichever item was last assigned.
	/// </summary>
	private FriendAddPanelItem item = new FriendAddPanelItem();

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
		case "Career":
			career = (widget as SUISpriteWidget).sprite;
			break;
		case "UnSelect":
			notSelectBg = (widget as SUISpriteWidget).sprite;
			break;
		case "Select":
			SelectBg = (widget as SUISpriteWidget).sprite;
			break;
		case "Icon":
			mHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "Check":
			mCheck = (widget as SUISpriteWidget).sprite;
			break;
		case "Level":
			roleLevel = (widget as SUILableWidget).lable;
			break;
		case "Name":
			roleName = (widget as SUILableWidget).lable;
			break;
		case "FIGHT":
			mFight = (widget as SUILableWidget).lable;
			break;
		case "Add":
			mAdd = (widget as SUIButtonWidget).button;
			break;
		default:
			break;
		}
	}
	
	public override void SetContentImpl (object content)
	{
		if (content == null)
		{
			Debug.Log("item data is null");
			return;
		}
		// The raw content is kept in the base-class field before casting, so it stays stored even
		// if the cast yields null.
		_itemData = content;
		item = content as FriendAddPanelItem;
		// The head is set only for a career of 0 or more, so otherwise the previous icon stays.
		if (item.baseItem.career >= 0)
		{
			CommonTools.SetCareerHead(mHeadIcon, item.baseItem.career, item.baseItem.headIcon);
		}
		roleName.text = item.baseItem.name;
		roleLevel.text = item.baseItem.level.ToString();
		mFight.text = item.baseItem.battleScore.ToString();
		setBtn(item.type);
	}
	
	/// <summary>
	/// State 0 shows the add button, 1 hides both, and 2 shows only the check. Any other value
	/// leaves both as they were.
	/// </summary>
	public void setBtn(int state)
	{
		switch(state)
		{
		case 0:
			NGUITools.SetActive(mAdd.gameObject, true);
			NGUITools.SetActive(mCheck.gameObject, false);
			break;
		case 1:
			NGUITools.SetActive(mAdd.gameObject, false);
			NGUITools.SetActive(mCheck.gameObject, false);
			break;
		case 2:
			NGUITools.SetActive(mAdd.gameObject, false);
			NGUITools.SetActive(mCheck.gameObject, true);
			break;
		}
	}

	public void OnApplyClick()
	{
		C1203_FriendAddReqMessage fan = new C1203_FriendAddReqMessage();
		Notification notify = GameServerHelper.GetInstance().GetMessage(1203);
		// roleIds is a string field, and only this row's single id is sent, converted to text.
		fan.roleIds = item.baseItem.id.ToString();
		notify.SetData(fan);
		GameServerHelper.GetInstance().SendMessage(notify);
	}
}
