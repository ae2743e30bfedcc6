/*
 * Registers the mail module's two screens and routes server replies to the main screen by
 * operation number: 0 for a list page, 1 for a mail's details, 2 for deleted ids and 3 for claimed
 * ids. The static helpers send list request 1001 with a page size of DEFAULT_MAIL_COUNT:
 * ShowMailPanel asks for page 0 and RequestMailList for any given page.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 邮件
/// </summary>
public class MailSystemModule : ASteinModuleBase
{
    #region RequestMail

    public const int DEFAULT_MAIL_COUNT = 10;

    #endregion
    /// <summary>
    /// Cached main screen that every operation targets; operations 1 to 3 do nothing while it is
    /// null.
    /// </summary>
    private MailSystemMain_UI mMailMain_UI;

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineMailSystem.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "MailSystem";
        }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // GetUI's result goes through Unity's object truth test. When it yields no live
        // MailSystemMain_UI, the cache is set from the same lookup; otherwise the main screen is
        // opened and the friend, leaderboard and enemy panels are closed if they are open.
        if (!(this.GetUI(XBModuleDefine.DefineMailSystem.UI_MAIN) as MailSystemMain_UI))
        {
            mMailMain_UI = this.GetUI(XBModuleDefine.DefineMailSystem.UI_MAIN) as MailSystemMain_UI;
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(ModuleID, XBModuleDefine.DefineMailSystem.UI_MAIN);
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND);
            }
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLeaderBoard.MODULE_ID, XBModuleDefine.DefineLeaderBoard.UI_Main))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeaderBoard.MODULE_ID, XBModuleDefine.DefineLeaderBoard.UI_Main);
            }
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI);
            }
        }
        switch (operation)
        {
            case 0:  //打开系统邮件
                // Operation 0 fills the cache from GetUI when it is empty before handing over the
                // page; param must be a C1001 list reply.
                if (mMailMain_UI == null)
                {
                    mMailMain_UI = this.GetUI(XBModuleDefine.DefineMailSystem.UI_MAIN) as MailSystemMain_UI;
                    mMailMain_UI.UpdateMailItemList(param as ProtoMail.C1001_MailListRespMessage);
                }
                else
                {
                    mMailMain_UI.UpdateMailItemList(param as ProtoMail.C1001_MailListRespMessage);
                }
                break;
            case 1:  //点击MailItem
                if (mMailMain_UI != null)
                {
                    mMailMain_UI.UpdateMailContent((param as ProtoMail.C1002_MailInfoRespMessage));
                }
                break;
            case 2:  //重新请求最新列表
                if (mMailMain_UI != null)
                {
                    mMailMain_UI.ReReqMailList(param);
                }
                break;
            case 3:  //领取附件
                if (mMailMain_UI != null)
                {
                    // Operation 3 hard-casts param to a list of ids, while the other cases use as.
                    mMailMain_UI.RefreshRewardList((List<string>)param);
                }
                break;
        }
    }
    protected override void RegistUIs()
    {
        // Each registration links a UI id to its prefab name and the class that drives it.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineMailSystem.UI_MAIN, "MailSystemMainUI", typeof(MailSystemMain_UI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineMailSystem.UI_DELECONFIRM, "DeleConfirmUI", typeof(MailSystemDeleConfirm_UI)));
    }

    /// <summary>
    /// 请求系统邮件，打开UI
    /// 直接由网络发送进来
    /// </summary>
    public static void ShowMailPanel()
    {
        ProtoMail.C1001_MailListReqMessage req = new ProtoMail.C1001_MailListReqMessage();
        Notification notify = GameServerHelper.GetInstance().GetMessage(1001); //最新一组邮件列表
        // Page 0 is the newest page; MailSystemMain_UI continues scroll paging from page 1.
        req.pageIndex = 0;
        req.pageSize = DEFAULT_MAIL_COUNT;
        notify.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public static void RequestMailList(int _pageIndex)
    {
        ProtoMail.C1001_MailListReqMessage req = new ProtoMail.C1001_MailListReqMessage();
        Notification notify = GameServerHelper.GetInstance().GetMessage(1001); //最新一组邮件列表
        req.pageIndex = _pageIndex;
        req.pageSize = DEFAULT_MAIL_COUNT;
        notify.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notify);
    }
}
