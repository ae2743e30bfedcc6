/*
 * One row of the heart explanation list, showing a relationship phase: a heart tinted in the phase
 * color, plus its name and value range, both wrapped in the phase's color tag. The focus marker is
 * public and is switched off here, and FellowHeartHelpUI switches it on for the current phase.
 */
using UnityEngine;
using ProtoRelationship;

/// <summary>
/// 变更心形界面说明的单条模版
/// </summary>
public class FellowHeartHelpTemplate : ASUIItemBase
{
    //爱心
    private UISprite mHeartSprite;
    private UILabel mNameLabel;
    private UILabel mDesLabel;
    //选中标记
    public GameObject mFocus;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Heart":
                mHeartSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Des":
                mDesLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the row untouched.
        if(content == null)
        {
            return;
        }
        RelationshipPhaseItem item = content as RelationshipPhaseItem;
        mHeartSprite.color = item.color.HexToRGB();
        mNameLabel.text = "[" + item.color + "]" + item.name;
        // For example, a rangeA of 100, a rangeB of 199 and the color ff0000 give
        // "[ff0000]100-199".
        mDesLabel.text = "[" + item.color + "]" + item.rangeA + "-" + item.rangeB;
        mFocus.SetActive(false);
    }

}
