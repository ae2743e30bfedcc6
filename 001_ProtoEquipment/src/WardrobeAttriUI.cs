/*
 * Shows two attribute lists in a full-screen panel. The first list comes from the upgrade
 * attributes in WardrobeManager's stored message, and the second from the panel response passed to
 * OnStart. Both lists use WardrobeAttriTemplate rows and are padded by
 * CommonTools.AddNullItemForContain before being repositioned.
 */
using UnityEngine;
using ProtoWardrobe;
using ProtoCommon;

public class WardrobeAttriUI : ASteinUIBase
{
    private ContainerWidget mContain;
    private ContainerWidget mContain2;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) 
        {
            case "Contain":
                this.mContain = widget as ContainerWidget;
                break;
            case "Contain2":
                this.mContain2 = widget as ContainerWidget;
                break;
        }
    }

    /// <summary>
    /// Expects a C1424_WardrobeAttrPanelRespMessage as param. WardrobeManager must already hold a
    /// message, since mMsg.upgradeItem is read directly.
    /// </summary>
    public override void OnStart(object param = null)
    {
        C1424_WardrobeAttrPanelRespMessage msg = param as C1424_WardrobeAttrPanelRespMessage;
        this.mContain.SetContents(WardrobeManager.GetInst().mMsg.upgradeItem.attrItem.ToArray());
        CommonTools.AddNullItemForContain(this.mContain, 8);
        this.mContain.container.Reposition();
        
        // When the response has no attributes, five zero-valued rows are added with attribute
        // types 50 to 54 (i = 0 gives 50, i = 4 gives 54), so the second list still shows
        // attribute names.
        if (msg.attrItem == null || msg.attrItem.Count <= 0)
        {
            for (int i = 0; i < 5; ++i)
            {
                AttriTypeValueItem item = new AttriTypeValueItem();
                item.attriType = i + 50;
                item.attriValue = 0;
                this.mContain2.container.AddItem(item);
            }
            CommonTools.AddNullItemForContain(this.mContain2, 8);
           
            this.mContain2.container.Reposition();
        }
        else
        {
            this.mContain2.SetContents(msg.attrItem.ToArray());
            CommonTools.AddNullItemForContain(this.mContain2, 8);
            this.mContain2.container.Reposition();
        }

    }
    public override void OnOpenBegin()
    {
        
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        
    }

    /// <summary>
    /// Both containers are given the same WardrobeAttriTemplate row prefab, loaded by name from the
    /// module.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        WardrobeAttriTemplate template =
            SteinGeneralUtils.EnsureComponent<WardrobeAttriTemplate>(this.Module.LoadGameObject("WardrobeAttriTemplate"));
        this.mContain.SetPrefab(template);
        this.mContain2.SetPrefab(template);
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

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
    public override void OnStop(object param = null)
    {

    }
    public void OnClickClose()
    {
        this.SelfClose(null);
    }
}
