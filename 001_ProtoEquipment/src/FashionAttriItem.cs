/*
 * Shows one attribute row with its name and a "+value" bonus. An extra gain appears only while the
 * fashion window is open and its current fashion is above level 0. Rows alternate their background
 * by id.
 */
using UnityEngine;
using ProtoCommon;

public class FashionAttriItem : ASUIItemBase
{
	private UILabel mName ;
	private UILabel mValue;
	private UILabel mAdd;
	private GameObject mBG;
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Bg":
			mBG = widget.widgetGo;
			break;
		case "Name":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Value":
			mValue = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Add":
			mAdd = widget.widgetGo.GetComponent<UILabel>();
			break;
		default:
			break;
		}
	}
	public override void SetContentImpl(object content)
	{
		AttriTypeValueWithChangedItem attr = content as AttriTypeValueWithChangedItem;
		mName.text = XBActorCommon.PropertyDefine.GetAttName(attr.attriType);
		mValue.text = "+" + attr.attriValue;
		
		FashionUI fui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.UI_FASHION) as FashionUI;
		// If the FashionUI is not open, or its current fashion is at level 0 or below, the
		// extra-gain label is blanked.
		if (fui == null || fui.mCurFashion.level <= 0)
		{
			mAdd.text = string.Empty;
		}
		else
		{
			mAdd.text = attr.attriChanged > 0 ? "+" + attr.attriChanged : string.Empty;
		}
		
		// The background shows only on even ids, so ids 0 and 2 get it and id 1 does not, which
		// stripes the rows.
		mBG.SetActive(this.id % 2 == 0);
	}
}
