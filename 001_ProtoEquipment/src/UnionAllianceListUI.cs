/*
 * Paged list of guilds for alliance requests. Each page request sends message 1701 with type 1, a
 * page index and optionally a name filter. RefreshUI takes the response, stores it in notify, and
 * redraws the rows, the page label and the current ally name. Pulling the scroll view past either
 * end loads the adjacent page, and scrollWay decides where that page is scrolled to. Two
 * coroutines count down the alliance and one-key apply cooldowns and are stopped when closing
 * completes. OnStart needs a C1701 response as param, because showAll and the page handlers read
 * notify.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnionAllianceListUI : ASteinUIBase
{
    private ProtoGuild.C1701_GuildListRespMessage notify = new ProtoGuild.C1701_GuildListRespMessage();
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
	private UILabel m_AllianceCD;
	private Coroutine timeCoroutine;
	private Coroutine oneKeyCoroutine;
	private bool isOneKeyApplyCd;
    /// <summary>
    /// Set by OnScrollviewFinished before a page request. A value of 1 resets the drag amount to
    /// 0,0 for the next page, and 0 sets the vertical bar to 1 for the previous page.
    /// </summary>
    private int scrollWay = 1;//0 是上1是下
	
    public override void OnStart(object param = null)
    {
        // RefreshUI gets the message just stored, so the page counts as unchanged and the scroll
        // position is not reset here; OnOpenComplete redraws later with a reset.
        notify = param as ProtoGuild.C1701_GuildListRespMessage;
        searchLabel.text = ManualLangCommon.GetString(700006);
        RefreshUI(notify);
    }

    public override void OnOpenBegin()
    {
        
    }
	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
        if(notify.items.Count <= 0)
        {
            mNoRank.SetActive(true);
        }
        else
        {
            mNoRank.SetActive(false);
        }
		// Both cooldowns restart from the counts in notify, since no explicit seconds are passed.
		UpdateOneKeyBtn();
		UpdateAllianceCD();
        showAll(true);
		ShowNewPlayerGuide();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		// Stopping the timers here keeps them from writing to labels after the panel has closed.
		if (timeCoroutine != null)
		{
			StopCoroutine(timeCoroutine);
			timeCoroutine = null;
		}
		if (oneKeyCoroutine != null)
		{
			StopCoroutine(oneKeyCoroutine);
			oneKeyCoroutine = null;
		}
	}

    void ShowNewPlayerGuide()
    {
        //新手引导
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1011, 2))
        {
            // Guide 1011 step 2 highlights the one-key apply button only when at least one row
            // exists; otherwise it shows localized text 500.
            if (unionContainer.container.Count > 0)
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(oneKeyApplyForBtn, OnOneKeyApplyForClick, 1011, 2);
            }
            else
            {
                AlertHelper.Text(ManualLangCommon.GetString(500));
            }
        }
    }

    public UnionAllianceTemplate GetUnionTemplateObj()
    {
        // Returns the first row whose guild has fewer members than its maximum, or null if every
        // row is full or the list is empty.
        for (int i = 0; i < unionContainer.container.Count; i++)
        {
            ProtoGuild.GuildListItem data = unionContainer.container.GetItem(i).GetData() as ProtoGuild.GuildListItem;
            if (data.curPeople < data.maxPeople)
            {
                return unionContainer.container.GetItem(i) as UnionAllianceTemplate;
            }
        }
        return null;
    }

    public void RefreshUI(object param)
    {
        // Falls back to -1 when no response has been stored yet.
        int lastPage = -1;
        if (notify != null)
        {
            lastPage = notify.curPage;
        }
        notify = param as ProtoGuild.C1701_GuildListRespMessage;
        // Scroll position resets only when the page number differs from the previous response, so
        // refreshing the same page keeps the view where it was.
        showAll(notify.curPage != lastPage);
    }

    private void showAll(bool updataPos)
    {
        // Old rows are cleared even when the new response has no items, which leaves the list
        // empty.
        unionContainer.container.Clear();
        if (notify.items != null)
        {
            unionContainer.SetContents(notify.items.ToArray());
            unionContainer.container.Reposition();
            if (updataPos)
            {
                // For example, pulling past the top on page 3 loads page 2, and because scrollWay
                // is 0, that page is shown with the scroll bar at value 1.
                if (scrollWay == 0)
                {
                    unionView.verticalScrollBar.value = 1;
                }
                else
                {
                    unionView.SetDragAmount(0, 0, false);
                }
            }
            
            // When the search box holds a term, the view is reset to 0,0 whatever scrollWay chose.
            if (!string.IsNullOrEmpty(searchInput.value))
            {
                unionView.SetDragAmount(0, 0, false);
            }
        }
        // Shown as current/max, for example 2/5.
        pageLabel.text = notify.curPage + "/" + notify.maxPage;
        UpdateName(notify.guildAllyName);
    }

    public void UpdateName(string guildAllyName)
    {
		// An empty ally name shows localized text 283 and hides CreateBtn; otherwise the ally's
		// name is shown and the button is enabled.
		if (!guildAllyName.Equals(string.Empty)) 
		{
			mallianceName.text = guildAllyName;
            createBtn.SetActive(true);
		}
		else 
		{
			mallianceName.text = ManualLangCommon.GetString(283);
            createBtn.SetActive(false);
		}
    }

    //请求刷新
    public void joinApplyRefresh()
    {
        ProtoGuild.C1701_GuildListReqMessage msg = new ProtoGuild.C1701_GuildListReqMessage();
        // Requests the page currently shown again, without a name filter.
        msg.pageIndex = notify.curPage;
        msg.type = 1;
        var noti = GameServerHelper.GetInstance().GetMessage(1701);
        noti.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(noti);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "nextPageBtn":
                nextBtn = widget as ButtonWidget;
                break;
            case "CreateBtn":
                createBtn = widget.widgetGo;
                break;
            case "CloseButton":
                closeBtn = widget as ButtonWidget;
                break;
            case "oneKeyApplyForBtn":
			    oneKeyApplyForBtn = widget.widgetGo;
			    oneKeyApplyForBtn.SetActive(false);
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
			case "AllanceCD":
				m_AllianceCD = widget.widgetGo.GetComponent<UILabel>();
				break;
            case "UnionTable":
                unionContainer = widget as ContainerWidget;

                // Rows are built from the UnionAllianceTemplate object loaded through the module,
                // with that component ensured on it. The scroll view sits on the table's parent,
                // and its drag-finished event drives page loading.
                UnionAllianceTemplate unionTemplate = SteinGeneralUtils.EnsureComponent<UnionAllianceTemplate>(this.Module.LoadGameObject("UnionAllianceTemplate"));
                unionContainer.SetPrefab(unionTemplate);
                unionView = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
                unionView.onDragFinished = this.OnScrollviewFinished;
                break;
        }
    }

    /// <summary>
    /// 联盟的UI关闭按钮图标
    /// </summary>
    public void OnCloseClick()
    {
        SelfClose();
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0);
        }
    }

    /// <summary>
    /// 解除联盟
    /// </summary>
    public void OnCreateClick()
    {
        // Sends request 1732 only when an ally name is set; otherwise shows localized text 60220.
        if (!notify.guildAllyName.Equals(string.Empty))
        {
            ProtoGuild.C1732_GuildDisallyReqMessage msg = new ProtoGuild.C1732_GuildDisallyReqMessage();
            var nofi = GameServerHelper.GetInstance().GetMessage(1732);
            nofi.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(nofi);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(60220));
        }
    }

    /// <summary>
    /// 取消联盟
    /// </summary>
    private void OnClickCancelConfirm(object obj)
    {
        // Sends the same 1732 request without checking the ally name.
        ProtoGuild.C1732_GuildDisallyReqMessage msg = new ProtoGuild.C1732_GuildDisallyReqMessage();
        var nofi = GameServerHelper.GetInstance().GetMessage(1732);
        nofi.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(nofi);
    }

    /// <summary>
    /// 搜索
    /// </summary>
    public void OnSearchClick()
    {
        // An empty search box requests page 1 unfiltered; otherwise page 1 is requested filtered
        // by the typed name.
        if (string.IsNullOrEmpty(searchInput.value))
        {
            ProtoGuild.C1701_GuildListReqMessage msg = new ProtoGuild.C1701_GuildListReqMessage();
            msg.pageIndex = 1;
            msg.type = 1;
            var noti = GameServerHelper.GetInstance().GetMessage(1701);
            noti.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }
        else
        {
            ProtoGuild.C1701_GuildListReqMessage msg = new ProtoGuild.C1701_GuildListReqMessage();
            msg.pageIndex = 1;
            msg.type = 1;
            msg.name = searchInput.value;
            var noti = GameServerHelper.GetInstance().GetMessage(1701);
            noti.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }
    }

	/// <summary>
	/// 联盟
	/// </summary>
	public void OnAllyClick()
	{
		// With no ally, requests page 1 unfiltered; with one, requests page 1 filtered by the
		// ally's name.
		if (string.IsNullOrEmpty(notify.guildAllyName))
		{
			ProtoGuild.C1701_GuildListReqMessage msg = new ProtoGuild.C1701_GuildListReqMessage();
			msg.pageIndex = 1;
			msg.type = 1;
			var noti = GameServerHelper.GetInstance().GetMessage(1701);
			noti.SetData(msg);
			GameServerHelper.GetInstance().SendMessage(noti);
		}
		else
		{
			ProtoGuild.C1701_GuildListReqMessage msg = new ProtoGuild.C1701_GuildListReqMessage();
			msg.pageIndex = 1;
			msg.type = 1;
			msg.name = notify.guildAllyName;
			var noti = GameServerHelper.GetInstance().GetMessage(1701);
			noti.SetData(msg);
			GameServerHelper.GetInstance().SendMessage(noti);
		}
	}

    /// <summary>
    /// 上一页
    /// </summary>
    public void OnLastPageClick()
    {
        // The guard keeps the requested index at 1 or above, just as OnNextPageClick keeps it
        // within maxPage.
        if (notify.curPage > 1)
        {
            ProtoGuild.C1701_GuildListReqMessage msg = new ProtoGuild.C1701_GuildListReqMessage();
            msg.pageIndex = notify.curPage - 1;
            msg.type = 1;
            var noti = GameServerHelper.GetInstance().GetMessage(1701);
            noti.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }
    }

    /// <summary>
    /// 下一页
    /// </summary>
    public void OnNextPageClick()
    {
        if (notify.curPage < notify.maxPage)
        {
            ProtoGuild.C1701_GuildListReqMessage msg = new ProtoGuild.C1701_GuildListReqMessage();
            msg.pageIndex = notify.curPage + 1;
            msg.type = 1;
            var noti = GameServerHelper.GetInstance().GetMessage(1701);
            noti.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }
    }

    public void ShowCloseGuide()
    {
        // Guide 1011 step 3 points at the close button, with OnCloseClick as its action.
        if (!PlayerGuideManager.GetInstance().GuideIsOpen(1011, 3))
            return;
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(closeBtn.widgetGo, OnCloseClick, 1011, 3);
    }

    public void OnOneKeyApplyForClick()
    {
		// While the cooldown runs, no 1737 request goes out, but the guide close call below is
		// made either way.
		if (!isOneKeyApplyCd)
		{
			ProtoGuild.C1737_GuildAllyOneKeyReqMessage msg = new ProtoGuild.C1737_GuildAllyOneKeyReqMessage();
			var noti = GameServerHelper.GetInstance().GetMessage(1737);
			noti.SetData(msg);
			GameServerHelper.GetInstance().SendMessage(noti);
		}

		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_GuideClose);
    }

    void OnScrollviewFinished()
    {
        // This is the offset needed to bring the content back inside the panel. A negative
        // vertical part loads the next page and a positive one loads the previous page, each only
        // within 1..maxPage.
        Vector3 constraint = unionView.panel.CalculateConstrainOffset(unionView.bounds.min, unionView.bounds.max);
        if (constraint.y < 0 && notify.curPage < notify.maxPage)
        {
            scrollWay = 1;
            SendGetListByPage(notify.curPage + 1);

        }
        if (constraint.y > 0 && notify.curPage > 1)
        {
            scrollWay = 0;
            SendGetListByPage(notify.curPage - 1);
        }
    }

    void SendGetListByPage(int page)
    {
        ProtoGuild.C1701_GuildListReqMessage msg = new ProtoGuild.C1701_GuildListReqMessage();
        msg.pageIndex = page;
        msg.type = 1;
        var noti = GameServerHelper.GetInstance().GetMessage(1701);
        noti.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(noti);
    }
	internal void UpdateAllianceCD (int? secound = null)
	{
		// The label is hidden and any running countdown stopped first, so a new countdown never
		// runs alongside the old one.
		m_AllianceCD.gameObject.SetActive(false);
		if (timeCoroutine != null)
		{
			StopCoroutine (timeCoroutine);
			timeCoroutine = null;
			
		}

		// With no argument, notify.allyCD is used and a countdown starts only when it is positive.
		// An explicit value always shows the label and starts a countdown.
		if (secound == null)
		{
			if (notify.allyCD > 0)
			{
				m_AllianceCD.gameObject.SetActive(true);
				timeCoroutine = StartCoroutine (DoAllianceTime (notify.allyCD));
			}
		}
		else 
		{
			m_AllianceCD.gameObject.SetActive(true);
			timeCoroutine = StartCoroutine(DoAllianceTime(secound.Value));
		}
	}

	IEnumerator DoAllianceTime(int secound)
	{
		while (secound > 0) 
		{
			// The count decrements before it is shown, so a start of 3 shows 2, 1 and 0 a second
			// apart and hides the label at 0.
			secound--;


			m_AllianceCD.text = CommonTools.ConvertToHMS6(secound);

			if (secound <= 0) 
			{
				m_AllianceCD.gameObject.SetActive(false);
			}

			yield return new WaitForSeconds (1);
		}
	}

	internal void UpdateOneKeyBtn(int? secound = null)
	{

		if (oneKeyCoroutine != null)
		{
			StopCoroutine (oneKeyCoroutine);
			oneKeyCoroutine = null;

		}
		// Restores the button to localized text 485 and clears the flag before any new countdown,
		// so a call with no cooldown leaves requests allowed.
		if (isOneKeyApplyCd)
		{
			isOneKeyApplyCd = false;
			oneKeyApplyForBtn.transform.GetComponentInChildren<UILabel>(true).text = ManualLangCommon.GetString(485);
		}


		if (secound == null)
		{
			if (notify.oneKeyCD > 0) 
			{
				oneKeyCoroutine = StartCoroutine (DoOneKeyTime (notify.oneKeyCD));
			}
		}
		else 
		{
			oneKeyCoroutine = StartCoroutine (DoOneKeyTime (secound.Value));
		}
	}

	IEnumerator DoOneKeyTime(int secound)
	{
		// StartCoroutine runs this body up to the first yield at once, so isOneKeyApplyCd is
		// already true when UpdateOneKeyBtn returns.
		isOneKeyApplyCd = true;

		UILabel label = oneKeyApplyForBtn.transform.GetComponentInChildren<UILabel>();

		while (secound > 0) 
		{
			secound--;
			// The label reads localized text 486 followed by the remaining time, so a start of 60
			// first shows the time for 59 seconds.
			label.text = ManualLangCommon.GetString(486) + OpenPhotoComponent.parseTimeSeconds(secound);
			yield return new WaitForSeconds (1);
		}

		isOneKeyApplyCd = false;
		label.text = ManualLangCommon.GetString(485);
	}

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen { get { return true; } }

    public override void OnStop(object param = null) { }
}
