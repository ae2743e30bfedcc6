/*
 * Brief popup announcing a new NPC relationship. It hides the upon-main UI, shows the NPC's head
 * icon and name from a RelationshipValueItem param, and grows the background with a height tween.
 * The panel appears 0.5 seconds later and the window closes itself 2 seconds after that. OnStop
 * restores the hidden UI.
 */
using UnityEngine;

public class NpcRelationAddUI : ASteinUIBase
{
    UISprite mBg;
    GameObject mPanel;
    UIIcon mHeadIcon;
    UILabel mNameLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Bg":
                mBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "Head":
                mHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }
    public override string DefaultLayer { get { return "Tip"; } }
    public override string Displayer { get { return "Main"; } }
    public override void OnStart(object param = null)
    {
        SteinGUIManager.GetInstance().HideUponMainUI(true);
        // The param must be a RelationshipValueItem; any other type makes the cast yield null.
        ProtoRelationship.RelationshipValueItem mRelationNpc = param as ProtoRelationship.RelationshipValueItem;
        mHeadIcon.IconID = mRelationNpc.iconId;
        mNameLabel.text = ManualLangCommon.GetString(26906,false) + "  " + mRelationNpc.name;
        mPanel.SetActive(false);
        TweenHeight mTweenHeight = mBg.GetComponent<TweenHeight>();
        mTweenHeight.enabled = true;
        // The tween is reset so each open replays it from its first frame.
        mTweenHeight.ResetToBeginning();
        // Invoke finds methods by name, so Show and Close must keep those names; the popup lives
        // about 2.5 seconds in total.
        Invoke("Show",0.5f);
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override void OnStop(object param = null)
    {
        SteinGUIManager.GetInstance().HideUponMainUI(false);
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    public void Show()
    {
        mPanel.SetActive(true);
        Invoke("Close",2f);
    }
    public void Close()
    {
        SelfClose(null);
    }
}
