/*
 * Runs the character-selection screen. On start, it switches to the scene camera "Camera5", closes
 * the login, main, loading and announcement screens, picks the current role, and fills up to five
 * role slots. The chosen role's 3D model is built in a CreatureView by loading its bip and each
 * equipped body part, and a counter waits for every load callback before placing the model. Events
 * from the slot items (SelectRoleItem) switch the current role, fade to role creation, or confirm
 * and send a role-delete request. Closing tears down the model and restores the main camera unless
 * role creation is taking over.
 */
using UnityEngine;
using UnityEngine.Rendering;
using Albenor;
using Pathfinding;
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoLogin;
using static XBModuleDefine;

public class SelectCharacterUI : ASteinUIBase
{
    public override string DefaultLayer { get { return XBModuleDefine.LAYER_MAIN; } }
    public override string Displayer { get { return XBModuleDefine.DISPLAYER_MAIN; } }

    string[] m_pRoleCameras = new string[] { "Camera1Idel", "Camera2Idel", "Camera3Idel", "Camera4Idel", "Camera5Idel" };
    /// <summary>
    /// Indexed by the role's career value in OnLoadReady to look up a scene actor position. Every
    /// entry is the same key, so each career is placed at the same transform.
    /// </summary>
    string[] m_pRolePos = new string[6] { "Position", "Position", "Position", "Position", "Position", "Position" };

    UITexture mRoleTexture;
    UISprite mRoleDetail;
    UILabel carearAttr3;
    UISprite mRoleInfo;
    GameObject mRoleDelete;
    UI3DCharacterRotate characterRotate;
    Quaternion mPreLightRotation;
    SClientStateMainMenu m_pMainMenuState;

    UserRoleItem curRole;

    ContainerWidget roleContainer;

    /// <summary>
    /// Number of role slots shown. Slots beyond the account's role count are left null.
    /// </summary>
    const int MAX_ROLE_NUM = 5;
    GameObject Bg;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case DefineSelectCharacter.WIDGET_ROTATE_ROLE:
                characterRotate = SteinGeneralUtils.EnsureComponent<UI3DCharacterRotate>(widget.widgetGo);
                break;
            case DefineSelectCharacter.WIDGET_BG:
                Bg = widget.widgetGo;
                break;
            case DefineSelectCharacter.WIDGET_ROLE_TEXTURE:
                mRoleTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case DefineSelectCharacter.WIDGET_ROLE_DETAIL:
                mRoleDetail = widget.widgetGo.GetComponent<UISprite>();
                break;
            case DefineSelectCharacter.WIDGET_ROLE_CONTAINER:
                roleContainer = widget as ContainerWidget;
                break;
            case DefineSelectCharacter.WIDGET_CAREER_ATTR3:
                carearAttr3 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case DefineSelectCharacter.WIDGET_ROLE_INFO:
                mRoleInfo = widget.widgetGo.GetComponent<UISprite>();
                break;
            case DefineSelectCharacter.WIDGET_ROLE_DELETE:
                mRoleDelete = widget.widgetGo;
                // The lambda reads curRole when the button is clicked, so it deletes whichever
                // role is current at that moment.
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => { DeleteRoleComfirm(curRole); };
                mRoleDelete.SetActive(true);
                break;
            case "Effect":
                SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(widget.widgetGo);
                break;
        }
    }

    int loadTask;
    /// <summary>
    /// Loads the role-item prefab, makes sure it has a SelectRoleItem component, and routes all
    /// item events to OnRoleSelectEvent.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        SelectRoleItem prefab = SteinGeneralUtils.EnsureComponent<SelectRoleItem>(Module.LoadGameObject(DefineSelectCharacter.WIDGET_ROLE_ITEM));
        roleContainer.SetPrefab(prefab);
        roleContainer.container.OnItemEvent += OnRoleSelectEvent;
    }

    /// <summary>
    /// Handles select, create and delete events raised by SelectRoleItem slots.
    /// </summary>
    void OnRoleSelectEvent(int eventOp, ASUIItemBase item)
    {
        if (eventOp == (int)RoleItemEventOp.OP_ON_ROLE_SELECT)
        {
            // Ignores selections before OnStart has chosen a role.
            if (curRole == null)
            {
                return;
            }

            UserRoleItem roleData = item.GetData() as UserRoleItem;
            // Re-selecting the role that is already current does nothing, which avoids rebuilding
            // its model.
            if (roleData.roleId != curRole.roleId)
            {
                curRole = roleData;
                UpdateCurRoleName();
            }
        }
        else if (eventOp == (int)RoleItemEventOp.OP_ON_CREATE_ROLE)
        {
            // Fades the background from 0 (set in OnStart) to full alpha over 0.4 s, and opens
            // role creation only when the fade finishes.
            TweenAlpha tweenAlpha = TweenAlpha.Begin(Bg, 0.4f, 1);
            tweenAlpha.SetOnFinished(OnBgTweenEnd);
        }
        else if (eventOp == (int)RoleItemEventOp.OP_ON_DELETE_ROLE)
        {
            UserRoleItem roleData = item.GetData() as UserRoleItem;
            DeleteRoleComfirm(roleData);
        }
    }
    /// <summary>
    /// Shows a confirm alert with the role's name. Only the positive button sends the delete
    /// request, a C0111 message with the role ID wrapped in notification 111. Nothing in this
    /// method updates the list locally.
    /// </summary>
    void DeleteRoleComfirm(UserRoleItem role)
    {   
        AlertHelper.InitAlert();
        AlertHelper.SetAlertTitle(ManualLangCommon.GetString(1066));
        AlertHelper.SetAlertContent(string.Format(ManualLangCommon.GetString(1067),role.roleName));
        AlertHelper.SetAlertButtonPositive(ManualLangCommon.GetString(12004), (object o)=>{
            C0111_RoleDeleteReqMessage message = new C0111_RoleDeleteReqMessage();
            message.roleId = role.roleId;
            Notification deleteRoleNotify = GameServerHelper.GetInstance().GetMessage(111);
            deleteRoleNotify.SetData(message);
            GameServerHelper.GetInstance().SendMessage(deleteRoleNotify);
        });
        AlertHelper.SetAlertButtonNegative(ManualLangCommon.GetString(12005),null);
        AlertHelper.ShowAlert();
    }


    void OnBgTweenEnd()
    {
        SteinModuleManager.GetInstance().OpenUI(DefineMainMenu.MODULE_ID, DefineMainMenu.CREATE_ROLE, null);
    }

    /// <summary>
    /// Expects the main-menu state to be current and the account's role list to be non-empty. The
    /// module opens this screen only when the list has entries.
    /// </summary>
    public override void OnStart(object param = null)
    {
        m_pMainMenuState = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
        // The scene camera "Camera5" replaces the main camera while this screen is up.
        // OnCloseComplete reverses this.
        m_pMainMenuState.m_pSceneCameraList["Camera5"].gameObject.SetActive(true);
        SteinSceneCamManager.GetInstance().MainCamera._camera.enabled = false;

        GameObject createInfoParticle = GameObject.Find("8888_chuangjian_info");

        SteinModuleManager.GetInstance().CloseUI(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_ANNOUCEMENT, null);

        if (SteinModuleManager.GetInstance().IsOpen(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_LOGIN))
        {
            SteinModuleManager.GetInstance().CloseUI(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_LOGIN, null);
        }
        if (SteinModuleManager.GetInstance().IsOpen(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_MAIN, null);
        }
        if (SteinModuleManager.GetInstance().IsOpen(DefineSceneLoading.MODULE_ID, DefineSceneLoading.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(DefineSceneLoading.MODULE_ID, DefineSceneLoading.UI_MAIN, null);
        }
        m_pMainMenuState.HideOrShowRoleModel(true);

        //准备数据
        List<UserRoleItem> roleList = GameMainRoleEnterManager.GetInstance().userRoleList;
        UserRoleItem[] roleToShow = new UserRoleItem[MAX_ROLE_NUM];
        curRole = null;
        // With no cached role ID, the first role is chosen. Otherwise the role whose ID matches
        // the cache is chosen. For example, with role IDs [7, 9] and a cached 9, i = 1 matches.
        // Only the first five roles are scanned or shown.
        for (int i = 0; i < MAX_ROLE_NUM; i++)
        {
            //取到所有玩家角色数据
            if (i < roleList.Count)
            {
                //判断是否有历史角色缓存
                if (ClientUserData.CurUser.roleId == 0)
                {
                    curRole = roleList[0];
                }
                else
                {
                    if (roleList[i].roleId == ClientUserData.CurUser.roleId)
                    {
                        curRole = roleList[i];
                    }
                }
            }

            if (i < roleList.Count)
            {
                roleToShow[i] = roleList[i];
            }

        }

        // Fallback when the cached ID matches none of the shown roles. For example, with a cached
        // 5 and roles [7, 9], role 7 is chosen and written back to the cache below.
        if (curRole == null)
        {
            curRole = roleList[0];
        }
        // Writes the choice back before SetContents, so that each SelectRoleItem can turn on the
        // toggle whose role ID matches.
        ClientUserData.CurUser.roleId = curRole.roleId;

        roleContainer.SetContents(roleToShow);
        Bg.GetComponent<UISprite>().alpha = 0;
        UpdateCurRoleName();
    }
    public override void OnOpenBegin()
    {
        TransformPointManager.GetInstance().ClearAnswerEff();
        SimpleBgmManager.GetInstance().CrossFade(50);
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Each time this screen opens while the counter is above zero, it returns to login at once
        // and uses up one count.
        if(MainMenuModule.testSelectServerCount>0)
        {
            OnCloseClick();
            MainMenuModule.testSelectServerCount--;
        }
    }

    /// <summary>
    /// Sets the detail sprite, info sprite and attribute text for the current career, then rebuilds
    /// the model. ISLANDER reuses the WARRIOR info sprite and string 1024, and any other career
    /// value leaves the previous values in place.
    /// </summary>
    void UpdateCurRoleName()
    {
        switch (curRole.career)
        {
            case (int)Career.ARCHER:
                mRoleDetail.spriteName = "dz-h";
                mRoleInfo.spriteName = "info_bs";
                carearAttr3.text = ManualLangCommon.GetString(1026);
                break;
            case (int)Career.WIZARD:
                mRoleDetail.spriteName = "ys-h";
                mRoleInfo.spriteName = "info_fq";
                carearAttr3.text = ManualLangCommon.GetString(1027);
                break;
            case (int)Career.FIGHTER:
                mRoleDetail.spriteName = "gj-h";
                mRoleInfo.spriteName = "info_mj";
                carearAttr3.text = ManualLangCommon.GetString(1025);
                break;
            case (int)Career.WARRIOR:
                mRoleDetail.spriteName = "yw-h";
                mRoleInfo.spriteName = "info_xl";
                carearAttr3.text = ManualLangCommon.GetString(1024);
                break;
            case (int)Career.ISLANDER:
                mRoleDetail.spriteName = "xy-h";
                mRoleInfo.spriteName = "info_xl";
                carearAttr3.text = ManualLangCommon.GetString(1024);
                break;
            case (int)Career.ALCHEMIST:
                mRoleDetail.spriteName = "bh-h";
                mRoleInfo.spriteName = "info_li";
                carearAttr3.text = ManualLangCommon.GetString(1093);
                break;
        }
        mRoleDetail.MakePixelPerfect();
        mRoleInfo.MakePixelPerfect();
        ShowCurRoleView();
    }

    public override void OnStop(object param = null)
    {
    }
 
    /// <summary>
    /// Releases and destroys the role model. The scene camera stays on and the main camera stays
    /// off when role creation is open, because that screen keeps the same view.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (view != null) view.Release();
        GameObject.Destroy(view.gameObject);
        if (!SteinModuleManager.GetInstance().IsOpen(DefineMainMenu.MODULE_ID, DefineMainMenu.CREATE_ROLE))
        {
            m_pMainMenuState.m_pSceneCameraList["Camera5"].gameObject.SetActive(false);
            SteinSceneCamManager.GetInstance().MainCamera._camera.enabled = true;
        }
    }
    public void OnClassFighter(bool value)
    {
        if (value)
        {
          
        }
    }
    public void OnClassWizard(bool value)
    {
        if (value)
        {
         
        }
    }
    public void OnClassArcher(bool value)
    {
        if (value)
        {
         
        }
    }
    /// <summary>
    /// Passes the current role's ID as a string both to RoleCharacter and to the enter-game
    /// request.
    /// </summary>
    public void OnEnterClick()
    {
        RoleCharacter.GetInstance().SetRoleId(curRole.roleId.ToString());
        GameMainRoleEnterManager.GetInstance().CharacterEnterGame(curRole.roleId.ToString());
    }
    /// <summary>
    /// Goes back to login: resets the join state, drops the game-server connection, reopens the
    /// main and login screens, and restarts the SDK login.
    /// </summary>
    public void OnCloseClick()
    {
        GameMainRoleEnterManager.GetInstance().ResetJoinState();
        GameServerHelper.GetInstance().Disconect();
        SteinModuleManager.GetInstance().OpenUI(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_MAIN, null);
        SteinModuleManager.GetInstance().OpenUI(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_LOGIN, null);
        (SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu).BeginSDKLogin();
        SimpleBgmManager.GetInstance().CrossFade(50);
    }
    CreatureView view;
    /// <summary>
    /// Creates the CreatureView once and subscribes to its load callbacks. On every call it then
    /// does Release followed by Init, so the previous role's parts are cleared before the new ones
    /// load.
    /// </summary>
    void ShowCurRoleView()
    {
        if (view == null)
        {
            view = CreatureView.CreateCreatureView();
            view.gameObject.layer = 14;
            view.Init();
            view.OnBodypartReady += OnBodypartReady;
            view.OnCreatureBipLoaded += OnCreatureBipLoaded;
            view.transform.parent = SteinSceneManager.GetInstance().CharacterNode;
            characterRotate.target = view.transform;
        }
        if (view != null)
        {
            view.Release();
            view.Init();
        }
       
        // One pending load for the bip plus one per equipped item. For example, 3 items gives 4,
        // and each bip or body-part callback takes off one until 0 triggers OnLoadReady.
        loadTask = curRole.itemList.Count + 1;//模型的一个BIP以及其他部件
        view.ChangeBip(curRole.bipResId.ToString());
        view.HolsterWeapon();
        for (int i = 0; i < curRole.itemList.Count; i++)
        {
            // Each item ID is mapped through RoleViewReplace before it is used as the part's model
            // ID.
            int modelID = RoleViewReplace.GetInstance().GetReplaceRoleViewID(curRole.itemList[i].id);
            CreatureCorporalityElementData data = new CreatureCorporalityElementData(curRole.itemList[i].partType,modelID.ToString(), curRole.itemList[i].shadeId);
            view.ChangeBodypart(data, true);
        }
    }


    void OnCreatureBipLoaded()
    {
        loadTask--;
        if (loadTask == 0)
        {
            OnLoadReady();
        }
    }

    /// <summary>
    /// Every loaded body part has all its skinned-mesh materials moved to the Transparent render
    /// queue before it counts toward completion.
    /// </summary>
    void OnBodypartReady(CreatureBodypart bodypart)
    {
        loadTask--;
        SkinnedMeshRenderer pSkinnedMeshRenderer = bodypart.bodypartGo.GetComponentInChildren<SkinnedMeshRenderer>(true);
        if ( pSkinnedMeshRenderer != null && pSkinnedMeshRenderer.materials != null )
        {
            foreach (Material mater in pSkinnedMeshRenderer.materials)
            {
                if ( mater != null )
                {
                    mater.renderQueue = (int)UnityEngine.Rendering.RenderQueue.Transparent;
                }
            }
        }
        if (loadTask == 0)
        {
            OnLoadReady();
        }
    }

    /// <summary>
    /// Runs only when every load has reported. It snaps the model to the scene actor transform for
    /// its career at unit scale, and points the rotation control at it.
    /// </summary>
    void OnLoadReady()
    {
        Transform position = m_pMainMenuState.m_pSceneActorPosList[m_pRolePos[curRole.career]];
        view.transform.position = position.position;
        view.transform.rotation = position.rotation;
        view.transform.localScale = Vector3.one;
        characterRotate.target = view.transform;
    }

    public void InitCamera()
    {
    }
}
