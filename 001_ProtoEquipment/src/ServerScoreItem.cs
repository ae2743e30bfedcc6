/// <summary>
/// Fills one row of a role ranking that also shows each role's server name, using an
/// ArenaDark1v1RankRoleItem. It writes rank, role name, server name and score into widgets cached
/// by name in OnPostWidgetAssemble.
/// </summary>
public class ServerScoreItem : ASUIItemBase
{
	//<Fields
	private UILabel mOrder;
	private UISprite mOrderIcon;
	private UILabel mName;
	private UILabel mServerName;
	private UILabel mScore;
	private ProtoArena.ArenaDark1v1RankRoleItem mRole;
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
			case "SERVER": mServerName = widget.widgetGo.GetComponent<UILabel>(); break;
			case "SCORE": mScore = widget.widgetGo.GetComponent<UILabel>(); break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if(content == null) return;
		
		mRole = content as ProtoArena.ArenaDark1v1RankRoleItem;

		// Rank is id + 1. Ranks 1 to 3 use fixed sprite names instead of a number; from rank 4 on,
		// e.g. id 9, the label shows 10 and the icon is hidden.
		int rank = id + 1;
		switch(rank)
		{
			case 1:
				mOrderIcon.spriteName = "yb_pm1";
				NGUITools.SetActive(mOrderIcon.gameObject, true);
				mOrder.text = string.Empty;
				break;
			case 2:
				mOrderIcon.spriteName = "yb_pm2";
				NGUITools.SetActive(mOrderIcon.gameObject, true);
				mOrder.text = string.Empty;
				break;
			case 3:
				mOrderIcon.spriteName = "yb_pm3";
				NGUITools.SetActive(mOrderIcon.gameObject, true);
				mOrder.text = string.Empty;
				break;
			default:
				mOrder.text = rank.ToString();
				NGUITools.SetActive(mOrderIcon.gameObject, false);
				break;
		}

		// Runs for every rank, including when the icon has just been hidden.
		mOrderIcon.MakePixelPerfect();
		
		mName.text = mRole.roleName;
		mServerName.text = mRole.serverName;

		mScore.text = mRole.score.ToString();
	}
}
