/*
 * Shows a synthesis panel that turns several copies of one source item into a target item, using
 * the mix formula looked up for the source goods id. OnStart records that id and formula.
 * OnPostWidgetAssemble binds named widgets to fields and click handlers. OnOpenComplete then fills
 * the bottom (source) and top (target) slots through SetPanelInfo. The buttons send server message
 * 524 with a mix count. FreshPanelData, UpdateSucResult and PlaySuccEff are public, so other code
 * can refresh the panel after a mix. All counts come from integer division of the held quantity
 * (mCurrentItemCount) by the formula's srcNum (mConsumeCount).
 */
using ProtoCommon;
using ProtoGoods;
using Albenor;
using Albenor.Commons.Network;
using UnityEngine;

public class OutfitProcessSynthesisUI : ASteinUIBase
{


    private UIIcon mTopItemIcon;

    private UISprite mTopQulitySprite;

    private UILabel mTopItemLabel;

    private UILabel mTopItemCountLabel;

    private UILabel mTopItemLevel;

    private GameObject mTopItemEffect;


    private UIIcon mBottomItemIcon;

    private UISprite mBottomQulitySprite;

    private UILabel mBottomCountLabel;

    private UILabel mBottomItemlabel;

    private UILabel mBottomItemLevel;

    private GameObject mBottomItemEffect;

    private GameObject mGoldgo;

    private CommonConsumeHelper mConsume;



    /// <summary>
    /// Goods id of the source item. It stays -1 until OnStart or FreshPanelData receives an
    /// OutfitProcessData.
    /// </summary>
    private int mSrcId = -1;

    private OutfitProcessData mCurrentData;


    private ProtoGoods.GoodsMixFormulaItem mCurrentMixFormulaItem;

    private ItemCell mSourcesItemCell;


    private ItemCell mTargetItemCell;



    /// <summary>
    /// Copies consumed per mix, taken from the formula's srcNum in SetPanelInfo. Every count
    /// divides by it, so a zero here throws DivideByZeroException.
    /// </summary>
    private int mConsumeCount;




    /// <summary>
    /// Formula fee. A value of zero or less hides the gold consume widget instead of showing the
    /// cost.
    /// </summary>
    private int mConsumeGoldCount;





    /// <summary>
    /// Recomputed only when SetPanelInfo runs with isreset true.
    /// </summary>
    private int mCanSynthesisCount;





    private int mCurrentSynthesisCount;



    /// <summary>
    /// Mix count of the last request, stored before SendComposeReq clamps it, so it can be 0.
    /// FreshPanelData adds it to mCurrentSynthesisCount when the same item is refreshed.
    /// </summary>
    private int mCurrentSucCount;






    private GameObject mAnimatioRoot;

    private TweenPosition mTweenpos;



    private float mAnimatioTime = 0.5f;



    private ParticleEffectProxy mParticleEffect;

    private GameObject mSynthesisEffectgo;

    private GameObject mSynthesisOneEffectgo;


    private GameObject mTopItemGo;

    private GameObject mBotttomGo;

    private GameObject mTopEmptyGo;

    private GameObject mBottomEmptyGo;

    private ItemManager mItemManager;

    /// <summary>
    /// Source id last shown. FreshPanelData compares mSrcId against it to choose between a full
    /// reset and a plain refresh.
    /// </summary>
    private int mPreId = -1;

    /// <summary>
    /// Quantity of the source goods the player holds, re-read from the item manager in SetPanelInfo
    /// and UpdateSucResult.
    /// </summary>
    private int mCurrentItemCount;
    private GameObject succEffObj;
    /// <summary>
    /// Success effect proxy, created lazily by PlaySuccEff and reused across plays. OnCloseComplete
    /// terminates and clears it.
    /// </summary>
    private ParticleEffectProxy effect1;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    /// <summary>
    /// A null param clears the cells and the formula. Any other non-OutfitProcessData leaves mSrcId
    /// as it was. mPreId is set to the new id, so a later FreshPanelData for the same item takes
    /// the non-reset branch.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            mSourcesItemCell = null;
            mTargetItemCell = null;
            mCurrentMixFormulaItem = null;
        }
        mCurrentData = param as OutfitProcessData;
        if (mCurrentData != null)
        {
            mSrcId = mCurrentData.itemData.data.goodsId;
            mPreId = mSrcId;
            mCurrentMixFormulaItem = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(mSrcId);
        }
        mItemManager = RoleCharacter.GetInstance().RolePlayer.itemManager;
    }



    /// <summary>
    /// Reacts only to count changes of the current source goods and refreshes without resetting the
    /// possible-mix count.
    /// </summary>
    private void UpdatePanelInfo(ItemCellUpdateType type, ItemCell cell)
    {
        if (type == ItemCellUpdateType.Count)
        {
            if (cell.data != null)
            {
                if (cell.data.goodsId == mSrcId)
                {
                    SetPanelInfo(false);
                }
            }      
        }
    }

    /// <summary>
    /// With no formula, the panel switches to its empty placeholders. If the source cell cannot be
    /// found, the method returns after the gold step, and both item slots keep whatever they showed
    /// before.
    /// </summary>
    private void SetPanelInfo(bool isreset)
    {
        if (mCurrentMixFormulaItem == null)
        {
            SetPanelEmpty(true);
            return;
        }
        SetPanelEmpty(false);
        mConsumeCount = mCurrentMixFormulaItem.srcNum;
        mConsumeGoldCount = mCurrentMixFormulaItem.fee;

        if(mConsumeGoldCount <=0)
            mGoldgo.SetActive(false);
        else
        {
            mGoldgo.SetActive(true);
            // Type 5 is passed to the consume helper together with the fee.
            mConsume.SetTypeValue(5,mConsumeGoldCount);
        }

        mSourcesItemCell = OutfitDataManager.GetInstance().GetItemCellById(mSrcId);
        if (mSourcesItemCell == null)
        {
            return;
        }
        mBottomItemIcon.IconID = mSourcesItemCell.data.imageId;
        CommonTools.SetQuality(mBottomQulitySprite, mSourcesItemCell.data.qualityType);
        CommonTools.SetGoodsLevel(mBottomItemLevel, mSourcesItemCell);
        CommonTools.SetGoodsEffect(mBottomItemEffect, mSourcesItemCell.data.effectId);
        string color = CommonTools.GetColorByQuality(mSourcesItemCell.data.qualityType);
        mBottomItemlabel.text = mSourcesItemCell.data.name;

        // Example: holding 7 with srcNum 3 gives a white "7/3", while holding 2 gives a red "2/3".
        // The [rrggbb]…[-] tags are NGUI label colour markup.
        mCurrentItemCount = mItemManager.GetItemNumByGoodsId(mSourcesItemCell.data.goodsId);
        if (mCurrentItemCount >= mConsumeCount)
        {
            mBottomCountLabel.text = string.Format("[ffffff]{0}/{1}[-]", mCurrentItemCount, mConsumeCount);
        }
        else
        {
            mBottomCountLabel.text = string.Format("[ff0000]{0}/{1}[-]", mCurrentItemCount, mConsumeCount);
        }

        // The target cell is rebuilt on every call from targetInfo. The type field picks the data
        // subclass, Init fills it, and the result is wrapped in an ItemCell used for display and
        // for top tips.
        GoodsDataType type = (GoodsDataType)mCurrentMixFormulaItem.targetInfo.commonItem.type;
        ItemDataBase item = ItemDataBase.CreateGoodsDataByType(type);
        item.Init(mCurrentMixFormulaItem.targetInfo);
        ItemCell cell = new ItemCell();
        cell.SetData(item);
        mTargetItemCell = cell;
        mTopItemIcon.IconID = mTargetItemCell.data.imageId;
        CommonTools.SetQuality(mTopQulitySprite, mTargetItemCell.data.qualityType);
        string color2 = CommonTools.GetColorByQuality(mTargetItemCell.data.qualityType);
        mTopItemLabel.text = mTargetItemCell.data.name;
        mTopItemIcon.IconID = mTargetItemCell.data.imageId;
        CommonTools.SetGoodsLevel(mTopItemLevel, cell);
        CommonTools.SetGoodsEffect(mTopItemEffect, cell.data.effectId);
        if (isreset)
        {
            // Example: 7 held with srcNum 3 gives 2 possible mixes; the remainder of 1 is dropped
            // by integer division.
            mCanSynthesisCount = mCurrentItemCount / mConsumeCount;
            UpdateTopItemCountInfo(true);
        }
        else
        {
            UpdateTopItemCountInfo(false);
        }
    }

    /// <summary>
    /// Toggles the item slots against the empty placeholders. The slot objects are null-checked,
    /// but the gold and placeholder objects are dereferenced directly.
    /// </summary>
    private void SetPanelEmpty(bool isempty)
    {
        if (mTopItemGo != null)
        {
            mTopItemGo.SetActive(!isempty);
        }
        if (mBotttomGo != null)
        {
            mBotttomGo.SetActive(!isempty);
        }
        mGoldgo.SetActive(!isempty);

        mTopEmptyGo.SetActive(isempty);
        mBottomEmptyGo.SetActive(isempty);
    }



    /// <summary>
    /// Shows how many mixes current holdings allow, red when none, e.g. 7/3 shows "[ffffff]2" and
    /// 2/3 shows "[ff0000]0". It also zeroes mCurrentSynthesisCount.
    /// </summary>
    private void UpdateTopItemCountInfo( bool isreset)
    {
        mCurrentSynthesisCount = 0;
        int count = mCurrentItemCount/mConsumeCount;
        if (count == 0)
        {
            mTopItemCountLabel.text = "[ff0000]" + count;
        }
        else
        {
            mTopItemCountLabel.text = "[ffffff]" + count;
        }
    }



    public override int[] BackBgUI
    {
        get
        {
            return new int[] {13,0};
        }
    }

    public override void OnOpenBegin()
    {


    }

    public override void OnStop(object param = null)
    {

    }

    /// <summary>
    /// Runs once per assembled widget and routes it by GameObject name. Names that match no case
    /// are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mTopItemIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "ItemName":
                mTopItemLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "ItemNumber":
                mTopItemCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon_b":
                mBottomItemIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "ItemName_b":
                mBottomItemlabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "ItemNumber_b":
                mBottomCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AnimationRoot":
                mAnimatioRoot = widget.widgetGo;
                break;
            case "Synthesis":
                // The button's GameObject is also kept as the anchor for the click particle
                // effect.
                UIEventListener.Get(widget.widgetGo).onClick = OnClickSynthesisBtn;
                mSynthesisEffectgo = widget.widgetGo;
                break;
            case "SynthesisOne":
                UIEventListener.Get(widget.widgetGo).onClick = OnClcikSynthesisOneBtn;
                mSynthesisOneEffectgo = widget.widgetGo;
                break;
            case "GoodItemTop":
                mTopQulitySprite = widget.widgetGo.GetComponent<UISprite>();
                mTopItemGo = widget.widgetGo;
                break;
            case "GoodItemBottom":
                mBottomQulitySprite = widget.widgetGo.GetComponent<UISprite>();
                mBotttomGo = widget.widgetGo;
                break;
            case "TopEmpty":
                mTopEmptyGo = widget.widgetGo;
                // Placeholders start hidden, and SetPanelEmpty shows them later.
                mTopEmptyGo.SetActive(false);
                break;
            case "BottomEmpty":
                mBottomEmptyGo = widget.widgetGo;
                mBottomEmptyGo.SetActive(false);
                break;
            case "TopBtnClick":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickTopTips;
                break;
            case "BottomBtnClick":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickBottomTips;
                break;
            case "SuccEff":
                succEffObj = widget.widgetGo;
                break;
            case "ItemLevel":
                 mTopItemLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ItemEffect":
                 mTopItemEffect = widget.widgetGo;
                break;
            case "ItemLevel_b":
                mBottomItemLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ItemEffect_b":
                 mBottomItemEffect = widget.widgetGo;
                break;
            case "Consume":
                mGoldgo = widget.widgetGo;
                // The consume helper is added at runtime, so each assembly of this widget attaches
                // a new component.
                mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume.Init(false,true);
                break;
        }
    }

    private void OnClickBottomTips(GameObject go)
    {
        // Opens tips for whatever source cell SetPanelInfo last stored, which is null before the
        // first successful fill.
        TipsUtils.OpenTips(TipsSource.RoleOutfitBag,mSourcesItemCell);
    }

    private void OnClickTopTips(GameObject go)
    {
        TipsUtils.OpenTips(TipsSource.RoleOutfitBag, mTargetItemCell);
    }


    /// <summary>
    /// Asks for as many mixes as holdings allow. A count of 0 is raised to 1 by SendComposeReq, and
    /// text 386 is shown instead when no source cell is known.
    /// </summary>
    private void OnClcikSynthesisOneBtn(GameObject go)
    {
        if (mSourcesItemCell == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(386, false), 3);
            return;
        }
        int maxCount = mCurrentItemCount / mConsumeCount == 0?mConsumeCount: mCurrentItemCount / mConsumeCount*mConsumeCount;
        if (maxCount > 2)
        {
            int count = mCurrentItemCount/mConsumeCount;
            SendComposeReq(count);
        }
        else
        {
            int count = mCurrentItemCount/mConsumeCount;
            SendComposeReq(count);
        }

        PlayEffect(mSynthesisOneEffectgo);
    }

    /// <summary>
    /// Requests exactly one mix and plays the click effect on the button.
    /// </summary>
    private void OnClickSynthesisBtn(GameObject go)
    {
        if (mSourcesItemCell == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(386, false), 3);
            return;
        }
        SendComposeReq(1);
        PlayEffect(mSynthesisEffectgo);
    }

    /// <summary>
    /// Public counterparts of the two buttons, without the source-cell check or the click effect.
    /// </summary>
    public void SendComposeOneKey(object data)
    {
        int count = mCurrentItemCount/mConsumeCount;
        SendComposeReq(count);
    }

    public void SendCompose(object data)
    {
        SendComposeReq(1);
    }

    /// <summary>
    /// Builds a C0524 request for the current source id, with mixNum clamped to at least 1. It
    /// fills the notification registered under 524 and sends it without waiting for a reply.
    /// </summary>
    public void SendComposeReq(int count)
    {
        mCurrentSucCount = count;
        C0524_GoodsMixExecReqMessage msg = new C0524_GoodsMixExecReqMessage();
        msg.srcId = mSrcId;
        msg.mixNum = Mathf.Max(1, count);
        Notification notification = GameServerHelper.GetInstance().GetMessage(524);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }


    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Filling happens here rather than in OnStart so that the widget fields are already bound.
        SetPanelInfo(true);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Removes any TweenPosition left on the animation root so it does not persist past
        // closing.
        if (mAnimatioRoot.GetComponent<TweenPosition>() != null)
        {
            mTweenpos = mAnimatioRoot.GetComponent<TweenPosition>();
            GameObject.Destroy(mTweenpos);
        }
        if (effect1 != null)
        {
            effect1.Terminate();
            effect1 = null;
        }
    }

    /// <summary>
    /// A null param shows the empty state and updates nothing else. A new source id triggers a full
    /// reset and is remembered. The same id adds the last request's count and refreshes without
    /// recomputing mCanSynthesisCount.
    /// </summary>
    public void FreshPanelData(object param)
    {
        if (param == null)
        {
            SetPanelEmpty(true);
        }
        mCurrentData = param as OutfitProcessData;
        if (mCurrentData != null)
        {
            // When the item data is null, mSrcId and the formula keep their previous values.
            if (mCurrentData.itemData.data != null)
            {
                mSrcId = mCurrentData.itemData.data.goodsId;
                mCurrentMixFormulaItem = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(mSrcId);
            }
            if (mSrcId != mPreId)
            {
                SetPanelInfo(true);
                mPreId = mSrcId;
            }
            else
            {
                mCurrentSynthesisCount += mCurrentSucCount;
                SetPanelInfo(false);
            }
        }
    }

    public void UpdateSucResult()
    {
        // Re-reads the held quantity, then redraws the top count. Only the flag passed differs,
        // depending on whether the source cell still exists.
        ItemCell sourIc = OutfitDataManager.GetInstance().GetItemCellById(mSrcId);
        mCurrentItemCount = mItemManager.GetItemNumByGoodsId(mSrcId);
        if (sourIc == null)
        {
            //源材料已经空了
            UpdateTopItemCountInfo(true);
        }
        else
        {
            UpdateTopItemCountInfo(false);
        }
    }

    private void PlayEffect(GameObject go)
    {
        // A fresh local proxy is created on every click and is not stored, so OnCloseComplete
        // never terminates it.
        ParticleEffectProxy mParticleEffect = new ParticleEffectProxy(go);
        mParticleEffect.SetAttachToPanel(true);
        mParticleEffect.Play(23264.ToString(), false);
    }


    public void PlayerOneSynthesisEffect()
    {
    }

    public void PlaySuccEff()
    {

        if (effect1 == null)
        {
            effect1 = new ParticleEffectProxy(succEffObj);
           
        }
        effect1.SetAttachToPanel(true);
        effect1.Play(23473.ToString(), false);
        // Scale is set after Play on every call, so reused proxies are reset to 1 each time.
        effect1.SetScale(1f);
        // The success effect is paired with UI sound 207.
        UIFuncAudioManager.GetInstance().Play(207);

    }




}
