/*
 * Shows the current instance goal panel: a name, a description and one row per condition from a
 * C2050 message, plus a hint finger and a finish effect. Condition progress arrives through
 * UpdateGoalCondition, and organ completions from XBCharacterManager are reported to the server as
 * message 2052. A new goal from UpdateGoal is applied only through RefreshGoal, which waits until
 * the previous goal has finished. Clicking the panel starts navigation or auto fight toward the
 * goal, and OnStop removes the organ event subscription and turns off any auto fight this panel
 * started.
 */
using System;
using UnityEngine;
using ProtoCommon;
using ProtoInstance;
using ProtoEnum;

public class StartGameInstanceGoalUI : ASteinUIBase
{
    private UISprite mGoalClickBg;
    private UILabel mGoalNameLabel;
    private UILabel mGoalDetailLabel;
    private ContainerWidget mGoalContain;

    private GameObject mGoalRect;
    private UITexture mGoalFinger;
    /// <summary>
    /// Current goal data; UpdateGoal replaces it and UpdateGoalCondition edits it in place.
    /// </summary>
    private C2050_InstanceHelpSyncNotifyMessage mMsg2050;
    /// <summary>
    /// True only when this panel turned auto fight on, so it can turn it off again without touching
    /// auto fight the player started.
    /// </summary>
    private bool mIsAutoFight;
    private ParticleEffectProxy mFinishEffect;
    /// <summary>
    /// Set when UpdateGoal has stored a new goal that is not yet shown.
    /// </summary>
    private bool mIsUpdateGoal;
    /// <summary>
    /// Set by RefreshGoal; lets the next UpdateGoal apply at once instead of waiting.
    /// </summary>
    private bool mIsCanUpdateGoal;
    /// <summary>
    /// True once every condition has reached its max; blocks clicks until the next goal is shown.
    /// </summary>
    private bool mIsFinish;
    /// <summary>
    /// Time of the last accepted click, used for the 0.3 s debounce.
    /// </summary>
    private float mPreClickTime;

    #region implemented abstract members of ASteinUIBase

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "GoalClick":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickGoalOperate;
                    mGoalClickBg = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
            case "GoalName":
                {
                    mGoalNameLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "GoalDetail":
                {
                    mGoalDetailLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "GoalContain":
                {
                    mGoalContain = widget as ContainerWidget;
                }
                break;
            case "GoalRect":
                {
                    mGoalRect = widget.widgetGo;
                }
                break;
            case "GoalFinger":
                {
                    mGoalFinger = widget.widgetGo.GetComponent<UITexture>();

                    CommonTools.SetTextureEffect(mGoalFinger, "ui_quest_tips");
                }
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        // The prefab is loaded through the module and given a QuestGoalCondTemplate, so each
        // condition row the container builds uses that template.
        QuestGoalCondTemplate prefab = SteinGeneralUtils.EnsureComponent<QuestGoalCondTemplate>(base.Module.LoadGameObject("QuestGoalTemplate"));
        mGoalContain.SetPrefab(prefab);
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
        get
        {
            return "Main";
        }
    }

    public override void OnStart(object param = null)
    {
        mMsg2050 = param as C2050_InstanceHelpSyncNotifyMessage;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        mGoalNameLabel.text = mMsg2050.helpData.name;
        mGoalDetailLabel.text = mMsg2050.helpData.desc;
        // Rows follow condList order, and UpdateGoalCondition relies on this when it looks up a
        // row by the same index.
        mGoalContain.SetContents(mMsg2050.helpData.condList.ToArray());
        mGoalContain.container.Reposition();

        // The background grows by 30 per extra condition, starting from 130 for one: 3 conditions
        // give 130 + 2 * 30 = 190.
        mGoalClickBg.height = 130 + (mMsg2050.helpData.condList.Count - 1) * 30;

        mGoalFinger.gameObject.SetActive(false);

        // Removed again in OnStop; without that, the character manager would keep calling this
        // panel after it closes.
        XBCharacterManager.GetInstance().OnOrganItemCompleteInvoke += this.CompleteGoalCondition;

        // Hides the simple quest panel while this goal panel is shown.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE);
        }
    }

    public override void OnStop(object param)
    {
        XBCharacterManager.GetInstance().OnOrganItemCompleteInvoke -= this.CompleteGoalCondition;

        // Undoes auto fight only if this panel started it.
        if (mIsAutoFight)
        {
            AutoFightManager.GetInst().SetAutoFightState(false);
        }

        if (mFinishEffect != null)
        {
            mFinishEffect.Terminate();
            mFinishEffect = null;
        }
    }

    #endregion

    /// <summary>
    /// 接受到更新目标消息
    /// </summary>
    /// <param name="param"></param>
    public void UpdateGoal(object param)
    {
        // A null param is ignored and leaves the pending flag unchanged.
        if (param == null)
        {
            return;
        }
        mMsg2050 = param as C2050_InstanceHelpSyncNotifyMessage;
        mIsUpdateGoal = true;
        // Until RefreshGoal has run since the last applied goal, the new goal is only stored, and
        // RefreshGoal shows it when it next runs.
        if (!mIsCanUpdateGoal)
        {
            return;
        }
        RefreshGoal();
    }

    /// <summary>
    /// 刷新目标
    /// </summary>
    public void RefreshGoal()
    {
        // Marks the panel ready first, so when nothing is pending the next UpdateGoal applies
        // immediately. Example: conditions finish, RefreshGoal runs 0.5 s later with no new goal
        // and only sets this flag; a C2050 that arrives afterwards then goes straight through.
        mIsCanUpdateGoal = true;
        if (!mIsUpdateGoal)
        {
            return;
        }
        mGoalNameLabel.text = mMsg2050.helpData.name;
        mGoalDetailLabel.text = mMsg2050.helpData.desc;
        mGoalContain.SetContents(mMsg2050.helpData.condList.ToArray());
        mGoalContain.container.Reposition();

        mGoalClickBg.height = 130 + (mMsg2050.helpData.condList.Count - 1) * 30;

        // Unlike the first open, a refreshed goal shows the hint finger.
        mGoalFinger.gameObject.SetActive(true);

        if (mIsAutoFight)
        {
            AutoFightManager.GetInst().SetAutoFightState(false);
        }
        // Clearing both flags means the following goal waits for the next RefreshGoal, which
        // UpdateGoalCondition schedules after all conditions finish.
        mIsUpdateGoal = false;
        mIsCanUpdateGoal = false;
        mIsFinish = false;
        // Hides the finish highlight that UpdateGoalCondition shows.
        mGoalRect.SetActive(false);
    }

    /// <summary>
    /// 接受到目标条件更新消息
    /// </summary>
    public void UpdateGoalCondition(object param)
    {
        if (param == null || mMsg2050 == null || mMsg2050.helpData == null)
        {
            return;
        }
        // The helpId must match the shown goal, so progress for any other goal is dropped.
        C2051_InstanceHelpUpdateNotifyMessage msg2051 = param as C2051_InstanceHelpUpdateNotifyMessage;
        if (mMsg2050.helpData.helpId != msg2051.helpId)
        {
            return;
        }
        // Updates only the first condition with a matching condId and refreshes the container row
        // at the same index with the new count.
        for (int i = 0; i < mMsg2050.helpData.condList.Count; i++)
        {
            InstanceHelpCondItem infoItem = mMsg2050.helpData.condList[i];
            if (infoItem.confItem.condId != msg2051.condId)
            {
                continue;
            }
            //刷新数据
            infoItem.current = msg2051.current;
            //刷新UI
            QuestGoalCondTemplate template = mGoalContain.container.GetItem(i) as QuestGoalCondTemplate;
            template.Refresh(msg2051.current);
            break;
        }

        // The goal counts as finished only when every condition has current at least equal to its
        // max; an empty list counts as finished.
        bool isFinish = true;
        for (int i = 0; i < mMsg2050.helpData.condList.Count; i++)
        {
            InstanceHelpCondItem infoItem = mMsg2050.helpData.condList[i];
            if (infoItem.current < infoItem.confItem.max)
            {//还未完成
                isFinish = false;
                break;
            }
        }

        mIsFinish = isFinish;
        if (!isFinish)
        {
            return;
        }

        //播放特效
        float scaleY = mGoalClickBg.height * 1f / 180;
        // The highlight rect is scaled by background height over 180: 190 / 180 gives about 1.06,
        // and 160 / 180 about 0.89.
        mGoalRect.transform.localScale = new Vector3(1, scaleY, 1);
        if (mFinishEffect == null)
        {
            // The effect proxy is created once and reused for later finishes; OnStop terminates
            // it.
            mFinishEffect = new ParticleEffectProxy(mGoalRect.gameObject);
        }
        mFinishEffect.SetAttachToPanel(true);
        mFinishEffect.SetScale(1);
        mFinishEffect.Play(26005.ToString());


        // Switching the rect off and then on makes Unity run its disable and enable callbacks
        // again, so it restarts even if it was already active.
        mGoalRect.SetActive(false);
        mGoalRect.SetActive(true);

        // Invoke finds RefreshGoal by its name string, so renaming that method stops the deferred
        // refresh. The finish effect plays for 0.5 s before any pending goal replaces the rows.
        Invoke("RefreshGoal", 0.5f);
    }

    /// <summary>
    /// 点击目标操作
    /// </summary>
    public void OnClickGoalOperate(GameObject go)
    {
        // No navigation happens while the role's QuestJump flag is set.
        if (RoleCharacter.GetInstance().QuestJump)
        {
            return;
        }

        // Clicks within 0.3 s of the last accepted click are ignored, and rejected clicks do not
        // move the timestamp.
        if (UnityEngine.Time.realtimeSinceStartup - mPreClickTime < 0.3f)
        {
            return;
        }
        mPreClickTime = UnityEngine.Time.realtimeSinceStartup;

        if (mMsg2050 == null || mMsg2050.helpData == null)
        {
            return;
        }

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN))
        {
            return;
        }

        // Clicks on a finished goal do nothing until RefreshGoal shows the next one.
        if (mIsFinish)
        {
            return;
        }

        mGoalFinger.gameObject.SetActive(false);

        switch (mMsg2050.helpData.condType)
        {
            case (int)InstanceHelpCondType.ICT_KILL_BOSS:
                {
                    PointItem positionItem = mMsg2050.helpData.point;

                    if (string.IsNullOrEmpty(positionItem.npcId))
                    {//杀怪

                        // The server point's z becomes the Vector3's y, and its y becomes z.
                        UnityEngine.Vector3 autoFightPos = new UnityEngine.Vector3(positionItem.x, positionItem.z, positionItem.y);
                        RoleCharacter.GetInstance().AutoGotoPos(new NavSession(autoFightPos, NavSession.NavFlag.AutoFight), 0);
                    }
                    else
                    {//找NPC
                        // With an npcId, auto fight starts on the spot if the character manager
                        // finds a monster with that sprite ID; otherwise the role travels to the
                        // point with the auto-fight flag.
                        XBActorCharacter actorCharacter = XBCharacterManager.GetInstance().FindNpcBySpriteId(positionItem.npcId, XBActorType.Monster);
                        if (actorCharacter == null)
                        {
                            UnityEngine.Vector3 autoFightPos = new UnityEngine.Vector3(positionItem.x, positionItem.z, positionItem.y);
                            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(autoFightPos, NavSession.NavFlag.AutoFight), 0);
                        }
                        else
                        {
                            // Reset first so an earlier true does not survive when auto fight was
                            // already on and is left to the player.
                            mIsAutoFight = false;
                            if (!AutoFightManager.GetInst().IsAutoFight)
                            {
                                AutoFightManager.GetInst().SetAutoFightState(true);
                                mIsAutoFight = true;
                            }
                        }
                    }

                }
                break;
            case (int)InstanceHelpCondType.ICT_CONTINUE_KILL:
                {
                    UnityEngine.Vector3 autoFightPos = new UnityEngine.Vector3(mMsg2050.helpData.point.x, mMsg2050.helpData.point.z, mMsg2050.helpData.point.y);
                    // Plain travel to the point, without the auto-fight flag used for boss goals.
                    RoleCharacter.GetInstance().AutoGotoPos(new NavSession(autoFightPos, NavSession.NavFlag.GotoPos), 0f);
                }
                break;
            case (int)InstanceHelpCondType.ICTORGANDONE:
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 81, null);
                }
                break;
        }
    }

    /// <summary>
    /// Called by XBCharacterManager when an organ item completes. Sends C2052 for the first
    /// condition whose organ data has the same chain and item IDs, and sends nothing if none
    /// matches.
    /// </summary>
    public void CompleteGoalCondition(int chainID, int itemID)
    {
        if (mMsg2050 == null || mMsg2050.helpData == null || mMsg2050.helpData.condList == null || mMsg2050.helpData.condList.Count <= 0)
        {
            return;
        }
        for (int i = 0; i < mMsg2050.helpData.condList.Count; ++i)
        {
            InstanceHelpCondItem conditem = mMsg2050.helpData.condList[i];
            InstanceHelpCondOrganItem organ = conditem.confItem.organData;
            if (organ == null)
            {
                continue;
            }
            if (organ.chainId == chainID && organ.itemId == itemID)
            {
                //发送
                C2052_InstanceHelpCondCompleteReqMessage msgSend = new C2052_InstanceHelpCondCompleteReqMessage();
                msgSend.helpId = mMsg2050.helpData.helpId;
                msgSend.condId = conditem.confItem.condId;
                Albenor.Commons.Network.Notification noti = GameServerHelper.GetInstance().GetMessage(2052);
                noti.SetData<C2052_InstanceHelpCondCompleteReqMessage>(msgSend);
                GameServerHelper.GetInstance().SendMessage(noti);
                break;
            }
        }
    }
}
