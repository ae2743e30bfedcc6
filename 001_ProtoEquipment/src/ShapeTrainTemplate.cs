/*
 * One cell in the shape training list. SetContentImpl shows the shape's icon and quality, clears
 * the hint, shows the arrow and unchecks the toggle. A click checks the toggle and sends the shape
 * to the Shape module as a training selection, which the module passes to the open book window.
 */
using UnityEngine;
using ProtoMount;

public class ShapeTrainTemplate : ASUIItemBase
{
	UISprite mQuality;
	UIIcon mIcon;
	public UILabel mHintLabel;
	public GameObject mArrowObj;
	UIToggle mClick;
	MountShapeItem mShape;

	public override void OnPostWidgetAssemble(WidgetBase widget) 
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name) 
		{
		
		case "Click":
			mClick = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "Quality":
			mQuality = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Icon":
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "Hint":
			mHintLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Arrow":
			mArrowObj = widget.widgetGo;
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		mShape = content as MountShapeItem;
		mIcon.IconID = mShape.iconId;
		CommonTools.SetQuality(mQuality, mShape.quality);
		mHintLabel.text = string.Empty;
		mArrowObj.SetActive(true);
		mClick.Set(false);
	}

	public void OnClickSelect()
	{
		mClick.Set(true);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_TRAIN_SELECT, mShape);
    }
}
