/*
 * A list cell that shows one talent entry. OnPostWidgetAssemble caches the icon, name and
 * description children by name, and SetContentImpl copies the GeniusItem's icon id, name and
 * detail into them.
 */
using ProtoGenius;

public class TransitTalentItem : ASUIItemBase
{
	private ProtoGenius.GeniusItem item;

	private UIIcon mIcon;

	private UILabel mName;

	private UILabel mDesc;

	public override void SetContentImpl(object content)
	{
		// There is no null check here, so content must be a GeniusItem.
		item = (content as ProtoGenius.GeniusItem);
		mIcon.IconID = item.iconId;
		mName.text = item.geniusName;
		mDesc.text = item.detail;
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name;
		switch (name = widget.widgetGo.name)
		{
		case "Icon":
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "Des":
			mDesc = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Name":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}
}
