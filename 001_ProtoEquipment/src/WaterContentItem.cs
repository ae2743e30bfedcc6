/*
 * Fills one row of the team ranking board from a TeamBattleRankItem. The row shows rank, captain,
 * server, score and win count. A toggled teammates panel lists the other members. The row is
 * marked as the player's own when its index equals WaterManager.mBosrdRank, which WaterBoardUI
 * sets before the rows are filled.
 */
using ProtoTeamBattle;
using UnityEngine;

public class WaterContentItem : ASUIItemBase
{
	private UILabel m_Integral;

	private UILabel m_Server;

	private UILabel m_WinNum;

	private UILabel m_captain;

	private UILabel m_relation;

	private UILabel m_Rank;

	private UISprite m_RankSpr;

	private GameObject m_Help;

	private GameObject m_name;

	private GameObject m_Teammate;

	private GameObject m_Close;

	private UISprite m_TeammateSpr;

	private GameObject me;

	private TeamBattleRankItem team;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "integral":
			this.m_Integral = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "serve":
			this.m_Server = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "kill":
			this.m_WinNum = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "spritecontent":
			this.m_RankSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "content":
			this.m_Rank = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "relation":
			this.m_relation = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "captain":
			this.m_captain = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Help":
			this.m_Help = widget.widgetGo;
			// The click handlers read m_Teammate only when clicked, so they work no matter which
			// order "Help", "Close" and "Teammate" are assembled in.
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
			{
				this.m_Teammate.SetActive(true);
			};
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
		case "me":
			this.me = widget.widgetGo;
			// The "me" marker starts hidden and is only switched on in SetContentImpl for the
			// matching index.
			this.me.SetActive(false);
			break;
		case "TeammateSpr":
			this.m_TeammateSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		this.team = (content as TeamBattleRankItem);
		this.me.SetActive(this.team.index == WaterManager.GetInst().mBosrdRank);
		// Indexes below 3 get a sprite from CommonTools.GetIconByRank and an empty number label;
		// all other indexes show the number and hide the sprite.
		if (this.team.index < 3)
		{
			this.m_Rank.text = string.Empty;
			this.m_RankSpr.spriteName = CommonTools.GetIconByRank(this.team.index);
		}
		else
		{
			this.m_Rank.text = this.team.index.ToString();
			this.m_RankSpr.gameObject.SetActive(false);
		}
		// The first head item is treated as the captain; with an empty list the captain label
		// keeps its previous text.
		if (this.team.headItems.Count > 0)
		{
			this.m_captain.text = this.team.headItems[0].name;
		}
		this.m_Server.text = this.team.serverName;
		this.m_Integral.text = this.team.score.ToString();
		this.m_WinNum.text = this.team.winNum.ToString();
		this.SetName();
	}

	/// <summary>
	/// Teammates are headItems[1..], written into children of m_name named "0", "1" and so on. For
	/// example, 3 head items fill "0" and "1" and set the panel height to 20*2+45 = 85. With one or
	/// no head items the loop does not run, and the height is left unchanged.
	/// </summary>
	private void SetName()
	{
		for (int i = 1; i < this.team.headItems.Count; i++)
		{
			this.m_name.transform.Find((i - 1).ToString()).GetComponent<UILabel>().text = this.team.headItems[i].name;
			int num = this.team.headItems.Count - 1;
			this.m_TeammateSpr.height = 20 * num + 45;
		}
	}
}
