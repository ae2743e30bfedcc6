/*
 * Shows one game function as a menu entry. SetContentImpl stores a
 * ProtoActivity.GameFunctionDataItem, places the entry from its x and fakeY, shows its icon and
 * name, and sets the red-point marker. While added, the entry listens to RedPointSystem change
 * events and re-checks the red-point ids listed for its functionId. MenuItemClick also switches on
 * functionId. Depending on the id, it opens a UI module through SteinModuleManager or sends a
 * request through GameServerHelper: build the data object, fetch the numbered Notification,
 * SetData, then SendMessage.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class RoleHeadMenu_Item : ASUIItemBase
{
    private UIIcon mItemIcon;

    private UILabel mItemName;

    private GameObject mItemPoint;

    private UISprite mBtmBg;

    /// <summary>
    /// Set by SetContentImpl. RefreshRedPoint, ShowOrHideIcon and MenuItemClick read it without a
    /// null check, so content must be set before they run.
    /// </summary>
    private ProtoActivity.GameFunctionDataItem mItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Children bind by exact object name; names not listed are ignored.
        string name = widget.widgetGo.name;
        switch (name)
        {
            case "Point":
                mItemPoint = widget.widgetGo;
                break;
            case "BtmBg":
                mBtmBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "item_icon":
                mItemIcon = widget.widgetGo.GetComponent<UIIcon>();
                mItemIcon.useCd = false;
                break;
            case "name":
                mItemName = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // The subscription lasts from OnAdd to OnRemove. Removing the handler in OnRemove stops
        // the singleton's event from keeping this item reachable and calling it after removal.
        RedPointSystem.GetInstance().onNormalPointChangeInvoke += OnRedPointChangeInVoke;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        RedPointSystem.GetInstance().onNormalPointChangeInvoke -= OnRedPointChangeInVoke;
    }

    private void OnRedPointChangeInVoke(int id, int uiID, bool bAdd)
    {
        // Change events can arrive while no content is set; without this guard, RefreshRedPoint
        // would throw on mItem.functionId.
        if (mItem == null)
        {
            return;
        }
        // The event's id, uiID and bAdd are not inspected; any change re-checks this entry's whole
        // id set.
        RefreshRedPoint();
    }

    public void ShowOrHideIcon(bool show)
    {
        if (show)
        {
            // Showing restores the item's iconId, and hiding writes IconID 0; both paths need
            // mItem set.
            mItemIcon.IconID = mItem.iconId;
        }
        else
        {
            mItemIcon.IconID = 0;
        }
    }

    public override void SetContentImpl(object content)
    {
        mItem = (content as ProtoActivity.GameFunctionDataItem);
        // Vector3.left is (-1,0,0), so a larger x moves the entry left, and each unit is 90 local
        // units. Example: x = 2, fakeY = 1 gives (-2, 1, 0) * 90 = (-180, 90, 0).
        base.transform.localPosition = (Vector3.left * (float)mItem.x + Vector3.up * (float)mItem.fakeY) * 90f;
        mItemIcon.mMakePerfect = true;
        mItemIcon.IconID = mItem.iconId;
        mItemName.text = mItem.functionName;
        // The marker is computed straight away, so it is correct without waiting for a change
        // event.
        RefreshRedPoint();
    }

    private void RefreshRedPoint()
    {
        // Each case ORs the flags of its own id list and stops at the first one that is set; a
        // functionId with no case hides the marker. Example: functionId 109 shows the marker when
        // id 67 or id 83 is set.
        int functionId = mItem.functionId;
        switch (functionId)
        {
            case 10:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(8) || RedPointSystem.GetInstance().IsNormalHavePoint(39) || RedPointSystem.GetInstance().IsNormalHavePoint(7) || RedPointSystem.GetInstance().IsNormalHavePoint(77)));
                break;
            case 7:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(58) || RedPointSystem.GetInstance().IsNormalHavePoint(88) || RedPointSystem.GetInstance().IsNormalHavePoint(1)));
                break;
            case 702:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(2) || RedPointSystem.GetInstance().IsNormalHavePoint(75) || RedPointSystem.GetInstance().IsNormalHavePoint(76)));
                break;
            case 109:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(67) || RedPointSystem.GetInstance().IsNormalHavePoint(83)));
                break;
            case 1:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(3) || RedPointSystem.GetInstance().IsNormalHavePoint(4) || RedPointSystem.GetInstance().IsNormalHavePoint(36) || RedPointSystem.GetInstance().IsNormalHavePoint(44)));
                break;
            case 12:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(63) || RedPointSystem.GetInstance().IsNormalHavePoint(29) || RedPointSystem.GetInstance().IsNormalHavePoint(66) || RedPointSystem.GetInstance().IsNormalHavePoint(64)));
                break;
            case 9:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(51) || RedPointSystem.GetInstance().IsNormalHavePoint(55) || RedPointSystem.GetInstance().IsNormalHavePoint(52) || RedPointSystem.GetInstance().IsNormalHavePoint(53) || RedPointSystem.GetInstance().IsNormalHavePoint(54) || RedPointSystem.GetInstance().IsNormalHavePoint(72) || RedPointSystem.GetInstance().IsNormalHavePoint(80) || RedPointSystem.GetInstance().IsNormalHavePoint(84)));
                break;
            case 14:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(26) || RedPointSystem.GetInstance().IsNormalHavePoint(45) || RedPointSystem.GetInstance().IsNormalHavePoint(68) || RedPointSystem.GetInstance().IsNormalHavePoint(69) || RedPointSystem.GetInstance().IsNormalHavePoint(71)));
                break;
            case 25:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(20) || RedPointSystem.GetInstance().IsNormalHavePoint(21) || RedPointSystem.GetInstance().IsNormalHavePoint(62) || RedPointSystem.GetInstance().IsNormalHavePoint(78)));
                break;
            case 26:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(25) || RedPointSystem.GetInstance().IsNormalHavePoint(12) || RedPointSystem.GetInstance().IsNormalHavePoint(37) || RedPointSystem.GetInstance().IsNormalHavePoint(13) || RedPointSystem.GetInstance().IsNormalHavePoint(50) || RedPointSystem.GetInstance().IsNormalHavePoint(59) || RedPointSystem.GetInstance().IsNormalHavePoint(89)));
                break;
            case 707:
                // GodWeaponManager's refresh runs before the flags are read. Ids 46 and 60 count
                // on their own, but id 43 counts only while FunctionDataManager.IsOpen(BLESS) is
                // true.
                GodWeaponManager.GetInstance().RefreshRedPoint();
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(46) || RedPointSystem.GetInstance().IsNormalHavePoint(60) || (RedPointSystem.GetInstance().IsNormalHavePoint(43) && FunctionDataManager.GetInstance().IsOpen(FunctionDataManager.BLESS))));
                break;
            case 112:
                mItemPoint.SetActive((RedPointSystem.GetInstance().IsNormalHavePoint(85) || RedPointSystem.GetInstance().IsNormalHavePoint(87)));
                break;
            default:
                mItemPoint.SetActive(value: false);
                break;
        }
    }

    public void MenuItemClick()
    {
        // Clicking an id with no case, or id 20, does nothing.
        int functionId = mItem.functionId;
        switch (functionId)
        {
            case 21:
            {
                // Request pattern used throughout: build the request data, fetch the Notification
                // by the number in the request's name, attach the data with SetData, then
                // SendMessage. No reply is handled in this class.
                ProtoGrade.C0771_GradeReqMessage data = new ProtoGrade.C0771_GradeReqMessage();
                Notification message = GameServerHelper.GetInstance().GetMessage(771);
                message.SetData(data);
                GameServerHelper.GetInstance().SendMessage(message);
                break;
            }
            case 15:
                SendWingPanelReq();
                break;
            case 10:
                SendUnionMainUIReqMessage();
                break;
            case 2:
                SendFriendPanelReq();
                break;
            case 14:
                if (FellowManager.GetInst().mFellowList.Find((ProtoPartner.PartnerBaseItem o) => o.active) != null)
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN);
                }
                else
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN);
                }
                break;
            case 20:
                break;
            case 16:
                // Opens the leading-role background UI with argument 4 here, and with 0 for
                // functionId 7.
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_BG, 4);
                break;
            case 12:
            {
                // When the local list is non-empty, the module opens at once. Otherwise only data
                // request 820 is sent, and no UI opens here.
                if (AnQiManager.GetInst().mAnQiList.Count != 0)
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID, 0, "0");
                    break;
                }
                ProtoAnqi.C0820_AnqiDataReqMessage data3 = new ProtoAnqi.C0820_AnqiDataReqMessage();
                Notification message3 = GameServerHelper.GetInstance().GetMessage(820);
                message3.SetData(data3);
                GameServerHelper.GetInstance().SendMessage(message3);
                break;
            }
            case 18:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_MAIN);
                break;
            case 1:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN);
                break;
            case 109:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN_GOD);
                break;
            case 7:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_BG, 0);
                break;
            case 19:
                SendMountPanelReq();
                break;
            case 22:
                SendFashionReq();
                break;
            case 702:
                SendSkillPanelInfo();
                break;
            case 204:
                OnRankingClick();
                break;
            case 17:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLifeSkill.MODULE_ID, 0);
                break;
            case 25:
                OnMarriageClick();
                break;
            case 9:
                // With no souls held, the same UI opens with an extra argument 5.
                if (SoulManager.GetInstance().GetSoulCount() > 0)
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN);
                }
                else
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN, 5);
                }
                break;
            case 26:
                // SHAPE_MAIN opens with argument 1 here; the fashion, wing and mount helpers below
                // pass 0, 2 and 3.
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_MAIN, 1);
                break;
            case 600:
            {
                ProtoRank.C0810_RankLayoutReqMessage data2 = new ProtoRank.C0810_RankLayoutReqMessage();
                Notification message2 = GameServerHelper.GetInstance().GetMessage(810);
                // This is the same request OnRankingClick sends: layout request 810 with rankId 0.
                data2.rankId = 0;
                message2.SetData(data2);
                GameServerHelper.GetInstance().SendMessage(message2);
                break;
            }
            case 707:
                SendGodWeaponReq();
                break;
            case 112:
                // An empty list shows language string 95277 for 3 seconds instead of opening the
                // pets UI.
                if (PetsManager.GetInst().MImmortaleList.Count > 0)
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePets.MODULE_ID, 0, 0);
                }
                else
                {
                    AlertHelper.Text(ManualLangCommon.GetString(95277), 3f);
                }
                break;
        }
    }

    /// <summary>
    /// Sends marry base info request 1234 with an empty request object; no UI is opened here.
    /// </summary>
    private void OnMarriageClick()
    {
        ProtoMarry.C1234_MarryBaseInfoReqMessage data = new ProtoMarry.C1234_MarryBaseInfoReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(1234);
        message.SetData(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Sends skill panel request 630 with no fields set.
    /// </summary>
    private void SendSkillPanelInfo()
    {
        ProtoSkill.C0630_SkillPanelReqMessage data = new ProtoSkill.C0630_SkillPanelReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(630);
        message.SetData(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Sends role attribute panel request 1101 with no fields set.
    /// </summary>
    private void SendLeadingRoleInfoReq()
    {
        ProtoAttri.C1101_RoleAttrPanelReqMessage data = new ProtoAttri.C1101_RoleAttrPanelReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(1101);
        message.SetData(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Opens the mail panel through MailSystemModule; no server message is built here.
    /// </summary>
    private void SendMailItemListReq()
    {
        MailSystemModule.ShowMailPanel();
    }

    /// <summary>
    /// Sends friend panel request 1201 with no fields set.
    /// </summary>
    private void SendFriendPanelReq()
    {
        ProtoFriend.C1201_FriendPanelReqMessage data = new ProtoFriend.C1201_FriendPanelReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(1201);
        message.SetData(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Sends friend block panel request 1207 with no fields set.
    /// </summary>
    private void SendBlackListPanelReq()
    {
        ProtoFriend.C1207_FriendBlockPanelReqMessage data = new ProtoFriend.C1207_FriendBlockPanelReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(1207);
        message.SetData(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Sends async arena list request 411 with no fields set.
    /// </summary>
    private void TestAsyncArenaListReqMessage()
    {
        ProtoAsyncArena.C0411_AsyncArenaListReqMessage data = new ProtoAsyncArena.C0411_AsyncArenaListReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(411);
        message.SetData(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    private void SendUnionMainUIReqMessage()
    {
        // Position data request 1708 is sent only while UnionInfoManager has no data, and always
        // before detail request 1700, which is sent on every call.
        if (!UnionInfoManager.GetInstance().hasData)
        {
            ProtoGuild.C1708_GuildPositionDataReqMessage data = new ProtoGuild.C1708_GuildPositionDataReqMessage();
            Notification message = GameServerHelper.GetInstance().GetMessage(1708);
            message.SetData(data);
            GameServerHelper.GetInstance().SendMessage(message);
        }
        ProtoGuild.C1700_GuildDetailReqMessage data2 = new ProtoGuild.C1700_GuildDetailReqMessage();
        Notification message2 = GameServerHelper.GetInstance().GetMessage(1700);
        message2.SetData(data2);
        GameServerHelper.GetInstance().SendMessage(message2);
    }

    private void SendMountPanelReq()
    {
        // The mount, wing and fashion entries open the same Shape UI and differ only in the
        // argument passed: 3, 2 and 0.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_MAIN, 3);
    }

    private void SendWingPanelReq()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_MAIN, 2);
    }

    /// <summary>
    /// Ranking layout request 810 with rankId 0; case 600 in MenuItemClick builds the same message
    /// inline.
    /// </summary>
    private void OnRankingClick()
    {
        ProtoRank.C0810_RankLayoutReqMessage data = new ProtoRank.C0810_RankLayoutReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(810);
        data.rankId = 0;
        message.SetData(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    private void SendFashionReq()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_MAIN, 0);
    }

    private void SendGodWeaponReq()
    {
        // Sends god weapon panel request 1430 with no fields set.
        ProtoGodWeapon.C1430_GodWeaponPanelReqMessage data = new ProtoGodWeapon.C1430_GodWeaponPanelReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(1430);
        message.SetData(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }
}
