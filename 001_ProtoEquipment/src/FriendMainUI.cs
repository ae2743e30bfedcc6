/*
 * Drives the friend panel by caching child widgets by GameObject name as they are assembled. It
 * keeps the server's 1201 friend-panel response as the backing list and renders either that list,
 * sorted, or FriendManager's recent-contacts list into one shared container. Choosing a friend, by
 * click or by the stored focus index during a refresh, highlights the row, clears its unread
 * marker, fills the name and relation labels and loads the channel-1 chat history from
 * ChatMessageManager. The right side switches between the chat view (mRight) and the add/search
 * view (mRight2), which shows 1202 results. Handlers taking an object parameter update this cached
 * state, and several then rebuild the list through RefreshAll.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using ProtoFriend;
using ProtoChat;
using Albenor.Commons.Network;

/**************
 * 好友主面板UI
 ***************/
public class FriendMainUI : ASteinUIBase
{
    //聊天中心
    private ContainerWidget mFriendContain;		        //好友列表容器
    /// <summary>
    /// Shows the chat messages for mCurFriend. It is created with EnsureComponent during assembly
    /// and given an mItemCount of 8.
    /// </summary>
    private ChatSystemItemContainer mMsgContain;	    //好友消息容器
    private WrapContainerWidget mResultContain;			//搜索结果容器
    private UIInput mInputMsg;					        //输入框
    private UIInput mInputName;                         //搜索名字
    private UILabel mName;
    private UILabel mNoFriend;                          //没有好友.
    private UILabel mWanted;
    private GameObject mLeft;						    //界面左边
    private GameObject mRight;					        //界面主界面
    private GameObject mRight2;						    //界面2界面
    private UIButton mOnekey;
    private UIButton mAudioButton;			    	    //录音
    private UIToggle mAllToggle;						//好友全部列表
    private UIToggle mLastToggle;						//最近联系人列表
    private UIToggle mMsdkToggle;						//MSDK好友.
    private UILabel mDefaultLabel;                      //消息缺省文字.

	//部分服务端数据
    private C1201_FriendPanelRespMessage mMsg1201;		//包含好友信息
    private C1202_FriendAddPanelRespMessage mMsg1202;	//一键添加返回信息

    /// <summary>
    /// Row index that RefreshAll auto-selects; it is only ever reset to 0 when it falls past the
    /// end of the rebuilt list.
    /// </summary>
    private int mFriendFocus;                           //好友列表焦点
    /// <summary>
    /// Set only by OnClickFriend and null until the first selection; sending, voice and
    /// incoming-message handling all read it.
    /// </summary>
    public FriendPanelItem mCurFriend;                  //当前选中的好友
    /// <summary>
    /// Row index that RefreshLast auto-selects; OnClickLast and OnClickMSDK reset it to 0.
    /// </summary>
    private int mLastFocus;                             //最近联系人焦点
    /// <summary>
    /// Only appended to by UpdateInput in this class.
    /// </summary>
    private string mInputSearch;
    /// <summary>
    /// Private-chat data built by setMessageData and passed to the voice UI when it opens.
    /// </summary>
    private MessageData mData;

	public FriendMainUI() {}

	/// <summary>
	/// Runs once per assembled widget. The switch keys on the GameObject name, so a renamed widget
	/// leaves its field unset.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
            case "Default":
                mDefaultLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
			case "LEFT":		//==界面左边
				mLeft = widget.widgetGo;
				break;
			case "RIGHT":		//==界面主界面
				mRight = widget.widgetGo;
				break;
			case "RIGHT2":		//==界面2界面
				mRight2 = widget.widgetGo;
				break;
			case "BTN_AUDIO":
				mAudioButton = widget.widgetGo.GetComponent<UIButton>();
			    // onPress fires with true on press and false on release, and OnClickAudio uses
			    // this to start and stop recording.
			    UIEventListener.Get(mAudioButton.gameObject).onPress += OnClickAudio;
                if (Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    mAudioButton.gameObject.SetActive(false);
                }
                mAudioButton.gameObject.SetActive(false); //暂时不使用
				break;
            case "ONEKEY":
                mOnekey = widget.widgetGo.GetComponent<UIButton>();
                break;
			case "ALL":						    //==好友全部列表
				mAllToggle = widget.widgetGo.GetComponent<UIToggle>();
				break;
			case "LAST":					    //==最近联系人列表
                mLastToggle = widget.widgetGo.GetComponent<UIToggle>();
				break;
            case "HOME":
                widget.widgetGo.SetActive(false);
                break;
            case "MSDK":                        //==MSDK好友
                mMsdkToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
			case "FCONTAIN":					//==好友列表容器
				mFriendContain = widget as ContainerWidget;
				break;
			case "MCONTAIN":					//==好友消息容器
				// EnsureComponent puts the container component on the widget's GameObject instead
				// of casting the widget, as the other containers are.
				mMsgContain = widget.widgetGo.EnsureComponent<ChatSystemItemContainer>();
                mMsgContain.mItemCount = 8;
				break;
			case "RCONTAIN":					//==搜索结果容器
				mResultContain = widget as WrapContainerWidget;
				break;
			case "NoFriend":					//==没有好友.
				mNoFriend = (widget as SUILableWidget).lable;
				break;
			case "NAME":
				mName = (widget as SUILableWidget).lable;
				break;
			case "VALUE":
				mWanted = (widget as SUILableWidget).lable;
				break;
			case "INPUT_MSG":					//==输入框
				mInputMsg = (widget as SUIInputWidget).textInput;
				break;
            case "INPUT_NAME":					//==搜索名字
                mInputName = (widget as SUIInputWidget).textInput;
				break;
		}
	}

	/// <summary>
	/// RefreshAll and the friend handlers read mMsg1201.items, so the panel relies on this open
	/// parameter being a 1201 response.
	/// </summary>
	public override void OnStart(object param = null)
	{
        mMsg1201 = param as C1201_FriendPanelRespMessage;                   //好友信息
	}

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN };
        }
    }

    public override void OnOpenBegin()
	{
	}

    /// <summary>
    /// Closes the friend popups, then picks the starting tab from FriendManager.mDefaultFocus: 2
    /// opens recent contacts, 3 opens home, and any other value opens all friends.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();


        //关闭带着奖励的弹框
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND_ADVANCE);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SENT_FLOWER);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_GIFT_HINT);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SECOND_CONFIRM);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_GIFT_HINT);

        //刷新基本信息
        mDefaultLabel.gameObject.SetActive(false);

        //设置焦点
        switch (FriendManager.GetInstance().mDefaultFocus)
        {
            case 2:
                    RefreshLast();
                    mLastToggle.value = true;
                break;
            case 3: //默认打开home
                    OnClickHome();
                break;
            default:
                    RefreshAll();
                    mAllToggle.value = true;
                break;
        }    

        // Resetting to 0 makes the focus request one-shot, so another module must set it again
        // before each open.
        FriendManager.GetInstance().mDefaultFocus = 0;
    }

	/// <summary>
	/// Because the list is cleared on stop, the next open rebuilds every row through RefreshAll or
	/// RefreshLast.
	/// </summary>
	public override void OnStop(object param = null)
	{
        mFriendContain.container.Clear();
	}

	/// <summary>
	/// Relies on the three container fields having been set during widget assembly, because the
	/// item prefabs are attached to them here.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();

		FriendTemplate friendTemp = Module.LoadGameObject("FRIEND_ITEM").EnsureComponent<FriendTemplate>();
		mFriendContain.SetPrefab(friendTemp);

		FriendRecommendTemplate recommendTemp = Module.LoadGameObject("RECOMMEND_ITEM").EnsureComponent<FriendRecommendTemplate>();
		mResultContain.SetPrefab(recommendTemp);

        FriendMsgItem friendMsgItem = Module.LoadGameObject("FRIEND_MSG_ITEM").EnsureComponent<FriendMsgItem>();
        mMsgContain.SetPrefab(friendMsgItem);
	}

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
        get { return "Main"; }
	}

	/// <summary>
	/// 一键添加按钮（界面左侧）
	/// </summary>
	public void OnAddClick()
	{
        NGUITools.SetActive(mRight, false);        //==界面主界面
        NGUITools.SetActive(mRight2, true);       //==界面2界面
        OnClickOnekey();
	}

    /// <summary>
    /// The list tabs pass true for the advance popup; OnClickHome passes false.
    /// </summary>
    public void OnClickAll()
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND_ADVANCE, true);
        RefreshAll();
    }

    public void OnClickLast()
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND_ADVANCE, true);
        mLastFocus = 0;
        RefreshLast();
    }

    public void OnClickMSDK()
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND_ADVANCE, true);
        // Resets the recent-contacts focus but rebuilds no list.
        mLastFocus = 0;
    }
    public void OnClickHome()
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND_ADVANCE, false);
        ZoneServerRequeset.SendZoneRequest(null);
    }

	/// <summary>
	/// 发送聊天（聊天窗口）
	/// </summary>
	public void OnClickSend()
	{
		if (mCurFriend == null || string.IsNullOrEmpty(mInputMsg.value.Trim()))
			return;

		C1801_ChatSendReqMessage reqMessage = new C1801_ChatSendReqMessage();
		reqMessage.text = true;
        reqMessage.targetRoleId = mCurFriend.baseItem.id;
        reqMessage.channelType = 1;
        // The untrimmed text is sent; trimming is used only for the empty check.
        reqMessage.content = mInputMsg.value;
        reqMessage.targetRoleName = mCurFriend.baseItem.name;

		ChatMessageManager.GetInstance().SendLanguageInCheck(reqMessage);

		setMessageData();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_FACE);
        DownUI();
	}

	/// <summary>
	/// 开启表情.
	/// </summary>
	public void OnClickFace()
	{
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_FACE, null);
	}

	/// <summary>
	/// 收起UI
	/// </summary>
	public void DownUI()
	{
	}

	/// <summary>
	/// 聊天窗口的语音
	/// </summary>
	public void OnClickAudio(GameObject go, bool isPressed)
	{
        // On press it checks the record permission; without it, only the request is made and
        // recording waits for a later press. On release it stops recording only if the voice UI is
        // open.
        if (isPressed)
        {
            if (!SDKConnecterRoot.CheckPermision("record", string.Empty))
            {
                SDKConnecterRoot.RequestPermission("record", string.Empty, b => { });                
                return;
            }
            setMessageData();
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_VOICE, mData);
        }
        else
        {
	        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_VOICE))
	        {
		        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.CHAT_STOP_RECORD, null);
	        }
        }
	}

	/// <summary>
	/// 刷新一键添加列表
	/// </summary>
	public void refreshRecommend(object param)
	{
		// A null or empty item list clears the results and shows the default hint. A non-empty
		// list is rendered and the search box is cleared.
		mMsg1202 = param as C1202_FriendAddPanelRespMessage;
		if (mMsg1202.items == null || mMsg1202.items.Count <= 0)
		{
            mResultContain.container.Clear();
            mDefaultLabel.gameObject.SetActive(true);
			mDefaultLabel.text = ManualLangCommon.GetString(26027);
			return;
		}
        
		mResultContain.SetContents(mMsg1202.items.ToArray());
		mResultContain.container.Reposition();
		mInputName.value = string.Empty;
        mDefaultLabel.gameObject.SetActive(false);
	}
           
    /// <summary>
    /// 一键添加
    /// </summary>
    public void OnClickOnekey()
    {
        // Request 1202 with an empty name asks for recommendations; OnClickSearch sends the same
        // request with the typed name.
        C1202_FriendAddPanelReqMessage reqMessage = new C1202_FriendAddPanelReqMessage();
        reqMessage.name = string.Empty;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1202);
        notification.SetData(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// 搜索
    /// </summary>
    public void OnClickSearch()
    {
		C1202_FriendAddPanelReqMessage reqMessage = new C1202_FriendAddPanelReqMessage();
		reqMessage.name = mInputName.value;
		Notification notification = GameServerHelper.GetInstance().GetMessage(1202);
		notification.SetData(reqMessage);
		GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// 回到1界面
    /// </summary>
    public void OnClickBack()
    {
        // Returns to the chat view and drops the search results, so reopening the add view starts
        // empty until a new reply arrives.
        NGUITools.SetActive(mRight, true);        //==界面主界面
        NGUITools.SetActive(mRight2, false);       //==界面2界面
        mResultContain.container.Clear();
    }

	/// <summary>
	/// 好友模版按钮点击
	/// </summary>
	/// <param name="go"></param>
	public void OnClickFriend(GameObject go)
	{
		// Order: highlight the row and clear its unread marker, then set mCurFriend and the
		// labels, then load the history, then switch back to the chat view. When baseItem is
		// missing, the name and history keep their previous contents.
		FriendTemplate friendItem = go.GetComponent<FriendTemplate>();
        setFriendFocus(friendItem);
        mCurFriend = friendItem.friendItem;
        // Builds label text + ":" + value; for example, a relationValue of 120 shows as the text
        // followed by ":120".
        mWanted.text = ManualLangCommon.GetString(360009) + ":" + mCurFriend.relationValue.ToString();
        if (mCurFriend.baseItem != null)
        {
            mName.text = string.Format(ManualLangCommon.GetString(360019), mCurFriend.baseItem.name);
            RefreshMsg(mCurFriend.baseItem.id);
        }
        OnClickBack();
	}

    /// <summary>
    /// 设置好友列表的选中状态
    /// </summary>
    private void setFriendFocus(FriendTemplate temp)
    {
        // Compares each row index with the clicked template's id, so it relies on id matching the
        // row's position. Clicking id 2 in a five-row list shows SelectBg on row 2 and notSelectBg
        // on the other four.
        for (int i = 0; i < mFriendContain.container.Count; i++)
        {
            FriendTemplate template = mFriendContain.container.GetItem(i).GetComponent<FriendTemplate>();
            bool selected = i == temp.id;
            NGUITools.SetActive(template.SelectBg.gameObject, selected);
            NGUITools.SetActive(template.notSelectBg.gameObject, !selected);
            if (selected)
            {
                NGUITools.SetActive(template.mRed.gameObject, false);
                if (template != null && template.friendItem != null && template.friendItem.baseItem != null)
                {
                    // Clears the unread marker kept by ChatMessageManager for that role.
                    ChatMessageManager.GetInstance().RemovePoint(template.friendItem.baseItem.id);
                }
            }
        }
    }

    /// <summary>
    /// 刷新全部好友列表
    /// </summary>
    private void RefreshAll()
    {
        mAllToggle.value = true;
        // An empty friend list clears the rows, shows the no-friend texts and switches to the add
        // view. Otherwise the list is sorted, rebound and scrolled to the top, and the row at
        // mFriendFocus is auto-selected, which sets mCurFriend before the final RefreshMsg.
        if (mMsg1201.items == null || mMsg1201.items.Count <= 0)
        {
            mFriendContain.container.Clear();
            NGUITools.SetActive(mNoFriend.gameObject, true);
            mDefaultLabel.gameObject.SetActive(true);
            mDefaultLabel.text = ManualLangCommon.GetString(26027);
            mNoFriend.text = ManualLangCommon.GetString(26007);
            mName.text = string.Empty;
            mWanted.text = string.Empty;
            NGUITools.SetActive(mRight, false);
            NGUITools.SetActive(mRight2, true);
            return;
        }

        NGUITools.SetActive(mNoFriend.gameObject, false);
        NGUITools.SetActive(mRight, true);
        NGUITools.SetActive(mRight2, false);

        mMsg1201.items.Sort(CompareFriend);
        mFriendContain.SetContents(mMsg1201.items.ToArray());
        mFriendContain.container.Reposition();
        UIScrollView scrollView = mFriendContain.container.transform.parent.GetComponent<UIScrollView>();
        // Zero drag amounts scroll the list back to its start after rebinding.
        scrollView.SetDragAmount(0f, 0f, false);

        if (mFriendFocus >= mFriendContain.container.Count)
        {
            mFriendFocus = 0;
        }
        for (int i = 0; i < mFriendContain.container.Count; i++)
        {
            FriendTemplate template = mFriendContain.container.GetItem(i).GetComponent<FriendTemplate>();
            // Assigning with = rather than += keeps one click handler per row across repeated
            // refreshes.
            UIEventListener.Get(template.gameObject).onClick = OnClickFriend;
            if (i == mFriendFocus)
            {
                OnClickFriend(template.gameObject);
            }
        }
        RefreshMsg(mCurFriend.baseItem.id);
    }

    /// <summary>
    /// 好友排序：在线优先，然后按关系、等级排序
    /// </summary>
    private int CompareFriend(FriendPanelItem pItem, FriendPanelItem pItem1)
    {
        if (pItem.online && pItem1.online)
        {
            if (pItem.relationType == -1 && pItem1.relationType >= 0)
                return -1;
            if (pItem1.relationType == -1 && pItem.relationType >= 0)
                return 1;
            if (pItem.relationType > pItem1.relationType)
                return -1;
            if (pItem1.relationType > pItem.relationType)
                return 1;
            if (pItem.baseItem.level > pItem1.baseItem.level)
                return -1;
            if (pItem1.baseItem.level > pItem.baseItem.level)
                return 1;
            return 0;
        }
        if (pItem.online && !pItem1.online)
            return -1;
        if (!pItem.online && pItem1.online)
            return 1;
        if (pItem.relationType == -1 && pItem1.relationType >= 0)
            return -1;
        if (pItem1.relationType == -1 && pItem.relationType >= 0)
            return 1;
        if (pItem.relationType > pItem1.relationType)
            return -1;
        if (pItem1.relationType > pItem.relationType)
            return 1;
        if (pItem.baseItem.level > pItem1.baseItem.level)
            return -1;
        if (pItem1.baseItem.level > pItem.baseItem.level)
            return 1;
        return 0;
    }

    /// <summary>
    /// 刷新最近联系人列表
    /// </summary>
    public void RefreshLast()
    {
        // Shows FriendManager's recent list unsorted, newest first because AddLast inserts at the
        // front. Unlike RefreshAll, it stays on the chat view when the list is empty and only
        // shows the empty texts.
        mLastToggle.value = true;
        NGUITools.SetActive(mRight, true);
        NGUITools.SetActive(mRight2, false);
        mFriendContain.container.Clear();

        FriendPanelItem[] lastItems = FriendManager.GetInstance().GetLast().ToArray();
        mNoFriend.gameObject.SetActive(lastItems.Length == 0);
        mDefaultLabel.gameObject.SetActive(lastItems.Length == 0);
        mName.text = string.Empty;
        mWanted.text = string.Empty;
        mDefaultLabel.text = ManualLangCommon.GetString(26027);
        mNoFriend.text = ManualLangCommon.GetString(26104);

        mFriendContain.SetContents(lastItems);
        mFriendContain.container.Reposition();
        UIScrollView scrollView = mFriendContain.container.transform.parent.GetComponent<UIScrollView>();
        scrollView.SetDragAmount(0f, 0f, false);

        if (mFriendFocus >= mFriendContain.container.Count)
        {
            mLastFocus = 0;
        }
        for (int i = 0; i < mFriendContain.container.Count; i++)
        {
            FriendTemplate template = mFriendContain.container.GetItem(i).GetComponent<FriendTemplate>();
            UIEventListener.Get(template.gameObject).onClick = OnClickFriend;
            if (i == mLastFocus)
            {
                OnClickFriend(template.gameObject);
            }
        }
        // Loads the history only when a selected friend with base data exists.
        if (mCurFriend != null && mCurFriend.baseItem != null)
        {
            RefreshMsg(mCurFriend.baseItem.id);
        }
    }

    /// <summary>
    /// 刷新好友信息
    /// </summary>
    public void refreshFriend(object param)
    {
        // Replaces the cached 1201 response and redraws everything from it.
        mMsg1201 = param as C1201_FriendPanelRespMessage;
        RefreshAll();
    }

    /// <summary>
    /// 删除或屏蔽好友
    /// </summary>
    public void deleteORblock(object param)
    {
        // param is a boxed int role id. Entries with that id are removed from the cached list, and
        // the view is rebuilt.
        int roleId = (int)param;
        for (int i = 0; i < mMsg1201.items.Count; i++)
        {
            if (mMsg1201.items[i].baseItem.id == roleId)
            {
                mMsg1201.items.Remove(mMsg1201.items[i]);
            }
        }
        RefreshAll();
    }

    /// <summary>
    /// 刷新好友关系
    /// </summary>
    public void refreshRelation(object param)
    {
        // Announces only gains. A friend going from 80 to 95 shows 15, and a zero or negative
        // change shows nothing. For a role not in the list, newValue itself is shown.
        C1213_FriendValueChangeNotifyMessage msg = param as C1213_FriendValueChangeNotifyMessage;
        bool found = false;
        for (int i = 0; i < mMsg1201.items.Count; i++)
        {
            if (mMsg1201.items[i].baseItem.id == msg.roleId)
            {
                int added = msg.newValue - mMsg1201.items[i].relationValue;
                if (added > 0)
                {
                    AlertHelper.Text(string.Format(ManualLangCommon.GetString(360020), msg.roleName, added.ToString()), 3f);
                }
                mMsg1201.items[i].relationValue = msg.newValue;
                mMsg1201.items[i].relationLevel = msg.newLevel;
                mMsg1201.items[i].maxRelation = msg.maxRelation;
                found = true;
                break;
            }
        }
        if (!found)
        {
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(360020), msg.roleName, msg.newValue), 3f);
        }
        // RefreshAll re-sorts the list, so a relation change can reorder the rows.
        RefreshAll();

        // The recent list is kept separately in FriendManager, so the same role's values are
        // copied there too.
        for (int i = 0; i < FriendManager.GetInstance().GetLast().Count; i++)
        {
            if (FriendManager.GetInstance().GetLast()[i].baseItem.id == msg.roleId)
            {
                FriendManager.GetInstance().GetLast()[i].relationValue = msg.newValue;
                FriendManager.GetInstance().GetLast()[i].relationLevel = msg.newLevel;
                FriendManager.GetInstance().GetLast()[i].maxRelation = msg.maxRelation;
                break;
            }
        }
    }

    /// <summary>
    /// 打招呼成功
    /// </summary>
    public void sayHiSuccess(object param)
    {
        // Sets type 1 on matching entries without redrawing; the change appears at the next
        // refresh.
        C1212_FriendSayHiRespMessage msg = param as C1212_FriendSayHiRespMessage;
        for (int i = 0; i < mMsg1201.items.Count; i++)
        {
            if (mMsg1201.items[i].baseItem.id == msg.roleId)
            {
                mMsg1201.items[i].type = 1;
            }
        }
    }

    /// <summary>
    /// 向输入框追加文字
    /// </summary>
    public void UpdateInput(string inputStr)
    {
        // The text is appended to both the message box and mInputSearch.
        mInputMsg.label.UpdateNGUIText();
        mInputMsg.value += inputStr;
        mInputSearch += inputStr;
    }

    /// <summary>
    /// 从输入框删除表情或一个字符
    /// </summary>
    public void DeleFaceFromInput()
    {
        // A face code is five characters: "#e" followed by three characters containing a digit.
        // Example: "hi#e012" ends in "#e012", so all five characters are removed, leaving "hi",
        // while "hello" loses only "o". Input shorter than five characters loses one character,
        // and empty input stays empty.
        if (mInputMsg.value.Length >= 5)
        {
            string tail = mInputMsg.value.Substring(mInputMsg.value.Length - 5, 5);
            Regex numberRegex = new Regex("[0-9]+");
            Regex faceRegex = new Regex("#e");
            Match numberMatch = numberRegex.Match(tail.Substring(2, 3));
            Match faceMatch = faceRegex.Match(tail.Substring(0, 2));
            if (numberMatch.Success && faceMatch.Success)
            {
                mInputMsg.value = mInputMsg.value.Remove(mInputMsg.value.Length - 5, 5);
            }
            else
            {
                mInputMsg.value = mInputMsg.value.Remove(mInputMsg.value.Length - 1);
            }
            return;
        }
        if (mInputMsg.value.Length > 0)
        {
            mInputMsg.value = mInputMsg.value.Remove(mInputMsg.value.Length - 1);
        }
    }

    /// <summary>
    /// 刷新与指定好友的聊天消息
    /// </summary>
    public void RefreshMsg(int roleID)
    {
        // Keeps the channel-1 messages whose sender or receiver is roleID.
        List<C1802_ChatRouteNotifyMessage> allMessages = ChatMessageManager.GetInstance().GetMessageList();
        List<C1802_ChatRouteNotifyMessage> messages = allMessages.FindAll(o =>
            o.channelType == 1 && (o.sender != null && o.sender.roleId == roleID || o.recver != null && o.recver.roleId == roleID));
        mMsgContain.SetContents(messages.ToArray());

        UIScrollView scrollView = mMsgContain.transform.parent.GetComponent<UIScrollView>();
        Bounds bounds = scrollView.bounds;
        // Content taller than 450 units is pinned to the bottom so the newest lines show; for
        // example, a height of 600 gives BottomLeft, while shorter content stays top-aligned.
        scrollView.contentPivot = bounds.max.y - bounds.min.y > 450f ? UIWidget.Pivot.BottomLeft : UIWidget.Pivot.TopLeft;
        scrollView.ResetPosition();

        // The default hint shows only when there are no messages, using text 26028 rather than the
        // list's 26027.
        mDefaultLabel.gameObject.SetActive(messages.Count <= 0);
        mDefaultLabel.text = ManualLangCommon.GetString(26028);
    }

    /// <summary>
    /// 收到新的私聊消息
    /// </summary>
    public void RefreshAddMsg(object param)
    {
        // Ignored before any friend is chosen, and for messages on other channels or involving
        // other roles.
        if (param == null || mCurFriend == null)
            return;

        C1802_ChatRouteNotifyMessage msg = param as C1802_ChatRouteNotifyMessage;
        if (msg.channelType != 1)
            return;

        if (msg.sender != null && msg.sender.roleId == mCurFriend.baseItem.id || msg.recver != null && msg.recver.roleId == mCurFriend.baseItem.id)
        {
            mMsgContain.AddItem(msg);
            // Re-sets the container's own contents so the appended item is drawn.
            mMsgContain.SetContents(mMsgContain.mContents.ToArray());
            mDefaultLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 自己发送消息后清空输入框
    /// </summary>
    public void AddMyselfMessage(object param)
    {
        // param is unused; the call only clears the typed text.
        mInputMsg.value = string.Empty;
    }

    /// <summary>
    /// 设置私聊消息数据
    /// </summary>
    public void setMessageData()
    {
        // Needs mCurFriend with base data, and copies its id, name, level and career into a fresh
        // receiver.
        mData = ChatMessageManager.GetInstance().GetMessageData(1);
        mData.mRecver = new ChatRoleItem();
        mData.mRecver.roleId = mCurFriend.baseItem.id;
        mData.mRecver.roleName = mCurFriend.baseItem.name;
        mData.mRecver.roleLevel = mCurFriend.baseItem.level;
        mData.mRecver.career = mCurFriend.baseItem.career;
    }

    /// <summary>
    /// 打开最近联系人
    /// </summary>
    public void OpenLast()
    {
        // mLastFocus is not reset here, so the previously focused row index is reused.
        mLastToggle.value = true;
        RefreshLast();
    }

    /// <summary>
    /// 帮助
    /// </summary>
    public void OnClickHelp()
    {
        HelpData helpData = new HelpData();
        helpData.setTitle(ManualLangCommon.GetString(319));
        helpData.setDes(ManualLangCommon.GetString(26016));
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN, helpData);
    }

    /// <summary>
    /// 刷新好友模版的关系类型
    /// </summary>
    public void RefreshTemplateForRelationType(string roleID, int relationType)
    {
        // Stops at the first row whose RefreshRelation reports a match.
        for (int i = 0; i < mFriendContain.container.Count; i++)
        {
            FriendTemplate template = mFriendContain.container.GetItem(i) as FriendTemplate;
            if (template.RefreshRelation(roleID, relationType))
            {
                return;
            }
        }
    }
}
