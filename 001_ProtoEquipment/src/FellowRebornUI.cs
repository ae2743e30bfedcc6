/*
 * Confirmation dialog for a partner rebirth, filled from the rebirth response message passed to
 * OnStart. OnPostWidgetAssemble caches the labels, buttons and gain grid by widget name and wires
 * the button clicks. OnStart fills the title, intro and grid of returned items, and chooses a
 * two-button or three-button layout depending on whether the message carries a positive token
 * amount. Both rebirth buttons send notification 746 with the stored partner id, differ only in
 * the type field, and close the dialog at once. mMsg0745 is the shared state that must be set by
 * OnStart before any rebirth click.
 */
using UnityEngine;

/// <summary>
/// 伙伴转生确认
/// </summary>
public class FellowRebornUI : ASteinUIBase
{
    private ContainerWidget mGainGrid;
    private GameObject mClose;
    private GameObject mCancel;
    private GameObject mReborn;
    private GameObject mReborn2;

    private UILabel mTittle;
    private UILabel mIntro;
    private UILabel mTokenLabel;
    private UISprite mTokenIcon;

    /// <summary>
    /// The response that opened the dialog. Both rebirth clicks read its partnerId, so OnStart must
    /// run before either button fires.
    /// </summary>
    private ProtoPartner.C0745_PartnerRebirthRespMessage mMsg0745;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Tittle":
                mTittle = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Intro":
                mIntro = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Close":
                mClose = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "Reborn":
                mReborn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnRebornClick;
                break;
            case "Cancel":
                mCancel = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCancleClick;
                break;
            case "Reborn2":
                mReborn2 = widget.widgetGo;
                UIEventListener.Get( widget.widgetGo ).onClick = OnReborn2Click;
                break;
            // The grid receives its cell prefab once, at assembly. OnStart can then fill it with
            // cells built from the message without creating the template again.
            case "GainGrid":
                mGainGrid = widget as ContainerWidget;
                FellowGoodsItem gridInit = SteinGeneralUtils.EnsureComponent<FellowGoodsItem>(Module.LoadGameObject("GOODS_ITEM"));
                mGainGrid.SetPrefab(gridInit);
                break;
            case "Token":
                mTokenLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TokenIcon":
                mTokenIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // param must be the rebirth response. The partner is looked up by its id, and its quality
        // chooses the colour wrapped around the name; [-] ends that colour before the rest of the
        // title.
        mMsg0745 = param as ProtoPartner.C0745_PartnerRebirthRespMessage;
        ProtoPartner.PartnerBaseItem fellowItem = FellowManager.GetInst().GetFellow(mMsg0745.partnerId);
        mTittle.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(862),
            CommonTools.GetColorByQuality(fellowItem.quality) + fellowItem.partnerName + "[-]");
        mIntro.text = CommonTools.General_Black + mMsg0745.info;

        // The grid is cleared before refilling so cells from an earlier opening do not remain. It
        // is repositioned afterwards to lay out the new cells.
        mGainGrid.container.Clear();
        var itemList = CommonTools.GetItemCell(mMsg0745.restoreTokenAndGoodsItem, true);
        mGainGrid.SetContents(itemList.ToArray());
        mGainGrid.container.Reposition();

        // With no token item, or an amount of zero or less, the second rebirth button and the
        // token label are hidden, and Cancel and Reborn move to x = -160 and 160. Otherwise the
        // three buttons sit at -200 (Cancel), 0 (Reborn) and 200 (Reborn2). Only x is set; y and z
        // stay as they were.
        if (mMsg0745.tokenItem == null || mMsg0745.tokenItem.num <= 0)
        {
            mReborn2.SetActive(false);
            mReborn.transform.localPosition = new Vector3(160, mReborn.transform.localPosition.y,
                mReborn.transform.localPosition.z);
            mCancel.transform.localPosition = new Vector3(-160, mCancel.transform.localPosition.y,
                mCancel.transform.localPosition.z);
            mTokenLabel.gameObject.SetActive( false );
        }
        else
        {
            mReborn2.SetActive(true);
            mReborn2.transform.localPosition = new Vector3(200, mReborn2.transform.localPosition.y,
                mReborn2.transform.localPosition.z);
            mReborn.transform.localPosition = new Vector3(0, mReborn.transform.localPosition.y,
                mReborn.transform.localPosition.z);
            mCancel.transform.localPosition = new Vector3(-200, mCancel.transform.localPosition.y,
                mCancel.transform.localPosition.z);
            mTokenLabel.gameObject.SetActive(true);
            // The amount is shown after the black colour prefix, and the icon sprite is chosen
            // from the token's type.
            mTokenLabel.text = CommonTools.General_Black + mMsg0745.tokenItem.num;
            mTokenIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg0745.tokenItem.type);
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public virtual UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.NORMAL; }
    }

    #region 

    public void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    /// <summary>
    /// Confirms the rebirth with type 0 for the stored partner, then closes without waiting for a
    /// reply.
    /// </summary>
    public void OnRebornClick(GameObject pObj)
    {
        var rebornMes = new ProtoPartner.C0746_PartnerRebirthAffirmReqMessage();
        rebornMes.partnerId = mMsg0745.partnerId;
        rebornMes.type = 0;
        Albenor.Commons.Network.Notification notification =
            GameServerHelper.GetInstance().GetMessage(746);
        notification.SetData(rebornMes);
        GameServerHelper.GetInstance().SendMessage(notification);

        SelfClose();
    }

    public void OnCancleClick(GameObject pObj)
    {
        SelfClose();
    }
    
    /// <summary>
    /// Same request as OnRebornClick but with type 1. This button is shown only when the message
    /// carried a positive token amount.
    /// </summary>
    public void OnReborn2Click( GameObject pObj )
    {
        var rebornMes = new ProtoPartner.C0746_PartnerRebirthAffirmReqMessage();
        rebornMes.partnerId = mMsg0745.partnerId;
        rebornMes.type = 1;
        Albenor.Commons.Network.Notification notification =
            GameServerHelper.GetInstance().GetMessage(746 );
        notification.SetData( rebornMes );
        GameServerHelper.GetInstance().SendMessage( notification );
        SelfClose();
    }

    #endregion
}
