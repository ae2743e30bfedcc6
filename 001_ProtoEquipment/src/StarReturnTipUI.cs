/*
 * Confirmation tip for a star-return response. OnStart fills the label and an item grid from a
 * C0564_EquipmentStarReturnRespMessage. The confirm button sends a star-return request back for
 * the same goods instance with confirm set. The background and cancel buttons only close the
 * window, and the confirm handler sends without closing it. Widgets are found by GameObject name
 * during assembly, and ManualAssembleUI installs the goods-item prefab in the container.
 */
using UnityEngine;
using ProtoGoodsCommon;
using ProtoEquipment;
using ProtoGoods;
using System.Collections.Generic;

public class StarReturnTipUI : ASteinUIBase
{
    private SUIButtonWidget mBgBtn;
    private SUIButtonWidget mCancelBtn;
    private SUIButtonWidget mConfirmBtn;
    private UILabel mTipLabel;
    private ContainerWidget mItemContainer;

    private C0564_EquipmentStarReturnRespMessage data;
    private EquipmentCell equipData;
    public override string DefaultLayer
    {
        get { return "Tip"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
    public override UIAnimatorType OpenAnim { get { return UIAnimatorType.Fade; } }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by GameObject name, so a renamed child in the prefab leaves its
        // field null.
        switch (widget.widgetGo.name)
        {
            case "bg":
                mBgBtn = widget as SUIButtonWidget;
                break;
            case "tip_label":
                mTipLabel = (widget as SUILableWidget).lable;
                break;
            case "item_container":
                mItemContainer = widget as ContainerWidget;
                break;
            case "cancel_btn":
                mCancelBtn = widget as SUIButtonWidget;
                break;
            case "confirm_btn":
                mConfirmBtn = widget as SUIButtonWidget;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        ActiviteGoodsTemplate item_template = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(base.Module.LoadGameObject("GOODS_ITEM"));
        // The container is emptied before its item prefab is set.
        mItemContainer.container.Clear();
        mItemContainer.SetPrefab(item_template);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStart( object param = null )
    {
        data = param as C0564_EquipmentStarReturnRespMessage;

        // A null or empty detail falls back to a fixed localized string. Either text gets the
        // CommonTools.General_Black prefix.
        if ( string.IsNullOrEmpty( data.detail ) )
        {
            mTipLabel.text = CommonTools.General_Black + ManualLangCommon.GetString( 1000770 );
        } else
        {
            mTipLabel.text = CommonTools.General_Black + data.detail;
        }
        // The response's goods list becomes ItemCells for the grid, and Reposition lays them out
        // after the contents change.
        List<ItemCell> contents = CommonTools.GetItemCell( data.goodsLiteItems );
        mItemContainer.SetContents( contents.ToArray() );
        mItemContainer.container.Reposition();
    }

    public override void OnStop( object param = null )
    {
        base.OnStop( param );
        mItemContainer.container.Clear();
    }

    /// <summary>
    /// 想告别黑暗、迎接吧光明就点我
    /// </summary>
    public void OnBackgroundClick()
    {
        SelfClose();
    }

    public void OnCancelClick()
    {
        SelfClose();
    }

    public void OnConfirmClick()
    {
        C0564_EquipmentStarReturnReqMessage req = new C0564_EquipmentStarReturnReqMessage();

        // Reuses the goods instance id from the response stored in OnStart, so OnStart must have
        // run with a message of that type.
        req.goodsInstanceId = data.goodsInstanceId;
        req.confirm = true;

        // GetMessage supplies a notification for message id 564, and the request is attached to it
        // as its payload before sending.
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(564);
        notification.SetData<C0564_EquipmentStarReturnReqMessage>( req ); 

        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
