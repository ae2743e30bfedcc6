/// <summary>
/// Shows a full-screen gift panel with three gift buttons, filled from the queen-data message that
/// OnStart receives. OnPostWidgetAssemble keeps the GIFT1 to GIFT3 buttons, and RefreshGift then
/// draws gift i onto button i: its icon, name, quality frame, owned versus required count and exp
/// value. Each click handler sends request 943 with the goods id at the matching index. OnStart
/// subscribes RefreshConsume to the role's goods-change event so the counts follow the inventory,
/// and OnCloseComplete removes that subscription.
/// </summary>
public class HuangFeiGift : ASteinUIBase
{
    private UIButton                            mGift1;

    private UIButton                            mGift2;

    private UIButton                            mGift3;

    /// <summary>
    /// Null until OnStart assigns it; giftItems indexes 0, 1 and 2 belong to GIFT1, GIFT2 and GIFT3
    /// in both the refresh and click paths.
    /// </summary>
    private ProtoQueen.C0940_QueenDataNotifyMessage mQueeGift;

    public override void    OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            //按钮区域
            case "GIFT1":
                mGift1 = (widget as SUIButtonWidget).button; 
                break;
            case "GIFT2":
                mGift2 = (widget as SUIButtonWidget).button; 
                break;
            case "GIFT3":
                mGift3 = (widget as SUIButtonWidget).button; 
                break;
        }
    }

    //关闭按钮
    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickGift1()
    {
        ProtoQueen.C0943_QueenGiftReqMessage req = new ProtoQueen.C0943_QueenGiftReqMessage();
        // The queen id is read from the manager's Count, not from mQueeGift.
        req.queenId = HuangFeiManager.GetInst().Count;
        // Index 0 is the same entry RefreshGift(mGift1, 0) shows, so the request names the gift
        // the player sees on this button.
        req.goodsId = mQueeGift.giftItems[0].goodsBaseItem.commonItem.goodsId;

        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(943);
        notification.SetData<ProtoQueen.C0943_QueenGiftReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickGift2()
    {
        ProtoQueen.C0943_QueenGiftReqMessage req = new ProtoQueen.C0943_QueenGiftReqMessage();
        req.queenId = HuangFeiManager.GetInst().Count;
        req.goodsId = mQueeGift.giftItems[1].goodsBaseItem.commonItem.goodsId;

        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(943);
        notification.SetData<ProtoQueen.C0943_QueenGiftReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickGift3()
    {
        ProtoQueen.C0943_QueenGiftReqMessage req = new ProtoQueen.C0943_QueenGiftReqMessage();
        req.queenId = HuangFeiManager.GetInst().Count;
        req.goodsId = mQueeGift.giftItems[2].goodsBaseItem.commonItem.goodsId;

        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(943);
        notification.SetData<ProtoQueen.C0943_QueenGiftReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    

    public void RefreshGift(UIButton button, int i)
    {
        // A button is null when its GIFT widget was never assembled; that slot is skipped and the
        // others still refresh.
        if (button == null)
        {
            return;
        }

        ItemCell item = CommonTools.GetItemCell(mQueeGift.giftItems[i].goodsBaseItem, 1);

        UIIcon icon = button.transform.Find("ICON").GetComponent<UIIcon>();
        icon.IconID = item.data.imageId;

        UILabel title = button.transform.Find("NAME").GetComponent<UILabel>();
        title.text = item.data.name;

        UISprite quality = icon.transform.Find("QUALITY").GetComponent <UISprite>();
        CommonTools.SetQuality(quality, item.data.qualityType);

        UILabel count = icon.transform.Find("Count").GetComponent<UILabel>();
        // Owned amount is looked up by goods id, while item.count from the gift entry is the
        // amount compared against it.
        int haveCount = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(item.data.goodsId);
        
        // NGUI colour tags: owning 2 of 5 gives "[ff0000]2/5" in red, and owning 5 of 5 gives
        // "[FFFFFF]5/5" in white.
        count.text = (haveCount < item.count ? "[ff0000]" : "[FFFFFF]") + haveCount + "/" + item.count;

        UILabel consumelabel = button.transform.Find("CONSUME").GetComponent<UILabel>();
        // The consume label shows the gift's exp value from the message, not the item data.
        consumelabel.text = mQueeGift.giftItems[i].exp.ToString();

    }

    /// <summary>
    /// Handler for the goods-change event; it redraws all three slots so the counts stay current
    /// after inventory changes.
    /// </summary>
    public void RefreshConsume()
    {
        RefreshGift(mGift1, 0);
        RefreshGift(mGift2, 1);
        RefreshGift(mGift3, 2);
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

    public override void OnOpenBegin()
    {
    }

    public override void    OnStart(object param = null)
    {
        // Any other param type leaves mQueeGift null, which the refresh calls below then
        // dereference.
        mQueeGift = param as ProtoQueen.C0940_QueenDataNotifyMessage;

        RefreshGift(mGift1, 0);
        RefreshGift(mGift2, 1);
        RefreshGift(mGift3, 2);

        // Subscribed only after the first draw; the matching removal in OnCloseComplete stops a
        // closed panel from handling further goods changes.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefreshConsume;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefreshConsume;
    }
}
