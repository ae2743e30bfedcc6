/*
 * Binds one blacklist row: OnPostWidgetAssemble stores the career sprite, name label and both
 * background sprites by widget object name, and SetContentImpl fills them from a FriendBaseItem
 * and resets the row to its unselected look. The public roleID and background sprites let the
 * owning list toggle selection and collect ids.
 */
using UnityEngine;

public class BlackListItemTemplate : ASUIItemBase
{
	public UISprite selectBg;

	public UISprite notSelectBg;

	private UISprite career;

	private UILabel roleName;

	public int roleID;

	private ProtoFriend.FriendBaseItem item = new ProtoFriend.FriendBaseItem();

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Widgets are matched by type first, then by GameObject name; unmatched names are ignored
		// and leave the field unset.
		switch (widget.data.type)
		{
		case SteinUIWidgetType.Sprite:
			SUISpriteWidget sUISpriteWidget = widget as SUISpriteWidget;
			switch (widget.widgetGo.name)
			{
			case "Career":
				this.career = sUISpriteWidget.sprite;
				break;
			case "selectBg":
				this.selectBg = sUISpriteWidget.sprite;
				break;
			case "notSelectBg":
				this.notSelectBg = sUISpriteWidget.sprite;
				break;
			}
			break;
		case SteinUIWidgetType.Label:
		{
			SUILableWidget sUILableWidget = widget as SUILableWidget;
			string name = widget.widgetGo.name;
			if (name != null)
			{
				if (name == "Name")
				{
					this.roleName = sUILableWidget.lable;
				}
			}
			break;
		}
		}
	}

	public override void SetContentImpl(object content)
	{
		// Null content only logs and returns, so the row keeps whatever it showed before.
		if (content == null)
		{
			Debug.Log("item data is null");
			return;
		}
		this._itemData = content;
		this.item = (content as ProtoFriend.FriendBaseItem);
		this.roleID = this.item.id;
		this.roleName.text = this.item.name;
		CommonTools.SetCareerIcon(this.career, this.item.career);
		NGUITools.SetActive(this.selectBg.gameObject, false);
		NGUITools.SetActive(this.notSelectBg.gameObject, true);
	}
}
