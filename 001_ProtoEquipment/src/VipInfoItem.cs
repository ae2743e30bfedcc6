/*
 * Controls a VIP preview entry filled from a VipItemInfoVo. SetContentImpl stores the data, then
 * RefreshLeft builds the privilege rows, title and blessing button, and RefreshRight fills up to
 * six reward slots, the prices and the buy label. The button handlers wired during assembly read
 * the stored mInfoVo when clicked and send requests through VipServerRequest. SetBuyState changes
 * only the stored flag; the buy label changes only when UpdateBuyState runs.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoVip;
using ProtoGoodsCommon;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoCommon;

/// <summary>
/// Vip预览面板内容控制类
/// </summary>
public class VipInfoItem : ASUIItemBase
{
    /// <summary>
    /// Set only by SetContentImpl; the click handlers act on whatever content was set last.
    /// </summary>
    public VipItemInfoVo mInfoVo { get; private set; }


    /// <summary>
    /// 左边信息面板 VIP等级 Label，过去vip等级和对应权限
    /// </summary>
    private UILabel mLeftTitle;
    /// <summary>
    /// 左边信息面板的GameObject
    /// </summary>
    private GameObject mInfoLabelObj;
    /// <summary>
    /// 左边信息面板的 UIGrid，用于动态生成权限信息文本
    /// </summary>
    private UIGrid mLeftInfoGrid;
    /// <summary>
    ///左边信息面板的 ScrollView ，用于滚动查看信息
    /// </summary>
    private UIScrollView mLeftScroll;

    /// <summary>
    /// 右边信息面板VIP的Title
    /// </summary>
    private UILabel mRightTitle;
    /// <summary>
    /// 右边道具预设体
    /// </summary>
    private GameObject mRewardItem;
    /// <summary>
    /// 物品 Grid
    /// </summary>
    private UIGrid mRightGrid;

    /// <summary>
    /// 祝福Button
    /// </summary>
    private GameObject mBlessingBtn;
    /// <summary>
    /// 商城Button
    /// </summary>
    private GameObject mShopBtn;
    /// <summary>
    /// 原价
    /// </summary>
    private UILabel mOriginalPriceLabel;
    /// <summary>
    /// Its child "Label" holds the current price number; this label's own text is the caption.
    /// </summary>
    private UILabel mCurrentPriceLabel;
    /// <summary>
    /// 购买文本
    /// </summary>
    private UILabel mBuyBtnLabel;


    /// <summary>
    /// Taken from the first UILabel found under the blessing button; UpdateBlessing sets its text.
    /// </summary>
    private UILabel mBlessingLabel;
    private UILabel mShopBtnLabel;

     /// <summary>
    /// Vip界面底部按钮Grid
    /// </summary>
    private UIGrid mLeftBtnsGrid;

    private void Shop_Btn_Click(GameObject go)
    {
        // A ShopID of 0 is treated as having no shop, and nothing is sent.
        if (mInfoVo.ShopID != 0)
        { 
            CommonTools.SendShopReq(mInfoVo.ShopID,0 ); 
        }
    }
    private void Blessing_Btn_Click(GameObject go)
    {
        // Only the Unclaimed state sends a request; clicks in the Already state, where the button
        // is still visible, do nothing.
        if (mInfoVo.State == EnumBlessingState.Unclaimed) {
            VipServerRequest.SendVipBlessing();
        }
    }
    private void Buy_Btn_Click(GameObject go)
    {
        // Requests the gift for the VIP level this entry shows.
        VipServerRequest.SendVipBuyRequest(mInfoVo.CurVipLevel);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "leftTitleLabel":
                mLeftTitle = widget.GetComponent<UILabel>();
                break;


            case "RightTitleLabel":
                mRightTitle = widget.GetComponent<UILabel>();
                break;


            case "leftGrid":
                mLeftInfoGrid = widget.GetComponent<UIGrid>();
                break;
            case "infoLabel":
                mInfoLabelObj = widget.widgetGo;
                break;

            case "blessingButton":
                mBlessingBtn = widget.widgetGo;
                mBlessingLabel = widget.widgetGo.GetComponentInChildren<UILabel>();
                // onClick is assigned rather than added to, so assembling again replaces the
                // handler instead of stacking a second one.
                UIEventListener.Get(widget.widgetGo).onClick = Blessing_Btn_Click;
                break;
            case "shopButton":
                UIEventListener.Get(widget.widgetGo).onClick = Shop_Btn_Click;
                break;
             case "rightGrid":
                mRightGrid=widget.GetComponent<UIGrid>();
                break;
            case "RewardItem":
                mRewardItem = widget.widgetGo;
                break;
            case "originalPriceLabel":
                mOriginalPriceLabel = widget.GetComponent<UILabel>();
                break;
            case "currentPriceLabel":
                mCurrentPriceLabel = widget.GetComponent<UILabel>();
                break;
            case "buyButton":
                mBuyBtnLabel = widget.widgetGo.GetComponentInChildren<UILabel>();
                UIEventListener.Get(widget.widgetGo).onClick = Buy_Btn_Click;
                break;
            case "BtnsGrid":
                mLeftBtnsGrid = widget.GetComponent<UIGrid>();
                break;
            case "Scroll View":
                mLeftScroll = widget.GetComponent<UIScrollView>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        this.mInfoVo = content as VipItemInfoVo;
        RefreshLeft();
        RefreshRight();
       
    }

    private void RefreshLeft()
    {
        List<Transform> ItemList = mLeftInfoGrid.GetChildList();
        // For example, 5 privileges and 3 existing rows give a difference of 2, so two clones of
        // mInfoLabelObj are added. 2 privileges and 5 rows give -3, so the last three rows are
        // destroyed.
        int difference = mInfoVo.Purview.Count - ItemList.Count;
        for (int i = 0; i < Mathf.Abs(difference);i++)
        {      
            if (difference > 0)
            {
                GameObject newItem = NGUITools.AddChild(mLeftInfoGrid.gameObject, mInfoLabelObj);
                newItem.SetActive(true);
            }
            else if(difference < 0)
            {

               // Counting down from the end keeps the first rows. Unity's Destroy takes effect at
               // the end of the frame, so the fill loop below reads only indices below
               // Purview.Count, which are all kept rows.
               GameObject.Destroy( ItemList[ItemList.Count - 1-i].gameObject);       
            }                           
        }

        for (int i = 0; i < mInfoVo.Purview.Count; i++)
        {
            Transform t = mLeftInfoGrid.GetChild(i);
            VipPurviewItem info = mInfoVo.Purview[i];
            if (t != null) {
                // Each row shows the name in CommonTools.General_Black and then the value behind
                // an NGUI colour tag; the Info label is cleared.
                t.transform.Find("Name").GetComponent<UILabel>().text = CommonTools.General_Black + string.Format("{0}  [9EFF93]{1}", info.name, info.value);
                t.transform.Find("Info").GetComponent<UILabel>().text = string.Empty;
            }
        }
        // For example, level 3 gives "V3" followed by localized string 67002.
        mLeftTitle.text = string.Format("V{0}{1}", mInfoVo.CurVipLevel, ManualLangCommon.GetString(67002));
        mLeftInfoGrid.Reposition();
        // The grid is repositioned first, so the scroll view resets against the new layout.
        mLeftScroll.ResetPosition();
        UpdateBlessing();
   
        // UpdateBlessing can show or hide the blessing button, so the button grid is laid out
        // again afterwards.
        mLeftBtnsGrid.Reposition();
    }

    private void RefreshRight()
    {

        List<Transform> ChildList = mRightGrid.GetChildList();
        List<object> templist = new List<object>();
        // Goods are added before tokens, so goods take the first slots.
        foreach(GoodsLiteItem good in mInfoVo.Gift.reward.goodses)
        {
            templist.Add(good);
        }
        foreach (TokenTypeValueItem token in mInfoVo.Gift.reward.tokens)
        {
            templist.Add(token);
        }
        // More than six rewards logs an error and returns before any slot, title, price or buy
        // label is touched, so the right side keeps whatever it showed before.
        if (templist.Count > 6)
        { 
            Debug.LogError("奖励物品数量超过6个了，放不下了");
            return;
        }
        // The grid is expected to have at least six children. Slot i shows reward i while i is
        // below the reward count and is hidden otherwise; for example, 4 rewards show slots 0 to 3
        // and hide slots 4 and 5.
        for (int i = 0; i < 6; i++)
        {
            Transform child = ChildList[i];          
            if (i+1 <= templist.Count)
            {
                if (child != null)
                {
                    child.gameObject.SetActive(true);

                    // The MailRewardItem component is added the first time a slot is used and
                    // reused on later fills.
                    MailRewardItem goodsItem = child.GetComponent<MailRewardItem>();
                    if (goodsItem == null)
                    {
                        goodsItem = child.gameObject.AddComponent<MailRewardItem>();
                    }
                    goodsItem.AutoAssembleUI(false);
                    goodsItem.SetContentImpl(SetUpMailRewardInfo(templist[i]));
                    child.gameObject.SetActive(true);
                }
            }
            else
            {
                child.gameObject.SetActive(false);
            }  
        }
        // repositionNow asks the grid to lay itself out on its next update rather than
        // immediately.
        mRightGrid.repositionNow = true;
        mRightTitle.text = string.Format("V{0}{1}", mInfoVo.CurVipLevel, ManualLangCommon.GetString(67003));
        // When the original price equals the current price, the original-price label is hidden.
        // Otherwise its child shows the number and the label itself shows caption 67004.
        if (mInfoVo.Gift.priceOriginal == mInfoVo.Gift.price)
        {
            mOriginalPriceLabel.gameObject.SetActive(false);
        }
        else
        {
            mOriginalPriceLabel.gameObject.SetActive(true);
            mOriginalPriceLabel.transform.Find("Label").GetComponent<UILabel>().text = mInfoVo.Gift.priceOriginal.ToString();
            mOriginalPriceLabel.text = ManualLangCommon.GetString(67004);
        }
        mCurrentPriceLabel.transform.Find("Label").GetComponent<UILabel>().text = mInfoVo.Gift.price.ToString();
        mCurrentPriceLabel.text = ManualLangCommon.GetString(67005);
        UpdateBuyState();
    }

    internal void UpdateBlessing()
    {
        // NotOpen hides the button, while Unclaimed and Already show it with different text. Any
        // other state leaves the button as it was.
        switch (mInfoVo.State)
        {
            case EnumBlessingState.NotOpen:
                mBlessingLabel.text = ManualLangCommon.GetString(67008);
                mBlessingBtn.SetActive(false);
                break;
            case EnumBlessingState.Unclaimed:
                mBlessingLabel.text = ManualLangCommon.GetString(67009);
                mBlessingBtn.SetActive(true);
                break;
            case EnumBlessingState.Already:
                mBlessingLabel.text = ManualLangCommon.GetString(67010);
                mBlessingBtn.SetActive(true);
                break;
        }
    }
    internal void SetBuyState(bool isBuyed = true)
    {
        // Only the flag changes; call UpdateBuyState to change the label.
        mInfoVo.isBuyedGift = isBuyed;
    }
    internal void UpdateBuyState()
    {
        if (mInfoVo.isBuyedGift == false)
        {
            // String 67007 is used before the gift is bought and 67012 after.
            mBuyBtnLabel.text = ManualLangCommon.GetString(67007);
        }
        else
        {
            mBuyBtnLabel.text = ManualLangCommon.GetString(67012);
        }
    }

    //
    //内部方法
    //

    private MailRewardInfo SetUpMailRewardInfo(object numItem)
    {
        // Wraps one reward in a MailRewardInfo, filling the field that matches its runtime type.
        // An object of neither type leaves both fields as the constructor set them.
        MailRewardInfo info = new MailRewardInfo();
        if (numItem is GoodsBaseNumItem)
        {
            info.mGoodsBaseNumItem = numItem as GoodsBaseNumItem;
        }
        else if (numItem is TokenTypeValueItem)
        {
            info.mTokenTypeValueItem = numItem as TokenTypeValueItem;
        }
        return info;
    }
}

/// <summary>
/// Vip预览面板用
/// </summary>
public class VipItemInfoVo
{
    //祝福状态
    public EnumBlessingState State { get; set; }
    //权限描述
    public List<VipPurviewItem> Purview { get; set; }
    //Vip商城道具
    public VipGiftItem Gift { get; set; }
    //Vip等级
    public int CurVipLevel { get; set; }
    //商店ID
    public int ShopID { get; set; }
    /// <summary> 已经购买  </summary>
    public  bool isBuyedGift { get; set; }
}
