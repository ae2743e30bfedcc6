/*
 * A warning banner built from a monster warning message. It shows the text, sizes the background
 * to fit, picks a sprite by warning type and closes itself after the warning time.
 */
using UnityEngine;
using System;

public class PlayHintUI : ASteinUIBase
{
    private UISprite mBg;
    private UILabel mTextLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Bg":
                mBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Text": 
                mTextLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }


    public override void OnStart(object param = null)
    {
        ProtoMap.C0232_MonsterWarnNotifyMessage info = param as ProtoMap.C0232_MonsterWarnNotifyMessage;
        mTextLabel.text = info.content;

        // 调整和背景一样宽
        int width = Math.Max(300, mTextLabel.width + 120);
        // The width is the text width plus 120, with a minimum of 300: a 150-wide text gives 300
        // and a 400-wide text gives 520.
        mBg.width = width;

        mBg.spriteName = info.warnType == 1 ? "s_alert2" : "S_alert"; // 副本、无敌
 
        // Invoke works in seconds, hence the division by 1000. It calls Close by name, so renaming
        // Close stops the banner from closing.
        Invoke("Close", info.warnTime / 1000);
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
         
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    #region 界面关闭相关
    public override string DefaultLayer
    {
        get { return "main"; }
    } 

    public override string Displayer
    {
        get { return "Main"; }
    }

    #endregion 

    public void Close()
    {
        SelfClose();
    }
}
