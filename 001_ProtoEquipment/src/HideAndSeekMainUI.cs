/*
 * Shows the hide-and-seek entry panel using a panel response passed to OnStart, and sends the
 * player's follow-up requests to the game server. Widgets are captured by name in
 * OnPostWidgetAssemble, and ManualAssembleUI gives both reward containers their item prefab.
 * OnOpenComplete then fills the labels, rewards and buttons from the stored message, so OnStart
 * must run before opening completes. Help text is fetched lazily: the first click sends a tips
 * request and returns, and the module later pushes the reply into RefreshHelp, which caches it.
 * Each button handler builds a request, wraps it in a notification fetched by message id, and
 * sends it.
 */
using System.Collections.Generic;
using UnityEngine;

public class HideAndSeekMainUI : ASteinUIBase
{
    /// <summary>
    /// OnPostWidgetAssemble fills these widget references by GameObject name, and every later
    /// method assumes they are set.
    /// </summary>
    private UILabel mRemainTimeLabel;
    private UILabel mIntroLabel;
    private ContainerWidget mAwardContainer;
    private ContainerWidget mExAwardContainer;
    private GameObject mEnterBtn;
    private GameObject mFindTeamBtn;

    /// <summary>
    /// OnStart stores this through an as-cast, so any other parameter type leaves it null.
    /// OnOpenComplete and the find-team and rank handlers read its fields.
    /// </summary>
    private ProtoHideAndSeek.C1890_HideAndSeekPanelRespMessage mMsg1890;
    /// <summary>
    /// Cached help text. While it is empty, OnClickHelp asks the server for it instead of opening
    /// the help window.
    /// </summary>
    private string mHelpContent;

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
        get { return UIAnimatorType.WindowOpen; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Matching is by GameObject name, so a renamed prefab widget leaves its field unset
        // without any error.
        switch (widget.widgetGo.name)
        {
            case "remainTimes":
                mRemainTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Intro":
                mIntroLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AwardContain":
                mAwardContainer = widget as ContainerWidget;
                break;
            case "ExAwardContain":
                mExAwardContainer = widget as ContainerWidget;
                break;
            case "EnterBtn":
                mEnterBtn = widget.widgetGo;
                break;
            case "FindTeamBtn":
                mFindTeamBtn = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // One goods-item prefab is loaded once and shared by both reward containers.
        SimpleGoodsItem award = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(Module.LoadGameObject("simple_goods_item"));
        mAwardContainer.SetPrefab(award);
        mExAwardContainer.SetPrefab(award);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStart(object param = null)
    {
        mMsg1890 = param as ProtoHideAndSeek.C1890_HideAndSeekPanelRespMessage;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The localized format string gets haveNum as its first argument and maxNum as its second.
        mRemainTimeLabel.text = string.Format(ManualLangCommon.GetString(1000973), mMsg1890.haveNum, mMsg1890.maxNum);
        mIntroLabel.text = CommonTools.General_Black + mMsg1890.info;
        // The intro label's parent must hold a UIScrollView. Dragging to 0,0 returns the text to
        // its start each time the panel opens.
        UIScrollView scrollView = mIntroLabel.transform.parent.GetComponent<UIScrollView>();
        scrollView.SetDragAmount(0, 0, false);

        // A null or empty reward list clears the container, so cells from an earlier opening do
        // not linger.
        List<ItemCell> cellsList = CommonTools.GetItemCell(mMsg1890.activityReward);
        if (cellsList == null || cellsList.Count <= 0)
            mAwardContainer.container.Clear();
        else
        {
            mAwardContainer.SetContents(cellsList.ToArray());
            mAwardContainer.container.Reposition();
        }
        // Couple rewards go to the second container under the same empty rule.
        cellsList = CommonTools.GetItemCell(mMsg1890.coupleReward);
        if (cellsList == null || cellsList.Count <= 0)
            mExAwardContainer.container.Clear();
        else
        {
            mExAwardContainer.SetContents(cellsList.ToArray());
            mExAwardContainer.container.Reposition();
        }

        // Exactly one button is shown: Enter when the player is already in a team, Find Team
        // otherwise.
        var bInTeam = TeamlistManager.GetInstance().mInTeam;
        mEnterBtn.SetActive(bInTeam);
        mFindTeamBtn.SetActive(!bInTeam);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public void OnClickHelp()
    {
        // The first click only sends tips request 1891 and opens nothing. The reply comes back
        // through the module's command 10 into RefreshHelp, and later clicks reuse the cached
        // text.
        if (string.IsNullOrEmpty(mHelpContent))
        {
            ProtoHideAndSeek.C1891_HideAndSeekTipsReqMessage msg1891 = new ProtoHideAndSeek.C1891_HideAndSeekTipsReqMessage();
            Albenor.Commons.Network.Notification note1891 = GameServerHelper.GetInstance().GetMessage(1891);
            note1891.SetData(msg1891);
            GameServerHelper.GetInstance().SendMessage(note1891);
            return;
        }
        RefreshHelp();
    }

    public void RefreshHelp(string text = null)
    {
        // Null or empty text keeps the previous cache, so calling with no argument reopens help
        // with the cached content.
        if (!string.IsNullOrEmpty(text))
            mHelpContent = text;
        HelpData helpData = new HelpData();
        helpData.setTitle(ManualLangCommon.GetString(319));
        helpData.setDes(mHelpContent);
        // Opens the help module's UI 0 with the title and description packed in HelpData.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
    }

    public void OnClickEnter()
    {
        ProtoHideAndSeek.C1892_HideAndSeekEnterReqMessage msg = new ProtoHideAndSeek.C1892_HideAndSeekEnterReqMessage();
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1892);
        note.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(note);
    }

    public void OnClickFindTeam()
    {
        ProtoTeam.C2601_TeamListReqMessage msg = new ProtoTeam.C2601_TeamListReqMessage();
        // The team list request is filtered by the target type and id taken from the panel
        // message.
        msg.targetType = mMsg1890.teamTargetType;
        msg.targetId = mMsg1890.teamTargetId;
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(2601);
        note.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(note);
        // The panel closes right after sending, without waiting for the team list reply.
        SelfClose();
    }

    public void OnClickRank()
    {
        ProtoRank.C0810_RankLayoutReqMessage reqMsg = new ProtoRank.C0810_RankLayoutReqMessage();
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(810);
        // The rank board requested is the one named by the panel message's rankId.
        reqMsg.rankId = mMsg1890.rankId;
        note.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(note);
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickRankAward()
    {
        ProtoHideAndSeek.C1892_HideAndSeekEnterReqMessage msg = new ProtoHideAndSeek.C1892_HideAndSeekEnterReqMessage();
        // The request goes out under message id 1898, the id whose response type
        // HideAndSeekRankAwardUI.OnStart expects.
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1898);
        note.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(note);
    }
}
