/*
 * Full-screen start panel for the quiz activity, built from an answer-panel response. Refresh
 * fills the title, description, reward grid and score labels, and keeps the activity id and the
 * optional target point for the start button. The module can call Refresh again while the panel is
 * open, so it clears the reward grid before refilling it. The start button either walks the
 * character to the stored point and closes the panel, or, when there is no point, asks the server
 * to find and enter the activity.
 */
using UnityEngine;

public class StartQuestionUI : ASteinUIBase
{
    private int activityid;
    /// <summary>
    /// Set by Refresh and read by the start button. A non-null point takes priority over the
    /// activity id.
    /// </summary>
    private ProtoCommon.PointItem point;
    private UILabel mTitle;
    private UILabel mDes;
    private UILabel mBestScoreLbl;
    private UILabel mPresentLbl;
    private SUIContainerWidget awardContainer;
    private SUIContainerWidget rankContainer;
    private GameObject mAnswerBtn;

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

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.GeneralSimple;
        }
    }
    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStart(object param = null)
    {
        // A null parameter opens the panel without filling it.
        if (param == null)
        {
            return;
        }
        Refresh(param);

    }

    public override void OnStop(object param = null)
    {
    }
    public override void OnOpenBegin()
    { 
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Both containers are laid out again once the open animation completes.
        awardContainer.container.Reposition();
        rankContainer.container.Reposition();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Gives the reward container the AnswerGridItem prefab so SetContents can build cells.
        var itemPrefab = SteinGeneralUtils.EnsureComponent<AnswerGridItem>(Module.LoadGameObject("AnswerGridItem"));
        awardContainer.SetPrefab(itemPrefab);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "rankCon":
                rankContainer = widget as SUIContainerWidget;
                break;
            case "AwardTbl":
                awardContainer = widget as SUIContainerWidget;
                break;
            case "answerBtn":
                mAnswerBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = StartAnswerQuestionBtnOnClick;
                break;
            case "deslbl":
                mDes = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "bestScoreLbl":
                mBestScoreLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PresentLbl":
                mPresentLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "uititle":
                mTitle = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    void StartAnswerQuestionBtnOnClick(GameObject go)
    {
        if (point!=null)
        {
            // The navigation target uses point.y as the z coordinate with a height of 0. It is
            // flagged as an NPC trip with the point's map, NPC and shortcut.
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(point.x, 0, point.y), 
                NavSession.NavFlag.Npc,point.mapId,point.npcId,0,point.shortcut));
            SelfClose();
            // Also closes the role-head screen, as AnswerMainUI does when it opens.
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SecMainFunction);
            return;
        }
        // Without a point, message 4010 carries the stored activity id.
        ProtoActivity.C4010_ActivityFindEnterReqMessage msg = new ProtoActivity.C4010_ActivityFindEnterReqMessage();
        msg.activityId = activityid;

        Albenor.Commons.Network.Notification notice = GameServerHelper.GetInstance().GetMessage(4010);
        notice.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    public void CloseBtnOnClick()
    {
        SelfClose();
    }

    public void Refresh(object param)
    {
        ProtoActivity.C0458_AnswerPanelRespMessage msg = param as ProtoActivity.C0458_AnswerPanelRespMessage;
        // Cleared before the new contents are set, since Refresh can run again on a panel that is
        // already open.
        awardContainer.container.Clear();
        awardContainer.SetContents(CommonTools.GetItemCell(msg.rewardList).ToArray());
        awardContainer.container.Reposition();
        activityid = msg.activityId;
        point = msg.point;
        mTitle.text = msg.activityName;
        mDes.text = CommonTools.General_Black + msg.desc;
        // A true hideBtn hides the start button.
        mAnswerBtn.SetActive(!msg.hideBtn);
        // Each score label shows only for a positive score. A bestScore of 0 hides the best label
        // and leaves its old text unchanged.
        mBestScoreLbl.gameObject.SetActive(msg.bestScore>0);
        if (msg.bestScore > 0)
        {
            mBestScoreLbl.text = msg.bestScore.ToString() + ManualLangCommon.GetString(51013);
        }
        mPresentLbl.gameObject.SetActive(msg.curScore > 0);
        if (msg.curScore>0)
        {
            mPresentLbl.text = msg.curScore.ToString() + ManualLangCommon.GetString(51013);
        }
    }

}
