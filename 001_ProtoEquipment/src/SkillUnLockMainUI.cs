/*
 * Popup that shows the first skill in the shared unlock queue. OnStart hides chat, keeps the queue
 * and starts a 10-second countdown. OnOpenComplete fills the labels and icons from entry 0. When
 * the timer ends or the background is clicked, CloseUI hides the panel, removes that entry,
 * re-sends the rest of the queue, and flies the icon to its joystick slot. An effect plays before
 * the popup closes itself. OnStop then marks the skill as learned on the joystick. OnCloseComplete
 * restores chat and resumes the main quest unless a player guide is open.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class SkillUnLockMainUI : ASteinUIBase
{
    UILabel mSkillName;
    UILabel mSkillDes;
    UIIcon mSkillIcon;
    UIIcon mSkillFlyIcon;
    /// <summary>
    /// Length of the flight in seconds. It is used both for the tweens and for the first wait in
    /// CloseUIAfterAnim.
    /// </summary>
    float mFlyTime = 0.5f;
    List<SkillUnLockDataBase> mSkillDataList;
    GameObject mHideObj;

    Dictionary<string, UIIcon> iconDic = new Dictionary<string, UIIcon>();
    private int mCoutDownTime;
    private SteinTimer instanceTimer;

    Vector3 mFlyPos;
    /// <summary>
    /// The joystick slot of the skill shown. It picks the flight target and the skill that gets
    /// updated.
    /// </summary>
    private int mIndex;
    /// <summary>
    /// Stops CloseUI from running twice when a background click and the timer's end both happen.
    /// </summary>
    private bool mClosing;
    private GameObject mTitleSprite;
    private GameObject skillsPosRoot;

    public override void OnStart(object param = null)
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, false);

        mSkillDataList = param as List<SkillUnLockDataBase>;

        mCoutDownTime = 10;
        mClosing = false;

        // The timer is created, and its handler added, only once. Opening the popup again restarts
        // the countdown but adds no second handler.
        if (instanceTimer == null)
        {
            instanceTimer = SteinTimer.GenerateCountDownTimer();
            instanceTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent;
        }
        // Counts 10 seconds in 1-second ticks. Ticks do nothing, and the Finished event closes the
        // popup.
        instanceTimer.StartTimer(mCoutDownTime, 1f);
    }

    private void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        string text = ManualLangCommon.GetString(420000);

        switch (eventType)
        {
            case SteinTimerEvent.Tick:
                break;
            case SteinTimerEvent.Finished:
                CloseUI();
                break;
        }
    }

    void CloseUI()
    {
        // Runs only once per opening, and only while this popup is still registered as open.
        if (!mClosing && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSkillUnLock.MODULE_ID, 0))
        {
            // Moves the panel off screen, to y -1000, while the fly icon keeps moving.
            // OnOpenComplete moves it back to 0.
            mHideObj.transform.localPosition = new Vector3(0, -1000, 0);
            // Drops the skill just shown from the shared queue.
            GetNewSkillManager.GetInstance().RemoveSkillListByIndex(0);
            // The remaining queue goes back to command 0, which reopens the popup when entries are
            // left and the scene is not a copy scene.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSkillUnLock.MODULE_ID, 0, GetNewSkillManager.GetInstance().GetNewSkillList);
            mClosing = true;
            PlayFlyAnim();
        }
    }

    public override void OnOpenBegin()
    {

        // The title's scale tween is enabled on each opening.
        mTitleSprite.GetComponent<TweenScale>().enabled = true;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // An empty queue leaves the labels and icons showing whatever they held before.
        if (mSkillDataList.Count <= 0)
            return;

        mSkillName.text = mSkillDataList[0].mSkillName;
        mSkillDes.text = "[b]" + mSkillDataList[0].mSkillDetail + "[-]";
        int _id = mSkillDataList[0].mSkillIconID;
        // The static icon and the fly icon show the same skill icon.
        mSkillIcon.IconID = mSkillFlyIcon.IconID = _id;
        
        mIndex = mSkillDataList[0].mSkillIndex;

        mHideObj.transform.localPosition = new Vector3(0, 0, 0);
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.Type)
        {
            case SteinUIWidgetType.Label:
                switch (widget.widgetGo.name)
                {
                    case "SkillNameLabel":
                        mSkillName = (widget as SUILableWidget).lable;
                        break;
                    case "SkillDesLabel":
                        mSkillDes = (widget as SUILableWidget).lable;
                        break;
                }
                break;
            case SteinUIWidgetType.CommonBtn:
                switch (widget.widgetGo.name)
                {
                    case "SkillIconSprite":
                        mSkillIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                    case "SkillIconFlySprite":
                        mSkillFlyIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                }
                break;
            case SteinUIWidgetType.NoBackGround:
                switch (widget.widgetGo.name)
                {
                    case "bgSprite":
                        mHideObj = widget.widgetGo;
                        break;
                    case "titleSprite":
                        mTitleSprite = widget.widgetGo;
                        break;
                    case "BottomRightAnchor":
                        skillsPosRoot = widget.widgetGo;
                        break;
                }
                break;
        }
    }

    public void ClickBgClose()
    {
        CloseUI();
    }

    void PlayFlyAnim()
    {
        // The fly icon tweens to the slot object named "skill00" plus the index, so index 2
        // targets "skill002".
        TweenTransform flyTweenPos = TweenTransform.Begin(mSkillFlyIcon.gameObject, mFlyTime, SwitchFlyFormTransform( mIndex));
        flyTweenPos.method = UITweener.Method.EaseOut;

        // The icon shrinks to 0.55 scale over the same time as the move.
        TweenScale.Begin(mSkillFlyIcon.gameObject, mFlyTime, new UnityEngine.Vector3(0.55f, 0.55f));

        // Coroutines need an active object. When the popup is inactive, it closes at once, and the
        // effect and waits are skipped.
        if (this.gameObject != null && this.gameObject.activeInHierarchy)
        {
            StartCoroutine(CloseUIAfterAnim(mFlyTime));
        }
        else
        {
             SelfClose(null);
        }
    }

    void SkillIconMoveComplete()
    {
        // The joystick is updated only when the combat controller is using the very same
        // normal-skill list object.
        if (RoleCharacter.GetInstance().RoleCombatController.combatSkillList == RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill))
        {
            XBSkillInfo _info = RoleCharacter.GetInstance().RoleCombatController.combatSkillList.GetSkillByIndex(mIndex);
            if (_info != null)
            {
                IconUpdateItem iui = new IconUpdateItem();
                iui.index = mIndex;
                iui.content = _info;
                // The skill is marked as learned before its joystick button is refreshed.
                _info.unlearned = false;
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_ONE_BUTTON_ICON, iui));
            }
        }
    }

    Transform SwitchFlyFormTransform(int index)
    {
        // Returns null when no child with that name exists under BottomRightAnchor.
        Transform _tform = skillsPosRoot.transform.Find(string.Format("skill00{0}",index));
        return _tform;
    }
    
    ParticleEffectProxy effectProxy_Compound;
    GameObject obj_1;

    void PlayUIEffect()
    {
        // The effect holder is created once, beside the fly icon, and the effect proxy is reused
        // after that.
        if (obj_1 == null)
        {
            obj_1 = new GameObject();
            obj_1.transform.parent = mSkillFlyIcon.gameObject.transform.parent;
            obj_1.transform.localPosition = mSkillFlyIcon.gameObject.transform.localPosition;
            obj_1.AddComponent<UITexture>();
        }
        if (effectProxy_Compound == null)
        {
            effectProxy_Compound = new ParticleEffectProxy(obj_1);
        }
        effectProxy_Compound.Play(23267.ToString(), false);
    }

    IEnumerator CloseUIAfterAnim(float sec)
    {
        // Waits for the flight, plays the effect, then waits 0.3 seconds more, 0.8 seconds in
        // total with the default flight time.
        yield return new UnityEngine.WaitForSeconds(sec);

        PlayUIEffect();

        yield return new UnityEngine.WaitForSeconds(0.3f);

        // Closes only if nothing else has closed the popup in the meantime.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSkillUnLock.MODULE_ID, 0))
        {
            SelfClose(null);
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // Chat is restored to the scene's showChat setting only when the joystick's main UI is
        // active.
        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID).GetOpennedUi(XBModuleDefine.DefineVirtualJoystick.UI_MAIN).gameObject.activeSelf)
        {
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, SteinSceneManager.GetInstance().showChat);
        }

        // While a player guide is open, main-quest processing is skipped.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
            return;
        RoleCharacter.GetInstance().RolePlayer.questManager.ProcessMainQuest();
    }

    public override void OnStop(object param = null)
    {
        // Closing the popup is what pushes the newly learned skill onto the joystick button.
        SkillIconMoveComplete();
    }

    public override string DefaultLayer
    {
        get { return "under_main"; }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
}
