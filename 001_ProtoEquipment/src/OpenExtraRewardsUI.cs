/*
 * Shows the extra rewards of one TanBaoExtraRewardItem and lets the player claim them by sending a
 * 1029 request to the game server. OnPostWidgetAssemble caches the claim button, the received
 * marker and the reward grid. OnStart reads the item to set the button's state, fills the grid and
 * binds the claim handler. Clicking the background mask closes the panel without claiming.
 */
using ProtoTanBao;
using UnityEngine;
using Albenor;
using Albenor.Commons.Network;


public class OpenExtraRewardsUI : ASteinUIBase 
{
    private ContainerWidget mGrid;
    private GameObject mOpenButton;
    private GameObject mGot;

	
    #region Constructors (1) 

    public OpenExtraRewardsUI()
    {

    }

    #endregion Constructors 
    #region Overrides of ASteinUIBase

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "OpenButton":
                mOpenButton = widget.widgetGo;
                break;
            case "BgMask":
                UIEventListener.Get(widget.widgetGo).onClick = o =>
                {
                    SelfClose();
                };
                break;
            case "Grid":
                mGrid = widget as ContainerWidget;
                SimpleGoodsItem item = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(Module.LoadGameObject("Goods_item"));
                mGrid.SetPrefab(item);
                break;
            case "Got":
                mGot = widget.widgetGo;
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        TanBaoExtraRewardItem pItem = param as TanBaoExtraRewardItem;
        // Two flags drive the button. canReceive decides whether the collider takes clicks and
        // whether the sprite is greyed, and hasReceived hides the button. For example, canReceive
        // false with hasReceived false leaves a visible grey button that ignores clicks.
        mOpenButton.GetComponent<BoxCollider>().enabled = pItem.canReceive;
        mOpenButton.GetComponent<UISprite>().GraySprite(!pItem.canReceive);
        mOpenButton.SetActive(!pItem.hasReceived);
        // The marker is optional. Without a widget named Got, only the button reflects
        // hasReceived.
        if (mGot != null)
        {
            mGot.SetActive(pItem.hasReceived);
        }

        mGrid.container.Clear();
        mGrid.SetContents(CommonTools.GetItemCell(pItem.extraRewards).ToArray(), -1);
        mGrid.container.Reposition();

        // The handler is assigned rather than added, so reopening with another item replaces the
        // earlier one. It captures pItem, whose id and rewardId are sent to the server. The panel
        // closes right after SendMessage returns, and no reply is handled here.
        UIEventListener.Get(mOpenButton).onClick = o =>
        {

            C1029_TanBaoExtraRewardReqMessage reqMessage = new C1029_TanBaoExtraRewardReqMessage();
            reqMessage.tanBaoId = pItem.id;
            reqMessage.rewardId = pItem.rewardId;
            Notification notification = GameServerHelper.GetInstance().GetMessage(1029);
            notification.SetData(reqMessage);
            GameServerHelper.GetInstance().SendMessage(notification);


            SelfClose();

        };
      
        
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    #region Open

    public override void OnOpenBegin()
    {
    }

    #endregion

    #region OpenComplete
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    #endregion

    #region CloseComplete
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    #endregion

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.CENTER; }
    }

    #endregion
}
