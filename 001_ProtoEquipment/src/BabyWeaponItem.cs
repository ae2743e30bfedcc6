/*
 * Row for a travel attribute the child owns, or for a vacant slot. SetContentImpl reads a
 * ChildTravelAttributeOwnItem. When it holds an attributeItem, the row shows its quality frame,
 * its icon, its name coloured by quality and its first attribute, and the tips button opens the
 * weapon info window with that item. Otherwise the row shows a localized placeholder name.
 */
using ProtoChild;
using UnityEngine;
using Albenor.Commons.Network;

public class BabyWeaponItem :ASUIItemBase
{
    private UIIcon icon;
    private UISprite qualityFrame;
    private UILabel numLabel;
    private UILabel m_Name;
    private UILabel m_Property;
    private GameObject m_tips_btn;
    ChildTravelAttributeOwnItem item;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
       
        switch (widget.widgetGo.name)
        {
            case "frame":
                qualityFrame = widget.widgetGo.GetComponent<UISprite>(); 
                break;
            case "tips_btn":
                m_tips_btn = widget.widgetGo;                                
                break;
            case "icon": icon = widget.widgetGo.GetComponent<UIIcon>(); break;
            case "num": numLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Name": m_Name = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Property": m_Property = widget.widgetGo.GetComponent<UILabel>(); break;
        }
    }
    
    public override void SetContentImpl(object content)
    {
        ChildTravelAttributeOwnItem otem = content as ChildTravelAttributeOwnItem;
        if (otem.attributeItem != null)
        {
            CommonTools.SetQuality(qualityFrame, otem.attributeItem.quality);
            icon.IconID=otem.attributeItem.iconId;
            numLabel.text = string.Empty;             
            // GetColorByQuality returns a prefix placed before the name, so the name's colour
            // follows the item's quality.
            m_Name.text = CommonTools.GetColorByQuality(otem.attributeItem.quality) + otem.attributeItem.name;
            // Only the first entry of attributes is shown: its name, two spaces, then its value.
            m_Property.text = XBActorCommon.PropertyDefine.GetAttName(otem.attributeItem.attributes[0].attriType, false) + "  " + otem.attributeItem.attributes[0].attriValue;
            // The click handler is replaced on every call, so the tips button opens the info for
            // the attribute item of the latest content shown.
            UIEventListener.Get(m_tips_btn).onClick = delegate(GameObject o)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WeaponInfo, otem.attributeItem);               
            };
        }
        else
        {
            // The empty branch clears the property text and sets the icon and the quality to 0.
            icon.IconID = 0;
            m_Name.text = ManualLangCommon.GetString(95155);
            m_Property.text = string.Empty;
            CommonTools.SetQuality(qualityFrame, 0);
        }
        
    }
}
