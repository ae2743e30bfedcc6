/*
 * Confirmation dialog showing a text passed on start, with confirm and cancel buttons. OnStart
 * keeps the text and OnOpenBegin writes it to the label. Confirm runs the optional onConfirm
 * callback and then closes. Cancel just closes.
 */
using System;
using UnityEngine;
/// <summary>
/// 预约成功确认界面
/// </summary>
public class WeddingPartyConfirmUI : ASteinUIBase
{
    #region member
    string content;
    UILabel contentLabel;

    #endregion

    #region override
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

    public override void OnStart(object param = null)
    {
        // Any object is accepted and shown through ToString. A null param throws here.
        content = param.ToString();
     
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.gameObject.name)
        {
            case "Label":
                contentLabel = widget.GetComponent<UILabel>();
                break;

            case "CancelButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnCancelBtn_Click;
                break;

            case "ConfirmButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnConfirmBtn_Click;
                break;
        }
    }
    #endregion

    #region get set function 

    /// <summary>
    /// Assigned from outside. If none is set, confirm just closes the dialog.
    /// </summary>
    public Action onConfirm { get; set; }
    #endregion

    #region callback

    private void OnConfirmBtn_Click(GameObject go)
    {
        // The callback runs before SelfClose, so it still sees the dialog open.
        if (onConfirm != null)
        {
            onConfirm();
        }
        SelfClose();
    }
    private void OnCancelBtn_Click(GameObject go)
    {
        SelfClose();
    }
    #endregion

    public override void OnOpenBegin()
    {
        contentLabel.text = content;
    }
}
