/*
 * Shows one tower reward gate as a layer caption, an icon and a claim marker with three states,
 * driven by the gate's state field. A click sends a reward-panel request that carries the open
 * TowerUI's panel id and this gate's rewardId.
 */
using ProtoClimb;
using Albenor.Commons.Network;

public class TowerGate : ASUIItemBase
{
	private UILabel mName;

	private UIIcon mIcon;

	private UISprite mIconSpr;

	private UISprite mRed;

	private UISprite mGetted;

	public ProtoClimb.RewardItem mGate;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name;
		switch (name = widget.widgetGo.name)
		{
		case "Name":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "icon":
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			mIconSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Red":
			mRed = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Get":
			mGetted = widget.widgetGo.GetComponent<UISprite>();
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			return;
		}
		mGate = (content as ProtoClimb.RewardItem);
		// The caption is the layer number followed by localized text, so layer 10 reads "10" plus
		// that text.
		mName.text = mGate.layer + ManualLangCommon.GetString(808);
		mIcon.IconID = mGate.iconId;
		RefreshState();
	}

	public void RefreshGet()
	{
		// Marks the gate as state 2 locally and redraws it at once, without waiting for a server
		// update.
		mGate.state = 2;
		RefreshState();
	}

	public void RefreshState()
	{
		// State 0 shows the plain icon with no markers. State 1 adds the red marker, and state 2
		// grays the icon and shows the got marker. Any other value leaves the widgets as they
		// were.
		switch (mGate.state)
		{
		case 0:
			ColorUtils.GraySprite(mIconSpr, false);
			mRed.gameObject.SetActive(false);
			mGetted.gameObject.SetActive(false);
			break;
		case 1:
			ColorUtils.GraySprite(mIconSpr, false);
			mRed.gameObject.SetActive(true);
			mGetted.gameObject.SetActive(false);
			break;
		case 2:
			ColorUtils.GraySprite(mIconSpr, true);
			mRed.gameObject.SetActive(false);
			mGetted.gameObject.SetActive(true);
			break;
		}
	}

	public void OnClickBtn()
	{
		// The tower UI at index 0 must be open with mMsg0260 set, because the request id is read
		// from it.
		TowerUI towerUI = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineTower.MODULE_ID).GetOpennedUi(0) as TowerUI;
		ProtoClimb.C0261_ClimbRewardPanelReqMessage message = new ProtoClimb.C0261_ClimbRewardPanelReqMessage();
		message.id = towerUI.mMsg0260.id;
		message.rewardId = mGate.rewardId;
		Notification notification = GameServerHelper.GetInstance().GetMessage(261);
		notification.SetData(message);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
}
