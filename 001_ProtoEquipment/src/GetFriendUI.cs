/*
 * Shows a partner guide panel. OnStart reads a C0740_PartnerGuideRespMessage and writes its name,
 * description, quality and detail into labels colored by CommonTools.GetColorByQuality. It then
 * fills one attribute row per guide item and shows the partner's model through a render texture.
 * Widget references come from OnPostWidgetAssemble, which matches each assembled widget by
 * GameObject name, so it must have run before OnStart. The go button sends request 1021 with the
 * goId kept from the message, and OnCloseComplete releases the render-texture unit that
 * Load3DCharacter created.
 */
using UnityEngine;

public class GetFriendUI : ASteinUIBase
{
    #region Binder
    GameObject attrContainerObj;
    UILabel mTipsLbl;
    UILabel mGrowLbl;
    UILabel mTitleLbl;
    UILabel mFriendLbl;
    UILabel mQualityLbl;
    /// <summary>
    /// goId from the last message passed to OnStart; GoToBtnOnClick sends this value back in its
    /// request.
    /// </summary>
    int gotoid;

    /// <summary>
    /// Render-texture unit for the model: created on the first Load3DCharacter call, reused by
    /// later calls, and removed and cleared in OnCloseComplete.
    /// </summary>
    UIRenderPreviewModel mTxChar;
    UITexture mModelTexture;
    ParticleEffectProxy mEffect;
    #endregion

    public override void OnStart(object param = null)
    {
        ProtoPartner.C0740_PartnerGuideRespMessage msg = param as ProtoPartner.C0740_PartnerGuideRespMessage;
        mFriendLbl.text = string.Format("{0}{1}", CommonTools.GetColorByQuality(msg.quality), msg.partnerName);
        mTipsLbl.text = msg.des;

        mQualityLbl.text = string.Format("{0}{1}", CommonTools.GetColorByQuality(msg.quality), ManualLangCommon.GetString(1000604));//品质
        mGrowLbl.text = string.Format("");
        mTitleLbl.text = string.Format("{0}{1}", CommonTools.GetColorByQuality(msg.quality), msg.detail);
        gotoid = msg.goId;
        // Walks the child rows under the attribute container: rows past the item count are hidden,
        // and the rest get a name and a fill bar. This loop only hides rows and never reactivates
        // them, and items beyond the number of child rows are not shown.
        for (int i = 0; i < attrContainerObj.transform.childCount; i++)
        {
            Transform tmpItem = attrContainerObj.transform.GetChild(i);
            if (msg.guidePartnerItems.Count <= i)
            {
                tmpItem.gameObject.SetActive(false);
            }
            else
            {
                tmpItem.Find("mAttrNameLbl").GetComponent<UILabel>().text = msg.guidePartnerItems[i].name;
                // value is read as a percent, so 75 gives a fill amount of 0.75.
                tmpItem.Find("mValue").GetComponent<UISprite>().fillAmount = msg.guidePartnerItems[i].value /100.0f;
            }
        }
        Load3DCharacter(msg.shapeItem);
    }
    #region ASteinUIBase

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
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Binds each widget by its GameObject name; unlisted names return without binding
        // anything, and "3dEffect" is matched but binds nothing.
        switch (widget.widgetGo.name)
        {
            case "attrContainer":
                attrContainerObj = widget.widgetGo;
                break;
            case "mTipsLbl":
                mTipsLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "mGrowLbl":
                mGrowLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "mTitleLbl":
                mTitleLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "mFriendLbl":
                mFriendLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "mQualityLbl":
                mQualityLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "3dModel":
                {
                    mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                }
                break;
            case "3dEffect":
                break;

            default:
                return;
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
    public override void OnStop(object param = null)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Removes the model unit from the shared manager and clears the field, so the next
        // Load3DCharacter creates a fresh unit.
        if(mTxChar != null )
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
    }
    #endregion
    public void CloseBtnOnClick()
    {
        this.SelfClose();
    }
    public void GoToBtnOnClick()
    {
        ProtoProceed.C1021_ProceedGoReqMessage req = new ProtoProceed.C1021_ProceedGoReqMessage();

        // Takes the notification for message id 1021 from GameServerHelper, puts the request into
        // it and sends it.
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1021);
        req.goId = gotoid;
        notification.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);

    }
    /// <summary>
    /// 一下都是为了模型穿衣服...
    /// </summary>
    private void Load3DCharacter(ProtoCommon.ShapeItem pShapeItem)
    {
        // Builds sprite data from the shape's bip id, as a string, and its item list.
        var spriteInfo = SpriteProtoData.Create(pShapeItem.bipId.ToString(), pShapeItem.items, false);
        // The first load creates the unit, links its texture into mModelTexture, starts the idle
        // animation and lowers the model by 0.2. Later loads only change the existing model's view
        // to the new bip resource and body parts.
        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteInfo);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;
            mTxChar.model.AnimIdle();
            // The offset is applied only at creation, so it does not add up across reloads.
            mTxChar.model.transform.position -= Vector3.up * 0.2f;
        }
        else
        {
            mTxChar.model.ChangeView(spriteInfo.bipResName, spriteInfo.bodypartDic);
        }
    }
}
