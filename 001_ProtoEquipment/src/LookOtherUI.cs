using UnityEngine;

/// <summary>
/// The frame of the look-other pages: each page (role, soul, fellow, faqi, pets) stands on it as
/// its back background. When a page cannot be shown, LookOtherModule has this frame show its
/// default page with the server's text instead. Closing the frame closes the pages on it.
/// </summary>
public class LookOtherUI : ASteinUIBase
{
    private GameObject mDefaultRoot;
    private UILabel mDefaultLabel;

    public override string DefaultLayer
    {
        get { return XBModuleDefine.LAYER_MAIN; }
    }

    public override string Displayer
    {
        get { return XBModuleDefine.DISPLAYER_MAIN; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Default":
                mDefaultRoot = widget.widgetGo;
                break;
            case "DefaultLabel":
                mDefaultLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = (o) => OnClickClose();
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        if (mDefaultRoot != null)
        {
            mDefaultRoot.SetActive(false);
        }
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// Shows the default page with info, the text the server sent with a failed look request.
    /// </summary>
    public void ShowDefault(string info)
    {
        if (mDefaultRoot != null)
        {
            mDefaultRoot.SetActive(true);
        }
        if (mDefaultLabel != null)
        {
            mDefaultLabel.text = info;
        }
    }

    private void OnClickClose()
    {
        int moduleId = XBModuleDefine.DefineLookOther.MODULE_ID;
        SteinModuleManager.GetInstance().CloseUI(moduleId, XBModuleDefine.DefineLookOther.UI_ROLE);
        SteinModuleManager.GetInstance().CloseUI(moduleId, XBModuleDefine.DefineLookOther.UI_SOUL);
        SteinModuleManager.GetInstance().CloseUI(moduleId, XBModuleDefine.DefineLookOther.UI_FELLOW);
        SteinModuleManager.GetInstance().CloseUI(moduleId, XBModuleDefine.DefineLookOther.UI_FAQI);
        SteinModuleManager.GetInstance().CloseUI(moduleId, XBModuleDefine.DefineLookOther.UI_FAQI_TIPS);
        SteinModuleManager.GetInstance().CloseUI(moduleId, XBModuleDefine.DefineLookOther.UI_PETS);
        SelfClose();
    }
}
