/*
 * Shows a paged list of guilds for guild war. The latest C1701 list response is kept in notify,
 * and showAll redraws the rows, page label and war name from it. Every navigation action sends a
 * new C1701 request with type 2 and a page index: search, previous and next page, dragging past an
 * end of the list, clicking the war name, and the join refresh. RefreshUI takes the response
 * object, replaces notify and redraws. It resets the scroll position only when the page number
 * changed. A coroutine counts down the war cooldown label, and two player-guide steps of guide
 * 1011 hook into this window.
 */
using Albenor.Commons.Bundles;
using Albenor.Commons.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnionWarListUI : ASteinUIBase
{
	private UIScrollView unionView;

	private ContainerWidget unionContainer;

	private UIInput searchInput;

	private UILabel searchLabel;

	private UILabel pageLabel;

	private UILabel mallianceName;

	private ButtonWidget nextBtn;

	private GameObject createBtn;

	private ButtonWidget closeBtn;

	private GameObject mNoRank;

	private GameObject oneKeyApplyForBtn;

	/// <summary>
	/// Handle of the countdown that is running. UpdateWarCD stops it before starting another, so at
	/// most one countdown updates m_WarCD.
	/// </summary>
	private Coroutine timeCoroutine;

	private bool isOneKeyApplyCd;

	private UILabel m_WarCD;

	/// <summary>
	/// Starts as an empty message so that fields read before OnStart are not null. OnStart replaces
	/// it with the real response.
	/// </summary>
	private ProtoGuild.C1701_GuildListRespMessage notify = new ProtoGuild.C1701_GuildListRespMessage();

	/// <summary>
	/// Records which way the last drag-paging went: 1 for forward, 0 for back. showAll uses it to
	/// pick where the new page starts scrolled. Its first value, 1, makes the first load start at
	/// the beginning.
	/// </summary>
	private int scrollWay = 1;

	public override string DefaultLayer => "main";

	public override string Displayer => "Main";

	public override bool FullScreen => true;

	public override void OnStart(object param = null)
	{
		// notify is set before RefreshUI runs, so oldPageNum equals the new curPage and the first
		// draw keeps the scroll position. OnOpenComplete later redraws with a reset.
		notify = (param as ProtoGuild.C1701_GuildListRespMessage);
		searchLabel.text = ManualLangCommon.GetString(700006);
		RefreshUI(notify);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		if (notify.items.Count <= 0)
		{
			mNoRank.SetActive(value: true);
		}
		else
		{
			mNoRank.SetActive(value: false);
		}
		UpdateWarCD();
		// This redraws the list and resets the scroll position, because the draw from OnStart
		// passed false for updataPos.
		showAll(updataPos: true);
		ShowNewPlayerGuide();
	}

	private void ShowNewPlayerGuide()
	{
		// Guide 1011 step 2 highlights the one-key apply button only when the list has rows. With
		// an empty list, an alert is shown instead.
		if (PlayerGuideManager.GetInstance().GuideIsOpen(1011, 2))
		{
			if (unionContainer.container.Count > 0)
			{
				PlayerGuideManager.GetInstance().NewPlayerGuideEvent(oneKeyApplyForBtn, OnOneKeyApplyForClick, 1011, 2);
			}
			else
			{
				AlertHelper.Text(ManualLangCommon.GetString(500), 3f);
			}
		}
	}

	/// <summary>
	/// Returns the first row whose guild has curPeople below maxPeople, or null when every listed
	/// guild is full.
	/// </summary>
	public UnionAllianceTemplate GetUnionTemplateObj()
	{
		for (int i = 0; i < unionContainer.container.Count; i++)
		{
			if ((unionContainer.container.GetItem(i).GetData() as ProtoGuild.GuildListItem).curPeople < (unionContainer.container.GetItem(i).GetData() as ProtoGuild.GuildListItem).maxPeople)
			{
				return unionContainer.container.GetItem(i) as UnionAllianceTemplate;
			}
		}
		return null;
	}

	public void RefreshUI(object param)
	{
		// -1 stands for "no previous page", so any page number counts as a change. For example,
		// going from page 2 to page 3 gives true and resets the scroll. Reloading page 3 gives
		// false and keeps the position.
		int oldPageNum = -1;
		if (notify != null)
		{
			oldPageNum = notify.curPage;
		}
		notify = (param as ProtoGuild.C1701_GuildListRespMessage);
		showAll(notify.curPage != oldPageNum);
	}

	private void showAll(bool updataPos)
	{
		// The old rows are cleared first. If items is null the list stays empty, but the page
		// label and war name below still update.
		unionContainer.container.Clear();
		if (notify.items != null)
		{
			unionContainer.SetContents(notify.items.ToArray());
			unionContainer.container.Reposition();
			if (updataPos)
			{
				// After paging back (scrollWay 0), the vertical scroll bar is set to 1, its end
				// value. After paging forward (1), the drag amount returns to the start.
				if (scrollWay == 0)
				{
					unionView.verticalScrollBar.value = 1f;
				}
				else
				{
					unionView.SetDragAmount(0f, 0f);
				}
			}
			// A non-empty search text always resets to the start, even after the scrollWay choice
			// above.
			if (!string.IsNullOrEmpty(searchInput.value))
			{
				unionView.SetDragAmount(0f, 0f);
			}
		}
		// Shown as current page over page count, for example "3/7".
		pageLabel.text = notify.curPage + "/" + notify.maxPage;
		UpdateName(notify.guildWarName);
	}

	public void UpdateName(string guildAllyName)
	{
		// With a war name, the name is shown and the create button is made visible. With an empty
		// name, a localized string is shown and the button is hidden.
		if (!guildAllyName.Equals(string.Empty))
		{
			mallianceName.text = guildAllyName;
			createBtn.SetActive(value: true);
		}
		else
		{
			mallianceName.text = ManualLangCommon.GetString(283);
			createBtn.SetActive(value: false);
		}
	}

	/// <summary>
	/// Asks for the page currently shown again, with the same type 2 as every other list request
	/// here.
	/// </summary>
	public void joinApplyRefresh()
	{
		ProtoGuild.C1701_GuildListReqMessage m = new ProtoGuild.C1701_GuildListReqMessage
		{
			pageIndex = notify.curPage,
			type = 2
		};
		Notification notification = GameServerHelper.GetInstance().GetMessage(1701);
		notification.SetData(m);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	public void ShowCloseGuide()
	{
		if (PlayerGuideManager.GetInstance().GuideIsOpen(1011, 3))
		{
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(closeBtn.widgetGo, OnCloseClick, 1011, 3);
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "nextPageBtn":
			nextBtn = (widget as ButtonWidget);
			break;
		case "CreateBtn":
			createBtn = widget.widgetGo;
			break;
		case "CloseButton":
			closeBtn = (widget as ButtonWidget);
			break;
		case "oneKeyApplyForBtn":
			oneKeyApplyForBtn = widget.widgetGo;
			break;
		case "inputLabel":
			searchLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "pageLabel":
			pageLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "allianceName":
			mallianceName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "searchInput":
			searchInput = widget.widgetGo.GetComponent<UIInput>();
			break;
		case "NoRank":
			mNoRank = widget.widgetGo;
			break;
		case "WarCD":
			m_WarCD = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "UnionTable":
		{
			unionContainer = (widget as ContainerWidget);
			UnionWarTemplate prefab = SteinGeneralUtils.EnsureComponent<UnionWarTemplate>(base.Module.LoadGameObject("UnionWarTemplate"));
			unionContainer.SetPrefab(prefab);
			unionView = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
			unionView.onDragFinished = OnScrollviewFinished;
			break;
		}
		}
	}

	/// <summary>
	/// Closes this window first, then closes the player-guide module if it is open, so that no
	/// guide highlight stays on screen.
	/// </summary>
	public void OnCloseClick()
	{
		SelfClose();
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID))
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID);
		}
	}

	public void OnCreateClick()
	{
		// The remove request, message 1764, is sent only when a war name is set. Otherwise a
		// localized alert is shown for three seconds.
		if (!notify.guildWarName.Equals(string.Empty))
		{
			ProtoGuild.C1764_GuildWarRemoveReqMessage m = new ProtoGuild.C1764_GuildWarRemoveReqMessage();
			Notification notification = GameServerHelper.GetInstance().GetMessage(1764);
			notification.SetData(m);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
		else
		{
			AlertHelper.Text(ManualLangCommon.GetString(60231), 3f);
		}
	}

	private void OnClickCancelConfirm(object obj)
	{
		ProtoGuild.C1764_GuildWarRemoveReqMessage m = new ProtoGuild.C1764_GuildWarRemoveReqMessage();
		Notification notification = GameServerHelper.GetInstance().GetMessage(1764);
		notification.SetData(m);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	public void OnSearchClick()
	{
		// An empty search box asks for page 1 with no filter. Any text asks for page 1 filtered by
		// that name.
		if (string.IsNullOrEmpty(searchInput.value))
		{
			ProtoGuild.C1701_GuildListReqMessage m = new ProtoGuild.C1701_GuildListReqMessage
			{
				pageIndex = 1,
				type = 2
			};
			Notification notification = GameServerHelper.GetInstance().GetMessage(1701);
			notification.SetData(m);
			GameServerHelper.GetInstance().SendMessage(notification);
			return;
		}
		ProtoGuild.C1701_GuildListReqMessage m2 = new ProtoGuild.C1701_GuildListReqMessage
		{
			pageIndex = 1,
			type = 2,
			name = searchInput.value
		};
		Notification notification2 = GameServerHelper.GetInstance().GetMessage(1701);
		notification2.SetData(m2);
		GameServerHelper.GetInstance().SendMessage(notification2);
	}

	public void OnLastPageClick()
	{
		// No request is sent on the first page. OnNextPageClick likewise stops at maxPage.
		if (notify.curPage > 1)
		{
			ProtoGuild.C1701_GuildListReqMessage m = new ProtoGuild.C1701_GuildListReqMessage
			{
				pageIndex = notify.curPage - 1,
				type = 2
			};
			Notification notification = GameServerHelper.GetInstance().GetMessage(1701);
			notification.SetData(m);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
	}

	public void OnNextPageClick()
	{
		if (notify.curPage < notify.maxPage)
		{
			ProtoGuild.C1701_GuildListReqMessage m = new ProtoGuild.C1701_GuildListReqMessage
			{
				pageIndex = notify.curPage + 1,
				type = 2
			};
			Notification notification = GameServerHelper.GetInstance().GetMessage(1701);
			notification.SetData(m);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
	}

	public void OnOneKeyApplyForClick()
	{
	}

	public void OnWarClick()
	{
		// Works like OnSearchClick, but filters by the current guild war name instead of the
		// search box.
		if (string.IsNullOrEmpty(notify.guildWarName))
		{
			ProtoGuild.C1701_GuildListReqMessage m = new ProtoGuild.C1701_GuildListReqMessage
			{
				pageIndex = 1,
				type = 2
			};
			Notification notification = GameServerHelper.GetInstance().GetMessage(1701);
			notification.SetData(m);
			GameServerHelper.GetInstance().SendMessage(notification);
			return;
		}
		ProtoGuild.C1701_GuildListReqMessage m2 = new ProtoGuild.C1701_GuildListReqMessage
		{
			pageIndex = 1,
			type = 2,
			name = notify.guildWarName
		};
		Notification notification2 = GameServerHelper.GetInstance().GetMessage(1701);
		notification2.SetData(m2);
		GameServerHelper.GetInstance().SendMessage(notification2);
	}

	private void OnScrollviewFinished()
	{
		// The offset needed to fit the content back inside the panel decides the paging. A
		// negative y loads the next page and sets scrollWay to 1. A positive y loads the previous
		// page and sets it to 0. Each case also stops at the first or last page, and only one of
		// the two can hold.
		Vector3 constrainOffset = unionView.panel.CalculateConstrainOffset(unionView.bounds.min, unionView.bounds.max);
		if (constrainOffset.y < 0f && notify.curPage < notify.maxPage)
		{
			scrollWay = 1;
			SendGetListByPage(notify.curPage + 1);
		}
		if (constrainOffset.y > 0f && notify.curPage > 1)
		{
			scrollWay = 0;
			SendGetListByPage(notify.curPage - 1);
		}
	}

	private void SendGetListByPage(int page)
	{
		ProtoGuild.C1701_GuildListReqMessage m = new ProtoGuild.C1701_GuildListReqMessage
		{
			pageIndex = page,
			type = 2
		};
		Notification notification = GameServerHelper.GetInstance().GetMessage(1701);
		notification.SetData(m);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	/// <summary>
	/// With no argument, the label is shown and counted down only when notify.warCD is above zero.
	/// A passed value always shows the label and starts a countdown from that value.
	/// </summary>
	internal void UpdateWarCD(int? secound = null)
	{
		m_WarCD.gameObject.SetActive(value: false);
		if (timeCoroutine != null)
		{
			StopCoroutine(timeCoroutine);
			timeCoroutine = null;
		}
		if (!secound.HasValue)
		{
			if (notify.warCD > 0)
			{
				m_WarCD.gameObject.SetActive(value: true);
				timeCoroutine = StartCoroutine(DoOneKeyTime(notify.warCD));
			}
		}
		else
		{
			m_WarCD.gameObject.SetActive(value: true);
			timeCoroutine = StartCoroutine(DoOneKeyTime(secound.Value));
		}
	}

	/// <summary>
	/// The value is decremented before it is shown, so a start of 3 shows 2, 1 and then 0 at
	/// one-second intervals, and the label is hidden at 0. The starting value itself is never
	/// displayed.
	/// </summary>
	private IEnumerator DoOneKeyTime(int secound)
	{
		while (secound > 0)
		{
			secound--;
			m_WarCD.text = CommonTools.ConvertToHMS6(secound);
			if (secound <= 0)
			{
				m_WarCD.gameObject.SetActive(value: false);
			}
			yield return new WaitForSeconds(1f);
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override void OnStop(object param = null)
	{
	}
}
