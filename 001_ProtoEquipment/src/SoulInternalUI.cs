/*
 * Displays the tooltip window for an elixir from a SoulInter, such as the one SoulInternItem
 * builds when its icon is clicked. Widgets are bound by name at assembly. OnStart then resets the
 * description scroll to its start and fills in the name, type text, icon, level, quality frame,
 * background and the prebuilt description.
 */
using UnityEngine;

public class SoulInternalUI : ASteinUIBase
{
    private GameObject m_Close;
    private UILabel m_name;
    private UILabel m_ActLaber;
    private UILabel m_type;
    private UILabel m_Lever;
    private UIIcon m_Icon;
    private UISprite m_quality;
    private UISprite qualityBg;
    private UIScrollView m_scroll;
    private SoulInter pmsg;
    public override void OnOpenBegin()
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

    public override bool FullScreen
    {
        get { return true; }
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        if (widget.widgetGo == null)
        {
            return;
        }
        switch (widget.widgetGo.name)
        {
            case "qualityBg":
                qualityBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Close":
                m_Close = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClose;
                break;
            case "name":
                m_name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "type":
                m_type = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lever":
                m_Lever = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "quality":
                m_quality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ActLaber":
                m_ActLaber = widget.widgetGo.GetComponent<UILabel>();
                // The scroll view is taken from the label's parent, so the ActLaber label must sit
                // directly under the object that carries the UIScrollView.
                m_scroll = m_ActLaber.parent.GetComponent<UIScrollView>();
                break;
        }
    }
    public override void OnStart(object param = null)
    {
        pmsg =param as SoulInter;
        // Resetting the drag amount before the new text is set keeps a long earlier description
        // from leaving the view scrolled down.
        m_scroll.SetDragAmount(0, 0, false);
        m_name.text = CommonTools.GetColorByQuality(pmsg.quality) + pmsg.name;
        m_type.text = SetType(pmsg.type);
        m_Icon.IconID = pmsg.iconid;
        // Level 0 hides the level label, though its text is still formatted.
        m_Lever.gameObject.SetActive(pmsg.level > 0);
        m_Lever.text = string.Format(ManualLangCommon.GetString(1000661), pmsg.level);
        CommonTools.SetElixirQuality(m_quality, pmsg.quality);
        m_ActLaber.text = pmsg.dec;
        CommonTools.SetQualityBG(qualityBg,pmsg.quality);
    }
    private void OnClose(GameObject go)
    {
        SelfClose();
    }

    /// <summary>
    /// Only index 1 gets string 95236; every other value, including the 0 that SoulInternItem
    /// sends, gets 95235.
    /// </summary>
    private string SetType(int index)
    {
        if (index==1)
        {
         return   ManualLangCommon.GetString (95236);
        }
        else
        {
          return ManualLangCommon.GetString (95235);
        }
    }
}
