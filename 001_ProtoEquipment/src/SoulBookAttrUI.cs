/*
 * Popup that lists attribute bonuses handed to it as a List of AttriTypeValueItem. During
 * assembly, widgets are captured by name. ManualAssembleUI then installs the SoulBookAttrItem row
 * prefab on the container. OnStart either shows the empty-state object or fills the container with
 * one row per item, and OnCloseClick closes the window.
 */
using ProtoCommon;
using System.Collections.Generic;
using UnityEngine;

public class SoulBookAttrUI : ASteinUIBase
{
    #region Define

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    public override UIAnimatorType OpenAnim { get { return UIAnimatorType.Open; } }

    #endregion

    #region Member Variables

    ContainerWidget mAttrContainer;
    GameObject mNoAttrObj;
    ButtonWidget mCloseBtn;

    #endregion

    #region Unity Callback

    public override void OnOpenBegin()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "AttrContainer":
                mAttrContainer = widget as ContainerWidget;
                break;
            case "NoAttrObj":
                mNoAttrObj = widget.widgetGo;
                break;
            case "Click_BTN":
                mCloseBtn = widget as ButtonWidget;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // EnsureComponent makes sure the loaded row object carries a SoulBookAttrItem, so the
        // container can clone one row per content entry. This needs mAttrContainer to have been
        // captured already in OnPostWidgetAssemble.
        SoulBookAttrItem item = SteinGeneralUtils.EnsureComponent<SoulBookAttrItem>(Module.LoadGameObject("SoulBookAttrItem"));
        mAttrContainer.container.SetPrefab(item);
    }

    public override void OnStart(object param = null)
    {
        List<AttriTypeValueItem> attrItem = param as List<AttriTypeValueItem>;
        // A param that is not this list type fails the as-cast and becomes null, so it takes the
        // same empty-state path as an empty list.
        if (attrItem == null || attrItem.Count == 0)
        {
            NGUITools.SetActive(mNoAttrObj, true);
            NGUITools.SetActive(mAttrContainer.widgetGo, false);
        }
        else
        {
            NGUITools.SetActive(mNoAttrObj, false);
            NGUITools.SetActive(mAttrContainer.widgetGo, true);

            // Clearing first keeps rows from an earlier start from staying beside the new ones,
            // and Reposition then lays out the fresh rows.
            mAttrContainer.container.Clear();
            mAttrContainer.container.SetContents(attrItem.ToArray());
            mAttrContainer.container.Reposition();
        }
    }

    public void OnCloseClick()
    {
        SelfClose();
    }

    #endregion Unity Callback
}
