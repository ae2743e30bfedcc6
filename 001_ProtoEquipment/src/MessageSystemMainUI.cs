/*
 * Full-screen list of pending system messages. OnStart keeps the list passed in, and OnOpenBegin
 * shows it through RefreshMessages. ManualAssembleUI wires the item prefab and the container's
 * item event, so a row that finishes sliding out is removed from both the manager's MessageList
 * and the container. Closing refuses every non-mail entry and the all-agree button accepts them.
 * Each reply is sent from a coroutine staggered by half a second. On stop, the entries this UI was
 * opened with are removed from the manager, and the module either refreshes the count or closes
 * the tip UI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;


public class MessageSystemMainUI : ASteinUIBase
{
    private UILabel mMessageNum;
    private ContainerWidget mMessageContainer;

    private ToggleWidget mBlockUnionToggle;

    private GameObject mAllAgreeBtn;

    /// <summary>
    /// The list handed in at start. OnStop removes these same objects from the manager, so entries
    /// added to the manager after opening stay there.
    /// </summary>
    List<MessageSystemDataBase> MessageDataList = new List<MessageSystemDataBase>();


    public override void OnStart(object param = null)
    {
        // A param that is not such a list leaves this null, and RefreshMessages then returns
        // without doing anything.
        MessageDataList = param as List<MessageSystemDataBase>;
    }

    public override void OnOpenBegin()
    {
        RefreshMessages(MessageDataList);
    }


    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // EnsureComponent attaches MessageSystemItem to the loaded prefab, so each row the
        // container creates carries one.
        MessageSystemItem MessageItem = SteinGeneralUtils.EnsureComponent<MessageSystemItem>(Module.LoadGameObject("MessageSystemItem"));

        // Rows raise event 0 after their slide-out; container_OnItemEvent handles it.
        mMessageContainer.container.OnItemEvent += new ASUIItemBase.ItemEventDele(container_OnItemEvent);
        mMessageContainer.SetPrefab(MessageItem);

        // The toggle writes the manager's mBlockUnion, which AddDataToMessageList reads to drop
        // types 1, 4 and 9; the toggle's GameObject is hidden at assembly.
        mBlockUnionToggle.OnValueChange += new SteinBoolDele(mBlockUnionToggle_OnValueChange);

    }
    public void mBlockUnionToggle_OnValueChange(bool curValue)
    {
        MessageSystemManager.GetInstance().mBlockUnion = curValue;
    }
    /// <summary>
    /// Only event 0 is handled. The row's data leaves the manager list by reference, the row is
    /// destroyed and the grid repositioned. The count label is then rebuilt from the container's
    /// remaining count.
    /// </summary>
    void container_OnItemEvent(int eventOp, ASUIItemBase item)
    {
        if (eventOp == 0)
        {
            MessageSystemItem mmitem = item as MessageSystemItem;
            MessageSystemManager.GetInstance().RemoveDataFromMessageList(mmitem.MessageData);

            mMessageContainer.container.RemoveItem(item, true);
            mMessageContainer.container.Reposition();
            mMessageNum.text = mMessageContainer.container.Count.ToString() + ManualLangCommon.GetString(470000);
        }
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "MessagesContainer":
                mMessageContainer = widget as SUIContainerWidget;
                break;
            case "MessageNumLabel":
                mMessageNum = (widget as SUILableWidget).lable;
                break;
            case "BlockUnionToggle":
                mBlockUnionToggle = widget as SUIToggleWidget;
                widget.widgetGo.SetActive(false);
                break;
            case "AllAgreeButton":
                mAllAgreeBtn = widget.widgetGo;
                break;
        }
    }


    public void ClickClose()
    {
        // index counts only non-mail entries, so the n-th one waits n*0.5 s: the first waits 0 s,
        // the second 0.5 s, the third 1 s.
        int index = 0;
        for (int i = 0; i < mMessageContainer.container.Count; i++)
        {
            MessageSystemDataBase tempData = (mMessageContainer.container.GetItem(i) as MessageSystemItem).MessageData;
            if (!tempData.IsMailMessage)
            {
                //邀请组队的  要发队伍信息过去..
                if (tempData.type == (int)MessageSystemManager.SystemMessageType.BubbleTeamInvite)
                {
                    // Team invites reply with the team id, other types with the sender's role id,
                    // matching MessageSystemItem.SendOPMessage.
                    Executors.RunOnCoroutine(SendOPRefuseMessage(tempData.type, tempData.bubbleTeamItem.teamId.ToString(), index));
                }
                else
                {
                    Executors.RunOnCoroutine(SendOPRefuseMessage(tempData.type, tempData.roleItem.roleId.ToString(), index));
                }
                index++;
            }
        }
        // The UI closes at once while the delayed replies are still pending; only the first reply
        // has no delay.
        SelfClose();
    }

    /// <summary>
    /// time is the entry's position among non-mail rows. The coroutine waits time*0.5 s, then sends
    /// a C1009 refuse (agree false). ResetPreMsg is called before each send here, which the
    /// single-row path in MessageSystemItem does not do.
    /// </summary>
    private IEnumerator SendOPRefuseMessage(int type, string RoleIds, float time)
    {
        yield return new WaitForSeconds(time * 0.5f);
        ProtoBubble.C1009_BubbleReplyReqMessage BubbleReplyReq = new ProtoBubble.C1009_BubbleReplyReqMessage();
        Notification msg = GameServerHelper.GetInstance().GetMessage(1009);

        BubbleReplyReq.roleIds = RoleIds;
        BubbleReplyReq.type = type;
        BubbleReplyReq.agree = false;

        msg.SetData<ProtoBubble.C1009_BubbleReplyReqMessage>(BubbleReplyReq);
        GameServerHelper.GetInstance().ResetPreMsg();
        GameServerHelper.GetInstance().SendMessage(msg);
        Debug.LogError("refuse " + type + " role " + RoleIds + " " + Time.realtimeSinceStartup);
    }



    /// <summary>
    /// Same flow as ClickClose but with agree true. It reads the mType, mTeamId and mRoleId fields
    /// cached by SetContentImpl instead of MessageData.
    /// </summary>
    public void AllAgreeBtnClick()
    {
        int index = 0;
        for (int i = 0; i < mMessageContainer.container.Count; i++)
        {
            MessageSystemItem tempItem = mMessageContainer.container.GetItem(i) as MessageSystemItem;
            if (!tempItem.MessageData.IsMailMessage)
            {
                //邀请组队的  要发队伍信息过去..
                if (tempItem.mType == (int)MessageSystemManager.SystemMessageType.BubbleTeamInvite)
                {
                    Executors.RunOnCoroutine(SendOPMessage(tempItem.mType, tempItem.mTeamId.ToString(), index));
                }
                else
                {
                    Executors.RunOnCoroutine(SendOPMessage(tempItem.mType, tempItem.mRoleId.ToString(), index));
                }
                index++;
            }
        }
        SelfClose();
    }
    /// <summary>
    /// Same as SendOPRefuseMessage except that agree is true.
    /// </summary>
    private IEnumerator SendOPMessage(int type, string RoleIds, float time)
    {
        yield return new WaitForSeconds(time * 0.5f);
        ProtoBubble.C1009_BubbleReplyReqMessage BubbleReplyReq = new ProtoBubble.C1009_BubbleReplyReqMessage();
        Notification msg = GameServerHelper.GetInstance().GetMessage(1009);

        BubbleReplyReq.roleIds = RoleIds;
        BubbleReplyReq.type = type;
        BubbleReplyReq.agree = true;

        msg.SetData<ProtoBubble.C1009_BubbleReplyReqMessage>(BubbleReplyReq);
        GameServerHelper.GetInstance().ResetPreMsg();
        GameServerHelper.GetInstance().SendMessage(msg);
        Debug.LogError("accept " + type + " role " + RoleIds + " " + Time.realtimeSinceStartup);
    }


    /// <summary>
    /// Removes the entries this UI was opened with from the manager. If any messages remain,
    /// ChangeMessageNumber is sent; otherwise the tip UI is closed.
    /// </summary>
    public override void OnStop(object param = null)
    {
        MessageSystemManager.GetInstance().RemoveAllMessageList(MessageDataList);
        if (MessageSystemManager.GetInstance().MessageList.Count > 0)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)MessageSystemModule.OpType.ChangeMessageNumber);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)MessageSystemModule.OpType.CloseSystemMessageTipUI);
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }
    public override bool FullScreen { get { return true; } }

    /// <summary>
    /// Scans the rows' GetData for a mail entry; returns false when the container is missing or
    /// empty.
    /// </summary>
    public bool mIsHaveMail()
    {
        if (mMessageContainer != null && mMessageContainer.container.Count > 0)
        {
            for (int i = 0; i < mMessageContainer.container.Count; i++)
            {
                MessageSystemDataBase tempdata = mMessageContainer.container.GetItem(i).GetData() as MessageSystemDataBase;
                if (tempdata.IsMailMessage)
                {
                    return true;
                }
            }
            return false;
        }
        return false;
    }
    /// <summary>
    /// Removes only the first mail row found; the manager's list is not touched here.
    /// </summary>
    public void RemoveMailItem()
    {
        if (mMessageContainer != null && mMessageContainer.container.Count > 0)
        {
            for (int i = 0; i < mMessageContainer.container.Count; i++)
            {
                MessageSystemDataBase tempdata = mMessageContainer.container.GetItem(i).GetData() as MessageSystemDataBase;
                if (tempdata.IsMailMessage)
                {
                    mMessageContainer.container.RemoveItem(i, true);
                    break;
                }
            }
        }
    }


    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    //关闭UI
    public void CloseSelf()
    {
        SelfClose();
    }


    /// <summary>
    /// A null list leaves everything unchanged. Otherwise this sets the count label, replaces the
    /// container contents with an array copy of the list and repositions the rows. It then closes
    /// the tip UI if it is open and decides whether the all-agree button shows.
    /// </summary>
    public void RefreshMessages(List<MessageSystemDataBase> list)
    {
        if (list == null)
            return;

        mMessageNum.text = list.Count + ManualLangCommon.GetString(470000);//共xx条

        mMessageContainer.SetContents(list.ToArray());
        mMessageContainer.container.Reposition();

        //刷新
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)MessageSystemModule.UIIndex.MessageSystemTipUI))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)MessageSystemModule.OpType.CloseSystemMessageTipUI);
        }


        //查看是否需要加入一键同意按钮   
        mAllAgreeBtn.SetActive(CheckIsHavaAddFriendAndAddUnion());
    }

    /// <summary>
    /// 在这个界面展示的消息列表中  是否有加好友或加军团的消息..如果有  则显示一键同意按钮
    /// </summary>
    /// <returns></returns>
    private bool CheckIsHavaAddFriendAndAddUnion()
    {
        // Returns true on the first row of type 2 (ApplyAddFriend) or type 1 (CancelTeamInvite).
        // Other types, including team invites, never show the button.
        for (int i = 0; i < mMessageContainer.container.Count; i++)
        {
            MessageSystemItem tempItem = mMessageContainer.container.GetItem(i) as MessageSystemItem;
            if (tempItem.mType == (int)MessageSystemManager.SystemMessageType.ApplyAddFriend
                || tempItem.mType == (int)MessageSystemManager.SystemMessageType.CancelTeamInvite)
            {
                return true;
            }
        }
        return false;
    }
}
