/*
 * Provides one shop-category tab in the auction shop: it shows a shop name, a red-point hint and a
 * toggle, and clicking it requests that shop's contents from the server.
 */
using ProtoShop;
using UnityEngine;

public class AuctionShopTypeTemplate: ASUIItemBase 
{
    public UIToggle mBtn;
    private UILabel mSelectName;
    private UILabel mName;
	
	public GameObject mRedPoint;
	
    public ShopMallItem mGroup;
    
    /// <summary>
    /// Child widgets are bound by GameObject name, so renaming a child in the prefab leaves the
    /// matching field unset.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Btn":
                mBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "SelectName":
                mSelectName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
			case "Point":
				mRedPoint = widget.widgetGo;
				break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mGroup = content as ShopMallItem;
        if (null == mGroup)
        {
            return;
        }
        mSelectName.text = mGroup.shopName;
        mName.text = mGroup.shopName;

        // The red point follows RedPointSystem's state for the group's hintType each time content
        // is set.
        mRedPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(mGroup.hintType ));
        //默认全都不选
        mBtn.Set(false);
    }
    /// <summary>
    /// The tab's own toggle is cleared and the shop panel's last selected tab is switched back on,
    /// so the highlight stays put until RefreshPlaza selects the tab whose shopId matches the next
    /// shop info. The request carries the group's shopId and 0, and the red point is hidden locally
    /// at once.
    /// </summary>
    public void OnClickBtn()
    {
        mBtn.value = false;
        var panel = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineAuction.MOUDLE_ID).GetOpennedUi(7) as AuctionShopUI;
        if (null !=panel)
        {
            panel.mLastToggle.value = true;
        }
        int shopId = mGroup.shopId;
        CommonTools.SendShopReq(shopId, 0);
        mRedPoint.SetActive(false);
    }
}
