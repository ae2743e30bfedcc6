/*
 * Shows the rank list of a match room, along with a goods cell type. TombKing2InFightRankUI caches
 * its rank container and leave button in OnPostWidgetAssemble, and gives the container its row
 * prefab in ManualAssembleUI. OnStart then fills the rows from the C0286_MeleeRankRespMessage it
 * is passed. The leave button appears only once the reply marks the match over; a click closes the
 * screen and asks the server to leave the map. TombKing2GoodsItem draws one ItemCell's icon,
 * quality, count, effect and chip mark, and opens its tip.
 */
using UnityEngine;
using System;
using Albenor;
using ProtoCommon;
using ProtoGoods;
using ProtoMap;
using ProtoMelee;
using Albenor.Commons.Network;
using ProtoGoodsCommon;

public class TombKing2GoodsItem : ASUIItemBase
{
    private GameObject mEffect;
    private UIIcon mIcon;
    private UILabel mNumLbl;
    private UISprite mQualytSpt;
    private UISprite mChip;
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
                // The count is a label widget, so its label comes from the widget rather than from
                // a component.
                mNumLbl = (widget as SUILableWidget).lable;
                break;
            case "Quality":
                mQualytSpt = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        // A failure while filling the cell is logged and leaves the cell partly filled. Causes
        // include content that is not an ItemCell, which makes mCell null, or a widget that was
        // never assembled.
        try
        {
            mCell = content as ItemCell;
            CommonTools.SetQuality(mQualytSpt, mCell.data.qualityType);
            mIcon.IconID = mCell.data.imageId;
            mNumLbl.text = CommonTools.GetChineseAmount(mCell.count);
            CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
            CommonTools.SetChipFlag(mChip, mCell);
        }
        catch(Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    public void ShowTipsClick()
    {
        // The tip opens as from an instance, which decides the buttons it offers.
        TipsUtils.OpenTips(TipsSource.Instance, mCell);
    }
}

/// <summary>
/// "盗墓竞技"匹配房间排行榜界面
/// </summary>
public class TombKing2InFightRankUI : ASteinUIBase
{
    private ContainerWidget mRankContaim;
    private GameObject mLeaveObj;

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
    public override void OnStart(object param = null)
    {
        // Without a rank reply there is nothing to show, so the screen closes itself.
        if (param == null)
        {
            SelfClose();
        }
        else
        {
            C0286_MeleeRankRespMessage resp = param as C0286_MeleeRankRespMessage;
            // Each rank item becomes one row built from the prefab set in ManualAssembleUI.
            // Reposition lays the new rows out.
            mRankContaim.SetContents(resp.rankItems.ToArray());
            mRankContaim.container.Reposition();
            // The leave button is shown only when the reply says the match is over.
            mLeaveObj.SetActive(resp.over);
        }
    }

    public override void OnOpenBegin()
    {
        //Do nothing
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
        //Do nothing
    }

    protected override void ManualAssembleUI() 
    {
        base.ManualAssembleUI();
        // The row prefab is loaded by name from the module and given a TombKing2FightRankItem if
        // it has none. This happens before OnStart fills the rows.
        TombKing2FightRankItem tombRankItem = SteinGeneralUtils.EnsureComponent<TombKing2FightRankItem>(Module.LoadGameObject("TombKing2FightRankItem"));
        mRankContaim.SetPrefab(tombRankItem);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RankContain":
                mRankContaim = widget as ContainerWidget;
                break;
            case "leaveBtn":
                mLeaveObj = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public void OnCloseClick()
    {
        SelfClose();
    }

    public void OnLeaveBtnClick()
    {
        // The screen closes first, then message 212 sends a new map exit request to the game
        // server.
        SelfClose();
        C0212_MapExitReqMessage req = new C0212_MapExitReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(212);
        notification.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
