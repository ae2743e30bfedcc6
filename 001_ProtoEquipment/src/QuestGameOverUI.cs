/*
 * Shows the result panel at the end of a quest mini-game. OnStart reads a QuestGameOverStr to fill
 * the title and tip labels and pick a win or lose sprite, so OnPostWidgetAssemble must have bound
 * those widgets first. Once the open animation completes, a coroutine closes the panel after ten
 * seconds unless the close button does it sooner. On close completion, a win sends request 1734
 * with the stored quest id, the mini-game panels are closed, and any attached OrganGame is told
 * the outcome. The main HUD is hidden while the panel is up and restored in OnStop.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using Albenor.Commons.Network;
using ProtoCasualGames;
public class QuestGameOverUI : ASteinUIBase
{
    private UISprite stateSpt;
    private UILabel stateLbl;
    private UILabel differentNumLbl;
    private int questid;
    private bool isSucc;
    private bool fromOrgan;
    private OrganGame organGame;
    private int finishState;

    public override void OnStart(object param = null)
    {
        // A null parameter closes the panel at once, before any label is written.
        if (param == null)
        {
            SelfClose();
            return;
        }
        QuestGameOverStr str = param as QuestGameOverStr;
        stateLbl.text = str.titleInfo;
        differentNumLbl.text = str.tipsInfo;
        finishState = str.finishState;
        this.questid = str.questId;
        fromOrgan = str.fromOrgan;
        organGame = str.organGame;

        // Only 0 counts as failure; any other finishState, not just 1, is treated as success, and
        // that later decides whether the completion request is sent.
        if (str.finishState == 0)
        {
            isSucc = false;
            stateSpt.spriteName = "zc8-1";
            stateSpt.GetComponent<TweenRotation>().enabled =false;
        }
        else
        {
            isSucc = true;
            stateSpt.spriteName = "zc8";
            // The rotation tween runs only for a win, so the failure sprite stays still.
            stateSpt.GetComponent<TweenRotation>().enabled = true;
        }
        CommonTools.ShowOrHideUI(false);
    }
    public void CloseBtnOnClick()
    {
        SelfClose();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        StartCoroutine(TimeEndClose());
    }
    IEnumerator TimeEndClose()
    {
        yield return new WaitForSeconds(10);
        SelfClose();

    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Only sprite-type widgets are matched, so the two labels are bound here only when their
        // widgets are registered under that type.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.WIDGET_SPRITE:
                switch (widget.widgetGo.name)
                {
                    case "stateSpt":
                        stateSpt = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "stateLbl":
                        stateLbl = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "differentNumLbl":
                        differentNumLbl = widget.widgetGo.GetComponent<UILabel>();
                        break;
                }
                break;

        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        StopCoroutine(TimeEndClose());
        // The request goes out from close completion, so it is sent whichever path closed the
        // panel, whether the button or the ten-second timer.
        if (isSucc)
        {
            SendCompleteQuest();
        }
        Module.CloseUI(XBModuleDefine.DefineQuestSmallGames.UI_FindDifferent);
        Module.CloseUI(XBModuleDefine.DefineQuestSmallGames.UI_TranTexture);
        Module.CloseUI(XBModuleDefine.DefineQuestSmallGames.UI_TranTexture2);
        Module.CloseUI(XBModuleDefine.DefineQuestSmallGames.UI_TranWord);
        Module.CloseUI(XBModuleDefine.DefineQuestSmallGames.UI_QuestEyesGame);
        Module.CloseUI(XBModuleDefine.DefineQuestSmallGames.UI_QuestScratchTicket);
        Module.CloseUI(XBModuleDefine.DefineQuestSmallGames.UI_QuestScratchTicket1);
        Module.CloseUI(XBModuleDefine.DefineQuestSmallGames.UI_QuestOneLine);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestJiGuanSuo.MODULE_ID, XBModuleDefine.DefineQuestJiGuanSuo.UI_JiGuanSuo);
        // organGame is set only when the caller filled it in QuestGameOverStr; only then is the
        // result passed back.
        if (organGame != null)
        {
            organGame.OnGameOverInvoke(isSucc);
        }
    }
    private void SendCompleteQuest()
    {
        C1734_CasualGamesCompleteReqMessage reqMessage = new C1734_CasualGamesCompleteReqMessage();
        reqMessage.id = questid;
        Notification msg = GameServerHelper.GetInstance().GetMessage((short)1734);
        msg.SetData<C1734_CasualGamesCompleteReqMessage>(reqMessage);

        GameServerHelper.GetInstance().SendMessage(msg);

    }
}
