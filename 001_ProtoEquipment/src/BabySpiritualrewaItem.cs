/*
 * Fills one grid row for an owned travel attribute item. SetContentImpl casts the content to
 * ChildTravelAttributeOwnItem and writes its coloured name, date, first attribute and origin area.
 * SetGood then wires the Goods child so that clicking it opens the baby weapon info UI for that
 * item.
 */
using ProtoChild;
using UnityEngine;

public class BabySpiritualrewaItem : ASUIItemBase
{
    private GameObject goods;
    private UILabel m_laber;

    private UILabel m_time;

    private UILabel m_origin;

    private UILabel m_Property;

    ChildTravelAttributeOwnItem ownitem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                m_laber = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Origin":
                m_origin = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_time = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Property":
                m_Property = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Goods":
                goods = widget.widgetGo;
                break;
        }
    }

    public void SetGood(Transform goods, ProtoChild.ChildTravelAttributeItem good) {
        UIIcon gicon = goods.Find("UpgradeGoodsIcon").GetComponent<UIIcon>();
        gicon.IconID = good.iconId;
        UISprite gquality = goods.Find("UpgradeGoodsQuality").GetComponent<UISprite>();
        CommonTools.SetQuality(gquality, good.quality);
        GameObject gclick = goods.Find("UpgradeGoodsBg").gameObject;
        // The lambda captures good, and assigning onClick replaces any earlier handler, so a
        // reused row always opens the item it currently shows.
        UIEventListener.Get(gclick).onClick = (o) => {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID,XBModuleDefine.DefineBaby.UI_BABY_WeaponInfo,good);
        };
    }
    public override void SetContentImpl(object content)
    {
        ownitem = content as ChildTravelAttributeOwnItem;
        // The name is prefixed with the quality colour string from CommonTools. The property line
        // uses only attributes[0], which must exist.
        m_laber.text = CommonTools.GetColorByQuality(ownitem.attributeItem.quality) + ownitem.attributeItem.name;
        m_time.text = ownitem.date;

        m_Property.text = XBActorCommon.PropertyDefine.GetAttName(ownitem.attributeItem.attributes[0].attriType) + "  " + ownitem.attributeItem.attributes[0].attriValue;
        // The origin name is looked up in BabyManager's TravelArea by the item's areaId, which
        // must be present there.
        m_origin.text = BabyManager.GetInst().TravelArea[ownitem.attributeItem.areaId].name;
        SetGood(goods.transform, ownitem.attributeItem);
    }
}
