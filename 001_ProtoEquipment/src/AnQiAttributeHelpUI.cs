/*
 * Fills two lists from a C0839 response: hidden-weapon attributes go into AnQiGrid and gem
 * attributes go into LingShiGrid. ManualAssembleUI gives both grids the same AnQiAttrItem prefab,
 * so every row shows an attribute name and value. OnStart skips filling when the param is not a
 * C0839 message.
 */
using ProtoAnqi;
using ProtoCommon;
using UnityEngine;

public class AnQiAttributeHelpUI : ASteinUIBase
{
    private GameObject m_Accord;

    private ContainerWidget m_AnQiGrid;

    private ContainerWidget m_LingShiGrid;

    private GameObject m_close;

    private UILabel mfighting;

    private UILabel m_skillfighting;
    private GameObject m_Help;

    /// <summary>
    /// Set only in OnStart; it stays null when the param is of another type.
    /// </summary>
    private C0839_AnqiHelpAttrPanelRespMessage pmsg;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "LingShiGrid":
                    m_LingShiGrid = widget as ContainerWidget;
                    break;
            case "AnQiGrid":
                    m_AnQiGrid = widget as ContainerWidget;
                    break;
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;
            default:
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        pmsg = param as C0839_AnqiHelpAttrPanelRespMessage;
        // A missing or mistyped param leaves both grids as they were instead of failing.
        if (pmsg != null)
        {
            SetUpdate();
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    private void SetUpdate()
    {
        // Each grid is cleared, filled and then repositioned so the layout matches the new row
        // count.
        m_AnQiGrid.container.Clear();
        m_AnQiGrid.SetContents(pmsg.attrItems.ToArray());
        m_AnQiGrid.container.Reposition();
        m_LingShiGrid.container.Clear();
        m_LingShiGrid.SetContents(pmsg.gemattrItems.ToArray());
        m_LingShiGrid.container.Reposition();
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

    public void OnClickClose(GameObject pObj)
    {
        SelfClose();
    }
    public void OnClickHelp(GameObject pObj)
    {
        // Closes the panel just as OnClickClose does. OnPostWidgetAssemble binds only Close.
        SelfClose();
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // One prefab instance serves as the template for both grids, since both lists hold
        // attribute entries.
        AnQiAttrItem prefab = SteinGeneralUtils.EnsureComponent<AnQiAttrItem>(this.Module.LoadGameObject("AnQiAttrItem"));
        m_AnQiGrid.SetPrefab(prefab);
        m_LingShiGrid.SetPrefab(prefab);
    }

    public  override void OnOpenBegin() 
    { 
    
    }

    public override void OnStop(object param = null)
    {
        
    }
}
