#region using

using System;
using ProtoStrong;
using ProtoTanBao;
using ProtoTransit;
using ProtoGenius;
using Albenor;
using UnityEngine;
using Albenor.Commons.Network;

#endregion

/// <summary>
/// Full-screen panel for class advancement. Each refresh reads the panel data from TransitManager,
/// so the shown state is only as fresh as that data.
/// </summary>
public class TransitUI : ASteinUIBase
{
    #region Fields

    private C2630_TransitPanelRespMessage mpanelData;

    private GameObject mCenter;
    private UITexture mCurrentRoleTex;
    private UIRenderPreviewModel mCurrentPM;

    private UILabel mCurrentLabel;
    private ContainerWidget mUpContainter;
    private UILabel mLevelConditionLabel;
    private UILabel mPracticeConditionLabel;
    private SUIButtonWidget mStrongBTN;
    private SUIButtonWidget mChallengeBTN;
    private SUIButtonWidget mTeamBTN;
    private SUIButtonWidget mTransferBTN;
    private GameObject mNOLabel;

    private GameObject mChallengeMask;
    private GameObject mTeamMask;

    private UILabel mCurrentStageLabel;
    private UILabel mTargetStageLabel;

    private GameObject mMiddle;
    private GameObject mTipsLabel;

    private GameObject mBgObj;
    private GameObject mPlatObj;

    private UISprite mFlower1;
    private UISprite mFlower2;
    private UISprite mFlower3;
    private UISprite mFlower4;

    private GameObject mTalentInfo;
    private ContainerWidget mTalentContainer;
    
    private CommonConsumeHelper mConsume1;

    private ParticleEffectProxy mPlatEffect;
    private ParticleEffectProxy mModelEffect;

    #endregion

    public TransitUI()
    {
    }

    #region Overrides of ASteinUIBase

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }

    #region Open

    public override void OnOpenBegin()
    {
    }

    #endregion

    #region OpenComplete
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        CheckPlayGuideEvent();

    }

    #endregion

    #region Close

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.TOP; }
    }


    #endregion

    #region CloseComplete

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // The plate effect is ended when the panel closes. Clearing the reference makes the next
        // plat_bg assembly create a new proxy instead of reusing an ended one.
        if (mPlatEffect != null)
        {
            mPlatEffect.Terminate();
            mPlatEffect = null;
        }
    }

    #endregion

    #region CheckPlayGuideEvent

    /// <summary>
    /// Reads mpanelData, so RefreshPanel must have run before this. The second guide is only set up
    /// when the level is reached and the trial is passed, which is exactly when the transfer button
    /// is shown.
    /// </summary>
    private void CheckPlayGuideEvent()
    {
        var id = 10037;
        var subId = 2;
        if (PlayerGuideManager.GetInstance().GuideIsOpen(id,subId))
        {
            // Refreshes the middle widget's layout before a guide is attached to one of the
            // buttons.
            mMiddle.GetComponent<UIWidget>().InitUpdate();
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mChallengeBTN.widgetGo, OnChallengeClick,id, subId);
        }
        else
        {
            id = 10038;
            subId = 1;
            if (PlayerGuideManager.GetInstance().GetPlayerGuide(id, subId) != null &&
                RoleCharacter.GetInstance().RolePlayer.Level >= mpanelData.roleLevel && mpanelData.passTrail)
            {
                mMiddle.GetComponent<UIWidget>().InitUpdate();
                PlayerGuideManager.GetInstance()
                    .SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "7", true);
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mTransferBTN.widgetGo, OnTransferClick, id, subId);
            }
        }
    }

    #endregion

    #endregion

    #region OnStart

    public override void OnStart(object param = null)
    {
        RefreshPanel();
    }

    public void RefreshPanel()
    {
        mpanelData = TransitManager.GetInstance().TransitPanelData;
        // Drops the previous preview model and its effect first, so repeated refreshes do not
        // stack render units.
        ReleasePreviewModel();

        // The talent list starts hidden on every refresh and only opens from a type 2 item click.
        mTalentInfo.gameObject.SetActive(false);

        //标题
        if (mpanelData.curStageInfo == null)
        {
            // With no current stage info, falls back to the career name and the actor's own
            // transit stage.
            mCurrentLabel.text = CommonTools.GetCareerName((RoleCharacter.GetInstance().ActorModel as XBPlayer).Career);
            mCurrentStageLabel.text = string.Format(ManualLangCommon.GetString(1000754, false), RoleCharacter.GetInstance().ActorModel.TransitStage);
        }
        else
        {
            mCurrentLabel.text = mpanelData.curStageInfo.name;
            mCurrentStageLabel.text = string.Format(ManualLangCommon.GetString(1000754, false), mpanelData.curStageInfo.stage);
        }

        if (mpanelData.nextStageInfo == null)
        {
            // With no next stage, the target label is left blank.
            mTargetStageLabel.text = string.Empty;
        }
        else
        {
            mTargetStageLabel.text = string.Format(ManualLangCommon.GetString(1000754, false), mpanelData.nextStageInfo.stage);
        }

        // 左上角的花
        mFlower1.spriteName = RoleCharacter.GetInstance().ActorModel.TransitStage >= 1 ? "jn_lianhua1" : "jn_lianhua2";
        // Flower N is lit when the stage is at least N. For example, stage 2 lights flowers 1 and
        // 2, and flowers 3 and 4 keep the other sprite. MakePixelPerfect resizes each sprite to
        // its new size.
        mFlower1.MakePixelPerfect();
        mFlower2.spriteName = RoleCharacter.GetInstance().ActorModel.TransitStage >= 2 ? "jn_lianhua1" : "jn_lianhua2";
        mFlower2.MakePixelPerfect();
        mFlower3.spriteName = RoleCharacter.GetInstance().ActorModel.TransitStage >= 3 ? "jn_lianhua1" : "jn_lianhua2";
        mFlower3.MakePixelPerfect();
        mFlower4.spriteName = RoleCharacter.GetInstance().ActorModel.TransitStage >= 4 ? "jn_lianhua1" : "jn_lianhua2";
        mFlower4.MakePixelPerfect();

        //上部展示项
        mUpContainter.container.Clear();
        // Clear, fill, then reposition, so the layout is built from this refresh's items only.
        mUpContainter.SetContents(mpanelData.upDescItems.ToArray(), -1);
        mUpContainter.container.Reposition();
        // 道具需求
        ItemCell itemCell = CommonTools.GetItemCellForLite(mpanelData.transitGoods);
        mConsume1.SetItemCell(itemCell);
        // 等级需求
        string color = (RoleCharacter.GetInstance().RolePlayer.Level >= mpanelData.roleLevel) ? "[106500FF]" : "[ff2121]";
        // The colour tag is prepended to the format string. The string receives the current level
        // and the required level as its two arguments.
        mLevelConditionLabel.text = string.Format(color + ManualLangCommon.GetString(1000749, false), RoleCharacter.GetInstance().RolePlayer.Level, mpanelData.roleLevel);
        // Strengthen is offered only while the player is below the required level.
        mStrongBTN.widgetGo.SetActive(RoleCharacter.GetInstance().RolePlayer.Level < mpanelData.roleLevel);

        // 试炼需求   
        if (!mpanelData.passTrail)
        {
            mPracticeConditionLabel.text = "[ff2121]" + ManualLangCommon.GetString(1000750, false);
            mChallengeBTN.widgetGo.SetActive(true);
            mTeamBTN.widgetGo.SetActive(true);
            mTransferBTN.widgetGo.SetActive(false);
            mTipsLabel.SetActive(true);

        }
        else
        {
            mPracticeConditionLabel.text = "[106500FF]" + ManualLangCommon.GetString(1000751, false);

            mChallengeBTN.widgetGo.SetActive(false);
            mTeamBTN.widgetGo.SetActive(false);
            mTransferBTN.widgetGo.SetActive(true);
            mTipsLabel.SetActive(false);
        }
        // Challenge and team are disabled and masked below the required level, whatever the trial
        // state. For example, required 60 and player 59 gives masked buttons.
        bool available = RoleCharacter.GetInstance().RolePlayer.Level >= mpanelData.roleLevel;
        mChallengeBTN.button.enabled = available;
        mTeamBTN.button.enabled = available;
        NGUITools.SetActive(mChallengeMask, !available);
        NGUITools.SetActive(mTeamMask, !available);

        Load3DCharacterLeft();
        RefreshTransitRedPoint();
    }

    /// <summary>
    /// Shows the current stage model, or the player's own look without weapon and effect when there
    /// is no current stage info.
    /// </summary>
    private void Load3DCharacterLeft()
    {
        SpriteProtoData spd = null;
        if (mpanelData.curStageInfo != null)
        {
            spd = SpriteProtoData.Create(mpanelData.curStageInfo.bipResId.ToString(),
                mpanelData.curStageInfo.outwardList, true);
        }
        else
        {
            spd = SpriteProtoData.CreateRoleProtoDataWithoutWeaponAndEffect(true);
        }
        // The existing unit is always removed before a new one is added, so only one preview
        // render unit exists at a time.
        if (mCurrentPM != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mCurrentPM);
            mCurrentPM = null;
        }

        if (mCurrentPM == null)
        {
            mCurrentPM = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spd);
            mCurrentPM.Enable();
            mCurrentPM.model.AnimIdle();
            mCurrentRoleTex.mainTexture = mCurrentPM.texture;
            RenderTextureUnit ru = RenderTextureMngr.Instance().Get(mCurrentPM.Name);

            // Moves the model 46.6 units back on z and turns it 178 degrees about Y. The render
            // camera is switched to perspective with a 45-degree field of view.
            mCurrentPM.model.transform.position -= new Vector3(-0.0f, 0, 46.6f);
            mCurrentPM.model.transform.localEulerAngles = new Vector3(2.0f, 178, 0f);
            ru.camera.orthographic = false;
            ru.camera.fieldOfView = 45.0f;
            mCurrentRoleTex.gameObject.SetActive(true);
        }
        else
        {
            mCurrentPM.model.ChangeView(spd.bipResName, spd.bodypartDic);
        }
    }

    private void Load3DCharacterRight()
    {
        // Does nothing without a next stage, so the current preview stays on screen.
        if (mpanelData.nextStageInfo != null)
        {
            var spd = SpriteProtoData.Create(mpanelData.nextStageInfo.bipResId.ToString(),
                mpanelData.nextStageInfo.outwardList, true);
            // Uses the same single-unit replacement and camera setup as the left preview, so the
            // two previews frame the model identically.
            if (mCurrentPM != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(mCurrentPM);
                mCurrentPM = null;
            }

            if (mCurrentPM == null)
            {
                mCurrentPM = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spd);
                mCurrentPM.Enable();
                mCurrentPM.model.AnimIdle();
                mCurrentRoleTex.mainTexture = mCurrentPM.texture;
                RenderTextureUnit ru = RenderTextureMngr.Instance().Get(mCurrentPM.Name);
                mCurrentPM.model.transform.position -= new Vector3(-0.0f, 0, 46.6f);
                mCurrentPM.model.transform.localEulerAngles = new Vector3(2.0f, 178, 0f);
                ru.camera.orthographic = false;
                ru.camera.fieldOfView = 45.0f;
                mCurrentRoleTex.gameObject.SetActive(true);
            }
            else
            {
                mCurrentPM.model.ChangeView(spd.bipResName, spd.bodypartDic);
            }
        }
    }


    #endregion



    #region OnWidgetsAssemble (Optional)

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by GameObject name. A renamed prefab object leaves its field
        // unassigned.
        switch (widget.widgetGo.name)
        {
            case "current_role_tex":
                mCurrentRoleTex = widget.GetComponent<UITexture>();
                mCenter = mCurrentRoleTex.transform.parent.gameObject;
                break;
            case "Consume1":
                mConsume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume1.Init(false, true);
                break;
            case "current_transit_label":
                mCurrentLabel = (widget as SUILableWidget).lable;
                break;
            case "up_container":
                mUpContainter = widget as ContainerWidget;
                break;
            case "condition_level_label":
                mLevelConditionLabel = (widget as SUILableWidget).lable;
                break;
            case "condition_practice_label":
                mPracticeConditionLabel = (widget as SUILableWidget).lable;
                break;
            case "strong_btn":
                mStrongBTN = widget as SUIButtonWidget;
                break;
            case "challenge_btn":
                mChallengeBTN = widget as SUIButtonWidget;
                break;
            case "team_btn":
                mTeamBTN = widget as SUIButtonWidget;
                break;
            case "transfer_btn":
                mTransferBTN = widget as SUIButtonWidget;
                break;
            case "no_label":
                mNOLabel = widget.widgetGo;
                break;
            case "challenge_mask":
                mChallengeMask = widget.widgetGo;
                break;
            case "team_mask":
                mTeamMask = widget.widgetGo;
                break;
            case "current_stage_label":
                mCurrentStageLabel = (widget as SUILableWidget).lable;
                break;
            case "target_stage_label":
                mTargetStageLabel = (widget as SUILableWidget).lable;
                break;
            case "middle":
                mMiddle = widget.widgetGo;
                break;
            case "tip_label":
                mTipsLabel = widget.widgetGo;
                break;

            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = o => { SelfClose(); };
                break;
            case "Bg":
                mBgObj = widget.widgetGo;
                break;
            case "plat_bg":
                mPlatObj = widget.widgetGo;
                // The proxy is reused if it already exists. Either way it is reattached to the
                // panel and the effect is replayed.
                if (mPlatEffect == null)
                {
                    mPlatEffect = new ParticleEffectProxy(mPlatObj);
                }

                mPlatEffect.SetAttachToPanel(true);
                mPlatEffect.SetScale(1f);
                mPlatEffect.Play(23318.ToString(), false);
                break;

            case "TalentlInfo":
                mTalentInfo = widget.widgetGo;
                break;
            case "TalentGrid":
                mTalentContainer = widget as ContainerWidget;
                break;


            case "flower1":
                mFlower1 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "flower2":
                mFlower2 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "flower3":
                mFlower3 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "flower4":
                mFlower4 = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }




    #endregion

    #region ManualAssembleUI

    /// <summary>
    /// Uses mUpContainter and mTalentContainer, so both must already have been assigned during
    /// widget assembly.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        TransitUpItem item = SteinGeneralUtils.EnsureComponent<TransitUpItem>(Module.LoadGameObject("TransitUpItem"));
        mUpContainter.container.OnItemEvent += DispatchItemEvent;
        mUpContainter.SetPrefab(item);
        
        TransitTalentItem titem = SteinGeneralUtils.EnsureComponent<TransitTalentItem>(Module.LoadGameObject("TalentItem"));
        mTalentContainer.SetPrefab(titem);
    }

    /// <summary>
    /// Only clicks are handled. Item types 1 and 2 are the only ones whose detail button is
    /// visible.
    /// </summary>
    private void DispatchItemEvent(int operation, ASUIItemBase item)
    {
        if (operation == ASUIItemBase.ITEM_EVENT_CLICK)
        {
            TransitUpItem tItem = item as TransitUpItem;
            // bOpen true means the next stage is showing, so this click switches back to the
            // current stage. The flag flips after each click.
            if (tItem.item.type == 1)
            {
                if (tItem.bOpen)
                {
                    Load3DCharacterLeft();
                }
                else
                {
                    Load3DCharacterRight();
                }
                tItem.bOpen = !tItem.bOpen;
            }
            else if (tItem.item.type == 2)
            {
                if (tItem.bOpen)
                {
                    mTalentInfo.gameObject.SetActive(false);
                }
                else
                {
                    mTalentInfo.gameObject.SetActive(true);
                    // The list is cleared first, so a failed lookup below leaves it empty.
                    mTalentContainer.container.Clear();
                    try
                    {
                        // The talents come from the current genius page's entry for the next
                        // stage. Any exception is swallowed, for example a missing page, no
                        // matching entry, or no next stage.
                        mTalentContainer.container.SetContents(GeniusManager.GetInstance().mGeniusMsg.pageItems[GeniusManager.GetInstance().mGeniusMsg.curPageId].transitItems.Find(o => o.transit == mpanelData.nextStageInfo.stage).geniusItems.ToArray(), -1);
                    }
                    catch (Exception)
                    {
                    }
                }
                tItem.bOpen = !tItem.bOpen;
            }
            
        }
    }

    #endregion

    #region 特效清除

    /// <summary>
    /// Frees the preview's render unit and ends the model effect. Safe to call repeatedly because
    /// both references are nulled.
    /// </summary>
    private void ReleasePreviewModel()
    {
        if (mCurrentPM != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mCurrentPM);
            mCurrentPM = null;
        }
        if (mModelEffect != null)
        {
            mModelEffect.Terminate();
            mModelEffect = null;
        }
    }

    #endregion

    #region OnStop

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        ReleasePreviewModel();
    }

    #endregion


    #region 红点

    private void RefreshTransitRedPoint()
    {
        bool needShow = false;
        // No red point when there is neither a level requirement nor a next stage. Otherwise it
        // shows once the level meets the requirement. For example, required 60 with player level
        // 60 shows it, and 59 does not.
        if (mpanelData.roleLevel <= 0 && mpanelData.nextStageInfo == null)
        {
            needShow = false;
        }
        else if (mpanelData.roleLevel <= RoleCharacter.GetInstance().RolePlayer.Level)
        {
            needShow = true;
        }
        else
        {
            needShow = false;
        }

        RedPointSystem.GetInstance().OnRedPointNomrmalChange(88, needShow);
    }


    #endregion

    #region 按钮回调

    public void OnStrongClick()
    {
        // Sent with no fields set and without waiting for a reply.
        C1555_StrongPanelReqMessage reqMessage = new C1555_StrongPanelReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(1555);
        notification.SetData<C1555_StrongPanelReqMessage>(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnChallengeClick()
    {
        ProtoInstance.C0623_InstanceEnterReqMessage reqMessage = new ProtoInstance.C0623_InstanceEnterReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(623);
        // Enters the instance whose id TransitManager currently holds.
        reqMessage.instanceId = TransitManager.GetInstance().CurrentInstanceID;
        notification.SetData<ProtoInstance.C0623_InstanceEnterReqMessage>(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnTeamClick()
    {
        // The list request is sent even when the team panel is already open. Only the opening is
        // skipped.
        SendTeamListReq();
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTeam.MODULE_ID))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID);
        }
    }

    // 组队List消息
    private void SendTeamListReq()
    {
        ProtoTeam.C2601_TeamListReqMessage reqMessage = new ProtoTeam.C2601_TeamListReqMessage();
        reqMessage.targetType = ProtoTeam.TeamTargetTypeDefine.PATH;
        Notification notification = GameServerHelper.GetInstance().GetMessage(2601);
        notification.SetData<ProtoTeam.C2601_TeamListReqMessage>(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// Unlike the other buttons, this waits for a reply. On error nothing happens. On success
    /// TransitManager processes the result.
    /// </summary>
    public void OnTransferClick()
    {
        C2631_TransitTransferReqMessage reqMessage = new C2631_TransitTransferReqMessage();
        Request request = GameServerHelper.GetInstance().GetRequest(2631);
        request.SetData<C2631_TransitTransferReqMessage>(reqMessage);
        GameServerHelper.GetInstance().Connector.Request(request).Callbackable().OnCallback((ar) =>
        {
            if (ar.Exception != null)
            {
            }
            else
            {
                C2631_TransitTransferRespMessage respMessage = ar.Result.GetData<C2631_TransitTransferRespMessage>();
                TransitManager.GetInstance().ProcessTransitTransferResult(respMessage);
            }
        });
    }

    #endregion
}

#region Item

#region UpItem

/// <summary>
/// Row in the upper list. Its type selects the label, the icon and whether the detail button is
/// visible.
/// </summary>
public class TransitUpItem : ASUIItemBase
{
    public TransitUpDescItem item;

    public bool bOpen;

    private UILabel mtypeLabel;
    private UILabel mdescLabel;
    public GameObject detailBtn;
    private GameObject mEyeIcon;
    private GameObject mHelpIcon;

    #region Implementation of ASUIItemBase

    public override void SetContentImpl(object content)
    {
        item = content as TransitUpDescItem;
        switch (item.type)
        {
            // Type 0 sets only the label and leaves both icons as they were.
            case 0:
                mtypeLabel.text = ManualLangCommon.GetString(1000051, false);
                break;
            case 1:
                mtypeLabel.text = ManualLangCommon.GetString(1000777, false);
                mEyeIcon.SetActive(true);
                mHelpIcon.SetActive(false);
                break;
            case 2:
            case 3:
                mtypeLabel.text = ManualLangCommon.GetString(1000886, false);
                mEyeIcon.SetActive(false);
                mHelpIcon.SetActive(true);
                break;
        }

        mdescLabel.text = item.desc;
        // The detail button shows only for types 1 and 2, the two types TransitUI handles. Type 3
        // shows the help icon but no button.
        detailBtn.SetActive(item.type == 1 || item.type == 2);
    }

    private void OnClickBtn(GameObject pObj)
    {
        InvokeItemEvent(ITEM_EVENT_CLICK);
    }

    #endregion



    #region Implementation of WidgetBase

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

            case "type":
                mtypeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "desc":
                mdescLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "detailBtn":
                detailBtn = widget.widgetGo;
                UIEventListener.Get(detailBtn).onClick = OnClickBtn;
                // The detail button must have children named eye and help. Otherwise this throws
                // during assembly.
                mEyeIcon = widget.widgetGo.transform.Find("eye").gameObject;
                mHelpIcon = widget.widgetGo.transform.Find("help").gameObject;
                break;
        }
    }

    #endregion
}

#endregion

#endregion
