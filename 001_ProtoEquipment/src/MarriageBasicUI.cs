using ProtoMarry;
using UnityEngine;

/// <summary>
/// The marriage basics page: the couple's intimacy level, its experience toward the next level
/// and the intimacy times left. It opens on a C1234_MarryBaseInfoRespMessage, and MarriageModule
/// refreshes it with each C1236_MarryFuckRespMessage while it is open.
/// </summary>
public class MarriageBasicUI : ASteinUIBase
{
    private UILabel m_pLevelLabel;
    private UILabel m_pExpLabel;
    private UILabel m_pTimesLabel;
    private UISlider m_pExpSlider;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Level":
                m_pLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Exp":
                m_pExpLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ExpSlider":
                m_pExpSlider = widget.widgetGo.GetComponent<UISlider>();
                break;
            case "Times":
                m_pTimesLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = (o) => SelfClose();
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return XBModuleDefine.LAYER_MAIN; }
    }

    public override string Displayer
    {
        get { return XBModuleDefine.DISPLAYER_MAIN; }
    }

    public override void OnStart(object param = null)
    {
        C1234_MarryBaseInfoRespMessage pMsg = param as C1234_MarryBaseInfoRespMessage;
        // With any other param the labels keep their earlier content.
        if (pMsg == null)
            return;
        SetLevel(pMsg.levelName, pMsg.curLoveExp, pMsg.maxLoveExp);
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// A failed intimacy leaves the page as it was; the server's text is shown instead.
    /// </summary>
    public void RefreshFucked(C1236_MarryFuckRespMessage pMsg)
    {
        if (pMsg == null)
            return;
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.info, 3);
            return;
        }
        SetLevel(pMsg.levelName, pMsg.curLoveExp, pMsg.maxLoveExp);
        m_pTimesLabel.text = pMsg.newTimes.ToString();
    }

    private void SetLevel(string levelName, float curExp, float maxExp)
    {
        m_pLevelLabel.text = levelName;
        m_pExpLabel.text = string.Format("{0}/{1}", curExp, maxExp);
        if (m_pExpSlider != null)
        {
            m_pExpSlider.value = maxExp > 0 ? curExp / maxExp : 0f;
        }
    }
}
