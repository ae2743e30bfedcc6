/*
 * One cell in the baby goods grid. SetContentImpl shows an ItemCell's icon, its quality frame and
 * the total count the player holds of that goods id. The tips button opens the goods-number window
 * when more than one is held. Otherwise it stores the item's details in BabyManager and requests
 * the goods' base info from the server.
 */
using ProtoGoods;
using UnityEngine;
using Albenor.Commons.Network;

public class BabyGoosItem :ASUIItemBase
{
    private UIIcon icon;
    private UISprite qualityFrame;
    private UILabel numLabel;
    private UILabel m_Name;
    private UILabel m_Property;
    private GameObject m_tips_btn;
    /// <summary>
    /// Holds the ItemCell last shown; OnShowTips reads it, so the tip only works after content has
    /// been set.
    /// </summary>
    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "frame":
                qualityFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "icon": icon = widget.widgetGo.GetComponent<UIIcon>(); break;
            case "num": numLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Name": m_Name = widget.widgetGo.GetComponent<UILabel>(); break;
            case "tips_btn":
                m_tips_btn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnShowTips;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;
        mCell = content as ItemCell;
        icon.IconID = mCell.data.imageId;        
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        // The count comes from the player's whole inventory for this goods id, not from the cell's
        // own count.
        numLabel.text = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.goodsId).ToString();
    }

    private void OnShowTips(GameObject o)
    {
        // With two or more held, the goods-number window opens with the cell as its parameter;
        // with one or none, the else branch runs.
        if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.goodsId) > 1)
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_GoodNum, mCell);
        else
        {
            // The GoodBaby snapshot is handed to BabyManager before message 507 is sent.
            GoodBaby Goods = new GoodBaby();
            Goods.Goodid = mCell.data.goodsId;
            Goods.Imageid = mCell.data.imageId;
            Goods.QualityType = mCell.data.qualityType;
            Goods.Num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.goodsId);
            BabyManager.GetInst().RefChildGoodBaby(Goods);
            C0507_GoodsBaseInfoReqMessage msg = new C0507_GoodsBaseInfoReqMessage();
            msg.goodsId = mCell.data.goodsId;
            var mesg = GameServerHelper.GetInstance().GetMessage(507);
            mesg.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(mesg);
        }
        
    }
}
