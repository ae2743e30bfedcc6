/*
 * Renders one mail row and one reward cell for the mail UI. MailItem binds its label, sprite and
 * toggle widgets by widget type and object name during assembly, and fills them from a
 * ProtoMail.MailListItem in SetContentImpl. When clicked, MailItem marks itself read locally and
 * sends request 1002 for the mail's body. MailRewardItem binds its widgets by object name alone,
 * fills them from an ItemCell, and can be grayed out with RefreshExtract once its attachment has
 * been claimed. MailRewardInfo only groups a goods entry, a token entry and an index.
 */
using Albenor.Commons.Network;
using System;
using System.Text;
using UnityEngine;

public class MailItem : ASUIItemBase
{
    /// <summary>
    /// 邮件Id
    /// </summary>
    public string ID;
    /// <summary>
    /// 选项栏
    /// </summary>
    public UIToggle mToggle;
    /// <summary>
    /// 选中图片
    /// </summary>
    public SpriteWidget mSelectedSprite { private set; get; }
    /// <summary>
    /// 是否可领取物品
    /// </summary>
    public SpriteWidget mNoSprite;


    /// <summary>
    /// 信件标题
    /// </summary>
    private LableWidget mMailTitle;
    /// <summary>
    /// 发送时间
    /// </summary>
    private LableWidget mMailSendTime;
    /// <summary>
    /// 过期时间
    /// </summary>
    private LableWidget mExpirationTime;
    /// <summary>
    /// 是否已阅读
    /// </summary>
    private SpriteWidget mIsReadSprite;

    /// <summary>
    /// Set only by SetContentImpl; it stays null when the content was null or not a MailListItem,
    /// and ClickMailItem checks for that before reading it.
    /// </summary>
    public ProtoMail.MailListItem Data { private set; get; }

    /// <summary>
    /// Local read flag. It starts from Data.read and is set by ClickMailItem without changing Data,
    /// so the owning list's unread count reads this field rather than Data.read.
    /// </summary>
    public bool IsRead = false;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by type first, then labels and sprites by game object name; a name
        // with no case is ignored and its field stays null.
        switch (widget.Type)
        {
            case SteinUIWidgetType.SteinUIWidgetType_Toggle:
                mToggle = widget.GetComponent<UIToggle>();
                break;

            case SteinUIWidgetType.SteinUIWidgetType_Label:
                switch (widget.widgetGo.name)
                {
                    case "NameLabel": mMailTitle = widget as LableWidget; break;
                    case "DateLabel": mMailSendTime = widget as LableWidget; break;
                    case "TimeLabel": mExpirationTime = widget as LableWidget; break;
                }
                break;

            case SteinUIWidgetType.SteinUIWidgetType_Sprite:
                switch (widget.widgetGo.name)
                {
                    case "MailStatusFlagSprite": mIsReadSprite = widget as SpriteWidget; break;
                    case "SelectedSprite": mSelectedSprite = widget as SpriteWidget; break;
                    case "noSprite": mNoSprite = widget as SpriteWidget; break;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // The selection highlight is cleared before the null checks, so even empty content leaves
        // the row unselected.
        NGUITools.SetActive(mSelectedSprite.widgetGo.gameObject, false);
        if (content == null) { return; }
        Data = content as ProtoMail.MailListItem;
        if (Data == null) return;

        ID = Data.mailId;
        this.StrId = Data.mailId;
        mMailTitle.Text = Data.title;
        mMailSendTime.Text = Data.sendTime;
        // Expiry text is the day count followed by localized string 290000; for example, 7 gives
        // "7" followed by that string.
        mExpirationTime.Text = Data.expiredDay.ToString() + ManualLangCommon.GetString(290000);

        IsRead = Data.read;
        if (Data.read)
        {
            mIsReadSprite.SpriteName = "tg_mailyd";
        }
        else
        {
            mIsReadSprite.SpriteName = "tg_mailwd";
        }

        #region 附件处理
        // Appendix 0 hides mNoSprite and 1 or 2 shows it; any other value leaves its current
        // visibility unchanged.
        switch (Data.appendix)
        {
            case 0:
                mNoSprite.widgetGo.SetActive(false);
                break;
            case 1:
            case 2:
                mNoSprite.widgetGo.SetActive(true);
                break;
            default:
                break;
        }
        #endregion
        // Rows start unchecked; a row becomes checked through the list's select-all toggle or when
        // it is clicked.
        mToggle.value = false;
    }
    /// <summary>
    /// 点击MailItem
    /// </summary>
    public void ClickMailItem()
    {
        mSelectedSprite.widgetGo.gameObject.SetActive(true);
        // Item event 0 is raised before the Data check, so it is raised even for a row with no
        // data.
        this.InvokeItemEvent(0);
        if (Data != null)
        {
            // Only the local state changes here; Data.read keeps its server value.
            if (!Data.read)
            {
                mIsReadSprite.SpriteName = "tg_mailyd";
                IsRead = true;
            }            
            // The detail request is sent on every click, whether or not the mail was already read.
            SendMailInfoMessage();
        }
    }

    public void SendMailInfoMessage()
    {
        // Reads Data.mailId without a null check, so callers must ensure Data is set, as
        // ClickMailItem does.
        ProtoMail.C1002_MailInfoReqMessage mailInfoMessage = new ProtoMail.C1002_MailInfoReqMessage();
        Notification mailInfoNotification = GameServerHelper.GetInstance().GetMessage(1002);
        mailInfoMessage.mailId = Data.mailId;
        mailInfoNotification.SetData(mailInfoMessage);
        GameServerHelper.GetInstance().SendMessage(mailInfoNotification);
    }
}

/// <summary>
/// Groups a goods count entry, a token type/value entry and an index.
/// </summary>
public class MailRewardInfo
{
    public ProtoGoodsCommon.GoodsBaseNumItem mGoodsBaseNumItem;
    public ProtoCommon.TokenTypeValueItem mTokenTypeValueItem;
    public int index;
}
public class MailRewardItem : ASUIItemBase
{
    private UILabel mRewardItemNum;
    private UISprite mRewardItemQualityFrame;
    private UIIcon mRewardItemIcon;
    private UILabel mLevelLabel;
    private GameObject mEffect;
    private UISprite mChip;
    private ItemCell mCell;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "qualitySprite":
                mRewardItemQualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "rewardIconSprite":
                mRewardItemIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "LEVEL":
                mLevelLabel = (widget as SUILableWidget).lable;
                break;
            case "rewardNumLabel":
                mRewardItemNum = (widget as SUILableWidget).lable;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = (widget as SUISpriteWidget).sprite;
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        if (content == null) { return; }
        mCell = content as ItemCell;
        if (mCell == null) return;

        mRewardItemIcon.IconID = mCell.data.imageId;
        // Both sprites are un-grayed, so a cell grayed by an earlier RefreshExtract shows in color
        // again when it is given new content.
        ColorUtils.GraySprite(mRewardItemIcon.UISprite, false);
        CommonTools.SetQuality(mRewardItemQualityFrame, mCell.data.qualityType);
        ColorUtils.GraySprite(mRewardItemQualityFrame, false);
        mRewardItemNum.text = CommonTools.GetChineseAmount(mCell.count);
        CommonTools.SetGoodsLevel(mLevelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void ClickRewardItem()
    {
        TipsUtils.OpenTips(TipsSource.MailSystem, mCell);
    }
    /// <summary>
    /// Marks the reward as claimed by graying the icon and frame and hiding the effect;
    /// SetContentImpl reverses the graying.
    /// </summary>
    public void RefreshExtract()
    {
        ColorUtils.GraySprite(mRewardItemIcon.UISprite, true);
        ColorUtils.GraySprite(mRewardItemQualityFrame, true);
        mEffect.SetActive(false);
    }
}
