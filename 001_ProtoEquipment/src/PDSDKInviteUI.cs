/*
 * Runs the invite-code activity panel. OnStart takes the panel response and shows the entry list,
 * the player's own code and the input tip; it hides the code-input tab when input is not allowed.
 * The confirm button sends the typed code, InvokeInputCode then retires the input tab, and
 * RefreshGetReward marks a claimed entry in mMsg and redraws its row. Opening the panel closes
 * four other friend-module panels.
 */
using UnityEngine;

// 拍大师分享邀请活动
public class PDSDKInviteUI : ASteinUIBase
{
    public override int[] BackBgUI
	{
        // Module id and UI id of the friend main panel, returned as a new array on each read.
        get { return new int[] { XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN }; }
	}

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIL_MAIN);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    UIScrollView mScrollView;
    ContainerWidget mInviteContainer;
    GameObject mInviteInputObj;
    UILabel mInviteTip;
    GameObject mMyInviteObj;
    UIInput mMyInviteInput;
    GameObject mInputConfirm;
    UILabel mMyInviteCode;
    GameObject mCopy;
    UIToggle mMyInviteToggle;
    UIToggle mInviteInputToggle;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch(widget.widgetGo.name)
		{
                case "Scroll View":
                    mScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                        break;
                case "Container":
                        mInviteContainer = widget as ContainerWidget;
                        // The row prefab is tied to this panel's module through SetModule before
                        // the container uses it.
                        PDSDKInviteItem item = SteinGeneralUtils.EnsureComponent<PDSDKInviteItem>(Module.LoadGameObject("PDSDKInviteItem"));
                        item.SetModule(Module.ModuleID);
                        mInviteContainer.SetPrefab(item);
                    break;
                case "InviteInputObj":
                    mInviteInputObj = widget.widgetGo;
                    break;
                case "TipInviteInput":
                    mInviteTip = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "MyInviteInput":
                    mMyInviteInput = widget.widgetGo.GetComponent<UIInput>();
                    break;
                case "InputConfirm":
                    mInputConfirm = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => 
                    {
                        ProtoFriend.C1282_FriendPDSdkInviteInputCodeReqMessage msg = new ProtoFriend.C1282_FriendPDSdkInviteInputCodeReqMessage();
                        // The input's current text is sent as is; nothing here checks it or
                        // changes the panel.
                        msg.inviteCode = mMyInviteInput.value;
                        
                        Albenor.Commons.Network.Notification n = GameServerHelper.GetInstance().GetMessage(1282);
                        n.SetData(msg);
                        GameServerHelper.GetInstance().SendMessage(n);
                    };
                    break;
                case "MyInviteCode":
                    mMyInviteCode = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Copy":
                    mCopy = widget.widgetGo;
                    break;
                case "MyInvite":
                    mMyInviteToggle = widget.widgetGo.GetComponent<UIToggle>();
                    break;
                case "InviteInput":
                    mInviteInputToggle = widget.widgetGo.GetComponent<UIToggle>();
                    break;
		}
	}
    

    ProtoFriend.C1280_FriendPDSdkInvitePanelRespMessage mMsg;
    public override void OnStart(object param = null)
    {
        // param must be the panel response. mMsg stays the data source that InvokeInputCode and
        // RefreshGetReward later edit.
        mMsg = param as ProtoFriend.C1280_FriendPDSdkInvitePanelRespMessage;
        mInviteTip.text = mMsg.inputCodeTip;
        mMyInviteCode.text = mMsg.inviteCode;
        // The container is cleared before the new contents go in, so rows from an earlier open are
        // not left over.
        mInviteContainer.container.Clear();
        mInviteContainer.SetContents(mMsg.items.ToArray());
        mInviteInputToggle.gameObject.SetActive(mMsg.canInputCode);
        // The my-invite tab is selected on each start, including when the input tab has just been
        // hidden.
        mMyInviteToggle.Set(true);
    }

    public void InvokeInputCode()
    {
        // Updating mMsg as well as the toggle keeps the stored response in step with what the
        // panel shows.
        mMsg.canInputCode = false;
        mInviteInputToggle.gameObject.SetActive(false);
        mMyInviteToggle.Set(true);
    }

    public void RefreshGetReward(object param)
    {
        ProtoFriend.C1281_FriendPDSdkInviteGetRewardRespMessage msg = param as ProtoFriend.C1281_FriendPDSdkInviteGetRewardRespMessage;
        // The row is found by position: an index in mMsg.items matches a container row because
        // OnStart filled the container from the same list, in the same order. An unknown id, or a
        // row that is not a PDSDKInviteItem, changes nothing visible, although hasGet is still set
        // whenever the id matches.
        ProtoFriend.PDSdkInviteItem item = mMsg.items.Find(o=>o.id == msg.id);
        if(item != null)
        {
            item.hasGet = true;
            int index = mMsg.items.IndexOf(item);
            PDSDKInviteItem inviteItem = mInviteContainer.container.GetItem(index) as PDSDKInviteItem;
            if(inviteItem != null)
                inviteItem.SetContent(item);
        }
    }

    protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI ();
	}
	
	public override string DefaultLayer
	{
        get { return "main"; }
	}
	
	public override string Displayer
	{
        get { return "Main"; }
	}

	public override void OnStop (object param = null)
	{
    }
}
