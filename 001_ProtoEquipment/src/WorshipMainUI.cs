/*
 * Shows the worship info panel opened with a C1571 panel response message and routes its buttons.
 * OnStart caches the message and its npc id, point and activity id, and hides the role-head UI.
 * OnOpenBegin writes the message text into labels that OnPostWidgetAssemble bound earlier and
 * hides other UI through CommonTools, and OnStop restores both. The worship button takes one of
 * three routes: navigate to the npc inside a faction scene, walk to the message's point elsewhere,
 * or send request 4010 when no point was given.
 */
using UnityEngine;
using ProtoWorship;
using ProtoCommon;
using ProtoActivity;
using ProtoRank;

public class WorshipMainUI : ASteinUIBase
{
    private UILabel mTimeLabel;
    private UILabel mDetaillabel;
    private string npcid = string.Empty;
    private PointItem point = null;
    private UIScrollView mPanel;
    private int activityId = 0;
    /// <summary>
    /// Kept whole because the open step reads its detail and info text, and the rank button reads
    /// its rankId after OnStart.
    /// </summary>
    private C1571_WorshipPanelRespMessage msg;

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
        get { return UIAnimatorType.Custom; }
    }
    
    public override bool FullScreen
    {
        get { return true; }
    }

    public override void OnStart(object param = null)
    {
        // A param of any other type leaves msg null and the fields at their defaults, but
        // OnOpenBegin dereferences msg, so the opener is expected to pass this message type.
        msg = param as C1571_WorshipPanelRespMessage;
        if (msg != null)
        {
            npcid = msg.npcId;
            point = msg.point;
            activityId = msg.activityId;
        }

        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID,XBModuleDefine.DefineRoleHead.UI_MAIN,false);
    }

    public override void OnOpenBegin()
    {
        mTimeLabel.text = CommonTools.General_Black + msg.detail;
        mDetaillabel.text = CommonTools.General_Black + msg.info;
        // Resets the scroll view to its start position each time the panel opens.
        mPanel.SetDragAmount(0f,0f,false);

        CommonTools.ShowOrHideUI(false);
	}

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID,XBModuleDefine.DefineRoleHead.UI_MAIN,true);

        CommonTools.ShowOrHideUI(true);
	}
	
	#region button event

    public void OnClickOpenBtn()
    {

    }

    public void OnClickRankBtn()
    {
        // Asks the server for the ranking layout of the rank id carried by the panel message.
        C0810_RankLayoutReqMessage rank = new C0810_RankLayoutReqMessage();
        var notification = GameServerHelper.GetInstance().GetMessage(810);
        rank.rankId = msg.rankId;
        notification.SetData<C0810_RankLayoutReqMessage>(rank);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickWorshipBtn()
    {
        //关闭设置时间界面
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineWorshi.MODULE_ID,XBModuleDefine.DefineWorshi.UI_SetTime))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineWorshi.MODULE_ID,XBModuleDefine.DefineWorshi.UI_SetTime);
        // In a faction scene the map id is "-1" and the position zero, so navigation goes by npc
        // id with the Worship flag.
        if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.FactionLogic)
        {
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(Vector3.zero, NavSession.NavFlag.Worship, "-1", npcid), 0f);
        }
        else
        {
            if (point != null)
            {
                // The point's y becomes world z and the height is 0; once the walk starts, this
                // panel and the activity module UI are closed.
                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(point.x, 0,point.y), NavSession.NavFlag.Npc, point.mapId, point.npcId, 0, point.shortcut), 0f);
                SelfClose();
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID);//跨界后关闭主界面点鼓面界面
            }
            else
            {
                // With no point to walk to, the server is asked through request 4010 about
                // entering the activity.
                C4010_ActivityFindEnterReqMessage pmsg = new C4010_ActivityFindEnterReqMessage();
                pmsg.activityId = activityId;
                var notification = GameServerHelper.GetInstance().GetMessage(4010);
                notification.SetData<C4010_ActivityFindEnterReqMessage>(pmsg);
                GameServerHelper.GetInstance().SendMessage(notification);
            }
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by GameObject name, so renaming a node in the prefab leaves its
        // field null.
        switch (widget.widgetGo.name)
        {
            case "Time":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>(); ;
                break;
            case "Content":
                mDetaillabel = widget.widgetGo.GetComponent<UILabel>(); ;
                break;
            case "Panel":
                mPanel = widget.widgetGo.GetComponent<UIScrollView>(); ;
                break;
        }
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    #endregion
}
