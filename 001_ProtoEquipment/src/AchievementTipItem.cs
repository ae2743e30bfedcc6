/*
 * A single animated achievement popup driven by an Invoke timer chain. SetContentImpl fills the
 * text and icon, plays effect "26020" and restarts the position tween. After 1.2 seconds SetTx
 * plays "26021"; 1.5 seconds later OpenTween starts the alpha tween; 1.5 seconds after that
 * CloseUi removes the row. That makes about 4.2 seconds from fill to removal. The chained methods
 * are called by string name through Invoke, so renaming any of them breaks the chain without a
 * compile error.
 */
using UnityEngine;

public class AchievementTipItem : ASUIItemBase
{
    private UIIcon m_icon;
    private UILabel m_Title;
    private UILabel m_Describe;

    private GameObject m_CloseButton;

    private TweenAlpha m_tweenAlpha;
    private TweenPosition m_tweenPos;
    private GameObject m_effer;

    AchievementItem message;

    ParticleEffectProxy mRoleEffec4;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Icon":
                m_icon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "effer":
                m_effer = widget.widgetGo;
                break;

            case "Tween":
                m_tweenAlpha = widget.widgetGo.GetComponent<TweenAlpha>();
                m_tweenPos = widget.widgetGo.GetComponent<TweenPosition>();
                break;
            case "Tie":
                // Title and description labels come from the label widget wrapper, not from
                // GetComponent.
                m_Title = (widget as SUILableWidget).lable;
                break;
            case "DESC":
                m_Describe = (widget as SUILableWidget).lable;
                break;
            case "CloseButton":
                break;
        }

    }

    private void OpenTween()
    {
        m_tweenAlpha.enabled = true;
        m_tweenAlpha.ResetToBeginning();
        // This schedules removal 1.5 seconds after the fade starts.
        Invoke("CloseUi", 1.5f);
    }

    /// <summary>
    /// Any running effect proxy is terminated before a new one is made on the given object, so a
    /// second call replaces the first effect instead of stacking it.
    /// </summary>
    public void SetOverEffer(string tx, GameObject effer)
    {
        if (mRoleEffec4 != null)
        {
            mRoleEffec4.Terminate();
            mRoleEffec4 = null;
        }

        if (mRoleEffec4 == null)
        {
            mRoleEffec4 = new ParticleEffectProxy(effer);
        }
        mRoleEffec4.SetAttachToPanel(true);
        mRoleEffec4.SetScale(1);
        mRoleEffec4.Play(tx, false);
    }

    private void CloseUi()
    {
        // The open tip window is looked up through the module manager; this row is then removed
        // from its container and the window may close.
        AchievementTipContainer container = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Achievement_Tip) as AchievementTipContainer;
        m_tweenAlpha.enabled = false;
        container.table.container.RemoveItem(this);
        container.IFCloseUI();
    }

    public override void SetContentImpl(object content)
    {
        message = content as AchievementItem;
        m_Describe.text = message.Details;
        m_Title.text = message.Title;
        m_icon.IconID = message.Iconid;
        SetOverEffer("26020", m_effer);
        m_tweenPos.ResetToBeginning();
        // This starts the timed chain SetTx, then OpenTween, then CloseUi.
        Invoke("SetTx", 1.2f);
    }
    private void SetTx()
    {
        SetOverEffer("26021", m_effer);
        Invoke("OpenTween", 1.5f);
    }


}
