/*
 * Shows one arena role in a list cell. Widget assembly keeps the icon, name label and career
 * sprite, matching each by its child object's name. SetContentImpl later fills those widgets from
 * an ArenaRoleItem.
 */
using UnityEngine;
using ProtoBuf;
using ProtoArena;

public class BattleEnterItem : ASUIItemBase
{
	private UIIcon mHead;
	private UILabel mNameLabel;
	private UISprite mCareer;


	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		var name = widget.widgetGo.name;
		switch (name)
		{
		case "Icon":
			mHead = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "NAME":
			mNameLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "CAREER":
			mCareer = widget.widgetGo.GetComponent<UISprite>();
			break;
		}
	}

	public override void OnAdd ()
	{
		base.OnAdd ();
	}

	public override void OnRemove ()
	{
		base.OnRemove ();
	}

	public void OnDestroy ()
	{
	}


	public override void SetContentImpl (object content)
	{
		// Null content leaves the cell as it was. Otherwise the cast assumes an ArenaRoleItem and
		// that all three widgets were assembled.
		if (content == null)
			return;
		ArenaRoleItem tItem = content as ArenaRoleItem;
		mNameLabel.text = tItem.roleName;
		CommonTools.SetCareerIcon (mCareer,tItem.career);
		CommonTools.SetCareerHead (mHead, tItem.career,tItem.headIcon);
		mHead.mMakePerfect = true;
	}
}
