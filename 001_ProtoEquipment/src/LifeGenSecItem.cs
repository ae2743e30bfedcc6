/*
 * List entry naming one craftable item. Each fill clears its toggle, and a click passes the item's
 * data to the life skill module as operation 15, which shows the product details in the making
 * panel.
 */
using ProtoLife;

public class LifeGenSecItem : ASUIItemBase
{
	private UILabel mNameLabel;
	public UIToggle mBtn;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Label":
				mNameLabel = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "btn":
				mBtn = widget.widgetGo.GetComponent<UIToggle>();
				break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null) {
			return;
		}
		LifeMakeDataItem item = content as LifeMakeDataItem;
		mNameLabel.text = item.makeName;
		mBtn.value = false;
	}

	public void OnClickSelect()
	{
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, 15, GetData());
	}
}
