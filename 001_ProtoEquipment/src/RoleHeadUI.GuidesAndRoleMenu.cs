/*
 * Drives the main HUD's player-guide sequences, its expandable role function menu and its target
 * head panel, as one part of the partial RoleHeadUI class. The boss preview is a chain of calls.
 * ShowBossView hides the player's model and tweens the view, and each tween end or guide-step
 * callback starts the next ShowBossGuide method until step 4 restores the position, the model and
 * the HUD entry. OpenRoleMenu rebuilds the menu items from the open-function list, then hands off
 * to RoleMenuOpenFinished, which picks the guide step for guideIndex. CloseRoleMenu sets
 * bCloseRoleMenu so that ShowHideRoleMenu restores the collapsed layout and the quest and team
 * panels. SelectTarget subscribes to the chosen actor's model events and fills the head panel,
 * while the click handlers send server requests or toggle camera, mount, PK and auto-fight state.
 */
using System;
using System.Text;
using Ionic.Zlib;
using System.Security.Cryptography;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public partial class RoleHeadUI : ASteinUIBase
{
    /// <summary>
    /// Acts only while the guide main UI is open. It takes the first UILabel found under
    /// mCloneObjParent and sets its text to 100% only when that label's GameObject is named
    /// Percent, so a different first label is left untouched.
    /// </summary>
    private void SetTaskArchieveGuide100Percent()
    {
        var guideUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.UI_MAIN) as GuideMainUI;
        if (guideUI != null)
        {
            var spt = guideUI.mCloneObjParent.GetComponentInChildren<UILabel>();
            if (spt != null && spt.gameObject.name.Equals("Percent"))
            {
                spt.text = "100%";
            }
        }
    }

    /// <summary>
    /// 技能面板中花掉指引
    /// </summary>
    public void SceneSoulGuide()
    {
        //变身功能开启引导
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10025, 6))
        {
            // Registers guide 10025 step 6 on the mTransformation button, so finishing that step
            // runs GuideSoulFightAction and changes soul. Nothing happens when the guide manager
            // reports the step as not open.
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mTransformation, GuideSoulFightAction, 10025, 6);
        }
    }

    /// <summary>
    /// Waits one second of scaled game time, then starts the boss preview. It must be started as a
    /// coroutine, because a direct call only builds the iterator and runs nothing.
    /// </summary>
    IEnumerator DelayShowBossView()
    {
        yield return new WaitForSeconds(1f);

        ShowBossView();
    }

    void ShowBossView()
    {
         // The player's HUD entry is removed and the main creature view is hidden before the
         // preview. The step-4 callback in ShowBossGuide3 adds both back.
         SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_REMOVE_CHARACTER, RoleCharacter.GetInstance());
         RoleCharacter.GetInstance().CharacterView._mainCreatureView.gameObject.SetActive(false);

        mBossViewGuide.SetActive(true);

        // Auto fight is turned off before the view is moved. roleOrignPos keeps the starting
        // position, and step 4 writes it back to ViewTrans.
        AutoFightManager.GetInst().SetAutoFightState(false, false);
        roleOrignPos = RoleCharacter.GetInstance().GetTransform.position;
        // Puts the role camera at fixed x and y values for the preview.
        SteinSceneCamManager.GetInstance().RoleCamera.x = 170;
        SteinSceneCamManager.GetInstance().RoleCamera.y = 24.2f;
        // Tweens the view to the first preview point over five seconds. When the tween finishes,
        // ShowBossGuide1 runs and registers step 2, so progress to step 2 depends on this tween
        // and not on the step-1 guide.
        TweenPosition.Begin(RoleCharacter.GetInstance().ViewTrans.gameObject, 5.0f, new Vector3(80,21.7f,41.4f)).onFinished.Add(new EventDelegate(ShowBossGuide1));
        // Step 1 of the ShowBoss guide points at the preview's view child with an empty callback,
        // so completing it does nothing by itself.
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBossViewGuide.transform.Find("view").gameObject, () => 
        { }, XBModuleDefine.DefinePlayerGuide.ShowBoss, 1);

        
    }

    void ShowBossGuide1()
    {
        // Closes the guide main UI left over from step 1 before registering step 2 on the same
        // view child.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.UI_MAIN);
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBossViewGuide.transform.Find("view").gameObject, () =>
        {
            TweenPosition tp = TweenPosition.Begin(RoleCharacter.GetInstance().ViewTrans.gameObject, 1f, new Vector3(84, 20, 29));
            // TweenPosition.Begin reuses the tween component already on the object, so onFinished
            // still holds ShowBossGuide1 from the first tween. Clearing it first stops that
            // handler from firing again and keeps only ShowBossGuide2.
            tp.onFinished.Clear();
            tp.onFinished.Add(new EventDelegate(ShowBossGuide2));            
        }, XBModuleDefine.DefinePlayerGuide.ShowBoss, 2);
    }

    /// <summary>
    /// Same pattern as step 2. Completing step 3 tweens to the next point over one second, and the
    /// tween's end calls ShowBossGuide3.
    /// </summary>
    void ShowBossGuide2()
    {        
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBossViewGuide.transform.Find("view").gameObject, () =>
        {
            TweenPosition tp = TweenPosition.Begin(RoleCharacter.GetInstance().ViewTrans.gameObject, 1f, new Vector3(76.9f, 17.4f, 20.3f));
            tp.onFinished.Clear();
            tp.onFinished.Add(new EventDelegate(ShowBossGuide3));
        }, XBModuleDefine.DefinePlayerGuide.ShowBoss, 3);
    }

    void ShowBossGuide3()
    {
        // The preview object is hidden before step 4 is registered, yet step 4 still targets its
        // view child.
        mBossViewGuide.SetActive(false);
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBossViewGuide.transform.Find("view").gameObject, () =>
        {
            // Step 4 undoes ShowBossView: it writes back the stored position, shows the main
            // creature view again and re-adds the player's HUD entry.
            RoleCharacter.GetInstance().ViewTrans.position = roleOrignPos;
            RoleCharacter.GetInstance().CharacterView._mainCreatureView.gameObject.SetActive(true);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_ADD_CHARACTER, RoleCharacter.GetInstance());
        }, XBModuleDefine.DefinePlayerGuide.ShowBoss, 4);
    }

    /// <summary>
    /// 功能解锁开启之后移动到指定位置
    /// </summary>
    public void PlayUnlockOpenMenu(ProtoActivity.GameFunctionDataItem pItem)
    {
        // A flyType of 3 targets an item inside the role menu, so the menu is opened first so that
        // its items exist and can be looked up. Any other flyType targets a FunctionItem on the
        // top row.
        if (pItem.flyType == 3)
        {
            OpenRoleMenu();
            RoleHeadMenu_Item target = null;
            // A positive subFunctionId takes precedence over functionId. For example,
            // subFunctionId 0 or below falls back to functionId. TargetPos is updated only when
            // the item is found, so a missing item leaves the previous TargetPos in place.
            if (pItem.subFunctionId > 0)
            {
                target = GetMainMenuItemGuideObj(pItem.subFunctionId, menuFunctionContainer);
            }
            else
            {
                target = GetMainMenuItemGuideObj(pItem.functionId, menuFunctionContainer);
            }
            if (target != null)
            {
                FunctionDataManager.GetInstance().TargetPos = target.transform.position;
            }
        }
        else
        {
            FunctionItem item = null;
            if (pItem.subFunctionId > 0)
            {
                item = GetFunctionItem(pItem.subFunctionId);
            }
            else
            {
                item = GetFunctionItem(pItem.functionId);
            }
            if (item != null)
            {
                FunctionDataManager.GetInstance().TargetPos = item.transform.position;
            }
        }
    }

    /// <summary>
    /// Opens the menu like OpenRoleMenu, with some differences. It clears the container before
    /// filling it, turns the button icon to -45 degrees instead of 45, disables the container's
    /// TweenPosition, and does not set bCloseRoleMenu or run RoleMenuOpenFinished.
    /// </summary>
    public void GuideOpenRoleMenu()
    {
        menuFunctionBg.SetActive(true);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_BTN, false);
        mTransformation.SetActive(false);
        menuFunctionBtn.GetComponent<Collider>().enabled = false;
        TweenRotation.Begin(menuFunctionBtn.transform.GetChild(0).gameObject, 0.1f, Quaternion.Euler(Vector3.forward * -45));
        NGUITools.SetActive(menuFucctionRoot, true);

        // The shifted value 1 << 3 is 8, which is passed as the type selector for the open
        // function list.
        List<ProtoActivity.GameFunctionDataItem> iList = FunctionDataManager.GetInstance().GetOpenFunctionListByType((1 << 3));
        int index = 0;
        int x = 0;
        // Gives each item a fakeY row index within its column, with the counter restarting
        // whenever x differs from the previous item's x. For example, items with x 1,1,2,2,2 get
        // fakeY 0,1,0,1,2. Columns number correctly only when the list arrives grouped by x, and
        // leading items with x 0 count on from 0 because x starts at 0.
        foreach (ProtoActivity.GameFunctionDataItem item in iList)
        {
            if (x != item.x)
            {
                index = 0;
            }
            x = item.x;
            item.fakeY = index++;
        }
        menuFunctionContainer.container.Clear();
        menuFunctionContainer.SetContents(iList.ToArray());
        // m_menuItemLen3 records how many items were put into the container.
        m_menuItemLen3 = iList.Count;
        // Any exception while disabling the container's tween is only logged, so opening the menu
        // still finishes.
        try
        {
            if (menuFunctionContainer.GetComponent<TweenPosition>() != null)
            {
                menuFunctionContainer.GetComponent<TweenPosition>().enabled = false;
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    // 变身以及战斗中技能替换引导
    private void GuideSoulFightAction()
    {
        SoulManager.GetInstance().DoChangeSoul();
    }

    /// <summary>
    /// Runs after the menu items are set, so the guided item can be found in menuFunctionContainer.
    /// Guides in the first group point at a menu item on step 3, and guides in the second group do
    /// so on step 2. Any other guideIndex does nothing.
    /// </summary>
    private void RoleMenuOpenFinished()
    {
        /// 判断是哪一个功能正在引导，执行对应功能引导
        switch (guideIndex)
        {
            case XBModuleDefine.DefinePlayerGuide.FashionEquip:
            case XBModuleDefine.DefinePlayerGuide.Function_Damon:
            case XBModuleDefine.DefinePlayerGuide.GodWeapon:
            case XBModuleDefine.DefinePlayerGuide.CallSoul:
                {
                    // 操作实例：判断这个指引下是否有第三步操作，接下去引导流程会怎么样，右侧传值分别为：（想要引导到的物体，执行物体的方法，模块ID，功能属性）
                    if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 3)) //判断方式
                    {
                        var tmpData = PlayerGuideManager.GetInstance().GetPlayerGuide(guideIndex, 3);
                        // The step's value string holds the function id of the item to highlight.
                        // int.Parse throws on a non-numeric value, and the rest of the method is
                        // then skipped.
                        RoleHeadMenu_Item GuideObj = GetMainMenuItemGuideObj(int.Parse(tmpData.value), menuFunctionContainer);
                        // If that menu item has not been built yet, the step is only logged and
                        // left unregistered.
                        if (GuideObj == null)
                        {
                            Debug.Log("时机不对，没有找到物品" + guideIndex);
                            return;
                        }
                        //强制相应item显示指引
                        GuideObj.ShowOrHideIcon(true);
                        // Completing the step invokes the item's MenuItemClick, as a tap on the
                        // item would.
                        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(GuideObj.gameObject, GuideObj.MenuItemClick, guideIndex, 3);//指引第一步
                    }
                }
                break;
            case XBModuleDefine.DefinePlayerGuide.EquipStrength:
            case XBModuleDefine.DefinePlayerGuide.AnQi:
            case XBModuleDefine.DefinePlayerGuide.SoulUpgrade:
            case XBModuleDefine.DefinePlayerGuide.EquipPrecision:
            case XBModuleDefine.DefinePlayerGuide.EquipGemInlay:
            case XBModuleDefine.DefinePlayerGuide.SkillLevelUp:
            case XBModuleDefine.DefinePlayerGuide.EquipUpgrade:
            case XBModuleDefine.DefinePlayerGuide.SkillTalent:
            case XBModuleDefine.DefinePlayerGuide.MountShapeUI:
            case XBModuleDefine.DefinePlayerGuide.Wing:
            case XBModuleDefine.DefinePlayerGuide.LifeMake_Gather:
            case XBModuleDefine.DefinePlayerGuide.LifeMake_Make:
            case XBModuleDefine.DefinePlayerGuide.Soul_JiePo:
            case XBModuleDefine.DefinePlayerGuide.PlayerFriendAdv:
            case XBModuleDefine.DefinePlayerGuide.Anqi_Active:
            case XBModuleDefine.DefinePlayerGuide.SoulMix:
            case XBModuleDefine.DefinePlayerGuide.SoulMix2:
            case XBModuleDefine.DefinePlayerGuide.IntroduceMarriage:
            case XBModuleDefine.DefinePlayerGuide.PlayerFriend:
            case XBModuleDefine.DefinePlayerGuide.EquipMake:
            case XBModuleDefine.DefinePlayerGuide.Fellow_Help_Fight:
                {
                    // Same flow as the first group, but the item is read from and registered on
                    // step 2.
                    if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 2))
                    {
                        var tmpData = PlayerGuideManager.GetInstance().GetPlayerGuide(guideIndex, 2);
                        RoleHeadMenu_Item GuideObj = GetMainMenuItemGuideObj(int.Parse(tmpData.value), menuFunctionContainer);
                        if (GuideObj == null)
                        {
                            Debug.Log("时机不对，没有找到物品" + guideIndex);
                            return;
                        }
                        //强制相应item显示指引
                        GuideObj.ShowOrHideIcon(true);
                        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(GuideObj.gameObject, GuideObj.MenuItemClick, guideIndex, 2);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 控制功能菜单上的图标显示
    /// </summary>
    public void SetOneFunctionIconState(int type)
    {
        // Works on the menu item for FunctionDataManager's current functionId and returns at once
        // when that item is not in the container.
        RoleHeadMenu_Item item = GetMainMenuItemGuideObj(FunctionDataManager.GetInstance().functionId, menuFunctionContainer);
        if (item == null)
        {
            return;
        }
        if (item != null)
        {
            // Type 0 locks the menu and hides the item's icon. Type 1 publishes the item's world
            // position as TargetPos. Any other type changes nothing.
            switch (type)
            {
                case 0: //0不显示Icon
                    LockMunuFunction = true;
                    item.ShowOrHideIcon(false);
                    break;
                case 1: //1显示icon
                    FunctionDataManager.GetInstance().TargetPos = item.transform.position;
                    break;
            }
        }
    }

    /// <summary>
    /// 控制打开主菜单
    /// </summary>
    public void OpenMenuContainer()
    {
        // Acts only while packUp is true. It then shows the function root and forwards to the menu
        // button's click handler with menuFunctionSpt's object.
        if (!packUp)
        {
            return;
        }
        functionRootObj.SetActive(true);
        MenuBtnOnClick(menuFunctionSpt.gameObject);
    }

    /// <summary>
    /// 控制菜单最上一排功能按钮上的的图标显示
    /// </summary>
    public void SetOneMenuIconState(int type)
    {
        // Same handling as SetOneFunctionIconState, but for the top-row FunctionItem. Type 2 and
        // unknown types change nothing, and a missing item is skipped silently.
        FunctionItem item = GetFunctionItem(FunctionDataManager.GetInstance().functionId);
        if (item != null)
        {
            switch (type)
            {
                case 0: //0不显示Icon
                    LockMunuFunction = true;
                    item.ShowOrHideIcon(false);
                    break;
                case 1: //1显示icon
                    FunctionDataManager.GetInstance().TargetPos = item.transform.position;
                    break;
                case 2:
                    break;
            }
        }
    }

    #region 护体功能
    /// <summary>
    /// 目标头像
    /// </summary>
    private void SelectTarget(XBActorCharacter actor)
    {
        // Subscribes to the new target model's HP, boss owner, relation and name events and to the
        // actor's skill notice event, so the head panel can follow later changes to this target.
        NGUITools.SetActive(targetHeadRoot, true);
        curTargetModel = actor.ActorModel;
        curTargetModel.OnHpChange += HandleOnTargetHpChange;
        curTargetModel.OnBossOwnerChange += HandleOnTargetOwnerChange;
        curTargetModel.OnRelationChange += HandleOnTargetRelationChange;
        curTargetModel.OnNameChange += HandleOnTargetNameChange;
        actor.OnActorPlaySkillNoticeEvt += HandleOnActorPlaySkillNotice;
        bossIndicatorObj.SetActive(false);
        // The name is prefixed with an NGUI colour tag, with ff0000 for enemies and another colour
        // for every other relation.
        selectNameText.text = (actor.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY ? "[ff0000]" : "[f9f4e0]") + curTargetModel.Name;
        // A VIP level of 0 or below clears the VIP text, so a value from an earlier target does
        // not remain.
        if (curTargetModel.VipLevel > 0)
        {
            selectVipText.text = "v" + curTargetModel.VipLevel;
        }
        else
        {
            selectVipText.text = string.Empty;
        }
        selectIcon.mMakePerfect = true;
        selectIcon.IconID = curTargetModel.Icon;
        // The level line comes from a text looked up by id and used as a format string, with the
        // level as its only argument.
        selectLevelText.text = string.Format(ManualLangCommon.GetString(24401, false), curTargetModel.Level);

        // Shows functionRootObj if it is hidden while the scene shows the menu and the player is
        // not in the give-exp state.
        if (!functionRootObj.activeSelf && SteinSceneManager.GetInstance().showMenu && !RoleCharacter.GetInstance().IsGiveExp)
        {
            functionRootObj.SetActive(true);
        }

        // There are three display cases. A boss hides the normal head panel and shows the boss
        // panel, a Role target keeps the head panel and loads an avatar, and any other actor hides
        // both panels.
        if (curTargetModel.IsBoss)
        {
            NGUITools.SetActive(bossObj, true);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_PANEL_SHOW, false);
            NGUITools.SetActive(targetHeadRoot, false);
            ShowBossHead(curTargetModel);
        }
        else if (curTargetModel.CharacterType == (int)XBActorType.Role)
        {
            NGUITools.SetActive(targetHeadRoot, true);
            if (curTargetModel.CharacterType == (int)XBActorType.Role)
            {
                // The circular avatar prefab is loaded and added under the icon's parent only on
                // the first Role target. Later Role targets reuse the same roleIcon.
                if (iconTexturePrefab == null)
                {
                    iconTexturePrefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
                    roleIcon = NGUITools.AddChild(selectIcon.transform.parent.gameObject, iconTexturePrefab).GetComponent<AvatarComponent>();
                }
                    
                // The callback swaps the icons. On success the avatar is sized 80 by 80, drawn one
                // depth above selectIcon at its position, and selectIcon is hidden. On failure the
                // avatar is made fully transparent and selectIcon is shown again.
                roleIcon.DateSet(curTargetModel.RoleId, (isSuccess) =>
                {
                    if (isSuccess)
                    {
                        selectIcon.gameObject.SetActive(false);
                        roleIcon.SetSize(80, 80).SetDepth(selectIcon.GetComponent<UIWidget>().depth + 1);
                        roleIcon.transform.localPosition = new Vector3(selectIcon.gameObject.transform.localPosition.x, selectIcon.gameObject.transform.localPosition.y, 0);
                        roleIcon.uiTexture.alpha = 1;
                    }
                    else
                    {
                        roleIcon.uiTexture.alpha = 0;
                        selectIcon.gameObject.SetActive(true);
                    }
                });
            }
            NGUITools.SetActive(bossObj, false);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SHOW_HIDE_HUD, true);
            // Unlike the earlier check, this branch also hides functionRootObj when the menu
            // should not be shown.
            if (SteinSceneManager.GetInstance().showMenu && !RoleCharacter.GetInstance().IsGiveExp)
            {
                functionRootObj.SetActive(true);
            }
            else
            {
                functionRootObj.SetActive(false);
            }
            // The head background is shown only when the target's icon id is above zero.
            if (curTargetModel.Icon > 0)
                selectHeadBg.enabled = true;
            else
                selectHeadBg.enabled = false;
            ShowTargetHead(curTargetModel);
        }
        else
        {
            NGUITools.SetActive(bossObj, false);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SHOW_HIDE_HUD, true);
            NGUITools.SetActive(targetHeadRoot, false);
        }
    }

    /// <summary>
    /// 点击目标头像
    /// </summary>
    public void OnClickPlayer()
    {
        // Enemy targets do nothing on click, except in MainCity, scene type 0, AngleChest and
        // FactionWarLogic scenes.
        if (curTargetModel.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY && SteinSceneManager.GetInstance().sceneType != SceneType.MainCity && SteinSceneManager.GetInstance().sceneType != 0 && SteinSceneManager.GetInstance().sceneType != SceneType.AngleChest && SteinSceneManager.GetInstance().sceneType != SceneType.FactionWarLogic)
        {
            return;
        }
        if (SteinSceneManager.GetInstance().sceneType == SceneType.SANXIAO) // 三消活动不能点头像
        {
            return;
        }
        // RoleId is a string, so non-numeric ids are dropped before int.Parse, and parsed ids of
        // zero or below are dropped after it.
        if (!CommonTools.IsNumic(curTargetModel.RoleId))
        {
            return;
        }

        int roleId = int.Parse(curTargetModel.RoleId);
        if (roleId <= 0)
        {
            return;
        }
        PlayerOperationInfo info = PlayerOperationInfo.GetInstance();
        // The operation panel is anchored 250 units left of the target head's local position and
        // is given the current icon id.
        info.SetInfo(curTargetModel, targetHeadRoot.transform.localPosition + Vector3.left * 250);
        info.m_pIcon = selectIcon.IconID.ToString();

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.CallPlayerOperationOpen, true);
    }

    public void OnClickAngleView()
    {
        // Toggles the saved AngleOfView. A value of 0 becomes 1 with the 2.5D camera and the label
        // 2.5d. Any nonzero value becomes 0 with the 3D camera and the label 3d.
        int curview = RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView;
        if (curview == 0)
        {
            RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView = 1;
            SteinSceneCamManager.GetInstance().RoleCamera.ChangeTo2DView();
            mViewLabel.text = "2.5d";
        }
        else
        {
            RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView = 0;
            SteinSceneCamManager.GetInstance().RoleCamera.ChangeTo3DView();
            mViewLabel.text = "3d";
        }
    }

    public void RefreshAngleView()
    {
        int curview =  RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView;
        // Applies the same value-to-label mapping as OnClickAngleView without touching the camera.
        mViewLabel.text = curview == 0 ? "3d" : "2.5d";
    }

    /// <summary>
    /// 参加答题活动
    /// </summary>
    public void JoinAnswerActivity()
    {

    }

    /// <summary>
    /// 退出副本
    /// </summary>
    public void QuitArena()
    {
        // Every branch opens the same confirm alert, with OnQuitInstanceClick as the confirm
        // action. Only the message text changes with the scene type.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.Week)
        {
            AlertHelper.openAlert(ManualLangCommon.GetString(60110, false), ManualLangCommon.GetString(450032, false)
            , ManualLangCommon.GetString(12004, false), OnQuitInstanceClick
            , ManualLangCommon.GetString(12005, false), null);
            return;
        }
        else if (SteinSceneManager.GetInstance().sceneType == SceneType.UnionCityMap)
        {
            AlertHelper.openAlert(ManualLangCommon.GetString(60110, false), ManualLangCommon.GetString(1000952, false)
            , ManualLangCommon.GetString(12004, false), OnQuitInstanceClick
            , ManualLangCommon.GetString(12005, false), null);
            return;
        }
        else if (SteinSceneManager.GetInstance().sceneType == SceneType.FourSeas && TombKingData.GetInstance().mPunishScore > 0)
        {
            AlertHelper.openAlert(ManualLangCommon.GetString(60110, false), String.Format(ManualLangCommon.GetString(94237, false), TombKingData.GetInstance().mPunishScore)
            , ManualLangCommon.GetString(12004, false), OnQuitInstanceClick
            , ManualLangCommon.GetString(12005, false), null);
            return;
        }
        else if (SteinSceneManager.GetInstance().sceneType == SceneType.UnionSoul)
        {
            AlertHelper.openAlert(ManualLangCommon.GetString(60110, false), ManualLangCommon.GetString(27432, false)
            , ManualLangCommon.GetString(12004, false), OnQuitInstanceClick
            , ManualLangCommon.GetString(12005, false), null);
            return;
        }
        AlertHelper.openAlert(ManualLangCommon.GetString(60110, false), ManualLangCommon.GetString(240029, false)
        , ManualLangCommon.GetString(12004, false), OnQuitInstanceClick
        , ManualLangCommon.GetString(12005, false), null);
    }

    public void OnQuitInstanceClick(System.Object data)
    {
        // Builds an empty map exit request body, wraps it in the notification for message 212 and
        // sends it.
        ProtoMap.C0212_MapExitReqMessage msg = new ProtoMap.C0212_MapExitReqMessage();
        Albenor.Commons.Network.Notification rtMsg = GameServerHelper.GetInstance().GetMessage(212);
        rtMsg.SetData<ProtoMap.C0212_MapExitReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(rtMsg);
    }
#region boss相关
    void ShowTargetHead(XBActor model)
    {
        // Refreshes the HP bar from the model as soon as the head is shown, before any HP change
        // event arrives.
        TargetHpChange(model.CurHp);
    }
    void TargetHpChange(int value)
    {
        // The fill ratio is CurHp over MaxHp as floats, read from curTargetModel. For example, 300
        // of 1200 gives 0.25. A MaxHp of 0 makes the float division yield Infinity or NaN rather
        // than throwing.
        selectHpBar.fillAmount = (float)(curTargetModel.CurHp)/(float)(curTargetModel.MaxHp);
    }
    #endregion
#endregion

    /// <summary>
    /// 自动战斗开启,关闭
    /// </summary>
    public void OnAutoFightClick()
    {
        //关闭
        if (AutoFightManager.GetInst().IsAutoFight)
        {
            AutoFightManager.GetInst().SetAutoFightState(false, true);
        }
        //开启
        else
        {
            if (!RoleCharacter.GetInstance().IsGiveExp)
            {
                RoleCharacter.GetInstance().TaskKillMonstId = string.Empty;
                AutoFightManager.GetInst().SetAutoFightState(true, true);
            }
        }
    }

    /// <summary>
    /// 点击头像
    /// 打开人物信息界面
    /// </summary>
    public void RoleHeadClick1(GameObject pObj)
    {
        RoleHeadClick();
    }

    public void RoleHeadClick()
    {
        // The role info UI does not open in StartGameInst scenes.
        if (SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_BG, 0);
        }
    }

    private void OpenRoleMenuClick(GameObject pObj)
    {
        // An open guide main UI is closed through Oper_InterClose before the menu opens.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.Oper_InterClose, null);
        }
        OpenRoleMenu();
    }

    /// <summary>
    /// 展开角色菜单
    /// </summary>
    public void OpenRoleMenu()
    {
        // bCloseRoleMenu set to false marks the menu as open. ShowHideRoleMenu reads it to choose
        // the expanded layout and to keep the team button hidden.
        bCloseRoleMenu = false;
        menuFunctionBg.SetActive(true);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_BTN, false);
        mTransformation.SetActive(false);
        menuFunctionBtn.GetComponent<Collider>().enabled = false;
        // The open state rotates the button icon to 45 degrees, and CloseRoleMenu tweens it back
        // to zero.
        TweenRotation.Begin(menuFunctionBtn.transform.GetChild(0).gameObject, 0.1f, Quaternion.Euler(new Vector3(0, 0, 45)));
        NGUITools.SetActive(menuFucctionRoot, true);
        if (SteinSceneManager.GetInstance().sceneType == SceneType.SANXIAO)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.OP_HIDE_SHOW_FUNC, false);
        }
        // Uses the same per-column fakeY numbering as GuideOpenRoleMenu, but the container is not
        // cleared before SetContents here.
        List<ProtoActivity.GameFunctionDataItem> iList = FunctionDataManager.GetInstance().GetOpenFunctionListByType((1 << 3));
        int index = 0;
        int x = 0;
        foreach (ProtoActivity.GameFunctionDataItem item in iList)
        {
            if (x != item.x)
            {
                index = 0;
            }
            x = item.x;
            item.fakeY = index++;
        }
        menuFunctionContainer.SetContents(iList.ToArray());
        m_menuItemLen3 = iList.Count;
        // Runs after SetContents, so the guided item exists when RoleMenuOpenFinished looks it up.
        PlayRoleMenuOpenFinished();
    }

    /// <summary>
    /// 刷新头像，目前只在觉醒功能需要刷新
    /// </summary>
    public void RefreshHead()
    {
        CommonTools.SetCareerHead(mHeadIcon, RoleCharacter.GetInstance().PlayerModel.Career, RoleCharacter.GetInstance().PlayerModel.HeadIcon);
    }

    /// <summary>
    /// 刷新主菜单上神装图标逻辑 
    /// </summary>
    public void RefreshMenuForGodEquip()
    {
        // Does nothing while the menu background is hidden. Otherwise it rebuilds the items the
        // same way as OpenRoleMenu, without running the guide again.
        if (!menuFunctionBg.activeSelf)
        {
            return;
        }
        List<ProtoActivity.GameFunctionDataItem> iList = FunctionDataManager.GetInstance().GetOpenFunctionListByType((1 << 3));
        int index = 0;
        int x = 0;
        foreach (ProtoActivity.GameFunctionDataItem item in iList)
        {
            if (x != item.x)
            {
                index = 0;
            }
            x = item.x;
            item.fakeY = index++;
        }
        menuFunctionContainer.SetContents(iList.ToArray());

        m_menuItemLen3 = iList.Count;
    }

    void PlayRoleMenuOpenFinished()
    {
        RoleMenuOpenFinished();
    }

    public void CloseRoleMenu()
    {
        bCloseRoleMenu = true;
        // The order matters here: bCloseRoleMenu is set first because ShowOtherUIBeforeRoleMenu
        // restores the collapsed layout only when the flag is true.
        TweenRotation.Begin(menuFunctionBtn.transform.GetChild(0).gameObject, 0.1f, Quaternion.Euler(Vector3.zero));
        ShowOtherUIBeforeRoleMenu();
        PlayRoleMenuCloseFinished();
    }
    
    void PlayRoleMenuCloseFinished()
    {
        // Records that closing finished and when it did, using unscaled real time since startup.
        mCloseRoleComplete = true;
        mCloseRoleCompleteTime = Time.realtimeSinceStartup;
    }
    
    void ShowOtherUIBeforeRoleMenu()
    {
        if (bCloseRoleMenu)
        {
            ShowHideRoleMenu(true);
        }
    }

    /// <summary>
    /// With bShow false, only the quest panel, team button, guide and SANXIAO panels are hidden,
    /// and the method returns. With bShow true, it also lays out the menu according to
    /// bCloseRoleMenu and, unless updateTaskAndTeam is false, reopens the quest panel according to
    /// the scene's task and team flags.
    /// </summary>
    public void ShowHideRoleMenu(bool bShow, bool updateTaskAndTeam = true)
    {
        // While the SecMainFunction UI is open, the quest panel stays hidden whatever bShow is.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SecMainFunction))
        {
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, false);
        }
        else
        {
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, bShow && (SteinSceneManager.GetInstance().showTask || SteinSceneManager.GetInstance().showTeam)); 
        }

        // The team button shows only when bShow is true, the menu is closed and no quest jump is
        // in progress.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_BTN, bShow && bCloseRoleMenu && !RoleCharacter.GetInstance().QuestJump);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.Oper_Update, bShow);
        }

        if (SteinSceneManager.GetInstance().sceneType == SceneType.SANXIAO)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.OP_HIDE_SHOW_FUNC, bShow);
        }
        if (!bShow)
        {
            return;
        }

        if (bCloseRoleMenu)
        {
            menuFunctionBg.SetActive(false);
            // The transformation button comes back only when mShowTransform is set, ChangeFlag is
            // not 1, no quest jump is running and the scene allows soul.
            mTransformation.SetActive(mShowTransform && RoleCharacter.GetInstance().ChangeFlag != 1 && !RoleCharacter.GetInstance().QuestJump && SteinSceneManager.GetInstance().CurSceneData.canSoul);
            menuFunctionBtn.GetComponent<Collider>().enabled = true;
            NGUITools.SetActive(menuFucctionRoot, false);
            // The icon rotation is set directly to zero here rather than tweened.
            menuFunctionBtn.transform.GetChild(0).gameObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }
        else
        {
            menuFunctionBg.SetActive(true);
            mTransformation.SetActive(false);
            menuFunctionBtn.GetComponent<Collider>().enabled = false;
            NGUITools.SetActive(menuFucctionRoot, true);
            TweenRotation.Begin(menuFunctionBtn.transform.GetChild(0).gameObject, 0.1f, Quaternion.Euler(Vector3.forward * -45));
        }

        if (updateTaskAndTeam == false)
        {
            return;
        }

        // There are three cases by scene flags. Task only opens the quest panel if it is closed.
        // Team only opens it and refreshes the team when there are teammates, or just refreshes it
        // if it is already open. With both flags set, it opens and refreshes when s_bShowTeam is
        // set and teammates exist, and otherwise just opens it. With neither flag, nothing opens.
        if (!SteinSceneManager.GetInstance().showTeam && SteinSceneManager.GetInstance().showTask)
        {
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, null);
            }
        }
        else if (SteinSceneManager.GetInstance().showTeam && !SteinSceneManager.GetInstance().showTask)
        {
            if (TeamlistManager.GetInstance().teammateList() != null && TeamlistManager.GetInstance().teammateList().Count > 0 && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, null);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_REFRESH, null);
            }
            else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_REFRESH, null);
            }
        }
        else if(SteinSceneManager.GetInstance().showTeam && SteinSceneManager.GetInstance().showTask)
        {
            if (CommonTools.s_bShowTeam && TeamlistManager.GetInstance().teammateList().Count > 0)
            {
                    if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE);
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_REFRESH, null);
                    }
            }
            else if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE);
            }
        }
    }

    public void ShowSceneEffect( string effectId)
    {
        // The effect plays only while this UI is active in the hierarchy. mCachEffectID is updated
        // only when an effect is actually started, so it keeps the last played id.
        if (gameObject.activeInHierarchy)
        {
            ParticleEffectProxy effectWaterSurface = new ParticleEffectProxy(gameObject);
            effectWaterSurface.SetAttachToPanel(true);
            effectWaterSurface.SetScale(1f);
            effectWaterSurface.Play(effectId, false);
            mCachEffectID = effectId;
        }
    }

    public void ShowChanegSceneEffect()
    {
            // Enables the WaterWaveEffect image effect on the main scene camera.
            SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.WaterWaveEffect>().enabled = true;
    }

    /// <summary>
    /// 座驾厅按钮点击
    /// </summary>
    public void OnMountBtnClick()
    {
        // The checks run in order and return at the first blocker: skill jump, swimming, quest
        // jump, then transformation.
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }

        if (RoleCharacter.GetInstance().InSwim)
        {
            return;
        }

        if (RoleCharacter.GetInstance().QuestJump)
        {
            return;
        }

        // While transformed, an unmounted player gets a notice, and a mounted player returns with
        // no message and no request.
        if (SoulManager.GetInstance().InTransform)
        {
            if (!RoleCharacter.GetInstance().isRiding)
            {
                AlertHelper.Text(ManualLangCommon.GetString(330001, false), 3f);
            }
            return;
        }

        // When riding, a dismount request is sent. Otherwise, mounting requires owning a mount,
        // being out of combat and not being in the hit-back state, and each failure shows its own
        // text.
        if (RoleCharacter.GetInstance().isRiding)
        {
            RoleCharacter.GetInstance().SendMountRideReq(false);
        }
        else
        {
            if (!RoleCharacter.GetInstance().hasMount)
            {
                AlertHelper.Text(ManualLangCommon.GetString(330003, false), 3f);
                return;
            }
            if (RoleCharacter.GetInstance().InCombat)
            {
                AlertData ad = new AlertData();
                ad.alertType = AlertType.Text;
                ad.content = ManualLangCommon.GetString(714, false);
                AlertManager.GetInstance().ShowAlert(ad);
                return;
            }

            if (RoleCharacter.GetInstance().HaveState(XBActorCommon.XB_ACTOR_STATE_HIT_TO_BACK))
            {
                AlertHelper.Text(ManualLangCommon.GetString(715, false), 3f);
                return;
            }

            RoleCharacter.GetInstance().SendMountRideReq(true);
        }
    }

	private void PkTypeChangeEvt(int curValue)
	{
        // A scene pkType of 0 lets the player's own mode show, and any other scene value overrides
        // it. The label text id is 170005 plus the mode, so mode 2 reads id 170007.
        int PkTypeInSceneData = SteinSceneManager.GetInstance().CurSceneData.pkType;
        if (PkTypeInSceneData == 0)
        {
            pkTypeLabel.text = ManualLangCommon.GetString(170005 + curValue, false);
        }
        else
        {
            pkTypeLabel.text = ManualLangCommon.GetString(170005 + PkTypeInSceneData, false);
        }
	}

    public void OnPkTypeClick()
    {
        // The selection UI opens only when the scene does not fix the PK mode. Otherwise a notice
        // is shown for three seconds.
        int PkTypeInSceneData = SteinSceneManager.GetInstance().CurSceneData.pkType;
        if (PkTypeInSceneData == 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.PK_TYPE_SELECT_UI, null);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(476, false), 3f);
        }

    }

    private void SetPkType()
    {
        // Grays the PK sprite when the scene fixes the mode, which matches OnPkTypeClick refusing
        // to open the selector.
        int PkTypeInSceneData = SteinSceneManager.GetInstance().CurSceneData.pkType;
        if (PkTypeInSceneData == 0)
        {
            ColorUtils.GraySprite(pkTypeSprite, false);
        }
        else
        {
            ColorUtils.GraySprite(pkTypeSprite, true);
        }
    }

    private void OnAttChangeText(int type, int value)
    {
        // Only battle score changes update the fight power text, and every other property type is
        // ignored.
        if (type == XBActorCommon.PropertyDefine.PROPERTY_BATTLE_SCORE)
        {
            SetFightPowerText(value);
        }
    }

    private void SetFightPowerText(int value)
    {
        StringBuilder text = new StringBuilder();
        text.Append(value);
        this.fightPowerText.text = text.ToString();
    }

    private void HandleVipLevelChange(int curValue)
    {
        // The VIP text is hidden for a level of 0 or below and when the server protocol version is
        // 12 or lower. For example, level 3 on version 13 shows V3.
        if (curValue <= 0 || GameMainRoleEnterManager.GetInstance().mServerProtoVersion <= 12)
        {
            vipText.gameObject.SetActive(false);
            return;
        }
        vipText.gameObject.SetActive(true);
        StringBuilder text = new StringBuilder();
        text.Append("V");
        text.Append(curValue);
        this.vipText.text = text.ToString();
    }

    private void OnVipBtnClick(GameObject pObj)
    {
    }

    public void VipBtnClick()
    {
    }

    public void OnFirstCharge()
    {
    }

    private void OnClickMsdkBtn(GameObject pObj)
    {
    }

    /// <summary>
    /// 点击变强按钮
    /// </summary>
    public void OnImproveSelfClick()
    {
        Debug.LogFormat("OnImproveSelfClick 变强按下");
        // Sends an empty strong-panel request as message 1555, with log lines before and after the
        // send.
        ProtoStrong.C1555_StrongPanelReqMessage msg = new ProtoStrong.C1555_StrongPanelReqMessage();
        Albenor.Commons.Network.Notification rtMsg = GameServerHelper.GetInstance().GetMessage(1555);
        rtMsg.SetData<ProtoStrong.C1555_StrongPanelReqMessage>(msg);

        Debug.LogFormat("OnImproveSelfClick 变强准备发送消息");
        GameServerHelper.GetInstance().SendMessage(rtMsg);
        Debug.LogFormat("OnImproveSelfClick 变强发送消息完毕");
    }

    public void OnRoleBgClick()
    {
        //端点打开个人信息界面接口
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_BG, 1);
    }

    /// <summary>
    /// 点击“战”按钮,开关多角交战
    /// </summary>
    public void OnSwitchPlayerClick()
    {
        // Moves combat target selection on to the next close target through the role's target
        // selector.
        RoleCharacter.GetInstance().RoleCombatController.mTargetSelecter.SelectNextClose();
    }
}
