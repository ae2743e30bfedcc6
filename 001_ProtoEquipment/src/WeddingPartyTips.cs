/*
 * Banner driven by C0020 string notifications. Each OnStart stops any running countdown and then
 * acts on type: 0 starts a countdown that rewrites the title every second, 2 shows the content as
 * is, and -1 clears the title and closes the UI. Any other type only stops the countdown. OnStart
 * writes titleLabel, so the widgets must be assembled before it runs.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using ProtoBase;


public class WeddingPartyTips : ASteinUIBase {



    private UILabel titleLabel;
    private UILabel contentLabel;
    private C0020_StrNotifyMessage serverData;

    /// <summary>
    /// Countdown coroutine task, kept so a new notification can stop it.
    /// </summary>
    private Task task;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        serverData = param as C0020_StrNotifyMessage;
        Debug.Log("<><><><><><><><><><><><><>" + serverData.time + "秒type:" + serverData.type + "内容：" + serverData.content);
        if (task != null)
        {
            task.Stop();
            task = null;
        }
        if (serverData.type == 0)
        {
            task = new Task(Time(), true);
            titleLabel.text = string.Empty;
        }
        else if (serverData.type == 2)
        {
            titleLabel.text = serverData.content;
        } 
        else if (serverData.type == -1)
        {
            titleLabel.text = string.Empty;
            SelfClose();
        }
    }

    public override void OnOpenBegin()
    {

    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "titleLabel":
                titleLabel = widget.GetComponent<UILabel>();
                break;
            case "contentLabel":
                contentLabel = widget.GetComponent<UILabel>();
                // The content label is cleared at assembly and not written anywhere else here.
                contentLabel.text = string.Empty;
                break;

        }
    }

    IEnumerator Time()
    {
        // Example: time 3 shows 3, 2 and 1 one second apart, then clears the title after 3 s; a
        // time of 0 or less clears it at once. The language string 1000635 receives content as {0}
        // and the seconds left as {1}.
        for (int i = serverData.time; i > 0; i--)
        {
            titleLabel.text = string.Format(ManualLangCommon.GetString(1000635), serverData.content, i);
            yield return new WaitForSeconds(1f);
        }
        titleLabel.text = string.Empty;

    }
}
