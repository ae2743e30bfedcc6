/*
 * Item row for one fertilization method. It shows the method's name, probability and stamina cost
 * in one formatted line. When the method costs goods, it also shows that item's name, count, icon
 * and quality frame. Clicking the row calls OnExpendClick on the open main baby UI with the
 * method's id, and clicking the frame requests the item's info with message 507.
 */
using UnityEngine;
using ProtoChild;
using ProtoGoods;
using Albenor.Commons.Network;
public class NotpeITEM : ASUIItemBase
{
    //道具名字
    UILabel name;
    //道具数量
    UILabel num;
    //道具图标
    UIIcon icon;
    //道具框
    UISprite frame;
    UILabel count;
    GameObject good;
    ChildFertilizationMethodItem item;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "icon":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "good":
                good = widget.widgetGo;
                break;
            case "goodname":
                name = widget.widgetGo.GetComponent<UILabel>();
                // When SDKConnecterRoot.sIsSea is set, the name label is disabled, though
                // SetContentImpl still sets its text.
                if (SDKConnecterRoot.sIsSea)
                {
                    name.enabled = false;

                }
                break;
            case "num":
                num = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "frame":
                frame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Label":
                count = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "item":
                UIEventListener.Get(widget.widgetGo).onClick =
                    delegate(GameObject o)
                {
                    // Does nothing when the main baby UI is not open; uses the item from the last
                    // SetContentImpl call.
                    BabyMainUI bb = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN) as BabyMainUI;
                    if (bb != null)
                    {
                        bb.OnExpendClick(item.id);
                    }
                };
                break;
        }

    }

    public override void SetContentImpl(object content)
    {

        item = content as ChildFertilizationMethodItem;
        // The format string receives name, probability and costStamina, in that order.
        count.text = string.Format(ManualLangCommon.GetString(95093), item.name, item.probability, item.costStamina);
        if (item.costGoodsItem != null)
        {
           // Local copy that the frame click handler below captures.
           ChildFertilizationMethodItem pMethodItem = item;
            good.gameObject.SetActive(true);
            name.text = CommonTools.GetColorByQuality(pMethodItem.costGoodsItem.qualityType) + pMethodItem.costGoodsItem.name;
            // The count text is the value from GetItemNumByGoodsIdAndType over the required
            // number, e.g. "2/3".
            num.text = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(pMethodItem.costGoodsItem.goodsId,false)+ "/" + pMethodItem.costGoodsItem.number;
            icon.IconID = pMethodItem.costGoodsItem.imageId;
            CommonTools.SetQuality(frame, pMethodItem.costGoodsItem.qualityType);
            // Makes sure the frame has a BoxCollider and sizes it to the sprite, so the frame can
            // receive clicks.
            BoxCollider bo = SteinGeneralUtils.EnsureComponent<BoxCollider>(frame.gameObject);
            frame.ResizeCollider();
            UIEventListener.Get(frame.gameObject).onClick = delegate(GameObject o) {
                C0507_GoodsBaseInfoReqMessage pt = new C0507_GoodsBaseInfoReqMessage();
                pt.goodsId = pMethodItem.costGoodsItem.goodsId;
                Notification mes = GameServerHelper.GetInstance().GetMessage(507);
                mes.SetData(pt);
                GameServerHelper.GetInstance().SendMessage(mes);
            };
        }
            else
            {
               // With no cost item, the goods group is hidden.
               good.gameObject.SetActive(false);
            }
    } 
    
}
