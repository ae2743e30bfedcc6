/*
 * Tears down the role head UI and updates its HP bars. OnStop removes this UI's handlers from the
 * role character, scene, soul, team and other singleton managers, stops the level hint timer,
 * clears several managers' data and ends two button effects. OnCloseComplete then empties the menu
 * and buff containers and removes the module open and close handlers. RoleHpChange moves the main
 * bar straight to the new ratio, while the red bar tweens down through OnRoleHpChangeUpdate. Below
 * level 40 it can also trigger a guide step and a low-HP drug tip.
 */
using UnityEngine;

/// <summary>
/// 主角头像UI
/// </summary>
public partial class RoleHeadUI : ASteinUIBase
{
    /// <summary>
    /// Each -= removes a handler only if the same method on this instance is attached. Removing one
    /// that is not attached does nothing, so calling this again is harmless for the event lines.
    /// </summary>
    public override void OnStop(object param = null)
    {
        // 取消角色buff事件
        RoleCharacter.GetInstance().buffChangeEvt -= HandlebuffChangeEvt;
        // 取消目标改变事件
        RoleCharacter.GetInstance().actorTargetChangeEvt -= ActorTargetChangeEvt;
        // 取消等级改变事件
        RoleCharacter.GetInstance().ActorModel.OnLevelChange -= HandleOnRoleLevelChange;
        RoleCharacter.GetInstance().ActorModel.OnHpChange -= RoleHpChange;
        RoleCharacter.GetInstance().ActorModel.OnPowChange -= PowChange;
        SteinSceneManager.GetInstance().OnSceneLoadEvent -= HandleOnSceneLoadEvent;
        RoleCharacter.GetInstance().OnActorGiveExpEct -= GiveExpEvt;
        GameMainManager.GetInstance().BattleStateChangeInvoke -= RoleBattleStateChange;
        RedPointSystem.GetInstance().onNormalPointChangeInvoke -= OnRedPointChangeInVoke;

        // HandleOnSceneLoadEvent is also attached to OnSceneLoadEvent, and each -= removes only
        // one delegate, so both removals are needed.
        SteinSceneManager.GetInstance().OnSceneLoadEvent -= GetNewGamePlayEvent;

        SteinCharacterManager.GetInstance().OnCharacterRemove -= HandleOnCharacterRemove;

        SoulManager.GetInstance().OnTransformCDChange -= OnTransformChangeInvoke;
        SoulManager.GetInstance().OnTransformPersistChange -= OnTransformPersistChangeInvoke;
        XBCharacterManager.GetInstance().OnPlayerViewChange -= OnPlayerViewChangeInvoke;

        SoulManager.GetInstance().OnActive -= RefreshTransform;

        // The timer is set to null after it stops, so a repeated OnStop skips this block and does
        // not stop it twice.
        if (levelHintTimer != null)
        {
            levelHintTimer.OnSteinTimerEvent -= UpdateRoleLevelMax;
            levelHintTimer.StopTimer();
            levelHintTimer = null;
        }
        TeamBaseManager.GetInstance().ClearTeamInfo();
        GodWeaponManager.GetInstance().Clear();

        SpotGoldHandData.GetInstance().list.Clear();

        ChatMessageManager.GetInstance().Clear();
        LifeSkillManager.GetInst().Clear();
        WingManager.GetInst().ClearData();
        MountManager.GetInst().ClearData();
        SoulManager.GetInstance().Clear();
        MasterManager.GetInstance().Clear();
        FellowManager.GetInst().Clear();

        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= HandleDoubleExpUpdateEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= HandleDoubleExpNumChangeEvt;

        // A second handler on buffChangeEvt, separate from HandlebuffChangeEvt, that needs its own
        // removal.
        RoleCharacter.GetInstance().buffChangeEvt -= this.OnRoleBuffChange;
        RoleCharacter.GetInstance().RolePlayer.OnButton20PressInvoke -= OnButton20Pressed;

        StopMatch(null);

        // The effects are nulled after Terminate, so a later stop never terminates the same effect
        // again.
        if (mTransformBtnEffect != null)
        {
            mTransformBtnEffect.Terminate();
            mTransformBtnEffect = null;
        }

        if (mGatherEffect != null)
        {
            mGatherEffect.Terminate();
            mGatherEffect = null;
        }
        mSpecialUIs.Clear();
    }

    public override void OnCloseComplete()
    {
        CloseTaskArchieve();

        base.OnCloseComplete();
        
        menuContainer.container.Clear();
        menuContainer2.container.Clear();
        menuFunctionContainer.container.Clear();
        buffContainter.container.Clear();
        DebuffDisplayContainer.container.Clear();
        // Resets the lock so the next open of this UI starts with the menu functions unlocked.
        LockMunuFunction = false;
        if (autoFindRoadTxEff != null)
        {
            autoFindRoadTxEff.Destroy();
            autoFindRoadTxEff = null;
        }
        SteinModuleManager.GetInstance().moduleUIOpenInvoke -= OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke -= OnModuleUICloseInvoke;
    }

    /// <summary>
    /// 角色血条改变
    /// </summary>
    /// <param name="curValue"></param>
    void RoleHpChange(int curValue)
    {
        // maxHp is a float, so the division below keeps fractions; for example, 300 / 1000 gives
        // 0.3 instead of integer 0.
        float maxHp = RoleCharacter.GetInstance().RolePlayer.MaxHp;
        float oldValue = mHpProgress.Value;
        float realValue = curValue / maxHp;
        if (RoleCharacter.GetInstance().RolePlayer.Level < 40)
        {
            // Guide condition "11" is set only when all of these hold: the ratio is below 0.4,
            // guide 10046 step 1 is open, the role is in combat, a transform is possible, and no
            // UI is open on the Main displayer's "main" layer.
            if (realValue < 0.4 && PlayerGuideManager.GetInstance().GuideIsOpen(10046, 1))
            {
                if (RoleCharacter.GetInstance().InCombat)
                {
                    if (SoulManager.GetInstance().CanTransform())
                    {
                        if (SteinGUIManager.GetInstance().GetDisplayer("Main").GetLayer("main").GetLayerUICount() == 0)
                        {
                            PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "11", true);
                        }
                    }
                }
            }
            if (mDrugDangerTip != null)
            {
                // The tip appears once the ratio drops below 0.6 while the auto red drug ratio is
                // under 0.5. The flag then blocks it from showing again, and it hides when the
                // ratio gets back to 0.6 or more.
                if (!mHpDangerShowOnce && realValue < 0.6 &&
                    RoleCharacter.GetInstance().RolePlayer.settingsData.AutoRedDrugLifeValueRatio < 0.5 &&
                    !mDrugDangerTip.activeSelf)
                {
                    mDrugDangerTip.SetActive(true);
                    mHpDangerShowOnce = true;
                }
                else if (realValue >= 0.6 && mDrugDangerTip.activeSelf)
                {
                    mDrugDangerTip.SetActive(false);
                }
            }
        }

        // Stops any running red bar tween first, so an older tween cannot overwrite the value set
        // below.
        iTween.Stop(mRedHpProgress.widgetGo);
        mHpProgress.Value = curValue / maxHp;
        // oldValue comes from the main bar. For example, from 0.8 to 0.5 the main bar jumps to 0.5
        // while the red bar slides from 0.8 to 0.5 over 0.75 seconds, showing the lost part.
        if (realValue < oldValue)
        {
            iTween.ValueTo(mRedHpProgress.widgetGo, iTween.Hash("from", oldValue, "to", realValue, "time", 0.75, "onupdate", "OnRoleHpChangeUpdate", "onupdatetarget", gameObject));
        }
        else
        {
            // When HP is healed, the red bar snaps to the new ratio along with the main bar
            // instead of tweening.
            mRedHpProgress.Value = curValue / maxHp;

            //加血瞬回时会有问题，重新刷新图片
            if (oldValue == 0f)
            {
                mHpProgress.widgetGo.SetActive(false);
                mHpProgress.widgetGo.SetActive(true);
                mRedHpProgress.widgetGo.SetActive(false);
                mRedHpProgress.widgetGo.SetActive(true);
            }
        }
        // Shows current over max, for example "300/1000".
        mHpLable.Text = string.Format("{0}/{1}", curValue, maxHp);
    }

    /// <summary>
    /// 血条变化补间动画的回调
    /// </summary>
    void OnRoleHpChangeUpdate(float value)
    {
        // iTween calls this by the name "OnRoleHpChangeUpdate" on this gameObject, so renaming the
        // method stops the red bar tween updating.
        mRedHpProgress.Value = value;
    }

    /// <summary>
    /// 响应地图加载完成的消息
    /// </summary>
    void GetNewGamePlayEvent(SceneLoadEventType eventType, float progress)
    {
    }

    /// <summary>
    /// "under_main" is a different layer from the "main" layer whose UI count gates the guide step
    /// in RoleHpChange.
    /// </summary>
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
}
