/// <summary>
/// Draws one server entry of a ranking list and, when clicked, asks the game server for that
/// server's 1v1 role ranking. SetContentImpl stores the ArenaDarkServerItem that OnClick later
/// reads. A null content clears the row and the stored server, so a click on an empty row sends
/// nothing.
/// </summary>
public class ServerRankItem : ASUIItemBase
{
	//<Fields
	private UILabel mOrder;
	private UISprite mOrderIcon;
	private UILabel mName;
	private ProtoArena.ArenaDarkServerItem mServer;
	//>

	//<Inspector Fields
	public int mActivityID;
	//>

	//<SteinUIItemBase

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
			case "ORDER": mOrder = widget.widgetGo.GetComponent<UILabel>(); break;
			case "NAME": mName = widget.widgetGo.GetComponent<UILabel>(); break;
			case "ORDER_ICON": mOrderIcon = widget.widgetGo.GetComponent<UISprite>(); break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if(content == null)
		{
			NGUITools.SetActive(mOrderIcon.gameObject, false);
			mOrder.text = string.Empty;
			mName.text = string.Empty;
			mServer = null;
			return;
		}
		mServer = content as ProtoArena.ArenaDarkServerItem;

		// Rank is id + 1: ranks 1 to 3 show an icon and no number, and later ranks hide the icon
		// and show the number, e.g. id 5 shows 6.
		int rank = id + 1;
		switch(rank)
		{
			case 1:
			case 2:
			case 3:
				mOrderIcon.spriteName = CommonTools.GetIconByRank(rank);
				mOrderIcon.MakePixelPerfect();
				NGUITools.SetActive(mOrderIcon.gameObject, true);
				mOrder.text = string.Empty;
				break;
			default:
				mOrder.text = rank.ToString();
				NGUITools.SetActive(mOrderIcon.gameObject, false);
				break;
		}

		mOrderIcon.MakePixelPerfect();
		mName.text = mServer.serverName;
	}

	//<Event Handles
	public void OnClick()
	{
		if(mServer == null) return;
		
		ProtoArena.C0694_ArenaDark1v1ServerRankReqMessage send = new ProtoArena.C0694_ArenaDark1v1ServerRankReqMessage();
		send.serverId = mServer.serverId;
		send.arenaType = mActivityID;

		Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(694);
		notification.SetData(send);
		GameServerHelper.GetInstance().SendMessage(notification);

		// After the request is sent, the 1v1 module gets this server's name and its 1-based rank
		// in the list.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.SET_1V1_SERVER_NAME, mServer.serverName);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.SET_1V1_SERVER_ORDER, id + 1);
	}
}
