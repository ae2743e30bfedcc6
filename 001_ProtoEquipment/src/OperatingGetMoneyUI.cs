/*
 * Runs a token-gain panel. OnStart takes a C1750 panel response, fills the labels and history grid
 * in RefreshUI, and loads a 3D model preview into a render texture. The GetMoney button sends a
 * 1751 request. RefreshGetMoney takes the C1751 response, copies the remaining times and next cost
 * into the stored panel message, appends a record to OperatingGetMoneyInfo.mList, restarts the
 * effect and refreshes. OperatingGetMoneyItem renders one history record.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoGoodsCommon;
using ProtoLucky;

/// <summary>
/// One history record holding the token type, the amount gained and the crit multiplier.
/// </summary>
public class OperatingGetMoneyInfo
{
    public int type;
    public int value;
    public int crit;

    /// <summary>
    /// Static, so the history is shared by every panel instance and outlives any one of them.
    /// RefreshGetMoney appends to the end and RefreshUI shows the whole list.
    /// </summary>
    public static List<OperatingGetMoneyInfo> mList = new List<OperatingGetMoneyInfo>();
}

public class OperatingGetMoneyItem : ASUIItemBase
{
    private UILabel mValue;
    private UILabel mCrit;
    
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Value":
                mValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lucky":
                mCrit = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        OperatingGetMoneyInfo data = content as OperatingGetMoneyInfo;

        // Example: a value of 50 shows the token type name followed by ":   +50".
        mValue.text = CommonTools.GetTokenTypeName(data.type) + ":   +" + data.value;
        // The crit label appears only for a multiplier above 1, so crit 3 shows "x3". Crit 1 or 0
        // hides it, although its text is still set.
        mCrit.gameObject.SetActive(data.crit > 1);
        mCrit.text = "x" + data.crit;

    }
}

public class OperatingGetMoneyUI : ASteinUIBase
{
    ContainerWidget mGrid;              //  钱币获取记录
    GameObject mEffect;                 //  点击按钮后的特效
    GameObject mGetMoney;               //  点击获取钱币按钮
    UILabel mTip;
    UILabel mTittle;                    //  标题
    UILabel mCost;                      //  费用
    UILabel mLeftTime;                  //  剩余次数
    UISprite mCostSprite;
    UIScrollView mGridPanel;

    UIRenderPreviewModel txChar;
    UITexture modelTexture;
    UI3DCharacterRotate characterRotate;

    public C1750_LuckyPanelRespMessage mMsg;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Grid":
                mGrid = widget as ContainerWidget;
                break;
            case "Panel":
                mGridPanel = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "Effect": 
                {
                    mEffect = widget.widgetGo;
                    // The effect starts hidden. Its particle is started here once, and
                    // RefreshGetMoney shows it by toggling the object.
                    mEffect.gameObject.SetActive(false);
                    // 粒子特效
                    ParticleEffectProxy proxy = new ParticleEffectProxy(mEffect);
                    proxy.SetAttachToPanel(true);
                    proxy.SetScale(1f);
                    proxy.Play(23373.ToString(), false);
                }
                break;
            case "GetMoney":
                {
                    mGetMoney = widget.widgetGo;
                    UIEventListener.Get(mGetMoney).onClick = OnGetMoneyClick;
                }
                break;
            case "Tip":
                mTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tittle":
                mTittle = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Cost":
                mCost = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CostSprite":
                mCostSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "LeftTime":
                mLeftTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "character_rotate":
                // The rotation component is added at assemble time and aimed at the model in
                // Load3DCharacter.
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            default:
                break;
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

    public override void OnStart(object param = null)
    {
        mMsg = param as C1750_LuckyPanelRespMessage;

        // OnStart dereferences mEffect and the labels, so the widgets must be assembled before it
        // runs.
        mEffect.gameObject.SetActive(false);
        RefreshUI();
        Load3DCharacter();
    }

    public override void OnStop(object param = null)
    {
    }

    public override int[] BackBgUI
    {
        get { return new int[] { 44, 0 }; }
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        OperatingGetMoneyItem item = SteinGeneralUtils.EnsureComponent<OperatingGetMoneyItem>(Module.LoadGameObject("GetMoneyItem"));
        mGrid.SetPrefab(item);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Removes the preview unit from the render texture manager when the panel closes.
        if (null != txChar)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

    #region OnClick

    private void OnGetMoneyClick(GameObject pObj)
    {
        // No fields are set on the request body here. RefreshGetMoney takes the matching response
        // type.
        C1751_LuckyExecuteReqMessage pMsg = new C1751_LuckyExecuteReqMessage();
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(1751);
        msg.SetData(pMsg);
        GameServerHelper.GetInstance().SendMessage(msg);
    }
    #endregion

    #region Refreash
    public void RefreshUI()
    {
        //  判断领取次数是否有了
        ColorUtils.GraySprite(mGetMoney.GetComponent<UISprite>(), mMsg.surplusTimes <= 0);

        if (mMsg.surplusTimes <= 0)
        {
            mLeftTime.text = string.Format(ManualLangCommon.GetString(1000596), mMsg.surplusTimes, mMsg.maxTimes); 
        }
        else
        {
            mLeftTime.text = string.Format(ManualLangCommon.GetString(1000597), mMsg.surplusTimes, mMsg.maxTimes); 
        }
        mTittle.text = mMsg.title;
        mTip.text = mMsg.desc;
        // A zero cost shows a fixed text instead of "0".
        if (mMsg.tokenCost.num == 0)
        {
            mCost.text = ManualLangCommon.GetString(51012);
        }
        else
        {
            mCost.text = mMsg.tokenCost.num.ToString();
        }
        mCostSprite.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg.tokenCost.type);

        // The grid is rebuilt from the full history on each refresh. It is then scrolled to the
        // end of its vertical range (drag amount y = 1) so the most recently appended record is in
        // view.
        mGrid.container.Clear();
        mGrid.SetContents(OperatingGetMoneyInfo.mList.ToArray());
        mGridPanel.SetDragAmount(0, 1, false);
    }

    public void RefreshGetMoney(C1751_LuckyExecuteRespMessage pMsg)
    {
        // The stored panel message takes the next cost and next gain, so RefreshUI shows what the
        // following attempt will cost.
        mMsg.surplusTimes = pMsg.surplusTimes;
        mMsg.maxTimes = pMsg.maxTimes;
        mMsg.tokenCost = pMsg.tokenNextCost;
        mMsg.tokenGain = pMsg.tokenNextGain;

        OperatingGetMoneyInfo info = new OperatingGetMoneyInfo();
        info.crit = pMsg.crit;
        // The record uses pMsg.tokenGain, the gain from this attempt, while mMsg.tokenGain was
        // given the next gain above.
        info.value = pMsg.tokenGain.num;
        info.type = pMsg.tokenGain.type;
        OperatingGetMoneyInfo.mList.Add(info);
        UIFuncAudioManager.GetInstance().Play(mMsg.sound);//  配置音效播放
        if (txChar != null)
        {
            txChar.model.PlayerRest();
        }
        // Turning the effect off and on again restarts it for each result.
        mEffect.gameObject.SetActive(false);
        mEffect.gameObject.SetActive(true);
        RefreshUI();
    }
    #endregion

	public void Load3DCharacter()
	{
        SpriteProtoData data = SpriteProtoData.Create(mMsg.shapeItem.bipId.ToString(), mMsg.shapeItem.items, false);
        
        // Any previous preview unit is removed first, so only one unit is held at a time.
        if(txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
        txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
        txChar.Enable();
        modelTexture.mainTexture = txChar.texture;

        txChar.model.AnimIdle();
        // Subtracting this vector raises the model by 0.2 and moves it 47 units in negative z.
        txChar.model.transform.position -= new Vector3(0, -0.2f, 47);
        // Scale is given in hundredths, so 120 becomes 1.2.
        txChar.model.SetModelScale(mMsg.shapeItem.scale / 100.0f);
        RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);
        // The render camera switches to perspective with a 25 degree field of view. The rotate
        // helper then targets the model with a starting rotation of 169 on its first axis.
        unit.camera.orthographic = false;
        unit.camera.fieldOfView = 25;
        characterRotate.target = txChar.model.transform;
        characterRotate.SetPerspectiveRotate();
        characterRotate.SetRotate(169,0);
	}
}
