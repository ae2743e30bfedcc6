/*
 * Fills one row of the team ranking list from a TeamBattleRankItem. The row shows a medal or a
 * number for the rank, the captain's head and name, a teammates panel, score and win count. A team
 * with no head items is drawn as a placeholder row. The "me" marker compares index with
 * WaterManager.mRank. The captain's avatar object is created lazily and cached in oneroleIcon, so
 * refilling the row reuses it.
 */
using ProtoTeamBattle;
using UnityEngine;

public class WaterItem : ASUIItemBase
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

	private TeamBattleRankItem team;

	private AvatarComponent oneroleIcon;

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
		case "Help":
			this.m_Help = widget.widgetGo;
			// Unlike the server row, Help starts visible here; only a row with no members hides it
			// again.
			this.m_Help.SetActive(true);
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
			this.m_WinNum.gameObject.SetActive(true);
			break;
		case "RankSpr":
			this.m_RankSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "TeammateSpr":
			this.m_TeammateSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Top":
			this.m_TopSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Rank":
			this.m_Rank = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "GoodS":
			// The consume helper is added as a new component when this widget is assembled, so it
			// exists once per assembled row.
			this.m_GoodS = widget.widgetGo.AddComponent<CommonConsumeHelper>();
			this.m_GoodS.Init(false, true);
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		this.team = (content as TeamBattleRankItem);
		// Indexes 1 to 3 get medal sprites; an index of 0 also lands here and gets a null sprite
		// name from GetIconByRank.
		if (this.team.index < 4)
		{
			this.m_Rank.text = string.Empty;
			this.m_RankSpr.gameObject.SetActive(false);
			this.m_TopSpr.gameObject.SetActive(true);
			this.m_TopSpr.spriteName = WaterItem.GetIconByRank(this.team.index);
			this.m_TopSpr.MakePixelPerfect();
		}
		else
		{
			this.m_Rank.text = this.team.index.ToString();
			this.m_RankSpr.gameObject.SetActive(false);
			this.m_TopSpr.gameObject.SetActive(false);
		}
		// With no members the row becomes a placeholder showing localized text 60209, with the
		// head, marker, help, win count and score hidden.
		if (this.team.headItems.Count == 0)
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
			this.m_Server.gameObject.SetActive(false);
			// Own-row detection uses mRank here, while WaterContentItem compares with mBosrdRank.
			this.me.SetActive(this.team.index == WaterManager.GetInst().mRank);
			if (this.team.headItems.Count > 0)
			{
				this.SetHead(this.m_One, this.oneroleIcon, this.team.headItems[0]);
				this.SetName();
			}
			this.m_Integral.gameObject.SetActive(true);
			this.m_Integral.text = this.team.score.ToString();
			// A zero win count hides the label, but its text is still set to "0".
			this.m_WinNum.gameObject.SetActive(this.team.winNum > 0);
			this.m_WinNum.text = this.team.winNum.ToString();
		}
	}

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

	/// <summary>
	/// Members after the captain go into children of m_name named "0", "1" and so on. The teammates
	/// panel height is 20 per teammate plus 30. For example, 4 head items fill "0" to "2" and give
	/// 20*3+30 = 90. A captain-only team leaves the height as it was.
	/// </summary>
	private void SetName()
	{
		for (int i = 1; i < this.team.headItems.Count; i++)
		{
			this.m_name.transform.Find((i - 1).ToString()).GetComponent<UILabel>().text = this.team.headItems[i].name;
			int num = this.team.headItems.Count - 1;
			this.m_TeammateSpr.height = 20 * num + 30;
		}
	}

	/// <summary>
	/// Sets the captain's name on obj. For team indexes above 3 it hides the icon and stops, so no
	/// avatar is built. Otherwise it sets the career head and, on first use, instantiates the
	/// circular avatar container next to the icon. The container is kept in oneroleIcon, which
	/// SetContentImpl passes back in on later calls.
	/// </summary>
	public void SetHead(GameObject obj, AvatarComponent roleIcon, TeamBattleHeadItem item)
	{
		if (item == null)
		{
			return;
		}
		obj.SetActive(true);
		UIIcon component = obj.transform.Find("Icon").GetComponent<UIIcon>();
		UILabel component2 = obj.transform.Find("Name").GetComponent<UILabel>();
		component2.text = item.name;
		if (this.team.index > 3)
		{
			component.gameObject.SetActive(false);
			return;
		}
		CommonTools.SetCareerHead(component, item.career, item.headIcon);
		if (roleIcon == null)
		{
			GameObject original = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
			roleIcon = NGUITools.AddChild(component.transform.parent.gameObject, original).GetComponent<AvatarComponent>();
			this.oneroleIcon = roleIcon;
		}
		this.UpdateHead(component, item.career, item.roleId.ToString(), roleIcon, item.headIcon);
	}

	/// <summary>
	/// The career head is set again here so the fallback is always current before the avatar
	/// request. A successful DateSet swaps to an 80x80 avatar one depth unit above the icon, while
	/// a failure hides the avatar and leaves the icon showing.
	/// </summary>
	public void UpdateHead(UIIcon ic, int id, string icid, AvatarComponent roleIcon, int headIco)
	{
		ic.gameObject.SetActive(true);
		CommonTools.SetCareerHead(ic, id, headIco);
		roleIcon.DateSet(icid, delegate(bool isSuccess)
		{
			if (isSuccess)
			{
				ic.gameObject.SetActive(false);
				roleIcon.gameObject.SetActive(true);
				roleIcon.SetSize(80, 80).SetDepth(ic.GetComponent<UIWidget>().depth + 1);
			}
			else
			{
				roleIcon.gameObject.SetActive(false);
			}
		});
	}
}
