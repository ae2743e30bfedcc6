/*
 * Shows one page of a guild list taken from a guild list response message, and lets the player
 * page through it, search by name, create a guild, or send a one-key join request. Paging buttons,
 * search and dragging past either end of the scroll view each send request 1701 with a page index
 * and type 0. RefreshUI takes the next list message, replaces notify and redraws through showAll.
 * Widget fields are filled by name in OnPostWidgetAssemble and stay null until then. A countdown
 * coroutine, held in timeCoroutine, drives the one-key button label and its cooldown flag, and is
 * stopped when the screen closes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ProtoGuild;
using Albenor.Commons.Network;
using UnityEngine;

//公会列表界面
public class UnionListUI : ASteinUIBase
{
	/// <summary>
	/// Holds the page currently shown; curPage, maxPage, items and oneKeyCD are read from it by
	/// every redraw and every paging request.
	/// </summary>
	private C1701_GuildListRespMessage notify = new C1701_GuildListRespMessage();
	/// <summary>
	/// Records which edge started the last page load: 1 after the next-page pull, 0 after the
	/// previous-page pull; showAll uses it to decide where to place the view on the new page.
	/// </summary>
	private int scrollWay = 1;

	private UIScrollView unionView;
	private ContainerWidget unionContainer;

	private UIInput searchInput;
	private UILabel searchLabel;

	private UILabel pageLabel;

	private ButtonWidget nextBtn;
	private ButtonWidget createBtn;
	private ButtonWidget closeBtn;

	private GameObject mNoRank;

	private GameObject oneKeyApplyForBtn;
	/// <summary>
	/// True while DoOneKeyTime is counting down; while it is set, OnOneKeyApplyForClick skips
	/// sending request 1724.
	/// </summary>
	private bool isOneKeyApplyCd;

	/// <summary>
	/// Handle of the running countdown, kept so it can be stopped before a new one starts or when
	/// the screen closes.
	/// </summary>
	private Coroutine timeCoroutine;

	public override void OnStart(object param = null)
	{
		// The as-cast leaves notify null if the parameter is not a list response message.
		notify = param as C1701_GuildListRespMessage;
		this.searchLabel.text = ManualLangCommon.GetString(700006);

	}
	public override void OnOpenBegin()
	{
	}

	/// <summary>
	/// UI打开动画播放完毕
	/// </summary>
	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// The empty-list marker is shown only when the page has zero items.
		if (this.notify.items.Count <= 0) 
		{
			this.mNoRank.SetActive(true);
		}
		else
		{
			this.mNoRank.SetActive(false);
		}

		UpdateOneKeyBtn();
		this.showAll(true);
		// Runs after showAll because the guide check reads the row count that showAll has just
		// filled.
		ShowNewPlayerGuide();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();

		// Stops the countdown so it no longer writes to the button label after the screen has
		// closed.
		if (timeCoroutine != null) {
			StopCoroutine(timeCoroutine);
			timeCoroutine = null;
		}
	}

	private void ShowNewPlayerGuide()
	{
		// Guide 1011 step 2 points at the one-key button only when at least one guild row exists;
		// otherwise only a text alert is shown.
		if (PlayerGuideManager.GetInstance().GuideIsOpen (1011, 2)) 
		{
			if(unionContainer.container.Count>0)
			{
				PlayerGuideManager.GetInstance().NewPlayerGuideEvent.Invoke(oneKeyApplyForBtn, OnOneKeyApplyForClick, 1011, 2);	
			}
			else
			{
				AlertHelper.Text(ManualLangCommon.GetString (500), 3);
			}

		}
	}

	/// <summary>
	/// 获取有空位的模板对象
	/// </summary>
	/// <returns>The union template object.</returns>
	public UnionTemplate GetUnionTemplateObj()
	{
		// Returns the first row whose guild is not full. For example, with rows at 30/30 and 12/30
		// the second row is returned. Returns null when every row is full or there are no rows.
		for(var i=0;i<this.unionContainer.container.Count;i++)
		{
			ProtoGuild.GuildListItem item = this.unionContainer.container.GetItem(i).GetData() as GuildListItem;
			if (item.curPeople < item.maxPeople) 
			{
				return this.unionContainer.container.GetItem(i) as UnionTemplate;
			}
		}
		return null;
	}

	/// <summary>
	/// Updates the data.
	/// </summary>
	/// <param name="param">Parameter.</param>
	public void RefreshUI(object param)
	{
		// If there is no previous message, temp stays at -1, so any incoming page counts as a new
		// page.
		int temp = -1;
		if(this.notify!=null)
		{
			temp = this.notify.curPage;
		}

		this.notify = param as C1701_GuildListRespMessage;

		// The same page number, for example 3 to 3 after joinApplyRefresh, keeps the scroll
		// position. A different page, for example 3 to 4, resets it.
		if(this.notify.curPage == temp)
		{
			this.showAll(false);
		}
		else
		{
			this.showAll(true);
		}

	}

	private void showAll(bool updataPos)
	{
		// Rows are cleared before refilling, so a null item list leaves the table empty but still
		// updates the page label.
		this.unionContainer.container.Clear();
		if(this.notify.items!=null)
		{
			unionContainer.SetContents(this.notify.items.ToArray());
			this.unionContainer.container.Reposition();
			if(updataPos)
			{
				// After a previous-page pull (scrollWay 0), the scroll bar is set to its value-1
				// end. Otherwise the drag amount is reset to (0, 0), the opposite end.
				if(scrollWay==0)
				{
					this.unionView.verticalScrollBar.value = 1f;
				}
				else
				{
					this.unionView.SetDragAmount(0f,0f,false);
				}
			}

			// A non-empty search text always resets the view to the (0, 0) drag position, whatever
			// updataPos says.
			if(!string.IsNullOrEmpty(this.searchInput.value))
			{
				this.unionView.SetDragAmount(0f,0f,false);
			}
		}
		// Shows the position as "curPage/maxPage", for example "2/5".
		this.pageLabel.text = this.notify.curPage + "/" +  this.notify.maxPage;
	}

	/// <summary>
	/// Requests the page already shown; because the page number is unchanged, RefreshUI redraws it
	/// without moving the scroll position.
	/// </summary>
	public  void joinApplyRefresh(){
		C1701_GuildListReqMessage msg = new C1701_GuildListReqMessage ();
		msg.pageIndex = notify.curPage;
		msg.type = 0;
		Notification req = GameServerHelper.GetInstance ().GetMessage (1701);
		req.SetData (msg);
		GameServerHelper.GetInstance().SendMessage(req);
	}

	/// <summary>
	/// 显示关闭按钮引导
	/// </summary>
	public void ShowCloseGuide()
	{
		// Guide 1011 step 3 targets the close button and is skipped unless that step is open.
		if(!PlayerGuideManager.GetInstance().GuideIsOpen(1011,3)){
			return;
		}
		
		PlayerGuideManager.GetInstance().NewPlayerGuideEvent.Invoke(closeBtn.widgetGo, OnCloseClick, 1011, 3);
	}
	#region UI Specified	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Each case matches a child widget by its GameObject name, so a renamed object leaves its
		// field unassigned.
		switch (widget.widgetGo.name) 
		{
		//左侧功能按钮
		case "nextPageBtn":
			this.nextBtn = widget as ButtonWidget;
			break;
		case "CreateBtn":
			this.createBtn = widget as ButtonWidget;
			break;
		case "CloseButton":
			this.closeBtn = widget as ButtonWidget;
			break;

		case "oneKeyApplyForBtn":
			oneKeyApplyForBtn = widget.widgetGo;
			break;
		case "UnionTable"://公会列表
			unionContainer = widget as ContainerWidget;
			// Each row is built from the UnionTemplate prefab. The scroll view is taken from the
			// table's parent, and its drag-finished callback drives edge paging.
			var template = SteinGeneralUtils.EnsureComponent<UnionTemplate>(Module.LoadGameObject("UnionTemplate"));
			unionContainer.SetPrefab(template);
			unionView = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
			unionView.onDragFinished = OnScrollviewFinished;
			break;
		case "NoRank":
			this.mNoRank = widget.widgetGo;
			break;
		case "inputLabel":
			this.searchLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "pageLabel":
			this.pageLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "searchInput":
			this.searchInput = widget.widgetGo.GetComponent<UIInput>();
			break;
		}
	}



	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}

	#endregion
	#region property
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

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	#endregion

	public override void OnStop(object param = null)
	{
	}

    public void OnCloseClick()
    {
		SelfClose ();
		// Closing the list also closes the guild tip UI if it is open.
		if (SteinModuleManager.GetInstance ().IsOpen (XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_TIP)) {
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_TIP);
		}
    }

    public void OnCreateClick()
    {
        // 创建公会
		Module.OpenUI (XBModuleDefine.DefineUnion.UI_UNION_CREATE,notify.goods);
    }

    public void OnSearchClick()
    {
		// Both branches request page 1 with type 0; only a non-empty search text adds the name
		// filter.
		if(string.IsNullOrEmpty(this.searchInput.value))
		{
			
			C1701_GuildListReqMessage msg = new C1701_GuildListReqMessage();
			msg.pageIndex = 1;
			msg.type = 0;

			Notification req = GameServerHelper.GetInstance ().GetMessage (1701);
			req.SetData (msg);
			GameServerHelper.GetInstance().SendMessage(req);

		}
		else
		{
			
			C1701_GuildListReqMessage msg = new C1701_GuildListReqMessage();
			msg.pageIndex = 1;
			msg.type = 0;
			msg.name = this.searchInput.value;

			Notification req = GameServerHelper.GetInstance ().GetMessage (1701);
			req.SetData (msg);
			GameServerHelper.GetInstance().SendMessage(req);
		}
    }
    public void OnLastPageClick()
    {
		// Does nothing on page 1.
		if(this.notify.curPage > 1)
		{
			//msg
			C1701_GuildListReqMessage msg = new C1701_GuildListReqMessage();
			msg.pageIndex = notify.curPage - 1;
			msg.type = 0;

			Notification req = GameServerHelper.GetInstance ().GetMessage (1701);
			req.SetData (msg);
			GameServerHelper.GetInstance().SendMessage(req);
		}
    }
    public void OnNextPageClick()
    {
		// Does nothing on the last page.
		if(this.notify.curPage < this.notify.maxPage)
		{
			//msg
			C1701_GuildListReqMessage msg = new C1701_GuildListReqMessage();
			msg.pageIndex = notify.curPage + 1;
			msg.type = 0;

			Notification req = GameServerHelper.GetInstance ().GetMessage (1701);
			req.SetData (msg);
			GameServerHelper.GetInstance().SendMessage(req);
		}
    }

	public void OnOneKeyApplyForClick() 
	{
		// While the cooldown runs, no join request is sent, but the module refresh call below
		// still runs.
		if (!isOneKeyApplyCd) {
			C1724_GuildJoinOneKeyReqMessage msg = new C1724_GuildJoinOneKeyReqMessage ();

			Notification req = GameServerHelper.GetInstance ().GetMessage (1724);
			req.SetData (msg);
			GameServerHelper.GetInstance ().SendMessage (req);
		}

		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.UNION_LIST_REFRESH_JOIN_APPLY);
	}

	private void OnScrollviewFinished()
	{
		// The constrain offset is the correction the panel would apply to bring the content back
		// inside. A negative y loads the next page and sets scrollWay 1; a positive y loads the
		// previous page and sets scrollWay 0. Each is guarded by the page bounds.
		Vector3 constraint = unionView.panel.CalculateConstrainOffset(unionView.bounds.min, unionView.bounds.max);
		if(constraint.y < 0f&&notify.curPage<notify.maxPage)
		{
			this.scrollWay = 1;
			SendGetListByPage(notify.curPage+1);
		}

		if(constraint.y > 0f&&notify.curPage>1)
		{
			this.scrollWay = 0;
			SendGetListByPage(notify.curPage-1);
		}
	}

	/// <summary>
	/// Builds the same type-0 list request as the paging buttons, for any page number.
	/// </summary>
	private void SendGetListByPage(int page)
	{
		C1701_GuildListReqMessage msg = new C1701_GuildListReqMessage();
		msg.pageIndex = page;
		msg.type = 0;

		Notification req = GameServerHelper.GetInstance ().GetMessage (1701);
		req.SetData (msg);
		
		GameServerHelper.GetInstance().SendMessage(req);
	}

	#region 按钮CD时间

	/// <summary>
	/// Always stops any running countdown and restores the idle label first. With no argument, a
	/// countdown starts only if notify.oneKeyCD is above 0. With an explicit value, a countdown
	/// always starts.
	/// </summary>
	internal void UpdateOneKeyBtn(int? secound = null)
	{
		if (timeCoroutine != null) {
			StopCoroutine (timeCoroutine);
			timeCoroutine = null;
		}
		isOneKeyApplyCd = false;
		oneKeyApplyForBtn.transform.GetComponentInChildren<UILabel> ().text = ManualLangCommon.GetString (485);
		if (secound == null) {
			if (notify.oneKeyCD > 0) {
				timeCoroutine =  StartCoroutine (DoOneKeyTime (notify.oneKeyCD));
			}
		} else {
			timeCoroutine =  StartCoroutine (DoOneKeyTime (secound.Value));
		}
	}

	/// <summary>
	/// The counter is decremented before it is shown, so a start of 3 shows 2, 1 and 0 for one
	/// second each; after 3 seconds the flag clears and the idle label returns. A start of 0 or
	/// less ends at once without waiting.
	/// </summary>
	IEnumerator DoOneKeyTime(int secound)
	{
		isOneKeyApplyCd = true;
		UILabel label = oneKeyApplyForBtn.transform.GetComponentInChildren<UILabel> ();
		while (secound > 0) {
			secound--;
			label.text = ManualLangCommon.GetString (486) + OpenPhotoComponent.parseTimeSeconds (secound);
			yield return new WaitForSeconds (1f);
		}
		isOneKeyApplyCd = false;
		label.text = ManualLangCommon.GetString (485);
	}

	#endregion
}
