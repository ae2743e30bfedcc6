/*
 * Shows a preview of two reward lists taken from a look-reward response: normal items go into the
 * first container and gold items into the second. OnPostWidgetAssemble picks up widgets by
 * GameObject name, ManualAssembleUI then gives both containers the same item template, and OnStart
 * fills them. The upgrade button's state comes from the manager's payment flag, and clicking it
 * sends an upgrade-panel request.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoGoldOrder;

public class GoldOrderRewardPreviewUI : ASteinUIBase
{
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
    /// <summary>
    /// Set in OnPostWidgetAssemble by matching the child GameObject name; a field stays null if the
    /// layout has no child with that name.
    /// </summary>
    ContainerWidget mRewardContain1;
    ContainerWidget mRewardContain2;
    ButtonWidget mRewardUpdateBtn;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RewardContain1":
                mRewardContain1 = widget as ContainerWidget;
                break;
            case "RewardContain2":
                mRewardContain2 = widget as ContainerWidget;
                break;
            case "RewardUpdateBtn":
                mRewardUpdateBtn = widget as ButtonWidget;
                break;
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Both containers share this one template, so both lists render cells with the same
        // layout; this must run after widget assembly because it uses the containers.
        GameObject itemGo = Module.LoadGameObject("GOODS_ITEM");
        GoldOrderGoodsTemplate tmp = SteinGeneralUtils.EnsureComponent<GoldOrderGoodsTemplate>(itemGo);
        mRewardContain1.SetPrefab(tmp);
        mRewardContain2.SetPrefab(tmp);
    }
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.FadeIn;
        }
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnStart(object param = null)
    {
        // The as-cast yields null when param is any other type.
        var msg = param as C1633_GoldOrderLookRewardRespMessage;
        // Clearing first stops a reopened panel from keeping the previous cells; Reposition runs
        // even when nothing was added, so an empty list still lays out cleanly.
        mRewardContain1.container.Clear();
        List<ItemCell> cells = CommonTools.GetItemCell(msg.normalItem);
        if (cells != null && cells.Count > 0)
        {
            mRewardContain1.SetContents(cells.ToArray());
        }
        mRewardContain1.container.Reposition();
        mRewardContain2.container.Clear();
        List<ItemCell> cells2 = CommonTools.GetItemCell(msg.goldItem);
        if (cells2 != null && cells2.Count > 0)
        {
            mRewardContain2.SetContents(cells2.ToArray());
        }
        mRewardContain2.container.Reposition();

        // The button state comes from the manager, not from the response message.
        SetRewardUpdateBtnState(GoldOrderManager.GetInstance().IsPay());
    }

    /// <summary>
    /// A true isPay disables the button and greys its sprite; false enables it and restores the
    /// sprite.
    /// </summary>
    public void SetRewardUpdateBtnState(bool isPay)
    {
        if (isPay)
        {
            mRewardUpdateBtn.GetComponent<UIButton>().isEnabled = false;
            mRewardUpdateBtn.GetComponent<UISprite>().GraySprite(true);
        }
        else
        {
            mRewardUpdateBtn.GetComponent<UIButton>().isEnabled = true;
            mRewardUpdateBtn.GetComponent<UISprite>().GraySprite(false);
        }
    }

    public void OnRewardUpdateClick()
    {
        var msg = new C1634_GoldOrderUpgradePanelReqMessage();
        msg.id = GoldOrderManager.GetInstance().GetActivityID();
        // The notification for id 1634 is fetched, the typed request is attached as its data, and
        // then it is sent; this method does not wait for a reply.
        Notification responseMessage = GameServerHelper.GetInstance().GetMessage(1634);
        responseMessage.SetData<C1634_GoldOrderUpgradePanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(responseMessage);
    }

    public void OnCloseClick()
    {
        SelfClose();
    }
}
