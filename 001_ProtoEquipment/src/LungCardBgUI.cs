/*
 * Full-screen window on the "main" layer that hosts a card tab, a psychic tab and a currency
 * widget. OnStart reads the open parameter, and OnOpenComplete starts the currency helper and
 * selects the chosen tab. Selecting a tab sets both UIToggles and sends custom command 12 to the
 * Module, with true for the psychic tab. A non-int parameter suppresses that command for the first
 * selection only. Closing shuts this window and both sub UIs.
 */
using UnityEngine;

public class LungCardBgUI : ASteinUIBase
{
    GameObject cardObj;
    GameObject psychicObj;
    CommonCurrencyHelper currencyHelper;
    /// <summary>
    /// 0 selects the card tab when the window opens; any other value selects the psychic tab.
    /// </summary>
    int selectUI = 0;
    /// <summary>
    /// False only after a non-int, non-null open parameter, until the first tab selection resets
    /// it.
    /// </summary>
    bool needOpenUI = true;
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

    public override void OnStart(object param = null)
    {
        // Parameter 1 opens on the psychic tab; a string parameter leaves selectUI at 0 and clears
        // needOpenUI.
        if (param is int)
        {
            selectUI = (int)param;
        }
        else if (param != null)
        {
            needOpenUI = false;
        }
    }


    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.None; }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Stays null unless a widget named "money_component" was assembled.
        if (currencyHelper != null)
        {
            currencyHelper.Init();
        }
        if (selectUI == 0)
        {
            // Both tab objects must already be assembled, because ShowCardSelectState reads their
            // UIToggles.
            CardBtnOnClick(null);
        }
        else
        {
            PsychicBtnOnClick(null);
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CardBtn":
                cardObj = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = CardBtnOnClick;
                break;
            case "psychicBtn":
                psychicObj = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = PsychicBtnOnClick;
                break;
            case "money_component":
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            default:
                break;
        }
    }

    public void CloseBtnOnClick()
    {
        SelfClose();
        Module.CloseUI(XBModuleDefine.DefineLungCard.UI_Main);
        Module.CloseUI(XBModuleDefine.DefineLungCard.UI_Psychic);
    }

    void PsychicBtnOnClick(GameObject go)
    {
        ShowCardSelectState(true);
    }

    void CardBtnOnClick(GameObject go)
    {
        ShowCardSelectState(false);
    }

    void ShowCardSelectState(bool v)
    {
        // False means the card tab. Both toggles are set explicitly, and the other tab is turned
        // off first.
        if (v == false)
        {
            psychicObj.GetComponent<UIToggle>().value = false;
            cardObj.GetComponent<UIToggle>().value = true;
        }
        else
        {
            cardObj.GetComponent<UIToggle>().value = false;
            psychicObj.GetComponent<UIToggle>().value = true;
        }
        if (needOpenUI)
        {
            // v is passed along, so true asks for the psychic UI and false for the card UI.
            Module.ProcessCustomCommand(12, v);
        }
        else
        {
            // Resetting here means only the first selection after opening skips the command.
            needOpenUI = true;
        }
    }
}
