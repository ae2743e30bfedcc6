/*
 * One row of the elixir use list, built from an ItemCell: it shows quality, icon, name,
 * description and owned count, sends the use request for its goods, and opens tips for it. The
 * count label follows bag changes through a subscription held from OnInit until OnRemove.
 */
using UnityEngine;
using Albenor.Commons.Network;
using System;
using ProtoElixir;
public class DanYaoUseItem : ASUIItemBase
{
    private GameObject mEffect;
    private UILabel mGoodsDesLbl;
    private UIIcon mIcon;
    private UILabel mNameLbl;
    private UILabel mNumLbl;
    private UISprite mQualytSpt;
    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Count":
                mNumLbl = (widget as SUILableWidget).lable;
                break;
            case "Quality":
                mQualytSpt = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "goodsDes":
                mGoodsDesLbl = (widget as SUILableWidget).lable;
                break;
            case "name":
                mNameLbl = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content is ignored; any exception while filling is logged instead of thrown, which
        // can leave the row partly filled.
        if (content != null)
        {
            try
            {
                mCell = content as ItemCell;
                CommonTools.SetQuality(mQualytSpt, mCell.data.qualityType);
                mIcon.IconID = mCell.data.imageId;
                mNameLbl.text = mCell.data.name;
                mGoodsDesLbl.text = mCell.data.BaseData.commonItem.desc;
                // The count text comes from language string 1000601 with the owned count for this
                // goods id inserted.
                mNumLbl.text = string.Format(ManualLangCommon.GetString(1000601, false), RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.BaseData.commonItem.goodsId, false));
                CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }
        }
    }
    void ItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (cell == null || mNumLbl == null || mCell == null)
        {
            return;
        }
        // Only changes to the same goods id update the label, and they use the event cell's count
        // rather than a fresh bag query.
        if (cell.data.goodsId ==mCell.data.goodsId)
        {
            mNumLbl.text = string.Format(ManualLangCommon.GetString(1000601, false), cell.count);
        }
    }
    protected override void OnInit()
    {
        base.OnInit();
        // Paired with the removal in OnRemove so each row holds one subscription while it exists.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += ItemNumChangeEvt;
    }
    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= ItemNumChangeEvt;
    }
    public void OnUseBtnClick()
    {
        // Sends message 841 carrying this row's goods id; DanYaoManager.UpdateUseResp takes the
        // matching C0841 response type.
        C0841_ElixirUseGoodsReqMessage error = new C0841_ElixirUseGoodsReqMessage();
        error.goodsId = mCell.data.BaseData.commonItem.goodsId;
        Notification msgBase = GameServerHelper.GetInstance().GetMessage(841);
        msgBase.SetData(error);
        GameServerHelper.GetInstance().SendMessage(msgBase);
    }
    public void ShowTipsClick()
    {
        TipsUtils.OpenTips(TipsSource.Instance, mCell);
    }
}
