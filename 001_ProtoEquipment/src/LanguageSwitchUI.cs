/*
 * Shows the language-selection screen as a grid with one LanguaSwitchItem per entry of
 * GameLangDataForm.sLanguages. During assembly it captures the grid as a container, loads the row
 * prefab and makes sure it has the item component. OnStart then fills the container, so the "Grid"
 * widget must be assembled before OnStart runs.
 */
using Albenor;
using UnityEngine;
using Albenor.Commons;

public class LanguageSwitchUI : ASteinUIBase
{
    public override void OnStart(object param = null)
    {
        mLanguageContainer.SetContents(GameLangDataForm.sLanguages);
    }
    private ContainerWidget mLanguageContainer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    SelfClose();
                };
                break;
            case "Grid":
                {
                    mLanguageContainer = widget as ContainerWidget;
                    // With hideInactive, the grid leaves out the rows that LanguaSwitchItem
                    // deactivates for region reasons, so no gaps remain.
                    widget.widgetGo.GetComponent<UIGrid>().hideInactive = true;

                    // EnsureComponent makes sure the loaded "LanguageSwicthItem" object carries a
                    // LanguaSwitchItem before it is used as the prefab for every row.
                    LanguaSwitchItem languageItem = SteinGeneralUtils.EnsureComponent<LanguaSwitchItem>(this.Module.LoadGameObject("LanguageSwicthItem"));
                    mLanguageContainer.SetPrefab(languageItem);
                    break;
                }
        }
    }

    private void OnCloseClick(GameObject go)
    {
        SelfClose();
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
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
