/*
 * Popup that shows the details of one relationship effect on layer "main". OnStart expects a
 * RelationshipCharacterEffectItem as its parameter. It looks up the phase for the effect's
 * openPhaseValue through NpcRelationManager and tints the heart with that phase's hex color. It
 * then fills the level, title and detail labels and replays the background fade. Clicking the
 * Close widget closes the popup.
 */
using UnityEngine;
using ProtoRelationship;

public class FellowHeartDetailUI : ASteinUIBase
{
    //副标题
    private UILabel mDetails;
    //等级
    private UILabel mLeve;
    //主标题
    private UILabel mName;
    //爱心
    private UISprite mHeartSprite;
    //动画
    private TweenAlpha mTween;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Heart":
                mHeartSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLeve = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Details":
                mDetails = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Close":
                // The close handler is attached directly when the widget is assembled.
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
                {
                    SelfClose();
                };
                break;
            case "Bg":
                mTween = widget.widgetGo.GetComponent<TweenAlpha>();
                break;
        }
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStart(object param = null)
    {
        RelationshipCharacterEffectItem effect = param as RelationshipCharacterEffectItem;
        // The phase supplies both the heart tint and the three values for format 1001143: its
        // level, its color string and its name.
        RelationshipPhaseItem phase = NpcRelationManager.GetInstance().GetPhase(effect.openPhaseValue);
        mHeartSprite.color = phase.color.HexToRGB();
        mLeve.text = string.Format(ManualLangCommon.GetString(1001143), phase.level, phase.color, phase.name);
        mName.text = effect.desc;
        mDetails.text = effect.detail;

        //动画
        mTween.enabled = true;
        // Enabling the tween and resetting it to its start replays the fade every time the popup
        // starts, not only the first time.
        mTween.ResetToBeginning();
    }


}
