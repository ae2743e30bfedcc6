/*
 * Runs the secondary widgets of the player head HUD: the career-specific power gauge with its
 * particle effects, red-point badges, an FPS readout, two potion buttons with cooldown fills, a
 * play notice banner, a double-experience potion panel, a play countdown, and a periodic speed
 * check sent to the server. Initialisers such as InitPowObj, RefreshDrug and RefreshDoubleExp bind
 * scene objects and item data into fields, and the update methods then read those fields, so each
 * depends on its initialiser having run first. UpdateDrug, UpdateDrug2, UpdateFps and
 * UpdateSpeedUpCheck subtract Time.deltaTime, so they expect to be called once per frame. Item and
 * server events come back in through the Handle* methods, which call the refresh methods again.
 * Requests are sent by fetching a notification by message id from GameServerHelper, attaching the
 * message data and then sending it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ProtoItem;
using ProtoChat;
using System.Text;
using ProtoGuild;
using ProtoGuildRob;

public partial class RoleHeadUI : ASteinUIBase
{
    /// <summary>
    /// Closes the role menu if it is open, then hooks the current guide step onto the menu button.
    /// The guide is registered only if the menu is no longer active after the close call. If it is
    /// still active, the method finishes the open flow and locks the menu instead.
    /// </summary>
    private void ChapterStateIsWrong()
    {
        if (this.menuFunctionBg.activeSelf == true)
        {
            this.CloseRoleMenu();
        }

        if (this.menuFunctionBg.activeSelf == false)
        {
            // Every listed guide registers the same button and the same OpenRoleMenu callback;
            // only the last argument differs. 2034, 1003, 10041 and 2003 pass 2 and all the other
            // listed guides pass 1. A guideIndex that is not listed registers nothing.
            switch (guideIndex)
            {
                case 2034://完美骑乘（下）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 2);
                    break;
                case 1003://装备洗炼（下）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 2);
                    break;
                case 10041://装备洗炼（下）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 2);
                    break;
                case 2003://时装装备(下)
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 2);
                    break;
                case 2036://技能强化（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 2038://时装机关头部（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 2041://完美骑乘（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 1004://装备强化（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 1005://装备锻造（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 2023://玩家强化（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 2024://玩家升星（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 2028://灵宠碎片合成（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 10048://灵宠碎片合成（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 10049://灵宠进阶（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 10053://领地至尊(上)
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 2015://帮派驻地（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 2016://帮派强化（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 10027://帮派响应战申请（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 10028://帮派响应战支援（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 10035://帮派响应战战报（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 10036://帮派响应战申请结果（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 10044://帮派响应战申请插图（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 2011://坐骑（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 2047://坐骑进阶（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
                case 10057://机关进阶（上）
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(menuFunctionBtn, OpenRoleMenu, guideIndex, 1);
                    break;
            }
        }
        else
        {
            // Reached only when the menu is still active even after CloseRoleMenu was called
            // above.
            RoleMenuOpenFinished();
            LockMunuFunction = true;
        }
    }


    #region 职业特殊技能栏
    /// <summary>
    /// Rebuilds the career power widget from scratch, so it can be called again after a career
    /// change or a reload. It stops old effect proxies, hides every career child, then picks the
    /// child named after the career ("1" to "5"). Swordsman and Soilder drive a UISlider bar, while
    /// Magician, Archer and Assassin drive a row of UIToggles. Chanter matches no child, so every
    /// reference stays null and nothing is shown. It ends with UpdatePow so the widget starts out
    /// showing the current value.
    /// </summary>
    private void InitPowObj()
    {
        // Only proxies held in mPowEffects are terminated here; the proxies created further down
        // in this method are not added to that list.
        foreach(ParticleEffectProxy pep in mPowEffects)
        {
            if (pep != null)
                pep.Terminate();
        }
        mPowEffects.Clear();

        // Cleared before the switch, so a career with no widget leaves every reference null, and
        // UpdatePow then skips all of its branches.
        mCurCareaSpcObj = null;
        mCurCareaEffectObj = null;
        mCurCareaBigEffectObj = null;
        mCurCareaSpcToggles.Clear();
        mCurCareaBar = null;

        // Hides every career variant, so only the one activated at the end of this method stays
        // visible.
        foreach(Transform t in mCareaSpcEffect.transform)
        {
            t.gameObject.SetActive(false);
        }

        switch (RoleCharacter.GetInstance().RolePlayer.Career)
        {
            case (int)EnumRoleCareer.Swordsman:
                mCurCareaSpcObj = mCareaSpcEffect.transform.Find("1").gameObject;
                mCurCareaBar = mCurCareaSpcObj.transform.Find("bar").GetComponent<UISlider>();
                mCurCareaEffectObj = mCurCareaSpcObj.transform.Find("Effect").gameObject;
                mCurCareaBigEffectObj = mCurCareaSpcObj.transform.Find("BigEffect").gameObject;
                // Each career branch adds DisableObj to the normal effect object before any
                // particles are spawned under it.
                mCurCareaEffectObj.EnsureComponent<DisableObj>();
                // Particles are spawned only when the effect object has no children yet. Running
                // the method again therefore reuses the effects already spawned instead of
                // stacking duplicates. The normal effect and the big (full-power) effect each get
                // their own proxy.
                if (mCurCareaEffectObj.transform.childCount == 0)
                {
                    ParticleEffectProxy pep;
                    pep = new ParticleEffectProxy(mCurCareaEffectObj);
                    pep.SetAttachToPanel(true);
                    pep.Play(26294.ToString(), false);
                    pep.SetScale(1);


                    ParticleEffectProxy pep1;
                    pep1 = new ParticleEffectProxy(mCurCareaBigEffectObj);
                    pep1.SetAttachToPanel(true);
                    pep1.Play(26293.ToString(), false);
                    pep1.SetScale(1);
                }
                break;
            case (int)EnumRoleCareer.Magician:
                mCurCareaSpcObj = mCareaSpcEffect.transform.Find("2").gameObject;
                // Passing true includes inactive toggles, so toggles that are hidden at this point
                // are still counted, and UpdatePow's index runs over all of them.
                mCurCareaSpcToggles.AddRange(mCurCareaSpcObj.GetComponentsInChildren<UIToggle>(true));
                mCurCareaEffectObj = mCurCareaSpcObj.transform.Find("skill_star/StarBg/bg/Effect").gameObject;
                mCurCareaBigEffectObj = mCurCareaSpcObj.transform.Find("skill_star/StarBg/bg/BigEffect").gameObject;
                mCurCareaEffectObj.EnsureComponent<DisableObj>();
                if (mCurCareaEffectObj.transform.childCount == 0)
                {
                    ParticleEffectProxy pep;
                    pep = new ParticleEffectProxy(mCurCareaEffectObj);
                    pep.SetAttachToPanel(true);
                    pep.Play(26292.ToString(), false);
                    pep.SetScale(1);


                    ParticleEffectProxy pep1;
                    pep1 = new ParticleEffectProxy(mCurCareaBigEffectObj);
                    pep1.SetAttachToPanel(true);
                    pep1.Play(26291.ToString(), false);
                    pep1.SetScale(1);
                }
                break;
            case (int)EnumRoleCareer.Archer:
                mCurCareaSpcObj = mCareaSpcEffect.transform.Find("3").gameObject;
                mCurCareaSpcToggles.AddRange(mCurCareaSpcObj.GetComponentsInChildren<UIToggle>(true));
                mCurCareaEffectObj = mCurCareaSpcObj.transform.Find("skill_star/StarBg/bg/Effect").gameObject;
                mCurCareaBigEffectObj = mCurCareaSpcObj.transform.Find("skill_star/StarBg/bg/BigEffect").gameObject;
                mCurCareaEffectObj.EnsureComponent<DisableObj>();
                if (mCurCareaEffectObj.transform.childCount == 0)
                {
                    ParticleEffectProxy pep;
                    pep = new ParticleEffectProxy(mCurCareaEffectObj);
                    pep.SetAttachToPanel(true);
                    pep.Play(26296.ToString(), false);
                    pep.SetScale(1);


                    ParticleEffectProxy pep1;
                    pep1 = new ParticleEffectProxy(mCurCareaBigEffectObj);
                    pep1.SetAttachToPanel(true);
                    pep1.Play(26295.ToString(), false);
                    pep1.SetScale(1);
                }
                break;
            case (int)EnumRoleCareer.Soilder:
                mCurCareaSpcObj = mCareaSpcEffect.transform.Find("4").gameObject;
                mCurCareaBar = mCurCareaSpcObj.transform.Find("bar").GetComponent<UISlider>();
                mCurCareaEffectObj = mCurCareaSpcObj.transform.Find("Effect").gameObject;
                mCurCareaBigEffectObj = mCurCareaSpcObj.transform.Find("BigEffect").gameObject;
                mCurCareaEffectObj.EnsureComponent<DisableObj>();
                if (mCurCareaEffectObj.transform.childCount == 0)
                {
                    ParticleEffectProxy pep;
                    pep = new ParticleEffectProxy(mCurCareaEffectObj);
                    pep.SetAttachToPanel(true);
                    pep.Play(26290.ToString(), false);
                    pep.SetScale(1);


                    ParticleEffectProxy pep1;
                    pep1 = new ParticleEffectProxy(mCurCareaBigEffectObj);
                    pep1.SetAttachToPanel(true);
                    pep1.Play(26289.ToString(), false);
                    pep1.SetScale(1);
                }
                break;
            case (int)EnumRoleCareer.Assassin:
                mCurCareaSpcObj = mCareaSpcEffect.transform.Find("5").gameObject;


                mCurCareaSpcToggles.AddRange(mCurCareaSpcObj.GetComponentsInChildren<UIToggle>(true));
                mCurCareaEffectObj = mCurCareaSpcObj.transform.Find("skill_star/StarBg/bg/Effect").gameObject;
                mCurCareaBigEffectObj = mCurCareaSpcObj.transform.Find("skill_star/StarBg/bg/BigEffect").gameObject;
                mCurCareaEffectObj.EnsureComponent<DisableObj>();
                if (mCurCareaEffectObj.transform.childCount == 0)
                {
                    ParticleEffectProxy pep;
                    pep = new ParticleEffectProxy(mCurCareaEffectObj);
                    pep.SetAttachToPanel(true);
                    pep.Play(26276.ToString(), false);
                    pep.SetScale(1);


                    ParticleEffectProxy pep1;
                    pep1 = new ParticleEffectProxy(mCurCareaBigEffectObj);
                    pep1.SetAttachToPanel(true);
                    pep1.Play(26275.ToString(), false);
                    pep1.SetScale(1);
                }
                break;
            // No widget for this career: mCurCareaSpcObj stays null and the activation below is
            // skipped.
            case (int)EnumRoleCareer.Chanter:
                break;
        }
        if (mCurCareaSpcObj != null)
        {
            mCurCareaSpcObj.SetActive(true);
        }

        UpdatePow();
    }

    /// <summary>
    /// Shows the current power on whichever widget InitPowObj selected. It does nothing while the
    /// container is hidden. A bar maps the value along a sine curve, while toggles light the entry
    /// at index nCur. The full-power state (nCur == nMax) shows the big effect in place of the
    /// normal one, and it can also satisfy a custom guide condition.
    /// </summary>
    private void UpdatePow()
    {
        if (!mCareaSpcEffect.activeSelf)
            return;

        RoleBattleStateChange(true);
        // nCur and nMax are reassigned below for career 4, so every later comparison uses the
        // decoded values, not the raw power.
        int nCur = RoleCharacter.GetInstance().RolePlayer.CurPow;
        int nMax = RoleCharacter.GetInstance().RolePlayer.MaxPow;



        if (mCurCareaBar != null)
        {
			// The fill follows sin(pi/2 * cur/max), so it rises quickly at first and flattens near
			// full. Example: cur 50, max 100 gives sin(pi/4) ≈ 0.707; cur 100 gives 1. Checking
			// nMax > 0 avoids dividing by zero and shows an empty bar instead.
			if(nMax > 0)
            	mCurCareaBar.value =  Mathf.Sin( Mathf.PI * nCur * 1f / nMax / 2f);
			else
				mCurCareaBar.value = 0;
        }
        else if (mCurCareaSpcToggles.Count > 0)
        {
            // Career 4 packs two counters into CurPow: the low byte and the next byte. Each
            // counter that is non-zero adds to a 0..3 state (1 for the first, 2 for the second),
            // measured against a fixed max of 3. Example: CurPow 0x0201 gives counts 1 and 2, so
            // nCur = 3 = nMax and the full effect shows. Each slot's sprite name depends on
            // whether its count is exactly 1.
            if (RoleCharacter.GetInstance().RolePlayer.Career == 4)
            {
                int nCount1 = nCur & 0xff;
                int nCount2 = (nCur >> 8) & 0xff;

                nCur = 0;
                nMax = 3;
                if (nCount1 > 0)
                {
                    ++nCur;
                    mCurCareaSpcObj.transform.Find("skill_star/StarBg/bg/1").GetComponent<UISprite>().spriteName = (nCount1 == 1 ? "S_dfs" : "S_dff");
                }
                if (nCount2 > 0)
                {
                    nCur += 2;
                    mCurCareaSpcObj.transform.Find("skill_star/StarBg/bg/2").GetComponent<UISprite>().spriteName = (nCount2 == 1 ? "S_dfs" : "S_dff");
                }
            }
            // Toggles that have not started yet are set to false and started by hand, so that the
            // Set(true) below acts on an initialised toggle.
            for (int i = 0; i < mCurCareaSpcToggles.Count; ++i)
            {
                if (!mCurCareaSpcToggles[i].mStarted)
                {
                    mCurCareaSpcToggles[i].value = false;
                    mCurCareaSpcToggles[i].Start();
                }
            }
            // A state past the last toggle lights none of them.
            if(nCur < mCurCareaSpcToggles.Count)
                mCurCareaSpcToggles[nCur].Set(true);
        }
        

        //大特效
        if (mCurCareaBigEffectObj != null)
        {
            mCurCareaBigEffectObj.SetActive(nCur == nMax);
        }
        //常驻特效
        if (mCurCareaEffectObj != null)
        {
            // Turning the object off before setting its final state means that, when it ends up
            // active, it goes through a disable/enable cycle each time the gauge updates. Its
            // OnDisable and OnEnable handlers run again on every update.
            mCurCareaEffectObj.SetActive(false);
            mCurCareaEffectObj.SetActive(!(nCur == nMax));
           
        }

        // Reaching full power counts as custom client condition "19" only while guide 10054 step 1
        // exists.
        if (nCur == nMax && PlayerGuideManager.GetInstance().GuideIsExit(10054, 1))
        {
            PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "19", true);
        }
    }
    #endregion

    #region 角色信息区域
    /// <summary>
    /// Shows a play notice from a PlayNoticeUIData. A null param, or a param of another type,
    /// leaves the banner hidden. With animation on, the banner slides in from x = 380 to the origin
    /// over one second. Its content starts fully transparent and ShowContent fades it in once the
    /// slide ends. Without animation, the banner is placed at the origin and the content keeps its
    /// current alpha.
    /// </summary>
    public void SetPlayNotice(object param)
    {
        if (param == null)
        {
            mPlayNoticeGo.SetActive(false);
            return;
        }

        // The banner is hidden while it is rebuilt and is shown again only at the end of the
        // method.
        mPlayNoticeGo.SetActive(false);
        //表现游戏公告
        PlayNoticeUIData playNotice = param as PlayNoticeUIData;
        if (playNotice != null)
        {
            ProtoPlayNotice.PlayItem playItem = playNotice.PlayItem;
            mIsAnimation = playNotice.IsAnimation;

            mContentGo.SetActive(true);

            mPlayDesLabel.text = playItem.detail;
            mPlayTitleLabel.text = playItem.playName;
            mIcon.IconID = playItem.iconId;

            if (playItem != null)
            {
                //播放动画
                mTweenPostion = mPlayNoticeGo.GetComponent<TweenPosition>();
                if (mTweenPostion == null)
                {
                    mTweenPostion = mPlayNoticeGo.AddComponent<TweenPosition>();
                }
                // The tween is reused or added, then disabled, so a slide left over from an
                // earlier notice does not run unless it is restarted below.
                mTweenPostion.enabled = false;

                if (mIsAnimation)
                {
                    // Alpha is reset to 0 before the slide starts, so the text stays invisible
                    // until the fade started by ShowContent.
                    SetContentTweenAlpha();

                    mTweenPostion.value = new Vector3(380f, 0, 0);
                    mTweenPostion.SetStartToCurrentValue();
                    TweenPosition.Begin(mPlayNoticeGo, 1.0f, Vector3.zero);
                    // The finish callback chains the fade after the one-second slide.
                    mTweenPostion.SetOnFinished(ShowContent);
                }
                else
                {
                    mPlayNoticeGo.transform.localPosition = Vector3.zero;
                }
            }

            



            mPlayNoticeGo.SetActive(true);
        }
    }


    void ShowContent()
    {
        // Fades the content to full opacity over two seconds; it is called only when the slide-in
        // tween finishes.
        TweenAlpha.Begin(mContentGo, 2.0f, 1f);
    }


    /// <summary>
    /// Gets or adds the TweenAlpha on the content, sets its alpha to 0 and records that as the
    /// starting value. It leaves the tween disabled, so the content stays invisible until
    /// TweenAlpha.Begin runs.
    /// </summary>
    private void SetContentTweenAlpha()
    {
        mContentTweenAlpha = mContentGo.GetComponent<TweenAlpha>();
        if (mContentTweenAlpha == null)
        {
            mContentTweenAlpha = mContentGo.AddComponent<TweenAlpha>();
        }
        mContentTweenAlpha.value = 0;
        mContentTweenAlpha.SetStartToCurrentValue();
        mContentTweenAlpha.enabled = false;
    }
    #endregion

    #region 小红点系统
    /// <summary>
    /// Recomputes all three badges from the red-point system every time it is called, whichever id
    /// actually changed. Each condition pairs a red-point id with the open state of the function it
    /// belongs to, so a pending point under a locked function shows no badge. Because &amp;&amp;
    /// binds tighter than ||, each adjacent pair is tested as a unit.
    /// </summary>
    void OnRedPointChangeInVoke(int id, int uiID, bool bAdd)
    {
        if (RedPointSystem.GetInstance().IsNormalHavePoint(35) &&
            FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.REDPACK) == EnumFunctionState.Open)//背包
        {
            mBagPoint.SetActive(true);
        }
        else
        {
            mBagPoint.SetActive(false);
        }

        // When point 1 with the GRADE function, or point 58 with function 7, is pending, only
        // mNormalPoint1 is hidden. Otherwise both badges are hidden, and mNormalPoint is then set
        // again by the check below.
        if (RedPointSystem.GetInstance().IsNormalHavePoint(1) &&
            FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.GRADE) == EnumFunctionState.Open
            || (RedPointSystem.GetInstance().IsNormalHavePoint(58) &&
            FunctionDataManager.GetInstance().GetFunState(7) == EnumFunctionState.Open))
        {
            mNormalPoint1.SetActive(false);
        }
        else
        {
            mNormalPoint.SetActive(false);
            mNormalPoint1.SetActive(false);
        }

        // mNormalPoint is turned on if any of the listed point-and-function pairs is active. To
        // add a new source, append another "|| (point && function open)" pair.
        if (RedPointSystem.GetInstance().IsNormalHavePoint(1) &&
            FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.GRADE) == EnumFunctionState.Open
            || (RedPointSystem.GetInstance().IsNormalHavePoint(25) &&
            FunctionDataManager.GetInstance().GetFunState(22) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(59) &&
            FunctionDataManager.GetInstance().GetFunState(22) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(89) &&
            FunctionDataManager.GetInstance().GetFunState(22) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(2) &&
            FunctionDataManager.GetInstance().GetFunState(702) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(75) &&
            FunctionDataManager.GetInstance().GetFunState(702) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(76) &&
            FunctionDataManager.GetInstance().GetFunState(702) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(58) &&
            FunctionDataManager.GetInstance().GetFunState(7) == EnumFunctionState.Open)

            || (RedPointSystem.GetInstance().IsNormalHavePoint(3) &&
            FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.STRENGTH) == EnumFunctionState.Open)//强化

            || (RedPointSystem.GetInstance().IsNormalHavePoint(4) &&
            FunctionDataManager.GetInstance().GetFunState(1) == EnumFunctionState.Open)

            || (RedPointSystem.GetInstance().IsNormalHavePoint(36) &&
            FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.PRECISION) == EnumFunctionState.Open)//追加

            || (RedPointSystem.GetInstance().IsNormalHavePoint(44) &&
            FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.MAKE) == EnumFunctionState.Open)//附魔

            || (RedPointSystem.GetInstance().IsNormalHavePoint(67) &&
            FunctionDataManager.GetInstance().GetFunState(109) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(83) &&
            FunctionDataManager.GetInstance().GetFunState(109) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(26) &&
            FunctionDataManager.GetInstance().GetFunState(14) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(45) &&
            FunctionDataManager.GetInstance().GetFunState(14) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(71) &&
            FunctionDataManager.GetInstance().GetFunState(14) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(8) &&
            FunctionDataManager.GetInstance().GetFunState(10) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(39) &&
            FunctionDataManager.GetInstance().GetFunState(10) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(28) &&
            FunctionDataManager.GetInstance().GetFunState(12) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(29) &&
            FunctionDataManager.GetInstance().GetFunState(12) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(12) &&
            FunctionDataManager.GetInstance().GetFunState(19) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(37) &&
            FunctionDataManager.GetInstance().GetFunState(19) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(13) &&
            FunctionDataManager.GetInstance().GetFunState(15) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(50) &&
            FunctionDataManager.GetInstance().GetFunState(15) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(53) &&
            FunctionDataManager.GetInstance().GetFunState(9) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(54) &&
            FunctionDataManager.GetInstance().GetFunState(9) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(55) &&
            FunctionDataManager.GetInstance().GetFunState(9) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(52) &&
            FunctionDataManager.GetInstance().GetFunState(9) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(21) &&
            FunctionDataManager.GetInstance().GetFunState(25) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(20) &&
            FunctionDataManager.GetInstance().GetFunState(25) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(62) &&
            FunctionDataManager.GetInstance().GetFunState(33) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(63) &&
            FunctionDataManager.GetInstance().GetFunState(12) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(64) &&
            FunctionDataManager.GetInstance().GetFunState(12) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(46) &&
            FunctionDataManager.GetInstance().GetFunState(707) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(60) &&
            FunctionDataManager.GetInstance().GetFunState(707) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(43) &&
            FunctionDataManager.GetInstance().GetFunState(105) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(72) &&
            FunctionDataManager.GetInstance().GetFunState(9) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(77) &&
            FunctionDataManager.GetInstance().GetFunState(10) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(80) &&
            FunctionDataManager.GetInstance().GetFunState(9) == EnumFunctionState.Open)
            || (RedPointSystem.GetInstance().IsNormalHavePoint(84) &&
            FunctionDataManager.GetInstance().GetFunState(9) == EnumFunctionState.Open))
        {
            mNormalPoint.SetActive(true);
        }
        else
        {
            mNormalPoint.SetActive(false);
        }
    }
    #endregion

    #region FPS
    /// <summary>
    /// Averages timeScale/deltaTime over each interval. Because deltaTime is already scaled by
    /// timeScale, each term equals 1 divided by the real frame time, so the readout shows real
    /// frames per second whatever the time scale. Example: 30 frames at 0.02 s each add 50 apiece,
    /// so the average shows 50.00. The counters reset once timeleft runs out.
    /// </summary>
    private void UpdateFps()
    {
        timeleft -= Time.deltaTime;
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
        if (timeleft <= 0.0)
        {
            // The average is formatted to two decimal places.
            mFpsLabel.text = string.Empty + (accum / frames).ToString("f2");
            // The interval restarts from updateInterval rather than adding the overshoot, so each
            // interval ends on the first frame after the time runs out.
            timeleft = updateInterval;
            accum = 0f;
            frames = 0;
        }

    }
    #endregion

    #region UI Button
    /// <summary>
    /// With no potion in the bag (empty instance id), the click sends a shop request instead of
    /// using the item.
    /// </summary>
    public void OnClickDrug()
    {
        if (string.IsNullOrEmpty(mDrugInstanceID))
        {
            CommonTools.SendShopReq(1);
        }
        else
        {
            // Uses the exact stack that RefreshDrug last recorded.
            RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage((int)ProtoItem.GoodsUseType.GUT_OPERATE, mDrugInstanceID);
        }
    }

    /// <summary>
    /// 始终挂着一个冷却时间
    /// </summary>
    private void OnDrugCoolDown(ItemCell pCell)
    {
        // Reacts only to the red potion goods id. It takes the item's remaining cooldown, and
        // UpdateDrug then counts that down each frame.
        if (pCell != null && pCell.data != null && pCell.data.goodsId == 220000)
        {
            ComsumableGoodsData goodsData = pCell.data as ComsumableGoodsData;
            mDrugRemainCD = goodsData.leftTime;
        }
    }

    /// <summary>
    /// Counts the cooldown down by frame time and draws it as a radial fill. Example: mDrugCD 10
    /// and 4 s remaining give a fill of 0.4. Once the cooldown reaches zero the fill is cleared and
    /// later frames return early.
    /// </summary>
    void UpdateDrug()
    {
        if (mDrugRemainCD <= 0)
        {
            mDrugCDSpr.fillAmount = 0;
            return;
        }

        mDrugRemainCD -= Time.deltaTime;
        if (mDrugRemainCD <= 0.0f)
        {
            mDrugRemainCD = 0.0f;
        }

        mDrugCDSpr.fillAmount = mDrugRemainCD / mDrugCD;
    }

    /// <summary>
    /// 红药品更新
    /// </summary>
    public void HandleRedDrugUpdateEvt()
    {
        RefreshDrug();
    }

    /// <summary>
    /// Only count changes matter here, and only a stack that reaches zero triggers a refresh, so
    /// the button state is rebuilt when the last potion is used. Other count changes do not update
    /// the label through this handler.
    /// </summary>
    public void HandleRedDrugNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (type != ItemCellUpdateType.Count)
        {
            return;
        }

        if (cell.count == 0)
        {
            RefreshDrug();
        }
    }

    /// <summary>
    /// With no red potion (goods 220000), the instance id is cleared, the icon is grayed and the
    /// count is hidden, so a click goes to the shop.
    /// </summary>
    public void RefreshDrug()
    {
        // This call runs again each time the slot refreshes, so the cooldown hook and the cached
        // interval always follow the current stack.
        ItemCell cell = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(220000);
        if (cell == null)
        {
            mDrugInstanceID = string.Empty;
            ColorUtils.GraySprite(mDrugSpr, true);
            mDrugNumLabel.gameObject.SetActive(false);
        }
        else
        {
            // Assigning the delegate, rather than adding it with +=, means the cell holds only
            // this one cooldown callback.
            cell.OnItemCoolDownEvt = OnDrugCoolDown;
            ComsumableGoodsData goodsData = cell.data as ComsumableGoodsData;
            mDrugCD = goodsData.applyIntervalTime;
            mDrugRemainCD = goodsData.leftTime;
            mDrugInstanceID = cell.instanceId;
            ColorUtils.GraySprite(mDrugSpr, false);
            mDrugNumLabel.gameObject.SetActive(true);
            mDrugNumLabel.text = cell.count.ToString();
        }
    }

    //蓝药
    public void OnClickDrug2()
    {
        if (string.IsNullOrEmpty(mDrugInstanceID2))
        {
            CommonTools.SendShopReq(1);
        }
        else
        {
            RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage((int)ProtoItem.GoodsUseType.GUT_OPERATE, mDrugInstanceID2);
        }
    }

    /// <summary>
    /// 始终挂着一个冷却时间
    /// </summary>
    private void OnDrugCoolDown2(ItemCell pCell)
    {
        // Ignores any cell that is not goods 220003, so a callback left on another item does not
        // overwrite this slot's cooldown.
        if (pCell != null && pCell.data != null && pCell.data.goodsId == 220003)
        {
            ComsumableGoodsData goodsData = pCell.data as ComsumableGoodsData;
            mDrugRemainCD2 = goodsData.leftTime;
        }
    }

    /// <summary>
    /// Same binding as RefreshDrug, applied to the second potion slot: an empty instance id, a
    /// grayed icon and a hidden count mean that a click opens the shop.
    /// </summary>
    public void RefreshDrug2()
    {
        ItemCell cell = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(220003);
        if (cell == null)
        {
            mDrugInstanceID2 = string.Empty;
            ColorUtils.GraySprite(mDrugSpr2, true);
            mDrugNumLabel2.gameObject.SetActive(false);
        }
        //这个过程邪恶，服务端指协议也邪恶  指MSG_RET_NONE_CD协议
        else
        {
            cell.OnItemCoolDownEvt = OnDrugCoolDown2;
            ComsumableGoodsData goodsData = cell.data as ComsumableGoodsData;
            mDrugCD2 = goodsData.applyIntervalTime;
            mDrugRemainCD2 = goodsData.leftTime;
            mDrugInstanceID2 = cell.instanceId;
            ColorUtils.GraySprite(mDrugSpr2, false);
            mDrugNumLabel2.gameObject.SetActive(true);
            mDrugNumLabel2.text = cell.count.ToString();
        }
    }

    /// <summary>
    /// Per-frame countdown for the second slot; fill = remaining / interval, cleared at zero.
    /// </summary>
    void UpdateDrug2()
    {
        if (mDrugRemainCD2 <= 0)
        {
            mDrugCDSpr2.fillAmount = 0;
            return;
        }

        mDrugRemainCD2 -= Time.deltaTime;
        if (mDrugRemainCD2 <= 0.0f)
        {
            mDrugRemainCD2 = 0.0f;
        }

        mDrugCDSpr2.fillAmount = mDrugRemainCD2 / mDrugCD2;
    }

    /// <summary>
    /// 红药品更新
    /// </summary>
    public void HandleRedDrugUpdateEvt2()
    {
        RefreshDrug2();
    }

    /// <summary>
    /// Passes only count updates that reach zero on to RefreshDrug2, as the red potion handler
    /// does.
    /// </summary>
    public void HandleRedDrugNumChangeEvt2(ItemCellUpdateType type, ItemCell cell)
    {
        if (type != ItemCellUpdateType.Count)
        {
            return;
        }

        //im 身上有蓝瓶子数量为0，que这种情况也会收到修改通知
        //做个容差
        if (cell.count == 0)

        {
            RefreshDrug2();
        }
    }

    /// <summary>
    /// 用户中心
    /// </summary>
    public void OnUserCenterClick(GameObject pObj)
    {
        string[] strParam6 = new string[2];
        strParam6[0] = Screen.currentResolution.width.ToString();
        strParam6[1] = Screen.currentResolution.height.ToString();
        SDKConnecterRoot.CallSDKUseCenter(strParam6);//打开SDK个人中心
    }

    /// <summary>
    /// Sends an empty score request, message 1584, to the server.
    /// </summary>
    private void OnUnionResFightDetail(GameObject pObj)
    {
        C1584_GuildRobScoreReqMessage pMsg = new C1584_GuildRobScoreReqMessage();
        var Notification = GameServerHelper.GetInstance().GetMessage(1584);
        Notification.SetData<C1584_GuildRobScoreReqMessage>(pMsg);
        GameServerHelper.GetInstance().SendMessage(Notification);
    }
    #endregion

    #region ChatAudio
    /// <summary>
    /// Pauses background music and schedules it to resume after pauseSecond seconds. Invoke finds
    /// the method by its string name, so renaming UnPauseBMGForChatAudio stops the music from
    /// resuming. Invoke runs on scaled time. Each call schedules its own resume, so the earliest
    /// one ends the pause.
    /// </summary>
    public void PauseBMGForChatAudio(int pauseSecond)
    {
        AudioManager.GetInstance().BgmManager.Pause();
        Invoke("UnPauseBMGForChatAudio", pauseSecond);
    }
    public void UnPauseBMGForChatAudio()
    {
        AudioManager.GetInstance().BgmManager.UnPause();
    }
    #endregion


    #region 外挂加速检测
    /// <summary>
    /// Resets all speed-check state. The next UpdateSpeedUpCheck then sends its first message
    /// straight away.
    /// </summary>
    public void InitSpeedUpCheck()
    {
        mIsFirstSpeedUp = false;
        mSpeedUpServerTime = 0;
        mSpeedUpClientTime = 0;
        mSpeedUpTimeout = 0;
        mLastSpeedUpSendTime = 0;
        mLastSpeedUpSendTimeBack = 0;
    }

    /// <summary>
    /// The first call sends a report at once. After that, nothing happens until the speed interval
    /// is positive and mSpeedUpServerTime has been set to a non-zero value. From then on, each time
    /// the timeout runs out, a client clock is worked out from real time and sent. Example: server
    /// time 1000 with a send mark at 50 and now = 53 gives 1003.
    /// </summary>
    public void UpdateSpeedUpCheck()
    {
        if(!mIsFirstSpeedUp)
        {
            SendSpeedUpMsg();
            mIsFirstSpeedUp = true;
            return;
        }
        
        if (RoleCharacter.GetInstance().speedUpInterval <= 0 || mSpeedUpServerTime == 0)
            return;

        // The timeout runs on scaled frame time, but the elapsed time reported to the server comes
        // from realtimeSinceStartup, cut down to whole seconds.
        mSpeedUpTimeout -= Time.deltaTime;
        if (mSpeedUpTimeout < 0)
        {
            // A non-zero send mark means the client clock is rebuilt from the server's time plus
            // the real seconds since that mark.
            if(mLastSpeedUpSendTime != 0)
            {
                int now = (int)Time.realtimeSinceStartup;
                mSpeedUpClientTime = mSpeedUpServerTime + (now - mLastSpeedUpSendTime);
                mLastSpeedUpSendTimeBack = now;
                SendSpeedUpMsg();
            }
            else if(mLastSpeedUpSendTimeBack != 0)
            {
                int now = (int)Time.realtimeSinceStartup;
                mSpeedUpClientTime = mSpeedUpClientTime + (now - mLastSpeedUpSendTimeBack);
                mLastSpeedUpSendTimeBack = now;
                SendSpeedUpMsg();
            }
        }
    }


    /// <summary>
    /// Sends the current client clock as message 10. It then restarts the timeout at the configured
    /// interval and clears the send mark, so later rounds use the local-advance branch unless the
    /// send mark is set to a non-zero value again.
    /// </summary>
    public void SendSpeedUpMsg()
    {
        ProtoBase.C0010_SpeedUpDecideReqMessage pMsg = new ProtoBase.C0010_SpeedUpDecideReqMessage();
        pMsg.currentDateTime = mSpeedUpClientTime;
        Albenor.Commons.Network.Notification nf = GameServerHelper.GetInstance().GetMessage(10);
        nf.SetData<ProtoBase.C0010_SpeedUpDecideReqMessage>(pMsg);
        GameServerHelper.GetInstance().SendMessage(nf);

        mSpeedUpTimeout = RoleCharacter.GetInstance().speedUpInterval;
        mLastSpeedUpSendTime = 0;
    }
    
    #endregion

    #region 发橙订制

    /// <summary>
    /// When the timer runs out, the same handler as a click runs, with a null sender. Other timer
    /// events are ignored.
    /// </summary>
    private void HandleOnFjdxTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case (SteinTimerEvent.TimeOver):
                this.Fjdx_Click(null);
                break;
        }
    }

    /// <summary>
    /// Chooses a voice id from the model's career. Careers that are not listed leave the id at 0
    /// and still make the play call.
    /// </summary>
    private void PlayFidxDefaultSound(bool isStop = false)
    {
        int voiceId = 0;
        switch (RoleCharacter.GetInstance().PlayerModel.Career)
        {
            case (int)EnumRoleCareer.Swordsman:
                voiceId = 807;
                break;
            case (int)EnumRoleCareer.Magician:
                voiceId = 805;
                break;
            case (int)EnumRoleCareer.Archer:
                voiceId = 801;
                break;
            case (int)EnumRoleCareer.Soilder:
                voiceId = 803;
                break;
        }
        AudioManager.GetInstance().PlayCombatSound(voiceId, null);
    }

    /// <summary>
    /// Same per-career choice as the default sound, using a second set of voice ids.
    /// </summary>
    private void PlayFidxPostitoningSound()
    {
        int voiceId = 0;
        switch (RoleCharacter.GetInstance().PlayerModel.Career)
        {
            case (int)EnumRoleCareer.Swordsman:
                voiceId = 808;
                break;
            case (int)EnumRoleCareer.Magician:
                voiceId = 806;
                break;
            case (int)EnumRoleCareer.Archer:
                voiceId = 802;
                break;
            case (int)EnumRoleCareer.Soilder:
                voiceId = 804;
                break;
        }
        AudioManager.GetInstance().PlayCombatSound(voiceId, null);
    }

    /// <summary>
    /// Plays a particle effect on the guideTips child and shows it. If guide 2033 is open at step
    /// 4, that guide is then removed.
    /// </summary>
    private void FjdxGuideAction()
    {
        GameObject guideObj = fjdxObj.transform.Find("guideTips").gameObject;
        ParticleEffectProxy pep = new ParticleEffectProxy(guideObj);
        pep.Play(23429.ToString(), false);
        guideObj.SetActive(true);

        if (PlayerGuideManager.GetInstance().GuideIsOpen(2033, 4))//技能书开始动画播放
            PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(2033);
    }

    #endregion


    #region 双倍经验药水
    /// <summary>
    /// A null message refreshes only the count label for the goods id remembered from the last real
    /// message. A message shows the panel, remembers the potion's goods id and fills the icon,
    /// quality frame and count. The label reads "n/1" when n potions are owned, for example "3/1",
    /// and is empty when none are owned.
    /// </summary>
    public void RefreshDoubleExp(ProtoMap.C0316_MapDoubleExpInfoNotifyMessage msg)
    {
        if (msg == null)
        {
            // Depends on mDoubleExpGoodsID having been set by an earlier non-null message.
            int ownNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mDoubleExpGoodsID);
            UILabel numLabel = mDoubleExpPanel.gameObject.transform.Find("COUNT").GetComponent<UILabel>();
            numLabel.text = (ownNum > 0) ? (ownNum + "/1") : string.Empty;
            return;
        }


        mDoubleExpPanel.SetActive(true);

        // The cell is built only to read the item's static data: goods id, image and quality.
        ItemCell cell = CommonTools.GetItemCell(msg.doubleExpGoods, 1);
        mDoubleExpGoodsID = cell.data.goodsId;
        
        UIIcon icon = mDoubleExpPanel.gameObject.transform.Find("ICON").GetComponent<UIIcon>();
        icon.IconID = cell.data.imageId;
        UISprite qualitySp = mDoubleExpPanel.gameObject.transform.Find("QUALITY").GetComponent<UISprite>();
        CommonTools.SetQuality(qualitySp, cell.data.qualityType);

        int goodsNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(cell.data.goodsId);
        UILabel countLabel = mDoubleExpPanel.gameObject.transform.Find("COUNT").GetComponent<UILabel>();
        countLabel.text = (goodsNum > 0) ? (goodsNum + "/1") : string.Empty;
    }

    /// <summary>
    /// Sends an empty double-experience request, message 315, to the server.
    /// </summary>
    public void OnClickDoubleExp()
    {
        ProtoMap.C0315_MapDoubleExpReqMessage pMsg = new ProtoMap.C0315_MapDoubleExpReqMessage();
        Albenor.Commons.Network.Notification nf = GameServerHelper.GetInstance().GetMessage(315);
        nf.SetData<ProtoMap.C0315_MapDoubleExpReqMessage>(pMsg);
        GameServerHelper.GetInstance().SendMessage(nf);
    }

    public void HandleDoubleExpUpdateEvt()
    {
        RefreshDoubleExp(null);
    }

    /// <summary>
    /// Updates the label only when a count change leaves the stack at zero.
    /// </summary>
    public void HandleDoubleExpNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (type != ItemCellUpdateType.Count)
        {
            return;
        }

        if (cell.count == 0)
        {
            RefreshDoubleExp(null);
        }
    }
    #endregion

    /// <summary>
    /// Shows the play-time panel and starts a countdown from time, ticking every second. The timer
    /// and its RefreshPlayTime subscription are created only once, so calling this again restarts
    /// the same timer without adding a second handler. The label is filled at once, before the
    /// first tick.
    /// </summary>
    public void StartPlayTime(int time)
    {
        mPlayTimePanel.SetActive(true);
        if (mPlayTimer == null)
        {
            mPlayTimer = SteinTimer.GenerateCountDownTimer();
            mPlayTimer.OnSteinTimerEvent += RefreshPlayTime;
        }
        mPlayTimer.StartTimer(time, 1f);
        mPlayTimeLabel.text = string.Format(ManualLangCommon.GetString(240022, false), StringUtils.GetTimeStr(time, false, false, true, true));
    }
}

/// <summary>
/// Screen orientation switch targets, forcing portrait (1) or landscape (2); the values are
/// distinct single bits.
/// </summary>
public enum EnumScreenOrientation
{
    ChangeToVertical = 0x01,//强切竖屏
    ChangeToHorizontal = 0x02,//强切横屏
}
