/*
 * Shows the requirements for the next level of the message received in OnStart, and lets the
 * player send a request or enter a required instance. OnPostWidgetAssemble first binds labels,
 * buttons and a consume helper by widget name. OnStart then fills them from a
 * C1234_MarryBaseInfoRespMessage, which it keeps in m_pPanelMsg for the click handlers. The
 * confirm button sends a 1237 request with no fields set, the fight button sends a 623
 * instance-enter request for ltNeedCopyId, and cancel closes the panel. Widgets must be assembled
 * before OnStart runs, because OnStart writes to every bound field.
 */
using ProtoMarry;
using Albenor.Commons.Network;
using UnityEngine;

public class MarriageImmortalConfirmUI : ASteinUIBase
{
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched only by GameObject name, so any name not listed here is handled by
        // the base class alone.
        switch (widget.widgetGo.name)
        {
            case "Target":
                m_pTargetImmortal = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_pTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Value":
                m_pAttAddValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ConfirmButton":
                m_pActiveBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnActiveClick;
                break;
            case "CancelButton":
                m_pCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "FightButton":
                m_pFightBtn = widget.widgetGo;
                // The sprite on the Background child is kept so that OnStart can gray the button
                // when ltNeedCopyId is 0.
                m_pFightBtnSprite = widget.widgetGo.transform.Find("Background").GetComponent<UISprite>();

                UIEventListener.Get(widget.widgetGo).onClick = OnFightClose;
                break;
            case "Instance":
                m_pInstanceName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Consume":
                // The helper is added as a new component and initialized once here, before OnStart
                // gives it an item cell.
                mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume.Init(false, true);
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // If param is null or of any other type, OnStart returns at once and leaves every label
        // with its existing text.
        m_pPanelMsg = param as C1234_MarryBaseInfoRespMessage;
        if (m_pPanelMsg == null)
            return;
        m_pTargetImmortal.text = m_pPanelMsg.ltNextLevelName;
        // The day text gets the NGUI color tag [ff0000] while marryDays is below ltNextTime. For
        // example, 5 days against 7 shows in red, and 7 against 7 shows the plain format.
        if (m_pPanelMsg.marryDays < m_pPanelMsg.ltNextTime)
        {
            m_pTime.text = string.Format("[ff0000]" + ManualLangCommon.GetString(63023), m_pPanelMsg.ltNextTime);
        }
        else
        {
            m_pTime.text = string.Format(ManualLangCommon.GetString(63023), m_pPanelMsg.ltNextTime);
        }
        m_pAttAddValue.text = "[363F44]" + m_pPanelMsg.ltNextDesc;

        // ltNeedGoodsItem is turned into an item cell and shown by the consume helper that was
        // bound in OnPostWidgetAssemble.
        var pItemCell = CommonTools.GetItemCell(m_pPanelMsg.ltNeedGoodsItem);
        mConsume.SetItemCell(pItemCell);
        // Any positive ltNeedCopyId shows the instance name in red. A value of zero or less shows
        // the same format without the tag.
        if (m_pPanelMsg.ltNeedCopyId > 0)
        {
            m_pInstanceName.text = string.Format("[ff0000]" + ManualLangCommon.GetString(63022), m_pPanelMsg.ltNeedCopyName);
        }
        else
        {
            m_pInstanceName.text = string.Format(ManualLangCommon.GetString(63022), m_pPanelMsg.ltNeedCopyName);
        }
        // The fight sprite is grayed exactly when ltNeedCopyId is 0, which is also the case in
        // which OnFightClose sends nothing.
        ColorUtils.GraySprite(m_pFightBtnSprite, m_pPanelMsg.ltNeedCopyId == 0);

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
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.None;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    private void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    /// <summary>
    /// Sends a request with no fields set. The panel is not closed here, and nothing on it changes.
    /// </summary>
    void OnActiveClick(GameObject pObj)
    {
        C1237_MarryLoveTestReqMessage pMsg = new C1237_MarryLoveTestReqMessage();
        Notification pNotify = GameServerHelper.GetInstance().GetMessage(1237);
        pNotify.SetData(pMsg);
        GameServerHelper.GetInstance().SendMessage(pNotify);
    }

    void OnFightClose(GameObject pObj)
    {
        // The request is built first but is sent only for a nonzero ltNeedCopyId, so a click with
        // 0 does nothing. m_pPanelMsg must already have been set by OnStart.
        ProtoInstance.C0623_InstanceEnterReqMessage pMsg = new ProtoInstance.C0623_InstanceEnterReqMessage();
        pMsg.instanceId = m_pPanelMsg.ltNeedCopyId;
        if (m_pPanelMsg.ltNeedCopyId != 0)
        {
            Notification pNotify = GameServerHelper.GetInstance().GetMessage(623);
            pNotify.SetData(pMsg);
            GameServerHelper.GetInstance().SendMessage(pNotify);
        }
    }

    UILabel m_pTargetImmortal;
    UILabel m_pTime;
    UILabel m_pAttAddValue;

    GameObject m_pCloseBtn;
    GameObject m_pActiveBtn;
    GameObject m_pFightBtn;
    UISprite m_pFightBtnSprite;

    UILabel m_pInstanceName;

    CommonConsumeHelper mConsume;
    /// <summary>
    /// Set by OnStart and read by OnFightClose. It is null until a matching message has been passed
    /// in.
    /// </summary>
    C1234_MarryBaseInfoRespMessage m_pPanelMsg;
}
