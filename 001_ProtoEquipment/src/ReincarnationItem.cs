using ProtoGoods;
using UnityEngine;

/// <summary>
/// One bag equipment piece in the reincarnation screen's wear box (an OutfitProcessData from the
/// role bag). A tap asks the server to wear it on the gold body (message 501, type 0, gold body
/// container) and tells module 86 to close the info panel and the box (GoldBodyClickWearItem).
/// </summary>
public class ReincarnationItem : ASUIItemBase
{
    private UISprite mQuality;

    private UIIcon mIcon;

    private UILabel mName;

    private OutfitProcessData mData;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ICON":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "NAME":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mData = content as OutfitProcessData;
        if (mData == null || mData.itemData == null || mData.itemData.data == null)
        {
            return;
        }
        ItemCell cell = mData.itemData;
        if (mIcon != null)
        {
            mIcon.IconID = cell.data.imageId;
        }
        if (mQuality != null)
        {
            CommonTools.SetQuality(mQuality, cell.data.qualityType);
        }
        if (mName != null)
        {
            mName.text = cell.data.name;
        }
    }

    public void OnGridClick()
    {
        if (mData == null || mData.itemData == null)
        {
            return;
        }
        C0501_GoodsDoffWearEquipReqMessage message = new C0501_GoodsDoffWearEquipReqMessage();
        message.type = 0;
        message.goodsInstanceId = mData.itemData.instanceId;
        message.containerType = (int)GoodsContainerType.GoldBody;
        Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(501);
        notify.SetData<C0501_GoodsDoffWearEquipReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notify);

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineReincarnation.MODULE_ID, ModuleCustomComandType.GoldBodyClickWearItem, null);
    }
}
