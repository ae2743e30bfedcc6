/*
 * Routes numbered commands for the instance module to whichever of its registered UIs is open, and
 * holds the latest result message until the result UI can be shown. ProcessCustomCommand switches
 * on the operation code and casts the untyped param to the message type each case expects. Most
 * cases look up an already-open UI with GetOpennedUi and skip, or return, when that UI is not
 * open. A result notification stores its message in instanceResult and then either starts the
 * shared countdown timer or calls the timer handler at once. The handler opens the result UI only
 * in certain scene types, and Terminate stops the timer before the base teardown runs.
 */
using System;
using UnityEngine;

public class InstanceModule : ASteinModuleBase
{
    /// <summary>
    /// Latest result message. The timer handler reads this field when it opens the result UI, so a
    /// newer result replaces the one a running countdown will show.
    /// </summary>
    private ProtoInstance.C0625_InstanceResultNotifyMessage instanceResult;
    private const float SHOW_INSTANCE_RESULT_TIME = 8f;
    /// <summary>
    /// Created on the first result with a positive countdown and reused afterwards. Its handler is
    /// subscribed only at creation, so later results restart the same timer without adding
    /// duplicate handlers.
    /// </summary>
    private SteinTimer instanceResultTimer;
    public int instanceId = -1;
    public bool haveCacheInstance;
    public bool quitInstanceClearFlag;

    /// <summary>
    /// Stops any pending result countdown so the handler cannot open the result UI after teardown.
    /// The field stays null until a result with a positive countdown has arrived, hence the check.
    /// </summary>
    public override void Terminate(object param = null)
    {
        if(instanceResultTimer != null)
            instanceResultTimer.StopTimer();
        
        base.Terminate(param);
    }

    /// <summary>
    /// Each case expects param to be the message type it names. Cases that read a field from the
    /// cast result have no null check, so a param of another type gives a null there and the read
    /// throws.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch(operation)
        {
            case XBModuleDefine.DefineInstance.INSTANCE_RESTART:
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_PANEL_SHOW:
                break;
            case XBModuleDefine.DefineInstance.CLOSE_ALL_TOWN_UI:
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_COPY_FIELD_OPEN_UI:
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_ADD_LOGIC:
                break;          
            case XBModuleDefine.DefineInstance.QUIT_INSTANCE:
                break;          
            case XBModuleDefine.DefineInstance.INSTANCE_FAILED_ENTER_REQMESSAGE:
                if(PlayerGuideManager.GetInstance().GuideIsOpen(2006,PlayerGuideManager.WARNING))                    
                {
                }
                break;
            case XBModuleDefine.DefineInstance.NEXT_SHIPMENT_MONSTER:
                // The wave message goes to the tower UI only when that UI is already open;
                // otherwise it is dropped.
                TowerInUI towerInUi = GetOpennedUi(XBModuleDefine.DefineInstance.TOWER_UI) as TowerInUI;
                if(towerInUi != null)
                    towerInUi.ShowNextMonster(param as ProtoInstance.C0619_InstanceWaveNotifyMessage);
                break;
            case XBModuleDefine.DefineInstance.GRADE_NOTIFY:
            {
                ProtoInstance.C0629_InstanceGradedUpdateNotifyMessage msg = param as ProtoInstance.C0629_InstanceGradedUpdateNotifyMessage;
                
                if(msg.instanceType == (int)InstanceEnum.Type.BATTLEAGAINST_NEW_CROSS_CHAMPIONSHIP_ELIMIAE)
                {
                }

                if(msg.instanceType == (int)InstanceEnum.Type.BATTLEAGAINST_NEW_CROSS_CHAMPIONSHIP_PROMOTION)
                {
                }
                break;
            }
            case XBModuleDefine.DefineInstance.INSTANCE_RESULT:
                // The message is stored before the timer decision, so the handler opens the result
                // UI with this message whether it runs now or when the countdown fires.
                instanceResult = param as ProtoInstance.C0625_InstanceResultNotifyMessage;
                // With countDown 5 the timer is started with 5f and 0f, and the result UI waits
                // for the timer event. With 0 or less the handler is called directly with
                // INTERVAL, the only event type it acts on, so the result is shown at once.
                if(instanceResult.countDown > 0)
                {
                    if(instanceResultTimer == null)
                    {
                        // Created and subscribed only once, because the null check skips this
                        // block on later results.
                        instanceResultTimer = SteinTimer.GenerateCountDownTimer();
                        instanceResultTimer.OnSteinTimerEvent += HandleOnInstanceResultTimerEvent;
                    }
                    instanceResultTimer.StartTimer((float)instanceResult.countDown,0f);
                }else
                    HandleOnInstanceResultTimerEvent(SteinTimerEvent.INTERVAL, null);

                if(instanceResult.instanceType == (int)InstanceEnum.Type.BATTLEAGAINST_NEW_CROSS_CHAMPIONSHIP_ELIMIAE)
                {
                }
                else if(instanceResult.instanceType == (int)InstanceEnum.Type.BATTLEAGAINST_NEW_CROSS_CHAMPIONSHIP_PROMOTION)
                {
                }
                break;
            case XBModuleDefine.DefineInstance.OPEN_TOWER_INSTANCE_RESULT:
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_COUNT_DOWM_NOTIFY:
                break;            
            case XBModuleDefine.DefineInstance.TOWER_RESULT_COUNT_DOWN_LOGIC_FINISH:
                break;
            case XBModuleDefine.DefineInstance.COPY_ENERGY_ADD_RESULT:
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_PERSONALISE_INVINCIBLE_TIME:
                ProtoInstance.C0676_InstancePersonaliseNotifyMessage personaliseNotifyMessage = param as ProtoInstance.C0676_InstancePersonaliseNotifyMessage;
                // The tower UI is opened with the raw param as its start argument, not with the
                // cast message.
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.TOWER_UI, param);
                break;
            case XBModuleDefine.DefineInstance.START_END_DUNGEON_TIMER:
                break;            
            case XBModuleDefine.DefineInstance.MARRYANSER_WAITFORSTART:
            {                
                // The three answer cases share this pattern. When the answer UI is not open,
                // return leaves ProcessCustomCommand entirely, which here has the same effect as
                // break because nothing follows the switch.
                InstanceMarriedAnswerUI ui = GetOpennedUi(XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI) as InstanceMarriedAnswerUI;
                if(ui == null)
                {
                    return ;
                }
                ProtoMarryAnswer.C1075_MarryAnswerTimeNotifyMessage msg = (param as ProtoMarryAnswer.C1075_MarryAnswerTimeNotifyMessage);
                // Only the time field is passed on, so param must be a non-null time notify
                // message.
                ui.ReadyToAnswer(msg.time);
                break;
            }
            case XBModuleDefine.DefineInstance.MARRYANSER_REFRESHQUESTION:
            {                
                InstanceMarriedAnswerUI ui = GetOpennedUi(XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI) as InstanceMarriedAnswerUI;
                if(ui == null)
                {
                    return ;
                }
                ProtoMarryAnswer.C1076_MarryAnswerQuestionNotifyMessage msg = param as ProtoMarryAnswer.C1076_MarryAnswerQuestionNotifyMessage;
                ui.RefreshQuestion(msg);
                break;
            }
            case XBModuleDefine.DefineInstance.MARRYANSER_QUESTIONRESULT:
            {
                InstanceMarriedAnswerUI ui = GetOpennedUi(XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI) as InstanceMarriedAnswerUI;
                if(ui == null)
                {
                    return ;
                }
                ProtoMarryAnswer.C1077_MarryAnswerResultNotifyMessage msg = param as ProtoMarryAnswer.C1077_MarryAnswerResultNotifyMessage;
                ui.GetResult(msg);
                break;
            }
            case XBModuleDefine.DefineInstance.INSTANCE_BOSSREFRESH_TIME_NOTIFY:
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_WEEK_UPDATE_DATA:
                // Each week-UI case below returns early when the week UI is closed, so the update
                // is dropped rather than queued.
                InstanceWeekUI weekui = GetOpennedUi(XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK) as InstanceWeekUI;
                if(weekui == null)
                {
                    return ;
                }
                weekui.UpdateData(param);
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_AUCTION:
                // The auction update goes to the auction UI and to the week UI, each only if it is
                // open, so neither, one or both may receive it.
                InstanceAuctionUI auctionUi = GetOpennedUi(XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION) as InstanceAuctionUI;
                if(auctionUi != null)
                {
                    auctionUi.UpdateAuction(param);
                }
                InstanceWeekUI weekUi = GetOpennedUi(XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK) as InstanceWeekUI;
                if(weekUi != null)
                {
                    weekUi.UpdateAuction(param);
                }
                break;            
            case XBModuleDefine.DefineInstance.INSTANCE_AUCTION_SHOW_BTN:
                
                InstanceWeekUI weekuiaa = GetOpennedUi(XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK) as InstanceWeekUI;
                if(weekuiaa == null)
                {
                    return ;
                }
                // Only the auction id and the number of goods reach the week UI. Both the message
                // and its goodsList must be non-null, because Count is read without a check.
                ProtoInstance.C2054_InstanceAuctionPanelRespMessage auctionRespMessage = param as ProtoInstance.C2054_InstanceAuctionPanelRespMessage;
                int auctionId = auctionRespMessage.auctionId;
                int goodsCount = auctionRespMessage.goodsList.Count;

                weekuiaa.ShowAuction(auctionId,goodsCount);
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_AUCTION_CLOSE:
                InstanceWeekUI weekuiaa2 = GetOpennedUi(XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK) as InstanceWeekUI;
                if(weekuiaa2 == null)
                {
                    return ;
                }
                weekuiaa2.CloseAuction();
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_WEEK_RECUIT_CD:
                InstanceWeekUI weekuiRecruit = GetOpennedUi(XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK) as InstanceWeekUI;
                if(weekuiRecruit == null)
                {
                    return ;
                }
                // This is an unboxing cast, so param must be a boxed int. A null param throws
                // NullReferenceException, and any other type throws InvalidCastException.
                int cd = (int)param;
                weekuiRecruit.StartRecruitCD(cd);
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_WEEK_REFRESH_FOLLOW:
                InstanceWeekUI weekuiFollow = GetOpennedUi(XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK) as InstanceWeekUI;
                if(weekuiFollow == null)
                {
                    return ;
                }
                weekuiFollow.RefreshFollow();
                break;
            case XBModuleDefine.DefineInstance.INSTANCE_WEEK_CONTINUE_FIGHT:
                InstanceWeekUI weekuiContinue = GetOpennedUi(XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK) as InstanceWeekUI;
                if(weekuiContinue == null)
                {
                    return ;
                }
                weekuiContinue.ContinueFight();
                break;
            //匹配状态改变
            case XBModuleDefine.DefineInstance.MATCH_STATE:
                // A match state change is pushed to both the solo and the team detail UI, each
                // only if it is open.
                CopyDetailUI copyui = GetOpennedUi(XBModuleDefine.DefineInstance.UI_COPY_DETAIL) as CopyDetailUI;
                if(copyui != null)
                    copyui.ChangeMatchState(param);

                CopyTeamDetailUI copyTeamui = GetOpennedUi(XBModuleDefine.DefineInstance.UI_COPY_TEAM_DETAIL) as CopyTeamDetailUI;
                if(copyTeamui != null)
                    copyTeamui.ChangeMatchState(param);
                
                break;
            case XBModuleDefine.DefineInstance.COPY_DETAIL_MATCH:
                // Guide refresh goes only to the team detail UI; the solo detail UI is not updated
                // here.
                CopyTeamDetailUI copyteamUi = GetOpennedUi(XBModuleDefine.DefineInstance.UI_COPY_TEAM_DETAIL) as CopyTeamDetailUI;
                if(copyteamUi != null)
                    copyteamUi.RefreshGuide(param);
                break;
        }
    }

    private void SendRequestInstanceListMessage(int type)
    {
        ProtoInstance.C0620_InstancePanelReqMessage msg = new ProtoInstance.C0620_InstancePanelReqMessage();
        msg.type = type;
        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(620);
        req.SetData<ProtoInstance.C0620_InstancePanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    protected override void RegistUIs()
    {
        // Each entry pairs a UI id with a resource name and the component type to attach. The
        // later GetOpennedUi and OpenUI calls in this module use these ids.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.COUNT_DOWN_TIP_UI,"count_down_tip",typeof(CountDownTipUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.INSTANCE_BEGIN_TIP,"instance_begin_tip",typeof(InstanceBeginTipUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.UI_COPY_DETAIL,"CopyUI",typeof(CopyDetailUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.UI_COPY_TEAM_DETAIL,"CopyTeamUI",typeof(CopyTeamDetailUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.RESULT,"InstanceResultUI",typeof(InstanceResultUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.TOWER_UI,"tower_in_ui",typeof(TowerInUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.INSTANCE_PHASE_UI,"InstancePhaseUI",typeof(InstancePhaseUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK,"InstanceWeekUI",typeof(InstanceWeekUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION,"InstanceAuctionUI",typeof(InstanceAuctionUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION_COMPLETE,"InstanceAuctionCompleteUI",typeof(InstanceAuctionCompleteUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.UI_INSNTACE_WEEK_DEAD,"InstanceWeekDeadUI",typeof(InstanceWeekDeadUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.INSTANCE_BOSS_TIP_UI,"BossTipUI",typeof(InstanceBossTipUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI,"MarriedAnswerUI",typeof(InstanceMarriedAnswerUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineInstance.UI_INSTANCE_TOP,"InstanceTopUI",typeof(InstanceTopUI),false));
    }

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineInstance.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Instance";
        }
    }

    public override bool UnLoadWhenCloseAll
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// The handler reacts only to INTERVAL events. It opens the result UI only when the current
    /// scene type is copy, tower, WanYao or week logic. In any other scene nothing opens, but
    /// instanceResult stays stored.
    /// </summary>
    private void HandleOnInstanceResultTimerEvent(SteinTimerEvent eventType,float[] paramArray)
    {
        if(eventType == SteinTimerEvent.INTERVAL)
        {
            if(SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.CopyLogic
                || SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.TowerLogic 
                || SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.WanYao
                || SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.Week)
            {
                OpenUI(XBModuleDefine.DefineInstance.RESULT, instanceResult);
            }
        }
    }

    private void HandleOnTowerResultTimerEvent(SteinTimerEvent eventType,float[] paramArray)
    {
    }
};
