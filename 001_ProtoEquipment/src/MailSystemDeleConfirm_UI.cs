/*
 * Confirmation dialog for deleting mail. The confirm button runs the OnConfirmBtnClick callback
 * set by the opener, if there is one, and both buttons close the dialog.
 */
using System;
using UnityEngine;

public class MailSystemDeleConfirm_UI : ASteinUIBase
{
    public Action OnConfirmBtnClick;
    public override void OnStart(object param = null)
    {
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
    }

    public void ClickConfirmBtn()
    {
        // With no callback assigned, confirm only closes the dialog, just as cancel does.
        if (OnConfirmBtnClick != null)
        {
            OnConfirmBtnClick();
        }
        this.SelfClose();
    }

    public void ClickCancelBtn()
    {
        this.SelfClose();
    }

    public override void OnStop(object param = null)
    {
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
}
