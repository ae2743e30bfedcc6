/*
 * Shows a read-only detail card for another guild. OnStart keeps the guild detail response passed
 * in as its parameter. OnPostWidgetAssemble binds the labels, the icon sprite and a background
 * close handler by game-object name. OnOpenComplete then copies the response fields into those
 * widgets. So before opening completes, OnStart must have received a C1723_GuildDetailRespMessage
 * and every named widget must be assembled; otherwise a null field is dereferenced there.
 */
using Albenor.Commons.Network;
using UnityEngine;
public class UnionOtherViewUI : ASteinUIBase
{
    private UILabel unionName;
    private UILabel unionLevel;
    private UILabel unionBattle;
    private UILabel unionGroup;
    private UILabel memberNum;
    private UILabel leaderLabel;
    private UILabel desLabel;
    private UISprite unionIcon;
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
    /// <summary>
    /// Set in OnStart through an "as" cast, so a parameter of any other type leaves it null.
    /// </summary>
    private ProtoGuild.C1723_GuildDetailRespMessage pMsg;
    public override void OnStart(object param = null)
    {
        this.pMsg = (param as ProtoGuild.C1723_GuildDetailRespMessage);
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnStop(object param = null)
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        this.unionName.text = this.pMsg.name;
        this.leaderLabel.text = this.pMsg.chairmanName;
        // The level is inserted into a localized format string taken from language entry 24401,
        // with the level as its single argument.
        this.unionLevel.text = string.Format(ManualLangCommon.GetString(24401), this.pMsg.level);
        this.unionBattle.text = this.pMsg.battleScore.ToString();
        this.unionGroup.text = this.pMsg.qqGroup;
        // Shows current over maximum members, e.g. curPeople 12 and maxPeople 30 give "12/30".
        this.memberNum.text = this.pMsg.curPeople.ToString() + "/" + this.pMsg.maxPeople;
        this.desLabel.text = this.pMsg.info;
        this.unionIcon.spriteName = this.pMsg.iconId;
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched first by widget type, then by game-object name; names not listed
        // here are ignored.
        SteinUIWidgetType type = widget.data.type;
        switch (type)
        {
            case SteinUIWidgetType.SteinUIWidgetType_Label:
                {
                    SUILableWidget sUILableWidget = (SUILableWidget)widget;
                    string name = widget.widgetGo.name;
                    switch (name)
                    {
                        case "unionName":
                            this.unionName = sUILableWidget.lable;
                            break;
                        case "unionLevel":
                            this.unionLevel = sUILableWidget.lable;
                            break;
                        case "unionBattle":
                            this.unionBattle = sUILableWidget.lable;
                            break;
                        case "groupLabel":
                            this.unionGroup = sUILableWidget.lable;
                            break;
                        case "numLabel":
                            this.memberNum = sUILableWidget.lable;
                            break;
                        case "leaderLabel":
                            this.leaderLabel = sUILableWidget.lable;
                            break;
                        case "desLabel":
                            this.desLabel = sUILableWidget.lable;
                            break;
                    }
                    break;
                }
            case SteinUIWidgetType.SteinUIWidgetType_EventProxy:
                {
                    // Every EventProxy widget is cast to SUISpriteWidget, but only the one named
                    // "union_icon" is kept.
                    SUISpriteWidget sUISpriteWidget = (SUISpriteWidget)widget;
                    string name2 = widget.widgetGo.name;
                    if (name2 != null && name2 == "union_icon")
                    {
                        this.unionIcon = sUISpriteWidget.sprite;
                    }
                    break;
                }
            // C# runs default only when no case matches, so the type test narrows the remaining
            // widgets to plain elements.
            default:
                if (type == SteinUIWidgetType.SteinUIWidgetType_Element)
                {
                    string name3 = widget.widgetGo.name;
                    if (name3 != null)
                    {
                        if (name3 == "Bg")
                        {
                            // Clicking the background element closes the window through
                            // OnCloseClick.
                            UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
                        }
                    }
                }
                break;
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    private void OnCloseClick(GameObject pObj)
    {
        this.SelfClose(null);
    }
}
