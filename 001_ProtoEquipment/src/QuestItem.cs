/*
 * Renders one quest row in the quest list: a coloured name line with short name, remaining-count
 * and overtime suffix, a description trimmed to about sixteen visible characters, a state icon, a
 * selection toggle, a follow marker and a tips effect. OnPostWidgetAssemble caches the child
 * widgets by GameObject name, and SetContentImpl or UpdateContent then fill them from a
 * RoleQuestItem. Accepted time-limited quests start a once-per-second Invoke countdown, and every
 * refresh cancels it first. A click is debounced, then either delivers a finished quest directly
 * or hands the quest to the quest manager and sends operatQuestClick to the quest module.
 */
using System;
using UnityEngine;

/// <summary>
/// 显示单个任务的UI控件
/// </summary>
public class QuestItem : ASUIItemBase
{
    private UILabel questName;
    private UILabel questDes;
    private UISprite questState;
    private UISprite bgSpt;
    private GameObject questFollow;
    //任务进行特效
    private UITexture runningEffObj;
    //任务提醒特效
    private UITexture tipsEffTexture;

    public ProtoQuest.RoleQuestItem mQuestItem;
    private ParticleEffectProxy mEffect;

    /// <summary>
    /// Called once per assembled child widget. The field is picked by the GameObject's name, so a
    /// prefab child whose name matches no case leaves its field null, and the content setters below
    /// will then fail when they use it.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "quest_des":
                questDes = (widget as SUILableWidget).lable;
                break;
            case "quest_name":
                questName = (widget as SUILableWidget).lable;
                break;
            case "quest_state":
                questState = (widget as SUISpriteWidget).sprite;
                break;
            case "click_btn":
                // The button's UISprite object also carries the UIToggle that the content setters
                // and the click handler use to mark this row as selected.
                bgSpt = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "DeliverEff":
                runningEffObj = widget.widgetGo.GetComponent<UITexture>();
                CommonTools.SetTextureEffect(runningEffObj, "ui_quest_deliverEff", false);
                break;
            case "tipsEff":
                tipsEffTexture = widget.widgetGo.GetComponent<UITexture>();
                CommonTools.SetTextureEffect(tipsEffTexture, "ui_quest_tips", true);
                break;
            case "Follow":
                questFollow = widget.widgetGo;
                break;
        }
    }

    void OnDestroy()
    {
        this.StopAllCoroutines();
        this.CancelInvoke();
    }
    
    
    
    public override void SetContentImpl(object content)
    {
        // Cancels any countdown still scheduled for the quest this item showed before, so a reused
        // item does not keep rewriting its description with the old quest's time.
        this.StopAllCoroutines();
        this.CancelInvoke();
        
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        mQuestItem = content as ProtoQuest.RoleQuestItem;

        // The row starts selected only when its quest id equals the quest the manager is currently
        // executing.
        if (RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest != null
            && mQuestItem.questId == RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest.questId)
        {
            bgSpt.GetComponent<UIToggle>().Set(true);
        }
        else
        {
            bgSpt.GetComponent<UIToggle>().Set(false);
        }

        //关注效果显示控制
        questFollow.SetActive(false);

        // The name is built in steps. For example, with colour prefix "[ffdf5d]", simpleName "X",
        // questName "Q", maxTime 5 and curTime 2, the result is "[ffdf5d][X] Q(3/5)".
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        //设置任务名称
        ProtoQuest.QuestBasicItem basicInfo = player.questManager.GetBasicItemByType(mQuestItem.questBaseItem.type);

        //添加任务内容颜色

        questName.text = GetQuestColor(mQuestItem.questBaseItem.type);

        if (!string.IsNullOrEmpty(basicInfo.simpleName))
        {
            questName.text += string.Format("[{0}] ", basicInfo.simpleName);
        }


        questName.text += mQuestItem.questBaseItem.questName;

        if (basicInfo.maxTime > 0)
        {
            // Shows the remaining count as maxTime - curTime over maxTime.
            questName.text += string.Format("({0}/{1})", basicInfo.maxTime - basicInfo.curTime, basicInfo.maxTime);
        }

        if (mQuestItem.state == ProtoQuest.QuestState.DELIVER_OVERTIME)
        {
            //显示任务超时
            questName.text = questName.text + ManualLangCommon.GetString(1077, false);
        }


        //根据状态来设置描述

        switch (mQuestItem.state)
        {
            case ProtoQuest.QuestState.DELIVER_OVERTIME:
                SetQuestDesTxt(mQuestItem.questBaseItem.targetDesc);
                
                break;
            case ProtoQuest.QuestState.COMPLETED:
                SetQuestDesTxt("[00ff00]" + mQuestItem.questBaseItem.completeDesc);
                break;
            default:
                // Every state other than overtime and completed uses the manager's progress text.
                // Accepted patrol quests also show the follow marker, and accepted quests with a
                // positive time limit start the countdown one second later.
                SetQuestDesTxt(player.questManager.getQuestStr(mQuestItem));

                if (mQuestItem.state == ProtoQuest.QuestState.ACCEPT &&
                mQuestItem.questBaseItem.type == (int)ProtoQuest.QuestType.T_PATROL)
                {
                    questFollow.SetActive(true);
                }

                if (player.questManager.GetQuestTimeLimit(mQuestItem) > 0 &&
                 mQuestItem.state == ProtoQuest.QuestState.ACCEPT)
                {
                    Invoke("StarTimeLimit", 1f);
                }
                break;
        }


        //关闭工作、提示特效
        SetRunningEffectsState(false);
        // Both effects are reset first, so the tips effect appears only when the guide condition
        // below holds for this quest.
        SetTipsEffectState(false);

        // Guide quests show the tips effect only while the role is at level 30 or below and the
        // quest's condition type is not the story type.
        if(mQuestItem.questBaseItem.type == (int)ProtoQuest.QuestType.NEW_PLAYER_GUIDE &&
            RoleCharacter.GetInstance().Level <= 30 && mQuestItem.questBaseItem.questCondType != (int)ProtoQuest.QuestCondType.C_STORY)
        {
            //设置提示特效
            SetTipsEffectState(true);
        }


        //任务状态
        switch (mQuestItem.state)
        {
            case ProtoQuest.QuestState.NOT_BEGIN:
                questState.spriteName = "zjm_tanhao";
                break;
            case ProtoQuest.QuestState.DELIVER_OVERTIME:
                questState.spriteName = "zjm_tanhao_h";
                break;
            case ProtoQuest.QuestState.ACCEPT:
                questState.spriteName = "zjm_wenhao";
                break;
            case ProtoQuest.QuestState.COMPLETED:
                questState.spriteName = "zjm_wenhao_h";
                break;
        }

        // The state sprites may differ in size, so the sprite is resized to its native pixel size
        // after the name changes.
        questState.MakePixelPerfect();
    }

    /// <summary>
    /// Rewrites the description as the progress text followed by the remaining time in hours,
    /// minutes and seconds. It reschedules itself one second later while time stays positive, so
    /// the countdown ends after the tick that shows zero.
    /// </summary>
    private void StarTimeLimit()
    {
        int time = RoleCharacter.GetInstance().RolePlayer.questManager.GetQuestTimeLimit(mQuestItem);

        SetQuestDesTxt(string.Format("{0}[{1}]",
            RoleCharacter.GetInstance().RolePlayer.questManager.getQuestStr(mQuestItem), CommonTools.ConvertToHMS(time)));

        if (time > 0)
        {


            Invoke("StarTimeLimit", 1f);
        }
    }

    /// <summary>
    /// Refreshes this item for a given quest outside the list's normal SetContentImpl path. It
    /// always marks the row as selected and also stores the quest as the item's data. Name
    /// formatting differs from SetContentImpl: when maxTime is positive, the short name is left out
    /// and a space comes before the count, e.g. "[ffdf5d]Q (3/5)".
    /// </summary>
    public void UpdateContent(ProtoQuest.RoleQuestItem rolequest)
    {
        this.StopAllCoroutines();
        this.CancelInvoke();

        bgSpt.GetComponent<UIToggle>().Set(true);
        _itemData = rolequest;
        mQuestItem = rolequest;
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        //设置任务名称
        ProtoQuest.QuestBasicItem basicInfo = player.questManager.GetBasicItemByType(mQuestItem.questBaseItem.type);

        //添加任务内容颜色
        
        if (basicInfo.maxTime > 0)
        {
            questName.text = string.Format("{0}{1} ({2}/{3})",
                GetQuestColor(mQuestItem.questBaseItem.type), mQuestItem.questBaseItem.questName,
                basicInfo.maxTime - basicInfo.curTime, basicInfo.maxTime);
        }
        else if (string.IsNullOrEmpty(basicInfo.simpleName))
        {
            questName.text = string.Format("{0}{1} {2}",
                GetQuestColor(mQuestItem.questBaseItem.type), basicInfo.simpleName, mQuestItem.questBaseItem.questName);
        }
        else
        {
            questName.text = string.Format("{0}[{1}] {2}",
                GetQuestColor(mQuestItem.questBaseItem.type), basicInfo.simpleName, mQuestItem.questBaseItem.questName);
        }

        if (mQuestItem.state == ProtoQuest.QuestState.DELIVER_OVERTIME)
        {
            //显示任务超时
            questName.text = questName.text + ManualLangCommon.GetString(1077, false);
        }
        //关注效果显示控制
        questFollow.SetActive(false);
        //根据状态来设置描述

        switch (mQuestItem.state)
        {
            case ProtoQuest.QuestState.DELIVER_OVERTIME:
                SetQuestDesTxt(mQuestItem.questBaseItem.targetDesc);
                break;
            case ProtoQuest.QuestState.COMPLETED:
                SetQuestDesTxt("[00ff00]" + mQuestItem.questBaseItem.completeDesc);
                break;
            default:
                SetQuestDesTxt(player.questManager.getQuestStr(mQuestItem));

                if (mQuestItem.state == ProtoQuest.QuestState.ACCEPT &&
                mQuestItem.questBaseItem.type == (int)ProtoQuest.QuestType.T_PATROL)
                {
                    questFollow.SetActive(true);
                }


                if (player.questManager.GetQuestTimeLimit(mQuestItem) > 0 && mQuestItem.state == ProtoQuest.QuestState.ACCEPT)

                {
                    Invoke("StarTimeLimit", 1f);
                }
                break;
        }

        // Uses the same state-to-sprite mapping as SetContentImpl. A state not listed keeps the
        // sprite it had before.
        switch (mQuestItem.state)
        {
            case ProtoQuest.QuestState.DELIVER_OVERTIME:
                questState.spriteName = "zjm_tanhao_h";
                break;
            case ProtoQuest.QuestState.NOT_BEGIN:
                questState.spriteName = "zjm_tanhao";
                break;
            case ProtoQuest.QuestState.ACCEPT:
                questState.spriteName = "zjm_wenhao";
                break;
            case ProtoQuest.QuestState.COMPLETED:
                questState.spriteName = "zjm_wenhao_h";
                break;
        }

        questState.MakePixelPerfect();
    }

    public void SetSelectObjState(bool showOrHide = false)
    {
    }

    /// <summary>
    /// Quest types 0 and 1 get an NGUI colour tag in front of the name. Every other type gets no
    /// prefix, so the label's default colour applies.
    /// </summary>
    string GetQuestColor(int questType)
    {
        switch (questType)
        {
            case 0:
                return "[ffdf5d]";
            case 1:
                return "[5ddfff]";
            default:
                return string.Empty;
        }
    }


    public void SetTipsEffectState(bool show)
    {
        tipsEffTexture.gameObject.SetActive(show);
    }

    public void SetRunningEffectsState(bool show)
    {
    }

    private float tempTime;

    /// <summary>
    /// Taps within one second of the last accepted tap are ignored. Time.realtimeSinceStartup is
    /// not affected by timeScale. tempTime starts at 0, so the first tap passes once a second of
    /// runtime has gone by.
    /// </summary>
    public void clickQuestBtn()
    {
        if(Time.realtimeSinceStartup - tempTime < 1f)
        {
            return;
        }

        // The selection and effect changes happen before the jump checks below, so the row still
        // looks selected when the click is dropped because a jump or quest-map move is already
        // under way.
        bgSpt.GetComponent<UIToggle>().Set(true);

        tempTime = Time.realtimeSinceStartup;
        SetTipsEffectState(false);
        SetRunningEffectsState(true);
        //如果玩家正在跳转任务就停下来优先跳转任务的
        if (XBRolePlayerSkillManager.GetInstance().IsJump ||
            RoleCharacter.GetInstance().HaveState((int)ProtoTable.EffectTable.eType.EXCUTE_QUEST_MAP) ||
            RoleCharacter.GetInstance().QuestJump)
        {
            return;
        }


        // A completed quest with no submit NPC and no dialog is handed in from here. Guide and
        // QTE-instance types send a delivery request, and other types open the summary UI with the
        // parameter "questId_type", e.g. "1001_2".
        if (mQuestItem.state == ProtoQuest.QuestState.COMPLETED && 
            string.IsNullOrEmpty(mQuestItem.questBaseItem.submitItem.npcId) &&
            mQuestItem.questBaseItem.submitItem.dialogItem.Count <= 0)
        {
            if (mQuestItem.questBaseItem.type == (int)ProtoQuest.QuestType.NEW_PLAYER_GUIDE)
            {
                RoleCharacter.GetInstance().RolePlayer.questManager.SendDeliverQuest(mQuestItem.questId, mQuestItem.questBaseItem.type, false, 0);
            }
            else if (mQuestItem.questBaseItem.type == (int)ProtoQuest.QuestType.T_QTE_INSTANCE)
            {
                RoleCharacter.GetInstance().RolePlayer.questManager.SendDeliverQuestRequest(mQuestItem.questId, false, 0);
            }
            else
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSumQuest.MOUDLE_ID,
                    0, string.Format("{0}_{1}", mQuestItem.questBaseItem.questId, mQuestItem.questBaseItem.type));
            }
        }
        else
        {
            // Any automatic following is stopped before the quest is processed, so the new quest
            // route is not mixed with an old follow target.
            AutoFollowManager.GetInst().StopAutoFollowState();
            AutoFollowNpcManager.GetInst().StopFollow();
            if (!PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.DianJiRenWu, 1))
            {
                RoleCharacter.GetInstance().RolePlayer.questManager.ProcessQuest(mQuestItem.questId);
            }

            // Reads the first condition entry, so an accepted quest reaching this point must have
            // at least one condition. For the four QTE condition types, a click while the role is
            // moving stops here without notifying the quest module.
            if (RoleCharacter.GetInstance().IsMoving && mQuestItem.state == ProtoQuest.QuestState.ACCEPT)
            {
                if (mQuestItem.roleQuestConditionItemList[0].condType == (int)ProtoQuest.QuestCondType.C_QTE_BRUSH ||
                    mQuestItem.roleQuestConditionItemList[0].condType == (int)ProtoQuest.QuestCondType.C_QTE_INSTANCE_NOT_MONSTER ||
                    mQuestItem.roleQuestConditionItemList[0].condType == (int)ProtoQuest.QuestCondType.C_QTE_ESCORT ||
                    mQuestItem.roleQuestConditionItemList[0].condType == (int)ProtoQuest.QuestCondType.C_QTE_BOSS)
                {
                    SetRunningEffectsState(false);
                    return;
                }
            }

            // The quest module routes this to QuestUI.ResetQuestClick with the quest id, as long
            // as the simple quest UI is open.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID,
                XBModuleDefine.DefineQuest.operatQuestClick, mQuestItem.questId);
        }
    }

    /// <summary>
    /// Trims a description to about sixteen visible characters. Text from '[' through ']' (NGUI
    /// markup) is copied but not counted: the ']' adds and removes one, so it counts as zero. When
    /// the 16th visible character has been appended, "..." is added and the rest is dropped, even
    /// if nothing else follows. For example, "[00ff00]" plus 20 letters gives the tag, 16 letters
    /// and "...". pStrDetail must not be null.
    /// </summary>
    private void SetQuestDesTxt(string pStrDetail)
    {
        int nAdd = 0;
        bool bcontinue = true;
        string content = String.Empty;

        for(int ich = 0; ich < pStrDetail.Length; ich++)
        {
            if(pStrDetail[ich].Equals('['))
            {
                bcontinue = false;
            }

            if(pStrDetail[ich].Equals(']'))
            {
                bcontinue = true;
                nAdd--;
            }

            if(bcontinue)
            {
                nAdd++;
            }

            content += pStrDetail[ich];

            if(bcontinue && nAdd > 15)
            {
                content += "...";
                break;
            }
        }

        questDes.text = content;
    }
}
