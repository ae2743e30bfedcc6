/*
 * Shows the end-of-quiz result. Opening it closes the main quiz screen, then fills the score text,
 * the reward grid and the leaderboard from the end-result message. ManualAssembleUI gives the two
 * containers their item prefabs, AnswerGridItem for rewards and AnswerRankTemplate for ranks, so
 * SetContents can create rows. Closing through the button also sends the map-exit request, just as
 * the main screen's exit button does.
 */
using UnityEngine;

public class AnswerResultUI : ASteinUIBase
{
    private UILabel answerNumLbl;
    private UILabel rightNumLbl;
    private SUIContainerWidget itemContainer;
    private SUIContainerWidget rankContainer;
    private GameObject nonRewardObj;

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

    public override void OnStart(object param = null)
    {
        // The main screen is closed even when no message is given.
        Module.CloseUI(XBModuleDefine.DefineAnswer.UI_MAIN);

        if (param == null)
        {
            return;
        }
        ProtoActivity.C0456_AnswerEndResultNotifyMessage message = param as ProtoActivity.C0456_AnswerEndResultNotifyMessage;
        // The score is shown as the number followed by a localized suffix.
        answerNumLbl.text =  message.score.ToString()+ ManualLangCommon.GetString(51013);

        // With no reward list, the no-reward hint shows; the leaderboard is filled either way.
        if (message.rewardList==null)
        {
            nonRewardObj.SetActive(true);
        }
        else
        {
            nonRewardObj.SetActive(false);
            itemContainer.SetContents(CommonTools.GetItemCell(message.rewardList, true).ToArray());
        }
        rankContainer.SetContents(message.rankList.ToArray());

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
        // The reward grid is laid out again once the open animation completes.
        itemContainer.container.Reposition();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Prefabs are loaded from the module and given their item components before any contents
        // are set.
        var itemPrefab = SteinGeneralUtils.EnsureComponent<AnswerGridItem>(Module.LoadGameObject("AnswerGridItem"));
        itemContainer.SetPrefab(itemPrefab);
        var rankitem = SteinGeneralUtils.EnsureComponent<AnswerRankTemplate>(Module.LoadGameObject("AnswerRankTemplate"));
        rankContainer.SetPrefab(rankitem);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "answerNumLbl":
                answerNumLbl = (widget as SUILableWidget).lable;
                break;
            case "rightNumLbl":
                rightNumLbl = (widget as SUILableWidget).lable;
                break;
            case "nonRewardDes":
                nonRewardObj = widget.widgetGo;
                break;
            case "rankCon":
                rankContainer = widget as SUIContainerWidget;
                break;
            case "rewardTbl":
                itemContainer = widget as SUIContainerWidget;
                break;
        }
    }

    public void CloseBtnOnClick()
    {
        // Closes first, then sends message 212 to leave the map.
        SelfClose();
        ProtoMap.C0212_MapExitReqMessage message = new ProtoMap.C0212_MapExitReqMessage();
        Albenor.Commons.Network.Notification notice = GameServerHelper.GetInstance().GetMessage(212);
        notice.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notice);
    }
}
