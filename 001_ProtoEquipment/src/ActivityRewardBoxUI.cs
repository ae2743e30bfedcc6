/*
 * Shows the items of one reward tier in a popup and lets the player claim it. As widgets are
 * built, OnPostWidgetAssemble captures the item container and the claim button's sprite and
 * button. ManualAssembleUI then gives the container its item prefab. OnStart fills the container
 * from the ReactiveItem passed in and greys or enables the claim button from the module's
 * AwardGray flag. A claim click sends a request carrying the tier's reward id, and guide steps are
 * bound on open and triggered on close.
 */
using System;
using System.Collections.Generic;
using Albenor;
using Albenor.Commons;
using Albenor.Commons.Network;
using UnityEngine;

public class ActivityRewardBoxUI : ASteinUIBase
{
    private ProtoActivity.ReactiveItem rewarditem;
    private SUIContainerWidget itemContainer;
    private UISprite confirmSptbg;
    private UIButton confirmBtn;
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.ACTION_SCALE; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        // With no parameter nothing is filled, and rewarditem keeps whatever value it had before.
        if (param == null)
        {
            return;
        }

        rewarditem = param as ProtoActivity.ReactiveItem;
        List<ItemCell> itemList = CommonTools.GetItemCell(rewarditem.items);

        itemContainer.SetContents(itemList.ToArray());
        itemContainer.container.Reposition();
        // ActivityUI sets AwardGray before opening this popup: it is true when the tier's liveness
        // threshold is not reached or its reward id is already in the claimed list.
        if(((ActivityModule) Module).AwardGray)
        {
            ColorUtils.GraySprite(confirmSptbg,true);
            confirmBtn.enabled = false;
        }
        else
        {
            ColorUtils.GraySprite(confirmSptbg, false);
            confirmBtn.enabled = true;
        }
       
    }

    public override void OnStop(object param = null)
    {

    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2019, 3))
        {
            // The guide step is anchored on the claim button and runs OnGetRewardBtnClick as its
            // action.
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(confirmBtn.gameObject,OnGetRewardBtnClick,2019,3);
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2019, 4))
        {
            Module.ProcessCustomCommand(16,null);
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        FieldBossGoodsItem item = SteinGeneralUtils.EnsureComponent<FieldBossGoodsItem>(Module.LoadGameObject("GoodsTemplateItem"));
        itemContainer.SetPrefab(item);
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Container:
            {
                   itemContainer = widget as SUIContainerWidget;
                   break;
            }
            case SteinUIWidgetType.Button:
            {
                // Only the button named get_reward_btn supplies the claim sprite and button; other
                // buttons are ignored.
                if (widget.widgetGo.name.Equals("get_reward_btn"))
                {
                    confirmSptbg = widget.widgetGo.GetComponent<UISprite>();
                    confirmBtn = widget.widgetGo.GetComponent<UIButton>();
                }
                break;
            }
        }
    }

    //确认领取按钮
    public void OnGetRewardBtnClick()
    {
        // AwardGray is checked again here because the guide action calls this method directly,
        // which a disabled UIButton does not block.
        if (((ActivityModule) Module).AwardGray)
        {
            return;
        }
        SendGetBoxReward(rewarditem.rewardId);
    }

    public void OnMaskClick()
    {
        SelfClose();
    }

    private void SendGetBoxReward(int rewardId)
    {
        // The request is sent without waiting; ActivityUI.UpdateBoxReward takes the matching C0466
        // response to mark the box as opened.
        var reqMsg = new ProtoActivity.C0466_ActivityReactiveRewardReqMessage();
        reqMsg.rewardId = rewardId;
        var not = GameServerHelper.GetInstance().GetMessage(466);
        not.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(not);
    }
}
