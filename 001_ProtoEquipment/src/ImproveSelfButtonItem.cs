/*
 * A category button in the improve-self list. SetContentImpl shows a StrongCategoryItem's name and
 * icon and resets the button's toggle to off. Clicking sends request 1556 carrying that item's
 * category id.
 */
using UnityEngine;
using ProtoStrong;
using ProtoProceed;

public class ImproveSelfButtonItem : ASUIItemBase {

	private UILabel m_pLabel;
	private UISprite m_pIcon;
	public GameObject m_pBtn;

	public StrongCategoryItem m_pItemData;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		
		// Only widgets of type NGUIWIDGET are bound, and any other type leaves the fields unset.
		switch (widget.data.type)
		{
		case SteinUIWidgetType.NGUIWIDGET:
			{
				switch (widget.widgetGo.name) 	 
				{
				case "Btn":
					m_pBtn = widget.widgetGo;
					UIEventListener.Get(m_pBtn).onClick = OnBtnClick;
					break;
				case "Label":
					m_pLabel = widget.widgetGo.GetComponent<UILabel>();
					break;
				case "Sprite":
					m_pIcon = widget.widgetGo.GetComponent<UISprite>();
					break;
				}
				break;
			}
		}
	}
	
	public override void SetContentImpl(object content)
	{
		m_pItemData = content as StrongCategoryItem;

		m_pLabel.text = m_pItemData.categoryName;
		// The sprite name is iconId modulo 10000, so 10203 gives "203".
		m_pIcon.spriteName = (m_pItemData.iconId % 10000).ToString();
		m_pBtn.GetComponent<UIToggle>().Set(false);
	}

	public void OnBtnClick(GameObject pObj)
	{
		C1556_StrongCategoryDetailReqMessage data = new C1556_StrongCategoryDetailReqMessage();	
		Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1556);
		data.categoryId = m_pItemData.categoryId;
		notification.SetData(data);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
}
