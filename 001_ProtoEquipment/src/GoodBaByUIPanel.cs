/**************************************\
 * 道具购买页面                       *
\**************************************/

using UnityEngine;

/// <summary>
/// Lets the player choose how many of an item they own to pass on, as a GoodBaby, to
/// BabyManager.RefChildGoodBaby. The count starts from the owned amount capped at 10, and the plus
/// and minus handlers change it. The count and total are kept only as label text and are reparsed
/// with Convert.ToInt32, so those labels and the price label must hold integer strings.
/// </summary>
public class GoodBaByUIPanel : ASteinUIBase
{
    private LableWidget mGoodName;          // 道具名称
    private UILabel mGoodPrice;          // 道具单价
    private LableWidget mGoodBuyNum;        // 购买道具的数量

    private UILabel mGoodTotalPrice;     // 购买道具的总价格

    private UIIcon mGoodIcon;            // 道具图片

    private UISprite mQualityFrame;       // 道具品质

    private SUISpriteWidget mBuyType;   // 购买类型
    private SUISpriteWidget mBuyType_Total; // 总花费的钱类型

    private ButtonWidget mNumPlusBtn;   // 数量增加
    private ButtonWidget mNumMinusBtn;  // 数量减少

    private ButtonWidget mConfirmBuy;   // 确认购买
    private ButtonWidget mCancel;       // 取消购买
    private ButtonWidget mBuyBtn;       // 购买

    private ItemCell cell;                     //赋值
    private int mShopId;                                // 商店ID

    public override void OnStart(object param = null)
    {
        cell = param as ItemCell;
        // Consumables and materials start at the owned count capped at 10, so 14 owned gives 10
        // and 3 owned gives 3; any other type starts at 1.
        if (cell.data.type == GoodsDataType.Consumable || cell.data.type == GoodsDataType.Material)
        {
            if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(cell.data.goodsId) >= 10)
            {
                mGoodBuyNum.Text ="10";
            }
            else
            {
                mGoodBuyNum.Text = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(cell.data.goodsId).ToString();
            }
        }
        else
        {
            mGoodBuyNum.Text = "1";
        }

        mGoodIcon.IconID = cell.data.imageId;
        mGoodName.Text = cell.data.name;
        // The total is the count times the price already in mGoodPrice's text; for example, count
        // 3 and price 20 give 60.
        mGoodTotalPrice.text = (System.Convert.ToInt32(mGoodBuyNum.Text) * System.Convert.ToInt32(mGoodPrice.text)).ToString();

        CommonTools.SetQuality(mQualityFrame, cell.data.qualityType);

        // MakePixelPerfect resizes both currency sprites to their native pixel size.
        mBuyType.sprite.MakePixelPerfect();
        mBuyType_Total.sprite.MakePixelPerfect();

    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        ShowPlayGuide();
    }
    
    private void ShowPlayGuide()
    {
        // The confirm button is registered with the guide only while guide 2009 step 4 is open,
        // and the guide gets ClickBuyBtn as its callback.
        if (!PlayerGuideManager.GetInstance().GuideIsOpen(2009, 4))    // 给娃娃购买道具
        {
            return;
        }

        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mConfirmBuy.widgetGo, ClickBuyBtn, 2009, 4);
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched first by type and then by name, so a widget with the right name but
        // another type is ignored.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Lable:
                switch (widget.widgetGo.name)
                {
                    case "PriceLabel":
                        mGoodPrice = (widget as SUILableWidget).lable;
                        break;
                    case "TotalPriceLabel":
                        mGoodTotalPrice = (widget as SUILableWidget).lable;
                        break;
                    case "GoodsBuyNumLabel":
                        mGoodBuyNum = widget as LableWidget;
                        break;                   
                    case "GoodNameLabel":
                        mGoodName = widget as LableWidget;
                        break;
                }
                break;
            case SteinUIWidgetType.Button:
                switch (widget.widgetGo.name)
                {
                    case "BuyButton":
                        mConfirmBuy = widget as ButtonWidget;
                        break;
                    case "CancelButton":
                        mCancel = widget as ButtonWidget;
                        break;
                    case "NumMinusButton":
                        mNumMinusBtn = widget as ButtonWidget;
                        break;
                    case "NumPlusButton":
                        mNumPlusBtn = widget as ButtonWidget;
                        break;
                }
                break;
            case SteinUIWidgetType.Sprite:
                switch (widget.widgetGo.name)
                {
                    case "CoinSprite":
                        mBuyType = widget as SUISpriteWidget;
                        break;
                    case "TotalCoinSprite":
                        mBuyType_Total = widget as SUISpriteWidget;
                        break;
                    case "quality_frameSprite":
                        // Only the inner UISprite of the quality frame is kept; OnStart passes it
                        // to CommonTools.SetQuality.
                        SUISpriteWidget mQualityFrame_new = widget as SUISpriteWidget;
                        mQualityFrame = mQualityFrame_new.sprite;
                        break;
                    case "GoodIcoSprite":
                        mGoodIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                }
                break;
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override string DefaultLayer 
	{
		get { return "main"; }
	}
	public override string Displayer 
	{
		get { return "Main"; }
	}
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Normal; }
    }

    public override void OnStop(object param = null)
    {
    }

    public void ClickCancelBtn()
    {
        SelfClose();
    }

    public void ClickBuyBtn()
    {
        SendGoodsInfo(mShopId);
        
    }

    public void OnClickCloseBg()
    {
        SelfClose();
    }

    /// <summary>
    /// 发送购买道具的信息
    /// </summary>
    /// <param name="shopid"></param>
    private void SendGoodsInfo(int shopid = 1)
    {
        GoodBaby gby = new GoodBaby();
        gby.Goodid = cell.data.goodsId;
        gby.Imageid = cell.data.imageId;
        gby.QualityType = cell.data.qualityType;
        // Num is parsed from the count label, so it matches the count the player sees.
        gby.Num = System.Convert.ToInt32(mGoodBuyNum.Text);

        // The chosen count is checked against the owned count for this goods id. If it is larger,
        // language string 330002 is shown through AlertHelper, and the panel stays open without
        // handing anything to BabyManager.
        if (System.Convert.ToInt32(mGoodBuyNum.Text) > RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(cell.data.goodsId))
        {
            AlertHelper.Text(ManualLangCommon.GetString(330002), 3.0f);
            
            return;
        }
   
        // On success the filled GoodBaby is handed to BabyManager.RefChildGoodBaby.
        BabyManager.GetInst().RefChildGoodBaby(gby);
        SelfClose();
        //一次性点购买后， 关闭界面
    }

    /// <summary>
    /// 快速增加数量
    /// </summary>
    public void QuickAdd()
    {
        // Below 10 the count rises by one and is clamped at 10, so 5 becomes 6 and 9 becomes 10.
        // At 10 or more it stays unchanged, and the total is recomputed in either case.
        if(System.Convert.ToInt32(mGoodBuyNum.Text)< 10)
        {
            if (System.Convert.ToInt32(mGoodBuyNum.Text) < 10)
            {
                mGoodBuyNum.Text = (System.Convert.ToInt32(mGoodBuyNum.Text) + 1).ToString();
            }
            else
            {
                mGoodBuyNum.Text = (System.Convert.ToInt32(mGoodBuyNum.Text) + 10).ToString();
            }
            if (System.Convert.ToInt32(mGoodBuyNum.Text) >= 10)
            {
                mGoodBuyNum.Text = "10";
            }
        }
        mGoodTotalPrice.text = (System.Convert.ToInt32(mGoodPrice.text) * System.Convert.ToInt32(mGoodBuyNum.Text)).ToString();
    }

    /// <summary>
    /// 快速减少数量
    /// </summary>
    public void QuickMin()
    {
        // Counts from 2 to 10 drop by one, so 10 becomes 9; counts above 10 drop by ten, so 15
        // becomes 5.
        if (System.Convert.ToInt32(mGoodBuyNum.Text) > 1)
        {
            if (System.Convert.ToInt32(mGoodBuyNum.Text) <= 10)
            {
                mGoodBuyNum.Text = (System.Convert.ToInt32(mGoodBuyNum.Text) - 1).ToString();
            }
            else
            {
                mGoodBuyNum.Text = (System.Convert.ToInt32(mGoodBuyNum.Text) - 10).ToString();
            }

            mGoodTotalPrice.text = (System.Convert.ToInt32(mGoodPrice.text) * System.Convert.ToInt32(mGoodBuyNum.Text)).ToString();
        }
        else
        {
            // At 1 or less the count is set to 9, so pressing minus at 1 gives 9, and the total
            // becomes 9 times the price.
            mGoodBuyNum.Text = "9";
            mGoodTotalPrice.text = (System.Convert.ToInt32(mGoodPrice.text) * System.Convert.ToInt32(mGoodBuyNum.Text)).ToString();
        }

    }
   
}
