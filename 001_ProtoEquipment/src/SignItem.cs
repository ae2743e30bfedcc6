/*
 * One day cell of the sign-in panel, showing the first goods cell of a target's first reward and a
 * set of labels chosen by recvStatus. A click on a claimable cell sends a 2821 receive request for
 * that target through the open OperatingSignUI; any other click opens the goods tips. After the
 * response, PlayGetted switches the cell to claimed and records status 2 locally.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMarket;
using ProtoCommon;
using ProtoGoodsCommon;
using Ionic.Zlib;

public class SignItem : ASUIItemBase
{
    UILabel mDay;
    UILabel mGet;
    UILabel mGetted;
    UIIcon mGoodsIcon;
    UISprite mGoodsQuality;
    UILabel mGoodsLevel;
    UILabel mGoodsNum;
    GameObject mGoodsBind;
    GameObject mGoodsEffect;
    UISprite mBg;
    UISprite mChip;
    public MarketTargetItem mTarget;
    ItemCell mCell;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "LabelDay":
                mDay = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LabelReach":
                mGet = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LabelFinish":
                mGetted = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ICON":
                mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "QUALITY":
                mGoodsQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "LEVEL":
                mGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "COUNT":
                mGoodsNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BIND":
                mGoodsBind = widget.widgetGo;
                break;
            case "EFFECT":
                mGoodsEffect = widget.widgetGo;
                break;
            case "Sprite":
                mBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mTarget = content as MarketTargetItem;
        // Without rewards or cells the method returns before any label is set, which leaves mCell
        // unset.
        if (mTarget.rewardList == null || mTarget.rewardList.Count <= 0) return;
        List<ItemCell> cells = CommonTools.GetItemCell(mTarget.rewardList[0]);
        if (cells == null || cells.Count <= 0) return;
        // Only the first cell of the first reward is shown.
        mCell = cells[0];

        mGoodsIcon.IconID = mCell.data.imageId;
        mGoodsNum.text = CommonTools.GetChineseAmount(mCell.count);
        // The bind marker shows only for bindType 1.
        mGoodsBind.SetActive(mCell.data.bindType == 1);
        CommonTools.SetQuality(mGoodsQuality, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mGoodsLevel, mCell);
        CommonTools.SetChipFlag(mChip, mCell);
        switch (mTarget.recvStatus)
        {
            case 0://未完成  未领取
                mGet.gameObject.SetActive(false);
                // Status 0 writes the day number from string 769 with id + 1, so the first cell
                // (id 0) shows day 1.
                mDay.text = string.Format(ManualLangCommon.GetString(769), id + 1);
                mGetted.gameObject.SetActive(false);
                break;
            case 1://已经完成未领取
                mGet.gameObject.SetActive(true);
                mGet.text = ManualLangCommon.GetString(1000637);
                mDay.text = string.Empty;
                mGetted.gameObject.SetActive(false);
                break;
            case 2://已经完成并且领取
                mGet.gameObject.SetActive(false);
                mDay.text = string.Empty;
                mGetted.gameObject.SetActive(true);
                // The claimed text is prefixed with an NGUI colour tag.
                mGetted.text = "[00ff00]" + ManualLangCommon.GetString(1000638);
                break;
        }
    }

    public void OnClickGet()
    {
        // Any status other than 1 shows the tips for mCell instead of claiming.
        if (mTarget.recvStatus != 1)
        {
            TipsUtils.OpenTips(TipsSource.None, mCell);
            return;
        }
        // The market id comes from the sign panel opened as UI 10 of the operating module; the
        // reward index is 0 because each cell shows one reward.
        OperatingSignUI ui = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineOperating.MODULE_ID).GetOpennedUi(10) as OperatingSignUI;
        int marketID = ui.mMsg2820.baseItem.marketId;
        C2821_MarketTargetReceiveReqMessage mMsg2821 = new C2821_MarketTargetReceiveReqMessage();
        mMsg2821.marketId = marketID;
        mMsg2821.condId = mTarget.condId;
        mMsg2821.rewardIndex = 0;
        Notification notify = GameServerHelper.GetInstance().GetMessage(2821);
        notify.SetData(mMsg2821);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public void PlayGetted()
    {
        // Setting status 2 here makes later clicks open the tips instead of sending another claim.
        mTarget.recvStatus = 2;
        mGet.gameObject.SetActive(false);
        mDay.text = string.Empty;
        mGetted.gameObject.SetActive(true);
        mGetted.text = "[00ff00]" + ManualLangCommon.GetString(1000638);
    }
}
