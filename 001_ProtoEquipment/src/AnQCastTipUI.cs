/*
 * Drives the anqi casting panel, filled from a C0825_AnqiMenuMakePanelRespMessage handed to
 * OnStart. OnPostWidgetAssemble captures widgets by GameObject name and hooks click handlers, and
 * ManualAssembleUI gives the two containers their item prefabs. Cast then fills the panel from the
 * message: name, stars, a 3D preview model, the slot grid, and either the level/experience view or
 * the material list. The message is kept in pmsg, which the click handlers read when they fire, so
 * they use the latest message. The make request (826) is sent from the adom button, from the
 * Refinery button, or from guide step 3.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoAnqi;

public class AnQCastTipUI : ASteinUIBase
{
    GameObject mStarBgTmpl;
    GameObject mStarTmpl;
    UIGrid mStarGrid;
    UIGrid mStarBgGrid;
    UITexture mCharactorTexture;
    UISprite mType;
    ContainerWidget mCasGoods;
    ContainerWidget mContain;
    UIIcon mIcon;
    UILabel mfighting;
    UILabel mSKilName;
    UILabel mDesc;
    UILabel mleve;
    UILabel mclaim;
    UILabel mbiography;
    UILabel mcount;
    UIProgressBar mProgress;
    UILabel mBar;
    GameObject madom;
    GameObject mRefinery;
    UILabel mName;
    UILabel mRefineryclain;
    GameObject mNonactivate;
    GameObject mActivate;
    GameObject mpd;
    GameObject mQuality;
    GameObject mActivateing;
    GameObject mLingYu;

    /// <summary>
    /// Set by OnStart and read by Cast, SetLingyu, Load3DCharacter and every click handler, so none
    /// of them may run before OnStart has stored a message.
    /// </summary>
    C0825_AnqiMenuMakePanelRespMessage pmsg;

    /// <summary>
    /// Preview unit that renders the model into mCharactorTexture. It is removed from
    /// UIRenderTextureMngr before a new one is added, so only one unit belongs to this panel at a
    /// time.
    /// </summary>
    UIRenderPreviewModel mTxChar;

    /// <summary>
    /// Tween on the parent of the adom button. Cast captures it and OnOpenComplete replays it.
    /// </summary>
    private TweenPosition gamepos;

    #region Widget回调
    /// <summary>
    /// Matches each assembled widget by its GameObject name. Names that match no case are ignored,
    /// so renaming a prefab child leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {


            case "StarObjs":
                {
                    mStarGrid = widget.widgetGo.GetComponent<UIGrid>();
                    break;
                }
            case "StarBgObjs":
                {
                    mStarBgGrid = widget.widgetGo.GetComponent<UIGrid>();
                    break;
                }
            case "starBgTemp":
                {
                    mStarBgTmpl = widget.widgetGo;
                    break;
                }
            case "LingYu":
            {
                mLingYu = widget.widgetGo;
                break;
            }
            case "Activateing":
            {
                mActivateing = widget.widgetGo;
                break;
            }
            case "Activate":
            {
                mActivate = widget.widgetGo;
                break;
            }
             case "Quality":
            {
                mQuality = widget.widgetGo;
            
                // The lambda reads pmsg only when clicked, so it opens view 5 of the AnQi module
                // with the skill of the message that is current at that moment.
                UIEventListener.Get(mQuality).onClick = (GameObject o) =>
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID, 5, pmsg.skillItem);
                };
                break;
                
            }
            case "Icon":
            {
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            }
            case "SKilName":
            {
                mSKilName = widget.widgetGo.GetComponent<UILabel>();
                break;
            }
            case "Name":
            {
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            }
            case "Desc":
            {
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            }

            case "starTemp":
                {
                    mStarTmpl = widget.widgetGo;
                    break;
                }
            case "CharactorTexture":
                {
                    mCharactorTexture = widget.widgetGo.GetComponent<UITexture>();
                    break;
                }

            case "Type":
                {
                    mType = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "CasGoods":
                {
                    mCasGoods = widget as ContainerWidget;
                    break;
                }
            case "Contain":
                {
                    mContain = widget as SUIContainerWidget;
                    break;
                }

            case "fighting":
                {
                    mfighting = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Refineryclain":
                {
                    mRefineryclain = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }

            case "pd":
                {
                    mpd = widget.widgetGo;
                    break;
                }
            case "Nonactivate":
                {
                    mNonactivate = widget.widgetGo;
                    break;
                }
            case "leve":
                {
                    mleve = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "claim":
                {
                    mclaim = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "biography":
                {
                    mbiography = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "count":
                {
                    mcount = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }

            case "Bar":
                {
                    mBar = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Progress":
                {
                    mProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                    break;
                }
            case "adom":
                {
                    madom = widget.widgetGo;
                    // Builds the same 826 request as OnRefineryClick, taking anqiId from the
                    // current pmsg.
                    UIEventListener.Get(madom).onClick = (GameObject o) =>
                    {
                        C0826_AnqiMakeReqMessage msgReq = new C0826_AnqiMakeReqMessage();
                        msgReq.anqiId = pmsg.anqiId;
                        Notification msg = GameServerHelper.GetInstance().GetMessage(826);
                        msg.SetData(msgReq);
                        GameServerHelper.GetInstance().SendMessage(msg);
                       
                    };
                    break;
                }
            case "Refinery":
                {
                    mRefinery = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = OnRefineryClick;
                    break;
                }
        }
    }


    /// <summary>
    /// Sends message 826 carrying the anqiId of the current pmsg. pObj is unused, so OnOpenComplete
    /// can call this with null.
    /// </summary>
    private void OnRefineryClick(GameObject pObj)
    {
        C0826_AnqiMakeReqMessage msgReq = new C0826_AnqiMakeReqMessage();
        msgReq.anqiId = pmsg.anqiId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(826);
        msg.SetData(msgReq);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public override void OnStart(object param = null)
    {
        pmsg = param as C0825_AnqiMenuMakePanelRespMessage;
        Cast();
    }

    /// <summary>
    /// Fills the panel in a fixed order. The tween and the text fields come first, then the preview
    /// model, then the slots. The last step picks a branch on pmsg.goodsItem.Count: zero shows the
    /// activated view with level and experience, and any other count shows the material list.
    /// </summary>
    void Cast()
    {
        // gamepos must be set here because OnOpenComplete enables and rewinds it without checking
        // it.
        gamepos = madom.transform.parent.GetComponent<TweenPosition>();
        // The star grid is built from castLevel through CommonTools.
        CommonTools.SetAnqiPrecisionGrid(mStarGrid.gameObject, pmsg.castLevel);
        mName.text = CommonTools.GetColorByQuality(pmsg.quality) + pmsg.anqiName;
        mType.spriteName = CommonTools.GetSpriteNameByType(pmsg.anqiType);
        
        // The claim label is shown only when wearGrade differs from string.Empty.
        if (pmsg.wearGrade != string.Empty)
        {
            mclaim.gameObject.SetActive(true);
            
            mclaim.text = pmsg.wearGrade;
        }
        else
        {
            mclaim.gameObject.SetActive(false);
        }
        mfighting.text = pmsg.battleScore.ToString();
        mIcon.IconID = pmsg.skillItem.iconId;
        mDesc.text = CommonTools.General_Black+ pmsg.skillItem.detail;

        if (this.mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(this.mTxChar);
            this.mTxChar = null;
        }
        Load3DCharacter();

        SetLingyu();

        if (pmsg.goodsItem.Count == 0)
        {
            mActivate.SetActive(true);
            mNonactivate.SetActive(false);
            // Both values are made floats before dividing, so the bar gets a fraction and not an
            // integer quotient: curExp 30 and maxExp 120 give 0.25, and the label reads "30/120".
            mProgress.value = (pmsg.curExp * 1f) / (pmsg.maxExp * 1f);
            mBar.text = pmsg.curExp + "/" + pmsg.maxExp;
            mleve.text = pmsg.anqiLevel.ToString();
            // The pd marker follows the wear flag only when AnQiManager.Anqilist holds this
            // anqiId; an id it does not hold hides the marker.
            if (AnQiManager.GetInst().Anqilist.ContainsKey(pmsg.anqiId))
            {
                mpd.SetActive(AnQiManager.GetInst().Anqilist[pmsg.anqiId].wear);
            }
            else
            {
                mpd.SetActive(false);
            }
            // The claim label sits at y 156 in this branch and at y 186 in the material branch.
            mclaim.transform.localPosition = new Vector3(-224, 156, 0);
        }
        else
        {
            mActivate.SetActive(false);
            mNonactivate.SetActive(true);
            mbiography.text = pmsg.biography;
            // Clearing first keeps items from an earlier message out of the list, then SetContents
            // fills it and Reposition lays it out again.
            mCasGoods.container.Clear();
            mCasGoods.SetContents(pmsg.goodsItem.ToArray());
            mCasGoods.container.Reposition();
            mclaim.transform.localPosition = new Vector3(-224, 186, 0);
            mpd.SetActive(false);
        }
    }


   /// <summary>
   /// Every event from a slot item is handled the same way, whatever eventOp and item are. The main
   /// AnQi UI is fetched, its LingYu toggle is set and its LingYuBtnClick runs, and then this panel
   /// closes. The main UI must be open, because its result is used without a null check.
   /// </summary>
   private void OnLingYuItemEvent(int eventOp, ASUIItemBase item)
   {
       AnQiMainUI mAnQiMainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineAnQi.MODULE_ID, 0) as AnQiMainUI;
       mAnQiMainUI.mLingYuBtn.GetComponent<UIToggle>().value = true;
       mAnQiMainUI.LingYuBtnClick();
       SelfClose(null);
   }
    #endregion


   /// <summary>
   /// Relies on mContain and mCasGoods having been captured by OnPostWidgetAssemble. The slot
   /// prefab is AnQiLingYuItem and the material prefab is CastGoodItem, so GetItem results can be
   /// cast to those types in SetLingyu.
   /// </summary>
   protected override void ManualAssembleUI()
   {
       base.ManualAssembleUI();
       AnQiLingYuItem arti1 = Module.LoadGameObject("LingYuItem").EnsureComponent<AnQiLingYuItem>();
       mContain.SetPrefab(arti1);
       mContain.container.OnItemEvent += OnLingYuItemEvent;

       CastGoodItem arti = Module.LoadGameObject("CastGoodItem").EnsureComponent<CastGoodItem>();
       mCasGoods.SetPrefab(arti);
   }


    /// <summary>
    /// Rebuilds the slot grid from scratch: normalSlot plus coreSlot empty items are added, then
    /// laid out. Example: normalSlot 3 and coreSlot 1 give 4 slots, and only slot 0 gets string
    /// 79027.
    /// </summary>
    void SetLingyu()
    {
        mContain.container.Clear();
        for (int i = 0; i < pmsg.normalSlot + pmsg.coreSlot; i++)
        {
            mContain.container.AddItem(null);
        }
        mContain.container.Reposition();

        for (int i = 0; i < pmsg.coreSlot; i++)
        {
            AnQiLingYuItem item1 = mContain.container.GetItem(i) as AnQiLingYuItem;
            
            item1.mName.text = ManualLangCommon.GetString(79027);
        }


        // Accessory entries map to slots by index, so entry i fills slot i, and entries with a
        // null goodsBaseItem leave their slot as it was.
        for (int i = 0; i < pmsg.anqiGoodsAccItem.Count; i++)
        {
            AnqiGoodsAccItem acInfo = pmsg.anqiGoodsAccItem[i];
            if (acInfo.goodsBaseItem != null)
            {
                
                AnQiLingYuItem item = (mContain.container.GetItem(i) as AnQiLingYuItem);
                ItemCell cell = CommonTools.GetItemCell(acInfo.goodsBaseItem, 1);
                item.SetContentImpl(cell);
            }
        }


       // Refreshes the enclosing UIPanel after the slot contents change.
       mContain.widgetGo.GetComponentInParent<UIPanel>().Refresh();
    }



   /// <summary>
   /// Runs as OnLoadReadyInvoke once the preview model has loaded. It shows the model root and
   /// starts the idle animation.
   /// </summary>
   private void ResLoadReadyEvent()
   {
       this.mTxChar.model.root.SetActive(true);
       this.mTxChar.model.AnimIdle();
   }



   /// <summary>
   /// The slide tween restarts on every open. During step 3 of the anqi cast guide, the guide targets
   /// the refinery button and its callback sends the make request.
   /// </summary>
   public override void OnOpenComplete()
   {
       base.OnOpenComplete();
       gamepos.enabled = true;
       gamepos.ResetToBeginning();
       if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.Anqi_Cast, 3))
       {
           PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mRefinery, delegate
           {
               OnRefineryClick(null);
           }, XBModuleDefine.DefinePlayerGuide.Anqi_Cast, 3);
           return;
       }
   }


    /// <summary>
    /// Shows the main UI's plan container and book again, which AnQiAdornItem.ClickItem1 hid. The
    /// null check lets the panel close when the main UI is no longer open.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        AnQiMainUI NextUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineAnQi.MODULE_ID, 0) as AnQiMainUI;
        if (NextUI != null)
        {
            NextUI.mPlan.container.gameObject.SetActive(true);
            NextUI.mbook.SetActive(true);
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

    #region override ASteinUIBase function
    /// <summary>
    /// Removes any existing preview unit, then builds a new one from shapeItem.bipId and
    /// shapeItem.items.
    /// </summary>
    private void Load3DCharacter()
    {
        if (this.mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(this.mTxChar);
            this.mTxChar = null;
        }

        SpriteProtoData protoData = SpriteProtoData.Create(pmsg.shapeItem.bipId.ToString(), pmsg.shapeItem.items, false);
        if (this.mTxChar == null)
        {
            this.mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoData);
            this.mTxChar.OnLoadReadyInvoke = this.ResLoadReadyEvent;
            this.mTxChar.Enable();
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(this.mTxChar.Name);
            // The render camera is switched to perspective with a 45 degree field of view.
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 45f;
            this.mCharactorTexture.mainTexture = this.mTxChar.texture;
            // The model is offset from its default position by (0, 0.3, -47.7).
            this.mTxChar.model.transform.position = this.mTxChar.model.transform.position + new Vector3(0f, 0.3f, -47.7f);
            // The cast to float keeps the fraction: a scale of 150 becomes 1.5 and not 1.
            this.mTxChar.model.SetModelScale((float)pmsg.shapeItem.scale / 100);
        }
        else
        {
            this.mTxChar.ChangeView(protoData.bipResName, protoData.bodypartDic);
            this.mTxChar.model.SetModelScale((float)pmsg.shapeItem.scale / 100);
        }
    }


    #endregion

    public override void OnOpenBegin()
    {
    }

    #region Public methods

    public void OnClickClose()
    {
        SelfClose();
    }
    #endregion

    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
        
    }
    public override void OnStop(object param = null)
    {
        base.OnStop(param);
    }
}
