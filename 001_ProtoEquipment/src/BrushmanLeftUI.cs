/*
 * Keeps a slide-out strip that lists the player's icecepts that sit in a grid slot and carry a
 * skill, filtered from BrushManDataManager. The list is rebuilt when the open completes, when the
 * manager raises fushenDataEvt and when the actor's attributes change. The first two also resize
 * the strip for 0 to 3 entries and set the two x positions that ClickEdgeBtn tweens between.
 * Handlers hooked in OnStart are unhooked in OnStop.
 */
using ProtoIcecept;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

public class BrushmanLeftUI : ASteinUIBase
{
    ContainerWidget mItemContainer;
    ProgressBarWidget mProcessBar;

    GameObject mWidthChangeObj;

    /// <summary>
    /// Tween endpoints for ClickEdgeBtn. SetUIWidthByItemNum overwrites them for 1 to 3 items,
    /// while 0 items leaves the previous values in place.
    /// </summary>
    int TweenStartX = 275;
    int TweenEndX = -35;

    public override void OnStart(object param = null)
    {
        BrushManDataManager.GetInstance().fushenDataEvt += FushenDataEvt;  //註冊符灵改变的事件

        RoleCharacter.GetInstance().ActorModel.AttChangeEvt += ActorModel_AttChangeEvt;

    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        BrushLeftItem Item = Module.LoadGameObject("BrushLeftItem").EnsureComponent<BrushLeftItem>(); ;
        mItemContainer.SetPrefab(Item);
    }

    /// <summary>
    /// Ignores type and value and refills the rows with the same filter as SetBrushData. It skips
    /// the resize, so the layout stays as last set.
    /// </summary>
    void ActorModel_AttChangeEvt(int type, int value)
    {
        int mp = 0;
        List<RoleIceceptItem> rlist = BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(o => o.gridId != 0 && o.item.SkillItem.skillId != 0);
        for (int i = 0; i < rlist.Count; i++)
        {
            mp += rlist[i].item.SkillItem.consumeMp;
        }

        mItemContainer.SetContents(rlist.ToArray()); 
        mItemContainer.container.Reposition();
    }

    void ActorModel_OnMpChange(int curValue)
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SetBrushData();
    }

    void SetBrushData()
    {
        int mp = 0;
        List<RoleIceceptItem> rlist = BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(o => o.gridId != 0 && o.item.SkillItem.skillId != 0);
        mItemContainer.SetContents(rlist.ToArray());
        mItemContainer.container.Reposition();

        for (int i = 0; i < rlist.Count; i++)
        {
            mp += rlist[i].item.SkillItem.consumeMp;
        }

        SetUIWidthByItemNum(rlist.Count);
    }

    void SetUIWidthByItemNum(int ItemNum)
    {
        if (transform == null)
        {
            SelfClose();
        }
        // Counts above 3 match no case and leave position, scale and tween endpoints unchanged.
        // For example, 2 items set the width scale to 0.7 and let the strip slide between x 70 and
        // 275.
        switch (ItemNum)
        {
            case 0:
                transform.localPosition = new Vector3(350, 0);
                mWidthChangeObj.transform.localScale = new Vector3(1, 1, 1);
                break;
            case 1:
                transform.localPosition = new Vector3(275, 0);
                mWidthChangeObj.transform.localScale = new Vector3(0.4f, 1, 1);
                TweenStartX = 175;
                TweenEndX = 275;
                mItemContainer.widgetGo.transform.localPosition = new Vector3(-68, 0);            
                break;
            case 2:
                transform.localPosition = new Vector3(275, 0);
                mWidthChangeObj.transform.localScale = new Vector3(0.7f, 1, 1);

                TweenStartX = 70;
                TweenEndX = 275;
                mItemContainer.widgetGo.transform.localPosition = new Vector3(-65, 0);
                break;
            case 3:
                transform.localPosition = new Vector3(275, 0);
                mWidthChangeObj.transform.localScale = new Vector3(1, 1, 1);

                TweenStartX = -35;
                TweenEndX = 275;
                mItemContainer.widgetGo.transform.localPosition = new Vector3(-65, 0);
                break;
        }
    }

    void FushenDataEvt()
    {
        SetBrushData();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are bound by type, so a later widget of the same type replaces the earlier
        // reference.
        switch (widget.Type)
        {
            case SteinUIWidgetType.Container:
                mItemContainer = widget as SUIContainerWidget;
                break;
            case SteinUIWidgetType.ProgressBar:
                mProcessBar = widget as SUIProgressBarWidget;
                break;
            case SteinUIWidgetType.ContainerWidth:
                mWidthChangeObj = widget.widgetGo;
                break;
        }
    }

    public void ClickBtn()
    {

    }

    public void ClickEdgeBtn()
    {
        // Slides over 0.25 s to TweenStartX when x is exactly TweenEndX, and to TweenEndX
        // otherwise. For example, with 1 item a strip resting at 275 moves to 175, and a second
        // click returns it to 275. A click mid-slide, when x matches neither value, heads to
        // TweenEndX.
        TweenPosition.Begin(gameObject, 0.25f, new Vector3(transform.localPosition.x == TweenEndX ? TweenStartX : TweenEndX, transform.localPosition.y));
    }

    public override void OnStop(object param = null)
    {
        // Unhooks the same handlers hooked in OnStart, so a stopped instance no longer receives
        // their events.
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt -= ActorModel_AttChangeEvt;
        BrushManDataManager.GetInstance().fushenDataEvt -= FushenDataEvt;
    }

    public override string DefaultLayer
    {
        get { return "under_main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
}
