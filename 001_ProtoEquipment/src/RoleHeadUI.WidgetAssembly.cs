/*
 * Binds the widgets of a role head panel to fields as each one is assembled, choosing a field
 * first by widget type and then by GameObject name. While binding, it also wires click handlers,
 * sets starting visibility and starts particle effects. Other methods then use those fields. One
 * group of methods drives a staged quest button: a click blocks UI input for 7.5 seconds while an
 * effect plays, then either sends an instance enter request or starts a quest search. The rest
 * refresh the status clock, ping and network icons, pop up a newly opened menu once the main layer
 * is empty, and fill the battery bar from a percentage string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMenu;
using ProtoInstance;

public partial class RoleHeadUI : ASteinUIBase
{
    /// <summary>
    /// Runs once for each assembled widget, after the base handler. A name that no case matches
    /// leaves every field unchanged, so a field whose widget is never assembled stays null. The
    /// method reads such fields later without checks.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            // The direct cast throws InvalidCastException if a LABLE widget is not an
            // SUILableWidget. Some cases keep the widget itself through "as", which gives null if
            // the type differs, and others keep only its inner label.
            case SteinUIWidgetType.LABLE:
                SUILableWidget lableWidget = (SUILableWidget)widget;
                switch (widget.widgetGo.name)
                {
                    case "hp_lable":
                        mHpLable = widget as LableWidget;
                        break;
                    case "target_hp_lable":
                        targetHpLabel = widget as LableWidget;
                        break;
                    case "role_name":
                        roleNameLabel = widget as LableWidget;
                        break;
                    case "level_lable":
                        roleLevelLabel = widget as LableWidget;
                        break;
                    case "boss_sprite_level":
                        // Unlike the cases around it, this one stores the UILabel component of the
                        // GameObject, not the widget wrapper.
                        targetLevel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "boss_hp_depth":
                        targetHpDepth = widget as LableWidget;
                        break;
                    case "pk_type_label":
                        pkTypeLabel = lableWidget.lable;
                        break;
                    case "target_level_lable":
                        selectLevelText = lableWidget.lable;
                        break;
                    case "select_role_name":
                        selectNameText = lableWidget.lable;
                        break;
                    case "select_role_vip":
                        selectVipText = lableWidget.lable;
                        break;
                    case "vip_level":
                        vipText = lableWidget.lable;
                        break;
                    case "fight_power_value":
                        fightPowerText = lableWidget.lable;
                        break;
                    case "boss_name":
                        bossName = lableWidget.lable;
                        break;

                }
                break;
            case SteinUIWidgetType.ProgressBar:
                switch (widget.widgetGo.name)
                {
                    case "hp_bar":
                        mHpProgress = widget as ProgressBarWidget;
                        // The player hp bar swaps its sprite foreground for a UITexture that uses
                        // a flash shader, so that the bar can fade through TweenAlpha. The next
                        // steps copy the sprite's textures, UV area, size and fill settings onto
                        // the texture before the sprite is removed.
                        GameObject foreGo = mHpProgress.widgetGo.GetComponent<UIProgressBar>().foregroundWidget.gameObject;
                        UISprite mHpSprite = foreGo.GetComponent<UISprite>();
                        mHpSprite.enabled = false;
                        UITexture mHpTexture = foreGo.AddComponent<UITexture>();
                        mHpTexture.material = new Material(Shader.Find("Unlit/Transparent Colored Flash"));
                        // Both the main and the alpha texture are copied from the sprite's
                        // material, so the texture samples the same atlas pages as the sprite did.
                        mHpTexture.material.SetTexture("_MainTex", mHpSprite.material.GetTexture("_MainTex"));
                        mHpTexture.material.SetTexture("_AlphaTex", mHpSprite.material.GetTexture("_AlphaTex"));
                        // Turns the atlas sprite's pixel rectangle into normalized UVs, flipping y
                        // because atlas rows count from the top and UVs count from the bottom. For
                        // a 512x512 atlas and a sprite at x=64, y=128, 128 wide and 32 high, this
                        // gives (0.125, 1-160/512=0.6875, 0.25, 0.0625).
                        mHpTexture.uvRect = new Rect(mHpSprite.GetAtlasSprite().x * 1f / mHpSprite.mainTexture.width,
                            1f - (mHpSprite.GetAtlasSprite().y + mHpSprite.GetAtlasSprite().height) * 1f / mHpSprite.mainTexture.height,
                            mHpSprite.GetAtlasSprite().width * 1f / mHpSprite.mainTexture.width,
                            mHpSprite.GetAtlasSprite().height * 1f / mHpSprite.mainTexture.height);
                        // One depth above the sprite, so the texture draws over anything the
                        // sprite drew over.
                        mHpTexture.depth = mHpSprite.depth + 1;
                        mHpTexture.width = mHpSprite.width;
                        mHpTexture.height = mHpSprite.height;
                        // The local position is saved before the pivot is copied and restored
                        // after it, so the pivot change does not move the widget on screen.
                        Vector3 localpos = mHpTexture.transform.localPosition;
                        mHpTexture.pivot = mHpSprite.pivot;
                        mHpTexture.transform.localPosition = localpos;
                        mHpTexture.type = mHpSprite.type;
                        // Starts almost transparent to match the tween's from value. The tween
                        // stays disabled here and only runs once something enables it.
                        mHpTexture.alpha = 0.01f;
                        mHpTexture.fillDirection = mHpSprite.fillDirection;
                        mHpTexture.SetDirty();
                        // Removed at once rather than at frame end, so the bar is never left with
                        // both a sprite and a texture foreground. The foreground is then pointed
                        // at the texture so that progress values fill it.
                        UnityEngine.Object.DestroyImmediate(mHpSprite);
                        TweenAlpha tween = SteinGeneralUtils.EnsureComponent<TweenAlpha>(mHpTexture.gameObject);
                        tween.from = 0.01f;
                        tween.to = 0.99f;
                        tween.duration = 0.15f;
                        tween.enabled = false;
                        mHpProgress.widgetGo.GetComponent<UIProgressBar>().foregroundWidget = mHpTexture;
                        break;
                    case "hp_red_bar":
                        mRedHpProgress = widget as ProgressBarWidget;
                        break;
                    case "boss_hp_progressbar":
                        BossHpBar = widget.widgetGo.GetComponent<UIProgressBar>();
                        mBossBar = BossHpBar.foregroundWidget.GetComponent<UISprite>();
                        mBossBg = BossHpBar.backgroundWidget.GetComponent<UISprite>();
                        break;
                    case "exp_progressbar":
                        expBar = widget as ProgressBarWidget;
                        // Expects a child named exp_value under the bar. If it is missing, Find
                        // returns null and GetComponent throws.
                        expBarLabel = widget.widgetGo.transform.Find("exp_value").GetComponent<UILabel>();
                        break;
                    // The name is recognized, but no field is stored for it.
                    case "soul_bar":
                        break;
                }
                break;
            case SteinUIWidgetType.SPRITE:
                // Same cast rule as the label branch: a SPRITE widget of another class throws
                // here.
                SUISpriteWidget spriteWidget = (SUISpriteWidget)widget;
                switch (widget.widgetGo.name)
                {
                    case "head_icon":
                        mHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
                        // The UIButton is disabled, so the head icon gets no button visuals. The
                        // click is still handled through the event listener.
                        widget.widgetGo.GetComponent<UIButton>().enabled = false;
                        UIEventListener.Get(widget.widgetGo).onClick = RoleHeadClick1;
                        // Turns off the icon's cooldown display; the other icons bound below do
                        // the same.
                        mHeadIcon.useCd = false;
                        break;
                    case "msdk_icon":
                        mHeadMsdkIcon = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "boss_head_icon":
                        bossHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
                        bossHeadIcon.useCd = false;
                        break;
                    case "pk_type_sprite":
                        pkTypeSprite = spriteWidget.sprite;
                        break;
                    case "select_head_icon":
                        selectIcon = widget.widgetGo.GetComponent<UIIcon>();
                        selectIcon.useCd = false;
                        break;
                    case "select_hp_bar":
                        selectHpBar = spriteWidget.sprite;
                        break;
                    case "smallMapBg":
                        smallMapBg = spriteWidget.sprite;
                        break;
                }
                break;
            case SteinUIWidgetType.CONTAINER:
                switch (widget.widgetGo.name)
                {
                    case "function_list":
                        menuContainer = widget as ContainerWidget;
                        // Adds a new FunctionGridBugRepair component each time this case runs.
                        // AddComponent does not reuse an existing one the way EnsureComponent
                        // does.
                        menuContainer.widgetGo.AddComponent<FunctionGridBugRepair>();
                        break;
                    case "function_list2":
                        menuContainer2 = widget as ContainerWidget;
                        break;
                    case "buff_container":
                        buffContainter = widget as ContainerWidget;
                        // Loads the item prefab and makes sure it carries a BuffIconItem
                        // component, so the container can build its entries from it.
                        GameObject buffPrefab = Module.LoadGameObject("small_buff_item");
                        BuffIconItem buffItem = SteinGeneralUtils.EnsureComponent<BuffIconItem>(buffPrefab);
                        buffContainter.SetPrefab(buffItem);
                        break;
                    case "menu_function_list_2":
                        menuFunctionContainer = widget as ContainerWidget;
                        GameObject menuIconPrefab = Module.LoadGameObject("mainmenuicon_item");
                        RoleHeadMenu_Item item = SteinGeneralUtils.EnsureComponent<RoleHeadMenu_Item>(menuIconPrefab);
                        // The prefab's item is given module 7 before it becomes the container's
                        // template.
                        item.SetModule(7);
                        menuFunctionContainer.SetPrefab(item);
                        break;
                    case "anchor":
                        DebuffDisplayContainer = widget as ContainerWidget;
                        break;
                }
                break;
            case SteinUIWidgetType.GameObject:
                switch (widget.widgetGo.name)
                {
                    case "GG":
                        mGG = widget.widgetGo;

                        // The effect is attached to the panel so it renders with the UI. The
                        // effect id is passed as a string, with false as the second Play argument.
                        mAutoFightEffect = new ParticleEffectProxy(mGG);
                        mAutoFightEffect.SetAttachToPanel(true);
                        mAutoFightEffect.Play(23396.ToString(), false);
                        break;
                    case "temp_function_ui":
                        functionRootObj = widget.widgetGo;
                        break;
                    case "temp_function_ui2":
                        functionRootObj2 = widget.widgetGo;
                        break;
                    case "target_head":
                        bossObj = widget.widgetGo;
                        break;
                    case "fight":
                        autoFightObj = widget.widgetGo;
                        break;
                    case "road":
                        autoFindRoadObj = widget.widgetGo;
                        break;
                    case "autoFightEff":
                        autoEffTr = widget.widgetGo.transform;
                        break;
                    case "buff":
                        buffBtn = widget.widgetGo;
                        UIEventListener.Get(buffBtn).onClick = OnBuffClick;
                        break;
                    case "smallMap":
                        smallMapObj = widget.widgetGo;
                        // Each lookup below needs its exact child path under the widget. Any
                        // missing path throws here, and the fields after it stay unset.
                        UIEventListener.Get(widget.widgetGo.transform.Find("SmallMap").gameObject).onClick = SmallMapOnClick;
                        mapNameLbl = widget.widgetGo.transform.Find("SmallMap/MapName").GetComponent<UILabel>();
                        rolePointLbl = widget.widgetGo.transform.Find("SmallMap/RolePoint").GetComponent<UILabel>();
                        mapAnchor = widget.widgetGo.transform.Find("SmallMap/MapPanel/MapAnchor").gameObject;
                        mapRolePosObj = widget.widgetGo.transform.Find("SmallMap/MapPanel/MapAnchor/Role").gameObject;
                        mapTargetPosObj = widget.widgetGo.transform.Find("SmallMap/MapPanel/MapAnchor/Target").GetComponent<UISprite>();
                        break;
                    case "status":
                        statusObj = widget.widgetGo;
                        // The clock, ping label, wifi and 4G icons and the battery fill all live
                        // under this status widget. UpdateTime and OnUpdateBattery write to them.
                        curTimeLbl = widget.widgetGo.transform.Find("time").GetComponent<UILabel>();
                        curPingLbl = widget.widgetGo.transform.Find("ping").GetComponent<UILabel>();
                        wifiObj = widget.widgetGo.transform.Find("wifiSprite").gameObject;
                        batteryBar = widget.widgetGo.transform.Find("batterySpt/Sprite").GetComponent<UISprite>();
                        GprsObj = widget.widgetGo.transform.Find("4G").gameObject;
                        break;
                    case "test_ui_tl":
                        test_ui_tl = widget.widgetGo;
                        break;
                    case "vip":
                        vip = widget.widgetGo;
                        break;
                    case "FunctionObj":
                        functionObj = widget.widgetGo;
                        break;
                    case "MenuBtn":
                        menuFunctionSpt = widget.widgetGo.GetComponent<UISprite>();
                        UIEventListener.Get(widget.widgetGo).onClick = MenuBtnOnClick;
                        break;

                    case "select_target":
                        targetHeadRoot = widget.widgetGo;
                        selectHeadBg = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "Des":
                        mPlayDesLabel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Title":
                        mPlayTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Icon":
                        mIcon = widget.widgetGo.GetComponent<UIIcon>();
                        mIcon.useCd = false;
                        break;
                    case "Content":
                        mContentGo = widget.widgetGo;
                        break;
                    case "PlayNotice":
                        mPlayNoticeGo = widget.widgetGo;
                        break;
                    case "CareaSpcEffect":
                        mCareaSpcEffect = widget.widgetGo;
                        break;
                    case "menu_funtion_root":
                        menuFucctionRoot = widget.widgetGo;
                        break;
                    case "Transformation":
                        mTransformation = widget.widgetGo;
                        // The cooldown label, the cooldown mask and both effect objects are
                        // children of the Transformation widget.
                        mTransformCDLable = mTransformation.transform.Find("left_time").GetComponent<UILabel>();
                        mTransformCDSpirte = mTransformation.transform.Find("cd_mask 2").GetComponent<UISprite>();

                        mTransformEffect = mTransformation.transform.Find("TransformEffect").gameObject;
                        var transformEffect = new ParticleEffectProxy(mTransformEffect);
                        transformEffect.SetAttachToPanel(true);
                        transformEffect.SetScale(1);
                        transformEffect.Play(23329.ToString(), false);

                        // A click on the Transformation widget calls SendTransFormation.
                        UIEventListener.Get(widget.widgetGo).onClick = SendTransFormation;

                        mTransformEffect2 = mTransformation.transform.Find("TransformEffect2").gameObject;
                        // The second effect starts hidden, while the first plays at once.
                        mTransformEffect2.SetActive(false);
                        break;
                    case "menu_function_ui":
                        menuFunction = widget.widgetGo;
                        break;
                    case "BugTexture":
                        // Only a texture effect is set up here; no field keeps the widget.
                        CommonTools.SetTextureEffect(widget.widgetGo.GetComponent<UITexture>(), "ui_quest_deliverEff", false);
                        break;
                    case "ChangeSceneEffect":
                        mChangeSceneObj = widget.widgetGo;
                        break;
                    case "menuFunctionBgClick1":
                        menuFunctionBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = OpenRoleMenuClick;
                        break;
                    case "vipButton":
                        vipBtn = widget.widgetGo;
                        // GetComponentInChildren also checks the vipButton object itself, so it
                        // takes the first UILabel found on it or below it.
                        vipLabel = widget.widgetGo.GetComponentInChildren<UILabel>();
                        UIEventListener.Get(widget.widgetGo).onClick = OnVipBtnClick;
                        break;
                    case "VipTips":
                        vipTips = widget.widgetGo.GetComponent<UILabel>();
                        // The VIP tip starts hidden.
                        vipTips.gameObject.SetActive(false);
                        break;
                    case "msdkButton":
                        mMsdkBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickMsdkBtn;
                        break;
                    case "NormalPoint":
                        mNormalPoint = widget.widgetGo;
                        break;
                    case "NormalPoint1":
                        mNormalPoint1 = widget.widgetGo;
                        break;
                    case "fps":
                        mFpsLabel = widget.widgetGo.GetComponent<UILabel>();
                        mFpsLabel.gameObject.SetActive(false);
                        break;
                    case "TaskArchievePanel":
                        mTaskArchievePanel = widget.widgetGo;
                        mTaskArchieveLabel = mTaskArchievePanel.transform.Find("Panel/Percent").GetComponent<UILabel>();
                        mTaskArchieveBar = mTaskArchievePanel.transform.Find("Panel/Progress").GetComponent<UISprite>();
                        mTaskArchieveTexture = mTaskArchievePanel.transform.Find("Panel/Model").GetComponent<UITexture>();
                        mTaskArchieveIcon = mTaskArchievePanel.transform.Find("Panel/Icon").GetComponent<UISprite>();
                        mTaskArchieveRotate = mTaskArchievePanel.transform.Find("Panel/CharactorRotate").gameObject.AddComponent<UI3DCharacterRotate>();
                        GameObject btnGo = mTaskArchievePanel.transform.Find("Panel/Btn").gameObject;
                        UIEventListener.Get(btnGo).onClick = OnClickTaskArchieve;
                        // The TweenAlpha is taken only the first time, so a reassembled panel
                        // keeps the earlier reference.
                        if (mTaskTweeenAlpha == null)
                        {
                            mTaskTweeenAlpha = btnGo.GetComponent<TweenAlpha>();
                        }
                        break;
                    case "wenjuan":
                        mWenJuan = widget.widgetGo;
                        // Shown only when the SDK reports that its user center is available. The
                        // click handler is wired in either case.
                        if (!SDKConnecterRoot.CallSDKShowCenter())
                        {
                            mWenJuan.SetActive(false);
                        }
                        else
                        {
                            mWenJuan.SetActive(true);
                        }
                        UIEventListener.Get(widget.widgetGo).onClick = OnUserCenterClick;
                        break;
                    case "fjdx_ui":
                        fjdxObj = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = Fjdx_Click;
                        break;
                    case "OrganBtn":
                        openOrganBtn = widget.widgetGo;
                        UIEventListener.Get(openOrganBtn).onClick = OpenOrganClick;
                        break;
                    case "OrganTip":
                        openOrganTip = widget.widgetGo;
                        CommonTools.SetTextureEffect(widget.widgetGo.GetComponent<UITexture>(), "ui_quest_tips", true);
                        break;
                    case "fjdxbox":
                        fjdxbox = widget.widgetGo;
                        break;
                    case "fjdx_collider":
                        fjdxCollider = widget.widgetGo;
                        break;
                    case "DoubleExp":
                        mDoubleExpPanel = widget.widgetGo;
                        break;
                    case "PLAY_TIME":
                        mPlayTimePanel = widget.widgetGo;
                        mPlayTimeLabel = mPlayTimePanel.transform.Find("left_time_label").GetComponent<UILabel>();
                        break;
                    case "BattleDetail":
                        BattleDetailBtn = widget.widgetGo;
                        break;
                    case "wedding":
                        weddingRoot = widget.widgetGo;
                        weddingRoot.SetActive(false);
                        break;
                    case "bossViewGuide":
                        mBossViewGuide = widget.widgetGo;
                        break;
                    case "levelHint":
                        levelHintLabel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "MatchPanel":
                        mMatchPanel = widget.widgetGo;
                        mMatchInfoLabel = mMatchPanel.transform.Find("MatchInfo").GetComponent<UILabel>();
                        mMatchTimeLabel = mMatchPanel.transform.Find("MatchTime").GetComponent<UILabel>();
                        break;
                    case "Weather":
                        mWeatherBtn = widget.widgetGo;
                        // The handler reads mWeatherObj when clicked, not when wired, so it relies
                        // on the WeatherInfo case having run first. ResetToBeginning restarts the
                        // scale tween from its start value on every click.
                        UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
                        {
                            mWeatherObj.SetActive(true);
                            var tween = mWeatherObj.GetComponentInChildren<TweenScale>();
                            tween.duration = 0.1f;
                            tween.enabled = true;
                            tween.ResetToBeginning();
                        };
                        break;
                    case "WeatherInfo":
                        mWeatherObj = widget.widgetGo;
                        break;
                    case "DebuffDisplay":
                        DebuffDisplayObj = widget.widgetGo;
                        break;
                    case "BossIndicatorObj":
                        bossIndicatorObj = widget.widgetGo;
                        bossIndicatorComp = SteinGeneralUtils.EnsureComponent<SkillNoticeBarTickDown>(bossIndicatorObj);
                        break;
                    case "DangerEffect":
                        mDrugDangerTip = widget.widgetGo;
                        var drugEffect = new ParticleEffectProxy(mDrugDangerTip);
                        drugEffect.SetAttachToPanel(true);
                        drugEffect.SetScale(1);
                        drugEffect.Play(26269.ToString(), false);
                        break;
                    case "Vi18":
                        mVi18Obj = widget.widgetGo;
                        // Visible only when sIsSea is true and the current language index is 4.
                        widget.widgetGo.SetActive(SDKConnecterRoot.sIsSea && GameLangDataForm.sCurLanguageIndex == 4);
                        break;
                }
                break;
            case SteinUIWidgetType.BUTTON:
                // The cast throws for a BUTTON widget that is not an SUIButtonWidget. Several
                // cases below use only widgetGo rather than the button.
                SUIButtonWidget buttonWidget = (SUIButtonWidget)widget;
                switch (widget.widgetGo.name)
                {
                    case "MountBtn":
                        rideBtn = buttonWidget.button;
                        break;
                    case "auto_fight_btn":
                        autoFightBtn = buttonWidget;
                        autoFightSpr = autoFightBtn.widgetGo.transform.Find("bg").GetComponent<UISprite>();
                        // The auto fight button starts hidden; something else must show it.
                        autoFightBtn.widgetGo.SetActive(false);
                        break;
                    case "role_bg_btn":
                        roleBagBtn = buttonWidget;
                        mBagPoint = roleBagBtn.widgetGo.transform.Find("Point").gameObject;
                        break;
                    case "switch_player":
                        switchPlayerBtn = buttonWidget;
                        break;
                    case "quit":
                        quit = buttonWidget.widgetGo.gameObject;
                        break;
                    case "GatherTipsEff":
                        gatherTipsSpt = buttonWidget.widgetGo.GetComponent<UISprite>();
                        gatherTipsObj = buttonWidget.widgetGo.gameObject;
                        gatherTipsLabel = buttonWidget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
                        gatherBar = buttonWidget.widgetGo.transform.Find("Bar").GetComponent<UISprite>();
                        // An existing gather effect is reused. Its settings and Play call still
                        // run every time this case is hit.
                        if (mGatherEffect == null)
                        {
                            mGatherEffect = new ParticleEffectProxy(gatherTipsObj);
                        }
                        mGatherEffect.SetAttachToPanel(true);
                        mGatherEffect.SetScale(1);
                        mGatherEffect.Play(26270.ToString(), false);
                        break;
                    case "menuFunctionBgClick":
                        menuFunctionBg = widget.widgetGo.gameObject;
                        break;
                    case "ImproveSelf":
                        ImproveSelfBtn = widget.widgetGo;
                        break;
                    case "Drug":
                        mDrugIcon = widget.widgetGo.GetComponent<UIIcon>();
                        mDrugSpr = widget.widgetGo.GetComponent<UISprite>();
                        // Fixed icon id for the first drug slot. Its cooldown starts at zero, and
                        // the slot's CD mask and count label are found by child name.
                        mDrugIcon.IconID = 100050;
                        mDrugRemainCD = 0f;
                        mDrugCDSpr = widget.widgetGo.transform.Find("DrugCD").GetComponent<UISprite>();
                        mDrugNumLabel = widget.widgetGo.transform.Find("DrugNum").GetComponent<UILabel>();
                        break;
                    case "Drug2":
                        mDrugIcon2 = widget.widgetGo.GetComponent<UIIcon>();
                        mDrugSpr2 = widget.widgetGo.GetComponent<UISprite>();
                        // Same setup as Drug, with its own icon id and its own cooldown, mask and
                        // count fields.
                        mDrugIcon2.IconID = 100138;
                        mDrugRemainCD2 = 0f;
                        mDrugCDSpr2 = widget.widgetGo.transform.Find("DrugCD").GetComponent<UISprite>();
                        mDrugNumLabel2 = widget.widgetGo.transform.Find("DrugNum").GetComponent<UILabel>();
                        break;
                    case "DoubleBtn":
                        mDoubleBtn = widget.widgetGo;
                        break;
                    case "VIEW_BTN":
                        mViewBtn = widget.widgetGo;
                        // Passing true also finds inactive child labels.
                        mViewLabel = widget.widgetGo.GetComponentInChildren<UILabel>(true);
                        mViewType = widget.widgetGo.GetComponent<UISprite>();
                        break;
                }

                break;

        }
    }

    /// <summary>
    /// Sets the stage that a click on the button acts on: Close hides the button and stops a
    /// pending timer; Positioning and Continue show it.
    /// </summary>
    public void SetFjdxObjState(EnumFjdxStage stage)
    {
        // The stage is stored before anything else, so Fjdx_Click acts on it even while the button
        // is hidden. fjdxObj must already be bound by the fjdx_ui case.
        curFjdxStage = stage;
        if (stage == EnumFjdxStage.Close && mFjdx_timer != null)
        {
            mFjdx_timer.StopTimer();
            mFjdx_timer = null;
        }
        fjdxObj.SetActive(stage != EnumFjdxStage.Close);
    }

    /// <summary>
    /// Positioning starts the position effect and defers the real action; Continue hands off to the
    /// quest manager. A click in any other stage does nothing.
    /// </summary>
    private void Fjdx_Click(GameObject go)
    {
        if (curFjdxStage == EnumFjdxStage.Positioning)
        {
            // The deferred action reads the first condition item, so at least one is required.
            // With an empty list the click is ignored.
            if (RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest.roleQuestConditionItemList.Count > 0)
            {
                // A running timer is stopped so it does not act while the effect plays.
                if (mFjdx_timer != null)
                {
                    mFjdx_timer.StopTimer();
                    mFjdx_timer = null;
                }
                Action action = () =>
                {
                    // Read when the callback runs, 7.5 seconds after the click, so it reflects the
                    // quest state at that moment. A nonzero id enters that instance; zero falls
                    // back to a search message for the current quest id.
                    int instanceId = RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest.roleQuestConditionItemList[0].value;
                    if (instanceId != 0)
                    {
                        C0623_InstanceEnterReqMessage detailMessage = new C0623_InstanceEnterReqMessage();
                        detailMessage.instanceId = instanceId;

                        // Message 623 is taken from the helper and carries the C0623 request, so
                        // the number and the request type go together.
                        Notification notification = GameServerHelper.GetInstance().GetMessage(623);
                        notification.SetData(detailMessage);
                        GameServerHelper.GetInstance().SendMessage(notification);
                        // After the request is sent, the button is closed and the current quest
                        // info is cleared.
                        SetFjdxObjState(EnumFjdxStage.Close);
                        RoleCharacter.GetInstance().RolePlayer.questManager.ClearCurQuestInfo();
                    }
                    else
                    {
                        RoleCharacter.GetInstance().RolePlayer.questManager.sendSearchMessage(RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest.questId);
                    }
                };


                // Hidden first so it cannot be clicked again while the effect plays.
                fjdxObj.SetActive(false);

                StartCoroutine(PlayPositionEffect(action));
            }

        }
        else if (curFjdxStage == EnumFjdxStage.Continue)
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.FjdxQuestGoto();
        }
    }


    /// <summary>
    /// Plays a sound, blocks UI input, plays an effect on the player's character view, waits 7.5
    /// seconds, then ends the effect and runs the callback. Input comes back in the finally block
    /// whether the iterator completes or the callback throws.
    /// </summary>
    private IEnumerator PlayPositionEffect(Action callback)
    {
        PlayFidxPostitoningSound();
        // Looks for a UIRoot above this object and a UICamera under that root; both must exist.
        UICamera camera = NGUITools.FindInParents<UIRoot>(gameObject).GetComponentInChildren<UICamera>();
        // A mask of 0 matches no layers, so the UI camera delivers no touch or click events.
        camera.eventReceiverMask = 0;

        try
        {
            ParticleEffectProxy positionEffect = new ParticleEffectProxy(RoleCharacter.GetInstance().CharacterView.gameObject);
            positionEffect.SetScale(1);
            positionEffect.Play(23227.ToString(), false);
            yield return new WaitForSeconds(7.5f);
            positionEffect.Terminate();
            callback();
        }
        finally
        {
            // -1 sets every layer bit, so events reach all layers again rather than the mask the
            // camera had before.
            camera.eventReceiverMask = -1;
        }
    }

    /// <summary>
    /// Updates the time.
    /// </summary>
    private void UpdateTime()
    {
        // The minute is padded to two digits and the hour is not: 9:05 shows as "9:05".
        curTimeLbl.text = string.Format("{0}:{1:D2}", System.DateTime.Now.Hour, System.DateTime.Now.Minute);
        string pingInfo = string.Empty;
        pingInfo = string.Format("{0}ms", GameServerHelper.GetInstance().PingTime);
        curPingLbl.text = pingInfo;
        // Two separate checks: wifi shows for LAN and 4G for carrier data. When there is no
        // connection, neither branch runs and both icons keep their last state.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            wifiObj.SetActive(true);
            GprsObj.SetActive(false);
        }
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            wifiObj.SetActive(false);
            GprsObj.SetActive(true);
        }
    }

    /// <summary>
    /// Shows at most one newly opened menu per refresh request. It does so only in main city or
    /// instance scenes and only when the main layer has no UI open, so the alert never covers
    /// another window.
    /// </summary>
    private void UpdateMenuOpen()
    {
        if (!(SteinSceneManager.GetInstance().sceneType == SceneType.MainCity ||
             SteinSceneManager.GetInstance().sceneType == SceneType.Instance))
        {
            return;
        }

        MenuItem menuItem = null;
        if (RoleHeadFunctionManager.GetInst().mNeedRefreshOpenMenu && SteinGUIManager.GetInstance().GetDisplayer("Main").GetLayer("main").GetLayerUICount() == 0)
        {
            // The flag is cleared before the scan, so one request leads to at most one alert.
            // Popup flags that are found are cleared even when they do not win.
            RoleHeadFunctionManager.GetInst().mNeedRefreshOpenMenu = false;

            // Each top item is checked before its sub items, and a later match replaces an earlier
            // one. With A (popup) holding sub A1 (popup) followed by C (popup), all three are
            // cleared and only C is shown.
            for (int i = 0; i < RoleHeadFunctionManager.GetInst().activeMenuList.Count; i++)
            {
                ActiveMenuInfo item = RoleHeadFunctionManager.GetInst().activeMenuList[i];
                if (item.item.popup)
                {
                    item.item.popup = false;
                    menuItem = item.item;
                }

                if (item.subItems != null)
                {
                    for (int j = 0; j < item.subItems.Count; j++)
                    {
                        ActiveMenuInfo subItem = item.subItems[j];
                        if (subItem.item.popup)
                        {
                            subItem.item.popup = false;
                            menuItem = subItem.item;
                        }
                    }
                }
            }
        }

        if (menuItem != null)
        {
            // Only the last popup item found is passed on; the others lose their flag without
            // being shown.
            GameMainManager.GetInstance().MenuOpenInAlert(menuItem);
        }
    }

    #region -IInfoUpdate-
    public void OnUpdateBattery(string value)
    {
        // Expects a whole percentage: "75" sets the fill to 0.75. A string that does not parse
        // leaves the bar unchanged.
        if (int.TryParse(value, out int batteryValue))
        {
            batteryBar.fillAmount = (float)batteryValue / 100;
        }
    }
    #endregion
}
