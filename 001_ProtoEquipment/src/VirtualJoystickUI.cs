/*
 * Drives an on-screen joystick and skill-button panel and runs the step-by-step tutorial flows
 * built on those buttons. The UI system calls OnPostWidgetAssemble once per widget, which fills
 * dictionaries keyed by "Fire" button names. OnOpenBegin and OnOpenComplete then subscribe to
 * role, item, scene and skill events and hand this object to the input handler; OnStop and
 * OnCloseComplete remove those subscriptions. Each LateUpdate copies the stick axes, redraws
 * cooldown fills and effects, polls the pending tutorial triggers, and hides combat buttons in
 * city scenes after a quiet spell. Buttons are reparented between two layout roots, mRoot4 and
 * mRoot10, and every lookup of the Fight, UnFight and Npc groups goes through whichever root is
 * current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Execution;
public class VirtualJoystickUI : ASteinUIBase, IVirtualJoystick
{
    //子接口
    public float GetAxis(string name)
    {
        if (axisDic.ContainsKey(name))
        {
            return axisDic[name];
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// stickRoot and btnRoot are found by child path when the "stick_area" widget is assembled. The
    /// visibility toggle and OnDisable switch their first children on and off.
    /// </summary>
    private GameObject stickRoot;
    private GameObject btnRoot;
    private GameObject freeViewRoot;
    private GameObject skillRoot;
    private GameObject skillObj;
    private GameObject defaultSkillObj;
    private GameObject shiftSkillObj;
    private GameObject steinAreaObj;
    private GameObject jumpSkillObj;
    private GameObject rollSkillObj;
    private GameObject mStickTop;
    /// <summary>
    /// Visibility state for the stick and button groups and the "under_main" layer. The showHideUI
    /// button flips it, and OnDisable sets it back to true.
    /// </summary>
    private bool mShowHideUI = true;

    /// <summary>
    /// Set by ShowMoveGuide. LateUpdate clears it and ends the move guide on the first frame the
    /// role is moving, so StopMoveGuide runs once per guide.
    /// </summary>
    private bool NeedShowSkillGuide = false;

    private GameObject mSubButton;
    /// <summary>
    /// Reads the pressed state of the button registered under this ButtonName. Unknown names report
    /// false rather than throwing.
    /// </summary>
    public bool GetButton(string name)
    {
        if (buttonDic.ContainsKey(name))
        {
            return buttonDic[name].ButtonValue;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Touch position of the named button, or Vector2.zero when no button has that name.
    /// </summary>
    public Vector2 GetButtonPos(string name)
    {
        if (buttonDic.ContainsKey(name))
        {
            return buttonDic[name].ButtonTouch;
        }
        else
        {
            return Vector2.zero;
        }
    }

    /// <summary>
    /// Glow object on the main equipment button (Fire20). UpdateMainButtonEffect turns it on only
    /// while some equipment skill is off cooldown.
    /// </summary>
    private GameObject mMainButtonEff;
    /// <summary>
    /// Counts the ring of skills as being dragged only while its control is active in the
    /// hierarchy, enabled, and has swept more than 10 in maxDragAngle. A drag of 10 or less, or a
    /// disabled ring, reports false.
    /// </summary>
    public bool IsRotate()
    {
        if (mRoot4Rotate.gameObject.activeInHierarchy && mRoot4Rotate.enabled)
        {
            return mRoot4Rotate.maxDragAngle > 10f;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Weapon button state filled in by FushenDataEvt. UpdateWeaponCD reads weaponInfo only while
    /// UpdateWeaponSkillCd is true.
    /// </summary>
    private GameObject weaponSkillObj;
    private bool UpdateWeaponSkillCd = false;
    private XBSkillInfo weaponInfo;
    /// <summary>
    /// Runs after every Update. The stick axes are copied first, then timers and cooldown visuals
    /// are refreshed, then the tutorial checks are polled. Each step reads state the others leave
    /// alone, so the order matters only for what appears in the same frame.
    /// </summary>
    void LateUpdate()
    {
        UpdateStick();
        UpdateDrug();
        // Ends the move tutorial as soon as the player actually walks.
        if (NeedShowSkillGuide && RoleCharacter.GetInstance().IsMoving)
        {
            NeedShowSkillGuide = false;
            StopMoveGuide();
        }
        UpdateButtonCD();
        UpdateMainButtonEffect();
        UpdateShiftSkillGuide();
        UpdateJumpSkillGuide();
        UpdateSkill();


        // Fight buttons auto-hide only in City and MainCity scenes. BattleStateChange or a tap on
        // the main button stamps mOutBattleTime. Once more than 5 real seconds pass, for example a
        // stamp at 100.0 seen at 105.1, the timer resets to -1 so the hide fires once.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.City || SteinSceneManager.GetInstance().sceneType == SceneType.MainCity)
        {
            if (mOutBattleTime > 0f && Time.realtimeSinceStartup - mOutBattleTime > 5f)
            {
                mOutBattleTime = -1f;
                this.ShowHideFightBtns(false);
            }
        }
    }

    /// <summary>
    /// Builds the dictionary key for a skill index: 3 gives "Fire3", 40 gives "Fire40". These keys
    /// match the ButtonName values stored in buttonDic.
    /// </summary>
    public static string GetButtonKey(int index)
    {
        return "Fire" + index;
    }
    /// <summary>
    /// Stick component found on the "stick_area" widget. It stays null if that widget lacks a
    /// SteinJoystick, and UpdateStick then does nothing.
    /// </summary>
    private SteinJoystick mStick;
    private UIRenderEffect autoFindRoadTxEff;

    /// <summary>
    /// Helper added to the free-view widget. The jump tutorial disables it so the camera cannot be
    /// dragged during the guided jump.
    /// </summary>
    private FreedomViewHelper fvh;

    /// <summary>
    /// Starts the first-skill tutorial. It cancels any pending move-guide stop and shows the skill
    /// panel. It records the guide index that DefaultButtonClick later reads step 2 from, lights
    /// the skillEff effect on Fire1 to Fire8, and points step 1 at the default button. A 10-second
    /// ClosePlayerGuide timer is queued and recorded so OnDestroy can cancel it.
    /// </summary>
    public void ShowSkillGuide(int guideindex)
    {
        NeedShowSkillGuide = false;
        closeGuide = true;
        ShowOrHideSKillObj(true);
        unlockSkillGuideIndex = guideindex;

        XBSkillList skillList = RoleCharacter.GetInstance().RoleCombatController.combatSkillList;
        if (skillList != null)
        {
            List<IIconContent> contents = skillList.GetIconConfig();
            // Puts the first entry of the combat icon config on Fire0, then resizes that sprite to
            // its native pixel size. An empty config list makes contents[0] throw.
            UpdateButtonIcon(0, contents[0]);
            iconDic[BUTTON_SEQUENCE[0]].GetComponent<UISprite>().MakePixelPerfect();
        }
        // Positions 1 to 8 of BUTTON_SEQUENCE are "Fire1" to "Fire8", the ring of combat skills.
        for (int i = 1; i <= 8; i++)
        {

            string key = BUTTON_SEQUENCE[i];
            GameObject effectObj = buttonDic[key].transform.Find("skillEff").gameObject;
            if (effectObj != null)
            {
                effectObj.SetActive(true);
                ParticleEffectProxy effect = new ParticleEffectProxy(effectObj);
                effect.Play((23290).ToString());
            }
        }

        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(defaultSkillObj, DefaultButtonClick, guideindex, 1);
        closeGuideResult = Executors.RunOnCoroutine(ClosePlayerGuide());
        guideResult.Add(closeGuideResult);
    }
    /// <summary>
    /// Every coroutine started by the tutorial flows is appended here so OnDestroy can cancel them
    /// all. Entries are not removed when they finish; the list is only emptied on destroy.
    /// </summary>
    private List<Albenor.Commons.Asynchronous.IAsyncResult> guideResult = new List<Albenor.Commons.Asynchronous.IAsyncResult>();
    /// <summary>
    /// Handle of the most recent ClosePlayerGuide timer. DefaultButtonClick cancels it and starts a
    /// fresh one, which restarts the 10-second countdown.
    /// </summary>
    private Albenor.Commons.Asynchronous.IAsyncResult closeGuideResult;
    /// <summary>
    /// Calls Cancel on every recorded coroutine result, skipping null entries, and then empties the
    /// list.
    /// </summary>
    void OnDestroy()
    {
        if (guideResult != null && guideResult.Count > 0)
        {
            foreach (Albenor.Commons.Asynchronous.IAsyncResult result in guideResult)
            {
                if (result != null)
                {
                    result.Cancel();
                }
            }
        }
        guideResult.Clear();
    }

    /// <summary>
    /// Callback for step 1 of the first-skill guide. It performs the normal button-1 action, then
    /// loads step 2 of the same guide, whose value string holds the newly unlocked skill index. A
    /// value of "3" points step 2 at "Fire3" with GuideSkillBtnOnClick. A missing step logs and
    /// stops before any effect cleanup. A non-numeric value makes int.Parse throw.
    /// </summary>
    void DefaultButtonClick()
    {
        RoleCharacter.GetInstance().RolePlayer.HandleButton1Click();
        //判断是否有新技能
        PlayerGuideData unlockSkillGuide = PlayerGuideManager.GetInstance().GetPlayerGuide(unlockSkillGuideIndex, 2);
        if (unlockSkillGuide == null)
        {
            Debug.LogError("-------------->>>>>> guide is null" + unlockSkillGuideIndex);
            return;
        }
        unlockSkillIndex = int.Parse(unlockSkillGuide.value);
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(buttonDic[GetButtonKey(unlockSkillIndex)].gameObject, GuideSkillBtnOnClick, unlockSkillGuideIndex, 2);
        // Removes the first child of each ring button's skillEff object. A button without such a
        // child throws, but the catch logs it so the guide timer below is still restarted.
        try
        {
            for (int i = 1; i <= 8; i++)
            {

                string key = BUTTON_SEQUENCE[i];
                GameObject effectObj = buttonDic[key].transform.Find("skillEff").gameObject;
                if (effectObj != null)
                {
                    Destroy(effectObj.transform.GetChild(0).gameObject);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }

        if (closeGuideResult != null)
        {
            closeGuideResult.Cancel();
        }
        closeGuide = true;
        closeGuideResult = Executors.RunOnCoroutine(ClosePlayerGuide());
        guideResult.Add(closeGuideResult);
    }

    /// <summary>
    /// Auto-close for the skill tutorial. After 10 seconds, if closing is still wanted and the
    /// guide module UI is open, it closes that UI and switches auto-fight back on. The skillEff
    /// objects on Fire1 to Fire8 are turned off either way, and any lookup error is only logged.
    /// </summary>
    IEnumerator ClosePlayerGuide()
    {
        yield return new WaitForSeconds(10);
        if (closeGuide && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0);
            AutoFightManager.GetInst().SetAutoFightState(true);
        }
        try
        {
            for (int i = 1; i <= 8; i++)
            {

                string key = BUTTON_SEQUENCE[i];
                GameObject effectObj = buttonDic[key].transform.Find("skillEff").gameObject;
                if (effectObj != null)
                {
                    effectObj.SetActive(false);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Gate read by ClosePlayerGuide. ShowSkillGuide and DefaultButtonClick set it to true.
    /// </summary>
    private bool closeGuide = false;

    /// <summary>
    /// Starts the move tutorial. It hides the skill panel, adds a looping TweenPosition that slides
    /// the stick knob toward (50, 60, 0), and points guide 1012 step 1 at the stick area with no
    /// click callback. The guide ends through the LateUpdate movement check.
    /// </summary>
    public void ShowMoveGuide()
    {
        NeedShowSkillGuide = true;
        ShowOrHideSKillObj(false);
        var tp = mStickTop.AddComponent<TweenPosition>();
        tp.to = new Vector3(50, 60, 0);
        tp.style = UITweener.Style.Loop;
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(steinAreaObj, null, 1012, 1);
    }

    /// <summary>
    /// Undoes ShowMoveGuide: shows the skill panel again, destroys the knob's TweenPosition, and
    /// closes the guide module UI.
    /// </summary>
    public void StopMoveGuide()
    {
        ShowOrHideSKillObj(true);
        var tp = mStickTop.GetComponent<TweenPosition>();
        Destroy(tp);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0);
    }

    /// <summary>
    /// Armed by guide 2001 either here or in SkillGuideOcc. UpdateShiftSkillGuide polls it every
    /// frame and clears it once the guide fires.
    /// </summary>
    private bool showShiftSkill = false;
    //display guide type shift skill on monster
    //or careers enter combat
    public void ShowShiftSkillGuide(int guideIndex)
    {
        switch (guideIndex)
        {
            case 2001:
                showShiftSkill = true;
                break;
            case 2005:
                PlayJumpSkillGuide(guideIndex);
                break;
            case 2049://翻滚技能引导
                AutoFightManager.GetInst().SetAutoFightState(false);
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(rollSkillObj, delegate
                {
                    RoleCharacter.GetInstance().CastSkillByIndex(5);
                    guideResult.Add(Executors.RunOnCoroutine(DelayAutoFight()));
                }, guideIndex, 1);
                guideResult.Add(Executors.RunOnCoroutine(ClickRollSkill()));
                break;
        }
    }

    /// <summary>
    /// Re-enables auto-fight 0.1 s after the guided cast instead of in the same frame as the cast.
    /// </summary>
    IEnumerator DelayAutoFight()
    {
        yield return new WaitForSeconds(0.1f);
        AutoFightManager.GetInst().SetAutoFightState(true);
    }

    /// <summary>
    /// Idle-frame counter for the stick area. DisAbleMove starts it at 1 and UpdateJumpSkillGuide
    /// resets it to 0.
    /// </summary>
    private int mDisableMove = 0;
    /// <summary>
    /// While the stick area's collider is off, each frame the role stands still adds one to the
    /// counter. The post-increment compares the old value, so starting from 1 the collider comes
    /// back on the 21st idle frame. Frames spent moving neither count nor reset the counter.
    /// </summary>
    void UpdateJumpSkillGuide()
    {
        if (!steinAreaObj.GetComponent<BoxCollider>().enabled)
        {
            if (RoleCharacter.GetInstance().IsMoving == false)
            {
                if (mDisableMove++ > 20)
                {
                    mDisableMove = 0;
                    steinAreaObj.GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Disables stick input only when the jump skill (Fire40) is nearly ready. With cdTime 10 and
    /// remainCdTime 0.5 the ratio is 0.05, which is not above 0.1, so the collider is turned off
    /// and the idle counter starts. A remaining time of 2 gives 0.2 and returns without change.
    /// </summary>
    public void DisAbleMove()
    {
        XBSkillInfo info = iconDic["Fire40"].Content as XBSkillInfo;
        bool isJumpLess40 = info.remainCdTime / info.cdTime > 0.1;
        if (isJumpLess40)
        {
            return;
        }
        else
        {
            steinAreaObj.GetComponent<BoxCollider>().enabled = false;
            mDisableMove = 1;
        }
    }

    /// <summary>
    /// Toggles the stick, skill buttons and free-view area together. ShowHideControl below leaves
    /// the free-view area alone.
    /// </summary>
    public void ShowHideAll(bool bShow)
    {

        stickRoot.gameObject.SetActive(bShow);
        btnRoot.gameObject.SetActive(bShow);
        freeViewRoot.gameObject.SetActive(bShow);
    }
    public void ShowHideControl(bool bShow)
    {

        stickRoot.gameObject.SetActive(bShow);
        btnRoot.gameObject.SetActive(bShow);
    }

    /// <summary>
    /// Keeps the Fight and UnFight groups of the current layout in opposite states, calling
    /// SetActive only when a state actually changes. The Fire0 button component is enabled only
    /// while combat buttons show, so that button stops handling input when they are hidden.
    /// </summary>
    public void ShowHideFightBtns(bool bShow)
    {
        if( this.GetFightObj().activeSelf != bShow)
        {
            this.GetFightObj().SetActive(bShow);
        }

        if (this.GetUnFightObj().activeSelf == bShow)
        {
            this.GetUnFightObj().SetActive(!bShow);
        }

        if (bShow)
        {
            this.buttonDic[VirtualJoystickUI.BUTTON_SEQUENCE[0]].enabled = true;
        }
        else
        {
            this.buttonDic[VirtualJoystickUI.BUTTON_SEQUENCE[0]].enabled = false;
        }
    }

    /// <summary>
    /// Loop flag for ProcessMainQuest. ShowJumpSkillGuide resets it before starting a new poll.
    /// </summary>
    private bool isJumpFinished = false;
    /// <summary>
    /// Step 1 of jump guide 2005. It sets the role's jump-guide flag and hides the stick area, the
    /// jump button's collider and free view, so only the guide prompt accepts input. It turns the
    /// role to a fixed point and points the guide at the jump button. The click callback moves
    /// along the direction (89,0,95)-(75,0,187) = (14,0,-92), normalised to about (0.150, 0,
    /// -0.989), removes step 2 and casts the jump. When step 1 is not open, the later steps are
    /// tried instead.
    /// </summary>
    void PlayJumpSkillGuide(int guideIndex)
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 1))
        {
            RoleCharacter.GetInstance().JumpSkillGuideOcc = true;

            steinAreaObj.SetActive(false);
            jumpSkillObj.GetComponent<BoxCollider>().enabled = false;
            fvh.enabled = false;

            RoleCharacter.GetInstance().FaceTo(new Vector3(89, 141, 95));

            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(jumpSkillObj, delegate
            {
                Vector3 dir = new Vector3(89, 0, 95) - new Vector3(75, 0, 187);
                RoleCharacter.GetInstance().MoveController.MoveToDir(dir.normalized);
                //移除引导2
                PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(2005, 2);
                RoleCharacter.GetInstance().GuideCastJumpSkill();
            }, guideIndex, 1);

            guideResult.Add(Executors.RunOnCoroutine(ClickJumpSkill()));
        }
        else
        {
            ShowJumpSkillGuide(guideIndex);
        }
    }

    /// <summary>
    /// Fallback if the player ignores step 1 for 5 s. It closes the guide UI and makes the same
    /// move and jump as the click callback, but does not remove step 2.
    /// </summary>
    IEnumerator ClickJumpSkill()
    {
        yield return new WaitForSeconds(5f);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0);
            Vector3 dir = new Vector3(89, 0, 95) - new Vector3(75, 0, 187);
            RoleCharacter.GetInstance().MoveController.MoveToDir(dir.normalized);
            RoleCharacter.GetInstance().GuideCastJumpSkill();
        }
    }

    /// <summary>
    /// Tries steps 3, 4 and 5 of guide 2005 in order, casts the jump for the first one that is
    /// open, and removes that step. Step 3 also starts ProcessMainQuest. When none is open the
    /// guide is over: the role flag is cleared, one more jump is cast, and the stick area, jump
    /// collider and free view come back.
    /// </summary>
    void ShowJumpSkillGuide(int guideIndex)
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 3))
        {
            RoleCharacter.GetInstance().GuideCastJumpSkill();
            //移除引导3
            PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(2005, 3);
            //移动到月归渡任务点
            isJumpFinished = false;
            guideResult.Add(Executors.RunOnCoroutine(ProcessMainQuest()));
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 4))
        {
            RoleCharacter.GetInstance().GuideCastJumpSkill();
            //移除引导4
            PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(2005, 4);
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 5))
        {
            RoleCharacter.GetInstance().GuideCastJumpSkill();
            //移除引导5
            PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(2005, 5);
        }
        else
        {
            //引导结束
            RoleCharacter.GetInstance().JumpSkillGuideOcc = false;
            RoleCharacter.GetInstance().GuideCastJumpSkill();

            steinAreaObj.SetActive(true);
            jumpSkillObj.GetComponent<BoxCollider>().enabled = true;
            fvh.enabled = true;
        }
    }

    /// <summary>
    /// Role position from the previous ProcessMainQuest iteration. It starts at Vector3.zero and
    /// keeps its last value between runs.
    /// </summary>
    private Vector3 pos;
    /// <summary>
    /// Waits for the role to stop after the guided jump. When the skill manager reports a jump in
    /// progress, one extra frame passes, but the comparison below still runs afterwards. Two checks
    /// in a row that see exactly the same position advance the main quest, end the loop and restore
    /// both colliders. Any exception ends the loop without advancing the quest.
    /// </summary>
    IEnumerator ProcessMainQuest()
    {
        while (!isJumpFinished)
        {
            if (XBRolePlayerSkillManager.GetInstance().IsJump)
            {
                yield return null;
            }
            try
            {
                if (RoleCharacter.GetInstance().GetTransform.position == pos)
                {
                    RoleCharacter.GetInstance().RolePlayer.questManager.ProcessMainQuest();
                    isJumpFinished = true;
                    //设置月归渡caster和选择区可用
                    steinAreaObj.GetComponent<BoxCollider>().enabled = true;
                    jumpSkillObj.GetComponent<BoxCollider>().enabled = true;
                }
                pos = RoleCharacter.GetInstance().GetTransform.position;
            }
            catch (Exception)
            {
                isJumpFinished = true;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Waits 0.1 s, then polls each frame until the jump skill's remaining cooldown is at most 40%
    /// of its total; with cdTime 5 that is 2 s or less. It then casts the jump and removes step 3.
    /// The two coroutines below differ only in the step they remove.
    /// </summary>
    IEnumerator DelayCastJumpSkill()
    {
        yield return new WaitForSeconds(0.1f);
        XBSkillInfo info = iconDic["Fire40"].Content as XBSkillInfo;
        while (info.remainCdTime / info.cdTime > 0.4)
        {
            yield return null;
        }
        RoleCharacter.GetInstance().GuideCastJumpSkill();
        //移除引导3
        PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(2005, 3);
    }
    IEnumerator DelayCastJumpSkill2()
    {
        yield return new WaitForSeconds(0.1f);
        XBSkillInfo info = iconDic["Fire40"].Content as XBSkillInfo;
        while (info.remainCdTime / info.cdTime > 0.4)
        {
            yield return null;
        }
        RoleCharacter.GetInstance().GuideCastJumpSkill();
        //移除引导4
        PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(2005, 4);
    }

    IEnumerator DelayCastJumpSkill3()
    {
        yield return new WaitForSeconds(0.1f);
        XBSkillInfo info = iconDic["Fire40"].Content as XBSkillInfo;
        while (info.remainCdTime / info.cdTime > 0.4)
        {
            yield return null;
        }
        RoleCharacter.GetInstance().GuideCastJumpSkill();
        //移除引导5
        PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(2005, 5);
    }

    /// <summary>
    /// Fallback for the roll guide 2049. If its UI is still open after 5 s, it closes it, casts
    /// skill index 5, and turns auto-fight on 0.1 s later, like the click callback.
    /// </summary>
    IEnumerator ClickRollSkill()
    {
        yield return new WaitForSeconds(5f);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0);
            RoleCharacter.GetInstance().CastSkillByIndex(5);
            yield return new WaitForSeconds(0.1f);
            AutoFightManager.GetInst().SetAutoFightState(true);
        }
    }

    /// <summary>
    /// Chooses the trigger for the shift-skill guide by career. Careers 0, 1 and 2 wait for a
    /// nearby target, and career 3 waits for combat. For any other career the flag stays set and
    /// nothing fires.
    /// </summary>
    void UpdateShiftSkillGuide()
    {
        if (!showShiftSkill)
        {
            return;
        }
        switch (RoleCharacter.GetInstance().RolePlayer.Career)
        {
            case 1:
            case 2:
                UpdateMonsterDist();
                break;
            case 0:
                UpdateMonsterDist();
                break;
            case 3:
                inCombatEntered();
                break;
        }
    }

    /// <summary>
    /// Fires once when the current target is within 8 units. A distance of 7.5 or exactly 8.0 both
    /// qualify. The flag is cleared first, then the role faces the target and guide 2001 step 1
    /// points at the shift button with HandleButton2Click as its action.
    /// </summary>
    void UpdateMonsterDist()
    {//怪物距离
        if (RoleCharacter.GetInstance().Target == null)
        {
            return;
        }
        if (Vector3.Distance(RoleCharacter.GetInstance().GetTransform.position, RoleCharacter.GetInstance().Target.GetTransform.position) <= 8f)
        {
            showShiftSkill = false;
            RoleCharacter.GetInstance().FaceTo(RoleCharacter.GetInstance().Target.GetTransform.position);
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(shiftSkillObj, RoleCharacter.GetInstance().RolePlayer.HandleButton2Click,2001,1);
        }
    }


    /// <summary>
    /// Combat-entry variant of the same guide. Auto-fight is turned off first so it does not act
    /// before the guided press.
    /// </summary>
    void inCombatEntered()
    {//进入战斗
        if (RoleCharacter.GetInstance().InCombat)
        {
            showShiftSkill = false;
            AutoFightManager.GetInst().SetAutoFightState(false);
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(shiftSkillObj, RoleCharacter.GetInstance().RolePlayer.HandleButton2Click,2001,1);
        }
    }

    /// <summary>
    /// Armed by PlaySkillUnlockEff and consumed by UpdateSkill. timeLeftRefreshSkill counts seconds
    /// since arming despite its name.
    /// </summary>
    private bool refreshSkill = false;
    private float timeLeftRefreshSkill = 0f;
    /// <summary>
    /// unlockSkillIndex is a skill or button index, used with GetButtonKey. unlockSkillGuideIndex
    /// is a guide id such as 2013, not an index.
    /// </summary>
    private int unlockSkillIndex;
    private int unlockSkillGuideIndex;
    
    /// <summary>
    /// Starts the guide for a newly unlocked skill, chosen by guide id. 2013 and 2014 turn the role
    /// to the target and use GuideSkillBtnOnClick. 2050 replays the button's left_time effect for 5
    /// s and, on click, casts the first equipment skill and clears mNeedAutoFight. 2051 flies along
    /// the server jump points. 2012 chains steps 1, 2 and 3 on the same button. Other ids do
    /// nothing here.
    /// </summary>
    void SkillGuideOcc()
    {
        switch (unlockSkillGuideIndex)
        {
            case 2001:
                showShiftSkill = true;
                break;
            case 2013:
            case 2014:
                if (RoleCharacter.GetInstance().Target != null)
                {
                    RoleCharacter.GetInstance().FaceTo(RoleCharacter.GetInstance().Target.GetTransform.position);
                }
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(buttonDic[GetButtonKey(unlockSkillIndex)].gameObject, GuideSkillBtnOnClick, unlockSkillGuideIndex, 1);
                break;
            case 2050:
                if (RoleCharacter.GetInstance().Target != null)
                {
                    RoleCharacter.GetInstance().FaceTo(RoleCharacter.GetInstance().Target.GetTransform.position);
                }
                GameObject leftTime = buttonDic[GetButtonKey(unlockSkillIndex)].gameObject.transform.Find("left_time").gameObject;
                // Turning the object off and on again makes Unity rerun its disable and enable
                // callbacks, which restarts anything started on enable.
                leftTime.SetActive(false);
                leftTime.SetActive(true);
                VirualStickButtonEffectControl effectControl = leftTime.EnsureComponent<VirualStickButtonEffectControl>();
                effectControl.Init(5f);
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(buttonDic[GetButtonKey(unlockSkillIndex)].gameObject, () =>
                {
                    XBSkillInfo info = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList()[0] as XBSkillInfo;
                    RoleCharacter.GetInstance().CastMagicSpriteSkill(info, true);
                    RoleCharacter.GetInstance().mNeedAutoFight = false;
                }, unlockSkillGuideIndex, 1);
                break;
            case 2051:
                if (RoleCharacter.GetInstance().Target != null)
                {
                    RoleCharacter.GetInstance().FaceTo(RoleCharacter.GetInstance().Target.GetTransform.position);
                }
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(buttonDic[GetButtonKey(unlockSkillIndex)].gameObject, () =>
                {
                    List<Vector3> jumpPoints = new List<Vector3>();
                    List<int> jumpAnimIds = new List<int>();
                    for (int i = 0; i < GameMainManager.GetInstance().mFlyPointNotify.Count; i++)
                    {
                        jumpAnimIds.Add(GameMainManager.GetInstance().mFlyPointNotify[i].actionId);
                        // Each notify point's z goes into Unity's y and its y into Unity's z, so a
                        // point (x=10, y=20, z=3) becomes (10, 3, 20).
                        jumpPoints.Add(new Vector3(GameMainManager.GetInstance().mFlyPointNotify[i].x, GameMainManager.GetInstance().mFlyPointNotify[i].z, GameMainManager.GetInstance().mFlyPointNotify[i].y));
                    }
                    bool QuestJump = true;
                    // On completion, successful or not, the jump button is hidden through
                    // ShowOrHideJumpSkillObj(false). If the jump reported an exception, it is
                    // rethrown and caught here, and the role is placed at the last point's x and z
                    // truncated to integers: 12.7 becomes 12.
                    RoleCharacter.GetInstance().JumpTo(jumpAnimIds, jumpPoints).Callbackable().OnCallback((ar) =>
                    {
                        try
                        {
                            QuestJump = false;
                            ShowOrHideJumpSkillObj(false);
                            if (ar.Exception != null)
                            {
                                throw ar.Exception;
                            }
                        }
                        catch (Exception)
                        {
                            RoleCharacter.GetInstance().SetPos((int)jumpPoints[jumpPoints.Count - 1].x, (int)jumpPoints[jumpPoints.Count - 1].z);
                        }
                    });
                }, unlockSkillGuideIndex, 1);
                break;
            case 2012:
                if (RoleCharacter.GetInstance().Target != null)
                {
                    RoleCharacter.GetInstance().FaceTo(RoleCharacter.GetInstance().Target.GetTransform.position);
                }
                // Each callback registers the next step on the same button: step 1 runs
                // GuideSkillBtnOnClick, step 2 casts the skill, and step 3 casts it again.
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(buttonDic[GetButtonKey(unlockSkillIndex)].gameObject, delegate
                    {
                        GuideSkillBtnOnClick();
                        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(buttonDic[GetButtonKey(unlockSkillIndex)].gameObject, delegate
                        {
                            RoleCharacter.GetInstance().CastSkillByIndex(unlockSkillIndex);
                            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(buttonDic[GetButtonKey(unlockSkillIndex)].gameObject, delegate
                            {
                                RoleCharacter.GetInstance().CastSkillByIndex(unlockSkillIndex);
                            }, unlockSkillGuideIndex, 3);
                        }, unlockSkillGuideIndex, 2);
                    }, unlockSkillGuideIndex, 1);
                break;
        }
    }

    /// <summary>
    /// Casts the unlocked skill, then hides that button's skillEff object. A missing button key or
    /// child throws inside the try and is only logged, so the cast still happens.
    /// </summary>
    void GuideSkillBtnOnClick()
    {
        RoleCharacter.GetInstance().CastSkillByIndex(unlockSkillIndex);
        try
        {
            GameObject effectObj = buttonDic[GetButtonKey(unlockSkillIndex)].transform.Find("skillEff").gameObject;
            if (effectObj != null)
            {
                effectObj.SetActive(false);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Rebuilds the weapon button from the item list. A null list, or no item with a nonzero gridId
    /// and skill id, hides the button and stops cooldown updates. Otherwise the first match
    /// supplies weaponInfo, looked up by item.skillId, and the icon. Any exception is logged and
    /// leaves the previous state in place.
    /// </summary>
    void FushenDataEvt()
    {
        try
        {
            if (BrushManDataManager.GetInstance().RoleIceceptItemList == null)
            {
                this.UpdateWeaponSkillCd = false;
                this.weaponInfo = null;
                this.weaponSkillObj.SetActive(false);
                return;
            }

            List<RoleIceceptItem> items = BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(delegate(RoleIceceptItem o)
            {
                return o.gridId != 0 && o.item.SkillItem.skillId != 0;
            });
            if (items.Count > 0)
            {
                this.weaponSkillObj.SetActive(true);
                this.UpdateWeaponSkillCd = true;
                weaponInfo = RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.GetSkill(items[0].item.skillId);
                weaponIcon.IconID = items[0].item.skillIconId;
                
            }
            else
            {
                UpdateWeaponSkillCd = false;
                weaponInfo = null;
                weaponSkillObj.SetActive(false);
            }
        }
        catch (Exception e)
        {
            SLog.Log(this, e.ToString());
        }
    }

    private UISprite weaponCdSpt;
    private UIIcon weaponIcon;
    private UILabel weaponeCdLabel;
    private GameObject weaponEffect;
    /// <summary>
    /// Uses the same item filter as FushenDataEvt and casts the first matching item's skill. A
    /// click with no match does nothing.
    /// </summary>
    void WeaponBtnOnClick(GameObject go)
    {
        List<RoleIceceptItem> items = BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(delegate(RoleIceceptItem o)
            {
                return o.gridId != 0 && o.item.SkillItem.skillId != 0;
            });
        if (items.Count > 0)
        {
            RoleCharacter.GetInstance().CastMagicSpriteSkill(RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.GetSkill(items[0].item.skillId), true);
        }
    }

    /// <summary>
    /// Draws the weapon cooldown as a fill that grows toward full. With cdTime 10 and remainCdTime
    /// 2.3 the label shows "3" and the fill is 0.77. At zero the label clears, the fill is 1 and
    /// the ready effect turns on. The skill buttons in UpdateButtonCD use the opposite direction,
    /// remaining over total.
    /// </summary>
    void UpdateWeaponCD()
    {
        if (!UpdateWeaponSkillCd || weaponInfo == null)
        {
            return;
        }
        if (weaponInfo.remainCdTime == 0f)
        {
            weaponeCdLabel.text = string.Empty;
            weaponCdSpt.fillAmount = 1f;
            weaponEffect.SetActive(true);
        }
        else
        {
            if (weaponEffect.activeInHierarchy)
            {
                weaponEffect.SetActive(false);
            }
            this.weaponeCdLabel.text = Mathf.CeilToInt(weaponInfo.remainCdTime).ToString();
            if (weaponInfo.cdTime != 0f)
            {
                weaponCdSpt.fillAmount = 1f - weaponInfo.remainCdTime / weaponInfo.cdTime;
            }
            else
            {
                weaponCdSpt.fillAmount = 1f;
            }
        }
    }


    /// <summary>
    /// Syncs the stick once more, then forces the stick group, button group and the main
    /// displayer's "under_main" layer visible. A panel hidden with the showHideUI toggle therefore
    /// does not stay hidden after the panel is disabled.
    /// </summary>
    public void OnDisable()
    {
        UpdateStick();
        mShowHideUI = true;
        this.stickRoot.transform.GetChild(0).gameObject.SetActive(mShowHideUI);
        this.btnRoot.transform.GetChild(0).gameObject.SetActive(mShowHideUI);
        var displayer = SteinGUIManager.GetInstance().GetDisplayer("Main");
        displayer.GetLayer("under_main").gameObject.SetActive(mShowHideUI);
    }
    public override void OnStart(object param = null)
    {
    }

    /// <summary>
    /// Subscribes to role, skill-layout and item events. OnStop removes exactly these. The battle,
    /// scene and main-button subscriptions are paired separately in OnOpenComplete and
    /// OnCloseComplete.
    /// </summary>
    public override void OnOpenBegin()
    {
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt += new SteinTypeValueDele(AttChangeEvt);
        RoleCharacter.GetInstance().actorTargetChangeEvt += this.ActorTargetChangeEvt;
        GeniusManager.GetInstance().OnSkillShowType += OnSkillRootTypeChInvoke;
        GeniusManager.GetInstance().OnSkillSwitchByID += OnSkillIndexChangeInvoke;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += this.HandleRedDrugUpdateEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += this.HandleRedDrugNumChangeEvt;
        RoleCharacter.GetInstance().ActorModel.OnPowChange += this.PowChange;
    }

    /// <summary>
    /// Reacts only to the SP_MAT_CD_ZERO attribute. While the role has state 282854, buttons whose
    /// skill has resistType 0 stop showing cooldown and get a full CD sprite, and other registered
    /// buttons use cooldown again. Because &amp;&amp; binds tighter than ||, having state 282848
    /// sends every index into the first branch. Without state 282854, every registered button goes
    /// back to showing cooldown.
    /// </summary>
    void AttChangeEvt(int type, int value)
    {
        if((ATTRIBUTE_ID)type != ATTRIBUTE_ID.SP_MAT_CD_ZERO)
        {
            return;
        }

        if(RoleCharacter.GetInstance().ActorModel.HaveState(282854))
        {
            // The loop index is a position in BUTTON_SEQUENCE bounded by iconDic.Count, so with
            // all 15 buttons registered it covers "Fire0" through "Fire40".
            for (var i = 0; i < this.iconDic.Count; i++)
            {
                if (this.iconDic.ContainsKey(VirtualJoystickUI.BUTTON_SEQUENCE[i]) && this.iconDic[VirtualJoystickUI.BUTTON_SEQUENCE[i]].Content != null && (this.iconDic[VirtualJoystickUI.BUTTON_SEQUENCE[i]].Content as XBSkillInfo).resistType == 0 || RoleCharacter.GetInstance().ActorModel.HaveState(282848))
                {
                    this.iconDic[VirtualJoystickUI.BUTTON_SEQUENCE[i]].useCd = false;
                    if (this.iconDic[VirtualJoystickUI.BUTTON_SEQUENCE[i]].mCDSprite != null)
                    {
                        this.iconDic[VirtualJoystickUI.BUTTON_SEQUENCE[i]].mCDSprite.fillAmount = 1f;
                    }
                }
                else if (this.iconDic.ContainsKey(VirtualJoystickUI.BUTTON_SEQUENCE[i]))
                {
                    this.iconDic[VirtualJoystickUI.BUTTON_SEQUENCE[i]].useCd = true;
                }
            }
        }
        else if(!RoleCharacter.GetInstance().ActorModel.HaveState(282854))
        {
            for (var i = 0; i < this.iconDic.Count; i++)
            {
                if (this.iconDic.ContainsKey(VirtualJoystickUI.BUTTON_SEQUENCE[i]))
                {
                    this.iconDic[VirtualJoystickUI.BUTTON_SEQUENCE[i]].useCd = true;
                }
            }
        }
    }

    /// <summary>
    /// Runs once the widgets exist. It gives the ring positions 1 to 8 (Fire1 to Fire8) rotation
    /// with the drag ring; a key not in BUTTON_SEQUENCE gets index -1 and no rotation. Then it
    /// refreshes the drug slot and power effects, forces a layout rebuild, registers with the input
    /// handler, and loads the combat icons. It subscribes to battle and scene events, starts or
    /// skips the move guide, and sets fight buttons and drug visibility for the scene.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        foreach (var key in buttonDic.Keys)
        {
            int index = BUTTON_SEQUENCE.IndexOf(key);
            buttonDic[key].SetRotateControl(mRoot4Rotate, (index >= 1 && index <= 8));
        }

        RefreshDrug();
        PowChange();

        this.SetSkillShowType(true);

        // Only a VirtualJoysticInputHandler can read this joystick. With any other handler a
        // warning is logged and GetAxis and GetButton are never polled.
        var handler = SteinInputManager.GetInstance().InputHandler as VirtualJoysticInputHandler;
        if (handler == null)
        {
            Debug.LogWarning("No VirtualJoysticInputHandler founded, this virtual joystick will not work！");
        }
        else
        {
            handler.SetJoystick(this);
        }
        XBSkillList skillList = RoleCharacter.GetInstance().RoleCombatController.combatSkillList;
        if (skillList != null)
        {
            List<IIconContent> contents = skillList.GetIconConfig();
            this.UpdateButtonIcon(contents);
        }

        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        player.OnButton20PressInvoke += OnButton20Pressed;
        player.OnButton20DragInvoke += OnButton20Drag;
        GameMainManager.GetInstance().BattleStateChangeInvoke += BattleStateChange;
        SteinSceneManager.GetInstance().OnSceneLoadEvent += this.HandleOnSceneLoadEvent;
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1012, 1))
        {
            ShowMoveGuide();
        }
        else
        {
            ShowOrHideSKillObj(true);
        }
        if (SteinSceneManager.GetInstance().sceneType == SceneType.City || SteinSceneManager.GetInstance().sceneType == SceneType.MainCity)
        {
            ShowHideFightBtns(false);
        }
        else
        {
            ShowHideFightBtns(true);
        }
        
        this.mDrug.SetActive(!(SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst));
    }

    /// <summary>
    /// Unsubscribing with a freshly built delegate works because C# delegates compare equal when
    /// they have the same target and method.
    /// </summary>
    public override void OnStop(object param = null)
    {
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt -= new SteinTypeValueDele(AttChangeEvt);
        RoleCharacter.GetInstance().actorTargetChangeEvt -= this.ActorTargetChangeEvt;
        GeniusManager.GetInstance().OnSkillShowType -= OnSkillRootTypeChInvoke;
        GeniusManager.GetInstance().OnSkillSwitchByID -= OnSkillIndexChangeInvoke;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= this.HandleRedDrugUpdateEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= this.HandleRedDrugNumChangeEvt;
        RoleCharacter.GetInstance().ActorModel.OnPowChange -= this.PowChange;
    }
    public override string DefaultLayer
    {
        get { return "joyStick"; }
    }
    /// <summary>
    /// Removes the battle, scene and main-button handlers added in OnOpenComplete.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        player.OnButton20PressInvoke -= OnButton20Pressed;
        player.OnButton20DragInvoke -= OnButton20Drag;
        GameMainManager.GetInstance().BattleStateChangeInvoke -= BattleStateChange;
        SteinSceneManager.GetInstance().OnSceneLoadEvent -= this.HandleOnSceneLoadEvent;
    }

    /// <summary>
    /// "Main" is also the displayer whose "under_main" layer the visibility toggle and OnDisable
    /// switch.
    /// </summary>
    public override string Displayer
    {
        get { return "Main"; }
    }
    /// <summary>
    /// Called once per widget during assembly and dispatches on the GameObject name. Buttons are
    /// stored under their SteinJoystickButton.ButtonName, not the widget name. A second widget with
    /// the same button name makes Dictionary.Add throw. The dictionaries must be filled before
    /// OnOpenComplete uses them.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case ("button_root"):
                this.skillRoot = widget.widgetGo;
                break;
            case ("button_bg"):
                skillObj = widget.widgetGo;
                break;
            case ("stick_area"):
                // AssembleStick adds the two axis keys. The stick and button roots are then found
                // by path under this panel, so both children must exist by then.
                AssembleStick(widget.widgetGo);
                steinAreaObj = widget.widgetGo;
                this.stickRoot = this.gameObject.transform.Find("stick_root").gameObject;
                this.btnRoot = this.gameObject.transform.Find("button_root").gameObject;
                break;
            case ("button_a"):
                AssembleButton(widget.widgetGo);
                defaultSkillObj = widget.widgetGo;
                // Tapping the main button while combat buttons are hidden shows them and sets
                // mSkipOnce on the player. Out of combat the tap also stamps mOutBattleTime, so in
                // city scenes the buttons hide again 5 s later. Assigning onClick replaces any
                // earlier handler.
                UIEventListener.Get(widget.widgetGo).onClick = delegate (GameObject obj)
                {
                    if (!GetFightObj().activeSelf)
                    {
                        this.ShowHideFightBtns(true);
                        RoleCharacter.GetInstance().RolePlayer.mSkipOnce = true;
                    }

                    if (!RoleCharacter.GetInstance().InCombat)
                    {
                        mOutBattleTime = Time.realtimeSinceStartup;
                    }
                };
                break;
            case ("button_a 1"):                
            case ("button_a 2"):                                
            case ("button_a 3"):                                
            case ("button_a 4"):                                
            case ("button_a 5"):                                
            case ("button_a 6"):                                
            case ("button_a 7"):                                
            case ("button_a 8"):     
                // Ring buttons get two effect children. skillEff1 goes into effectDic;
                // UpdateButtonCD turns it on when a cooldown starts and UpdateButtonIcon turns it
                // off. skillEff2 goes into effectDic2; PowChange and UpdateButtonIcon show it when
                // power is full for star skills. Its effect id depends on career.
                AssembleButton(widget.widgetGo);
                GameObject effObj = widget.widgetGo.transform.Find("skillEff1").gameObject;
                effObj.EnsureComponent<DisableObj>();
                effectDic.Add(widget.widgetGo.GetComponent<SteinJoystickButton>().ButtonName, effObj);
                ParticleEffectProxy effect = new ParticleEffectProxy(effObj);
                effect.Play(23300.ToString());
                effect.SetAttachToPanel(true);

                GameObject effObj2 = widget.widgetGo.transform.Find("skillEff2").gameObject;
                effectDic2.Add(widget.widgetGo.GetComponent<SteinJoystickButton>().ButtonName, effObj2);
                ParticleEffectProxy effect2 = new ParticleEffectProxy(effObj2);
                effect2.Play(this.GetSkillIDStarEffectByCarea());
                effect2.SetAttachToPanel(true);
                break;
            case ("button_a 30"):
                AssembleButton(widget.widgetGo);
                rollSkillObj = widget.widgetGo;
                break;
            // The main equipment button caches its glow as mMainButtonEff. The extra left_time
            // effect is played only in the StartGameInst scene.
            case ("button_a 20"):
                AssembleButton(widget.widgetGo);
                mMainButtonEff = widget.widgetGo.transform.Find("skillEff").gameObject;
                ParticleEffectProxy effect3 = new ParticleEffectProxy(this.mMainButtonEff);
                effect3.Play(23434.ToString());
                effect3.SetAttachToPanel(true);
                if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
                {
                    ParticleEffectProxy effect4 = new ParticleEffectProxy(widget.widgetGo.transform.Find("left_time").gameObject);
                    effect4.SetAttachToPanel(true);
                    effect4.SetScale(1.0f);
                    effect4.Play(24279.ToString());
                }
                break;
            case ("button_a 21"):
                AssembleButton(widget.widgetGo);
                break;
            case ("button_a 22"):
                AssembleButton(widget.widgetGo);
                break;
            case ("button_a 23"):
                AssembleButton(widget.widgetGo);
                break;
            case ("button_a 40"):        
                jumpSkillObj = widget.widgetGo;
                AssembleButton(widget.widgetGo);
                
                break;
            case ("Sub_Button"):
                mSubButton = widget.widgetGo;
                break;
            case ("freedom_view_root"):

                freeViewRoot = widget.widgetGo;
                AssembleFreedomView(widget.widgetGo);
                break;
            case ("stick_top"):
                mStickTop = widget.widgetGo;
                break;
            case "NpcGiftBtn":
                mNpcGiftBtn = widget.widgetGo;
                break;
            case "NpcDialogBtn":
                mNpcDialogBtn = widget.widgetGo;
                mNpcDialogName = widget.widgetGo.GetComponentInChildren<UILabel>();
                break;
            case "NpcTaskBtn":
                mNpcTaskBtn = widget.widgetGo;
                break;
            case "NpcTaskName":
                mNpcTaskName = widget.widgetGo.GetComponent<UILabel>();
                break;
            // The drag ring's control lives at "Fight/skill" under Root4, so IsRotate and
            // UpdateButtonIcon depend on Root4 being assembled first.
            case "Root4":
                this.mRoot4 = widget.widgetGo;
                this.mRoot4Rotate = this.mRoot4.transform.Find("Fight/skill").GetComponent<SteinJoystickButtonRotateControl>();
                break;
            case "Root10":
                this.mRoot10 = widget.widgetGo;
                break;
            case "switch_player":
                this.mSwitchPlayer = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnSwitchPlayerClick;
                break;
            case "DrugPanel":
                mDrug = widget.widgetGo;
                break;
            // Resets the drug cooldown bookkeeping so UpdateDrug shows an empty fill until
            // RefreshDrug or OnDrugCoolDown sets real values.
            case "Drug":
                mDrugIcon = widget.widgetGo.GetComponent<UIIcon>();
                mDrugSpr = widget.widgetGo.GetComponent<UISprite>();
                mDrugIcon.IconID = 100050;
                mDrugRemainCD = 0;
                mDrugRemainCDStartTick = 0;
                mDrugCDSpr = widget.widgetGo.transform.Find("DrugCD").GetComponent<UISprite>();
                mDrugNumLabel = widget.widgetGo.transform.Find("DrugNum").GetComponent<UILabel>();
                UIEventListener.Get(widget.widgetGo).onClick = OnClickDrug;
                break;
            case "showHideUI":
                mShowHideUIBtn = widget.widgetGo;
                // Each tap flips mShowHideUI and applies it to the label text, the first children
                // of the stick and button roots, and the "under_main" layer.
                UIEventListener.Get(mShowHideUIBtn).onClick = delegate (GameObject o)
                {
                    this.mShowHideUI = !mShowHideUI;
                    this.mShowHideUILabel.text = ManualLangCommon.GetString(mShowHideUI ? 1117 : 1118);
                    this.stickRoot.transform.GetChild(0).gameObject.SetActive(this.mShowHideUI);
                    this.btnRoot.transform.GetChild(0).gameObject.SetActive(this.mShowHideUI);
                    var displayer = SteinGUIManager.GetInstance().GetDisplayer("Main");
                    displayer.GetLayer("under_main").gameObject.SetActive(this.mShowHideUI);
                };
                break;
            case "showHideUILabel":
                mShowHideUILabel = widget.widgetGo.GetComponent<UILabel>();
                mShowHideUI = true;
                this.mShowHideUILabel.text = ManualLangCommon.GetString(1117);
                break;
        }

    }

    /// <summary>
    /// Chooses the star effect id played on skillEff2 by career 0 to 3. Any other career falls back
    /// to career 0's effect.
    /// </summary>
    private string GetSkillIDStarEffectByCarea()
    {
        switch (RoleCharacter.GetInstance().RolePlayer.Career)
        {
            case 0:

                return 26300.ToString();

            case 1:

                return 26299.ToString();

            case 2:

                return 26298.ToString();

            case 3:
                return 26297.ToString();
            default:

                return 26300.ToString();
        }
    }

    /// <summary>
    /// Logs when the widget has no SteinJoystick but still adds both axis keys, so GetAxis keeps
    /// returning 0. A second assembly would throw on the duplicate keys.
    /// </summary>
    void AssembleStick(GameObject stickGo)
    {
        mStick = stickGo.GetComponent<SteinJoystick>();
        if (mStick == null)
        {
            Debug.LogError("Failed to init joystick");
        }

        axisDic.Add("Horizontal", 0f);
        axisDic.Add("Vertical", 0f);
    }

    /// <summary>
    /// Copies the stick's current axes into axisDic. Without a stick the cached values stay at 0.
    /// </summary>
    void UpdateStick()
    {
        if (mStick == null)
        {
            return;
        }
        axisDic["Horizontal"] = mStick.mAxisH;
        axisDic["Vertical"] = mStick.mAxisV;
    }

    /// <summary>
    /// Every dictionary is keyed by ButtonName ("Fire0", "Fire20" and so on). iconDic and
    /// leftTimeDic hold every assembled button, iconGroupCDDic only buttons with a GroupCD sprite,
    /// soulEffect only BUTTON_SOUL_EFFECT names, and effectDic and effectDic2 only the eight ring
    /// buttons.
    /// </summary>
    Dictionary<string, float> axisDic = new Dictionary<string, float>();
    Dictionary<string, SteinJoystickButton> buttonDic = new Dictionary<string, SteinJoystickButton>();
    Dictionary<string, UIIcon> iconDic = new Dictionary<string, UIIcon>();
    Dictionary<string, UILabel> leftTimeDic = new Dictionary<string, UILabel>();
    Dictionary<string, UISprite> iconGroupCDDic = new Dictionary<string, UISprite>();
    Dictionary<string, GameObject> soulEffect = new Dictionary<string, GameObject>();
    Dictionary<string, GameObject> effectDic = new Dictionary<string, GameObject>();
    Dictionary<string, GameObject> effectDic2 = new Dictionary<string, GameObject>();

    /// <summary>
    /// Registers a button in buttonDic, iconDic and leftTimeDic and clears its cooldown display.
    /// The button needs a UIIcon and a "left_time" child; a missing one throws. GroupCD is
    /// optional. Fire1 to Fire4 also get an inactive "SoulEffect" child, which UpdateButtonIcon
    /// turns on when ChangeFlag is 2.
    /// </summary>
    void AssembleButton(GameObject buttonGo)
    {
        SteinJoystickButton button = buttonGo.GetComponent<SteinJoystickButton>();
        buttonDic.Add(button.ButtonName, button);

        UIIcon icon = button.GetComponent<UIIcon>();
        icon.useCd = false;
        if (icon.mCDSprite != null)
        {
            icon.mCDSprite.fillAmount = 0;
        }
        iconDic.Add(button.ButtonName, icon);

        UILabel leftTime = buttonGo.transform.Find("left_time").GetComponent<UILabel>();
        leftTimeDic.Add(button.ButtonName, leftTime);
        Transform groupCD = buttonGo.transform.Find("GroupCD");
        if (groupCD != null)
        {
            UISprite groupSpt = groupCD.GetComponent<UISprite>();
            if (groupSpt != null)
            {
                groupSpt.fillAmount = 0;
                iconGroupCDDic.Add(button.ButtonName, groupSpt);
            }
        }

        if (BUTTON_SOUL_EFFECT.Contains(button.ButtonName))
        {
            GameObject go = new GameObject("SoulEffect");
            go.transform.parent = buttonGo.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            ParticleEffectProxy controller = new ParticleEffectProxy(go);
            controller.SetAttachToPanel(true);
            controller.SetScale(1.0f);
            controller.Play(23366.ToString());
            go.SetActive(false);
            soulEffect.Add(button.ButtonName, go);
        }
    }

    /// <summary>
    /// Position i is the key for skill index i only for 0 to 8. Positions 9 to 14 hold Fire20 to
    /// Fire23, Fire30 and Fire40. Loops that walk positions 1 to Count-1 therefore also reach the
    /// equipment, roll and jump buttons.
    /// </summary>
    private static readonly List<string> BUTTON_SEQUENCE = new List<string>(){
        "Fire0",
        "Fire1", 
        "Fire2",
        "Fire3",
        "Fire4",
        "Fire5",
        "Fire6",
        "Fire7",
        "Fire8",
        "Fire20",
        "Fire21",
        "Fire22",
        "Fire23",
        "Fire30",
        "Fire40"
    };

    /// <summary>
    /// Buttons that get a soul effect child in AssembleButton.
    /// </summary>
    private static List<string> BUTTON_SOUL_EFFECT = new List<string>() { 
        "Fire1", 
        "Fire2", 
        "Fire3", 
        "Fire4" 
    };
    /// <summary>
    /// Sub-equipment slots in order: slot 0 is Fire21, slot 1 Fire22 and slot 2 Fire23.
    /// OnButton20Pressed and OnButton20Drag map slot numbers through this list.
    /// </summary>
    private static List<string> BUTTON_EQUIP_EFFECT = new List<string>() { 
        "Fire21",
        "Fire22", 
        "Fire23" 
    };
    private static string BUTTON_MAIN_EQUIP_SEQUENCE = "Fire20";
    private static string BUTTON_SUB_EQUIP_1_SEQUENCE = "Fire21";
    private static string BUTTON_SUB_EQUIP_2_SEQUENCE = "Fire22";
    private static string BUTTON_SUB_EQUIP_3_SEQUENCE = "Fire23";
    private static string BUTTON_ROLL_SEQUENCE = "Fire30";
    private static string BUTTON_FLY_SEQUENCE = "Fire40";

    /// <summary>
    /// index is a BUTTON_SEQUENCE position, not a skill index: 9 selects "Fire20", not "Fire9".
    /// </summary>
    public void UpdateButtonIcon(int index, IIconContent content)
    {
        UpdateButtonIcon(BUTTON_SEQUENCE[index], content);
    }

    /// <summary>
    /// Updates one button's effects, visibility and content. A jump skill is hidden when the scene
    /// forbids jumping or the role is in combat. A transform skill is hidden when jumping is
    /// allowed, the role is out of combat and ChangeFlag is 0. Otherwise the button shows when it
    /// has skill info, or when it is Fire20 even with none. Unlearned skills are hidden. Content is
    /// assigned even to hidden buttons, and any exception is logged.
    /// </summary>
    public void UpdateButtonIcon(string key, IIconContent content)
    {
        try
        {
            XBSkillInfo info = content as XBSkillInfo;

            if (soulEffect.ContainsKey(key))
            {
                soulEffect[key].SetActive(RoleCharacter.GetInstance().ChangeFlag == 2);
            }
            if (effectDic.ContainsKey(key))
            {
                if (effectDic[key].activeSelf)
                {
                    effectDic[key].SetActive(false);
                }
            }
            if (effectDic2.ContainsKey(key))
            {
                if (info != null && info.useStar)
                {
                    effectDic2[key].SetActive(RoleCharacter.GetInstance().RolePlayer.CurPow == RoleCharacter.GetInstance().RolePlayer.MaxPow);
                }
                else
                {
                    effectDic2[key].SetActive(false);
                }
            }
            // Any content at index 5 to 8 turns the drag ring on. This per-button path never turns
            // it off.
            if (content != null && (content.Index >= 5 && content.Index <= 8) && !this.mRoot4Rotate.enabled)
            {
                this.mRoot4Rotate.enabled = true;
            }
            if (iconDic.ContainsKey(key))
            {
                if (info == null || !info.unlearned)
                {
                    if (info != null && info.actionType == SKILL_ACTION_TYPE.JUMP && (!SteinSceneManager.GetInstance().canJump || RoleCharacter.GetInstance().InCombat))
                    {
                        NGUITools.SetActive(iconDic[key].gameObject, false);
                    }
                    else if (info != null && info.actionType == SKILL_ACTION_TYPE.TRANSFORM && (SteinSceneManager.GetInstance().canJump && !RoleCharacter.GetInstance().InCombat && RoleCharacter.GetInstance().ChangeFlag == 0))
                    {
                        NGUITools.SetActive(iconDic[key].gameObject, false);
                    }
                    else if (info != null || key.Equals(BUTTON_MAIN_EQUIP_SEQUENCE))
                    {
                        NGUITools.SetActive(iconDic[key].gameObject, true);
                    }
                    else
                    {
                        NGUITools.SetActive(iconDic[key].gameObject, false);
                    }
                }
                else
                {
                    NGUITools.SetActive(iconDic[key].gameObject, false);
                }
                iconDic[key].Content = content;
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Gives each registered button the first content whose Index maps to its key; buttons with no
    /// match get null and hide, except Fire20. The ring is enabled only if some content has index 5
    /// to 8, and reset when Root4 is showing. It then reapplies battle state, which also stamps or
    /// clears the out-of-battle timer, plus equipment icons and the NPC panel for the current
    /// target.
    /// </summary>
    public void UpdateButtonIcon(List<IIconContent> contents)
    {
        foreach (string key in iconDic.Keys)
        {
            XBSkillInfo content = contents.Find((o) =>
            {
                return GetButtonKey(o.Index).Equals(key);
            }) as XBSkillInfo;
            UpdateButtonIcon(key, content);
        }
        if (contents.Find((o) => ((o.Index >= 5) && (o.Index <= 8))) != null)
        {
            this.mRoot4Rotate.enabled = true;
        }
        else
        {
            this.mRoot4Rotate.enabled = false;
        }
        if (this.mRoot4.activeSelf)
        {
            this.mRoot4Rotate.Reset();
        }
        this.BattleStateChange(!RoleCharacter.GetInstance().InCombat);
        RefreshEquipSkillIcon();

        ActorTargetChangeEvt(RoleCharacter.GetInstance().Target);
    }

    /// <summary>
    /// Walks positions 1 to Count-1, skipping Fire0 and buttons without skill info. With cdTime 8
    /// and remainCdTime 5.2 the label shows "6" and the fill is 0.65; a zero cdTime gives a full
    /// fill. The ring effect fires when the fill was 0 on the previous frame, which is the first
    /// frame of a cooldown.
    /// </summary>
    void UpdateButtonCD()
    {
        for (int i = 0; i < leftTimeDic.Count; i++)
        {
            if (i == 0)
            {
                continue;
            }
            UIIcon icon = iconDic[BUTTON_SEQUENCE[i]];
            XBSkillInfo content = icon.Content as XBSkillInfo;
            if (content == null)
            {
                continue;
            }
            UILabel left_time = leftTimeDic[BUTTON_SEQUENCE[i]];
            if (content.remainCdTime == 0f)
            {
                left_time.text = string.Empty;
                if (icon.useCd && icon.mCDSprite != null)
                {
                    icon.mCDSprite.fillAmount = 0f;
                }
            }
            else
            {
                left_time.text = Mathf.CeilToInt(content.remainCdTime).ToString();
                if (icon.useCd && icon.mCDSprite != null)
                {
                    float prefillAmount = icon.mCDSprite.fillAmount;
                    if (content.cdTime != 0)
                    {
                        icon.mCDSprite.fillAmount = content.remainCdTime / content.cdTime;
                    }
                    else
                    {
                        icon.mCDSprite.fillAmount = 1;
                    }
                    if (prefillAmount == 0 && effectDic.ContainsKey(BUTTON_SEQUENCE[i]))
                    {
                        if (!effectDic[BUTTON_SEQUENCE[i]].activeSelf)
                        {
                            effectDic[BUTTON_SEQUENCE[i]].SetActive(true);
                        }
                    }
                }
            }
            // Group cooldown fill is remaining over total. The effect also turns on when the fill
            // did not shrink since last frame, which happens when a group cooldown starts or
            // restarts.
            if (iconGroupCDDic.ContainsKey(BUTTON_SEQUENCE[i]))
            {
                UISprite groupSpt = iconGroupCDDic[BUTTON_SEQUENCE[i]];
                if (content.groupCdTime > 0 && content.RemainGroupCdTime > 0)
                {
                    float preFillAmount = groupSpt.fillAmount;
                    groupSpt.fillAmount = (float)content.RemainGroupCdTime / (float)content.groupCdTime;
                    if (groupSpt.fillAmount >= preFillAmount && effectDic.ContainsKey(BUTTON_SEQUENCE[i]))
                    {
                        if (!effectDic[BUTTON_SEQUENCE[i]].activeSelf)
                        {
                            effectDic[BUTTON_SEQUENCE[i]].SetActive(true);
                        }
                    }
                }
                else
                {
                    groupSpt.fillAmount = 0;
                }
            }
            // While a jump is in progress every CD sprite is forced full, so no button looks
            // ready.
            if (XBRolePlayerSkillManager.GetInstance().IsJump && icon.mCDSprite != null)
            {
                icon.mCDSprite.fillAmount = 1;
            }
            // A button that is otherwise ready shows the shared action timer, unless it is the
            // skill being cast. With commonActionRemainTime 0.3 and commonActionTotalTime 0.6 the
            // fill is 0.5.
            if (XBSkillInfo.commonActionRemainTime > 0f && content.showActionTime && icon.mCDSprite != null && icon.mCDSprite.fillAmount == 0f)
            {
                if ((RoleCharacter.GetInstance().combatController.CastingSkill == null) || (RoleCharacter.GetInstance().combatController.CastingSkill.skillInfo == null) || (RoleCharacter.GetInstance().combatController.CastingSkill.skillInfo.index != content.index))
                {
                    icon.mCDSprite.fillAmount = XBSkillInfo.commonActionRemainTime / XBSkillInfo.commonActionTotalTime;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the equipment buttons from the equipment skill count. With 0 the main button is
    /// cleared and hidden. With 1 that skill goes on Fire20. With more than 1 the main button shows
    /// icon 509999 with no cooldown, and the skills fill Fire21 onward in order; a list longer than
    /// three makes BUTTON_EQUIP_EFFECT[i] throw. Scenes without canAnqi hide the main button in
    /// every case.
    /// </summary>
    public void RefreshEquipSkillIcon()
    {
        mSubButton.SetActive(false);
        UpdateButtonIcon(BUTTON_SUB_EQUIP_1_SEQUENCE, null);
        UpdateButtonIcon(BUTTON_SUB_EQUIP_2_SEQUENCE, null);
        UpdateButtonIcon(BUTTON_SUB_EQUIP_3_SEQUENCE, null);
        if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Count == 0)
        {
            UpdateButtonIcon(BUTTON_MAIN_EQUIP_SEQUENCE, null);
            NGUITools.SetActive(iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].gameObject, false);
        }
        else if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Count == 1)
        {
            UpdateButtonIcon(BUTTON_MAIN_EQUIP_SEQUENCE, RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList()[0]);
        }
        else if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Count > 1)
        {
            UpdateButtonIcon(BUTTON_MAIN_EQUIP_SEQUENCE, null);
            iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].IconID = 509999;
            iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].mCDSprite.fillAmount = 0f;
            leftTimeDic[BUTTON_MAIN_EQUIP_SEQUENCE].text = string.Empty;
            NGUITools.SetActive(iconDic[BUTTON_SUB_EQUIP_1_SEQUENCE].gameObject, false);
            NGUITools.SetActive(iconDic[BUTTON_SUB_EQUIP_2_SEQUENCE].gameObject, false);
            NGUITools.SetActive(iconDic[BUTTON_SUB_EQUIP_3_SEQUENCE].gameObject, false);
            List<IIconContent> contents = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList();
            for (int i = 0; i < contents.Count; i++)
            {
                UpdateButtonIcon(BUTTON_EQUIP_EFFECT[i], contents[i]);
            }
        }
        if (!SteinSceneManager.GetInstance().CurSceneData.canAnqi)
        {
            NGUITools.SetActive(iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].gameObject, false);
        }
    }

    /// <summary>
    /// Shows the sub-equipment buttons while Fire20 is held. On release, any slot whose world
    /// position lies within the mSkillDist squared distance of the last touch fires. Slot 0 fires
    /// whenever it is in range, while slots 1 and 2 also need that many equipment skills.
    /// </summary>
    void OnButton20Pressed(bool bPressed)
    {
        mSubButton.SetActive(bPressed);
        if (!bPressed)
        {
            //先获取选到的技能
            for (int i = 0; i < BUTTON_EQUIP_EFFECT.Count; i++)
            {
                if (SteinUtils.DistanceSquare(iconDic[BUTTON_EQUIP_EFFECT[i]].transform.position, UICamera.lastWorldPosition) < mSkillDist)
                {
                    switch (i)
                    {
                        case 0:
                            RoleCharacter.GetInstance().RolePlayer.HandleButton21Click();
                            break;
                        case 1:
                            if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Count > 1)
                            {
                                RoleCharacter.GetInstance().RolePlayer.HandleButton22Click();
                            }
                            break;
                        case 2:
                            if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Count > 2)
                            {
                                RoleCharacter.GetInstance().RolePlayer.HandleButton23Click();
                            }
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The main equipment button is binary: if any equipment skill has zero remaining cooldown, the
    /// glow is on and the CD sprite is 0; otherwise the glow is off and the sprite is full. An
    /// empty list counts as not castable. Each state is written only when it changes.
    /// </summary>
    void UpdateMainButtonEffect()
    {
        bool canCast = false;
        List<IIconContent> contents = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList();
        for (int i = 0; i < contents.Count; i++)
        {
            if ((contents[i] as XBSkillInfo).remainCdTime == 0f)
            {
                canCast = true;
            }
        }
        if (canCast && !mMainButtonEff.activeSelf)
        {
            mMainButtonEff.SetActive(true);
        }
        else if (!canCast && mMainButtonEff.activeSelf)
        {
            mMainButtonEff.SetActive(false);
        }
        if (canCast && iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].mCDSprite.fillAmount != 0f)
        {
            iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].mCDSprite.fillAmount = 0f;
        }
        else if (!canCast && iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].mCDSprite.fillAmount == 0f)
        {
            iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].mCDSprite.fillAmount = 1f;
        }
    }

    /// <summary>
    /// During a drag, each sub slot shows the "di1" frame unless it is within mSkillDist of the
    /// touch, in which case it shows "di2". This matches the selection rule in OnButton20Pressed.
    /// </summary>
    void OnButton20Drag()
    {
        for (int i = 0; i < BUTTON_EQUIP_EFFECT.Count; i++)
        {
            iconDic[BUTTON_EQUIP_EFFECT[i]].transform.Find("Select").GetComponent<UISprite>().spriteName = "mb-mq-di1";
            if (SteinUtils.DistanceSquare(iconDic[BUTTON_EQUIP_EFFECT[i]].transform.position, UICamera.lastWorldPosition) < mSkillDist)
            {
                iconDic[BUTTON_EQUIP_EFFECT[i]].transform.Find("Select").GetComponent<UISprite>().spriteName = "mb-mq-di2";
            }
        }
    }

    private void AssembleFreedomView(GameObject obj)
    {
        fvh = obj.AddComponent<FreedomViewHelper>();
    }

    /// <summary>
    /// param has the form "index_guide": "3_2013" shows Fire3, plays the unlock effect for 3 s,
    /// sets guide 2013 and arms UpdateSkill with its timer at zero. The guide id is stored even if
    /// no such button exists. Missing parts or non-numbers make the parse throw.
    /// </summary>
    public void PlaySkillUnlockEff(string param)
    {
        string[] strarray = param.Split('_');

        int index = int.Parse(strarray[0]);

        unlockSkillGuideIndex = int.Parse(strarray[1]);
        if (buttonDic.ContainsKey(GetButtonKey(index)))
        {

            NGUITools.SetActive(buttonDic[GetButtonKey(index)].gameObject, true);
            GameObject effObj = buttonDic[GetButtonKey(index)].transform.Find("skillEff").gameObject;
            if (effObj != null)
            {
                effObj.SetActive(true);
                ParticleEffectProxy effect = new ParticleEffectProxy(effObj);
                effect.Play(23374.ToString());
                VirualStickButtonEffectControl effectControl = effObj.EnsureComponent<VirualStickButtonEffectControl>();
                effectControl.Init(3f);
            }
            unlockSkillIndex = index;
            refreshSkill = true;
            timeLeftRefreshSkill = 0;
        }
    }

    /// <summary>
    /// Armed by PlaySkillUnlockEff. The timer uses scaled deltaTime; after 60 s it gives up and
    /// removes the guide. Guide 2013 also waits until the target is within 6 units. Past 0.5 s the
    /// skill is looked up in the combat list, then in the equipment list, in which case the button
    /// index becomes 20. A found skill is marked learned and its icon update is sent through the
    /// module, except jump skills in StartGameInst. The guide then starts and the trigger disarms.
    /// </summary>
    void UpdateSkill()
    {
        if (!refreshSkill)
        {
            return;
        }
        timeLeftRefreshSkill += Time.deltaTime;
        if (timeLeftRefreshSkill > 60)
        {
            refreshSkill = false;
            PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(unlockSkillGuideIndex);
            return;
        }
        if (unlockSkillGuideIndex == 2013)
        {
            if (RoleCharacter.GetInstance().Target == null)
            {
                return;
            }
            if (Vector3.Distance(RoleCharacter.GetInstance().GetTransform.position, RoleCharacter.GetInstance().Target.GetTransform.position) > 6f)
            {
                return;
            }
        }
        if (timeLeftRefreshSkill > 0.5)
        {
            XBSkillInfo info = RoleCharacter.GetInstance().RoleCombatController.combatSkillList.GetSkillByIndex(unlockSkillIndex);
            if (info == null)
            {
                info = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetSkillByIndex(unlockSkillIndex);
                unlockSkillIndex = 20;
            }
            if (info != null)
            {
                if (info.actionType != SKILL_ACTION_TYPE.JUMP || SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst)
                {
                    IconUpdateItem item = new IconUpdateItem();
                    item.index = unlockSkillIndex;
                    item.content = info;
                    info.unlearned = false;
                    Module.ProcessCustomCommand(XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_ONE_BUTTON_ICON, item);
                }
                SkillGuideOcc();
            }
            refreshSkill = false;
        }
    }

    #region fields

    /// <summary>
    /// Compared against SteinUtils.DistanceSquare, so 0.02 is a squared world distance, about 0.141
    /// units.
    /// </summary>
    public float mSkillDist = 0.02f;

    #endregion

    #region func

    #region ActorTargetChangeEvt

    public void ShowOrHideSKillObj(bool flag)
    {
        if (skillObj != null)
        {
            skillObj.SetActive(flag);
        }
    }

    public void ShowOrHideSKillRoot(bool flag)
    {
        if (skillRoot != null)
        {
            skillRoot.SetActive(flag);
        }
    }

    /// <summary>
    /// The flag is passed on as outBattle. false therefore behaves like entering battle: combat
    /// buttons show, the hide timer clears, and the jump button is hidden.
    /// </summary>
    public void ShowOrHideJumpSkillObj(bool flag)
    {
        BattleStateChange(flag);

    }


    #endregion

    #region HandleOnSceneLoadEvent

    /// <summary>
    /// Only LoadComplete is handled. It applies the same scene rules as OnOpenComplete and also
    /// hides the main equipment button when there are no equipment skills or the scene lacks
    /// canAnqi.
    /// </summary>
    void HandleOnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        switch (eventType)
        {
            case SceneLoadEventType.LoadComplete:                                
                if (SteinSceneManager.GetInstance().sceneType == SceneType.City || SteinSceneManager.GetInstance().sceneType == SceneType.MainCity)
                {
                    ShowHideFightBtns(false);
                }
                else
                {
                    ShowHideFightBtns(true);
                }
                
                this.mDrug.SetActive(!(SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst));
                if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Count == 0 || !SteinSceneManager.GetInstance().CurSceneData.canAnqi)
                {
                    NGUITools.SetActive(iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].gameObject, false);
                }
                else
                {
                    NGUITools.SetActive(iconDic[BUTTON_MAIN_EQUIP_SEQUENCE].gameObject, true);
                }
                break;
        }
    }

    #endregion

    #region BattleStateChange

    /// <summary>
    /// Entering battle shows combat buttons and cancels the hide timer. Leaving battle stamps the
    /// timer, which LateUpdate uses only in city scenes. The jump button shows only out of battle,
    /// in scenes that allow jumping, with learned content. The roll button shows exactly when the
    /// jump button ends up hidden and roll has content, so at most one of them is visible.
    /// </summary>
    public void BattleStateChange(bool outBattle)
    {
        if (!outBattle)
        {
            ShowHideFightBtns(true);
            mOutBattleTime = -1;
        }
        else
        {
            mOutBattleTime = Time.realtimeSinceStartup;
        }
        SteinJoystickButton jumpButton = buttonDic[BUTTON_FLY_SEQUENCE];
        SteinJoystickButton rollButton = buttonDic[BUTTON_ROLL_SEQUENCE];
        if (jumpButton != null)
        {
            if (SteinSceneManager.GetInstance().canJump && iconDic[BUTTON_FLY_SEQUENCE].Content != null)
            {
                if (!(iconDic[BUTTON_FLY_SEQUENCE].Content as XBSkillInfo).unlearned)
                {
                    jumpButton.gameObject.SetActive(outBattle);
                }
                else
                {
                    jumpButton.gameObject.SetActive(false);
                }
            }
            else
            {
                jumpButton.gameObject.SetActive(false);
            }
        }
        if ((jumpButton == null || !jumpButton.gameObject.activeSelf) && rollButton != null && iconDic[BUTTON_ROLL_SEQUENCE].Content != null)
        {
            rollButton.gameObject.SetActive(true);
        }
        else
        {
            rollButton.gameObject.SetActive(false);
        }
    }


    public void AutoRotateCamera()
    {
        SteinSceneCamManager.GetInstance().AutoRotateCamera(45f);
    }


    #endregion

    #region ActorTargetChangeEvt
    /// <summary>
    /// The NPC panel starts hidden and is shown only when the target is an NPC character. It is
    /// filled only when that NPC has a model. The task button shows for questFlag 1 or 2. Every
    /// handler is reassigned on each call and captures this actor, so a click always acts on the
    /// current target, and every handler ignores clicks while a jump is in progress.
    /// </summary>
    private void ActorTargetChangeEvt(XBActorCharacter actor)
    {
        this.GetNpcObj().SetActive(false);
        if (actor == null)
        {
            return;
        }
        if (!(actor is XBNpcCharacter))
        {
            return;
        }
        this.GetNpcObj().SetActive(true);
        XBNpc npc = (actor as XBNpcCharacter).NpcModel;
        if (npc == null)
        {
            return;
        }
        this.mNpcTaskBtn.SetActive(false);
        if (npc.questFlag == 1 || npc.questFlag == 2)
        {
            this.mNpcTaskBtn.SetActive(true);
            UIEventListener.Get(this.mNpcTaskBtn).onClick = delegate(GameObject o)
            {
                if (!XBRolePlayerSkillManager.GetInstance().IsJump)
                {
                    RoleCharacter.GetInstance().RolePlayer.questManager.npcController(actor as XBNpcCharacter, false);
                }
            };
        }
        if (npc.npcFunctionType > 0)
        {
            this.mNpcDialogName.text = ManualLangCommon.GetString(606);
        }
        else
        {
            this.mNpcDialogName.text = ManualLangCommon.GetString(1029);
        }
        // Function NPCs turn the role toward them and get turned back unless spriteType is 4, then
        // the function request is sent. Relationship NPCs open the fellow dialog when their
        // relation data exists; otherwise the idle-talk UI opens. All other NPCs open idle talk
        // and face the role.
        UIEventListener.Get(this.mNpcDialogBtn).onClick = delegate(GameObject o)
        {
            if (!XBRolePlayerSkillManager.GetInstance().IsJump)
            {
                if (npc.npcFunctionType > 0)
                {
                    RoleCharacter.GetInstance().FaceTo(actor.GetTransform.position);
                    if (npc.spriteType != 4)
                    {
                        actor.FaceTo(RoleCharacter.GetInstance().GetTransform.position);
                    }
                    RoleCharacter.GetInstance().RolePlayer.questManager.AskNpcFunctionMessage(npc.RoleId);
                }
                else if (npc.relationShipID > 0)
                {
                    ProtoRelationship.RelationshipValueItem t_relationshipValue = NpcRelationManager.GetInstance().GetNpc(npc.relationShipID);
                    if (t_relationshipValue == null)
                    {
                        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk))
                        {

                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk);
                        }
                        actor.AnimReset();
                        return;
                    }
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_DIALOG, npc);
                }
                else
                {
                    if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk))
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk);
                    }                    
                    actor.AnimReset();
                    RoleCharacter.GetInstance().FaceTo(actor.GetTransform.position);
                    actor.FaceTo(RoleCharacter.GetInstance().GetTransform.position);
                }
            }
        };
        // The gift button is visible only for NPCs with relationShipID above 0. The click still
        // checks the id and the relation data and shows an alert instead of the gift UI when
        // either is missing.
        this.mNpcGiftBtn.SetActive((npc.relationShipID > 0));
        UIEventListener.Get(this.mNpcGiftBtn).onClick = delegate(GameObject o)
        {
            if (XBRolePlayerSkillManager.GetInstance().IsJump)
            {
                return;
            }
            if (npc.relationShipID <= 0)
            {
                AlertHelper.Text(ManualLangCommon.GetString(26914), 3f);
                return;
            }
            ProtoRelationship.RelationshipValueItem t_relationshipValue = NpcRelationManager.GetInstance().GetNpc(npc.relationShipID);
            if (t_relationshipValue == null)
            {
                AlertHelper.Text(ManualLangCommon.GetString(26914), 3f);
                return;
            }
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_GIFT, npc);
        };
    }

    #endregion

    #region SetSkillShowType

    /// <summary>
    /// Chooses mRoot10 in PC mode and mRoot4 otherwise. The rebuild runs only when that root is
    /// inactive or bForce is set, so a repeated call for the current layout does nothing. Each
    /// layout sets its own sprite sizes and jump CD fill. Then every button is reparented under the
    /// anchors of the chosen root, and the fight buttons and NPC panel are reapplied.
    /// </summary>
    public void SetSkillShowType(bool bForce = false)
    {
        var t_parent = GeniusManager.GetInstance().mSkillShowTypePC ? this.mRoot10 : this.mRoot4;
        if (!t_parent.activeSelf || bForce)
        {
            if (GeniusManager.GetInstance().mSkillShowTypePC)
            {
                this.mRoot4.SetActive(false);
                this.mRoot10.SetActive(true);
                this.mRoot4Rotate.Reset();
                //normal
                var t_circle = this.buttonDic[VirtualJoystickUI.BUTTON_SEQUENCE[0]].transform.Find("button_circle").GetComponent<UISprite>();
                t_circle.height = t_circle.width = 100;
                t_circle.spriteName = "zjm_jineng_di";
                //white
                var t_white = this.buttonDic[VirtualJoystickUI.BUTTON_SEQUENCE[0]].transform.GetComponent<UISprite>();
                t_white.height = t_white.width = 100;
                //retiding
                t_circle = this.buttonDic[VirtualJoystickUI.BUTTON_ROLL_SEQUENCE].transform.Find("button_circle").GetComponent<UISprite>();
                t_circle.spriteName = "zjm_jineng_di";
                t_circle.height = t_circle.width = 100;
                t_circle.transform.localPosition = Vector3.zero;
                //tiaoyue
                t_circle = this.buttonDic[VirtualJoystickUI.BUTTON_FLY_SEQUENCE].transform.Find("button_circle").GetComponent<UISprite>();
                t_circle.spriteName = "zjm_jineng_di";
                t_circle.height = t_circle.width = 100;
                t_circle.transform.localPosition = Vector3.zero;

                //cd tiaoyueCD
                var t_cd = this.buttonDic[VirtualJoystickUI.BUTTON_FLY_SEQUENCE].transform.Find("GroupCD").GetComponent<UISprite>();
                t_cd.spriteName = "tg_cdt";
                t_cd.keepAspectRatio = UIWidget.AspectRatioSource.Free;
                t_cd.MakePixelPerfect();
                t_cd.fillDirection = UIBasicSprite.FillDirection.Radial360;
                t_cd.transform.localPosition = Vector3.zero;
                t_cd.transform.localScale = Vector3.one;
            }
            else
            {
                this.mRoot4.SetActive(true);
                this.mRoot10.SetActive(false);
                //normal
                var t_circle = this.buttonDic[VirtualJoystickUI.BUTTON_SEQUENCE[0]].transform.Find("button_circle").GetComponent<UISprite>();
                t_circle.height = t_circle.width = 148;
                t_circle.spriteName = "S_cz";
                //white
                var t_white = this.buttonDic[VirtualJoystickUI.BUTTON_SEQUENCE[0]].transform.GetComponent<UISprite>();
                t_white.height = t_white.width = 136;
                //retiding
                t_circle = this.buttonDic[VirtualJoystickUI.BUTTON_ROLL_SEQUENCE].transform.Find("button_circle").GetComponent<UISprite>();
                t_circle.spriteName = "S_tj";
                t_circle.width = 98;
                t_circle.height = 84;
                t_circle.transform.localPosition = new Vector3(-13, 18, 0);
                //tiaoyue
                t_circle = this.buttonDic[VirtualJoystickUI.BUTTON_FLY_SEQUENCE].transform.Find("button_circle").GetComponent<UISprite>();
                t_circle.spriteName = "S_tj";
                t_circle.width = 98;
                t_circle.height = 84;
                t_circle.transform.localPosition = new Vector3(-13, 18, 0);

                //cd tiaoyueCD
                var t_cd = this.buttonDic[VirtualJoystickUI.BUTTON_FLY_SEQUENCE].transform.Find("GroupCD").GetComponent<UISprite>();
                t_cd.spriteName = "S_tj2";
                t_cd.keepAspectRatio = UIWidget.AspectRatioSource.Free;
                t_cd.MakePixelPerfect();
                t_cd.fillDirection = UIBasicSprite.FillDirection.Radial90;
                t_cd.transform.localPosition = new Vector3(-6.3f, 16.32f, 0);
                t_cd.transform.localScale = new Vector3(-1, 1, 1);
            }
            // Anchors are found by path: "0", "Fight/skill/1" to "/8", "30", "40", "Fight/20" and
            // so on. A missing anchor makes SetChild throw.
            this.SetChild(t_parent.transform.Find("0"), this.buttonDic[VirtualJoystickUI.BUTTON_SEQUENCE[0]].transform);
            for (var i = 1; i <= 8; i++)
            {
                this.SetChild(t_parent.transform.Find("Fight/skill/" + i), this.buttonDic[VirtualJoystickUI.BUTTON_SEQUENCE[i]].transform);
            }
            this.SetChild(t_parent.transform.Find("30"), this.buttonDic[VirtualJoystickUI.BUTTON_ROLL_SEQUENCE].transform);
            this.SetChild(t_parent.transform.Find("40"), this.buttonDic[VirtualJoystickUI.BUTTON_FLY_SEQUENCE].transform);
            this.SetChild(t_parent.transform.Find("Fight/20"), this.buttonDic[VirtualJoystickUI.BUTTON_MAIN_EQUIP_SEQUENCE].transform);
            this.SetChild(t_parent.transform.Find("Fight/20"), this.mSubButton.transform);
            this.SetChild(t_parent.transform.Find("UnFight/Npc/NpcGift"), this.mNpcGiftBtn.transform);
            this.SetChild(t_parent.transform.Find("UnFight/Npc/NpcDialog"), this.mNpcDialogBtn.transform);
            this.SetChild(t_parent.transform.Find("UnFight/Npc/NpcTask"), this.mNpcTaskBtn.transform);
            this.SetChild(t_parent.transform.Find("Switch"), this.mSwitchPlayer.transform);
            this.SetChild(t_parent.transform.Find("Drug"), this.mDrug.transform);

            // Out of combat this hides combat buttons at once in any scene, not only after the
            // city timer.
            this.ShowHideFightBtns(RoleCharacter.GetInstance().InCombat);

            this.ActorTargetChangeEvt(RoleCharacter.GetInstance().Target);

        }
    }

    /// <summary>
    /// Assigning Transform.parent keeps the world position, so the local position, rotation and
    /// scale are reset to place the child on its anchor's origin.
    /// </summary>
    private void SetChild(Transform pParent, Transform pChild)
    {
        pChild.parent = pParent;
        pChild.transform.localPosition = Vector3.zero;
        pChild.transform.localRotation = Quaternion.identity;
        pChild.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// These three lookups search the current layout root by path on every call, so they always
    /// follow the layout SetSkillShowType last picked.
    /// </summary>
    private GameObject GetNpcObj()
    {
        var t_parent = GeniusManager.GetInstance().mSkillShowTypePC ? this.mRoot10 : this.mRoot4;
        return t_parent.transform.Find("UnFight/Npc").gameObject;
    }

    private GameObject GetUnFightObj()
    {
        var t_parent = GeniusManager.GetInstance().mSkillShowTypePC ? this.mRoot10 : this.mRoot4;
        return t_parent.transform.Find("UnFight").gameObject;
    }

    private GameObject GetFightObj()
    {
        var t_parent = GeniusManager.GetInstance().mSkillShowTypePC ? this.mRoot10 : this.mRoot4;
        return t_parent.transform.Find("Fight").gameObject;
    }

    #endregion

    #region OnSwitchPlayerClick

    public void OnSwitchPlayerClick(GameObject pObj)
    {
        RoleCharacter.GetInstance().RoleCombatController.mTargetSelecter.SelectNextClose();
    }

    /// <summary>
    /// Ignored while transformed. Otherwise the normal-skill list entry for skillID replaces the
    /// icon on the button for that skill's index.
    /// </summary>
    private void OnSkillIndexChangeInvoke(int skillID)
    {
        if (!SoulManager.GetInstance().InTransform)
        {
            var t_skill = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).GetSkill(skillID);
            UpdateButtonIcon(GetButtonKey(t_skill.index), t_skill);
        }
    }

    private void OnSkillRootTypeChInvoke()
    {
        SetSkillShowType();
    }

    #endregion

    #region Drug

    /// <summary>
    /// Scenes that forbid medicine show an alert. With no drug instance known, the tap sends a shop
    /// request instead. Otherwise the stored instance is used.
    /// </summary>
    public void OnClickDrug(GameObject pObj)
    {
        if (!SteinSceneManager.GetInstance().CurSceneData.canMedicine)
        {
            AlertHelper.Text(ManualLangCommon.GetString(816), 3f);
            return;
        }
        if (string.IsNullOrEmpty(this.mDrugInstanceID))
        {
            CommonTools.SendShopReq(1, 0);
            return;
        }
        RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage(1, this.mDrugInstanceID);
    }

    /// <summary>
    /// Only consumables with secondType 1 restart the countdown, taking leftTime as the new
    /// remaining time from now.
    /// </summary>
    private void OnDrugCoolDown(ItemCell pCell)
    {
        if (pCell != null && pCell.data != null && pCell.data.secondType == 1)
        {
            var t_drugData = pCell.data as ComsumableGoodsData;
            this.mDrugRemainCD = t_drugData.leftTime;
            this.mDrugRemainCDStartTick = Time.realtimeSinceStartup;
        }
    }

    /// <summary>
    /// Uses the first matching consumable. An empty list or a null first entry greys the icon,
    /// hides the count and clears the instance id, so the next tap opens the shop. Otherwise it
    /// hooks the cooldown callback, stores the interval as the full cooldown, and shows count and
    /// icon.
    /// </summary>
    public void RefreshDrug()
    {
        var t_drugs = RoleCharacter.GetInstance().RolePlayer.itemManager.GetBloodOrBlueConsume(GoodsDataType.Consumable, 1);
        if (t_drugs.Count > 0)
        {
            var t_drug = t_drugs[0];
            if (t_drug == null)
            {
                this.mDrugInstanceID = string.Empty;
                ColorUtils.GraySprite(mDrugSpr);
                this.mDrugNumLabel.gameObject.SetActive(false);
            }
            else
            {
                t_drug.OnItemCoolDownEvt = this.OnDrugCoolDown;
                var t_drugData = t_drug.data as ComsumableGoodsData;
                this.mDrugCD = t_drugData.applyIntervalTime;
                this.mDrugRemainCD = t_drugData.leftTime;
                this.mDrugRemainCDStartTick = Time.realtimeSinceStartup;
                this.mDrugInstanceID = t_drug.instanceId;
                ColorUtils.GraySprite(mDrugSpr, false);
                this.mDrugNumLabel.gameObject.SetActive(true);
                this.mDrugNumLabel.text = t_drug.count.ToString();
                this.mDrugIcon.IconID = t_drug.data.imageId;
            }
        }
        else
        {
            this.mDrugInstanceID = string.Empty;
            ColorUtils.GraySprite(mDrugSpr);
            this.mDrugNumLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Remaining time is the stored remainder minus real seconds since it was stamped. With
    /// leftTime 10, applyIntervalTime 30 and 4 s elapsed, the fill is 6 / 30 = 0.2. At zero or
    /// below the fill is empty.
    /// </summary>
    private void UpdateDrug()
    {
        float remainedTime = this.mDrugRemainCD - (Time.realtimeSinceStartup - this.mDrugRemainCDStartTick);
        if (remainedTime <= 0)
        {
            this.mDrugCDSpr.fillAmount = 0;
        }
        else
        {
            this.mDrugCDSpr.fillAmount = remainedTime / this.mDrugCD;
        }
    }



    public void HandleRedDrugUpdateEvt()
    {
        this.RefreshDrug();
    }

    /// <summary>
    /// Only count updates that reach zero refresh the slot. Other count changes do not update the
    /// count label here.
    /// </summary>
    public void HandleRedDrugNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (type != ItemCellUpdateType.Count)
        {
            return;
        }
        if (cell.count == 0)
        {
            this.RefreshDrug();
        }
    }

    #endregion

    #region 引导疯魔等

    /// <summary>
    /// Starts at -1 so the first PowChange goes ahead, unless CurPow itself is -1.
    /// </summary>
    private int mCurPow = -1;
    /// <summary>
    /// Skips work when power has not changed. Career 4 packs two bytes into CurPow: a nonzero low
    /// byte adds 1 and a nonzero second byte adds 2, against a maximum of 3. So 0x0105 gives 3,
    /// which is full, and 0x0005 gives 1. Ring buttons with star skills then show skillEff2 only at
    /// full power.
    /// </summary>
    private void PowChange()
    {
        if(this.mCurPow == RoleCharacter.GetInstance().RolePlayer.CurPow)
        {
            return;
        }
        this.mCurPow = RoleCharacter.GetInstance().RolePlayer.CurPow;
        var t_curPow = this.mCurPow;
        var t_maxPow = RoleCharacter.GetInstance().RolePlayer.MaxPow;
        if (RoleCharacter.GetInstance().RolePlayer.Career == 4)
        {
            var t_left = t_curPow & 0xff;
            var t_right = (t_curPow >> 8) & 0xff;
            t_curPow = 0;
            t_maxPow = 3;
            if (t_left > 0)
            {
                t_curPow ++;
            }
            if (t_right > 0)
            {
                t_curPow+=2;
            }
        }
        for (int i = 0; i < leftTimeDic.Count; i++)
        {
            if (i == 0)
            {
                continue;
            }
            if(!this.effectDic2.ContainsKey(BUTTON_SEQUENCE[i]))
            {
                continue;
            }
            XBSkillInfo content = iconDic[BUTTON_SEQUENCE[i]].Content as XBSkillInfo;
            if (content == null)
            {
                continue;
            }
            if (content.useStar)
            {
                this.effectDic2[BUTTON_SEQUENCE[i]].SetActive(t_curPow == t_maxPow);
            }
            else
            {
                this.effectDic2[BUTTON_SEQUENCE[i]].SetActive(false);
            }
        }
    }

    #endregion
    #endregion

    #region 不明不白

    /// <summary>
    /// The two layout roots. GeniusManager's mSkillShowTypePC selects mRoot10, and otherwise mRoot4
    /// is used.
    /// </summary>
    private UnityEngine.GameObject mRoot4;
    private UnityEngine.GameObject mRoot10;

    private SteinJoystickButtonRotateControl mRoot4Rotate;

    private GameObject mNpcGiftBtn;
    private GameObject mNpcDialogBtn;
    private UILabel mNpcDialogName;
    private GameObject mNpcTaskBtn;
    private UILabel mNpcTaskName;

    private UnityEngine.GameObject mSwitchPlayer;

    private bool canShowJumpSkill;
    private ACTOR_RELATION preRelation;
    /// <summary>
    /// Real-time stamp of leaving battle. -1 means no auto-hide is pending.
    /// </summary>
    private float mOutBattleTime = -1f;

    #region Drug

    private GameObject mDrug;
    private UIIcon mDrugIcon;
    private UISprite mDrugSpr;
    private UISprite mDrugCDSpr;
    private UILabel mDrugNumLabel;
    /// <summary>
    /// mDrugRemainCD and mDrugRemainCDStartTick together give the countdown, and mDrugCD is the
    /// full interval used as the divisor. An empty mDrugInstanceID means there is no drug to use.
    /// </summary>
    private float mDrugRemainCD;
    private float mDrugRemainCDStartTick;
    private string mDrugInstanceID;
    private int mDrugCD;
    private GameObject mDrugDangerTip;
    #endregion


    private UnityEngine.GameObject mShowHideUIBtn;
    private UILabel mShowHideUILabel;


    #endregion
}
