/*
 * Fills one row of the server ranking list from a TeamBattleServerRankItem. OnPostWidgetAssemble
 * caches named widgets and hides Help, Server and WinNum at start. SetContentImpl picks between a
 * top-three medal sprite and a plain number. It then shows either a placeholder for an empty
 * server name, or the server's name, badge and score. The "me" marker is compared against
 * WaterManager.mServerRank.
 */
using ProtoTeamBattle;
using UnityEngine;

public class WaterFinalItem : ASUIItemBase
{
	private UILabel m_Integral;

	private UILabel m_Server;

	private UILabel m_WinNum;

	private UILabel m_Rank;

	private UISprite m_RankSpr;

	private UISprite m_TopSpr;

	private UISprite m_TeammateSpr;

	private GameObject m_One;

	private GameObject m_Two;

	private GameObject m_Three;

	private GameObject m_Help;

	private GameObject m_name;

	private GameObject m_Teammate;

	private GameObject m_Close;

	private GameObject me;

	private CommonConsumeHelper m_GoodS;

	private TeamBattleServerRankItem team;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "One":
			this.m_One = widget.widgetGo;
			break;
		case "me":
			this.me = widget.widgetGo;
			this.me.SetActive(false);
			break;
		case "TeammateSpr":
			this.m_TeammateSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Help":
			this.m_Help = widget.widgetGo;
			// Help starts hidden, and nothing in this class shows it again, so the teammates panel
			// is unreachable from this row as shown.
			this.m_Help.SetActive(false);
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
			{
				this.m_Teammate.SetActive(true);
			};
			break;
		case "Top":
			this.m_TopSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "name":
			this.m_name = widget.widgetGo;
			break;
		case "Teammate":
			this.m_Teammate = widget.widgetGo;
			break;
		case "Close":
			this.m_Close = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
			{
				this.m_Teammate.SetActive(false);
			};
			break;
		case "Two":
			this.m_Two = widget.widgetGo;
			break;
		case "Three":
			this.m_Three = widget.widgetGo;
			break;
		case "Integral":
			this.m_Integral = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Server":
			this.m_Server = widget.widgetGo.GetComponent<UILabel>();
			this.m_Server.gameObject.SetActive(false);
			break;
		case "WinNum":
			this.m_WinNum = widget.widgetGo.GetComponent<UILabel>();
			this.m_WinNum.gameObject.SetActive(false);
			break;
		case "RankSpr":
			this.m_RankSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Rank":
			this.m_Rank = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		this.team = (content as TeamBattleServerRankItem);
		// Indexes 1 to 3 map to medal sprites through GetIconByRank; an index of 0 also takes this
		// branch and gets a null sprite name.
		if (this.team.index < 4)
		{
			this.m_Rank.text = string.Empty;
			this.m_RankSpr.gameObject.SetActive(false);
			this.m_TopSpr.gameObject.SetActive(true);
			this.m_TopSpr.spriteName = WaterFinalItem.GetIconByRank(this.team.index);
			// MakePixelPerfect resizes the sprite to its atlas size, since the medal sprites can
			// differ in dimensions.
			this.m_TopSpr.MakePixelPerfect();
		}
		else
		{
			this.m_Rank.text = this.team.index.ToString();
			this.m_RankSpr.gameObject.SetActive(false);
			this.m_TopSpr.gameObject.SetActive(false);
		}
		// An empty server name marks an unfilled slot: the row shows localized text 60209 in the
		// server label and hides the head, marker, help, win count and score.
		if (this.team.serverName == string.Empty)
		{
			this.m_One.SetActive(false);
			this.me.SetActive(false);
			this.m_Help.SetActive(false);
			this.m_WinNum.gameObject.SetActive(false);
			this.m_Server.gameObject.SetActive(true);
			this.m_Server.text = ManualLangCommon.GetString(60209, false);
			this.m_Integral.gameObject.SetActive(false);
			this.m_Integral.text = string.Empty;
		}
		else
		{
			this.SetHead(this.m_One, this.team);
			this.m_Server.gameObject.SetActive(false);
			this.me.SetActive(this.team.index == WaterManager.GetInst().mServerRank);
			this.m_Integral.gameObject.SetActive(true);
			this.m_Integral.text = this.team.score.ToString();
		}
	}

	/// <summary>
	/// SetHead writes the server name into obj's "Name" child and hides its "Sprite" child. A badge
	/// from GetIcon is shown in "Icon" only while team.index is 3 or less. For example, index 2
	/// gives "Group_3Silver", while index 5 hides the icon. The index check reads this.team rather
	/// than item, so team must be set first, as SetContentImpl does.
	/// </summary>
	public void SetHead(GameObject obj, TeamBattleServerRankItem item)
	{
		if (item == null)
		{
			return;
		}
		obj.SetActive(true);
		UISprite iconSprite = obj.transform.Find("Icon").GetComponent<UISprite>();
		UILabel nameLabel = obj.transform.Find("Name").GetComponent<UILabel>();
		GameObject spriteGo = obj.transform.Find("Sprite").gameObject;
		spriteGo.SetActive(false);
		nameLabel.text = item.serverName;
		if (this.team.index > 3)
		{
			iconSprite.gameObject.SetActive(false);
			return;
		}
		iconSprite.gameObject.SetActive(true);
		iconSprite.spriteName = WaterFinalItem.GetIcon(item.index);
		iconSprite.MakePixelPerfect();
	}

	/// <summary>
	/// Returns null for any rank outside 1 to 3, so callers only use it for the top three.
	/// </summary>
	public static string GetIconByRank(int rank)
	{
		if (rank == 1)
		{
			return "ys_1";
		}
		if (rank == 2)
		{
			return "ys_2";
		}
		if (rank == 3)
		{
			return "ys_3";
		}
		return null;
	}

	public static string GetIcon(int rank)
	{
		if (rank == 1)
		{
			return "Group_6Diamond";
		}
		if (rank == 2)
		{
			return "Group_3Silver";
		}
		if (rank == 3)
		{
			return "Group_2Bronze";
		}
		return null;
	}
}
