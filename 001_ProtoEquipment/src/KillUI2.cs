/*
 * Short-lived notice for a guild war banner event: it shows the event description and the acting
 * role's career head from a C0801 message, then closes itself after five seconds.
 */
using UnityEngine;

public class KillUI2 : ASteinUIBase
{
    UIIcon mLeftHead;
    UILabel mLeftName;
    UILabel mDes;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "NAME":
                this.mLeftName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HEAD":
                this.mLeftHead = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Des":
                mDes = widget.widgetGo.GetComponent<UILabel>();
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

    /// <summary>
    /// 当UI打开时被调用
    /// </summary>
    /// <param name="param"></param>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }
        ProtoGuildWar.C0801_GuildWarPutBannerNotifyMessage data = param as ProtoGuildWar.C0801_GuildWarPutBannerNotifyMessage;
        mDes.text = data.desc;
        CommonTools.SetCareerHead(mLeftHead, data.roleCareer, data.headIcon);
        // Invoke finds the method by name, so renaming Close stops the automatic close. With a
        // null param, no close is scheduled.
        Invoke("Close", 5);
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
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    /// <summary>
    /// Public and parameterless, which lets the string-based Invoke in OnStart call it.
    /// </summary>
    public void Close()
    {
        this.SelfClose();
    }
}
