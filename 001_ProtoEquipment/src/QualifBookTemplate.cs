/*
 * Catalogue row for one ImmortalQualifiedItem. It shows the attribute name, the minimum and
 * maximum values as labels, and a bar filled by current over maximum. Widgets are bound by child
 * name before SetContentImpl fills them.
 */
using ProtoImmortal;
using System;
using UnityEngine;

public class QualifBookTemplate : ASUIItemBase
{
	private UILabel mName;

	private UILabel mValue;

	private UILabel mMaxValue;

	private UISlider mAdd;

	private ImmortalQualifiedItem mAttri;

	public QualifBookTemplate()
	{
	}

	public override void OnAdd()
	{
		base.OnAdd();
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "attrName":
				this.mName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "attrValue":
				this.mValue = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "QualiBar":
				this.mAdd = widget.widgetGo.GetComponent<UISlider>();
				break;
			case "maxValue":
				this.mMaxValue = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}

	public override void OnRemove()
	{
		base.OnRemove();
	}

	private void RefreshAttri()
	{
		this.mValue.text = this.mAttri.minValue.ToString();
		this.mMaxValue.text = this.mAttri.maxValue.ToString();
		// The bar fraction is curValue / maxValue in float, so 30 of 120 gives 0.25. A maxValue of
		// 0 makes the float division yield infinity or NaN.
		this.mAdd.value = (float)this.mAttri.curValue * 1f / Convert.ToSingle(this.mAttri.maxValue) * 1f;
	}

	public override void SetContentImpl(object content)
	{
		this.mAttri = content as ImmortalQualifiedItem;
		this.mName.text = XBActorCommon.PropertyDefine.GetAttName(this.mAttri.attrType, false);
		this.RefreshAttri();
	}
}
