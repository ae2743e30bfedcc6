/*
 * Routes quest-related server notifications for the local player. Startup hooks OnMessageReceived
 * to the game server connector, and Terminate unhooks it. Each notification is matched by command
 * number and its payload is passed to a Process method. Those methods update the role player's
 * quest manager, NPC quest flags and gather targets, then open, close or call UI modules, and
 * sometimes send follow-up requests. Most state lives in the quest manager; this class itself
 * keeps only a reused NPC list. Every handled command is marked used, while unknown commands are
 * left for other listeners.
 */
using UnityEngine;
using System.Collections;
using ProtoQuest;
using ProtoNpc;
using ProtoGuild;
using Albenor.Commons;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;
using System.Collections.Generic;
using ProtoGamePlay;
using ProtoGoldOrder;

/// <summary>
/// Sealed singleton. The only way to get an instance is GetInstance, which creates it on first use.
/// </summary>
public sealed class GameMainQuestManager
{
    /// <summary>
    /// Holds the single instance once the first GetInstance call has created it.
    /// </summary>
    private static GameMainQuestManager mInstance;
    /// <summary>
    /// NPC actor buffer for ProcessNpcQuestFlag. It is created on first use and then reused on
    /// later calls instead of being allocated each time.
    /// </summary>
    private List<XBActorCharacter> npcs;

    /// <summary>
    /// Private so that no code outside GetInstance can create a second manager.
    /// </summary>
    private GameMainQuestManager()
    {

    }

    /// <summary>
    /// Creates the manager the first time it is called and returns that same object on every later
    /// call.
    /// </summary>
    public static GameMainQuestManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GameMainQuestManager();
        }
        return mInstance;
    }
    /// <summary>
    /// Must run before any quest notification can be handled, because nothing else attaches
    /// OnMessageReceived to the connector.
    /// </summary>
    public void Startup()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
    }
    /// <summary>
    /// Detaches the handler added by Startup. With a standard C# event, removing a delegate that is
    /// not attached leaves the event unchanged.
    /// </summary>
    public void Terminate()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }   
    
    
    /// <summary>
    /// Receives every message from the connector, not only quest messages. Commands this class does
    /// not know fall to the default case. Any exception thrown by a handler is caught below and
    /// logged with the command id, so it never reaches the connector.
    /// </summary>
    public void OnMessageReceived(Albenor.Commons.Network.IConnector connector, Notification notification)
    {
        try
        {
            // Starts as true, and only the default case sets it to false. Every listed command is
            // therefore marked used even when its handler returns early or does nothing, as the
            // gather case does.
            bool processed = true;

            // Server messages arrive under the negated command number, as in the other managers.
            switch (-notification.CommandId)
            {
                // Full quest list sent by the server. It replaces the client's whole quest state.
                case 430:
                    {


                        // The method name is kept exactly as it stands; it rebuilds the quest
                        // manager from the list.
                        ProessRoleQuestList(notification.GetData<C0430_RoleQuestListNotifyMessage>());


                    }
                    break;
                // Reply to the player's request to accept a quest.
                case 432:
                    {

                        // On success this also drives the presentation and auto-play that follow
                        // the accept.
                        ProcessRoleAcceptQuest(notification.GetData<C0432_AcceptRoleQuestRespMessage>());

                    }

                    break;


                // Progress or state change for one quest the player already holds.
                case 431:
                    {

                        ProcessRoleQuestUpdate(notification.GetData<C0431_UpdateRoleQuestNotifyMessage>());
                    }
                    break;
                // New quest flags for NPCs, which decide the marker shown over the NPC.
                case 434:
                    {

                        ProcessNpcQuestFlag(notification.GetData<C0434_UpdateNpcQuestFlagNotifyMessage>());

                    }
                    break;
                // Quests that have just become acceptable. Existing quests are not touched.
                case 435:
                    {

                        ProcessAddRoleAccept(notification.GetData<C0435_QuestCanAcceptNotifyMessage>());

                    }
                    break;
                // Daily reset. The listed quest types are replaced with fresh quests.
                case 595:
                    {

                        ProcessUpdateMidNight(notification.GetData<C0595_QuestMidnightNotifyMessage>());
                    }
                    break;
                //  提交请求回复  
                case 433:

                    {
                        // This inner try makes a deliver failure show an alert in addition to the
                        // log entry. The exception does not reach the outer catch, so this
                        // notification is still marked used.
                        try
                        {

                            ProcessQuestDeliver(notification.GetData<C0433_DeliverRoleQuestRespMessage>());
                        }
                        catch (System.Exception exc)
                        {
                            Debug.LogError(exc.ToString());
                            // Shows the localized text with id 1001001 for 3 seconds.
                            AlertHelper.Text(ManualLangCommon.GetString(1001001), 3);
                            
                        }
                    }
                    break;
                //放弃任务的回复
                case 453:
                    {

                        // Reply to giving up a quest. The quest is removed locally.
                        ProcessQuestGiveUp(notification.GetData<C0453_QuestGiveUpRespMessage>());
                        
                    }
                    break;
                // The gather reply handler has an empty body. Command 436 is still consumed here
                // so no other listener receives it.
                case 436:
                    {
                        ProcessGather(notification.GetData<C0436_GatherRespMessage>());

                    }
                    break;

                //动态更新任务
                case 440:
                    {
                        // Adds content to the basic item of one quest type.
                        ProcessQuestContentUpdate(notification.GetData<C0440_QuestAddedNotifyMessage>());

                    }
                    break;
                    
                //重复执行任务 
                case 450:
                    {
                        // The server asks for the repeat-quest panel to open for one quest type.
                        ProcessOpenSumPanelQuest(notification.GetData<C0450_QuestOpenPanelNotifyMessage>());
                        

                    }
                    break;


                //放弃领取 打开另一个任务 回复
                case 451:
                    {

                        // Reply to giving up a repeat quest and taking another one from the panel.
                        ProcessSumQuestRoleAccept(notification.GetData<C0451_QuestRepeatPanelRespMessage>());

                    }
                    break;
                //刷新次数
                case 449:
                    {

                        // New count value for one quest type's basic item.
                        ProcessSumQuestCountTime(notification.GetData<C0449_QuestCountNotifyMessage>());

                        
                    }
                    break;

                //通天之路活动
                //奖励 运营福利值
                case 455:
                    {
                        // New ring luck value. A flag in the message decides whether the chest
                        // animation plays.
                        ProcessRingLuckValue(notification.GetData<C0455_QuestRingLuckValueNotifyMessage>());

                    }
                    break;
                // Business data goes to the loop shop, but only while the panel's gold order tab
                // is selected.
                case 599:
                    {
                        ProcessBusinessDataBack(notification.GetData<C0599_QuestBusinessDataRespMessage>());

                    }
                    break;
                // Help panel data. A force flag in the message decides between opening the panel
                // and just updating it.
                case 598:
                    {
                        ProcessBusinessHelp(notification.GetData<C0598_QuestBusinessHelpPanelRespMessage>());

                    }
                    break;
                // Reply to the player's request for help with a business quest.
                case 596:
                    {
                        ProcessBusinessAskHelp(notification.GetData<C0596_QuestBusinessRecourseRespMessage>());

                    }
                    break;
                // Reply to claiming a loop reward.
                case 594:
                    {
                        ProcessBusinessRewardBack(notification.GetData<C0594_QuestBusinessRewardRespMessage>());

                    }
                    break;
                // Reply to helping another player. A success may also trigger a refresh of the
                // gold order panel.
                case 597:
                    {
                        ProcessBusinessHelpOther(notification.GetData<C0597_QuestBusinessHelpRespMessage>());

                    }
                    break;
                // Loop reward data is passed straight to the repeat-quest module.
                case 592:
                    {
                        ProcessBusinessRewardData(notification.GetData<C0592_QuestBusinessRewardNotifyMessage>());

                    }
                    break;




                // Starts or stops another character's gather animation.
                case 438:
                    {
                        ProcessPlayCollectAction(notification.GetData<C0438_GatherActionRespMessage>());
                    }
                    break;
                // NPC function list. It is shown only when the player stands near that NPC.
                case 447:
                    {

                        ProcessNPCFunction(notification.GetData<C0447_NpcFunctionDataListRespMessage>());

                    }
                    break;

                // Secret quest panel reply. If the secret UI is not open yet, it opens with this
                // message. If it is already open, the practice UI opens instead with the same
                // message.
                case 591:
                    {
                        var msg = notification.GetData<C0591_QuestSecretPanelRespMessage>();
                        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTreasureBox.MODULE_ID, XBModuleDefine.DefineTreasureBox.OpenQuestSecretUI))
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTreasureBox.MODULE_ID, XBModuleDefine.DefineTreasureBox.OpenQuestSecretUI, msg);
                        }
                        else
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTreasureBox.MODULE_ID, XBModuleDefine.DefineTreasureBox.OpenQuestSecretPracticeUI, msg);
                        }
                    }
                    break;
                // Secret refresh reply. Success goes to the practice refresh operation of the
                // treasure box module, and failure shows the server's failure text.
                case 590:
                    {
                        var msg = notification.GetData<C0590_QuestSecretRefreshRespMessage>();
                        if (msg.success)
                        {
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTreasureBox.MODULE_ID, XBModuleDefine.DefineTreasureBox.PracticeSecretRefresh, msg);
                        }
                        else
                        {
                            AlertHelper.Text(msg.failureInfo);
                        }
                    }
                    break;
                // Relation panel data reaches the repeat-quest module, as operation 27, only while
                // that module is open. Otherwise the message is dropped but still marked used.
                case 587:
                    {
                        var msg = notification.GetData<C0587_QuestRelationPanelRespMessage>();

                        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSumQuest.MOUDLE_ID))
                        {
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, 27, msg);
                        }
                    }
                    break;
                // Only a failed honor completion gives feedback here. A success needs no action in
                // this class.
                case 589:
                    {
                        var msg = notification.GetData<C0589_QuestSecretCompleteHonorRespMessage>();
                        if (!msg.success)
                        {
                            AlertHelper.Text(msg.failureInfo);
                            
                        }
                    }
                    break;

                //支线任务 start---------
                case 1780:
                    {
                        // Commands 1780 to 1783 all go to the role head module's task achievement
                        // operations, apart from the receive reply, which only shows text.
                        ProcessTaskArchievePanel(notification.GetData<C1780_GamePlayNotifyMessage>());
                    }
                    break;
                case 1781:
                    {
                        ProcessTaskArchieveUpdate(notification.GetData<C1781_GamePlayModifyNotifyMessage>());
                    }
                    break;
                case 1782:
                    {
                        ProcessTaskArchieveClose(notification.GetData<C1782_GamePlayRemoveNotifyMessage>());
                    }
                    break;
                case 1783:
                    {
                        ProcessTaskArchieveReceive(notification.GetData<C1783_GamePlayReceiveRespMessage>());
                    }
                    break;
                //支线任务 end---------
                default:
                    // Unknown command: the notification is left unmarked so other listeners can
                    // still consume it.
                    processed = false;
                    break;
            }
            // MarkUsed is reached only if the handler did not throw. An exception skips it and
            // jumps to the catch below.
            if (processed)
            {
                notification.MarkUsed();
            }

        }
        catch (System.Exception e)
        {
            // A null notification is logged as command 0 so that the log line itself cannot throw.
            Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", notification != null ? notification.CommandId : 0, e);
        }
        
    }


    #region  quest common


    /// <summary>
    /// Full resync of the quest manager. It clears the quest manager, refills basic items and
    /// quests, and prepares gather targets and item counts for quests in state 3. It then copies
    /// the team items, the player count text, the acceptable quests and the ring chest values.
    /// Later handlers assume the quests set here are present.
    /// </summary>
    private void ProessRoleQuestList(C0430_RoleQuestListNotifyMessage notify)
    {
        GameRolePlayer mePlayer = RoleCharacter.GetInstance().RolePlayer;
        // Clearing first means no quest from before the resync survives unless it appears again in
        // this list.
        mePlayer.questManager.ClearQuest();
        for (int i = 0; i < notify.basicItemList.Count; i++)
        {
            mePlayer.questManager.AddBasicItem(notify.basicItemList[i]);
        }
        mePlayer.questManager.TeamshowItem = notify.teamShowItem;
        for (int i = 0; i < notify.roleQuestItemList.Count; i++)
        {
            mePlayer.questManager.AddQuest(notify.roleQuestItemList[i]);

            // Only quests whose state is 3 get the condition-type setup below. Every other quest
            // is added as sent.
            if (notify.roleQuestItemList[i].state == 3)
            {
                switch (notify.roleQuestItemList[i].questBaseItem.questCondType)
                {
                    case 2://副本采集
                        // Only the first target point of the first condition is registered as a
                        // gather template. If that target list is empty, nothing is registered.
                        if (notify.roleQuestItemList[i].roleQuestConditionItemList[0].targetPointItems.Count > 0)
                            XBCharacterManager.GetInstance().AddGatherTemplateId(notify.roleQuestItemList[i].roleQuestConditionItemList[0].targetPointItems[0].npcId);
                        break;
                    case 12://使用道具
                        // Use-item quests. The condition's required count is compared with the
                        // number of the goods the player holds.
                        RoleQuestConditionItem item12 = notify.roleQuestItemList[i].roleQuestConditionItemList[0];

                        // Quests of type 3 skip the recount and keep the progress the server sent.
                        if (notify.roleQuestItemList[i].questBaseItem.type != 3)
                        {
                            int curNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(item12.goodsItem.goodsId);
                            // Example: condNum 5 with 7 items held sets state 1 and caps
                            // curCondNum at 5. With 2 items held, curCondNum becomes 2 and the
                            // state is left unchanged.
                            if (curNum >= item12.condNum)
                            {
                                notify.roleQuestItemList[i].state = 1;
                                item12.curCondNum = item12.condNum;
                            }
                            else
                            {
                                item12.curCondNum = curNum;
                            }
                        }
                        // Runs for every use-item quest in state 3, whether or not the recount
                        // above was done.
                        mePlayer.questManager.JudgeUseGoodsQuest(notify.roleQuestItemList[i], true);
                        break;
                }
            }
        }
        // formTokenItem and teamTokenItem, set at the end, are both filled from teamFakeItem.
        // teamShowItem was set earlier from its own field.
        mePlayer.questManager.formTokenItem = notify.teamFakeItem;
        // The player count text comes from localized format 1000577 with teamPlayerNum inserted.
        mePlayer.questManager.number = string.Format(ManualLangCommon.GetString(1000577), notify.teamPlayerNum);
        // Each acceptable quest is added with the flag true, the same value used by the notify and
        // midnight handlers.
        foreach (QuestBaseItem baseItem in notify.canAcceptQuestList)
        {
            mePlayer.questManager.addCanAccepteQuest(baseItem, true);
        }
        // Ring chest and luck value are stored for the repeat-quest UI, which reads them from the
        // quest manager.
        mePlayer.questManager.RingChest = notify.ringChest;
        mePlayer.questManager.RingChestLuckValue = notify.ringValue;
        mePlayer.questManager.teamTokenItem = notify.teamFakeItem;
    }


    /// <summary>
    /// 请求接受任务 回复 
    /// </summary>
    /// <param name="notify"></param>
    void ProcessRoleAcceptQuest(C0432_AcceptRoleQuestRespMessage notify)
    {
        // On failure nothing in the quest manager changes. The server reason is logged and shown,
        // and the detail panel is closed.
        if (!notify.success)
        {
            Debug.Log(notify.failureInfo);
            AlertHelper.Text(notify.failureInfo);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
            return;
        }
        // The secret quest UI is closed before the accepted quest is shown.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTreasureBox.MODULE_ID, XBModuleDefine.DefineTreasureBox.OpenQuestSecretUI))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTreasureBox.MODULE_ID, XBModuleDefine.DefineTreasureBox.OpenQuestSecretUI);
        GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
        // The quest leaves the acceptable list, and any copy with the same questId is removed
        // before it is added. The accepted quest is therefore held only once.
        rolePlayer.questManager.RemoveCanAccepteQues(notify.roleQuest.questBaseItem.questId);
        rolePlayer.questManager.RemoveQuestById(notify.roleQuest.questId);
        rolePlayer.questManager.AddQuest(notify.roleQuest);
        // A search effect is added only for the main accepted quest; the extra quests in
        // otherQuest do not get one.
        rolePlayer.questManager.AddTaskSearchEff(notify.roleQuest);
        rolePlayer.questManager.JudgeUseGoodsQuest(notify.roleQuest, true);
        // Extra quests granted along with the accept are replaced in the same way as the main
        // quest.
        if (notify.otherQuest != null)
            for (int i = 0; i < notify.otherQuest.Count; i++)
            {
                rolePlayer.questManager.RemoveCanAccepteQues(notify.otherQuest[i].questBaseItem.questId);
                rolePlayer.questManager.RemoveQuestById(notify.otherQuest[i].questId);
                rolePlayer.questManager.AddQuest(notify.otherQuest[i]);
                rolePlayer.questManager.JudgeUseGoodsQuest(notify.otherQuest[i], true);
            }

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE);
		// The completion panel receives "type_effectId". For example, effectId 12 gives "<Common
		// value>_12".
		SteinModuleManager.GetInstance().OpenUI (XBModuleDefine.DefineQuest.MODULE_ID,XBModuleDefine.DefineQuest.QUEST_Complete,string.Format("{0}_{1}",(int)QuestType.Common,notify.roleQuest.questBaseItem.effectId));
		
		// The repeat-quest module is unloaded completely, not just hidden, whenever an accept
		// succeeds.
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSumQuest.MOUDLE_ID))
        {
            SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID);
        }

        // The setup here depends on the condition type. It runs before listeners are told of the
        // change.
        switch (notify.roleQuest.questBaseItem.questCondType)
        {
            case 4://送信件  no command
                break;
            case 2://到达某个点 副本采集
                // The gather effect is handled only when the first target point lies on the
                // current scene. The template id is added only if RemoveOrAddQuestGatherEff
                // returns true.
                if (notify.roleQuest.roleQuestConditionItemList != null
                    && notify.roleQuest.roleQuestConditionItemList.Count > 0
                    && notify.roleQuest.roleQuestConditionItemList[0].targetPointItems[0].mapId == SteinSceneManager.GetInstance().CurSceneId)
                {
                    bool result = XBCharacterManager.GetInstance().RemoveOrAddQuestGatherEff(notify.roleQuest.roleQuestConditionItemList[0].targetPointItems[0].npcId, false);
                    if (result)
                    {
                        XBCharacterManager.GetInstance().AddGatherTemplateId(notify.roleQuest.roleQuestConditionItemList[0].targetPointItems[0].npcId);
                    }
                }

                break;
            case 12://消耗道具
                // If the player already holds enough goods, the quest is marked COMPLETED locally.
                // Unlike the full resync, curCondNum is left as the server sent it.
                if (notify.roleQuest.roleQuestConditionItemList.Count > 0)
                {
                    int _num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(notify.roleQuest.roleQuestConditionItemList[0].goodsItem.goodsId);
                    if (_num >= notify.roleQuest.roleQuestConditionItemList[0].condNum)
                    {
                        notify.roleQuest.state = QuestState.COMPLETED;
                    }
                }
                break;
            case 31://巡逻任务
                // A patrol quest starts following the guard NPC named in the first condition.
                string guardNpcId = notify.roleQuest.roleQuestConditionItemList[0].guardNpcId;
                AutoFollowNpcManager.GetInst().StartFellow(guardNpcId);
                break;
            default:
                break;
        }

        // Listeners are notified only after the quest lists and any local state change are final.
        rolePlayer.questManager.roleQuestUpdateInvoke(rolePlayer.questManager);

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);


        // Only one presentation runs after an accept, in this priority: movie, then picture title,
        // then notice item. If none applies, the guide or automatic play runs.
        if (notify.roleQuest.questBaseItem.acceptItem.movieId != 0)
        {
            CinemaManager.instance.Execute(notify.roleQuest.questBaseItem.acceptItem.movieId);
        }
        else if (!string.IsNullOrEmpty(notify.roleQuest.questBaseItem.acceptItem.picTitle))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD,
                notify.roleQuest.questBaseItem.acceptItem);
        }
        else if (notify.roleQuest.questBaseItem.acceptItem.noticeItem != null)
        {
			// The guide is attempted here too, but its result does not change what this branch
			// does next.
			PlayerGuideManager.GetInstance().PlayAccpetQuestGuide(notify.roleQuest.questId);
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD, 
                notify.roleQuest.questBaseItem.acceptItem.noticeItem);
        }
        else
        {
            // If an accept guide starts, automatic handling is skipped completely.
            if (PlayerGuideManager.GetInstance().PlayAccpetQuestGuide(notify.roleQuest.questId))
            {
                //引导中 不自动操作
				
            }
            else
            {
                if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID))
                {
                    // While a story is open, the method returns and skips the guild and relation
                    // calls as well.
                    return;
                }
                // Branch quests are never auto-played, but they still reach the guild and relation
                // checks below.
                if (notify.roleQuest.questBaseItem.type != (int)QuestType.Branch)//支线任务不自动操作
                {
                    // On a Mail quest, a team member who is not the leader starts auto-follow
                    // instead of running the quest.
                    if (notify.roleQuest.questBaseItem.type == (int)QuestType.Mail && !TeamlistManager.GetInstance().isLeader())
                    {
                        AutoFollowManager.GetInst().AutoFollow();
                    }
                    else
                    {
                        // Use-item quests are not auto-played here.
                        if (notify.roleQuest.questBaseItem.questCondType != 12)
                        {
                            rolePlayer.questManager.ProcessQuest(notify.roleQuest);
                        }
                    }
                }
                if (notify.roleQuest.questBaseItem.type == (int)QuestType.GUILD)
                {
                    // The union task UI receives the whole accept response, not just the quest.
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_TASK, notify);
                }
				if(notify.roleQuest.questBaseItem.type == (int)QuestType.relation)
				{
					// For relation quests, the secret UI is opened for this quest id.
					SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTreasureBox.MODULE_ID, XBModuleDefine.DefineTreasureBox.OpenQuestSecretUIOnQuest, notify.roleQuest.questId);
				}
			}
        }
    }
    /// <summary>
    /// 请求某个任务进度更新 广播
    /// </summary>
    /// <param name="notify"></param>
    void ProcessRoleQuestUpdate(C0431_UpdateRoleQuestNotifyMessage notify)
    {
        // Applies one quest's new state and first-condition progress. It then reacts by condition
        // type: progress alert, auto-deliver, continuing the quest, closing a minigame, or a
        // delayed deliver. Last it refreshes the union boss panel and the quest UIs. Some branches
        // return early and skip those UI refreshes.
        GameRolePlayer mePlayer = RoleCharacter.GetInstance().RolePlayer;

        RoleQuestItem tempQuest = mePlayer.questManager.FindQuestById(notify.questId);
        // Updates for quests the client does not hold are ignored.
        if (tempQuest == null) return;

        tempQuest.state = notify.state;

        // Stores the whole seconds since startup as the time of the last update.
        tempQuest.timestamp = (int)Time.realtimeSinceStartup;

        // Only the first condition receives the new counts. Quests with no conditions keep just
        // the state change.
        if (tempQuest.roleQuestConditionItemList != null && tempQuest.roleQuestConditionItemList.Count > 0)
        {
            tempQuest.roleQuestConditionItemList[0].curCondNum = notify.curCondNum;
            tempQuest.roleQuestConditionItemList[0].condNum = notify.condNum;
		}

        // Finds the quest again in roleQuestList. The break at the end of the match stops after
        // the first entry with this questId.
        for (int i = 0; i < mePlayer.questManager.roleQuestList.Count; i++)
        {
            if (mePlayer.questManager.roleQuestList[i].questId.Equals(tempQuest.questId))
            {
                switch (tempQuest.questBaseItem.questCondType)
                {
                    case (int)QuestCondType.GATHER://做任务采集
                        // The progress alert reads "<description><current>/<required>", for
                        // example "desc3/5".
                        AlertHelper.Text(string.Format("{0}{1}/{2}", tempQuest.roleQuestConditionItemList[0].condDes, tempQuest.roleQuestConditionItemList[0].curCondNum, tempQuest.roleQuestConditionItemList[0].condNum));
                        if (tempQuest.state == QuestState.COMPLETED)//可提交
                        {
                            // A completed gather stops treating its first target NPC as a gather
                            // template.
                            XBCharacterManager.GetInstance().RemoveGatherTemplateId(tempQuest.roleQuestConditionItemList[0].targetPointItems[0].npcId);
                            //跑商任务不自动提交
                            if (tempQuest.questBaseItem.type == (int)QuestType.COMMERCIAL)
                            {
                                // Completed commercial quests open the repeat-quest main UI only
                                // if the run-shop function is open. Either way the method returns,
                                // which skips the union boss and module updates below.
                                if (FunctionDataManager.GetInstance().IsOpen(FunctionDataManager.TASK_RUNSHOP))
                                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_Main, tempQuest.questBaseItem.type);
                                return;
                            }
                            else
                            {
                                // For other quest types, the deliver request is sent only when the
                                // quest type's basic item has auto set.
                                if (mePlayer.questManager.GetBasicItemByType(tempQuest.questBaseItem.type).auto)
                                    mePlayer.questManager.SendDeliverQuest(tempQuest.questId, tempQuest.questBaseItem.type,false,0);
                            }
                        }
                        // The quest keeps being processed after a deliver request, unless a story
                        // is open.
                        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID))
                            mePlayer.questManager.ProcessQuest(tempQuest);

                        break;
                    case (int)QuestCondType.ACTIVITY_SHOW://看广告
                    case (int)QuestCondType.C_STORY://看剧情
                        if (tempQuest.state == QuestState.COMPLETED)//===可提交
                        {
                            // On completion the search effect is removed before the deliver check.
                            mePlayer.questManager.RemoveSearchEff(tempQuest.questId);
                            if (mePlayer.questManager.GetBasicItemByType(tempQuest.questBaseItem.type).auto)
                                mePlayer.questManager.SendDeliverQuest(tempQuest.questId, tempQuest.questBaseItem.type,false,0);
                        }
                        // Continuing the quest is skipped while a story module is open or a cinema
                        // is playing.
                        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID)
                            && !CinemaManager.instance.IsPlaying())
                            mePlayer.questManager.ProcessQuest(tempQuest);
                        // AddTaskSearchEff runs for every state, after the optional removal above.
                        mePlayer.questManager.AddTaskSearchEff(tempQuest);
                        break;
                    case (int)QuestCondType.HELP_NPC_KILL://击败
                    case (int)QuestCondType.SEARCH_GOODS:
                        AlertHelper.Text(string.Format("{0}{1}/{2}", tempQuest.roleQuestConditionItemList[0].condDes, tempQuest.roleQuestConditionItemList[0].curCondNum, tempQuest.roleQuestConditionItemList[0].condNum));
                        if (tempQuest.state == QuestState.COMPLETED)//可提交
                        {
                            // Auto-deliver is skipped for a Mail quest when the player is in a
                            // team but not its leader.
                            if (mePlayer.questManager.CanAutoAcceptOrDeliver(tempQuest.questBaseItem))//===任务可自动提交 并且类型不是邮差
                            {
                                if (!(tempQuest.questBaseItem.type == (int)QuestType.Mail && !TeamlistManager.GetInstance().isLeader()))
                                    mePlayer.questManager.SendDeliverQuest(tempQuest.questId, tempQuest.questBaseItem.type,false,0);
                            }
                            else
                            {
                                // Without auto-deliver, the quest continues only outside
                                // copy-logic scenes, with no story open, and when no finger-click
                                // fight is active.
                                if (tempQuest.state == QuestState.COMPLETED
                                    && SteinSceneManager.GetInstance().sceneType != SceneType.CopyLogic
                                    && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID)
                                    && !AutoFightManager.GetInst().IsFingerClickFight)
                                    mePlayer.questManager.ProcessQuest(tempQuest);
                            }
                        }

                        break;
                    case 20://飞刀达人 关闭
                        if (tempQuest.state == QuestState.COMPLETED)
                        {
                            // Completing condition type 20 sends the Close stage to the role head
                            // module.
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SET_FJDX, EnumFjdxStage.Close);
                        }
                        break;
                    case 5:
                        if (tempQuest.state == QuestState.COMPLETED)
                        {
                            // Condition type 5 refreshes the quest UI with "questId_1" on
                            // completion and returns early, skipping the refreshes at the end.
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.Opt_UpdateQuest, string.Format("{0}_{1}", tempQuest.questId, 1));
                            return;
                        }
                        break;
                    case 28:
                        if (tempQuest.state == QuestState.COMPLETED
                            && mePlayer.questManager.GetBasicItemByType(tempQuest.questBaseItem.type).auto)
                        {
                            // Condition type 28 delivers after a delay through
                            // DoTaskCameraDeliver, and only when auto is set for its quest type.
                            Executors.RunOnCoroutineNoReturn(DoTaskCameraDeliver(tempQuest));
                        }
                        break;
                    default:
						// An escort quest that completes or fails stops NPC following and turns
						// auto fight off.
						if (tempQuest.state == QuestState.COMPLETED || tempQuest.state == QuestState.Failed) {
						    if (tempQuest.questBaseItem.questCondType == (int)QuestCondType.C_QTE_ESCORT) {
                                AutoFollowNpcManager.GetInst().StopFollow();
                                AutoFightManager.GetInst().SetAutoFightState(false, false);
                            }
                        }

                        if (tempQuest.state == QuestState.COMPLETED &&
                            mePlayer.questManager.CanAutoAcceptOrDeliver(tempQuest.questBaseItem))
                        {
                            mePlayer.questManager.SendDeliverQuest(tempQuest.questId, tempQuest.questBaseItem.type,false,0);
                        }
                        else
                        {
                            // Without auto-deliver, the quest continues only outside copy-logic
                            // scenes, and only when the story, leading role and repeat-quest UI 11
                            // modules are all closed.
                            if (tempQuest.state == QuestState.COMPLETED
                                && SteinSceneManager.GetInstance().sceneType != SceneType.CopyLogic
                                && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID)
                                && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLeadingRole.MODULE_ID)
                                && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSumQuest.MOUDLE_ID, 11))
                                mePlayer.questManager.ProcessQuest(tempQuest);
                        }
                        break;
                }
                // Leaves the search loop once the matching quest has been handled.
                break;
            }
        }
        // While the union boss panel is open, the quest's state and first-condition count are
        // copied into that panel's message, and the panel is redrawn.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionResFight.MODULE_ID,XBModuleDefine.DefineUnionResFight.UI_FIGHT_BOSS))
        {
            UnionResFightBOSSUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_FIGHT_BOSS) as UnionResFightBOSSUI;
            for (int i = 0; i < ui.msg.questItems.Count; i++)
            {
                if (ui.msg.questItems[i].questId == tempQuest.questId)
                {
                    ui.msg.questItems[i].state = tempQuest.state;
                    ui.msg.questItems[i].curCondNum = tempQuest.roleQuestConditionItemList[0].curCondNum;
                }
            }
            ui.UpQuest(ui.msg);
        }
        // Both quest modules are told of the update by quest id, and the quest UI gets
        // "questId_1".
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_UpdateQuest, tempQuest.questId);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.Opt_UpdateQuest, string.Format("{0}_{1}", tempQuest.questId, 1));
    }



    /// <summary>
    /// Coroutine started by the condition type 28 branch. After 1.5 seconds of scaled game time it
    /// closes both scene loading UIs and sends the deliver request. The quest passed in is the one
    /// captured when the coroutine started.
    /// </summary>
    protected IEnumerator DoTaskCameraDeliver(RoleQuestItem pQuest)
    {
        yield return new WaitForSeconds(1.5f);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.UI_MAIN);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.FINER_TOUCH_UI);

        RoleCharacter.GetInstance().RolePlayer.questManager.SendDeliverQuest(pQuest.questId, pQuest.questBaseItem.type,false,0);
    }

    /// <summary>
    /// 任务npc心情
    /// </summary>
    /// <param name="notify"></param>
	private void ProcessNpcQuestFlag(C0434_UpdateNpcQuestFlagNotifyMessage notify)
    {
        // Applies server quest flags to NPCs currently in the scene. For each flag it sets the
        // flag on every NPC whose sprite template id matches, refreshes that sprite, and re-raises
        // a target change if the NPC is the player's target. Flags with no matching NPC go to
        // ChangeWaitingNpcQuestFlag.
        if (npcs == null)
            npcs = new List<XBActorCharacter>();
        NpcQuestFlagItem _notify = null;
        // npcs is passed in to receive the NPC actors of the scene.
        XBCharacterManager.GetInstance().FindCharacterListByType(XBActorType.Npc, npcs);
        for (int i = 0; i < notify.npcQuestFlagItemList.Count; i++)
        {
            _notify = notify.npcQuestFlagItemList[i];
            bool IsExist = false;
            // Several NPCs can share a template id, and every one of them gets the flag.
            for (int j = 0; j < npcs.Count; j++)
            {
                string templeteId = npcs[j].ActorModel.getSpriteTempleteId;
                if (templeteId.Equals(_notify.npcId))
                {
                    Debug.Log((npcs[j] as XBNpcCharacter).NpcModel.Name + "  " + _notify.questFlag);
                    (npcs[j] as XBNpcCharacter).NpcModel.questFlag = _notify.questFlag;
                    // The sprite refresh makes the new flag visible.
                    SteinCharacterManager.GetInstance().UpdateOneSprite(npcs[j]);
                    IsExist = true;
					// Re-raising the target change refreshes any view that shows the current
					// target.
					if (npcs[j] == RoleCharacter.GetInstance().Target) {
						RoleCharacter.GetInstance().InvokeActorTargetChange();
					}
                }
            }
            // Handed to ChangeWaitingNpcQuestFlag when no NPC with that id exists now.
            if (!IsExist)
                XBCharacterManager.GetInstance().ChangeWaitingNpcQuestFlag(_notify.npcId, _notify.questFlag);
        }
    }


    private void ProcessAddRoleAccept(C0435_QuestCanAcceptNotifyMessage notify)
    {
        for (int i = 0; i < notify.items.Count; i++)
        {
            // Each quest is added with the flag true. Nothing is removed.
            RoleCharacter.GetInstance().RolePlayer.questManager.addCanAccepteQuest(notify.items[i], true);
        }
    }

    private void ProcessUpdateMidNight(C0595_QuestMidnightNotifyMessage notify)
    {

        // Order matters: the listed quest types are removed before the new quests are added, so
        // the fresh quests are not removed again.
        for (int i = 0; i < notify.questTypeList.Count; i++)
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.RemoveQuestByType(notify.questTypeList[i]);
        }
        for (int i = 0; i < notify.roleQuestItemList.Count; i++)
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.AddQuest(notify.roleQuestItemList[i]);
        }
        
        for (int i = 0; i < notify.canAcceptQuestList.Count; i++)
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.addCanAccepteQuest(notify.canAcceptQuestList[i], true);
        }

        // The detail panel is closed because its quest may have been replaced.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
        // Listeners are notified with null here, not with the quest manager.
        RoleCharacter.GetInstance().RolePlayer.questManager.roleQuestUpdateInvoke(null);

    }
    #endregion
    //刷新入队次数
    void ProcessSumQuestCountTime(C0449_QuestCountNotifyMessage notify)
    {
        // Stores the new count for the quest type, then refreshes the count on the repeat-quest
        // main UI if it is open.
        RoleCharacter.GetInstance().RolePlayer.questManager.UpdateBasicItem(notify.questType, notify.newValue);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_Main))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_UpdateQuestCount, notify.questType);
        }
    }
    void ProcessOpenSumPanelQuest(C0450_QuestOpenPanelNotifyMessage resp)
    {
        // Opens the repeat-quest main UI on the quest type sent by the server.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_Main, resp.questType);
    }
    void ProcessSumQuestRoleAccept(C0451_QuestRepeatPanelRespMessage notify)
    {
        // A positive questId removes that quest. Otherwise every quest of the given type is
        // removed.
        if (notify.questId > 0)
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.RemoveQuestById(notify.questId);
        }
        else
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.RemoveQuestByType(notify.questType);
        }

        // The offered quest's id is removed from the held quests, and the quest is added as
        // acceptable with the flag false.
        RoleCharacter.GetInstance().RolePlayer.questManager.RemoveQuestById(notify.item.questId);
        RoleCharacter.GetInstance().RolePlayer.questManager.addCanAccepteQuest(notify.item, false);

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_Main))
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_QuestResp, notify);
        // The quest UI is refreshed only when the offered quest has the same id as the one given
        // up.
        if (notify.item != null)
        {
            if (notify.questId == notify.item.questId)
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.Opt_UpdateQuest, string.Format("{0}_{1}", notify.item.questId, 1));
            }
        }
    }
    void ProcessRingLuckValue(C0455_QuestRingLuckValueNotifyMessage resp)
    {
        // Stores the new luck value. openChest then picks the repeat-quest operation: chest
        // animation or just a luck value refresh.
        RoleCharacter.GetInstance().RolePlayer.questManager.RingChestLuckValue = resp.newValue;
        if (resp.openChest)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_OpenBoxAnim,null);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_RefreshLuckValue, null);
        }
    }
    void ProcessBusinessHelpOther(C0597_QuestBusinessHelpRespMessage resp)
    {
        // On failure, only the server text is shown.
        if (!resp.success)
        {
            AlertHelper.Text(resp.failureInfo);
            return;
        }
        // While the gold order quest UI is open, request 1638 is sent with the current quest group
        // id to refresh it.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_QUEST))
        {
            C1638_GoldOrderQuestPanelReqMessage msg = new C1638_GoldOrderQuestPanelReqMessage()
            {
                questGroupId = GoldOrderManager.GetInstance().GetQuestGroupID()
            };
            var _n = GameServerHelper.GetInstance().GetMessage(1638);
            _n.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(_n);
        }

        // Runs on every success, whether or not the gold order UI was open.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_BussinesHelpOtherBack, resp);

    }
    void ProcessBusinessRewardData(C0592_QuestBusinessRewardNotifyMessage notify)
    {
        // Passes the reward data to the repeat-quest module without any checks.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_LoopRewardDataUpdate, notify);

    }
    void ProcessBusinessRewardBack(C0594_QuestBusinessRewardRespMessage resp)
    {
        // On failure, the server text is shown and the module is not called.
        if (!resp.success)
        {
            AlertHelper.Text(resp.failureInfo);
            return;
        }
        // The module is called with no payload on success.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_LoopRewardBack);

    }
    void ProcessBusinessAskHelp(C0596_QuestBusinessRecourseRespMessage resp)
    {
        // On failure, the server text is shown. On success the response goes to the repeat-quest
        // module.
        if (!resp.success)
        {
            AlertHelper.Text(resp.failureInfo);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_BussinesAskHelpBack, resp);
    }
    void ProcessBusinessHelp(C0598_QuestBusinessHelpPanelRespMessage resp)
    {
        // force opens the repeat-quest main UI with the response. Otherwise the response goes to
        // the help panel operation.
        if (resp.force)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_Main, resp);
        }
        else
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_BussinesHelpPanel, resp);
    }
    void ProcessBusinessDataBack(C0599_QuestBusinessDataRespMessage resp)
    {
        // The loop shop opens only if the main UI is open and its current tab is the gold order
        // type. Otherwise the data is ignored.
        SumQuestUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_Main) as SumQuestUI;
        if (ui == null || ui.curTpyeClick != (int)QuestType.GOLD_ORDER) return;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_LoopShop, resp);
    }
    //放弃任务
    void ProcessQuestGiveUp(C0453_QuestGiveUpRespMessage resp)
    {
        // For relation quests, the treasure box module is told to cancel before the quest is
        // removed. Listeners are then notified.
        RoleQuestItem item = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(resp.questId);
        if (item.questBaseItem.type == (int)QuestType.relation)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTreasureBox.MODULE_ID, XBModuleDefine.DefineTreasureBox.CancelXuanshang, resp);
        }
        RoleCharacter.GetInstance().RolePlayer.questManager.RemoveQuestById(resp.questId);
        
        RoleCharacter.GetInstance().RolePlayer.questManager.roleQuestUpdateInvoke(RoleCharacter.GetInstance().RolePlayer.questManager);
    }


    #region  deliver quest

    /// <summary>
    /// 任务提交任务回复
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessQuestDeliver(C0433_DeliverRoleQuestRespMessage notify)
    {
        // On failure, the server text is shown, the detail panel is closed and nothing is changed.
        if (!notify.success)
        {
            AlertHelper.Text(notify.failureInfo);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
            return;
        }
        // While the union boss panel is open, the delivered quest is set to state 4 there and the
        // follow-up quest to state 3.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_FIGHT_BOSS))
        {
            UnionResFightBOSSUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_FIGHT_BOSS) as UnionResFightBOSSUI;
            for (int i = 0; i < ui.msg.questItems.Count; i++)
            {
                if (notify.quest != null)
                {
                    if (ui.msg.questItems[i].questId == notify.questId)
                    {
                        ui.msg.questItems[i].state = 4;
                    }
                    if (ui.msg.questItems[i].questId == notify.quest.questId)
                    {
                        ui.msg.questItems[i].state = 3;
                    }
                }
                else
                {
                    if (ui.msg.questItems[i].questId == notify.questId)
                    {
                        ui.msg.questItems[i].state = 4;
                    }
                }
            }
            ui.UpQuest(ui.msg);
        }
        GameRolePlayer mePlayer = RoleCharacter.GetInstance().RolePlayer;
        int curQuestId = notify.questId;
        // The delivered quest is looked up before removal, because its type and submit
        // presentation are still needed afterwards.
        RoleQuestItem curItem = mePlayer.questManager.FindQuestById(curQuestId);
        int type = 0 ;
        if (curItem != null)
        {
            // Reverses the use-item setup for the delivered quest, with the flag false.
            mePlayer.questManager.JudgeUseGoodsQuest(curItem, false);
            if (curItem.questBaseItem.type == (int)QuestType.GUILD)
            {
                // Delivering a guild quest sends request 1713 to refresh the guild quest panel.
                C1713_GuildQuestPanelReqMessage quest = new C1713_GuildQuestPanelReqMessage();
                var _n = GameServerHelper.GetInstance().GetMessage(1713);
                _n.SetData(quest);
                GameServerHelper.GetInstance().SendMessage(_n);
            } 
            // Commercial quests are not removed. They are marked Deliver, passed to the
            // repeat-quest module, and the method returns.
            if (curItem.questBaseItem.type == (int)QuestType.COMMERCIAL)
            {
                mePlayer.questManager.SetQuestState(notify.questId, QuestState.Deliver);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_DeliverLoopQuest, notify.questId);
                return;
            }
            
            type = curItem.questBaseItem.type;
        }
        // The delivered quest is removed by id.
        bool r = mePlayer.questManager.RemoveQuestById(curQuestId);
        if (notify.otherQuest != null)
            for (int i = 0; i < notify.otherQuest.Count; i++)
            {
                // Extra quests are replaced by their questBaseItem.questId and rechecked for
                // use-item progress.
                mePlayer.questManager.RemoveQuestById(notify.otherQuest[i].questBaseItem.questId);
                mePlayer.questManager.AddQuest(notify.otherQuest[i]);
                mePlayer.questManager.JudgeUseGoodsQuest(notify.otherQuest[i], true);
            }
        // The completion panel receives "1_0".
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID,
             XBModuleDefine.DefineQuest.QUEST_Complete, string.Format("{0}_{1}", 1, 0));

        // The follow-up quest is offered as acceptable. With no follow-up quest, the detail panel
        // is closed instead.
        if (notify.quest != null)
        {
            mePlayer.questManager.addCanAccepteQuest(notify.quest, true);
        }
        else
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
        }
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE);

        mePlayer.questManager.roleQuestUpdateInvoke(mePlayer.questManager);

        // The repeat-quest main UI is told the type of the follow-up quest if there is one,
        // otherwise the type of the delivered quest.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_Main))
        {
            if(notify.quest!=null)
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_DeliverQuest, notify.quest.type);
            else
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.Opt_DeliverQuest, curItem.questBaseItem.type);
        }

        // A deliver guide or an open story stops any further automation.
        if (PlayerGuideManager.GetInstance().PlayDeliverQuestGuide(curQuestId) || SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
        }
        else
        {
            // With no follow-up quest, the first extra quest is auto-played, or auto-follow starts
            // for a Mail quest when the player is not team leader. The method then returns.
            if (notify.quest == null)
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                if (notify.otherQuest.Count > 0)
                {
                    if (notify.otherQuest[0].questBaseItem.type == (int)QuestType.Mail && !TeamlistManager.GetInstance().isLeader())
                    {
                        AutoFollowManager.GetInst().AutoFollow();
                    }
                    else
                    {
                        mePlayer.questManager.ProcessQuest(notify.otherQuest[0].questId);
                    }
                }
                
                return;
            }

            // Automatic follow-up continues only for Common, Branch or type 7 quests.
            if (notify.quest.type != (int)QuestType.Common
                && notify.quest.type != (int)QuestType.Branch
                && notify.quest.type != 7)
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                return;
            }

            // In copy-logic scenes the detail panel is closed and nothing is automated.
            if (SteinSceneManager.GetInstance().sceneType == SceneType.CopyLogic)
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                return;
            }

            // The follow-up quest has no accept NPC. If call is set, curQuestId is set and the
            // quest manager goes to the role head special UI. If not, the accept request is sent
            // at once and the delivered quest's submit presentation plays.
            if (string.IsNullOrEmpty(notify.quest.acceptItem.npcId))
            {
                if (notify.quest.acceptItem.call)
                {
                    mePlayer.questManager.curQuestId = notify.quest.questId;
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD,
                        mePlayer.questManager);
                }
                else
                {
                    mePlayer.questManager.sendAcceptQuestMessage(notify.quest.questId);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                    if (curItem.questBaseItem.submitItem.movieId != 0)
                    {
                        CinemaManager.instance.Execute(curItem.questBaseItem.submitItem.movieId);
                    }
                    else if (!string.IsNullOrEmpty(curItem.questBaseItem.submitItem.picTitle))
                    {
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD,
                            curItem.questBaseItem.submitItem);
                        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                    }
                    else if (curItem.questBaseItem.submitItem.noticeItem != null)
                    {
                        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD,
                            curItem.questBaseItem.submitItem.noticeItem);
                    }
                }
            }
            else
            {
                // The follow-up quest has an accept NPC. If the quest or story module is open, the
                // detail panel is closed and the method stops.
                if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID)
                    || SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID))
                {
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                    return;
                }

                // Same priority as for accepts: movie, then picture title, then notice item.
                if (curItem.questBaseItem.submitItem.movieId != 0)
                {
                    CinemaManager.instance.Execute(curItem.questBaseItem.submitItem.movieId);
                }
                else if (!string.IsNullOrEmpty(curItem.questBaseItem.submitItem.picTitle))
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD,
                        curItem.questBaseItem.submitItem);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                }
                else if (curItem.questBaseItem.submitItem.noticeItem != null)
                {
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD,
                        curItem.questBaseItem.submitItem.noticeItem);
                }
                else
                {
                    // With no presentation to play, GetQuestNpc is tried with the player position
                    // and the accept NPC. If it returns false, the follow-up quest is processed
                    // directly.
                    bool judge = mePlayer.questManager.GetQuestNpc(mePlayer.Character.GetTransform.position, notify.quest.questId, notify.quest.acceptItem.npcId);
                    if (!judge)
                    {
                        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                        mePlayer.questManager.ProcessQuest(notify.quest.questId);
                    }
                }

            }


        }
    }


    #endregion


    #region  gather
    /// <summary>
    /// 采集请求回复
    /// </summary>
    /// <param name="respMsg"></param>
    void ProcessGather(C0436_GatherRespMessage respMsg)
    {
    }
    /// <summary>
    /// 动态更新任务
    /// </summary>
    /// <param name="msg"></param>
    void ProcessQuestContentUpdate(C0440_QuestAddedNotifyMessage msg)
    {
        // Adds the new content to the quest type's basic item, using the same update path as the
        // count notification.
        GameRolePlayer mePlayer = RoleCharacter.GetInstance().RolePlayer;
        mePlayer.questManager.UpdateBasicItem(msg.questType, msg.addedContent);
    }
    //执行采集的
    void ProcessPlayCollectAction(C0438_GatherActionRespMessage resp)
    {
        // The character is looked up by role type and id. If it is not found, the id is logged and
        // the method stops.
        ASteinCharacterBase npc = SteinCharacterManager.GetInstance().FindCharacter(resp.roleType, resp.roleId.ToString());
        if (npc == null)
        {
            Debug.Log("gather action " + resp.roleId);
            return;
        }
        // The PLAY state starts the gather animation, and any other value stops it.
        if (resp.type == (int)StareActionState.PLAY)
        {
            npc.AnimCollect(true);
        }
        else
        {
            npc.AnimCollect(false);
        }
    }
    #endregion



    void ProcessNPCFunction(C0447_NpcFunctionDataListRespMessage msgback)
    {
        // If the NPC function UI is already open, the reply is ignored.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk))
            return;
        // The NPC must still exist in the scene.
        ASteinCharacterBase t = SteinCharacterManager.GetInstance().FindCharacter((int)XBActorType.Npc, msgback.npcId.ToString());
        if (t == null)
        {
            return;
        }
        // The UI opens only when the player is within 2.0 of the NPC, with the NPC's Radius also
        // passed to CommonTools.IsArrive.
        if (CommonTools.IsArrive(t.GetTransform.position, RoleCharacter.GetInstance().GetTransform.position, 2.0f, (t.CharacterModel as XBActor).Radius))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk, msgback);
        }
    }


    #region 支线任务相关

    void ProcessTaskArchievePanel(C1780_GamePlayNotifyMessage msg)
    {
        // The achievement panel is shown through the role head module, using the message as sent.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TASK_ACHIEVE_SHOW, msg);
    }

    void ProcessTaskArchieveUpdate(C1781_GamePlayModifyNotifyMessage msg)
    {
        // The message is passed as sent to the role head module's update operation.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TASK_ACHIEVE_UPDATE, msg);
    }

    void ProcessTaskArchieveClose(C1782_GamePlayRemoveNotifyMessage msg)
    {
        // Closing needs no payload, so null is passed.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TASK_ACHIEVE_CLOSE, null);
    }

    void ProcessTaskArchieveReceive(C1783_GamePlayReceiveRespMessage msg)
    {
        // Only the server's info text is shown, and no state changes.
        AlertHelper.Text(msg.info);
    }

    #endregion 
}
