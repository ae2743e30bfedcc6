/*
 * Shows a confirmation dialog for refreshing a shop and, on confirm, sends the server a refresh
 * request for that shop. OnPostWidgetAssemble captures widgets by their GameObject names. OnStart
 * then reads a RefreshShopData parameter into mShopId and mTokenType and fills the cost icon and
 * label, so widget assembly has to come before OnStart. The confirm path sends a ShopRefreshReq
 * message carrying mShopId. The cancel path asks the module manager to close this dialog.
 */
using ProtoGoodsCommon;
using ProtoCommon;
using ProtoShop;
using System.Xml.Serialization;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// 商店刷新弹框
/// </summary>
public class RefreshTipUI : ASteinUIBase
{
    private LableWidget mHonorValue;//可拥有荣誉值
    private ButtonWidget mConfirmButton;//确定按钮
    private ButtonWidget mCancelButton;//取消按钮
    private LableWidget mConsumeItemLabel;
    private UISprite mTokenSprite;//token类型

    private int mShopId;//商店id
    private ProtoCommon.TokenTypeValueItem mTokenType;

    public override void OnStart(object param = null)
    {
        // If param is not a RefreshShopData, the shop id and token type keep whatever values this
        // instance already held.
        RefreshShopData mRefshData = param as RefreshShopData;
        if (mRefshData != null)
        {
            mShopId = mRefshData.ShopId;
            mTokenType = mRefshData.TokenType;
        }
        // The cost display is skipped when no token type was ever supplied; for a token num of 30
        // the label reads "X  30".
        if (mTokenType != null)
        {
            CommonTools.SetTokenTypeSmallIcon(mTokenSprite, mTokenType.type);
            mConsumeItemLabel.Text = "X  " + mTokenType.num.ToString();
        }
    }
    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched first by widget type and then by GameObject name; names not listed
        // here leave their field unset.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Label:
                switch (widget.widgetGo.name)
                {
                    case "honor_value":
                        mHonorValue = widget as LableWidget;
                        break;
                     case "content2":
                        mConsumeItemLabel = widget as LableWidget;
                        break;
                }
                break;
            case SteinUIWidgetType.Button:
                switch (widget.widgetGo.name)
                {
                    
                    case "ConfirmButton":
                        mConfirmButton = widget as ButtonWidget;
                        break;
                    case "CancelButton":
                        mCancelButton = widget as ButtonWidget;
                        break;
                }
                break;
            case SteinUIWidgetType.Sprite:
                switch (widget.widgetGo.name)
                {
                    case "honor_icon":
                        // The token icon is taken as the UISprite component on the widget's
                        // GameObject, not as a widget wrapper.
                        mTokenSprite = widget.widgetGo.GetComponent<UISprite>();
                        break;
                }
                break;
               
        }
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

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.UIScaleAnimation;
        }
    }

    public override void OnStop(object param = null)
    {
        
    }
    /// <summary>
    /// 确认按钮
    /// </summary>
    public void ClickConfirmBtn()
    {
        SendRefreshInfo();
    }
    /// <summary>
    /// 发送请求
    /// </summary>
    private void SendRefreshInfo()
    {
        // The request carries only the shop id stored by OnStart; message 472 is fetched from the
        // server helper, filled with the request and sent.
        C0472_ShopRefreshReqMessage mRefMessage = new C0472_ShopRefreshReqMessage();
        mRefMessage.shopId = mShopId;
        var notification = GameServerHelper.GetInstance().GetMessage(472);
        notification.SetData(mRefMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
        
    }
    /// <summary>
    /// 取消按钮
    /// </summary>
    public void ClickCancelBtn()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_S_REFRESH,null);
    }
}
