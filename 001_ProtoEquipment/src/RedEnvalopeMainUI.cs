/*
 * Main red envelope screen with two lists built from RedEnvalopeCenter.Instance.ServerData:
 * packets already granted on the left and packets that can still be granted on the right.
 * OnOpenBegin calls Refresh, which rebuilds both lists and the tip text, so SetRedPanelData must
 * have stored a response before the screen opens. Each row is a clone of a template widget that is
 * given a controller component, assembled and then filled. An empty list shows its placeholder
 * label instead.
 */
using UnityEngine;


public class RedEnvalopeMainUI : ASteinUIBase
{
    UIGrid leftGrid;
    UIGrid rightGrid;
    GameObject grentItem;
    GameObject rightItem;
    GameObject label001;
    GameObject label002;

    UILabel tipLabel;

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

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 9, 0 };
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStart(object param = null)
    {
    }

    public override void OnOpenBegin()
    {
        Refresh();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Closes two RoleBag module UIs, given by ids 5 and 10, once this screen has finished
        // opening.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 5, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 10, null);
    }

    /// <summary>
    /// Can be called again after ServerData changes; each list update clears its old rows before
    /// adding new ones.
    /// </summary>
    public void Refresh()
    {
        UpdateGrantedRed();
        UpdateCanGrantRed();
        Other();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "leftGrid":
                leftGrid = widget.GetComponent<UIGrid>();
                break;
            case "grant_Item":
                grentItem = widget.widgetGo;
                break;
            case "rightGrid":
                rightGrid = widget.GetComponent<UIGrid>();
                break;
            case "item":
                rightItem = widget.widgetGo;
                break;
            case "Label001":
                label001 = widget.widgetGo;
                break;
            case "Label002":
                label002 = widget.widgetGo;
                break;
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnClose_Btn_Click;
                break;
            case "tipLabel":
                tipLabel = widget.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// Clones grant_Item for each history item, adds RedEnvalopeGrantItemCtr, assembles the row
    /// with AutoAssembleUI(false) and fills it; each clone is activated before assembly. Label002
    /// shows only when there are no history items.
    /// </summary>
    public void UpdateGrantedRed()
    {
        TransformEx.DestroyChildrenNotVisible(leftGrid.transform);
        for (int i = 0; i < RedEnvalopeCenter.Instance.ServerData.redPacketsHistoryItem.Count; i++)
        {
            ProtoRedPackets.RedPacketsHistoryItem tmpData = RedEnvalopeCenter.Instance.ServerData.redPacketsHistoryItem[i];
            GameObject go = NGUITools.AddChild(leftGrid.gameObject, grentItem);
            RedEnvalopeGrantItemCtr tmpCtr = go.AddComponent<RedEnvalopeGrantItemCtr>();
            go.SetActive(true);
            tmpCtr.AutoAssembleUI(false);
            tmpCtr.SetContentImpl(tmpData);
        }
        label002.SetActive(RedEnvalopeCenter.Instance.ServerData.redPacketsHistoryItem.Count == 0 ? true : false);
        leftGrid.Reposition();
    }

    /// <summary>
    /// Follows the same steps for grantable items, using the item template and
    /// RedEnvalopeCanGrantCtr; Label001 shows only when this list is empty.
    /// </summary>
    public void UpdateCanGrantRed()
    {
        TransformEx.DestroyChildrenNotVisible(rightGrid.transform);
        for (int i = 0; i < RedEnvalopeCenter.Instance.ServerData.redPacketsItem.Count; i++)
        {
            ProtoRedPackets.RedPacketsItem tmpData = RedEnvalopeCenter.Instance.ServerData.redPacketsItem[i];
            GameObject go = NGUITools.AddChild(rightGrid.gameObject, rightItem);
            RedEnvalopeCanGrantCtr tmpCtr = go.AddComponent<RedEnvalopeCanGrantCtr>();
            go.SetActive(true);
            tmpCtr.AutoAssembleUI(false);
            tmpCtr.SetContentImpl(tmpData);
        }
        label001.SetActive(RedEnvalopeCenter.Instance.ServerData.redPacketsItem.Count == 0 ? true : false);
        rightGrid.Reposition();
    }

    /// <summary>
    /// Fills the tip with ServerData.maxGem and the short name of its token type, in that order.
    /// </summary>
    void Other()
    {
       tipLabel.text = string.Format(ManualLangCommon.GetString(1000655),
           RedEnvalopeCenter.Instance.ServerData.maxGem,
           CommonTools.GetTokenTypeSmallName(RedEnvalopeCenter.Instance.ServerData.tokenType)
           );
    }

    /// <summary>
    /// Removes the built rows from both grids when the screen stops.
    /// </summary>
    public override void OnStop(object param = null)
    {
        TransformEx.DestroyChildrenNotVisible(leftGrid.transform);
        TransformEx.DestroyChildrenNotVisible(rightGrid.transform);
    }

    public void OnClose_Btn_Click(GameObject go)
    {
        base.SelfClose();
    }
}
