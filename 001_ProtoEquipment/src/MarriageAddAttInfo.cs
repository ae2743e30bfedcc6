/*
 * Shows a marriage attribute panel. OnPostWidgetAssemble captures the labels and the close button
 * by GameObject name, and OnStart then fills those labels from the C1234 response passed as the
 * open parameter. Widget assembly must therefore run before OnStart, because OnStart writes
 * straight into the captured labels. The close button's click handler closes the panel through
 * SelfClose.
 */
using UnityEngine;
using ProtoMarry;

public class MarriageAddAttInfo : ASteinUIBase
{
    private UILabel m_pCurLevel;
    private UILabel m_pCurAtt1;
    private UILabel m_pCurAtt2;
    private UILabel m_pNextAtt1;
    private UILabel m_pNextAtt2;
    private GameObject m_pCloseBtn;

    /// <summary>
    /// Response that supplied the texts; it is stored in OnStart and only read there.
    /// </summary>
    private C1234_MarryBaseInfoRespMessage m_pPanelMsg;

    public override void OnStart(object param = null)
    {
        m_pPanelMsg = param as C1234_MarryBaseInfoRespMessage;
        // The heading is the level name, then the localized text for id 63000, then a colon.
        m_pCurLevel.text = m_pPanelMsg.ltLevelName + ManualLangCommon.GetString(63000) + ":";
        m_pCurAtt1.text = "[3d2200]" + m_pPanelMsg.ltDesc;
        // The second attribute lines are cleared, so each column shows only the single description
        // from the response, prefixed with the same bracketed color tag.
        m_pCurAtt2.text = string.Empty;
        m_pNextAtt1.text = "[3d2200]" + m_pPanelMsg.ltNextDesc;
        m_pNextAtt2.text = string.Empty;
    }
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Custom; }
    }


    public override void OnOpenBegin()
    {
     
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Matching is by exact GameObject name; widgets with any other name get only the base
        // handling.
        switch (widget.widgetGo.name)
        {
            case "Cur":
                m_pCurLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CurAtt1": m_pCurAtt1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CurAtt2":
                m_pCurAtt2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NextAtt1":
                m_pNextAtt1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NextAtt2":
                m_pNextAtt2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            // Clicking this button closes the panel via OnCloseClick.
            case "CancelButton":
                m_pCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
        }
    }

    public override void OnStop(object param = null)
    {
    
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    private void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

}
