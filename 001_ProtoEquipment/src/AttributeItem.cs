/*
 * Shows one attribute row as an NGUI list item: the name, value and change labels and the arrow
 * sprite are cached as widgets assemble, then filled from an AttriData passed as content.
 */
using UnityEngine;
using static XBActorCommon;

public class AttributeItem : ASUIItemBase
{
    private UILabel mAttriName;
    private UILabel mAttriValue;
    private UILabel mAttriChangValue;
    private UISprite mArrowSprite;

    private AttriData mValueItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by widget type and then by GameObject name, and any other name is
        // left unbound. SetContentImpl later uses all four fields, so the prefab needs every named
        // child.
        switch (widget.Type)
        {
            case SteinUIWidgetType.Lable:
                switch (widget.widgetGo.name)
                {
                    case "AttrNameLabel":
                        mAttriName = (widget as SUILableWidget).lable;
                        break;
                    case "AttrValueLabel":
                        mAttriValue = (widget as SUILableWidget).lable;
                        break;
                    case "AttrValueChangeValueLabel":
                        mAttriChangValue = (widget as SUILableWidget).lable;
                        break;

                }
                break;
            case SteinUIWidgetType.Sprite:
                if (widget.widgetGo.name == "ArrowSprite")
                {
                    mArrowSprite = (widget as SUISpriteWidget).sprite;
                }
                break;

        }
        
    }

    public override void SetContentImpl(object content)
    {
        
        if (content == null)
            return;

        mValueItem = content as AttriData;
        mAttriName.text = PropertyDefine.GetAttName(mValueItem.AttrType);
        // Basic rows show only the current value. The change label is blanked and the arrow hidden
        // so nothing from a previously bound row is left behind.
        if (mValueItem.BasicTag)
        {
            mAttriValue.text = mValueItem.curValue.ToString();
            mAttriChangValue.text = string.Empty;
            NGUITools.SetActive(mArrowSprite.gameObject, false);
        }
        else
        {
            mAttriValue.text = mValueItem.curValue.ToString();
            // Only a positive change is shown, as a percent with the green arrow: changeValue 15
            // gives "15%". Zero or a negative value clears the label and hides the arrow.
            if (mValueItem.changeValue > 0)
            {
                mAttriChangValue.text = string.Format("{0}%", (mValueItem.changeValue));
                mArrowSprite.spriteName = "arrow_green";
                NGUITools.SetActive(mArrowSprite.gameObject, true);
            }
            else
            {
                mAttriChangValue.text = string.Empty;
                mArrowSprite.gameObject.SetActive(false);
            }
        }
    }
	
    
  
}
