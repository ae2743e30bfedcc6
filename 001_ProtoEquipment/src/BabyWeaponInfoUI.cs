/*
 * Detail window for a travel attribute item. OnStart takes a ChildTravelAttributeItem parameter
 * and shows its icon, name, quality frame and description in widgets cached during assembly. The
 * Back object closes the window, which opens with the Normal animator type on the main layer.
 */
using ProtoChild;
using UnityEngine;
using Albenor.Commons.Network;

public class BabyWeaponInfoUI :ASteinUIBase
{
    private GameObject mBack;
    private UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mName;
    private UILabel mLevel;
    private UILabel mDesc;
    private UILabel mType;

    private ChildTravelAttributeItem attributeDesc;
    
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Only widgets whose data type is Label reach the name switch below; other widget types
        // are not cached here.
        if (widget.data.type != SteinUIWidgetType.Label)
            return;

        switch (widget.widgetGo.name)
        {
            case "Back": mBack = widget.widgetGo; UIEventListener.Get(mBack).onClick = OnCloseClick; break;
            case "Icon": mIcon = widget.widgetGo.GetComponent<UIIcon>(); break;
            case "Quality": mQuality = widget.widgetGo.GetComponent<UISprite>(); break;            
            case "Name": mName = widget.widgetGo.GetComponent<UILabel>(); break;
            // The level label is switched on as soon as it is found, though OnStart writes no text
            // to it.
            case "Lvl": mLevel = widget.widgetGo.GetComponent<UILabel>(); mLevel.gameObject.SetActive(true); break;
            case "Desc": mDesc = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Type": mType = widget.widgetGo.GetComponent<UILabel>(); break;
        }
    }

    public override void OnStart(object param = null)
    {
        // The cast gives null for any other parameter type. mLevel and mType receive no text here.
        attributeDesc = param as ChildTravelAttributeItem;
        mIcon.IconID = attributeDesc.iconId;
        mName.text = attributeDesc.name;
        CommonTools.SetQuality(mQuality, attributeDesc.quality);
        mDesc.text = attributeDesc.desc;
    }

    public override void OnOpenBegin()
    {
        
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    public override void OnStop(object param = null)
    {
        
    }
    
    protected override void ManualAssembleUI() { base.ManualAssembleUI(); }
    




    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
    /// <summary>
    /// Replaces the base open animation with UIAnimatorType.Normal.
    /// </summary>
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Normal; }
    }

    private void OnCloseClick(GameObject pObj)
    {
        SelfClose();        
    }
}
