/*
 * Plays the reveal screen for a newly obtained item. It renders the item's 3D model into a
 * texture, shows its name, type and stars, then animates the details in and makes the close object
 * clickable after a countdown. OnStart stores the item, starts two countdown timers, hides the
 * model and details, hides the clip UI, and may send request 425. OnOpenComplete loads the model,
 * fills the labels, and plays music and an effect. The timer handlers drive the reveal. ClickClose
 * returns to the clip UI or the main UI. OnStop releases the render unit.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoIcecept;
using ProtoCommon;

public class GetNewBrushManUI : ASteinUIBase
{
    private UILabel mNameLabel;
    private UISprite mTypeSprite;
    private GameObject mStarsObj;
    private UITexture modelTexture;
    private UI3DCharacterRotate characterRotate;
    private RoleIceceptItem IceceptItem;
    private ButtonWidget mClickBtn;
    private GameObject iceceptDataObj;
    private UITable nameTbl;
    private GameObject modelEff;

    /// <summary>
    /// Its awake event makes the close object clickable in HandleOnInstanceTimerEvent.
    /// </summary>
    private SteinTimer instanceTimer;
    /// <summary>
    /// Drives the two-stage reveal in HandleOnEffTimerEvent.
    /// </summary>
    private SteinTimer instanceTimer2;
    private int mCoutDownTime = 2;
    private int iceceptId;
    /// <summary>
    /// Reveal stage: set to 1 by OnStart and changed to 2 once the model has been scaled in.
    /// </summary>
    private int curTime;
    private ParticleEffectProxy txEffPar;
    private UIRenderPreviewModel txChar;

    public GetNewBrushManUI()
        : base()
    {
    }
    public override void OnStart(object param = null)
    {
        // param must be a RoleIceceptItem with a non-null item, because the next line dereferences
        // both.
        IceceptItem = param as RoleIceceptItem;
        iceceptId = IceceptItem.item.iceceptId;
        // Each timer is created and subscribed only once, then restarted on later openings, so its
        // handler is never added twice.
        if (instanceTimer == null)
        {
            instanceTimer = SteinTimer.GenerateCountDownTimer();
            instanceTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent;
        }
        instanceTimer.StartTimer(mCoutDownTime, 1);

        if (instanceTimer2 == null)
        {
            instanceTimer2 = SteinTimer.GenerateCountDownTimer();
            instanceTimer2.OnSteinTimerEvent += HandleOnEffTimerEvent;
        }
        instanceTimer2.StartTimer(2, 0);

        curTime = 1;
        // Model and details start hidden, at zero scale and inactive, and HandleOnEffTimerEvent
        // reveals them.
        modelTexture.transform.localScale = Vector3.zero;
        iceceptDataObj.SetActive(false);
        // When possessedInstanceid is null, a type 1 request for this item with grid id 1 is sent
        // right away.
        if (BrushManDataManager.GetInstance().possessedInstanceid == null)
        {
            C0425_RoleIceceptMergeReqMessage msg = new C0425_RoleIceceptMergeReqMessage();
            msg.type = 1;
            msg.id = IceceptItem.id;
            msg.gridId = 1;
            Albenor.Commons.Network.Notification notifyReq = GameServerHelper.GetInstance().GetMessage(425);
            notifyReq.SetData<C0425_RoleIceceptMergeReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notifyReq);
        }
    
       // The clip UI stays hidden while this screen is up. In the non-guide path, ClickClose shows
       // it again.
       SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UI_CLIP, false);
    }
    //控制获得说话出现的时间
    void HandleOnEffTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        // The first awake event, with curTime at 1, scales the model in over 0.1 seconds, sets
        // curTime to 2 and restarts the timer. Each later awake event shows the details at four
        // times size and tweens them down to normal over 0.5 seconds.
        if (eventType == SteinTimerEvent.OnRunAwakeMethod)
        {
            if (curTime == 2)
            {
                iceceptDataObj.transform.localScale = Vector3.one * 4;
                iceceptDataObj.SetActive(true);
                // Reposition runs after the details are activated, so the table lays out rows that
                // are now visible.
                nameTbl.Reposition();
                TweenScale.Begin(iceceptDataObj, 0.5f, Vector3.one * 1);
            }
            else
            {
                TweenScale.Begin(modelTexture.gameObject, 0.1f, Vector3.one);
                curTime = 2;
                instanceTimer2.StartTimer(0.1f, 0.1f);
            }
        }
    }

    void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.OnReady)
        {

        }
        else if (eventType == SteinTimerEvent.OnRunAwakeMethod)//关闭按钮可点击
        {
            // From this point, the click object's collider accepts the taps that lead to
            // ClickClose.
            mClickBtn.widgetGo.GetComponent<BoxCollider>().enabled = true;
        }
            

    }
    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // This waits until opening completes because Load3DCharacter needs the modelTexture and
        // characterRotate cached during widget assembly.
        SetOutward(IceceptItem.item.modelId, IceceptItem.item.bipId, IceceptItem.item.itemList, IceceptItem.item.bodySize);
        ShowStarsByStarLevel(IceceptItem.curStar, mStarsObj);
        mNameLabel.text = BrushManDataManager.GetInstance().SetNameByStar(IceceptItem);
        mTypeSprite.spriteName = CommonTools.GetSpriteNameByType( IceceptItem.item.iceceptType);
        // A musicId of 0 plays no sound.
        if (IceceptItem.item != null && IceceptItem.item.musicId != 0)
        {
            UIFuncAudioManager.GetInstance().Play(IceceptItem.item.musicId);
        }
        // A new effect proxy is made on every opening to play the effect on the ModelEff object.
        txEffPar = new ParticleEffectProxy(modelEff);
        txEffPar.Play(23292.ToString(), false);
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by exact game object name. A name that matches no case leaves its
        // field unset.
        switch (widget.widgetGo.name)
        {
            case "2NameLabel":
                mNameLabel = (widget as SUILableWidget).lable;
                break;
            case "model_rotation":
                // The rotation component is added when this widget is assembled, and
                // Load3DCharacter later sets its target.
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "3Star":
                mStarsObj = widget.widgetGo;
                // The star object's parent carries the UITable that HandleOnEffTimerEvent
                // repositions when the details appear.
                nameTbl = widget.widgetGo.transform.parent.gameObject.GetComponent<UITable>();
                break;
            case "ModelEff":
                modelEff = widget.widgetGo;
                break;
            case "IceceptdataObj":
                iceceptDataObj = widget.widgetGo;
                break;
            case "1CareerSprite":
                mTypeSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "clickobj":
                mClickBtn = widget as SUIButtonWidget;
                break;
        }
    }
    public void ClickClose()
    {
        // While GuideIsOpen(1003, 5) is true, closing removes that guide, closes the clip UI and
        // opens the main UI. Otherwise the clip UI is refreshed with this item's iceceptId and
        // shown again.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1003, 5))
        {
            PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(1003);
            Module.CloseUI(XBModuleDefine.DefineBrushMan.UI_CLIP);
            Module.OpenUI(XBModuleDefine.DefineBrushMan.UI_MAIN);
            this.SelfClose();
        }
        else
        {
            this.SelfClose();
            Module.ProcessCustomCommand(XBModuleDefine.DefineBrushMan.UPDATE_Clip_Data, iceceptId);
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UI_CLIP, true);
        }
    }

    /// <summary>
    /// Shows the first star_level children; for example, 3 shows children 0 to 2. Unlike the cell
    /// versions there is no count label, so star_level must not exceed the child count.
    /// </summary>
    private void ShowStarsByStarLevel(int star_level, GameObject obj)
    {
        NGUITools.SetActive(obj, true);
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            obj.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < star_level; i++)
        {
            obj.transform.GetChild(i).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Carries the model inputs from SetOutward to Load3DCharacter.
    /// </summary>
    class SpriteOutwardItem
    {
        public int hearId;
        public int spirtProtoId;
        public int bipResId;
        public List<RoleOutwardItem> outwarditemlist;
    }
    private void SetOutward(int t_hearId, int t_bipResId, List<RoleOutwardItem> t_OutitemList, float bodySize)
    {
        SpriteOutwardItem outwarditem = new SpriteOutwardItem();
        outwarditem.hearId = t_hearId;
        outwarditem.bipResId = t_bipResId;
        outwarditem.outwarditemlist = t_OutitemList;
        Load3DCharacter(outwarditem, bodySize);
    }

    private void Load3DCharacter(SpriteOutwardItem OutWardInfo, float bodySize)
    {
        SpriteProtoData protoData = SpriteProtoData.Create(OutWardInfo.bipResId.ToString(), OutWardInfo.outwarditemlist, false);
        // The render unit is created once per opening. On a later call, the view is switched and
        // the model is set idle.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoData);
            txChar.Enable();
            txChar.model.AnimIdle();
            modelTexture.mainTexture = txChar.texture;
            // The model is lowered by 0.2 units only when the unit is first created.
            txChar.model.transform.position -= new Vector3(0, 0.2f, 0);
        }
        else
        {
            txChar.model.AnimIdle();
            txChar.ChangeView(protoData.bipResName, protoData.bodypartDic);
        }
        // Scale and rotation target are applied on both paths, so a reused unit also picks up the
        // new bodySize.
        txChar.model.SetModelScale(bodySize);
        characterRotate.target = txChar.model.transform;
    }

    public override void OnStop(object param = null)
    {
        // Releases the render unit and clears txChar, so the next opening creates a fresh unit in
        // Load3DCharacter.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
}
