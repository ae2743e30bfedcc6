/*
 * Marriage menu panel with two jobs: asking the game server for the wedding party list, and
 * closing itself together with the other marriage screens. OnPostWidgetAssemble finds the
 * "WeddingParty", "Spousal" and "Close" widgets by object name and attaches click handlers to two
 * of them. While the panel runs, OnStart and OnStop hide the shared UI and then show it again.
 */
using UnityEngine;
using Albenor.Commons;
using ProtoMarry;

public class MaririageSpualUI : ASteinUIBase
{
    #region member
    GameObject m_WeddingParty;
    GameObject m_Spousal;
    GameObject m_Close;
    #endregion

    #region override;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "WeddingParty":
                m_WeddingParty = widget.widgetGo;
                // Clicking the wedding party widget sends the party list request. It does not open
                // a screen itself.
                UIEventListener.Get(widget.widgetGo).onClick = OnClickWidden;
                break;
            case "Spousal":
                m_Spousal = widget.widgetGo;
                break;
            case "Close":
                m_Close = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// The panel opens with the main right-move animation.
    /// </summary>
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.MainRightMove;
        }
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// Before this panel closes itself, it closes the spousal and marriage certificate screens, so
    /// no child screen is left open after it. Each CloseUI call runs only when GetOpennedUi reports
    /// that screen as open.
    /// </summary>
    public void OnClickClose(GameObject ob)
    {
        if (this.Module.GetOpennedUi(XBModuleDefine.DefineMarriage.UI_Spousal) != null)
        {
            this.Module.CloseUI(XBModuleDefine.DefineMarriage.UI_Spousal);
        }
        if (this.Module.GetOpennedUi(XBModuleDefine.DefineMarriage.UI_MarriageCertificate) != null)
        {
            this.Module.CloseUI(XBModuleDefine.DefineMarriage.UI_MarriageCertificate);
        }

        SelfClose();
    }

    public void OnClickWidden(GameObject ob)
    {
        // Request 1320 goes out with a default-constructed body, so no fields are set. After
        // sending, the certificate screen is closed without checking whether it is open.
        C1320_MarryPartyListReqMessage data = new C1320_MarryPartyListReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1320);
        msg.SetData(data);
        GameServerHelper.GetInstance().SendMessage(msg);

        Module.CloseUI(XBModuleDefine.DefineMarriage.UI_MarriageCertificate);

    }

    public override void OnStart(object param = null)
    {
        // ShowOrHideUI(false) here is paired with ShowOrHideUI(true) in OnStop. Every start must
        // be matched by a stop, or the shared UI stays hidden.
        CommonTools.ShowOrHideUI(false);
    }

    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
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
    #endregion
}
