/*
 * Displays one slot of the player's own auction booth from a BoothGridData. A slot with level 0 is
 * open and shows either a listing with its price, count and remaining time, or nothing. Any other
 * level shows a VIP lock text with that level. Withdrawing asks for confirmation through an alert
 * and then sends message 855 with the listing id, and yelling sends message 856 with mGoodid.
 * EnableYellBtn keeps the button collider, the gray background and the data's mIsCanYell flag in
 * step.
 */
using UnityEngine;
using ProtoAuction;

/// <summary>
/// Content for one booth slot: its index, its level, the own listing (null for an empty slot) and
/// whether yelling is allowed.
/// </summary>
public class BoothGridData
{ 
    public int mIndex ;
    public AuctionMyselfItem mItem;
    public int mLevel ;
    /// <summary>
    /// Written back by BoothItem.EnableYellBtn, so the flag holds when the same data object is set
    /// again.
    /// </summary>
    public bool mIsCanYell;
    public BoothGridData(int index,int level,AuctionMyselfItem item,bool canyell)
    {
        mIndex = index;
        mLevel = level;
        mItem = item;
        mIsCanYell = canyell;
    }
}

public class BoothItem : ASUIItemBase
{

    GameObject mItemBg;

    GameObject mContent;

    UILabel mLockLabel;
    bool IsLocked;
    public BoothGridData mData;
    //icon
    UIIcon mIcon;
    UISprite mItemQulity;         //品质
    UILabel mEquipName;		    //物品名称
    UILabel mPriceLabel;           //物品价格
    UILabel mRemainLabel;
    /// <summary>
    /// Listing id parsed to int in SetItemInfo and turned back to text for the yell request.
    /// </summary>
    public int mGoodid;           //商品id
    UIButton mYellBtn;
    UIWidget mBtnWidget;
    public SteinTimer mTimer;
    /// <summary>
    /// Mirrors mData.mIsCanYell after each EnableYellBtn call.
    /// </summary>
    public bool mIscanYell;
    UISprite mYellBg;
    BoxCollider mBtnClo;
    UIWidget mYellBtnwidget;
    UISprite coinSprite;

    UILabel mCountLabel;

    UISprite mChip;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Children are bound by exact GameObject name; an unmatched name leaves its field null.
        switch (widget.widgetGo.name)
        {
            case "ItemBg":
                {
                    mItemBg = widget.widgetGo;
                    break;
                }
            case "Content":
                {
                    mContent = widget.widgetGo;
                    break;
                }
            case "LockLabel":
                {
                    mLockLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "ItemIcon":
                {
                    mIcon = widget.widgetGo.GetComponent<UIIcon>();
                    break;
                }
            case "Qulity":
                {
                    mItemQulity = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "Chip":
                {
                    mChip = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "EquipName":
                {
                    mEquipName = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "PriceLab":
                {
                    mPriceLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "RemainTime":
                {
                    mRemainLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "YellBtn":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickYellBtn;
                    mYellBtnwidget = widget.widgetGo.GetComponent<UIWidget>();
                    mYellBtn = widget.widgetGo.GetComponent<UIButton>();
                    // This collider is what EnableYellBtn switches to stop or allow clicks.
                    mBtnClo = widget.widgetGo.GetComponent<BoxCollider>();
                    break;
                }
            case "ShelvesBtn":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickShelveBtn;
                    break;
                }
            case "YellBg":
                {
                    mYellBg = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "Count":
                {
                    mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "CoinSprite 1":
                {
                    coinSprite = widget.GetComponent<UISprite>();
                    break;
                }
            default:
                break;
        }
    }

    #region 按钮事件
    /// <summary>
    /// 下架请求
    /// </summary>
    /// <param name="go"></param>
    void OnClickShelveBtn(GameObject go)
    {
        // The request is sent only from OnClickConfirmShelve; the cancel choice has no callback.
        AlertHelper.openAlert(
            ManualLangCommon.GetString(60110),
            ManualLangCommon.GetString(45408),
            ManualLangCommon.GetString(12004),
            OnClickConfirmShelve,
            ManualLangCommon.GetString(12005),
            null);      
        return ;
    }

    void OnClickConfirmShelve(object data)
    {
        ProtoAuction.C0855_AuctionDownReqMessage message = new C0855_AuctionDownReqMessage();
        // With no data bound, the request is still sent, with its id left unset.
        if (mData != null)
        {
            message.id = mData.mItem.id;
        }
        Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(855);
        notify.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    /// <summary>
    /// 喊话请求
    /// </summary>
    /// <param name="go"></param>
    void OnClickYellBtn(GameObject go)
    {
        ProtoAuction.C0856_AuctionYellReqMessage message = new C0856_AuctionYellReqMessage();
        // Uses mGoodid, which is set only when SetItemInfo has shown a listing.
        message.id = mGoodid.ToString();
        Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(856);
        notify.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    #endregion

    public override void SetContentImpl(object content)
    {
        // mData is read without a null check, so content has to be a BoothGridData.
        mData = content as BoothGridData;
        mIscanYell = mData.mIsCanYell;
        // Level 0 means the slot is open; any other level hides the content and shows the lock
        // text.
        if (mData.mLevel == 0)
        {
            mItemBg.SetActive(true);
            mLockLabel.gameObject.SetActive(false);

            if (mData.mItem != null)
            {
                SetItemInfo(mData.mItem);
                mContent.SetActive(true);

                if (mIscanYell)
                {
                    EnableYellBtn(true);
                }
                else
                {
                    EnableYellBtn(false);
                }         
            }
            else
            {
                mContent.SetActive(false);
            }          
        }
        else
        {
            mContent.SetActive(false);
            mItemBg.SetActive(true);
            // "VIP" is joined to the localized format before formatting, so level 3 fills the
            // placeholder with "3" after that prefix.
            mLockLabel.text = string.Format("VIP" + ManualLangCommon.GetString(24003), mData.mLevel.ToString());
            mLockLabel.gameObject.SetActive(true);
        }
        gameObject.SetActive(true);
    }

    void SetItemInfo(AuctionMyselfItem auctionitem)
    {
		ItemCell cell = CommonTools.GetItemCellForLite(auctionitem.item);

        mEquipName.text = cell.data.name;
        mIcon.IconID = cell.data.imageId;
        // auctionitem.id has to be numeric text; int.Parse throws otherwise.
        mGoodid = int.Parse(auctionitem.id);
        CommonTools.SetQuality(mItemQulity, cell.data.qualityType);
        mPriceLabel.text = auctionitem.price.ToString();

        mCountLabel.text = CommonTools.GetChineseAmount(cell.count);
        mRemainLabel.text = ManualLangCommon.GetString(394) + "  " + auctionitem.remainTime;
        // The coin sprite is picked from the listing's price type.
        coinSprite.spriteName = CommonTools.GetTokenTypeSmallIcon(auctionitem.priceType);
		CommonTools.SetChipFlag(mChip, cell);
    }

    /// <summary>
    /// Resets the slot to empty and unlocked, re-enables the yell collider and ungrays its
    /// background, without changing mIscanYell.
    /// </summary>
    public override void ClearContent()
    {
        mItemBg.SetActive(true);
        mLockLabel.gameObject.SetActive(false);
        mContent.SetActive(false);
        mData = null;
        mBtnClo.enabled = true;
        ColorUtils.GraySprite(mYellBg, false);
    }

    /// <summary>
    /// 设置喊话按钮的可用性
    /// </summary>
    public void EnableYellBtn(bool enable)
    {
        // The state goes into the data first so that a later SetContentImpl with the same object
        // restores it. Disabling turns the collider off so clicks stop, and grays the background;
        // this writes into mData, so data has to be bound.
        mData.mIsCanYell = enable;
        if (enable)
        {
            mBtnClo.enabled = true;
            ColorUtils.GraySprite(mYellBg, false);
            mIscanYell = true;
        }
        else
        {
            mBtnClo.enabled = false;
            ColorUtils.GraySprite(mYellBg, true);
            mIscanYell = false;
        }
    }
   
}
