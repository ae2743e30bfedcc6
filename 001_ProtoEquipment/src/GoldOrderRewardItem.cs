/*
 * Shows one reward slot of the gold-order reward list and sends a claim request for its level when
 * clicked. SetContentImpl fills the icon, quality, count, level, effect and chip from an ItemCell.
 * SetOrderLevel and SetOpen have to be called before SetCanGet, because SetCanGet reads the open
 * flag. Clicking sends message 1632 with the activity ID and this slot's level.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class GoldOrderRewardItem : ASUIItemBase
{
    private UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mNumLabel;
    private UILabel mLevelLabel;
    private GameObject mEffect;
    private UISprite mChip;

    private ItemCell mCell;
    
    private GameObject mGetFlag;
    private GameObject mMask;
    private GameObject mCanGetEffectGo;
    private ParticleEffectProxy mCanGetEffect;
    private GameObject mPoint;
    /// <summary>
    /// Level this slot stands for, sent as the request's level. It is 0 until SetOrderLevel is
    /// called.
    /// </summary>
    private int mOrderLevel;
    /// <summary>
    /// Whether the slot is unlocked. It gates both markers in SetCanGet.
    /// </summary>
    private bool mOpen;

    public void SetOrderLevel(int orederLevel)
    {
        mOrderLevel = orederLevel;
    }

    override public void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ICON":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "COUNT":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LEVEL":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "getFlag":
                mGetFlag = widget.widgetGo;
                break;
            case "mask":
                mMask = widget.widgetGo;
                break;
            case "canGetEffect":
                mCanGetEffectGo = widget.widgetGo;
                break;
            case "point":
                mPoint = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mCell = content as ItemCell;

        mIcon.IconID = mCell.data.imageId;

        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        // Unlike the goods template, this shows the count even when it is 1.
        mNumLabel.text = mCell.count.ToString();

        CommonTools.SetGoodsLevel(mLevelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    /// <summary>
    /// Only an open slot shows a marker: the point when the reward can be taken, the get flag when
    /// it cannot. A closed slot shows neither, whatever canGet is.
    /// </summary>
    public void SetCanGet(bool canGet)
    {
        mPoint.SetActive(canGet&&mOpen);
        mGetFlag.SetActive(!canGet&&mOpen);
    }

    /// <summary>
    /// Closed slots show the mask.
    /// </summary>
    public void SetOpen(bool isOpen)
    {
        mOpen = isOpen;
        mMask.SetActive(!isOpen);
    }

    /// <summary>
    /// Hides the point, the flag and the mask but leaves mOpen unchanged, so a later SetCanGet
    /// still uses the earlier open flag.
    /// </summary>
    public void ResetState()
    {
        mPoint.SetActive(false);
        mGetFlag.SetActive(false);
        mMask.SetActive(false);
    }

    public void OnClickGoods()
    {
        ProtoGoldOrder.C1632_GoldOrderRewardReqMessage data =
            new ProtoGoldOrder.C1632_GoldOrderRewardReqMessage();
        data.id = GoldOrderManager.GetInstance().GetActivityID();
        data.level = mOrderLevel;

        Notification msg = GameServerHelper.GetInstance().GetMessage(1632);
        msg.SetData<ProtoGoldOrder.C1632_GoldOrderRewardReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(msg);
    }
}
