/// <summary>
/// Fills one row of a server's 1v1 role ranking from an ArenaDark1v1ServerRankRoleItem.
/// OnPostWidgetAssemble caches the child widgets by their object names, and SetContentImpl relies
/// on those cached widgets to write the rank, role name, career icon and score.
/// </summary>
public class ServerInfoItem : ASUIItemBase
{
	//<Fields
	private UILabel mOrder;
	private UISprite mOrderIcon;
	private UILabel mName;
	private UISprite mCareer;
	private UILabel mScore;
	private ProtoArena.ArenaDark1v1ServerRankRoleItem mInfo;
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
			case "CAREER": mCareer = widget.widgetGo.GetComponent<UISprite>(); break;
			case "SCORE": mScore = widget.widgetGo.GetComponent<UILabel>(); break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if(content == null) return;
		
		mInfo = content as ProtoArena.ArenaDark1v1ServerRankRoleItem;

		// The rank is id + 1. Ranks 1 to 3 get an icon and an empty number, so id 0 shows the
		// first-place icon, while id 7 hides the icon and prints 8.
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
		mName.text = mInfo.roleName;
		CommonTools.SetCareerIcon(mCareer, mInfo.career);
		mScore.text = mInfo.score.ToString();
	}
}
