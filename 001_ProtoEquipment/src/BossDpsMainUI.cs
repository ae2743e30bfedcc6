/*
 * Full-screen boss activity panel fed by a C0490 panel message. It renders the boss as a 3D model,
 * shows the featured reward, description, kill-reward list and a running countdown, and lets the
 * player head to the activity. OnStart fills everything, hides the general UI, opens chat UI 7 and
 * hides activity UI 0; OnStop undoes each of those and releases the render unit and effect. Update
 * ticks the countdown while notify.open is set and asks the server for fresh activity info at
 * zero, and refreshPanel (module command 0) swaps in a new message.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoCommon;

public class BossDpsMainUI : ASteinUIBase
{
    public const int COMMAND_INIT_PANEL = 0;
    //控件
    private ContainerWidget rewardGrid;
    private UILabel desLabel;
    private UILabel timeLabel;
    private UISprite btnBg;
    private UITexture modelTexture;
    private UIRenderPreviewModel txChar;
    private UIButton enterBtn;
    private UIScrollView mScrollView;
    private ParticleEffectProxy mEffect;
    /// <summary>
    /// Given an empty message up front, so Update, which reads notify.open every frame, has an
    /// object before OnStart replaces it.
    /// </summary>
    private ProtoActivity.C0490_ActivityDpsPanelNotifyMessage notify = new ProtoActivity.C0490_ActivityDpsPanelNotifyMessage();
    private UISprite mRewardItemQualityFrame;
    private UIIcon mRewardItemIcon;
    private ItemCell mCell;
    private GameObject mEffetTexture;
    /// <summary>
    /// The render unit is created only on the first call. That call also places and turns the
    /// model, switches its camera to a 45-degree perspective view and applies scaleTemp. Later
    /// calls only change the model's look, so a new scale is not applied then.
    /// </summary>
    private void Load3DCharacter(ProtoCommon.ShapeItem item, float scaleTemp)
    {
        SpriteProtoData data = SpriteProtoData.Create(item.bipId.ToString(), item.items, false);
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);
            txChar.model.transform.position -= new Vector3(0.3f, 0f, 41f);
            txChar.model.transform.localEulerAngles = new Vector3(13.7f, 162f, 0f);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 45f;
            txChar.model.SetModelScale(scaleTemp);
        }
        else
        {
            txChar.ChangeView(data.bipResName, data.bodypartDic);
        }
    }

    public void ClickRewardItem()
    {
        TipsUtils.OpenTips(TipsSource.MailSystem, mCell);
    }

    /// <summary>
    /// Seconds left in the countdown; set from notify.countdown and decremented in Update.
    /// </summary>
    int countTime;
    /// <summary>
    /// 当UI打开时被调用
    /// </summary>
    /// <param name="param"></param>
    public override void OnStart(object param = null)
    {
        notify = param as ProtoActivity.C0490_ActivityDpsPanelNotifyMessage;
        // scale arrives as a percentage, so 150 gives a model scale of 1.5.
        float scaleTemp = notify.scale / 100f;
        countTime = notify.countdown;

        //处理奖励物品  
        mCell = CommonTools.GetItemCell(notify.item[0].rewardItems.goodses[0]);
        // The first goods of the first item's rewards becomes the featured reward, and
        // ClickRewardItem shows tips for it.
        mRewardItemIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mRewardItemQualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsEffect(mEffetTexture, mCell.data.effectId);
        Load3DCharacter(notify.bossShape, scaleTemp);
        // Each of these three calls is reversed in OnStop, so the two places must change together.
        CommonTools.ShowOrHideUI(false);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, this);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);
        //描述
        desLabel.text = CommonTools.General + notify.detail;
        //归属奖励
        
        if (notify.killRewardItems.goodses != null)
        {
            // The goods list is used whenever it exists; otherwise the token list fills the grid,
            // so only one kind is shown.
            rewardGrid.SetContents(notify.killRewardItems.goodses.ToArray(), -1);
        }
        else
        {
            rewardGrid.SetContents(notify.killRewardItems.tokens.ToArray(), -1);
        }
        rewardGrid.container.Reposition();
        //活动时间
        ShowTime();
    }

    public override void OnOpenBegin()
    {
    }


    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        rewardGrid.container.Clear();
    }
    float t;
    void Update()
    {
        // While the activity is closed the countdown is frozen, and the label keeps the open date
        // that ShowTime wrote.
        if (!notify.open)
        {
            return;
        }
        t += Time.deltaTime;
        // The accumulator is reset to zero rather than reduced by one, so time past the full
        // second in that frame is not carried over.
        if (t >= 1)
        {
            countTime--;
            t = 0;
            if (countTime >= 0)
            {
                ShowTime();
                
            }
            // This fires once. With countTime 2, the label shows 1 after one second; after the
            // next second it shows the ended text and request 469 for activity 5 is sent. After
            // that countTime goes negative, the label is not redrawn and no further request is
            // sent.
            if (countTime == 0)
            {
                ProtoActivity.C0469_ActivityInfoReqMessage request = new ProtoActivity.C0469_ActivityInfoReqMessage();
                request.activityId = 5;
                Notification msg = GameServerHelper.GetInstance().GetMessage(469);
                msg.SetData(request);
                GameServerHelper.GetInstance().SendMessage(msg);
            }
        }
    }
    /// <summary>
    /// Only the countdown and the boss model follow the new message. Labels and rewards keep their
    /// old values, and the time text changes at the next one-second tick.
    /// </summary>
    public void refreshPanel(object param)
    {
        notify = param as ProtoActivity.C0490_ActivityDpsPanelNotifyMessage;
        countTime = notify.countdown;
        float scaleTemp = notify.scale / 100f;
        Load3DCharacter(notify.bossShape, scaleTemp);

    }

    #region Private Method
    /// <summary>
    /// An open activity shows its name plus either the ended text (countdown at or below zero) or
    /// the localized format filled from ConvertToHMS. A closed one shows its name plus openDate.
    /// </summary>
    private void ShowTime()
    {
        if (notify.open)
        {
            if (countTime <= 0)
            {
                timeLabel.text = notify.activityName + ManualLangCommon.GetString(273); //已结束
            }
            else
            {
                timeLabel.text = notify.activityName + string.Format(ManualLangCommon.GetString(370002, false), CommonTools.ConvertToHMS(countTime));
            }
           
        }
        else
        {
            timeLabel.text = notify.activityName + notify.openDate;
        }
    }
    #endregion

    #region UI
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "modelTexture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "modelRotate":
                break;
            case "Scroll View":
                mScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "EnterBtn":
                enterBtn = (widget as SUIButtonWidget).button;
                break;
            case "rewardGrid":
                rewardGrid = widget as ContainerWidget;
                break;
            case "Info":
                desLabel = (widget as SUILableWidget).lable;
                break;
            case "Time":
                timeLabel = (widget as SUILableWidget).lable;
                break;
            case "Background":
                btnBg = (widget as SUISpriteWidget).sprite;
                break;
            case"qualitySprite":
                mRewardItemQualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case"rewardIconSprite":
                mRewardItemIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case"Effect":
                mEffetTexture = widget.widgetGo;
                break;
            case "rotateLight":
                mEffect = new ParticleEffectProxy(widget.widgetGo);
                break;
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Each kill-reward entry in rewardGrid is built from the DPSRewardItem prefab, which is
        // why SetContents can take goods or token items.
        rewardGrid.SetPrefab(SteinGeneralUtils.EnsureComponent<DPSRewardItem>(Module.LoadGameObject("DPSRewardItem")));
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.FullScreen;
        }
    }
    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// Removing the render unit makes the next OnStart create and place a fresh model through
    /// Load3DCharacter.
    /// </summary>
    public override void OnStop(object param = null)
    {
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, null);
        CommonTools.ShowOrHideUI(true);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, true);
        if (mEffect != null)
        {
            mEffect.Stop();
            mEffect.Terminate();
            mEffect = null;
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void OnCloseClick()
    {
        SelfClose();
    }

    /// <summary>
    /// 进入
    /// </summary>
    public void OnEnterClick()
    {
        // With a target point, the player is auto-navigated there and both this panel and activity
        // UI 0 close. Without one, message 4010 asks the server to handle entry for this activity,
        // and the panel stays open.
        if (notify.point != null)
        {
            RoleCharacter.GetInstance ().AutoGotoPos (new NavSession (new Vector3 (notify.point.x, 0, notify.point.y), NavSession.NavFlag.Npc, notify.point.mapId, notify.point.npcId, 0,notify.point.shortcut),0);
            SelfClose();
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, null);
        }
        else
        {
            ProtoActivity.C4010_ActivityFindEnterReqMessage request = new ProtoActivity.C4010_ActivityFindEnterReqMessage();
            request.activityId = notify.activityId;
            Notification msg = GameServerHelper.GetInstance().GetMessage(4010);
            msg.SetData(request);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }

    #endregion
}
