/*
 * Shows one shop tab in the plaza with its name and a red point tied to the shop's hintType.
 * Clicking the tab requests that shop's contents. Red point changes update the point while the
 * item is subscribed, and OnRemove unsubscribes.
 */
using UnityEngine;

public class ShopTypeTemplate : ASUIItemBase
{
	public UIToggle mBtn;

	private UILabel mSelectName;

	private UILabel mName;

	public GameObject mRedPoint;

	public ProtoShop.ShopMallItem mGroup;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Btn":
			this.mBtn = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "SelectName":
			this.mSelectName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Name":
			this.mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Point":
			this.mRedPoint = widget.widgetGo;
			break;
		}
	}

	public override void OnRemove()
	{
		RedPointSystem.GetInstance().onNormalPointChangeInvoke -= new System.Action<int, int, bool>(this.OnRedPointChangeInVoke);
	}

	public override void SetContentImpl(object content)
	{
		this.mGroup = (content as ProtoShop.ShopMallItem);
		if (this.mGroup == null)
		{
			return;
		}
		this.mSelectName.text = this.mGroup.shopName;
		this.mName.text = this.mGroup.shopName;
		bool active = RedPointSystem.GetInstance().IsNormalHavePoint(this.mGroup.hintType);
		this.mRedPoint.SetActive(active);
		// Only shops with a positive hintType listen for red point changes; the toggle is then
		// reset to off.
		if (this.mGroup.hintType > 0)
		{
			RedPointSystem.GetInstance().onNormalPointChangeInvoke += new System.Action<int, int, bool>(this.OnRedPointChangeInVoke);
		}
		this.mBtn.Set(false);
	}

	/// <summary>
	/// The tab's own toggle is turned off and the plaza screen's mLastToggle turned back on, so the
	/// selection returns to that toggle. CommonTools.SendShopReq then asks for this shop with a
	/// second argument of 0.
	/// </summary>
	public void OnClickBtn()
	{
		this.mBtn.value = false;
		PlazaMainUI plazaMainUI = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefinePlaza.MODULE_ID).GetOpennedUi(1) as PlazaMainUI;
		if (plazaMainUI != null)
		{
			plazaMainUI.mLastToggle.value = true;
		}
		int shopId = this.mGroup.shopId;
		CommonTools.SendShopReq(shopId, 0);
	}

	private void OnRedPointChangeInVoke(int id, int uiID, bool bAdd)
	{
		if (id == this.mGroup.hintType)
		{
			this.mRedPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(this.mGroup.hintType));
		}
	}
}
