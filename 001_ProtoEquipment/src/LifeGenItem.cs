/*
 * List entry for one gathering category: it shows the category's icon, name and mine level from a
 * LifeMineDataLeftItem. On click it hands that data to the life skill module as operation 10,
 * which opens or refreshes the gathering panel.
 */
using ProtoLife;

public class LifeGenItem : ASUIItemBase
{
	private UILabel mNameLabel;
	private UILabel mLevelLabel;
	private UISprite mIcon;
	public UIToggle mBtn;

	public LifeMineDataLeftItem mData;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "name":
				mNameLabel = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "level":
				mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "icon":
				mIcon = widget.widgetGo.GetComponent<UISprite>();
				break;

			case "btn":
				mBtn = widget.widgetGo.GetComponent<UIToggle>();
				break;
		}
	}

	public override void SetContentImpl(object content)
	{
		// A null content keeps the previous mData and just redraws it.
		if(content != null) {
			mData = content as LifeMineDataLeftItem;
		}
		mIcon.spriteName = LifeSkillManager.GetInst().GetIcon(mData.mineType);
		mNameLabel.text = mData.mineName;
		mLevelLabel.text = string.Format(ManualLangCommon.GetString(50001), mData.levelItem.mineLevel);

	}

	public void OnClickSelect()
	{
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, 10, mData);
	}
}
