using UnityEngine;
using Albenor;
using ProtoBase;
using System.Collections.Generic;
using System;
using Albenor.Commons.Network;


/// <summary>
/// Confirm prompt with an item preview, opened with a C0013 message. Confirm sends the message's
/// confirm value back as a vote; cancel only closes and sends nothing.
/// </summary>
public class ConfirmPreviewGoodsUI : ASteinUIBase
{
    private UILabel mTitleLabel;
    private UILabel mInfoLabel;
    private ContainerWidget mContain;
    private ContainerWidget mContain2;
    private GameObject mConfirmBtn;
    private GameObject mCancelBtn;

    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_UPON_MAIN;
        }
    }

    public override string Displayer
    {
        get
        {
            return UIDisplayer.Main;
        }
    }

    public override void OnStart(object param = null)
    {
        // param must be a C0013 message; any other type leaves pMsg null and the next line throws.
        ProtoBase.C0013_ConfirmOptionsTokenAndGoodsNotifyMessage pMsg = param as ProtoBase.C0013_ConfirmOptionsTokenAndGoodsNotifyMessage;

        mTitleLabel.text = pMsg.title; 
        mInfoLabel.text = CommonTools.General_Black + pMsg.tips;

        // The handlers are reassigned on every start, so each button keeps one handler, bound to
        // the latest message.
        UIEventListener.Get(mConfirmBtn).onClick = o =>
        { 
            C0005_ConfirmVoteReqMessage message = new C0005_ConfirmVoteReqMessage();
            message.originalCmd = pMsg.originalCmd;
            message.select = pMsg.confirm;

            Notification request = GameServerHelper.GetInstance().GetMessage(NetMessageCommand.COMMON_CONFIRM_VOTE_REQ);
            request.SetData(message);

            GameServerHelper.GetInstance().SendMessage(request);
           
            this.SelfClose();
        };

        UIEventListener.Get(mCancelBtn).onClick = o =>
        { 
            this.SelfClose();
        };

        // Both containers are cleared before the early return, so a message with no items does not
        // leave an earlier preview on screen.
        mContain.container.Clear();
        mContain2.container.Clear();
        List<ItemCell> itemCell = CommonTools.GetItemCell(pMsg.tokenAndGoodsLiteItem);
        if (itemCell == null || itemCell.Count <= 0)
            return;

        // Up to five items go in the first container and six or more in the second; the other
        // container stays empty.
        if (itemCell.Count <= 5)
        {
            mContain.SetContents(itemCell.ToArray());
            mContain.container.Reposition();
        }
        else
        {  mContain2.SetContents(itemCell.ToArray());
            mContain2.container.Reposition();
        }
    }
       

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
      
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // mContain and mContain2 must already be assigned by OnPostWidgetAssemble here; both share
        // one item prefab.
        HelpGoods helpGoods = Module.LoadGameObject("GOODS_ITEM").EnsureComponent<HelpGoods>();
        mContain.SetPrefab(helpGoods);
        mContain2.SetPrefab(helpGoods);
    }


    #region widget 装配
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Title":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Intro":
                {
                    mInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "Contain2":
                mContain2 = widget as ContainerWidget; 
                break;
            case "CancelBtn":
                mCancelBtn = widget.widgetGo;
                break;
            case "ConfirmBtn":
                mConfirmBtn = widget.widgetGo;
                break;
        }
    }
    #endregion

}
