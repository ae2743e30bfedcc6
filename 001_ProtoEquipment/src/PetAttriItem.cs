/*
 * List row that shows one SoulAttrInfo as a name, a value and an add text. OnPostWidgetAssemble
 * binds the three labels by child name, and SetContentImpl fills them afterwards. The labels must
 * therefore be assembled before content arrives. The name comes from PropertyDefine by attribute
 * type, and RefreshAttri writes the value and add text.
 */
using UnityEngine;
using static XBActorCommon;

public class PetAttriItem : ASUIItemBase
{
	private UILabel mName;

	private UILabel mValue;

	private UILabel mAdd;

	private SoulAttrInfo mAttri;

	public PetAttriItem()
	{
	}

	public override void OnAdd()
	{
		base.OnAdd();
	}

	public void OnClickAdd()
	{
	}

	public void OnClickAdd10()
	{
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
			case "addValue":
				this.mAdd = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}

	public override void OnRemove()
	{
		base.OnRemove();
	}

	private void RefreshAttri()
	{
		this.mValue.text = this.mAttri.value.ToString();
		this.mAdd.text = this.mAttri.add;
	}

	/// <summary>
	/// The cast yields null for content of any other type, and the dereference on the next line
	/// then throws.
	/// </summary>
	public override void SetContentImpl(object content)
	{
		this.mAttri = content as SoulAttrInfo;
		this.mName.text = PropertyDefine.GetAttName(this.mAttri.type, false);
		this.RefreshAttri();
	}
}
