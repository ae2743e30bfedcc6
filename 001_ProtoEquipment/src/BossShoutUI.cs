using UnityEngine;

/// <summary>
/// The boss shout panel of the role head module (UI 4): the monster talk of a C0227 notify with
/// talk type 0 (GameMainSceneManager opens it; the sound is played there). A new shout replaces
/// the text, and the panel closes itself SHOW_SECONDS after the last one.
/// </summary>
public class BossShoutUI : ASteinUIBase
{
    private const float SHOW_SECONDS = 3f;

    private UILabel mTextLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Text":
                mTextLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        ShowShout(param);
    }

    private void ShowShout(object param)
    {
        ProtoMap.C0227_MonsterTalkUINotifyMessage notify = param as ProtoMap.C0227_MonsterTalkUINotifyMessage;
        if (notify == null)
        {
            return;
        }
        if (mTextLabel != null)
        {
            mTextLabel.text = notify.content;
        }
        CancelInvoke("Close");
        Invoke("Close", SHOW_SECONDS);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
        CancelInvoke("Close");
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public void Close()
    {
        SelfClose();
    }
}
