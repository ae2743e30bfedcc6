/*
 * Routes numeric operation codes to whichever friend, master, mail, SDK-friend, invite or enemy
 * window is currently open, registers the windows this module owns, and sends paged mail-list
 * requests. ProcessCustomCommand looks up the target window for each case and usually does nothing
 * when that window is not open. There are exceptions: FRIEND_REFRESH first re-shows a hidden
 * friend window, OP_MAIL_REFRESH_LIST opens the mail window if needed, and FRIEND_TALK sends
 * request 1201 and queues an item in FriendManager. The param argument is untyped, so each caller
 * must pass exactly the type its case casts to.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using ProtoFriend;
using ProtoCommon;
using ProtoQuest;
using ProtoGoodsCommon;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoMail;
using ProtoEnemy;

public class FriendModule :ASteinModuleBase {
	
	public override void ProcessCustomCommand (int operation, object param)
	{
		// Looked up once for the first group of cases; the later cases do their own lookup of the
		// same window.
		FriendMainUI friendPanel = GetOpennedUi(XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
		switch (operation) {
		case XBModuleDefine.DefineFriend.FRIEND_SEARCH:
			if(friendPanel!=null)friendPanel.refreshRecommend(param);
			break;
		case XBModuleDefine.DefineFriend.FRIEND_REFRESH:
			if(friendPanel!=null)
			{
				// The window can still exist while its object is inactive, so it is shown through
				// the module manager before the list is refreshed.
				if(!friendPanel.gameObject.activeSelf)
				{
					SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineFriend.MODULE_ID,XBModuleDefine.DefineFriend.UI_FRIEND,true);
				}
				friendPanel.refreshFriend(param);
			}
			break;
		case XBModuleDefine.DefineFriend.BLACK_REFRESH:
			BlackListUI blackPanel = GetOpennedUi(XBModuleDefine.DefineFriend.UI_BLACK_LIST) as BlackListUI;
			if(blackPanel!=null)blackPanel.refreshBlackList(param);
			break;
		case XBModuleDefine.DefineFriend.FRIEND_DEL:
			if(friendPanel!=null)friendPanel.deleteORblock(param);
			break;
		case XBModuleDefine.DefineFriend.FRIEND_RELATION_CHANGE:
			if(friendPanel!=null)friendPanel.refreshRelation(param);
			break;
		case XBModuleDefine.DefineFriend.FRIEND_SAYHI_SUCCESS:
			if(friendPanel!=null)friendPanel.sayHiSuccess(param);
			break;
		
		case XBModuleDefine.DefineFriend.FRIEND_MAIN_UI_DOWN:
			FriendMainUI friendPanel_UP =  GetOpennedUi(XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
			if(friendPanel_UP != null)
			{
				friendPanel_UP.DownUI();
			}
			
			break;
		case XBModuleDefine.DefineFriend.FRIEND_MAIN_ADD_FACE:
			FriendMainUI friendPanel_UP2 =  GetOpennedUi(XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
			if(friendPanel_UP2 != null)
			{
				friendPanel_UP2.UpdateInput((string)param);
			}
			break;
		case XBModuleDefine.DefineFriend.FRIEND_MAIN_DEL_FACE:
			FriendMainUI friendPanel_UP3 =  GetOpennedUi(XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
			if(friendPanel_UP3 != null)
			{
				friendPanel_UP3.DeleFaceFromInput();
			}
			break;
		case XBModuleDefine.DefineFriend.FRIEND_MAIN_CHAT:
			FriendMainUI friendPanel_UP4 =  GetOpennedUi(XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
			if(friendPanel_UP4 != null)
			{
				friendPanel_UP4.RefreshAddMsg(param);
			}
			break;
		case XBModuleDefine.DefineFriend.FRIEND_MAIN_SEND_SUCCESS:
			FriendMainUI friendPanel_UP5 =  GetOpennedUi(XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
			if(friendPanel_UP5 != null)
			{
				friendPanel_UP5.AddMyselfMessage(param);
			}
			break;
		
		case XBModuleDefine.DefineFriend.FRIEND_TALK:
			// Sends request 1201 with a freshly built request, sets the default focus to 2, then
			// appends the item. Because the cast uses "as", a param of another type reaches
			// AddLast as null.
			C1201_FriendPanelReqMessage req = new C1201_FriendPanelReqMessage();
			Notification notify1 = GameServerHelper.GetInstance().GetMessage(1201);
			notify1.SetData(req);
			GameServerHelper.GetInstance().SendMessage(notify1);
			FriendManager.GetInstance().mDefaultFocus = 2;
			FriendManager.GetInstance().AddLast(param as FriendPanelItem);
			break;
		
		case XBModuleDefine.DefineFriend.FRIEND_ADVANCE_REFRESH:
		{
			// The param must be this message type with a non-null item, because roleId and
			// item.relationType are read whenever either window is open.
			C1219_FriendRelationNotifyMessage message = param as C1219_FriendRelationNotifyMessage;
			
			FriendMainUI friendPanel_01 = GetOpennedUi(XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
			if (friendPanel_01 != null) 
			{
				friendPanel_01.RefreshTemplateForRelationType(message.roleId, message.item.relationType);
			}
			// The same relation change goes to the friend list and to the advance window, and each
			// one is updated only if it is open.
			FriendAdvanceUI friendAdvance = GetOpennedUi(XBModuleDefine.DefineFriend.UI_FRIEND_ADVANCE) as FriendAdvanceUI;
			if(friendAdvance != null)
			{
				friendAdvance.Refresh(message.item.relationType);
			}
		} break;

		case XBModuleDefine.DefineFriend.MASTER_REFRESH:
			MasterUI masterPanel = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MASTER) as MasterUI;
			if(masterPanel != null)
			{
				masterPanel.Refresh(param);
			}
			break;
		case XBModuleDefine.DefineFriend.MASTER_TARGET_REFRESH:
			MasterUI masterPanel_ = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MASTER) as MasterUI;
			if(masterPanel_ != null)
			{
				masterPanel_.RefreshTarget(param);
			}
			break;
		case XBModuleDefine.DefineFriend.MASTER_LIST_REFRESH:
			MasterListUI masterListPanel = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MASTER_LIST) as MasterListUI;
			if(masterListPanel != null)
			{
				masterListPanel.Refresh(param);
			}
			break;
		case XBModuleDefine.DefineFriend.MASTER_AWARD_VIEW:
			MasterUI masterPanelUp = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MASTER) as MasterUI;
			if(masterPanelUp != null)
			{
				// The open master window only gates this case; the tips are built from the
				// ItemCell passed in param.
				ItemCell cell = param as ItemCell;
				TipsUtils.OpenTips(TipsSource.None, cell);
			}
			break;
		case XBModuleDefine.DefineFriend.MASTER_TARGET_UPDATE:
			MasterUI masterPanelUpp = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MASTER) as MasterUI;
			if(masterPanelUpp != null)
			{
				masterPanelUpp.RefreshTargetItem (param);
			}
			break;
		case XBModuleDefine.DefineFriend.MASTER_APPLY_RESULT:
			MasterListUI masterListPanel_UP = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MASTER_LIST) as MasterListUI;
			if(masterListPanel_UP != null)
			{
				// This is an unboxing cast, so param must be a boxed int; any other type throws
				// InvalidCastException.
				int friendId = (int) param;
				masterListPanel_UP.RefreshRequesting(friendId);
			}
			break;
		case XBModuleDefine.DefineFriend.MASTER_LEVEL_TITLE_ATTRI:
			MasterLevelUI masterLevelUp = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MASTER_LEVEL) as MasterLevelUI;
			if(masterLevelUp != null)
			{
				masterLevelUp.RefreshAttris(param);
			}
			break;
		
		case XBModuleDefine.DefineFriend.OP_MAIL_REFRESH_LIST:
			MailSystemMain_UI mailMainUI = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MAIL_MAIN) as MailSystemMain_UI;
			// Unlike the other cases, this one opens the mail window with a null argument when it
			// is missing, so the list response is always applied to a window.
			if(mailMainUI == null)
			{
				mailMainUI = OpenUI(XBModuleDefine.DefineFriend.UI_MAIL_MAIN, null) as MailSystemMain_UI;
			}
			mailMainUI.UpdateMailItemList(param as C1001_MailListRespMessage);
			break;
		case XBModuleDefine.DefineFriend.OP_MAIL_REFRESH_CONTANT:
			MailSystemMain_UI mailMainUI_Content = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MAIL_MAIN) as MailSystemMain_UI;
			if(mailMainUI_Content != null)
			{
				mailMainUI_Content.UpdateMailContent(param as C1002_MailInfoRespMessage);
			}
			break;
		case XBModuleDefine.DefineFriend.OP_MAIL_REQ_LIST:
			MailSystemMain_UI mailMainUI_ReReq = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MAIL_MAIN) as MailSystemMain_UI;
			if(mailMainUI_ReReq != null)
			{
				mailMainUI_ReReq.ReReqMailList(param);
			}
			break;
		case XBModuleDefine.DefineFriend.OP_MAIL_REFRESH_REWARD:
			MailSystemMain_UI mailMainUI_UpdateRewardList = GetOpennedUi(XBModuleDefine.DefineFriend.UI_MAIL_MAIN) as MailSystemMain_UI;
			if(mailMainUI_UpdateRewardList != null)
			{
				// This is a direct cast, so param must be a List<string> or null.
				mailMainUI_UpdateRewardList .RefreshRewardList((List<string>)param);
			}
			break;
		case XBModuleDefine.DefineFriend.OP_SDK_FRIEND_SEND_REFRESH:
			SDKFriendUI pSDKFriendInviteUI1 = GetOpennedUi(XBModuleDefine.DefineFriend.UI_SDK_FRIEND) as SDKFriendUI;
			if(pSDKFriendInviteUI1 != null)
			{
				pSDKFriendInviteUI1.RefreshItemCanSend(param as string);
			}
			break;
		case XBModuleDefine.DefineFriend.OP_SDK_FRIEND_RCV_REFRESH:
			SDKFriendUI pSDKFriendInviteUI2 = GetOpennedUi(XBModuleDefine.DefineFriend.UI_SDK_FRIEND) as SDKFriendUI;
			if(pSDKFriendInviteUI2 != null)
			{
				pSDKFriendInviteUI2.RefreshItemCanRcv(param as string);
			}
			break;
		case XBModuleDefine.DefineFriend.OP_SDK_INVITE_BACK:
			SDKFriendUI pSDKFriendInviteUI3 = GetOpennedUi(XBModuleDefine.DefineFriend.UI_SDK_FRIEND) as SDKFriendUI;
			if(pSDKFriendInviteUI3 != null)
			{
				pSDKFriendInviteUI3.RefreshInvite(param as C1192_FriendInviteNewFriendRespMessage);
			}
			break;
        case XBModuleDefine.DefineFriend.OP_PDSDK_INVITE_GET_REWARD:
            PDSDKInviteUI pSDKPDInviteUI1 = GetOpennedUi(XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI) as PDSDKInviteUI;
			if(pSDKPDInviteUI1 != null)
			{
			}
            break;
        case XBModuleDefine.DefineFriend.OP_PDSDK_INVITE_INPUT_CODE:
            PDSDKInviteUI pSDKPDInviteUI2 = GetOpennedUi(XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI) as PDSDKInviteUI;
            if (pSDKPDInviteUI2 != null)
            {
                pSDKPDInviteUI2.InvokeInputCode();
			}
            break;
	       
		default:
			// These three operations are matched by an if chain inside default. Any other
			// unmatched operation is ignored.
			if(operation == XBModuleDefine.DefineFriend.UI_CALL_SOCIAL_ENEMY_OPEN)
			{
				// Opens the enemy window and passes param through unchanged as its open argument.
				OpenUI(XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI,param);
			}
			else if(operation == XBModuleDefine.DefineFriend.UI_CALL_SOCIAL_ENEMY_ISSUEWANTED)
			{
				SocialEnemyUI enemyPanelNew = GetOpennedUi(XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI) as SocialEnemyUI;
				if(enemyPanelNew != null)enemyPanelNew.ChangeWantedTime(param as C1222_EnemyIssueWantedRespMessage);
			}
			else if(operation == XBModuleDefine.DefineFriend.UI_CALL_SOCIAL_WANTED_REMOVE)
			{
				SocialEnemyUI wantedPanelNew_UP = GetOpennedUi(XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI) as SocialEnemyUI;
				if(wantedPanelNew_UP != null)wantedPanelNew_UP.ChangeList(param as C1224_EnemyRemoveRespMessage);
			}
			break;
		}
	}

	/// <summary>
	/// Requests page 0 with DEFAULT_MAIL_COUNT entries using message 1001. It only sends the
	/// request and does not open any window itself.
	/// </summary>
	public static void ShowMailPanel()
	{
		C1001_MailListReqMessage message = new C1001_MailListReqMessage();
		Notification notify = GameServerHelper.GetInstance().GetMessage(1001);
		message.pageIndex = 0;
		message.pageSize = DEFAULT_MAIL_COUNT;
		notify.SetData(message);
		GameServerHelper.GetInstance().SendMessage(notify);
	}

	/// <summary>
	/// Same request as ShowMailPanel, but the caller's page index is passed through unchanged, so
	/// ShowMailPanel's request equals RequestMailList(0).
	/// </summary>
	public static void RequestMailList(int _pageIndex)
	{
		C1001_MailListReqMessage message = new C1001_MailListReqMessage();
		Notification notify = GameServerHelper.GetInstance().GetMessage(1001);
		message.pageIndex = _pageIndex;
		message.pageSize = DEFAULT_MAIL_COUNT;
		notify.SetData(message);
		GameServerHelper.GetInstance().SendMessage(notify);
	}

	/// <summary>
	/// The page size used by both mail-list requests.
	/// </summary>
	public const int DEFAULT_MAIL_COUNT = 10;

	/// <summary>
	/// Maps each window id to its prefab name and component type. These are the ids that
	/// GetOpennedUi and OpenUI resolve in ProcessCustomCommand.
	/// </summary>
	protected override void RegistUIs ()
	{
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_MAIN,"SocialMainUI",typeof(SocialMainUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_FRIEND,"FriendMainUI",typeof(FriendMainUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_FRIEND_ADVANCE, "FriendAdvanceUI", typeof(FriendAdvanceUI), false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_BLACK_LIST,"BlackListUI",typeof(BlackListUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI,"SocialEnemyUI",typeof(SocialEnemyUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_SOCIAL_WANTED_UI,"SocialWantedUI",typeof(SocialWantedUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_SENT_FLOWER,"SentFlowersUI",typeof(SentFlowersUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_GIFT_HINT,"GIFT_HINT_UI", typeof(GiftHintUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_MASTER,"MasterUI",typeof(MasterUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_MASTER_LIST,"MasterListUI",typeof(MasterListUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_MASTER_LEVEL, "MasterLevelUI",typeof(MasterLevelUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_MASTER_AWARD, "MasterAwardUI", typeof(MasterAwardUI),false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_MAIL_MAIN, "MailSystemMainUI", typeof(MailSystemMain_UI), false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_MAIL_DELECONFIRM, "DeleConfirmUI", typeof(MailSystemDeleConfirm_UI), false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_SDK_FRIEND, "SDKFriendUI", typeof(SDKFriendUI), false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI, "PDSDKFriendUI", typeof(PDSDKInviteUI), false));
		
	}

	/// <summary>
	/// The same MODULE_ID is passed to HideOrShowUI in the FRIEND_REFRESH case.
	/// </summary>
	public override int  ModuleID{
		get{
			return XBModuleDefine.DefineFriend.MODULE_ID;
		}
	}
	
	public override string ModuleName {
		get{
			return "Friend";
		}
	}

	public ProtoGoodsCommon.GoodsBaseItem flowerItem;
}
