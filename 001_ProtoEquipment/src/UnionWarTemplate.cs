/*
 * Fills one row of the guild war list from a ProtoGuild.GuildListItem. OnPostWidgetAssemble caches
 * the row's widgets by name and hooks the toggle button to OnSwitch. SetContentImpl writes the
 * guild's rank, name, level, members, leader, power and alliance, then picks one status text or
 * the join button. OnJoinClick sends a war application (message 1763) for the row's guild id.
 * OnSwitch re-lays out the parent container and closes guide 1011 when the guide module is open.
 */
using System;
using UnityEngine;

public class UnionWarTemplate : ASUIItemBase
{
	private UILabel unionLeader;

	private UILabel rankLabel;

	private UILabel unionName;

	private UILabel unionLevel;

	private UILabel memberNum;

	public UIButton joinBtn;

	private UIButton viewBtn;

	private UISprite btnSprite;

	private UILabel btnLabel;

	private UILabel conditionLabel;

	private UILabel allianceLabel;

	private UILabel m_Aligned;

	private UISprite unionCamp;

	public GameObject btn;

	/// <summary>
	/// Starts as an empty item, so OnJoinClick has an object even before content arrives.
	/// SetContentImpl replaces it.
	/// </summary>
	private ProtoGuild.GuildListItem unionItem = new ProtoGuild.GuildListItem();

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "rankLabel":
			rankLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Aligned":
			m_Aligned = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "unionName":
			unionName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "unionLevel":
			unionLevel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "memberNum":
			memberNum = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "unionLeader":
			unionLeader = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "condition":
			// The "condition" widget shows the alliance name. The "fighting" widget, further down,
			// shows power.
			allianceLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "UnionCamp":
			unionCamp = widget.widgetGo.GetComponent<UISprite>();
			// The camp sprite is hidden at assembly. SetContentImpl sets its sprite name but does
			// not show it again.
			unionCamp.gameObject.SetActive(value: false);
			break;
		case "Btn":
			btn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnSwitch;
			break;
		case "JoinButton":
			joinBtn = widget.widgetGo.GetComponent<UIButton>();
			btnSprite = joinBtn.transform.Find("Background").GetComponent<UISprite>();
			btnLabel = joinBtn.transform.Find("Label").GetComponent<UILabel>();
			break;
		case "ViewButton":
			viewBtn = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "fighting":
			conditionLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		// Null content only logs a message, and the row keeps whatever it showed before.
		if (content == null)
		{
			UnityEngine.Debug.Log("item data is null");
			return;
		}
		// Stored for GetData, which UnionWarListUI reads from each row to check member counts.
		_itemData = content;
		unionItem = (content as ProtoGuild.GuildListItem);
		rankLabel.text = unionItem.index.ToString();
		unionCamp.spriteName = CommonTools.GetCampIcon(unionItem.campId);
		unionLeader.text = unionItem.presidentName;
		unionName.text = unionItem.name;
		unionLevel.text = string.Format(ManualLangCommon.GetString(24401), unionItem.level);
		memberNum.text = unionItem.curPeople + "/" + unionItem.maxPeople;
		// The toggle is reset to off each time the row gets new content.
		btn.GetComponent<UIToggle>().value = false;
		conditionLabel.text = unionItem.power.ToString();
		// Visibility set here for m_Aligned is overridden by the status checks below, which always
		// set it again.
		if (!unionItem.alliancename.Equals(string.Empty))
		{
			allianceLabel.text = unionItem.alliancename;
			m_Aligned.gameObject.SetActive(value: true);
		}
		else
		{
			allianceLabel.text = ManualLangCommon.GetString(283);
			m_Aligned.gameObject.SetActive(value: false);
		}
		// The checks are ordered and the first match wins: at war, then the player's own guild,
		// then already allied. For example, a guild that is both iswar and isally shows string
		// 60224. Any match hides the join button.
		if (unionItem.iswar)
		{
			m_Aligned.text = ManualLangCommon.GetString(60224);
			m_Aligned.gameObject.SetActive(value: true);
			joinBtn.gameObject.SetActive(value: false);
		}
		else if (unionItem.id == RoleCharacter.GetInstance().RolePlayer.getRoleGuild)
		{
			m_Aligned.text = ManualLangCommon.GetString(60226);
			m_Aligned.gameObject.SetActive(value: true);
			joinBtn.gameObject.SetActive(value: false);
		}
		else if (unionItem.isally)
		{
			m_Aligned.text = ManualLangCommon.GetString(60225);
			m_Aligned.gameObject.SetActive(value: true);
			joinBtn.gameObject.SetActive(value: false);
		}
		else
		{
			m_Aligned.gameObject.SetActive(value: false);
			joinBtn.gameObject.SetActive(value: true);
		}
	}

	public void OnJoinClick()
	{
		ProtoGuild.C1763_GuildWarApplyReqMessage m = new ProtoGuild.C1763_GuildWarApplyReqMessage
		{
			guildId = unionItem.id
		};
		Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1763);
		notification.SetData(m);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	public void OnViewClick()
	{
	}

	public void OnSwitch(GameObject pObj)
	{
		// Re-runs layout of the SUIFactoryContainer on this row's parent after the toggle is
		// clicked.
		transform.parent.GetComponent<SUIFactoryContainer>().Reposition();
		// A null pObj skips closing the guide, so calls from code can re-lay out without touching
		// the guide.
		if (pObj != null)
		{
			CloseGuide();
		}
	}

	private void CloseGuide()
	{
		// Removing guide 1011 happens only together with closing an open guide module.
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID))
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID);
			PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(1011);
		}
	}
}
