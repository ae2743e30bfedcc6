/*
 * Shows a newest-offer panel: a featured reward item, a list of further rewards, a price, a
 * remaining-times counter and a rotatable 3D model preview. OnStart stores the C2900 detail
 * response, ManualAssembleUI gives the reward container its item prefab, and OnOpenComplete fills
 * every widget from the stored message. Buying either starts a charge flow (C2805) and closes the
 * operating UI, or sends a direct purchase (C2901). The C2901 response then comes back through
 * UpdateNewestBuyMessage to refresh the counter. Load3DCharacter and ResReadyEvent share mScale,
 * so the model's scale is applied both right away and when its resources finish loading.
 */
using UnityEngine;
using ProtoCommon;
using ProtoMarket;
using ProtoCharge;
using Albenor.Commons.Network;

public class OperatingNewPreferential : ASteinUIBase
{


    private ContainerWidget mContain;
    private UILabel mPriceLabel;//价格
    private UILabel mTime;//时间
    private UILabel mLabel;//已选次数
    private UILabel mTypeLabel;//类型
    private UISprite mBtnIcon;
    private GameObject mModel_texture;
    private UI3DCharacterRotate mCharacter_rotate;
    /// <summary>
    /// Model scale derived from the shape data in Load3DCharacter and reapplied by ResReadyEvent
    /// once loading completes.
    /// </summary>
    private float mScale = 1f;
    private GameObject mRechargeBtn;
    /// <summary>
    /// Detail response from OnStart; OnOpenComplete and OnClickRecharges read it without null
    /// checks.
    /// </summary>
    private ProtoMarket.C2900_NewestDetailRespMessage mMsg2900;
    private UILabel numLabel;
    private UISprite qualityFrame;
    private UIIcon icon;
    private UISprite bind;
    public UIButton mClick;
    private UILabel levelLabel;
    private UILabel nameLabel;
    private GameObject mEffect;
    private UISprite mChip;
    /// <summary>
    /// Featured reward set by SetContentImpl and passed to the tips window by OnClickGoods.
    /// </summary>
    private ItemCell mCell;
    private UIRenderPreviewModel mTxChar;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;

            case "PriceLabel":
                mPriceLabel = (widget as SUILableWidget).lable;
                break;

            case "Time":
                mTime = (widget as SUILableWidget).lable;
                break;

            case "LabelBtn":
                mLabel = (widget as SUILableWidget).lable;
                break;

            case "Type":
                mTypeLabel = (widget as SUILableWidget).lable;
                break;

            case "model_texture":
                mModel_texture = widget.widgetGo;
                break;
            case "BtnIcon":
                mBtnIcon = (widget as SUISpriteWidget).sprite;
                break;
            case "character_rotate":
                // Adds a rotation component to the widget rather than fetching one;
                // Load3DCharacter later points it at the model.
                mCharacter_rotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "RechargeBtn":
                mRechargeBtn = widget.widgetGo;
                UIEventListener.Get(mRechargeBtn.gameObject).onClick = OnClickRecharges;
                break;
            case "QUALITY":
                qualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "ICON":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "BIND":
                bind = (widget as SUISpriteWidget).sprite;
                break;
            case "COUNT":
                numLabel = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                levelLabel = (widget as SUILableWidget).lable;
                break;
            case "Name":
                nameLabel = (widget as SUILableWidget).lable;
                break;
            case "CLICK":
                mClick = (widget as SUIButtonWidget).button;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }
    public override void OnStart(object param = null)
    {
        mMsg2900 = param as ProtoMarket.C2900_NewestDetailRespMessage;
    }

    public override void OnOpenBegin()
    {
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
        get { return "Main"; }
    }

    protected override void ManualAssembleUI()
    {
        // Loads the LIMIT_GOODS_ITEM object, makes sure it has a LimitActivityGoods component, and
        // uses it as the container's prefab, so ItemCell contents set later are rendered with it.
        LimitActivityGoods itemtip = SteinGeneralUtils.EnsureComponent<LimitActivityGoods>(base.Module.LoadGameObject("LIMIT_GOODS_ITEM"));
        mContain.SetPrefab(itemtip);
    }

    public override void OnOpenComplete()
    {
        mTime.text = mMsg2900.baseItem.times;



        // The first reward is shown as the featured item and the rest go to the list. For 4
        // rewards, indices 1–3 fill the container. At least one reward is required, because
        // cells[0] is read unconditionally.
        System.Collections.Generic.List<ItemCell> cells = CommonTools.GetItemCell(mMsg2900.rewards);

        System.Collections.Generic.List<ItemCell> cell = new System.Collections.Generic.List<ItemCell>();
        for (int i = 0; i < cells.Count; i++)
        {
            if (i > 0)
            {
                cell.Add(cells[i]);
            }
        }
        mContain.SetContents(cell.ToArray());
        mContain.container.Reposition();


        SetContentImpl(cells[0]);


        //价格
        if (mMsg2900.chargeCode != null && mMsg2900.chargeCode.productType == 1)
        {
            NGUITools.SetActive(mBtnIcon.gameObject, false);
            NGUITools.SetActive(mPriceLabel.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(mBtnIcon.gameObject, true);
            NGUITools.SetActive(mPriceLabel.gameObject, true);
            mBtnIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg2900.tokenType);
            mPriceLabel.text = mMsg2900.price.ToString();
        }


        //已选次数
        mLabel.text = string.Format(ManualLangCommon.GetString(69103), mMsg2900.surplusTimes);
        //按钮字
        mRechargeBtn.transform.Find("Label").GetComponent<UILabel>().text = mMsg2900.btName;

        Load3DCharacter(mMsg2900.baseItem.shape, mModel_texture.GetComponent<UITexture>());

    }
    public void SetContentImpl(object content)
    {
        // Accepts an object but expects an ItemCell. It fills the featured item widgets, shows the
        // bind mark only when bindType equals 1, and keeps the cell for the tips click.
        mCell = content as ItemCell;

        //装备类型
        mTypeLabel.text = mCell.data.name;

        base.gameObject.SetActive(true);
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;
        NGUITools.SetActive(numLabel.gameObject, true);
        numLabel.text = CommonTools.GetChineseAmount(mCell.count);
        NGUITools.SetActive(bind.gameObject, mCell.data.bindType == 1);
        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);

        CommonTools.SetGoodsLevel(levelLabel, mCell);

        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);

    }


    /// <summary>
    /// 购买
    /// </summary>
    /// <param name="obj"></param>
    public void OnClickRecharges(object obj)
    {
        // With productType 1, sends a C2805 prepare-buy request and closes both the operating main
        // UI and this panel. Every other case, including a null chargeCode, sends a C2901 buy
        // request for the market id and leaves the panel open for the response.
        if (mMsg2900.chargeCode != null && mMsg2900.chargeCode.productType == 1)
        {
            C2805_ChargePrepBuyGoodsReqMessage msg = new C2805_ChargePrepBuyGoodsReqMessage();
            msg.requestCode = mMsg2900.chargeCode;
            Notification req2805 = GameServerHelper.GetInstance().GetMessage(2805);
            req2805.SetData<C2805_ChargePrepBuyGoodsReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(req2805);

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_NEWS_Preferential);
        }
        else
        {
            C2901_NewestBuyReqMessage msg = new C2901_NewestBuyReqMessage();
            msg.marketId = mMsg2900.baseItem.marketId;
            Notification req2901 = GameServerHelper.GetInstance().GetMessage(2901);
            req2901.SetData<C2901_NewestBuyReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(req2901);
        }
    }

    /// <summary>
    /// Callback for when the preview model has loaded; applies mScale, which Load3DCharacter set
    /// earlier.
    /// </summary>
    void ResReadyEvent()
    {
        if (mTxChar != null && mTxChar.model != null)
        {
            mTxChar.model.SetModelScale(mScale);
        }
    }


    void Load3DCharacter(ShapeItem item, UITexture texture)
    {
        // A null shape skips the preview, and the texture is left unassigned.
        if (item != null)
        {
            SpriteProtoData data = SpriteProtoData.Create(item.bipId.ToString(), item.items, false);

            // Creates a render-texture preview unit and shows its output in the given UITexture.
            // It then sets the camera's orthographic size to 2, lowers the model by 0.4 and turns
            // it 145 degrees about Y before applying the shape's parts.
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            mTxChar.Enable();
            mTxChar.OnLoadReadyInvoke = ResReadyEvent;
            texture.mainTexture = mTxChar.texture;
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            unit.camera.orthographicSize = 2.0f;
            mTxChar.model.transform.position += new Vector3(0, -0.4f, 0);
            mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(0, 145f, 0));
            mTxChar.ChangeView(data.bipResName, data.bodypartDic);
            // shape.scale is a percentage, and 0 means 1. For example, 150 gives 1.5. It is
            // applied now and again in ResReadyEvent, so it holds whether or not the model is
            // ready yet.
            if (item.scale == 0)
            {
                mScale = 1f;
            }
            else
            {
                mScale = item.scale / 100f;
            }
            if (mTxChar != null && mTxChar.model != null)
            {
                mTxChar.model.SetModelScale(mScale);
            }
            // The rotator turns the loaded model and starts at 150 degrees.
            mCharacter_rotate.target = mTxChar.model.transform;
            mCharacter_rotate.SetPerspectiveRotate();
            mCharacter_rotate.SetRotate(150f, 0);
        }
    }
    public void UpdateNewestBuyMessage(object param)
    {
        // Null input is ignored. Otherwise the remaining count from the C2901 response replaces
        // the label text.
        if (param == null)
        {
            return;
        }
        C2901_NewestBuyRespMessage msg = param as C2901_NewestBuyRespMessage;
        mLabel.text = string.Format(ManualLangCommon.GetString(69103), msg.suplusTimes);
    }
    /// <summary>
    /// Opens the item tips for the featured reward, so SetContentImpl must have run first.
    /// </summary>
    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
