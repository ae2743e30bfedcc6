/*
 * Qualification row with the same layout as QualifBookTemplate. Its value label shows
 * "current/max" wrapped in two NGUI color tags, and its bar is filled by current over maximum.
 * Labels and the slider are bound by child name before SetContentImpl fills them.
 */
using ProtoImmortal;
using System;
using UnityEngine;

public class QualifTemplate : ASUIItemBase
{
	private UILabel mName;

	private UILabel mValue;

	private UILabel mMaxValue;

	private UISlider mAdd;

	private ImmortalQualifiedItem mAttri;

	public QualifTemplate()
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
		// For example, 30 and 120 render as [3b9236]30[524e66]/120, with one tag before the
		// current value and another before the slash and max.
		this.mValue.text = string.Concat(new object[] { "[3b9236]", this.mAttri.curValue, "[524e66]/", this.mAttri.maxValue });
		// Float division, so 30 of 120 gives 0.25. A maxValue of 0 yields infinity or NaN.
		this.mAdd.value = (float)this.mAttri.curValue * 1f / Convert.ToSingle(this.mAttri.maxValue) * 1f;
	}

	public override void SetContentImpl(object content)
	{
		this.mAttri = content as ImmortalQualifiedItem;
		this.mName.text = XBActorCommon.PropertyDefine.GetAttName(this.mAttri.attrType, false);
		this.RefreshAttri();
	}
}
