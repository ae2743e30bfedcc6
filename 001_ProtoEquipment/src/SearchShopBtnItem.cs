/*
 * One option button in an explore entry. It shows how many times the option runs, what it costs (a
 * ticket item or tokens) and a countdown to the next free use. SetContentImpl takes a
 * ClientExploreOptionItem, builds the ticket cell scaled by times, notes the start time and calls
 * SetConsume(true). SetConsume chooses the display by nextFreeSecond, and Update ticks the
 * countdown and falls back to the free label at zero. An item-count event for the same goods
 * redraws the cost without restarting the timer. Clicks send request 1031, at most one per second.
 */
using UnityEngine;

public class SearchShopBtnItem : ASUIItemBase
{

    UILabel mBtnDes;
    UILabel mTimeLbl;

    UILabel mTimeLbl2;

    UILabel mPlus;
    UIIcon mIcon;
    /// <summary>
    /// Countdown length in seconds, measured from timeTmep; -1 means no countdown is running.
    /// </summary>
    int timeLeft;
    float timeTmep;

    /// <summary>
    /// Tracks whether the countdown display is active, so Update switches to the free label only
    /// once.
    /// </summary>
    bool isCounting = false;
    ItemCell mCell;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "btnDes":
                mBtnDes = (widget as SUILableWidget).lable;
                break;
            case "timeLbl":
                mTimeLbl = (widget as SUILableWidget).lable;
                break;
            case "timeLbl2":
                mTimeLbl2 = (widget as SUILableWidget).lable;
                break;
            case "plus":
                mPlus = (widget as SUILableWidget).lable;
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "consumeBtn":
                mConsumeBtn = widget.widgetGo;
                break;

        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Subscribed here and removed in OnRemove; the two must stay paired, or a removed item
        // keeps reacting to item changes.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += HandleOnItemChangeEvent;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= HandleOnItemChangeEvent;
    }


    void HandleOnItemChangeEvent(ItemCellUpdateType type, ItemCell cell)
    {
        if (type == ItemCellUpdateType.Count)
        {
            // mCell exists only for options with ticket goods, and the mIcon check ensures the
            // widgets are assembled.
            if (cell != null && cell.data != null && mCell != null && mCell.data != null && mIcon != null)
            {
                if (cell.data.goodsId == mCell.data.goodsId)
                {
                    // Passing false redraws the cost but leaves the running countdown alone.
                    SetConsume(false);
                }
            }
        }
    }

    GameObject mConsumeBtn;
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        // Content must be a ClientExploreOptionItem; timeLeft and isCounting are reset before
        // SetConsume decides again.
        var data = content as ClientExploreOptionItem;
        timeLeft = -1;
        isCounting = false;
        mBtnDes.text = string.Format(ManualLangCommon.GetString(856), data.optionItem.times);
        if (data.ticketGoods.item != null)
        {
            mCell = CommonTools.GetItemCell(data.ticketGoods);
            // The ticket cost scales with times. Example: 2 tickets per run and times 5 make 10
            // needed.
            mCell.count *= data.optionItem.times;
        }
        timeTmep = Time.realtimeSinceStartup;
        SetConsume(true);
    }

    void SetConsume(bool restTime)
    {
        // Reads the stored option data instead of a parameter, so the item-change handler can call
        // it as well.
        var data = _itemData as ClientExploreOptionItem;
        switch (data.optionItem.nextFreeSecond)
        {
            // Zero means free now: no time text, the free string, and no cost icon.
            case 0:
                mTimeLbl.text = string.Empty;
                mTimeLbl2.text = ManualLangCommon.GetString(92005);
                mPlus.text = string.Empty;
                mIcon.IconID = 0;
                break;
            // Tickets are shown when the player owns enough or when tokenType is 0 or less.
            // Otherwise the token cost is shown. Example: need 10, have 4, tokenType 2 shows the
            // token value with the button at x 0. Having 12 shows "name [FFFFFFFF]12[-]/10" with
            // the button at x -40. With tokenType 0 and 4 owned, the count is coloured with
            // CommonTools.Red instead.
            case -1:
                mTimeLbl.text = string.Empty;
                mTimeLbl2.text = string.Empty;
                if (data.ticketGoods.item != null)
                {
                    int mHave = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mCell.data.goodsId);
                    if (mHave >= mCell.count || data.optionItem.tokenType <= 0)
                    {
                        mPlus.text = string.Format("{0} {1}{2}[-]/{3}", mCell.data.name,
                            mHave >= mCell.count ? "[FFFFFFFF]" : CommonTools.Red, mHave, mCell.count);
                        mIcon.IconID = mCell.data.imageId;
                        mConsumeBtn.transform.localPosition = new Vector3(-40, -40, 0);
                    }
                    else
                    {
                        mPlus.text = data.optionItem.tokenValue.ToString();
                        mIcon.IconID = CommonTools.GetTokenTypeIcon(data.optionItem.tokenType);
                        mConsumeBtn.transform.localPosition = new Vector3(0, -40, 0);
                    }
                }
                else
                {
                    mPlus.text = data.optionItem.tokenValue.ToString();
                    mIcon.IconID = CommonTools.GetTokenTypeIcon(data.optionItem.tokenType);
                    mConsumeBtn.transform.localPosition = new Vector3(0, -40, 0);
                }
                break;
            // A positive value works like -1 but has no tokenType fallback: short on tickets
            // always shows tokens. If restTime is false after the countdown has already ended,
            // isCounting is set while timeLeft is still -1, and Update immediately restores the
            // free label.
            default:
                mTimeLbl.text = string.Empty;
                mTimeLbl2.text = string.Empty;
                if (data.ticketGoods.item != null)
                {
                    int mHave = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mCell.data.goodsId);
                    if (mHave >= mCell.count)
                    {
                        mPlus.text = string.Format("{0} {1}{2}[-]/{3}", mCell.data.name,
                            mHave >= mCell.count ? "[FFFFFFFF]" : CommonTools.Red, mHave, mCell.count);
                        mIcon.IconID = mCell.data.imageId;
                        mConsumeBtn.transform.localPosition = new Vector3(-40, -40, 0);
                    }
                    else
                    {
                        mPlus.text = data.optionItem.tokenValue.ToString();
                        mIcon.IconID = CommonTools.GetTokenTypeIcon(data.optionItem.tokenType);
                        mConsumeBtn.transform.localPosition = new Vector3(0, -40, 0);
                    }
                }
                else
                {
                    mPlus.text = data.optionItem.tokenValue.ToString();
                    mIcon.IconID = CommonTools.GetTokenTypeIcon(data.optionItem.tokenType);
                    mConsumeBtn.transform.localPosition = new Vector3(0, -40, 0);
                }
                isCounting = true;
                if (restTime)
                {
                    timeLeft = data.optionItem.nextFreeSecond;
                    mTimeLbl.text = string.Format("{0}{1}", CommonTools.ConvertToHMS(timeLeft),
                        ManualLangCommon.GetString(92006));
                }
                break;
        }
    }




    void Update()
    {
        // A negative timeLeft while counting switches the item to the free state once, then idles.
        if (timeLeft < 0)
        {
            if (isCounting)
            {
                mPlus.text = string.Empty;
                mTimeLbl.text = string.Empty;
                mTimeLbl2.text = ManualLangCommon.GetString(92005);
                mIcon.IconID = 0;
                isCounting = false;
            }
            return;
        }
        isCounting = true;

        // Remaining time is timeLeft minus the time elapsed since timeTmep. Example: 3600 with 100
        // s elapsed leaves 3500, shown as h:m:s after truncation to int.
        float value = timeLeft - Time.realtimeSinceStartup + timeTmep;
        if (value <= 0)
        {
            timeLeft = -1;
        }
        else
        {
            mTimeLbl2.text = string.Empty;
            mTimeLbl.text = string.Format("{0}{1}", CommonTools.ConvertToHMS((int)value),
                ManualLangCommon.GetString(92006));
        }
    }


    float timeTemp;
    public void OnBtnClick()
    {

        // Clicks within one real-time second of the previous one are ignored; timeTemp is separate
        // from timeTmep.
        if (Time.realtimeSinceStartup - timeTemp < 1f)
            return;
        timeTemp = Time.realtimeSinceStartup;

        ClientExploreOptionItem data = GetData() as ClientExploreOptionItem;

        ProtoExplore.C1031_ExploreDoneReqMessage message = new ProtoExplore.C1031_ExploreDoneReqMessage();
        // The request carries the explore id and the option's run count.
        message.exploreId = data.optionItem.exploreId;
        message.num = data.optionItem.times;
        var mRpcNotification = GameServerHelper.GetInstance().GetMessage(1031);
        mRpcNotification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(mRpcNotification);
    }

    public void ShowTips()
    {
        // mCell is set only when the option has ticket goods.
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }

}
