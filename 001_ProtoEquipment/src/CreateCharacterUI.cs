/*
 * Runs the character creation screen. As widgets are assembled it stores them by name. The player
 * then picks one of six classes and a sex, a name is filled in, and a role creation request goes
 * to the game server. OnPostWidgetAssemble stores widgets and a snapshot of the main camera.
 * OnStart builds a fresh C0103_RoleCreateReqMessage and switches rendering to the scene's Camera5.
 * OnOpenComplete picks the first class at random. Every class change, from a class toggle or from
 * the left or right button, goes through SetCarearInfo, which rerolls sex and possibly the name,
 * fills the info panel and shows the class model through CameraMoveBegin. OnStop, OnCloseBegin and
 * OnCloseComplete undo the camera, effect, sound and skybox changes.
 */
using ProtoLogin;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class CreateCharacterUI : ASteinUIBase
{
    /// <summary>
    /// Input widget whose Text becomes the role name. Its character limit is set when the widget is
    /// assembled.
    /// </summary>
    private InputWidget characterName;

    /// <summary>
    /// The four class info widgets are rewritten by SetCarearInfo on each class change: two sprite
    /// names and two localized texts.
    /// </summary>
    private UISprite carearAttr;
    private UISprite carearAttr1;
    private UILabel carearAttr2;
    private UILabel carearAttr3;
    private GameObject infoParent;

    private GameObject createBtn;
    /// <summary>
    /// Taken from the xieling item's parent alone.
    /// </summary>
    private GameObject toggleParent;
    private GameObject closeBtn;
    private GameObject tittleBg;
    private GameObject BgMask;
    private GameObject leftBtn;
    private GameObject rightBtn;

    /// <summary>
    /// Main menu state read from the state machine in OnStart. It supplies Camera5, the role models
    /// and the model hide/show call.
    /// </summary>
    private SClientStateMainMenu m_pMainMenuState;
    /// <summary>
    /// Created anew in each OnStart. career holds an XB_ACTOR_CLASS value cast to int and is also
    /// used directly as an index into m_pRoleModes and m_pRoleModeEffects.
    /// </summary>
    private C0103_RoleCreateReqMessage roleCreateReq;
    private int preCreateRoleCarea = 0;
    private UIToggle mBanShanToggle;
    private UIToggle mFaQiuToggle;
    private UIToggle mXieLingToggle;
    private UIToggle mMoJinToggle;
    private UIToggle mQinShiToggle;
    private UIToggle mIcerToggle;
    private GameObject mTexture;
    private UITexture mModelTexture;
    private UIToggle mMaleToggle;
    private UIToggle mFemaleToggle;
    private UI3DCharacterRotate characterRotate;
    private UI3DCameraMoveForward cameraForward;

    /// <summary>
    /// Snapshot of the main camera taken in OnPostWidgetAssemble and written back in OnCloseBegin.
    /// </summary>
    private Transform originCameraParent;
    private Vector3 originLocalPosition;
    private Quaternion originLocalRotation;
    private Vector3 originLocalScale;
    private float originFieldOfView;
    private float originFarClipPlane;
    private float originNearClipPlane;
    private FxPro fxPro = null;
    /// <summary>
    /// Animator event subscription made in OnStart and disposed in OnStop.
    /// </summary>
    private IDisposable subscription;
    private SteinSceneData data;
    /// <summary>
    /// Skybox material captured in OnStart and put back in OnCloseComplete.
    /// </summary>
    private Material originalMat;
    private Transform backgroundEffects;
    private bool mIsInMoving = false;
    private SteinCamera mCamera;

    /// <summary>
    /// Order walked by the left and right buttons. Both ends wrap, and classes without an entry in
    /// careaOpenList are skipped.
    /// </summary>
    private XB_ACTOR_CLASS[] careaSelectLoop = new XB_ACTOR_CLASS[]{
        XB_ACTOR_CLASS.Assassin, XB_ACTOR_CLASS.Fighter, XB_ACTOR_CLASS.Wizard,
        XB_ACTOR_CLASS.Archer, XB_ACTOR_CLASS.Violin, XB_ACTOR_CLASS.Icer
    };

    /// <summary>
    /// Last generated name, or the name supplied by SDKConnecterRoot. SetCarearInfo compares it
    /// with the input to tell whether the player has typed a name of their own.
    /// </summary>
    private string preRandomName = string.Empty;
    public float CAM_MOVE_TIME1 = 1.2f;
    public float CAM_MOVE_TIME2 = 0.8f;
    public iTween.EaseType TweenMove1 = iTween.EaseType.easeInOutQuad;
    public iTween.EaseType TweenMove2 = iTween.EaseType.easeInOutQuad;
    /// <summary>
    /// Effects started by CameraMoveBegin. They are removed before the next class's effects start,
    /// and again in OnStop.
    /// </summary>
    private List<FXBase> mFxBase = new List<FXBase>();

    /// <summary>
    /// Indexed by career value. Each entry is split on commas, so one entry can list several effect
    /// IDs. A career at or beyond the array length gets no effects and no voice sound.
    /// </summary>
    private string[] m_pRoleModeEffects = new string[] 
    {
        "21856",
        "20376",
        "20147",
        "20561",
        "26301",
        "26532",
    };

    /// <summary>
    /// Called once per assembled widget. It matches the widget's GameObject name, keeps a
    /// reference, registers click handlers and sets initial visibility. Unmatched names are
    /// ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // The snapshot is retaken on every call, before the base call, so the values from the last
        // assembled widget are the ones OnCloseBegin restores.
        var camera = SteinSceneCamManager.GetInstance().MainCamera._camera;
        originCameraParent = camera.transform.parent;
        originLocalPosition = camera.transform.localPosition;
        originLocalRotation = camera.transform.localRotation;
        originLocalScale = camera.transform.localScale;
        originFieldOfView = camera.fieldOfView;
        originFarClipPlane = camera.farClipPlane;
        originNearClipPlane = camera.nearClipPlane;

        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "name_bg":
                this.characterName = widget as InputWidget;
                (this.characterName).widgetGo.SetActive(true);
                UIInput tmpInput = (this.characterName).GetComponent<UIInput>();
                // The name limit is 7 characters when SDKConnecterRoot.sIsTW is set, and 10
                // otherwise.
                if (SDKConnecterRoot.sIsTW)
                {
                    tmpInput.characterLimit = 7;
                }
                else
                {
                    tmpInput.characterLimit = 10;
                }
                break;
            case "CareaAttr1":
                this.carearAttr1 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "start_game_btn":
                createBtn = widget.widgetGo;
                break;
            case "back_btn":
                closeBtn = widget.widgetGo;
                break;
            case "CareaAttr":
                carearAttr = widget.widgetGo.GetComponent<UISprite>();
                infoParent = widget.widgetGo.transform.parent.gameObject;
                break;
            case "xieling_item":
                mXieLingToggle = widget.widgetGo.GetComponent<UIToggle>();
                // A class item is shown only when careaOpenList has an entry for that class, so
                // hidden classes cannot be clicked. The left/right buttons skip them through
                // IsCareaOpen.
                mXieLingToggle.gameObject.SetActive(GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == (int)XB_ACTOR_CLASS.Fighter) != null);
                UIEventListener.Get(widget.widgetGo).onClick = OnClassXieLing;
                // Later code hides or shows every class item through this one parent.
                toggleParent = widget.widgetGo.transform.parent.gameObject;
                // Each class item plays the same effect, attached to the panel at scale 1, on its
                // "select" child.
                ParticleEffectProxy pe1 = new ParticleEffectProxy(widget.widgetGo.transform.Find("select").gameObject);
                pe1.SetAttachToPanel(true);
                pe1.SetScale(1.0f);
                pe1.Play("23382", false);
                break;
            case "banshan_item":
                mBanShanToggle = widget.widgetGo.GetComponent<UIToggle>();
                mBanShanToggle.gameObject.SetActive(GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == (int)XB_ACTOR_CLASS.Assassin) != null);
                UIEventListener.Get(widget.widgetGo).onClick = OnClassBanShan;
                ParticleEffectProxy pe2 = new ParticleEffectProxy(widget.widgetGo.transform.Find("select").gameObject);
                pe2.SetAttachToPanel(true);
                pe2.SetScale(1.0f);
                pe2.Play("23382", false);
                break;
            case "faqiu_item":
                mFaQiuToggle = widget.widgetGo.GetComponent<UIToggle>();
                mFaQiuToggle.gameObject.SetActive(GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == (int)XB_ACTOR_CLASS.Archer) != null);
                UIEventListener.Get(widget.widgetGo).onClick = OnClassFaQiu;
                ParticleEffectProxy pe3 = new ParticleEffectProxy(widget.widgetGo.transform.Find("select").gameObject);
                pe3.SetAttachToPanel(true);
                pe3.SetScale(1.0f);
                pe3.Play("23382", false);
                break;
            case "mojin_item":
                mMoJinToggle = widget.widgetGo.GetComponent<UIToggle>();
                mMoJinToggle.gameObject.SetActive(GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == (int)XB_ACTOR_CLASS.Wizard) != null);
                UIEventListener.Get(widget.widgetGo).onClick = OnClassMoJing;
                ParticleEffectProxy pe4 = new ParticleEffectProxy(widget.widgetGo.transform.Find("select").gameObject);
                pe4.SetAttachToPanel(true);
                pe4.SetScale(1.0f);
                pe4.Play("23382", false);
                break;
            case "qingshi_item":
                mQinShiToggle = widget.widgetGo.GetComponent<UIToggle>();
                mQinShiToggle.gameObject.SetActive(GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == (int)XB_ACTOR_CLASS.Violin) != null);
                UIEventListener.Get(widget.widgetGo).onClick = OnClassQinShi;
                ParticleEffectProxy pe5 = new ParticleEffectProxy(widget.widgetGo.transform.Find("select").gameObject);
                pe5.SetAttachToPanel(true);
                pe5.SetScale(1.0f);
                pe5.Play("23382", false);
                break;
            case "icer_item":
                mIcerToggle = widget.widgetGo.GetComponent<UIToggle>();
                mIcerToggle.gameObject.SetActive(GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == (int)XB_ACTOR_CLASS.Icer) != null);
                UIEventListener.Get(widget.widgetGo).onClick = OnClassIcer;
                ParticleEffectProxy pe6 = new ParticleEffectProxy(widget.widgetGo.transform.Find("select").gameObject);
                pe6.SetAttachToPanel(true);
                pe6.SetScale(1.0f);
                pe6.Play("23382", false);
                break;

            case "title_bg":
                tittleBg = widget.widgetGo;
                // The title is hidden as soon as it is assembled.
                tittleBg.SetActive(false);
                break;

            case "Bg":
                BgMask = widget.widgetGo;
                break;

            case "RoleTexture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;

            case "CareaAttr2":
                this.carearAttr2 = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "CareaAttr3":
                this.carearAttr3 = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Left":
                leftBtn = widget.widgetGo;
                UIEventListener.Get(leftBtn).onClick = this.OnLeftClick;
                break;
            case "Right":
                rightBtn = widget.widgetGo;
                UIEventListener.Get(rightBtn).onClick = this.OnRightClick;
                break;

            case "Male":
                mMaleToggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = this.OnMaleToggle;
                // Sex toggles are hidden while SDKConnecterRoot.sChecking is true. OnRandomSex
                // still sets the request's sex in that case.
                mMaleToggle.gameObject.SetActive(!SDKConnecterRoot.sChecking);
                break;
            case "Female":
                mFemaleToggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = this.OnFemaleToggle;
                mFemaleToggle.gameObject.SetActive(!SDKConnecterRoot.sChecking);
                break;
            case "rotate_role":
                // Both components are added to the rotate_role object if missing. SetCarearInfo,
                // CameraMoveBegin and OnAnimatorEvent rely on them.
                characterRotate = SteinGeneralUtils.EnsureComponent<UI3DCharacterRotate>(widget.widgetGo);
                cameraForward = SteinGeneralUtils.EnsureComponent<UI3DCameraMoveForward>(widget.widgetGo);
                break;
            default:
                break;
        }
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override String Displayer
    {
        get
        {
            return "Main";
        }
    }

    /// <summary>
    /// Returns the nearest open class before carea in careaSelectLoop. The last step lands back on
    /// carea itself, so carea is returned when no other class is open. A carea missing from the
    /// loop, such as career -1, yields Fighter.
    /// </summary>
    private XB_ACTOR_CLASS GetLeftCareaSelect(XB_ACTOR_CLASS carea)
    {
        for (int i = 0; i < careaSelectLoop.Length; i++)
        {
            if (careaSelectLoop[i] == carea)
            {
                // Wraps around, skipping classes not in the open list: the first entry's left
                // neighbour is the last, e.g. Assassin at index 0 goes to Icer at index 5.
                for (int step = 1; step <= careaSelectLoop.Length; step++)
                {
                    XB_ACTOR_CLASS next = careaSelectLoop[(i - step + careaSelectLoop.Length) % careaSelectLoop.Length];
                    if (IsCareaOpen(next))
                    {
                        return next;
                    }
                }
                return carea;
            }
        }
        return XB_ACTOR_CLASS.Fighter;
    }

    /// <summary>
    /// Mirror of GetLeftCareaSelect in the forward direction, with the same fallbacks: carea when
    /// nothing else is open, Fighter when carea is not in the loop.
    /// </summary>
    private XB_ACTOR_CLASS GetRightCareaSelect(XB_ACTOR_CLASS carea)
    {
        for (int i = 0; i < careaSelectLoop.Length; i++)
        {
            if (careaSelectLoop[i] == carea)
            {
                // Wraps around, skipping classes not in the open list: Icer at index 5 goes to
                // (5 + 1) % 6 = 0, Assassin.
                for (int step = 1; step <= careaSelectLoop.Length; step++)
                {
                    XB_ACTOR_CLASS next = careaSelectLoop[(i + step) % careaSelectLoop.Length];
                    if (IsCareaOpen(next))
                    {
                        return next;
                    }
                }
                return carea;
            }
        }
        return XB_ACTOR_CLASS.Fighter;
    }

    /// <summary>
    /// A class counts as open when careaOpenList holds an item whose career equals its int value.
    /// </summary>
    private bool IsCareaOpen(XB_ACTOR_CLASS carea)
    {
        return GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == (int)carea) != null;
    }

    /// <summary>
    /// The toggle for the new class is selected by setting its value. SetCarearInfo is then called
    /// directly to update the request, panel and model.
    /// </summary>
    public void OnLeftClick(GameObject pObj)
    {
        XB_ACTOR_CLASS c = GetLeftCareaSelect((XB_ACTOR_CLASS)roleCreateReq.career);
        switch (c)
        {
            case XB_ACTOR_CLASS.Fighter:
                mXieLingToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Wizard:
                mMoJinToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Assassin:
                mBanShanToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Archer:
                mFaQiuToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Violin:
                mQinShiToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Icer:
                mIcerToggle.value = true;
                break;
            default:
                break;
        }
        SetCarearInfo(c);

    }
    public void OnRightClick(GameObject pObj)
    {
        XB_ACTOR_CLASS c = GetRightCareaSelect((XB_ACTOR_CLASS)roleCreateReq.career);
        switch (c)
        {
            case XB_ACTOR_CLASS.Fighter:
                mXieLingToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Wizard:
                mMoJinToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Assassin:
                mBanShanToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Archer:
                mFaQiuToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Violin:
                mQinShiToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Icer:
                mIcerToggle.value = true;
                break;
            default:
                break;
        }
        SetCarearInfo(c);
    }

    /// <summary>
    /// Each class item's click maps to one class: xieling to Fighter, mojin to Wizard, faqiu to
    /// Archer, banshan to Assassin, qingshi to Violin, icer to Icer.
    /// </summary>
    public void OnClassXieLing(GameObject pObj)
    {
        SetCarearInfo(XB_ACTOR_CLASS.Fighter);
    }

    public void OnClassMoJing(GameObject pObj)
    {
        SetCarearInfo(XB_ACTOR_CLASS.Wizard);
    }

    public void OnClassFaQiu(GameObject pObj)
    {
        SetCarearInfo(XB_ACTOR_CLASS.Archer);
    }

    public void OnClassBanShan(GameObject pObj)
    {
        SetCarearInfo(XB_ACTOR_CLASS.Assassin);
    }

    public void OnClassQinShi(GameObject pObj)
    {
        SetCarearInfo(XB_ACTOR_CLASS.Violin);
    }

    public void OnClassIcer(GameObject pObj)
    {
        SetCarearInfo(XB_ACTOR_CLASS.Icer);
    }

    private void SetCarearInfo(XB_ACTOR_CLASS nCarear)
    {
        // Choosing the current class again does nothing. Sex and name are not rerolled and the
        // model animation is not restarted.
        if (roleCreateReq.career == (int)nCarear)
        {
            return;
        }

        SteinSceneData data = SteinGeneralUtils.FindGameObjectComp<SteinSceneData>();
        // career is set before OnRandomSex because that call looks up the new class's allowed
        // sexes. OnRandomSex runs before OnRandomName because the name pool depends on sex.
        preCreateRoleCarea = roleCreateReq.career;
        roleCreateReq.career = (int)nCarear;

        OnRandomSex();
        // The name is replaced only while the input still shows the last generated name, or when
        // none has been generated, so a typed name survives class changes.
        if (preRandomName.Equals(characterName.Text) || string.IsNullOrEmpty(preRandomName))
        {
            OnRandomName();
        }

        switch (nCarear)
        {
            case XB_ACTOR_CLASS.Assassin:
                carearAttr.spriteName = "abilityanalysis_3";
                carearAttr1.spriteName = "dz";
                carearAttr2.text = ManualLangCommon.GetString(1022);
                carearAttr3.text = ManualLangCommon.GetString(1026);
                // Each class passes its own offset to cameraForward.
                cameraForward.SetCameraForwardOffset(new Vector3(0, 0.58f, 3.65f));
                break;
            case XB_ACTOR_CLASS.Archer:
                carearAttr.spriteName = "abilityanalysis_4";
                carearAttr1.spriteName = "ys";
                carearAttr2.text = ManualLangCommon.GetString(1023);
                carearAttr3.text = ManualLangCommon.GetString(1027);
                cameraForward.SetCameraForwardOffset(new Vector3(0, 0.73f, 3.65f));
                break;
            case XB_ACTOR_CLASS.Wizard:
                carearAttr.spriteName = "abilityanalysis_2";
                carearAttr1.spriteName = "gj";
                carearAttr2.text = ManualLangCommon.GetString(1021);
                carearAttr3.text = ManualLangCommon.GetString(1025);
                cameraForward.SetCameraForwardOffset(new Vector3(0, 0.58f, 3.65f));
                break;
            case XB_ACTOR_CLASS.Fighter:
                carearAttr.spriteName = "abilityanalysis_1";
                carearAttr1.spriteName = "yw";
                carearAttr2.text = ManualLangCommon.GetString(1020);
                carearAttr3.text = ManualLangCommon.GetString(1024);
                cameraForward.SetCameraForwardOffset(new Vector3(0, 0.73f, 3.65f));
                break;
            case XB_ACTOR_CLASS.Violin:
                carearAttr.spriteName = "abilityanalysis_5";
                carearAttr1.spriteName = "xy";
                carearAttr2.text = ManualLangCommon.GetString(1020);
                carearAttr3.text = ManualLangCommon.GetString(1093);
                cameraForward.SetCameraForwardOffset(new Vector3(0, 0.24f, 3.65f));
                break;
            case XB_ACTOR_CLASS.Icer:
                carearAttr.spriteName = "abilityanalysis_6";
                carearAttr1.spriteName = "bh";
                carearAttr2.text = ManualLangCommon.GetString(1020);
                carearAttr3.text = ManualLangCommon.GetString(1121);
                cameraForward.SetCameraForwardOffset(new Vector3(0, 0.73f, 3.65f));
                break;
            default:
                break;
        }

        // Resizes the sprite to the native size of the image just assigned.
        carearAttr1.MakePixelPerfect();
        // Shows the model, effects and voice for the career just stored.
        CameraMoveBegin();
    }

    /// <summary>
    /// Runs after widget assembly, because it uses cameraForward and BgMask set there. It must run
    /// before OnOpenComplete, which writes into roleCreateReq.
    /// </summary>
    public override void OnStart(object param = null)
    {
        m_pMainMenuState = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
        // Camera5 becomes the camera that cameraForward works with for this screen.
        m_pMainMenuState.m_pSceneCameraList["Camera5"].gameObject.SetActive(true);
        cameraForward.UICamera = m_pMainMenuState.m_pSceneCameraList["Camera5"];

        // The messenger sits on the GameObject three levels above Camera5. Animator events
        // arriving there reach OnAnimatorEvent until OnStop disposes the subscription.
        MessengerBehaviour messengerBehaviour = SteinGeneralUtils.EnsureComponent<MessengerBehaviour>(m_pMainMenuState.m_pSceneCameraList["Camera5"].transform.parent.parent.parent.gameObject);
        subscription = messengerBehaviour.Messenger.Subscribe<AnimatorEventMessage>(OnAnimatorEvent);

        // The main camera stays off until OnStop. OnStop turns it back on only if the role
        // selection screen is not open.
        SteinSceneCamManager.GetInstance().MainCamera._camera.enabled = false;

        // 关闭主界面，避免消息广播时有跳转界面的操作以至于闪烁以及模型冲突
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_ANNOUCEMENT, null);
        // The login, main, role selection and scene loading screens are closed only when open. The
        // announcement screen is closed without a check.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN, null);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN, null);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE, null);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.UI_MAIN, null);
        }

        GameObject info = GameObject.Find("8888_chuangjian_info");
        // camp is fixed to 1. career and roleName are filled in by OnOpenComplete.
        roleCreateReq = new C0103_RoleCreateReqMessage();
        roleCreateReq.camp = 1;

        mCamera = SteinSceneCamManager.GetInstance().MainCamera;

        // The mask starts fully opaque and fades to alpha 0 over 0.6 seconds.
        BgMask.GetComponent<UISprite>().alpha = 1;
        TweenAlpha.Begin(BgMask, 0.6f, 0);
        data = SteinGeneralUtils.FindGameObjectComp<SteinSceneData>();
        // Saved here so OnCloseComplete can put the skybox back.
        originalMat = RenderSettings.skybox;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        string[] param = new string[3]{"10", "27", //10是标识符（场景），27是标识符的值（创建角色界面）
		"" //服务器ID
	};
        SDKConnecterRoot.CallSDKEvent(param);

        // Random.Range with ints excludes the maximum, so the roll is 0..9999. Taking it modulo 5
        // gives 0..4, cast straight to a class, e.g. 7342 % 5 = 2. A value with no matching case
        // selects no toggle.
        XB_ACTOR_CLASS carear = (XB_ACTOR_CLASS)(UnityEngine.Random.Range(0, 10000) % 5);
        switch (carear)
        {
            case XB_ACTOR_CLASS.Fighter:
                mXieLingToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Wizard:
                mMoJinToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Assassin:
                mBanShanToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Archer:
                mFaQiuToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Violin:
                mQinShiToggle.value = true;
                break;
            case XB_ACTOR_CLASS.Icer:
                mIcerToggle.value = true;
                break;
            default:
                break;
        }

        // Resetting career to -1 keeps SetCarearInfo from returning early when the fresh request
        // already holds the picked value.
        preCreateRoleCarea = -1;
        roleCreateReq.career = -1;
        SetCarearInfo(carear);

        // Cleared after SetCarearInfo has already produced a name. The name is then rolled again,
        // or replaced by the SDK user name when one exists.
        preRandomName = string.Empty;
        string name = SDKConnecterRoot.CallGetUserName();
        if (string.IsNullOrEmpty(name))
        {
            OnRandomName();
        }
        else
        {
            // The SDK name is stored as preRandomName too, so a later class change replaces it
            // unless the player has edited it.
            characterName.Text = preRandomName = name;
        }
        roleCreateReq.roleName = characterName.Text;
    }

    public override void OnOpenBegin()
    {
        SimpleBgmManager.GetInstance().CrossFade(50);
    }

    public override void OnStop(object param = null)
    {
        // Tween components and iTween on the camera are stopped so no leftover animation keeps
        // moving it after this screen stops.
        var t = mCamera.GetComponent<TweenPosition>();
        if (t != null)
        {
            GameObject.Destroy(t);
        }

        var t1 = mCamera.GetComponent<TweenRotation>();
        if (t1 != null)
        {
            GameObject.Destroy(t1);
        }

        var t2 = mCamera._camera.GetComponent<TweenFOV>();
        GameObject.Destroy(t2);

        iTween.Stop(mCamera.gameObject);

        // Disposed once and set to null, so a repeated OnStop skips it.
        if (subscription != null)
        {
            subscription.Dispose();
            subscription = null;
        }
        mIsInMoving = false;

        // 这部分资源不在FxPro管理范围内
        for (int i = 0; i < mFxBase.Count; i++)
        {
            FXManager.GetInstance().RemoveEffect(mFxBase[i]);
        }
        mFxBase.Clear();
        CombatAudioManager.GetInstance().StopNpcSound();

        //如果没有打开角色选择界面，那么需要处理下主摄像机等状态
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE))
        {
            m_pMainMenuState.m_pSceneCameraList["Camera5"].gameObject.SetActive(false);
            SteinSceneCamManager.GetInstance().MainCamera._camera.enabled = true;
        }
    }

    /// <summary>
    /// Puts the main camera back on its original parent and writes back the snapshot from widget
    /// assembly. SetParent with false keeps local values, which the restored values then overwrite.
    /// Nothing is restored when no parent was captured.
    /// </summary>
    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
        if (originCameraParent != null)
        {
            var camera = SteinSceneCamManager.GetInstance().MainCamera._camera;
            camera.transform.SetParent(originCameraParent, false);
            camera.transform.localPosition = originLocalPosition;
            camera.transform.localRotation = originLocalRotation;
            camera.transform.localScale = originLocalScale;
            camera.fieldOfView = originFieldOfView;
            camera.nearClipPlane = originNearClipPlane;
            camera.farClipPlane = originFarClipPlane;
            // Clear flags are set to Skybox only when the role selection screen is not open.
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE))
            {
                camera.clearFlags = CameraClearFlags.Skybox;
            }
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Restores the skybox material saved in OnStart.
        RenderSettings.skybox = originalMat;

        if (SteinSceneCamManager.GetInstance().MainCamera.sceneConfigUseFxPro && fxPro != null && fxPro.enabled)
        {
            fxPro.enabled = false;
        }
    }

    /// <summary>
    /// Rejects a name that is empty or only whitespace with a 3-second alert. Otherwise it sends
    /// message 103 carrying the request and shows a loading indicator for 10 seconds.
    /// </summary>
    public void OnCreateCharacter()
    {
        roleCreateReq.roleName = characterName.Text;
        // Trim is used only for this check, so a name such as " Ann " is sent with its spaces.
        if (string.IsNullOrEmpty(roleCreateReq.roleName.Trim()))
        {
            AlertHelper.Text(ManualLangCommon.GetString(1069), 3);
            return;
        }

        Notification cmsg = GameServerHelper.GetInstance().GetMessage(103);
        cmsg.SetData(roleCreateReq);
        GameServerHelper.GetInstance().SendMessage(cmsg);
		AlertHelper.LoadingShow(10f);
    }

    /// <summary>
    /// Stops camera motion, then leaves this screen.
    /// </summary>
    public void OnCancel()
    {
        iTween.Stop(mCamera.gameObject);
        mIsInMoving = false;

        // With existing roles the player goes back to role selection. With none, the join state is
        // reset, the server connection dropped, the main and login screens opened and SDK login
        // started again.
        if (GameMainRoleEnterManager.GetInstance().userRoleList.Count > 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE, null);
        }
        else
        {
            GameMainRoleEnterManager.GetInstance().ResetJoinState();
            GameServerHelper.GetInstance().Disconect();
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN, null);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN, null);
            (SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu).BeginSDKLogin();
        }
        SimpleBgmManager.GetInstance().CrossFade(50);
        // The next screen is opened before this one closes. OnStop and OnCloseBegin decide their
        // camera handling by whether SELECT_ROLE is open.
        this.SelfClose(null);
    }

    /// <summary>
    /// Keeps the request's name in step with the input. OnCreateCharacter also rereads the input
    /// before sending.
    /// </summary>
    public void OnUserCommit()
    {
        roleCreateReq.roleName = this.characterName.Text;
    }

    public void InitCamera()
    {
    }

    private void HideUI()
    {
        this.characterName.widgetGo.SetActive(false);
        createBtn.SetActive(false);
        infoParent.SetActive(false);
        toggleParent.SetActive(false);
        closeBtn.SetActive(false);
    }

    private void ShowUI()
    {
        this.characterName.widgetGo.SetActive(true);
        createBtn.SetActive(true);
        infoParent.SetActive(true);
        toggleParent.SetActive(true);
        closeBtn.SetActive(true);
    }


    /// <summary>
    /// Calls HideOrShowRoleModel(true), then activates the model at index career. It points the
    /// rotate widget at that model with a starting rotation and plays its "Play" action. career
    /// must be a valid index into m_pRoleModes.
    /// </summary>
    private void CameraMoveBegin()
    {
        m_pMainMenuState.HideOrShowRoleModel(true);
        m_pMainMenuState.m_pRoleModes[roleCreateReq.career].root.SetActive(true);

        characterRotate.target = m_pMainMenuState.m_pRoleModes[roleCreateReq.career].root.transform;
        characterRotate.SetRotate(158.33f, 0f);

        m_pMainMenuState.m_pRoleModes[roleCreateReq.career].PlayerActionWithStr("Play", 1, 1);

        // Effects of the previous class are removed before any new ones start, so only one class's
        // effects are live.
        for (int i = 0; i < mFxBase.Count; i++)
        {
            FXManager.GetInstance().RemoveEffect(mFxBase[i]);
        }
        mFxBase.Clear();

        if (roleCreateReq.career < m_pRoleModeEffects.Length)//加特效
        {
            var effect = m_pRoleModeEffects[roleCreateReq.career].Split(',');
            for (int i = 0; i < effect.Length; ++i)
            {
                var effid = effect[i];
                // With RoleLowEffect set, each ID is swapped for its replacement from EffectView.
                // An empty result skips that effect.
                if (SettingsData.GetInstance().RoleLowEffect)//是否勾选特效
                {
                    effid = EffectView.GetInstance().GetReplaceEffectViewID(effect[i]);
                }
                if (!string.IsNullOrEmpty(effid))
                {
                    FXBase fx = FXManager.GetInstance().StartFX(FXType.Common, effid, m_pMainMenuState.m_pRoleModes[roleCreateReq.career].view);
                    mFxBase.Add(fx);
                }
            }

            CombatAudioManager.GetInstance().StopNpcSound();
            // The voice sound ID is offset by career, e.g. career 2 plays 991 + 2 = 993. Any sound
            // still playing is stopped first.
            CombatAudioManager.GetInstance().PlayNPCSound(991 + roleCreateReq.career);
        }
    }

    /// <summary>
    /// Reacts only to events from the "YanWuStart" state, compared case-insensitively. EventID is
    /// parsed as an int: 14 turns off model rotation and camera movement, 15 turns them back on,
    /// and other IDs are ignored.
    /// </summary>
    private void OnAnimatorEvent(AnimatorEventMessage eventMessage)
    {
        if (string.Equals(eventMessage.StateID, "YanWuStart", StringComparison.OrdinalIgnoreCase))
        {
            switch (int.Parse(eventMessage.EventID))
            {
                case 14:
                    characterRotate.enabled = false;
                    cameraForward.enabled = false;
                    break;
                case 15:
                    characterRotate.enabled = true;
                    cameraForward.enabled = true;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Builds a name from two table strings. firstID is 1..263, because the integer maximum is
    /// exclusive. secondID is 1000..2241 for sex 0 and 5000..6442 otherwise, e.g. 12 and 5031 give
    /// GetString(12) followed by GetString(5031). The result goes to both the input and
    /// preRandomName.
    /// </summary>
    public void OnRandomName()
    {
        StringBuilder sbuilder = new StringBuilder();
        int firstID = UnityEngine.Random.Range(1, 264);
        int secondID = 1000;

        // Reads the request's sex, so the sex must be decided before this is called.
        if (roleCreateReq.sex == 0)
        {
            secondID = UnityEngine.Random.Range(1000, 2242);
        }
        else
        {
            secondID = UnityEngine.Random.Range(5000, 6443);
        }

        sbuilder.Append(GameNameLangDataForm.GetInstance().GetString(firstID));
        sbuilder.Append(GameNameLangDataForm.GetInstance().GetString(secondID));
        preRandomName = characterName.Text = sbuilder.ToString();
    }

    /// <summary>
    /// Rolls 0..999, and values under 500 give sex 0, an even split. The result is flipped once if
    /// the class's careaOpenList entry disallows it. Then the toggles and label colours are updated
    /// to match.
    /// </summary>
    public void OnRandomSex()
    {
        roleCreateReq.sex = UnityEngine.Random.Range(0, 1000) < 500 ? 0 : 1;
        CareerOpenInfoItem cjs = GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == roleCreateReq.career);
        if (cjs != null)
        {
            if (roleCreateReq.sex == 0 && !cjs.male)
            {
                roleCreateReq.sex = 1;
            }
            else if (roleCreateReq.sex == 1 && !cjs.female)
            {
                roleCreateReq.sex = 0;
            }
        }
        else
        {
            Debug.LogError("没有这个职业性别信息");
        }

        if (roleCreateReq.sex == 0)
        {
            mMaleToggle.Set(true);
            mFemaleToggle.Set(false);
        }
        else if (roleCreateReq.sex == 1)
        {
            mFemaleToggle.Set(true);
            mMaleToggle.Set(false);
        }

        // Both labels are reset to white, then each disallowed sex is greyed to 180,180,180. A
        // class with no entry leaves both white after the error log.
        mMaleToggle.transform.Find("Label").GetComponent<UILabel>().color = Color.white;
        mFemaleToggle.transform.Find("Label").GetComponent<UILabel>().color = Color.white;

        if (cjs != null && !cjs.female)
        {
            mFemaleToggle.transform.Find("Label").GetComponent<UILabel>().color = ColorUtils.GetColor(180, 180, 180, 255);
        }
        if (cjs != null && !cjs.male)
        {
            mMaleToggle.transform.Find("Label").GetComponent<UILabel>().color = ColorUtils.GetColor(180, 180, 180, 255);
        }
    }

    /// <summary>
    /// When male is not allowed for the current class, the toggles are forced back to female and an
    /// alert is shown. The request's sex stays unchanged.
    /// </summary>
    private void OnMaleToggle(GameObject pObj)
    {
        CareerOpenInfoItem cjs = GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == roleCreateReq.career);
        // A class with no entry in careaOpenList allows either sex.
        if (cjs != null && !cjs.male)
        {
            mFemaleToggle.Set(true);
            mMaleToggle.Set(false);
            AlertHelper.Text(ManualLangCommon.GetString(1001076), 3);
            return;
        }
        roleCreateReq.sex = 0;
    }

    /// <summary>
    /// Mirror of OnMaleToggle for the female choice. A disallowed click forces male back on and
    /// leaves the request's sex as it was.
    /// </summary>
    private void OnFemaleToggle(GameObject pObj)
    {
        CareerOpenInfoItem cjs = GameMainRoleEnterManager.GetInstance().careaOpenList.Find(o => o.career == roleCreateReq.career);
        if (cjs != null && !cjs.female)
        {
            mMaleToggle.Set(true);
            mFemaleToggle.Set(false);
            AlertHelper.Text(ManualLangCommon.GetString(1001076), 3);
            return;
        }
        roleCreateReq.sex = 1;
    }

    /// <summary>
    /// Depth-first search below trans, not including trans itself. A child's whole subtree is
    /// searched before its later siblings, the first name match in that order wins, and null is
    /// returned when nothing matches.
    /// </summary>
    protected Transform FindCameraParent(Transform trans, string name)
    {
        for (int i = 0; i < trans.childCount; i++)
        {
            Transform child = trans.GetChild(i);
            if (child.name.Equals(name))
            {
                return child;
            }
            else if (child.childCount > 0)
            {
                Transform findChild = FindCameraParent(child, name);
                if (findChild != null)
                {
                    return findChild;
                }
            }
        }
        return null;
    }
}
