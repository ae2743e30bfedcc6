/*
 * Runs a timed progress bar while the player character performs a channelled action, such as
 * opening a chest, gathering, teleporting or waiting on a loading step. The NavSession passed to
 * OnStart sets the mode. OnStart sets the duration, the label, the animations and the effects, and
 * for some modes it sends a start request. FrameUpdate runs from OnOpenComplete until
 * OnCloseComplete and advances the bar each tick. When time runs out, CountDownTimeEnd sends the
 * completion message for that mode. LifeSkillGather works differently: a thumb sweeps back and
 * forth, and where the player (or auto gather) stops it becomes the result. Moving, or for some
 * modes losing HP, closes the bar, and OnCloseComplete undoes what OnStart set up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;
using ProtoAttri;
using ProtoChest;
using ProtoItem;
using ProtoLife;
using ProtoBase;
using ProtoQuest;
using ProtoSportsBattle;


/// <summary>
/// 任务跑步进度条
///  任务参数传递 param 
/// </summary>
public class QuestProgressUI : ASteinUIBase, IHFUpdateListener
{

    /// <summary>
    /// Roots of the two older bar layouts. OnStart hides both, and only LifeSkillGather shows the
    /// thumb layout again.
    /// </summary>
    private GameObject simpleProObj;
    private GameObject thumbProObj;
    private UISlider progressBar;
    private SUILableWidget countLabel;
    private SUILableWidget typeLabel;

    /// <summary>
    /// In LifeSkillGather mode this is the thumb position on a 0 to 100 scale, not a time.
    /// FrameUpdate moves it back and forth and divides it by 100 for the bar.
    /// </summary>
    private float timeLife;  //倒计时时长
    /// <summary>
    /// Seconds the timed bar runs. OnStart sets it per flag, and ShowGatherEffect raises it to 5
    /// when the gather target has a born effect.
    /// </summary>
    private float timeTotal;  //倒计时时长
    /// <summary>
    /// Taken from Time.realtimeSinceStartup in OnStart. FrameUpdate measures elapsed time from it.
    /// </summary>
    private float timeStartTime;  //倒计时起始时间
    /// <summary>
    /// FrameUpdate does nothing while this is false. It is cleared when the timed bar finishes and
    /// in OnStop, so completion cannot fire on a later tick.
    /// </summary>
    private bool startTimeCount = false;  //开始计时状态  
    /// <summary>
    /// Makes FrameUpdate run the bouncing-thumb mode instead of the timed bar. Only the
    /// LifeSkillGather setup sets it.
    /// </summary>
    private bool LoopStartTimeCount=false;
    private string cryStoreRoleId;
    private NavSession nav;
    /// <summary>
    /// HP snapshot taken in OnStart. RoleChangeHp compares every later HP value against it.
    /// </summary>
    private int curHp;
    private UIProgressBar lifeProgressBar;
    /// <summary>
    /// Completion event from the loading notification. CountDownTimeEnd sends it back to the server
    /// for the Progress flag.
    /// </summary>
    private ProtoBase.LoadingCompleteEventItem mEvent;
    private UISprite lifeForeGround;
    private UISprite lifeCarrer;
    private UITexture mEffect;
    /// <summary>
    /// Effects started in OnStart for SoulGather and for the -2 Organ action. OnCloseComplete
    /// removes both and sets them to null.
    /// </summary>
    private FXBase gatherSoulEffect;
    private FXBase gatherSoulEffect1;
    private GameObject newProgressObj;
    private UISlider newProgress;
    private UISprite newProgressIcon;
    private UILabel newProgressName;
    /// <summary>
    /// Last WorldTrans destination. OnStart skips relabelling when the same map is asked for again,
    /// and CountDownTimeEnd clears it once the transfer is sent.
    /// </summary>
    private string destMapid;
    /// <summary>
    /// Thumb direction: true while the thumb moves down from 100 toward 0.
    /// </summary>
    private bool inverse;
    private GameObject lifeeffObj;
    /// <summary>
    /// Bar value at which auto gather stops the thumb by itself. Zero means the player must press
    /// the button.
    /// </summary>
    private float mAutoValue;


    public QuestProgressUI()
       
    {

    }



    /// <summary>
    /// Called once per assembled widget and binds each one by its GameObject name. OnStart
    /// dereferences these fields, so the layout must contain every name it uses before OnStart
    /// runs. Sliders are reset to 0 as they are bound, and the plain count label starts hidden.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "SimpleProgressBar":

                simpleProObj = widget.widgetGo;
                progressBar = widget.widgetGo.GetComponent<UISlider>();
                progressBar.value = 0;
                break;
            case "LifeSkillProgressBar":
                thumbProObj = widget.widgetGo;
                lifeProgressBar = widget.widgetGo.GetComponent<UIProgressBar>();
                lifeProgressBar.value = 0;
                break;
            case "foreground":
                lifeForeGround = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "carrer":
                lifeCarrer = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "eff":
                mEffect = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Label":
                countLabel = widget as SUILableWidget;
                widget.widgetGo.SetActive(false);
                break;
            case "typeLabel":
                typeLabel = widget as SUILableWidget;
                break;
            case "ProgressBar"://新进度条对象
                newProgressObj = widget.widgetGo;
                break;
            case "progress"://进度内容
                newProgress = widget.widgetGo.GetComponent<UISlider>();
                newProgress.value = 0;
                break;
            case "progressIcon"://进度类型图标
                newProgressIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "progressName"://进度类型文本
                newProgressName = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }
    /// <summary>
    /// Takes param as the NavSession whose flag picks the mode. It first sets up timing and the two
    /// cancel handlers, then runs the per-flag setup. Fields such as timeTotal, mEvent and
    /// mAutoValue must be set here before FrameUpdate and CountDownTimeEnd read them.
    /// </summary>
    public override void OnStart(object param = null)
    {
        // The character is dismounted before any channelled action starts.
        RoleCharacter.GetInstance().SendMountRideReq(false);
        startTimeCount = true;
        timeLife = 0;
        // Time.realtimeSinceStartup ignores Time.timeScale, so the bar runs on wall-clock time.
        timeStartTime = Time.realtimeSinceStartup;
        // Any directional move cancels the action through CloseSelf. OnCloseComplete removes this
        // handler again.
        RoleCharacter.GetInstance().rolePlayerMoveByDir += CloseSelf;

        curHp = RoleCharacter.GetInstance().ActorModel.CurHp;
        // The HP handler is added for every flag. RoleChangeHp unsubscribes on the first change
        // for flags that damage should not interrupt.
        RoleCharacter.GetInstance().ActorModel.OnHpChange += RoleChangeHp;
     

        // The handlers and CountDownTimeEnd all read nav, so they rely on this assignment.
        nav = param as NavSession;

        // Default layout: both older bars are hidden and the new bar is shown. Its slider stays
        // hidden until FrameUpdate first sets a value on it.
        simpleProObj.SetActive(false);
        thumbProObj.SetActive(false);

        newProgressObj.SetActive(true);
        NGUITools.SetActive(newProgress.gameObject, false);

        // The name is set before the switch. The task flags overwrite it with quest text. For
        // Progress, GetProgressName also sets timeTotal, which the case below sets again.
        newProgressName.text = GetProgressName(nav.flag);
        RoleCharacter.GetInstance().AnimIdleActionUndo();
        switch (nav.flag)
        {
            case NavSession.NavFlag.Chest:
                RoleCharacter.GetInstance().AnimCollect(true);

                // For this flag, param must hold the duration in seconds as a boxed float.
                timeTotal = (float)nav.param;
                typeLabel.Text = ManualLangCommon.GetString(273, false);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 17, false);
                break;
            case NavSession.NavFlag.GiveExp:
                RoleCharacter.GetInstance().AnimCollect(false);
                RoleCharacter.GetInstance().AnimGiveExp(true, true);
                // param is the full duration and param2 the start time, so this leaves the time
                // that remains. For example, param 10 with 4 seconds gone since param2 gives 6. If
                // the time is already past, the bar still runs for half a second.
                timeTotal = (float)nav.param - (Time.realtimeSinceStartup - (float)nav.param2);
                if (timeTotal < 0)
                {
                    timeTotal = 0.5f;
                }
                typeLabel.Text = ManualLangCommon.GetString(274, false);
                break;
            case NavSession.NavFlag.Organ:
                timeTotal = 1.5f;
                typeLabel.Text = ManualLangCommon.GetString(273, false);
                // btActId picks the animation: 1 gives the collect pose, -2 gives the FengYin
                // action with an effect, and any value above 10 is played as an action id. Other
                // values play nothing.
                if ((nav.param as OrganTriger).mOrganPhaseItem.moveToItem.btActId == 1)
                {
                    RoleCharacter.GetInstance().AnimCollect(true);
                }
                else if ((nav.param as OrganTriger).mOrganPhaseItem.moveToItem.btActId == -2)
                {
                    //封印特效
                    gatherSoulEffect = FXManager.GetInstance().StartFX(FXType.Common, "22960", RoleCharacter.GetInstance(), null, 9, Vector3.zero);
                    RoleCharacter.GetInstance().AnimPlayActionWithStr("FengYin", 0, 1);
                }
                else if ((nav.param as OrganTriger).mOrganPhaseItem.moveToItem.btActId > 10)
                {
                    RoleCharacter.GetInstance().AnimPlayAction((nav.param as OrganTriger).mOrganPhaseItem.moveToItem.btActId);
                }
                // A positive sound id stops any NPC sound already playing before the new one
                // starts.
                if ((nav.param as OrganTriger).mOrganPhaseItem.moveToItem.btSoundId > 0)
                {
                    CombatAudioManager.GetInstance().StopNpcSound();
                    CombatAudioManager.GetInstance().PlayNPCSound((nav.param as OrganTriger).mOrganPhaseItem.moveToItem.btSoundId);

                }
                break;
            case NavSession.NavFlag.BattleField:
                RoleCharacter.GetInstance().AnimCollect(true);
                timeTotal = 10;
                break;
            case NavSession.NavFlag.Spellcaster:
                timeTotal = (float)nav.param;
                typeLabel.Text = ManualLangCommon.GetString(275, false);
                break;

            case NavSession.NavFlag.KillDevilOrder:
                timeTotal = (float)nav.param; ;
                typeLabel.Text = ManualLangCommon.GetString(276, false);
                break;
            case NavSession.NavFlag.Progress: //副本等
                RoleCharacter.GetInstance().AnimCollect(true);
                // The loading notification supplies the duration, the label text and the event
                // that CountDownTimeEnd returns to the server.
                ProtoBase.C0014_LoadingNotifyMessage progress = (nav.param as ProtoBase.C0014_LoadingNotifyMessage);
                timeTotal = progress.loadingTime;
                typeLabel.Text = progress.tips;
                mEvent = progress.completeEvent;
                // This part of the main UI stays hidden while the bar runs and is shown again on
                // completion or close.
                SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TREASURE_UI, false);
                break;
            case NavSession.NavFlag.LifeSkillGather:
                timeTotal = 3f;
                simpleProObj.SetActive(false);
                thumbProObj.SetActive(true);
                newProgressObj.SetActive(false);
                // param carries the server's ready response. Its speed, min and max set up the
                // thumb mode.
                ProtoLife.C0972_LifeMineReadyRespMessage res = (nav.param as ProtoLife.C0972_LifeMineReadyRespMessage);
                LoopStartTimeCount = true;
                thumbspeed = res.speed;
                // The 0 to 100 target window is scaled onto a 410-unit track. For min 20 and max
                // 50, the width is 30*410/100 = 123 and the left edge sits at 20*410/100 = 82.
                lifeForeGround.width = (res.max - res.min) * 410 / 100;
                lifeForeGround.transform.localPosition = new Vector3(res.min*410/100, 0, 0);
                PlayCaijiAction(res.spriteId);
                CommonTools.SetTextureEffect(mEffect, "ui_quest_tips", true);
                // For this flag, param2 selects the looping sound: 1 plays one sound and any other
                // value plays the other.
                int sound = (int)nav.param2;
                if (sound == 1)
                {
                    CombatAudioManager.GetInstance().PlayNPCSound(223, true);
                }
                else
                {
                    CombatAudioManager.GetInstance().PlayNPCSound(224, true);
                }
                if (RoleCharacter.GetInstance().mIsLifeSkillAutoGather)
                {
                    // The auto stop point is 0.1 above the window start. For min 20 it is 0.2 +
                    // 0.1 = 0.3, so UpdateAutoGather stops the thumb once the bar reaches 30 on
                    // the 0 to 100 scale.
                    mAutoValue = res.min * 1f / 100 + 0.1f;
                }
                else
                {
                    mAutoValue = 0;
                }
                break;
            case NavSession.NavFlag.WorldTrans:
                timeTotal = 3f;
                // A repeat request for the stored destination leaves the label as it is. destMapid
                // is only cleared when a transfer completes.
                if (!string.IsNullOrEmpty(destMapid) && destMapid == nav.mapid)
                {
                    break;
                }
                destMapid = nav.mapid;
                typeLabel.Text = ManualLangCommon.GetString(327, false);
                break;
            case NavSession.NavFlag.TaskSearch:
                timeTotal = 3f;
                // The quest's first condition drives the animation: a positive actionId plays that
                // action, -2 plays FengYin, any other nonzero value gives the collect pose, and 0
                // plays nothing.
                RoleQuestItem item = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(nav.taskId);
                if (item != null && item.roleQuestConditionItemList != null && item.roleQuestConditionItemList.Count > 0 && item.roleQuestConditionItemList[0].otherItem != null)
                {
                    if (item.roleQuestConditionItemList[0].otherItem.actionId > 0)
                    {
                        RoleCharacter.GetInstance().AnimPlayAction(item.roleQuestConditionItemList[0].otherItem.actionId);
                    }
                    else if (item.roleQuestConditionItemList[0].otherItem.actionId == -2)
                    {
                        RoleCharacter.GetInstance().AnimPlayActionWithStr("FengYin", 0, 1);
                    }
                    else if (item.roleQuestConditionItemList[0].otherItem.actionId != 0)
                    {
                        RoleCharacter.GetInstance().AnimCollect(true);
                    }
                    typeLabel.lable.text = item.roleQuestConditionItemList[0].otherItem.text;
                    newProgressName.text = item.roleQuestConditionItemList[0].otherItem.text;
                    if (item.roleQuestConditionItemList[0].otherItem.effectId > 0)
                    {
                        RoleCharacter.GetInstance().PlayViewEffect(item.roleQuestConditionItemList[0].otherItem.effectId.ToString());
                    }
                }
                else
                {
                    // Without quest data only the fallback label is set, and no animation starts.
                    typeLabel.Text = ManualLangCommon.GetString(516, false);
                    break;
                }
                break;
            case NavSession.NavFlag.TaskGather:
                typeLabel.Text = ManualLangCommon.GetString(277, false);
                timeTotal = 3f;
                // Uses the same animation rules as TaskSearch. The condition's effect, though,
                // plays on the gather object found near the character for the first target point's
                // npcId, not on the character.
                RoleQuestItem item2 = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(nav.taskId);
                if (item2 != null && item2.roleQuestConditionItemList != null && item2.roleQuestConditionItemList.Count > 0 && item2.roleQuestConditionItemList[0].otherItem != null)
                {
                    if (item2.roleQuestConditionItemList[0].otherItem.actionId > 0)
                    {
                        RoleCharacter.GetInstance().AnimPlayAction(item2.roleQuestConditionItemList[0].otherItem.actionId);
                    }
                    else if (item2.roleQuestConditionItemList[0].otherItem.actionId == -2)
                    {
                        RoleCharacter.GetInstance().AnimPlayActionWithStr("FengYin", 0, 1);
                    }
                    else if (item2.roleQuestConditionItemList[0].otherItem.actionId != 0)
                    {
                        RoleCharacter.GetInstance().AnimCollect(true);
                    }
                    typeLabel.lable.text = item2.roleQuestConditionItemList[0].otherItem.text;
                    newProgressName.text = item2.roleQuestConditionItemList[0].otherItem.text;
                    if (item2.roleQuestConditionItemList[0].otherItem.effectId > 0)
                    {
                        // Without a target point there is no gather object to carry the effect, so
                        // the setup stops here.
                        if (item2.roleQuestConditionItemList[0].targetPointItems.Count <= 0)
                        {
                            break;
                        }
                        ASteinCharacterBase creature = SteinCharacterManager.GetInstance().FindCharacterByTemplateIdAndPos(
                            (int)XBActorType.Gather, RoleCharacter.GetInstance().GetTransform.position, item2.roleQuestConditionItemList[0].targetPointItems[0].npcId);
                        if (creature != null)
                        {
                            creature.PlayViewEffect(item2.roleQuestConditionItemList[0].otherItem.effectId.ToString());
                        }
                    }
                }
                else
                {
                    break;
                }
                break;
            case NavSession.NavFlag.UnionFight:
                // The start request goes out now with selectId 0. CountDownTimeEnd sends the same
                // request with selectId 1 when the bar finishes.
                ProtoLife.C0973_LifeMineReqMessage req = new ProtoLife.C0973_LifeMineReqMessage();
                req.roleId = nav.param as string;
                req.spriteId = string.Empty;
                req.selectId = 0;
                Notification setNotification = GameServerHelper.GetInstance().GetMessage(973);
                setNotification.SetData<ProtoLife.C0973_LifeMineReqMessage>(req);
                GameServerHelper.GetInstance().SendMessage(setNotification);

                timeTotal = 3;
                typeLabel.Text = ManualLangCommon.GetString(277, false);
                ShowGatherEffect(true);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 17, false);
                break;
            case NavSession.NavFlag.SoulGather:
                // The gather object is looked up by nav.npcid so the character can face it and the
                // link effect can point at it.
                XBActorCharacter gatherCharacter = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Gather, nav.npcid);
                if (gatherCharacter != null && gatherCharacter.ViewTrans != null)
                {
                    RoleCharacter.GetInstance().FaceTo(gatherCharacter.ViewTrans.position);
                }
                ProtoLife.C0973_LifeMineReqMessage gatherReq = new ProtoLife.C0973_LifeMineReqMessage();
                gatherReq.roleId = nav.npcid;
                gatherReq.spriteId = string.Empty;
                gatherReq.selectId = 0;
                Notification gatherNotification = GameServerHelper.GetInstance().GetMessage(973);
                gatherNotification.SetData<ProtoLife.C0973_LifeMineReqMessage>(gatherReq);
                GameServerHelper.GetInstance().SendMessage(gatherNotification);


                // For this flag, param holds the duration as a boxed float.
                timeTotal = (float)nav.param;  //XB_GATHER_SOULGATHER

                typeLabel.Text = ManualLangCommon.GetString(277, false);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 17, false);

                if (gatherCharacter != null)
                {
                    // If the target needs more vitality than the player holds, the bar closes at
                    // once and no effects start. The start request above has already been sent by
                    // this point.
                    if ((gatherCharacter.ActorModel as XBGather).vitality
                        > RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Vitality))
                    {
                        CloseSelf();
                        return;
                    }
                }
                
                gatherSoulEffect = FXManager.GetInstance().StartFX(FXType.Common, "22175", RoleCharacter.GetInstance(), null, 9, Vector3.zero);
                if (gatherCharacter != null && gatherCharacter.ViewTrans != null)
                {
                    gatherSoulEffect1 = FXManager.GetInstance().StartFX(FXType.Common, "22176", gatherCharacter, RoleCharacter.GetInstance(), 9, Vector3.zero);
                }
                // The Xihun action is played only when ChangeFlag is 0.
                if (RoleCharacter.GetInstance().ChangeFlag == 0)
                {
                    RoleCharacter.GetInstance().AnimPlayActionWithStr("Xihun", 0, 1);
                }
                break;
            default:
                // Any other flag gets a 3-second bar. ShowGatherEffect may raise this to 5 if the
                // gather target has a born effect.
                timeTotal = 3;
                typeLabel.Text = ManualLangCommon.GetString(277, false);
                ShowGatherEffect(true);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 17, false);
                break;
        }
    }
    /// <summary>
    /// Finds the life-skill gather object by sprite id. For spriteType 1 or 2 it sets the career
    /// icon and puts the character in the collect pose with the weapon packed away. Other types, or
    /// a missing target, change nothing.
    /// </summary>
    private void PlayCaijiAction(string spriteId)
    {
        ASteinCharacterBase target = XBCharacterManager.GetInstance().FindFindLifeSkillGatherBySpriteId(spriteId);
        if (target == null)
        {
            return;
        }
        XBGather data = (target.CharacterModel as XBGather);
        switch (data.spriteType)
        {
            case 1:
                lifeCarrer.spriteName = "shjn-ct1";
                RoleCharacter.GetInstance().AnimCollect(true);
                RoleCharacter.GetInstance().PackUpWeapon();
                break;
            case 2:
                lifeCarrer.spriteName = "shjn-kc1";
                RoleCharacter.GetInstance().AnimCollect(true);
                RoleCharacter.GetInstance().PackUpWeapon();
                break;
        }
    }

    /// <summary>
    /// Runs on every HP change of the character. Only BattleField, Chest, LifeSkillGather,
    /// UnionFight and NormalGather are cut short by damage; for any other flag the handler removes
    /// itself on the first change.
    /// </summary>
    private void RoleChangeHp(int curValue)
    {
        // progressBar is bound in OnPostWidgetAssemble. If it is missing, the handler removes
        // itself and does nothing.
        if (progressBar == null)
        {
            RoleCharacter.GetInstance().ActorModel.OnHpChange -= RoleChangeHp;
            return;
        }
        if (nav.flag != NavSession.NavFlag.BattleField && nav.flag != NavSession.NavFlag.Chest && nav.flag != NavSession.NavFlag.LifeSkillGather
            && nav.flag != NavSession.NavFlag.UnionFight && nav.flag != NavSession.NavFlag.NormalGather)
        {
            RoleCharacter.GetInstance().ActorModel.OnHpChange -= RoleChangeHp;
            return;
        }
        // Only a drop counts, so healing or unchanged HP lets the bar run on. curHp keeps its
        // OnStart value, so each check is against the HP at the start.
        if (curValue < curHp)
        {
            CloseSelf();
        }
    }

    /// <summary>
    /// The player's stop press in LifeSkillGather mode. The thumb's current bar value becomes the
    /// result CountDownTimeEnd sends, and then the UI closes.
    /// </summary>
    public void GatherBtnOnClick()
    {
        CountDownTimeEnd(lifeProgressBar.value);
        SelfClose();
    }

    /// <summary>
    /// Spellcaster bars ignore break requests. A null param closes any other bar. A non-null param
    /// closes only a BattleField bar, and only when it equals cryStoreRoleId.
    /// </summary>
    internal void BreakProgress(object param)
    {
        if (nav.flag == NavSession.NavFlag.Spellcaster)
        {
            return;

        }
        if (param == null)
        {          
            SelfClose();
            return;
        }
        else
        {
            if (nav.flag == NavSession.NavFlag.BattleField)
            {
                string roleId = (string)param;
                if (roleId == cryStoreRoleId)
                {
                    SelfClose();
                }
            }
        }
    }
    /// <summary>
    /// Reads the quest's first condition and the gather object found near the character for its
    /// first target point. Passing show as true applies the condition's name text and animation,
    /// and starts the object's born effect. Passing false stops that effect. It returns early when
    /// the quest, its conditions or their target points are missing.
    /// </summary>
    private void ShowGatherEffect(bool show, bool isInterrupt = true)
    {
        RoleQuestItem item = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(nav.taskId);
        if (item == null || item.roleQuestConditionItemList == null
            || item.roleQuestConditionItemList.Count <= 0 || item.roleQuestConditionItemList[0].targetPointItems.Count <= 0)
        {
            return;
        }
        ASteinCharacterBase gather = SteinCharacterManager.GetInstance().FindCharacterByTemplateIdAndPos(
            (int)XBActorType.Gather, RoleCharacter.GetInstance().GetTransform.position, item.roleQuestConditionItemList[0].targetPointItems[0].npcId);
        if (item.roleQuestConditionItemList[0].otherItem != null
            && show)
        {
            if (!string.IsNullOrEmpty(item.roleQuestConditionItemList[0].otherItem.text))
            {
                newProgressName.text = item.roleQuestConditionItemList[0].otherItem.text;
            }
            // Same actionId rules as OnStart: positive plays that action, -2 plays FengYin, other
            // nonzero values give the collect pose, and 0 plays nothing.
            if (item.roleQuestConditionItemList[0].otherItem.actionId > 0)
            {
                RoleCharacter.GetInstance().AnimPlayAction(item.roleQuestConditionItemList[0].otherItem.actionId);
            }
            else if (item.roleQuestConditionItemList[0].otherItem.actionId == -2)
            {
                RoleCharacter.GetInstance().AnimPlayActionWithStr("FengYin", 0, 1);
            }
            else if (item.roleQuestConditionItemList[0].otherItem.actionId != 0)
            {
                RoleCharacter.GetInstance().AnimCollect(true);
            }
        }
        // Only objects with a nonzero born effect are touched. Showing one also sets the bar
        // duration to 5 seconds, overriding the value OnStart set just before.
        if (gather != null && (gather as XBActorCharacter).ActorModel.BornEffectId != 0)
        {
            if (show)
            {
                gather.PlayViewEffect((gather as XBActorCharacter).ActorModel.BornEffectId.ToString());
                timeTotal = 5;
            }
            else
            {
                gather.StopViewEffect((gather as XBActorCharacter).ActorModel.BornEffectId.ToString());
            }
        }
    }

    /// <summary>
    /// The close path used by the move and damage handlers. It stops the gather object's born
    /// effect first.
    /// </summary>
    void CloseSelf()
    {
        ShowGatherEffect(false);
        SelfClose();
    }

    /// <summary>
    /// Thumb speed in units per second on the 0 to 100 scale. LifeSkillGather replaces the default
    /// with the server's speed.
    /// </summary>
    private int thumbspeed = 10;
    /// <summary>
    /// Called each update while the UI is open. In thumb mode it moves the thumb and checks auto
    /// gather. Otherwise it fills the timed bar and finishes the action once timeTotal has passed.
    /// </summary>
    public virtual void FrameUpdate(float deltaTime)
    {
        if (!startTimeCount)
        {
            return;
        }
        if (LoopStartTimeCount)
        {
            if (inverse)
            {
                // The thumb moves by Time.deltaTime times thumbspeed. At speed 10, one sweep from
                // 0 to 100 takes about 10 seconds.
                timeLife -= Time.deltaTime*thumbspeed;
            }
            else
            {
                timeLife += Time.deltaTime*thumbspeed;
            }
            // Direction flips once the position reaches either end. A large step can carry it a
            // little past 100 or below 0 before it turns.
            if (timeLife >= 100)
            {
                inverse = true;
            }
            if (timeLife <= 0)
            {
                inverse = false;
            }
            lifeProgressBar.value = (float)timeLife / 100;
            UpdateAutoGather();
        }
        else
        {
            // Fill is elapsed over total. For example, with timeTotal 3 and 1.5 seconds gone, the
            // bar shows 0.5.
            if (Time.realtimeSinceStartup - timeStartTime <= timeTotal)
            {
                newProgress.value = (Time.realtimeSinceStartup - timeStartTime) / timeTotal;
                NGUITools.SetActive(newProgress.gameObject, true);
            }

            else
            {
                // Counting stops before CountDownTimeEnd so the completion request is sent once.
                // The value passed in is only read by the LifeSkillGather case.
                this.SelfClose();
                startTimeCount = false;
                CountDownTimeEnd(lifeProgressBar.value);
                return;
            }
            
        }
       

    }

    /// <summary>
    /// Sends or triggers the result of a finished action, chosen by flag. For every flag but
    /// LifeSkillGather, v is ignored.
    /// </summary>
    void CountDownTimeEnd(float v)
    {
        switch (nav.flag)
        {
            case NavSession.NavFlag.Chest:
                ProtoChest.C2371_ChestOpenReqMessage openChestMsg = new ProtoChest.C2371_ChestOpenReqMessage();
                openChestMsg.chestInstanceId = nav.taskId;
                // start is false on completion, so this request reports the end of the chest
                // opening.
                openChestMsg.start = false;
                Notification openChestNotification = GameServerHelper.GetInstance().GetMessage(2371);
                openChestNotification.SetData<ProtoChest.C2371_ChestOpenReqMessage>(openChestMsg);
                GameServerHelper.GetInstance().SendMessage(openChestNotification);
                break;
            case NavSession.NavFlag.BattleField:
                SendCapturLoot();
                break;
            case NavSession.NavFlag.WorldTrans:
                destMapid = null;
                SendTrans(nav.mapid);
                break;
            case NavSession.NavFlag.GiveExp:
                break;
            case NavSession.NavFlag.Organ:
                (nav.param as OrganTriger).OnRoleHeadBtnClick();
                break;
            case NavSession.NavFlag.KillDevilOrder:
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 16, null);
                break;
            case NavSession.NavFlag.Progress://副本等
                // With no stored event nothing is sent, and the treasure UI is shown again only
                // when OnCloseComplete runs.
                if (mEvent == null)
                {
                    return;
                }
                ProtoBase.C0015_LoadingCompleteReqMessage compelete = new ProtoBase.C0015_LoadingCompleteReqMessage();
                compelete.completeEvent = mEvent;
                Notification setNotification = GameServerHelper.GetInstance().GetMessage(15);
                setNotification.SetData<ProtoBase.C0015_LoadingCompleteReqMessage>(compelete);
                GameServerHelper.GetInstance().SendMessage(setNotification);
                SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TREASURE_UI, true);
                // In auto treasure mode the next treasure step is started one second later by
                // AutoNextTreasure.
                if (RoleCharacter.GetInstance().mIsTreasureAuto)
                {
                    Executors.RunOnCoroutine(AutoNextTreasure());
                }
                break;
            case NavSession.NavFlag.UnionFight:
            case NavSession.NavFlag.NormalGather:
                // The finishing request uses selectId 1. UnionFight sent the same request with
                // selectId 0 when it started.
                ProtoLife.C0973_LifeMineReqMessage req = new ProtoLife.C0973_LifeMineReqMessage();
                req.roleId = nav.param as string;
                req.spriteId = string.Empty;
                req.selectId = 1;
                Notification setNotification2 = GameServerHelper.GetInstance().GetMessage(973);
                setNotification2.SetData<ProtoLife.C0973_LifeMineReqMessage>(req);
                GameServerHelper.GetInstance().SendMessage(setNotification2);
                break;
            case NavSession.NavFlag.LifeSkillGather:
                ProtoLife.C0973_LifeMineReqMessage lifeMessage = new ProtoLife.C0973_LifeMineReqMessage();
                ProtoLife.C0972_LifeMineReadyRespMessage readyRes = nav.param as ProtoLife.C0972_LifeMineReadyRespMessage;
                lifeMessage.roleId = readyRes.roleId;
                lifeMessage.spriteId = readyRes.spriteId;
                // The thumb's bar value becomes a 0 to 100 result. For example, 0.347 becomes
                // (int)34.7 = 34.
                lifeMessage.selectId = (int)(v*100);
                Notification lifeNotification = GameServerHelper.GetInstance().GetMessage(973);
                lifeNotification.SetData<ProtoLife.C0973_LifeMineReqMessage>(lifeMessage);
                GameServerHelper.GetInstance().SendMessage(lifeNotification);
                CombatAudioManager.GetInstance().StopNpcSound();
                break;
            case NavSession.NavFlag.SoulGather:
                ProtoLife.C0973_LifeMineReqMessage gatherLifeMessage = new ProtoLife.C0973_LifeMineReqMessage();
                gatherLifeMessage.roleId = nav.npcid;
                // The finish request takes spriteId from param3. The start request in OnStart sent
                // an empty spriteId.
                gatherLifeMessage.spriteId = (nav.param3 as string);
                gatherLifeMessage.selectId = 1;
                Notification gatherLifeNotification = GameServerHelper.GetInstance().GetMessage(973);
                gatherLifeNotification.SetData<ProtoLife.C0973_LifeMineReqMessage>(gatherLifeMessage);
                GameServerHelper.GetInstance().SendMessage(gatherLifeNotification);
                break;
            case NavSession.NavFlag.TaskSearch:
                break;
            default:
                // Flags without their own case finish through the quest manager, using the
                // character's position and the task id.
                RoleCharacter.GetInstance().RolePlayer.questManager.GetNearGatherItem(RoleCharacter.GetInstance().GetTransform.position, nav.taskId);
                break;
        }
    }

    /// <summary>
    /// Sends the loot request with the RoleId of the NPC found at the character's position. If no
    /// NPC is found, the request goes out without npcId set.
    /// </summary>
    void SendCapturLoot()
    {
        ProtoSportsBattle.C0733_SportsBattleLootReqMessage req = new ProtoSportsBattle.C0733_SportsBattleLootReqMessage();
        ASteinCharacterBase me = SteinCharacterManager.GetInstance().FindCharacterByPos((int)XBActorType.Npc, RoleCharacter.GetInstance().GetTransform.position);
        if (me != null)
        {
            req.npcId = me.CharacterModel.RoleId;
        }
        Notification setNotification = GameServerHelper.GetInstance().GetMessage(733);
        setNotification.SetData<ProtoSportsBattle.C0733_SportsBattleLootReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(setNotification);
    }

    /// <summary>
    /// Passes the session with the map id so MapCommon can send the transfer request.
    /// </summary>
    void SendTrans(string mapId)
    {
        MapCommon.SendTrans(mapId, nav);
    }

    #region

    public override string DefaultLayer
    {
        get
        {
            return "under_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnOpenBegin()
    {
    }
    /// <summary>
    /// The update listener is added only once opening completes, so FrameUpdate does not run while
    /// the UI opens.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SDevidedUpdater.AddUpdateListener(this);
    }
    /// <summary>
    /// Undoes OnStart's setup: it stops updates, unsubscribes both handlers, stops the gather
    /// effect, resets animations and sound, and removes effects.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        SDevidedUpdater.RemoveUpdateListener(this);

        ShowGatherEffect(false, false);

        RoleCharacter.GetInstance().rolePlayerMoveByDir -= CloseSelf;

        RoleCharacter.GetInstance().ActorModel.OnHpChange -= RoleChangeHp;
        // These resets run for every flag, whichever animation OnStart started.
        RoleCharacter.GetInstance().AnimPlayActionWithStr("FengYin", 0, 0);
        RoleCharacter.GetInstance().AnimPlayActionWithStr("Xihun", 0, 0);
        RoleCharacter.GetInstance().AnimCollect(false);
        RoleCharacter.GetInstance().AnimWaKuang(false);
        RoleCharacter.GetInstance().UnPackUpWeapon();
        CombatAudioManager.GetInstance().StopNpcSound();
        if (gatherSoulEffect != null)
        {
            FXManager.GetInstance().RemoveEffect(gatherSoulEffect);
            gatherSoulEffect = null;
        }
        if (gatherSoulEffect1 != null)
        {
            FXManager.GetInstance().RemoveEffect(gatherSoulEffect1);
            gatherSoulEffect1 = null;
        }
        // The Organ collect pose is reset a second time when btActId is 1, after the general reset
        // above.
        if (nav.flag == NavSession.NavFlag.Organ && (nav.param as OrganTriger).mOrganPhaseItem.moveToItem.btActId == 1)
        {
            RoleCharacter.GetInstance().AnimCollect(false);
        }
        // Shows the treasure UI that OnStart hid for Progress, so the UI comes back even when the
        // bar is cut short.
        if (nav.flag == NavSession.NavFlag.Progress)
        {
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TREASURE_UI, true);
        }
        if (nav.flag == NavSession.NavFlag.SoulGather
                &&RoleCharacter.GetInstance().GetTransform != null)
        {
            // For SoulGather, param2 must be a boxed bool. When true, the character heads back to
            // the auto fight point after closing.
            if ((bool)nav.param2)
            {
                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(AutoFightManager.GetInst().AutoFightPoint, NavSession.NavFlag.AutoFight));
            }
           
        }
    }
    /// <summary>
    /// Resets the counters so FrameUpdate stays idle and a later OnStart begins from zero.
    /// </summary>
    public override void OnStop(object param)
    {
        timeLife = 0;
        startTimeCount = false;
        LoopStartTimeCount = false;
    }
    #endregion

    /// <summary>
    /// Maps a flag to the bar title through language ids. BattleField asks for id 0.
    /// </summary>
    private string GetProgressName(NavSession.NavFlag flag)
    {
        int languageId = 0;
        switch (flag)
        {
            case NavSession.NavFlag.Chest:
                languageId = 273;
                break;
            case NavSession.NavFlag.GiveExp:
                languageId = 274;
                break;
            case NavSession.NavFlag.Organ:
                languageId = 273;
                break;
            case NavSession.NavFlag.BattleField:
                languageId = 0;
                break;
            case NavSession.NavFlag.Spellcaster:
                languageId = 275;
                break;
            case NavSession.NavFlag.KillDevilOrder:
                languageId = 276;
                break;
            case NavSession.NavFlag.Progress:
                ProtoBase.C0014_LoadingNotifyMessage progress = (nav.param as ProtoBase.C0014_LoadingNotifyMessage);
                // As a side effect, this also sets timeTotal from the loading notification.
                timeTotal = progress.loadingTime;
                return progress.tips;
            case NavSession.NavFlag.LifeSkillGather:
                // LifeSkillGather hides the new bar, so it needs no title.
                return string.Empty; 
            case NavSession.NavFlag.WorldTrans:
                languageId = 327;
                break;
            case NavSession.NavFlag.TaskSearch:
                languageId = 516;
                break;
            default:
                languageId = 277;
                break;
        }
        return ManualLangCommon.GetString(languageId, false);
    }

    /// <summary>
    /// Maps a flag to an icon sprite name. Organ takes its sprite name from the trigger's
    /// btEffectId.
    /// </summary>
    private string GetProgressIcon(NavSession.NavFlag flag)
    {
        switch (flag)
        {
            case NavSession.NavFlag.Chest:
                return "zjm-icon-kbx";
            case NavSession.NavFlag.Organ:
                 return (nav.param as OrganTriger).mOrganPhaseItem.moveToItem.btEffectId;
            case NavSession.NavFlag.GiveExp:
                return "zjm-icon-fg";
            case NavSession.NavFlag.BattleField:
                return "zjm-icon-ghqq";
            case NavSession.NavFlag.Spellcaster:
                return "zjm-icon-sf";
            case NavSession.NavFlag.KillDevilOrder:
                return "zjm-icon-sf";
            case NavSession.NavFlag.Progress:
                return "zjm-icon-ssmd";
            case NavSession.NavFlag.LifeSkillGather:
                return "zjm-icon-gy";
            case NavSession.NavFlag.WorldTrans:
                return "zjm-icon-cs";
            default:
                return "zjm-icon-cj";
        }
    }

    /// <summary>
    /// Called each thumb-mode frame. Once the bar reaches mAutoValue, it closes the UI, sends the
    /// result and starts the next auto gather.
    /// </summary>
    public void UpdateAutoGather()
    {
        if (mAutoValue > 0 && lifeProgressBar.value >= mAutoValue)
        {
            // Cleared first so the stop fires only once, even if more frames run before the UI
            // closes.
            mAutoValue = 0;
            this.SelfClose();
            CountDownTimeEnd(lifeProgressBar.value);
            Executors.RunOnCoroutine(AutoNextGather());

        }
    }

    /// <summary>
    /// Waits one second after a finished auto gather, then asks the role head module to start the
    /// next one.
    /// </summary>
    IEnumerator AutoNextGather()
    {
        yield return new WaitForSeconds(1.0f);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.LIFESKILL_AUTO_GATHER, null);
    }
    /// <summary>
    /// Waits one second after a finished loading step in auto treasure mode, then asks the role
    /// head module for the next treasure step.
    /// </summary>
    IEnumerator AutoNextTreasure()
    {
        yield return new WaitForSeconds(1.0f);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TREASURE_AUTO, null);
    }


};
