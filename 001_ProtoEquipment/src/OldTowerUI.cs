/*
 * Drives the older tower panel from one C0260 panel message. OnStart stores the message and
 * OnOpenBegin reads it, so OnStart must run first with that message. OnOpenBegin hides the shared
 * top bars, fills the gates, rewards, reset and sweep state and a rotatable 3D partner preview,
 * and may then start a guide step. OnStop restores the bars and drops the item event, and
 * OnCloseComplete frees the preview. ClimbingTowerGate items show each gate's reward state and
 * raise an item event with its reward id, which the panel turns into a reward-panel request;
 * ClimbingTowerAwardGoods items show the reward goods.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;


public class ClimbingTowerUI : ASteinUIBase
{
    /// <summary>
    /// Kept only as the target of the close-panel guide step in RefreshGates.
    /// </summary>
    GameObject mCloseBtn;
    ContainerWidget mContain;
    ContainerWidget mAwardContain;

    UILabel mCurGate;
    UILabel mRecommondFight;
    GameObject mHighestGateObj;
    UILabel mHighestGate;
    UILabel mMyFight;
    UISprite mResetPriceIcon;
    UILabel mResetPrice;
    /// <summary>
    /// mResetFree holds the count text when no resets are left or the reset is free; mResetFree2
    /// holds it when a price is shown.
    /// </summary>
    UILabel mResetFree;
    UILabel mResetFree2;

    UIButton mSweepBtn;
    UISprite mSweepBtnSpr;

    UITexture mModelTexture;
    UI3DCharacterRotate mCharacterRotate;
    /// <summary>
    /// Render-texture preview of the partner, created on the first RefreshFellow and removed in
    /// OnCloseComplete.
    /// </summary>
    UIRenderPreviewModel mTxChar;
    UILabel mModelName;
    UILabel mModelDes;

    CommonCurrencyHelper currencyHelper;
    /// <summary>
    /// Panel data from OnStart; every request below reads its id, and OnClickShop reads its shopId.
    /// </summary>
    ProtoClimb.C0260_ClimbPanelRespMessage mMsg0260;

    /// <summary>
    /// Target of the start-climb guide step.
    /// </summary>
    GameObject mDekaronBtn;
    GameObject mShopBtn;

    public ClimbingTowerUI()
	{
	}

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Close":
                mCloseBtn = widget.widgetGo;
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "reward_container":
                mAwardContain = widget as ContainerWidget;
                break;
            case "money_component":
                // The helper is added here but only initialized in OnOpenBegin, which checks for
                // null in case the widget never arrived.
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "Gate":
                mCurGate = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RecommendFightnum":
                mRecommondFight = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HistoryLabel":
                mHighestGateObj = widget.widgetGo;
                break;
            case "HighestGate":
                mHighestGate = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Fight":
                mMyFight = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "icon_Sprite":
                mResetPriceIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "tip_Label":
                mResetPrice = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ResetTime2":
                mResetFree2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ResetTime":
                mResetFree = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SweepBtn":
                mSweepBtn = widget.widgetGo.GetComponent<UIButton>();
                mSweepBtnSpr = widget.widgetGo.GetComponentInChildren<UISprite>();
                break;
            case "CharactorTexture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "CharactorRotate":
                // The rotate component is added, not fetched, and RefreshFellow points it at the
                // preview model.
                mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "FellowName":
                mModelName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FellowDes":
                mModelDes = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "DekaronBtn":
                mDekaronBtn = widget.widgetGo;
                break;
            case "BTN_SHOP":
                mShopBtn = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        ClimbingTowerGate gateTemplate = SteinGeneralUtils.EnsureComponent<ClimbingTowerGate>(Module.LoadGameObject("ClimbingTowerGate"));
        mContain.SetPrefab(gateTemplate);
        ClimbingTowerAwardGoods goodsTemplate = SteinGeneralUtils.EnsureComponent<ClimbingTowerAwardGoods>(Module.LoadGameObject("RewardGoods"));
        mAwardContain.SetPrefab(goodsTemplate);
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override bool FullScreen { get { return true; } }

    /// <summary>
    /// Only stores the message; a param of another type stores null.
    /// </summary>
    public override void OnStart(object param)
    {
        mMsg0260 = param as ProtoClimb.C0260_ClimbPanelRespMessage;
    }

    public override UIAnimatorType OpenAnim { get { return UIAnimatorType.Custom; } }

    /// <summary>
    /// The top bar, the activity module and the role head are hidden here and shown again in
    /// OnStop, so the two methods must stay paired.
    /// </summary>
    public override void OnOpenBegin()
    {
        // 001 自定义顶栏
        CommonTools.ShowOrHideUI(false);//关顶栏
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);//自定义顶栏
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, false);//自定义顶栏

        if (currencyHelper != null)
        {
            currencyHelper.Init();
        }

        // The shop button is shown only for a positive shopId.
        mShopBtn.SetActive(mMsg0260.shopId > 0);

        // Gates are filled before the item event is hooked and before the guide checks, which read
        // the gate items.
        RefreshGates(mMsg0260.rewardItems);
        mContain.container.OnItemEvent += ContainerItemEvent;
        RefreshInfo(mMsg0260.panelItem);
        RefreshFellow(mMsg0260.rightItem);
        // Start Guide
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2042, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mDekaronBtn, OnClickStart, 2042, 4);
            return;
        }
        // Step Guide
        var data = PlayerGuideManager.GetInstance().GetPlayerGuide(2043, 1);
        // Without data for guide 2043 step 1 there is no gate guide to start.
        if (data == null)
        {
            return;
        }

        // The first gate at layer 5 with state 1, the state RefreshState marks with mRed, gets the
        // guide after condition "1" is marked reached; if no gate matches, no guide starts.
        for (int i = 0; i < mContain.container.Count; i++)
        {
            ClimbingTowerGate temp = mContain.container.GetItem(i) as ClimbingTowerGate;
            if (temp.mGate.layer == 5 && temp.mGate.state == 1)
            {
                PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "1", true);
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(temp.gameObject, temp.OnClickBtn, 2043, 1);
                return;
            }
        }
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// Reverses OnOpenBegin: drops the item handler and shows the three hidden bars again.
    /// </summary>
    public override void OnStop(object param)
    {
        mContain.container.OnItemEvent -= ContainerItemEvent;

        // 恢复
        CommonTools.ShowOrHideUI(true);//开顶栏
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, true);//自定义顶栏
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, true);//自定义顶栏
    }

    /// <summary>
    /// Frees the preview unit and nulls the field, so the next RefreshFellow builds a new one.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
    }

    /// <summary>
    /// Sweep, start and reset all send the tower id from mMsg0260, as message 263, 268 or 269; here
    /// reset has no confirmation step.
    /// </summary>
    public void OnClickSweep()
    {
        ProtoClimb.C0263_ClimbSweepReqMessage msg = new ProtoClimb.C0263_ClimbSweepReqMessage();
        msg.id = mMsg0260.id;
        Notification notification = GameServerHelper.GetInstance().GetMessage(263);
        notification.SetData<ProtoClimb.C0263_ClimbSweepReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickStart()
    {
        ProtoClimb.C0268_ClimbReqMessage msg = new ProtoClimb.C0268_ClimbReqMessage();
        msg.id = mMsg0260.id;
        Notification notification = GameServerHelper.GetInstance().GetMessage(268);
        notification.SetData<ProtoClimb.C0268_ClimbReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickReset()
    {
        ProtoClimb.C0269_ClimbResetReqMessage msg = new ProtoClimb.C0269_ClimbResetReqMessage();
        msg.id = mMsg0260.id;
        Notification notification = GameServerHelper.GetInstance().GetMessage(269);
        notification.SetData<ProtoClimb.C0269_ClimbResetReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickShop()
    {
        CommonTools.SendShopReq(mMsg0260.shopId);
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    /// <summary>
    /// A null list leaves the gates as they are; otherwise they are replaced and laid out by the
    /// container.
    /// </summary>
    public void RefreshGates(List<ProtoClimb.RewardItem> gates)
    {
        if (gates == null)
        {
            return;
        }

        mContain.SetContents(gates.ToArray());
        mContain.container.Reposition();
        // Close Ui Guide
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2043, 3))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, OnClickClose, 2043, 3);
            return;
        }
    }

    public void RefreshInfo(ProtoClimb.PanelItem info)
    {
        // show reward
        List<ItemCell> cells = CommonTools.GetItemCell(info.goodsItem,true);
        if (cells != null && cells.Count > 0)
        {
            mAwardContain.SetContents(cells.ToArray());
            mAwardContain.container.Reposition();
        }

        mCurGate.text = string.Format(ManualLangCommon.GetString(790, false), info.curLayer);
        mRecommondFight.text = info.battleScore.ToString();

        // The best-layer block is shown once maxLayer is 1 or more, but its text is set in all
        // cases.
        mHighestGateObj.SetActive(info.maxLayer >= 1);
        mHighestGate.text = string.Format(ManualLangCommon.GetString(790, false), info.maxLayer);

        mMyFight.text = RoleCharacter.GetInstance().RolePlayer.GetAtt(18).ToString();

        // The price icon is hidden first and shown only in the paid branch.
        mResetPriceIcon.gameObject.SetActive(false);
        // Three reset texts: with none left, text 796 shows the remaining count in red; a money of
        // 0 or less uses the free text 1001142; otherwise the price is shown between the two
        // labels.
        if (info.remainResetCount <= 0)
        {
            mResetFree.text = string.Format(ManualLangCommon.GetString(796, false), "[ff0000]" + info.remainResetCount, info.maxResetCount);
        }
        else if (info.money <= 0)
        {
            mResetFree.text = string.Format(ManualLangCommon.GetString(1001142, false), info.remainResetCount, info.maxResetCount);
        }
        else
        {
            mResetFree.text = string.Empty;
            mResetPriceIcon.gameObject.SetActive(true);
            mResetPriceIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(info.moneyType);
            mResetPrice.text = info.money.ToString() + ")";
            // " (" is joined to the max count and ")" to the price, so the two labels wrap the
            // icon: remain 2, max 3 and money 50 give 796 filled with 2 and "3 (", then the icon
            // and "50)".
            mResetFree2.text = string.Format(ManualLangCommon.GetString(796, false), info.remainResetCount, info.maxResetCount + " (");
        }

        // A false canSweep grays the sprite and disables the button.
        ColorUtils.GraySprite(mSweepBtnSpr, !info.canSweep);
        mSweepBtn.isEnabled = info.canSweep;
    }

    public void RefreshFellow(ProtoClimb.RightItem partner)
    {
        if(partner == null)
            return;

        mModelName.text = partner.name;
        mModelDes.text = partner.detail;
        
        // Builds the look from the shape's bipId and part items; it is used both to create the
        // preview and to change it.
        SpriteProtoData protoData = SpriteProtoData.Create(partner.shapeItem.bipId.ToString(), partner.shapeItem.items, false);
        // The first call creates and enables the unit, binds its texture, starts the idle
        // animation, moves the model 47 back on z and switches its camera to perspective.
        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoData);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;
            mTxChar.model.AnimIdle();
            mTxChar.model.transform.position -= new Vector3(0, 0, 47);

            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            unit.camera.orthographic = false;

            // scale is in hundredths, so 150 gives 1.5; the 1f keeps the division from being
            // integer, where 150 / 100 would give 1.
            mTxChar.model.SetModelScale(partner.shapeItem.scale*1f / 100);
        }
        else
        {
            // Later calls keep the unit and only swap the model's look and scale.
            mTxChar.model.ChangeView(protoData.bipResName, protoData.bodypartDic);
            mTxChar.model.SetModelScale(partner.shapeItem.scale * 1f / 100);
        }


        // The rotation target is set again on each call, so it follows the current model.
        mCharacterRotate.target = mTxChar.model.transform;
        mCharacterRotate.SetPerspectiveRotate();
    }

    /// <summary>
    /// Same reward-panel request as the newer panel, built from mMsg0260.id and the gate's rewardId
    /// passed as eventOp.
    /// </summary>
    public void ContainerItemEvent(int eventOp, ASUIItemBase item)
    {
        ProtoClimb.C0261_ClimbRewardPanelReqMessage msg = new ProtoClimb.C0261_ClimbRewardPanelReqMessage();
        msg.id = mMsg0260.id;
        msg.rewardId = eventOp;
        Notification notification = GameServerHelper.GetInstance().GetMessage(261);
        notification.SetData<ProtoClimb.C0261_ClimbRewardPanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}

/// <summary>
/// One gate in a gate container: shows its layer name, reward icon, quality color and a state mark.
/// </summary>
public class ClimbingTowerGate : ASUIItemBase
{
    UILabel mName;
    UIIcon mIcon;
    UISprite mIconSpr;
    UISprite mRed;
    UISprite mGetted;
    UISprite mQuality;
    /// <summary>
    /// Public so the guide in ClimbingTowerUI can read the gate's layer and state.
    /// </summary>
    public ProtoClimb.RewardItem mGate;

    public ClimbingTowerGate()
	{
	}

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                mIconSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Red":
                mRed = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Get":
                mGetted = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    /// <summary>
    /// A null content keeps the earlier gate; otherwise the gate is stored and its visuals and
    /// state are set.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;

        mGate = content as ProtoClimb.RewardItem;
        mName.text = string.Format(ManualLangCommon.GetString(1002574, false), mGate.layer);
        mIcon.IconID = mGate.iconId;
        mQuality.color = CommonTools.HexToRGB(CommonTools.GetColorByQuality(mGate.iconQuality));
        RefreshState();
    }

    /// <summary>
    /// Sets state 2, a gray icon with the Get mark, locally without any server message, then
    /// redraws.
    /// </summary>
    public void RefreshGet()
    {
        mGate.state = 2;
        RefreshState();
    }

    public void RefreshState()
    {
        // State 0 shows a normal icon with no marks, 1 a normal icon with the red mark, and 2 a
        // gray icon with the Get mark; other values leave the visuals as they were.
        switch (mGate.state)
        {
            case 0:
                {
                    ColorUtils.GraySprite(mIconSpr, false);
                    mRed.gameObject.SetActive(false);
                    mGetted.gameObject.SetActive(false);
                    break;
                }
            case 1:
                {
                    ColorUtils.GraySprite(mIconSpr, false);
                    mRed.gameObject.SetActive(true);
                    mGetted.gameObject.SetActive(false);
                    break;
                }
            case 2:
                {
                    ColorUtils.GraySprite(mIconSpr, true);
                    mRed.gameObject.SetActive(false);
                    mGetted.gameObject.SetActive(true);
                    break;
                }
        }
    }

    /// <summary>
    /// Raises the container item event with rewardId, which the panel's ContainerItemEvent sends
    /// on.
    /// </summary>
    public void OnClickBtn()
    {
        InvokeItemEvent(mGate.rewardId);
    }
}

/// <summary>
/// One reward goods cell, filled from an ItemCell.
/// </summary>
public class ClimbingTowerAwardGoods : ASUIItemBase
{
    UISprite mQuality;
    UIIcon mIcon;
    UILabel mNum;
    UISprite mLock;
    GameObject mEffect;
    UILabel mLevel;
    UISprite mChip;
    ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "frame":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "lock":
                mLock = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "num":
                mNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LEVEL":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;

        mCell = content as ItemCell;

        gameObject.SetActive(true);
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        mIcon.IconID = mCell.data.imageId;


        // A count of 1 or less shows no number.
        mNum.text = mCell.count > 1 ? mCell.count.ToString() : string.Empty;

        // The lock is shown for any bindType other than 0.
        NGUITools.SetActive(mLock.gameObject, !(mCell.data.bindType == 0));
        
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    /// <summary>
    /// Opens tips for the cell set by the last SetContentImpl.
    /// </summary>
    public void OnShowTips()
    {
        TipsUtils.OpenTips(TipsSource.None,mCell);
    }
}
