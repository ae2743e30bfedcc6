/*
 * Shows a lucky-divination panel built from a 1752 response: each option lot gets its image, the
 * option already hit also shows its name, and a dealer model is rendered into a texture. Pressing
 * the bet button either plays a reset action and an effect and then sends a 1753 request after
 * five seconds, or sends the request at once when no tries remain. The response stays in pmsg and
 * the option data in div, so the result tip screen can read them and write the new hit and
 * remaining count back. OnCloseComplete releases the render-texture unit and both particle effects
 * created along the way.
 */
using System.Collections;
using System.Collections.Generic;
using ProtoLucky;
using UnityEngine;


public class QuestGameDivination : ASteinUIBase
{
    /// <summary>
    /// Parent of the option lots; OnStart finds each lot as a child named by its option id.
    /// </summary>
    private GameObject mLot;
    private GameObject mBetObj;
    private GameObject mBetBtn;
    private GameObject mCloseBtn;
    private GameObject mExplain;
    private Model prviewMode;
    private UITexture modelTexture;
    private UIPanel modelTexturePanel;
    private UIPanel rootPanel;
    private Animator anim;
    private GameObject meffer;
    private GameObject mefferplay;
    /// <summary>
    /// Remaining tries copied from pmsg.remainTimes in OnStart; OnClickBet only reads it, so it
    /// changes only when OnStart runs again with a new message.
    /// </summary>
    public int index = 0;
    /// <summary>
    /// Set while the delayed request coroutine runs, so repeated clicks during those five seconds
    /// still send only one request.
    /// </summary>
    private bool mBetPending = false;
    public C1752_LuckyDivinePanelRespMessage pmsg;
    public ParticleEffectProxy mLightEffect;
    public ParticleEffectProxy mLightEffect1;

    /// <summary>
    /// Option data keyed by option id, rebuilt on every OnStart and read by the result tip screen
    /// to look up the hit option.
    /// </summary>
    public Dictionary<int, DivineOptionItem> div = new Dictionary<int, DivineOptionItem>();
    /// <summary>
    /// Widgets are matched by GameObject name; a widget whose name matches no case is ignored,
    /// leaving its field null and its click unwired.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Bet":
                mBetBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickBet;
                break;
            case "Close":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;
            case "Explain":
                mExplain = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickHelp;
                break;
            case "model_texture":
                this.modelTexture = widget.widgetGo.GetComponent<UITexture>();
                this.modelTexturePanel = widget.widgetGo.GetComponentInParent<UIPanel>();
                // Now we also need the root panel - this is the panel on us.
                this.rootPanel = this.transform.GetComponent<UIPanel>();
                break;
            case "Lot":
                mLot = widget.widgetGo;
                break;   
            case "effer":
                meffer = widget.widgetGo;
                break;
            case "efferpaly":
                mefferplay = widget.widgetGo;
                break;
        }
    }  
    /// <summary>
    /// Model scale from the dealer item, kept so ResReadyEvent can apply it again once the model
    /// finishes loading.
    /// </summary>
    private float mScale = 1;
    public override void OnStart(object param = null)
    {
        // Without a message nothing is filled in and no model is loaded.
        if (param == null)
        {
            return;
        }
        pmsg = param as C1752_LuckyDivinePanelRespMessage;
        // Cleared first because Dictionary.Add throws on an id that is already present.
        this.div.Clear();
        index = pmsg.remainTimes;
        for (int i = 0; i < pmsg.optionList.Count; i++)
        {
            div.Add(pmsg.optionList[i].id, pmsg.optionList[i]);

            // Each lot child must be named by its option id and hold a Name label with a Result
            // sprite under it; if one is missing, Find returns null and the next call throws.
            var name = mLot.transform.Find(pmsg.optionList[i].id + "").Find("Name").GetComponent<UILabel>();

            var result = name.transform.Find("Result").GetComponent<UISprite>();
            var life = mLot.transform.Find(pmsg.optionList[i].id + "").GetComponent<UISprite>();
            life.spriteName = pmsg.optionList[i].imgId;
            life.gameObject.SetActive(true);
            name.gameObject.SetActive(false);
            // Only the option the server reports as hit gets its result image and buff name shown;
            // every other option keeps its name label hidden.
            if (pmsg.hitOptionId == pmsg.optionList[i].id)
            {
                result.spriteName = pmsg.optionList[i].imgId;
                name.text = pmsg.optionList[i].buffName;
                name.gameObject.SetActive(true);
            }
        }
        SetEffer("23419", meffer);
        this.Load3DCharacter(pmsg.dealerItem, modelTexture);
    }

    private void OnClickBet(GameObject pObj)
    {
        // With tries left, the request waits until the reset action and the bet effect have
        // played; with none left, it goes out at once with no animation.
        if (index > 0)
        {
            if (mBetPending)
            {
                return;
            }
            mBetPending = true;
            // The preview model exists only if a dealer item was given to Load3DCharacter.
            if (mTxChar != null && mTxChar.model != null)
                mTxChar.model.PlayerActionWithStr("reset");
            SetEffer1("23486", mefferplay);
            StartCoroutine(TimeAnim());
        }
        else
        {
            var req = new C1753_LuckyDivineDoneReqMessage();
            var msg = GameServerHelper.GetInstance().GetMessage(1753);
            msg.SetData(req);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
        
    }

    IEnumerator TimeAnim()
    {
        // The request is sent only after this wait; if the object is deactivated first, the
        // coroutine stops, which is why OnDisable also clears mBetPending.
        yield return new WaitForSeconds(5.0f);
        var req = new C1753_LuckyDivineDoneReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1753);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
        mBetPending = false;
    }

    private void OnClickClose(GameObject pObj)
    {
        SelfClose(null);
    }
    private void OnClickHelp(GameObject pObj)
    {
            HelpData data = new HelpData();
            data.setTitle(ManualLangCommon.GetString(95168));
            data.setDes(pmsg.desc);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
    }


    /// <summary>
    /// Ends any earlier effect before creating a new proxy on effer, so mLightEffect holds one
    /// proxy at a time; plays tx at scale 1.
    /// </summary>
    public void SetEffer(string tx,GameObject effer)
    {
        if (mLightEffect != null)
        {
            mLightEffect.Terminate();
            mLightEffect = null;
        }
        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(effer);
        }
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1);
        mLightEffect.Play(tx, false);
    }

    /// <summary>
    /// Same pattern as SetEffer, but for the bet effect held in mLightEffect1, which plays at scale
    /// 360.
    /// </summary>
    public void SetEffer1(string tx, GameObject effer)
    {
        if (mLightEffect1 != null)
        {
            mLightEffect1.Terminate();
            mLightEffect1 = null;
        }
        if (mLightEffect1 == null)
        {
            mLightEffect1 = new ParticleEffectProxy(effer);
        }
        mLightEffect1.SetAttachToPanel(true);
        mLightEffect1.SetScale(360);
        mLightEffect1.Play(tx, false);
    }


    /// <summary>
    /// Unity stops coroutines when the object is deactivated, so TimeAnim may never clear the flag;
    /// resetting it here keeps the bet button working after the panel is shown again.
    /// </summary>
    void OnDisable()
    {
        mBetPending = false;
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnOpenBegin()
    {
    }
    
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        TryTaskBet2Guide();
    }

    /// <summary>
    /// When guide 10050 step 3 is active, the guide highlights the bet button and its callback runs
    /// OnClickBet with a null object, which the handler never reads.
    /// </summary>
    private void TryTaskBet2Guide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10050, 3))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBetBtn, () =>
            {
                OnClickBet(null);
            }, 10050, 3);
        }
    }

    /// <summary>
    /// Step 4 of the same guide, pointing at the close button; this method is public and is not
    /// called within this class.
    /// </summary>
    public void TryTaskGuideClose()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10050, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, () =>
            {
                OnClickClose(null);
            }, 10050, 4);
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    /// <summary>
    /// The first call creates the preview unit, binds its texture to the UITexture, moves the model
    /// 47.3 units along negative z, turns it 180 degrees with a 5 degree tilt, and switches the
    /// unit camera to a 47 degree perspective view; later calls only swap the skeleton and body
    /// parts.
    /// </summary>
    private void Load3DCharacter(ProtoCommon.ShapeItem item, UITexture texture)
    {
        if (item != null)
        {
            SpriteProtoData info = SpriteProtoData.Create(
                item.bipId.ToString(), item.items);
            if (this.mTxChar == null)
            {
                this.mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(info);
                this.mTxChar.Enable();
                this.mTxChar.OnLoadReadyInvoke = ResReadyEvent;
                texture.mainTexture = this.mTxChar.texture;
                RenderTextureUnit unit = RenderTextureMngr.Instance().Get(this.mTxChar.Name);

                this.mTxChar.model.transform.position = this.mTxChar.model.transform.position + new Vector3(0, 0, -47.3f);
                this.mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(5, 180, 0));

                unit.camera.orthographic = false;
                unit.camera.fieldOfView = 47;
            }
            else
            {
                this.mTxChar.ChangeView(info.bipResName, info.bodypartDic);
            }
            // item.scale is a percentage, with 0 meaning unset: a scale of 150 gives 1.5, and a
            // scale of 0 gives 1.
            if (item.scale == 0)
            {
                mScale = 1;
            }
            else
            {
                mScale = item.scale / 100f;
            }

            // Applied now in case the model is already loaded; ResReadyEvent applies it again once
            // loading finishes.
            if(mTxChar != null && mTxChar.model != null)
            {
                mTxChar.model.SetModelScale(mScale);
            }
        }
    }

    //在资源加载完成的时候调用
    private void ResReadyEvent()
    {
        if (mTxChar != null && mTxChar.model != null)
        {
            mTxChar.model.SetModelScale(mScale);
        }
    }
    public override string DefaultLayer
    {
        get
        {
            return "upon_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
    }

    /// <summary>
    /// Releases what OnStart and the bet created, namely the render-texture unit and both particle
    /// effects, then shows the role head pop text UI again.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        modelTexture = null;

        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        if (mLightEffect != null)
        {
            mLightEffect.Terminate();
            mLightEffect = null;
        }
        if (mLightEffect1 != null)
        {
            mLightEffect1.Terminate();
            mLightEffect1 = null;
        }
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.POP_TEXT_UI, true);

    }
    private float talkNpcRate = 0;
    private UIRenderPreviewModel mTxChar;
}
