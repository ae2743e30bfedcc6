/*
 * Shows one guide step. It copies the target button handed to OnStart, lays the copy over the
 * original above a background, and points at it with an arrow, one corner description and an
 * optional tips label. OnStart only stores the target. OnOpenComplete then builds the copy and
 * lays everything out from PlayerGuideManager's current guide data. Update runs the countdown,
 * keeps the copy on the original's position, and plays the delayed arrow pop and line reveal. The
 * step ends on a copy click, enough background clicks, a timeout, or another UI opening or
 * closing. The data's IsForce value selects the background mode, timeout and click rules, and
 * lastStep selects the follow-up action.
 */
using System;
using UnityEngine;

/// <summary>
/// 新手引导界面
/// 分全 背景 覆盖的类型、半 背景 屏蔽界面操作的类型 、不屏蔽背景和操作类型
/// 目前所有的新手引导还是单步操作设计
/// </summary>
public class GuideMainUI : ASteinUIBase
{
    #region 私有变量

    /// <summary>
    /// Timeout in seconds, since Update adds Time.deltaTime against it. OnOpenComplete overwrites
    /// it with 20 or 60 depending on IsForce.
    /// </summary>
    private int countdownTime = 20 * 3;

    private UISprite bgSpt;                     //背景
    private GameObject desLineGo;               //说明文字和线
    private UISprite lineSpt;                   //说明文字底线
    private UILabel guideDesLbl;                //说明文字 正上放文字
    private UILabel guideBottomDesLbl;          //说明文字 底部文字

    private UILabel tipsLbl;                    //在选中按钮下面的lable.
    private GameObject tipsLblBg;               //背景
    private GameObject selectGo;                //指引按钮
    private GameObject cloneGo;                 //克隆需要引导的按钮
    /// <summary>
    /// Inset from the collider edges for the corner arrows; OnOpenComplete loads it from the guide
    /// data's Offset.
    /// </summary>
    private int offset = 10;

    private Transform effTransform;             //粒子特效
    private Transform arrowObj;                 //箭头
    private Transform topRightArrow;
    private GameObject topRightDesObj;          //右上方说明
    private Transform topLeftArrow;
    private GameObject topLeftDesObj;
    private Transform bottomLeftArrow;
    private GameObject bottomLeftDesObj;
    private Transform bottomRightArrow;
    private GameObject bottomRightDesObj;

    /// <summary>
    /// Update plays the step in two phases: while false it waits showSelectTime up to
    /// showSelectWaitTime, and once true it reveals the description line.
    /// </summary>
    private bool playLineAnim = false;
    private float showSelectTime = 0f;
    /// <summary>
    /// Collider center saved at layout time, so the arrow can be re-placed relative to the copy
    /// whenever the copy moves.
    /// </summary>
    private Vector3 updateColVec = Vector3.zero; //记录克隆对象的碰撞 用于跟踪克隆对象

    /// <summary>
    /// 在缩放动画播放完后 显示指引模型
    /// </summary>
    public float showSelectWaitTime = 0.2f;
    /// <summary>
    /// Set to false once the line reveal ends or there is no line to reveal. After that, Update
    /// only runs the timer and the position tracking.
    /// </summary>
    private bool needUpdate = true;

    /// <summary>
    /// BackOnClick handles values 0 to 3; SetBgSptAlpha handles 0, 1 and 2.
    /// </summary>
    private int isForce = 0;                    //是否强制引导 0不是 1强制引导
    /// <summary>
    /// Counts background clicks for the current step; OnStart resets it to 0.
    /// </summary>
    private int clickTimes = 0;                 //点击次数
    private int guideIndexid;                   //引导id.
    /// <summary>
    /// Seconds elapsed since layout; OnOpenComplete resets it to 0.
    /// </summary>
    private float startCountDownTime = 0f;

    private ParticleEffectProxy txEffPar;
    private GameObject instantiateGo;            //克隆对象
    private SteinTimer mSteinTimer;              //计时器相关
    private int labelWidth;                      //文本宽
    private int lineWidth;                       //线宽
    private PlayerGuideData _gData;
    /// <summary>
    /// Set when the copy lost its anchor helper or for guide id 1012. It makes Update copy the
    /// original's position onto the clone every frame.
    /// </summary>
    private bool updatePosition = false;
    /// <summary>
    /// Created in ManualAssembleUI as the only holder for copies; ClearCloneObj empties it.
    /// </summary>
    public GameObject mCloneObjParent;
    /// <summary>
    /// Width estimates derived from text length in SetDesLineInfo.
    /// </summary>
    private int guideDesWidth = 0;
    private int guideBottomDesWidth = 0;

    /// <summary>
    /// Set by WillOpenUI. A lastStep 1 click then skips advancing the main quest.
    /// </summary>
    private bool isInterrupt;                     //是否打断
    #endregion

    public override string DefaultLayer
    {
        get
        {
            return "Tip";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    /// <summary>
    /// Only Model widgets are bound, by name. Each corner arrow must have a "desObj" child, and
    /// tipsLbl must contain a UISprite, active or not, which serves as its background.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Model:
                switch (widget.widgetGo.name)
                {
                    case "top_right":
                        topRightArrow = widget.widgetGo.transform;
                        topRightDesObj = topRightArrow.Find("desObj").gameObject;
                        break;
                    case "top_left":
                        topLeftArrow = widget.widgetGo.transform;
                        topLeftDesObj = topLeftArrow.Find("desObj").gameObject;
                        break;
                    case "bottom_left":
                        bottomLeftArrow = widget.widgetGo.transform;
                        bottomLeftDesObj = bottomLeftArrow.Find("desObj").gameObject;
                        break;
                    case "bottom_right":
                        bottomRightArrow = widget.widgetGo.transform;
                        bottomRightDesObj = bottomRightArrow.Find("desObj").gameObject;
                        break;
                    case "ArrowObj":
                        arrowObj = widget.widgetGo.transform;
                        break;
                    case "EffObj":
                        effTransform = widget.widgetGo.transform;
                        break;
                    case "bgSpt":
                        bgSpt = widget.widgetGo.GetComponent<UISprite>();
                        UIEventListener.Get(widget.widgetGo).onClick = BackOnClick;
                        break;
                    case "tipsLbl":
                        tipsLbl = widget.widgetGo.GetComponent<UILabel>();
                        tipsLblBg = tipsLbl.transform.GetComponentInChildren<UISprite>(true).gameObject;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// A null param closes the UI at once. Otherwise the click and interrupt state is reset. A
    /// non-GameObject param leaves cloneGo null, and OnOpenComplete then closes the UI.
    /// </summary>
    public override void OnStart(object param)
    {
        if (param == null)
        {
            cloneGo = null;
            SelfClose();
            return;
        }

        isInterrupt = false;
        clickTimes = 0;
        isForce = 0;

        cloneGo = param as GameObject;
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Holder for the copies, parented to this UI so they draw within it.
        mCloneObjParent = NGUITools.AddChild(gameObject);
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Per-open reset, because the same UI instance can show several guide steps.
        showSelectWaitTime = 0.2f;
        updatePosition = false;

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
        GameObject instantGo = null;                             //克隆出来的对象
        BoxCollider colider = null;
        if (cloneGo != null)
        {
            // The original stays where it is. The copy is placed over it and receives the guide
            // clicks.
            instantGo = GameObject.Instantiate(cloneGo);
            instantGo.name = cloneGo.name;
            instantGo.SetActive(true);
            //处理技能点击后的显示和特殊面板的隐藏

            FunctionItem item = instantGo.GetComponent<FunctionItem>();
            if (item != null)
            {
                // Copies of a FunctionItem lose their "hintPanel" child.
                UnityEngine.Object.Destroy(instantGo.transform.Find("hintPanel").gameObject);
            }
            NGUIRootAnchorHelper helper = instantGo.GetComponent<NGUIRootAnchorHelper>();
            if (helper != null)
            {
                // Removing the anchor helper keeps it from repositioning the copy; updatePosition
                // has Update follow the original instead.
                UnityEngine.Object.Destroy(helper);
                updatePosition = true;
            }
            TweenPosition tweenPos = instantGo.GetComponent<TweenPosition>();
            if (tweenPos != null)
            {
                // The position tween is removed so the copy does not animate away from the
                // original's spot.
                UnityEngine.Object.Destroy(tweenPos);
            }
            // Existing copies are cleared before this one is parented, so the holder has only one
            // child.
            ClearCloneObj();
            instantGo.transform.parent = mCloneObjParent.transform;
            // Takes the original's world x and y with z set to 0.
            instantGo.transform.position = new Vector3(cloneGo.transform.position.x, cloneGo.transform.position.y, 0);
            instantGo.transform.localScale = Vector3.one;
            //干掉碰撞体防止点击 克隆对象碰撞体导致的震动
            var colArr = instantGo.GetComponentsInChildren<BoxCollider>();
            for (int i = 0; i < colArr.Length; i++)
            {
                UnityEngine.Object.Destroy(colArr[i]);
            }
            // After all child colliders are destroyed, this single root collider routes a click
            // anywhere on the copy to CloneObjOnClick.
            colider = instantGo.AddComponent<BoxCollider>();

            UIPanel panel = instantGo.GetComponent<UIPanel>();

            // For a soft-clipped panel, the copy's depth is set one above this UI's panel so it
            // draws on top, and the collider is sized to the panel's view. Otherwise the collider
            // is fitted to the copy's widgets.
            if (panel != null && panel.clipping == UIDrawCall.Clipping.SoftClip)
            {
                panel.depth = gameObject.GetComponent<UIPanel>().depth + 1;
                Bounds bos = NGUIMath.CalculateRelativeWidgetBounds(instantGo.transform);
                colider.center = Vector3.zero;
                colider.size = panel.GetViewSize();
            }
            else
            {
                NGUITools.UpdateWidgetCollider(colider, true);
            }
            UIEventListener.Get(instantGo).onClick = CloneObjOnClick;
        }
        else
        {
            SelfClose();
            return;
        }

        // Without current guide data there is nothing to show, so the UI closes.
        _gData = PlayerGuideManager.GetInstance().curGuideData;

        if (_gData == null)
        {
            SelfClose();
            return;
        }
        isForce = _gData.IsForce;
        startCountDownTime = 0;

        // IsForce 0 gives a 20-second timeout; any other value gives 60 seconds.
        switch (isForce)
        {
            case 0:
                countdownTime = 20;
                break;
            default:
                countdownTime = 60;
                break;
        }
        // The id checks below exempt the listed guide ids from stopping the player, unloading the
        // sum-quest module, or closing the award UI.
        if (_gData.id != 2005) RoleCharacter.GetInstance().StopMove();

        //如果不是弹技能奖励or等级奖励的时候关闭技能/等级奖励UI
        if (_gData.id != 2008 && _gData.id != 2022 && _gData.id != 10033)
        {
            SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID);
        }

        if (_gData.id != 1008)
        {
            AwardDataManager.GetInstance().SetCloseUI();
        }

        //没激活飞天不显示飞天按钮
        if (_gData.id == 1012)
        {
            // For 1012 and 2005 the copy is hidden. For 2005 with IsForce 1, BackOnClick treats a
            // background click as a copy click.
            instantGo.SetActive(false);
            updatePosition = true;
        }

        if (_gData.id == 2005)
        {
            instantGo.SetActive(false);
        }
        //如果是活动图标 过渡
        if (_gData.id == 2014)
        {
            // Fades every sprite of the copy, including the root sprite, to alpha 0.1.
            UISprite[] arrSpt = instantGo.GetComponentsInChildren<UISprite>();
            for (int i = 0; i < arrSpt.Length; i++)
            {
                arrSpt[i].alpha = 0.1f;
            }
            UISprite spt = instantGo.GetComponent<UISprite>();
            if (spt != null)
                spt.alpha = 0.1f;
        }
        offset = _gData.Offset;
        // Offset2 must have the form "x_y". For "10_-5", offsetX is 10 and offsetY is -5. A value
        // with no underscore or non-numeric parts throws here and ends the layout.
        int offsetX = int.Parse(_gData.Offset2.Split('_')[0]);
        int offsetY = int.Parse(_gData.Offset2.Split('_')[1]);
        guideIndexid = _gData.id;

        selectGo = arrowObj.gameObject;
        arrowObj.gameObject.SetActive(true);

        //计算箭头的位置 其实计算的是头顶文字的位置
        updateColVec = colider.center;
        // The arrow root sits at the copy's center. Each corner sits at the collider's half
        // extents, inset by offset and shifted by offsetX/offsetY. Example: collider 100x60,
        // offset 10, offsets 0 puts top-left at (-40, 20).
        arrowObj.localPosition = instantGo.transform.localPosition + colider.center;
        topLeftArrow.localPosition = new Vector3(-colider.size.x / 2 + offset - offsetX, colider.size.y / 2 - offset - offsetY, 0);
        topRightArrow.localPosition = new Vector3(colider.size.x / 2 - offset - offsetX, colider.size.y / 2 - offset - offsetY, 0);
        bottomLeftArrow.localPosition = new Vector3(-colider.size.x / 2 + offset - offsetX, -colider.size.y / 2 + offset - offsetY, 0);
        bottomRightArrow.localPosition = new Vector3(colider.size.x / 2 - offset - offsetX, -colider.size.y / 2 + offset - offsetY, 0);
        int yPos = 210;
        // arrowDir 1 to 4 shows the top-left, top-right, bottom-left or bottom-right description.
        // It also sets yPos for the tips label, 210 or -210. Any other value hides all four
        // descriptions and uses yPos -60.
        switch (_gData.arrowDir)
        {
            case 1:
                SetDesObjShowOrHide(true, false, false, false);
                yPos = 210;
                break;
            case 2:
                SetDesObjShowOrHide(false, true, false, false);
                yPos = 210;
                break;
            case 3:
                SetDesObjShowOrHide(false, false, true, false);
                yPos = -210;
                break;
            case 4:
                SetDesObjShowOrHide(false, false, false, true);
                yPos = -210;
                break;
            default:
                SetDesObjShowOrHide(false, false, false, false);
                yPos = -60;
                break;
        }

        if (_gData.soundID > 0)
        {
            AudioManager.GetInstance().PlayNpcSound(_gData.soundID);
        }

        tipsLbl.gameObject.SetActive(false);
        if (!string.IsNullOrEmpty(_gData.tips))
        {

            int xPos = _gData.Offset3;
            int yOffset = _gData.Offset4;
            // Tips position is the arrow plus (Offset3, yPos - half collider height + Offset4).
            // Example: yPos 210, height 60, Offset4 0 puts it 180 above the arrow.
            tipsLbl.transform.localPosition = arrowObj.localPosition + new Vector3(xPos, (yPos - colider.size.y / 2 + yOffset), 0);
            tipsLbl.text = _gData.tips;
            // The label resizes to its text, and its background sprite is anchored to it at -25 on
            // the left and +200 on the right, so the background follows the label width.
            tipsLbl.overflowMethod = UILabel.Overflow.ResizeFreely;
            tipsLbl.ProcessText();
            tipsLbl.InitUpdate();
            UISprite bg = tipsLbl.GetComponentInChildren<UISprite>(true);
            bg.updateAnchors = UIRect.AnchorUpdate.OnEnable;
            bg.leftAnchor.target = tipsLbl.transform;
            bg.rightAnchor.target = tipsLbl.transform;
            bg.leftAnchor.absolute = -25;
            bg.rightAnchor.absolute = 200;
            bg.InitUpdate();
        }

        // IsForce picks the background mode, and alpha is a percentage.
        SetBgSptAlpha(_gData.IsForce, instantGo, _gData.alpha);
        needUpdate = true;

        // The arrow stays hidden until Update's wait phase has passed showSelectWaitTime.
        playLineAnim = false;
        showSelectTime = 0f;
        selectGo.SetActive(false);
        if (desLineGo != null)
        {
            desLineGo.SetActive(false);
        }

        // Update's position tracking only starts once this is set, at the end of a successful
        // layout.
        instantiateGo = instantGo;
    }
    #region NGUI Animation
    /// <summary>
    /// Runs every frame from Update. Once countdownTime seconds have accumulated, for example 20
    /// for IsForce 0, it removes the guide from the manager and closes the UI.
    /// </summary>
    private void HandleOnSteinTimerEvent()
    {
        //处理一下倒计时删除
        startCountDownTime += Time.deltaTime;
        if (startCountDownTime < countdownTime)
        {
            return;
        }
        PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(guideIndexid);
        SelfClose();
        return;
    }


    #endregion

    /// <summary>
    /// Mode 0 hooks the module manager's open and close events so other UIs interrupt the guide,
    /// and hides the background so the screen beneath stays usable. These assignments replace any
    /// handler already set. Modes 1 and 2 show the background, which catches clicks through
    /// BackOnClick. Other values leave its visibility unchanged. Alpha 50 becomes 0.5.
    /// </summary>
    private void SetBgSptAlpha(int isForce, GameObject cloneObj, int alpha)
    {
        switch (isForce)
        {
            case 0:
                SteinModuleManager.GetInstance().OpenUIEvent = WillOpenUI;
                SteinModuleManager.GetInstance().CloseUIEvent = WillCloseUI;
                bgSpt.gameObject.SetActive(false);
                break;
            case 1:
            case 2:
                bgSpt.gameObject.SetActive(true);
                break;
        }
        bgSpt.alpha = alpha / 100.0f;
    }

    ///<summary>
    /// 显示文字说明线上的模型
    ///</summary>
    private void SetDesLineInfo(Transform tr, bool isDestLineGo = false)
    {
        if (isDestLineGo)
            desLineGo = tr.gameObject;
        else
            desLineGo = tr.Find("desObj").gameObject;
        guideDesLbl = desLineGo.transform.Find("deslbl").GetComponent<UILabel>();
        guideBottomDesLbl = desLineGo.transform.Find("bottomDeslbl").GetComponent<UILabel>();
        guideDesLbl.text = _gData.desTop;

        //针对不同吃技能奖励老手引导做个处理
        if (_gData.id == 2001 || _gData.id == 2013 || _gData.id == 2014)
        {
            XBSkillInfo info = RoleCharacter.GetInstance().RolePlayer.GetNormalSkillInfoByIndexId(GetNewSkillManager.GetInstance().NewSKillIndex);
            if (info != null)
            {
                guideDesLbl.text = string.Format(_gData.desTop, info.Name);
            }
        }
        else if (_gData.id == 10054)
        {
            guideDesLbl.text = string.Format(_gData.desTop, CommonTools.GetCareerPowerName(RoleCharacter.GetInstance().RolePlayer.Career));
        }
        labelWidth = guideDesLbl.width;

        guideBottomDesLbl.text = _gData.desBottom;

        if (string.IsNullOrEmpty(_gData.desTop))
        {
            guideDesWidth = 0;
        }
        else
        {
            guideDesWidth = _gData.desTop.Length * 30;
        }

        if (!string.IsNullOrEmpty(_gData.desBottom))
        {
            guideBottomDesWidth = _gData.desBottom.Length * 20;
        }
        else
        {
            guideBottomDesWidth = 0;
        }

        lineSpt = desLineGo.transform.Find("lineSpt").GetComponent<UISprite>();

        lineSpt.width = 20;
    }

    /// <summary>
    /// Sets lineSpt to null first, so if no corner is chosen, Update's line phase finds null and
    /// stops. Callers pass at most one true. A missing child throws, and the exception is logged
    /// before the UI closes.
    /// </summary>
    private void SetDesObjShowOrHide(bool topleft, bool topright, bool bottomleft, bool bottomright)
    {
        try
        {
            lineSpt = null;
            topLeftDesObj.SetActive(topleft);
            topLeftArrow.Find("spt_top_left/mSprite").gameObject.SetActive(topleft);
            if (topleft)
                SetDesLineInfo(topLeftDesObj.transform, true);
            topRightDesObj.SetActive(topright);
            topRightArrow.transform.Find("spt_top_right/mSprite").gameObject.SetActive(topright);
            if (topright)
                SetDesLineInfo(topRightDesObj.transform, true);

            bottomLeftDesObj.SetActive(bottomleft);
            bottomLeftArrow.transform.Find("spt_bottom_left/mSprite").gameObject.SetActive(bottomleft);
            if (bottomleft)
                SetDesLineInfo(bottomLeftDesObj.transform, true);

            bottomRightDesObj.SetActive(bottomright);
            bottomRightArrow.transform.Find("spt_bottom_right/mSprite").gameObject.SetActive(bottomright);
            if (bottomright)
                SetDesLineInfo(bottomRightDesObj.transform, true);
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.ToString());
            SelfClose();
        }
    }

    /// <summary>
    /// Each frame Update runs the timer, then moves the copy and arrow when the original has moved,
    /// then plays the animation phase selected by playLineAnim.
    /// </summary>
    private void Update()
    {
        HandleOnSteinTimerEvent();
        if (instantiateGo != null && cloneGo != null && instantiateGo.transform.position != cloneGo.transform.position)
        {
            instantiateGo.transform.position = cloneGo.transform.position;
            arrowObj.localPosition = instantiateGo.transform.localPosition + updateColVec;
        }
        if (!needUpdate)
            return;

        if (playLineAnim)
        {
            if (lineSpt == null)
            {
                needUpdate = false;
                return;
            }
            desLineGo.SetActive(true);
            // The width jumps straight to labelWidth + 240, so a label width of 0 gives 240. The
            // >= 200 check then ends the phase in the same frame. The off/on toggles rerun the
            // objects' OnEnable.
            lineSpt.width = labelWidth + 240;
            lineSpt.gameObject.SetActive(false);
            lineSpt.gameObject.SetActive(true);

            guideDesLbl.gameObject.SetActive(false);
            guideDesLbl.gameObject.SetActive(true);

            if (lineSpt.width >= 200)
            {
                playLineAnim = false;
                needUpdate = false;
            }
        }
        else
        {
            showSelectTime += Time.deltaTime;
            if (showSelectTime >= showSelectWaitTime && selectGo!=null)
            {
                if (!string.IsNullOrEmpty(_gData.tips))
                {
                    tipsLbl.gameObject.SetActive(true);
                }
                
                // The arrow appears at double scale and tweens to normal scale over 0.1 s.
                selectGo.transform.localScale = Vector3.one * 2;
                selectGo.SetActive(true);
                TweenScale tween = TweenScale.Begin(selectGo, 0.1f, Vector3.one);
                tween.SetOnFinished(() =>
                {
                    selectGo.SetActive(false);
                    selectGo.SetActive(true);
                });
                if (guideBottomDesLbl != null)
                {
                    guideBottomDesLbl.width = 0;
                }
                playLineAnim = true;
            }
        }

        // With updatePosition set, the copy follows the original every frame, even when the block
        // above has not moved it.
        if (updatePosition && cloneGo != null && instantiateGo != null)
        {
            instantiateGo.transform.position = cloneGo.transform.position;
            arrowObj.localPosition = instantiateGo.transform.localPosition + updateColVec;
        }
    }

    /// <summary>
    /// Called for real copy clicks and with null from BackOnClick and InterruptBehaviour. It closes
    /// this UI, runs the manager's guideAction, then acts on lastStep. Step 1 closes the listed
    /// UIs, advances the main quest unless interrupted or in a CopyLogic scene, and removes the
    /// guide. Step 2 clears the kill target, enables auto fight and removes the guide. Step 3 asks
    /// the manager for the next guide. Other values do nothing.
    /// </summary>
    private void CloneObjOnClick(GameObject go)
    {
        SelfClose();
        if (PlayerGuideManager.GetInstance().guideAction != null)
        {
            PlayerGuideManager.GetInstance().guideAction();
        }

        switch (_gData.lastStep)
        {
            case 1:
                CloseUI();
                if (!isInterrupt && SteinSceneManager.GetInstance().sceneType != SceneType.CopyLogic)
                    RoleCharacter.GetInstance().RolePlayer.questManager.ProcessMainQuest();
                PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(_gData.id);
                break;
            case 2:
                CloseUI();
                RoleCharacter.GetInstance().TaskKillMonstId = string.Empty;
                AutoFightManager.GetInst().SetAutoFightState(true, false);
                PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(_gData.id);
                break;
            case 3:
                PlayerGuideManager.GetInstance().SetNextGuide(_gData.id);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Each UI is closed only if the module manager reports it open.
    /// </summary>
    private void CloseUI()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Award))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Award);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_LIST))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_LIST);
        AwardDataManager.GetInstance().SetCloseUI();
    }

    public override void OnStop(object param)
    {
    }

    /// <summary>
    /// Each child is detached before Destroy because Destroy takes effect at frame end. Without
    /// detaching, childCount would never drop and the loop would not end.
    /// </summary>
    private void ClearCloneObj()
    {
        while (mCloneObjParent.transform.childCount > 0)
        {
            Transform tf = mCloneObjParent.transform.GetChild(0);
            tf.gameObject.SetActive(false);
            tf.parent = null;
            UnityEngine.Object.Destroy(tf.gameObject);
            tf = null;
        }
    }

    /// <summary>
    /// Clears both module-manager hooks whatever set them, stops the effect and timer, fires the
    /// guide-close event, and destroys the copy.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        SteinModuleManager.GetInstance().OpenUIEvent = null;
        SteinModuleManager.GetInstance().CloseUIEvent = null;
        if (txEffPar != null)
        {
            txEffPar.Terminate();
        }
        if (PlayerGuideManager.GetInstance().NewPlayerGuideCloseEvent != null)
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideCloseEvent();
        }

        if (mSteinTimer != null)
        {
            mSteinTimer.StopTimer();
            mSteinTimer = null;
        }
        ClearCloneObj();
    }

    /// <summary>
    /// Mode 0 ignores the first background click and interrupts on the second. Mode 1 treats a
    /// click as a copy click for ids 2005 and 1000; otherwise it warns on each click and closes and
    /// removes the guide after the fourth. Mode 2 closes without removing the guide. Mode 3 acts
    /// like a copy click.
    /// </summary>
    public void BackOnClick(GameObject go)
    {
        switch (isForce)
        {
            case 0:
                clickTimes++;
                if (clickTimes < 2)
                {
                    break;
                }
                InterruptBehaviour();
                break;
            case 1:
                clickTimes++;
                //学习飞天和体验飞天先让点击屏幕
                if (_gData.id == 2005 || _gData.id == 1000)
                {
                    CloneObjOnClick(null);
                }
                else
                {
                    AlertHelper.Text(ManualLangCommon.GetString(1000647, false), 3f);
                    if (clickTimes > 3)
                    {
                        SelfClose();
                        PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(_gData.id);//删除引导
                    }
                }
                break;
            case 2:
                //非当前引导部分关闭
                SelfClose();
                break;
            case 3:
                CloneObjOnClick(null);
                break;
        }
    }

    /// <summary>
    /// Opening a listed module, or a listed UI of module 21 or 7, is let through. Any other UI
    /// opening marks the guide interrupted and ends it.
    /// </summary>
    private void WillOpenUI(int _moduleid,int _uiid)
    {
        if (_moduleid == 1000 || _moduleid == 43 || _moduleid == 36 
            || _moduleid == 28 || _moduleid == 4 || _moduleid == 37 || _moduleid == 8)
        {
            return;
        }
        if(_moduleid == 21)
        {
            if(_uiid == 7 || _uiid == 3)
            {
                return;
            }
        }
        if(_moduleid == 7)
        {
            if(_uiid == 7 || _uiid == 4)
            {
                return;
            }
        }
        isInterrupt = true;
        InterruptBehaviour();
    }
    /// <summary>
    /// 检测关闭引导引导界面的条件，如果克隆的按钮所在的界面被关闭
    /// </summary>
    /// <param name="_moduleid"></param>
    /// <param name="_uiid"></param>
    private void WillCloseUI(int _moduleid, int _uiid)
    {
        // Without a target there is nothing to check.
        if (cloneGo == null) return;
        
        ASteinUIBase ui = SteinModuleManager.GetInstance().GetOpennedUi(_moduleid, _uiid);
        
        // Only a currently opened UI whose hierarchy contains the original target ends the guide;
        // an unknown UI does nothing.
        if (ui != null && NGUITools.IsChild(ui.transform, cloneGo.transform))
        {
            InterruptBehaviour();
        }
    }
    //引导被打断 不触发效果 进度停在点击该引导制定的按钮前
    public void InterruptBehaviour()
    {
        // Ids 2010 and 1006 are completed as if the copy were clicked. Every other step closes and
        // is removed, with the removal keyed by _gData.id.
        if (guideIndexid == 2010 || guideIndexid == 1006)
        {
            CloneObjOnClick(null);
            return;
        }
        SelfClose();
        PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(_gData.id);//移除当前引导
    }
}
