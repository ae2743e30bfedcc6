/*
 * Shows one arena opponent card. SetContentImpl takes an AsyncSpriteDataItem, fills power, name,
 * level, rank and the first reward, and renders the opponent's 3D model into a texture. Widgets
 * and the rotate script are bound in OnPostWidgetAssemble, which must run before any content is
 * set. ClickThisOpponentItem asks for confirmation, and OnClickCombat then sends the enter request
 * for the opponent set last. OnDestroy releases the render unit and the particle effect.
 */
using ProtoAsyncArena;
using System;
using Albenor.Commons.Network;
using Object = UnityEngine.Object;
using UnityEngine;

public class OpponentItem : ASUIItemBase
{
    private UILabel mItemPowerLabel;
    private UILabel mItemLevelAndNameLabel;
    private UILabel mItemRankLabel;
    private UILabel mRewardNumLabel;
    private UILabel mLevel;

    private UISprite mRewardTypeSprite;
    private GameObject mRewardRoot;
    private GameObject mModel;
    private GameObject mRank;

    private ParticleEffectProxy mEffect;

    /// <summary>
    /// Holds the last content set; the click and combat handlers read it, so they assume
    /// SetContentImpl has already run.
    /// </summary>
    private AsyncSpriteDataItem AsyncSpriteData;
    private int mSpriteId;

    // 角色形象
    UIRenderPreviewModel txChar;

    // 对战模型显示
    UITexture modelTexture; // pvp对应贴图    

    //角色模型旋转脚本
    UI3DCharacterRotate characterRotate;


    public OpponentItem()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "PowerLabel":
                mItemPowerLabel = (widget as SUILableWidget).lable;
                break; 
            case "LevelNameLabel":
                mItemLevelAndNameLabel = (widget as SUILableWidget).lable;
                break; 
            case "RankLabel":
                mItemRankLabel = (widget as SUILableWidget).lable;
                break; 
            case "GetRewardLabel":
                mRewardNumLabel = (widget as SUILableWidget).lable;
                break; 
            case "RewardTypeSprite":
                mRewardTypeSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "GetRewardObj":
                mRewardRoot = widget.widgetGo;
                break;
            case "Rolecharacter_rotate":
                // The rotate script is added here instead of fetched, and Load3DCharacter later
                // aims it at the model.
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Level":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "Model":
                mModel = widget.widgetGo;
                break;
            case "Rank":
                mRank = widget.widgetGo;
                break;
            case "effect":
                // The effect starts at assembly time, before any content is set, and is stopped
                // only in OnDestroy.
                mEffect = new ParticleEffectProxy(widget.widgetGo);
                mEffect.SetAttachToPanel(true);
                mEffect.SetScale(1f);
                mEffect.Play(23441.ToString());
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        // Null content leaves the previous opponent's labels, model and AsyncSpriteData in place.
        if (content == null)
            return;

        AsyncSpriteData = content as AsyncSpriteDataItem;

        mSpriteId = AsyncSpriteData.spriteId;

        mItemPowerLabel.text = AsyncSpriteData.battleScore.ToString();
        mItemLevelAndNameLabel.text = AsyncSpriteData.spriteName.ToString();
        mLevel.text = string.Format(ManualLangCommon.GetString(24401), AsyncSpriteData.level.ToString());
        mItemRankLabel.text = AsyncSpriteData.rank.ToString();

        // Only the first reward is shown, and with no rewards the reward group is hidden. A reward
        // of 50, for example, shows the localized label, six spaces and "x50".
        if (AsyncSpriteData.rewardItems != null && AsyncSpriteData.rewardItems.Count > 0)
        {
            NGUITools.SetActive(mRewardRoot, true);
            mRewardNumLabel.text = ManualLangCommon.GetString(350001) + "      x" + AsyncSpriteData.rewardItems[0].rewardNum;
            mRewardTypeSprite.spriteName = CommonTools.GetTokenTypeSmallIcon(AsyncSpriteData.rewardItems[0].rewardType);
        }
        else
        {
            NGUITools.SetActive(mRewardRoot, false);
        }

        // The outward data is copied into a SpriteOutwardItem, which is the type Load3DCharacter
        // takes, with outwardList carried over as outwarditemlist.
        SpriteOutwardItem outwardInfo = new SpriteOutwardItem();

        outwardInfo.hearId = AsyncSpriteData.outwardItem.hearId;
        outwardInfo.bipResId = AsyncSpriteData.outwardItem.bipResId;
        outwardInfo.outwarditemlist = AsyncSpriteData.outwardItem.outwardList;
        outwardInfo.spirtProtoId = AsyncSpriteData.outwardItem.spirtProtoId;

        Load3DCharacter(outwardInfo);
    }


    public void ClickThisOpponentItem()
    {
        // Uses NGUI colour tags: the prompt is in [d69c82] and the name in [ffe451], each closed
        // by [-].
        string message = "[d69c82]" +
             ManualLangCommon.GetString(350014) +
             "[-] [ffe451]" + AsyncSpriteData.spriteName + " ?[-]";

        // Confirm runs OnClickCombat; cancel passes no callback.
        AlertHelper.openAlert(ManualLangCommon.GetString(60110), message,
            ManualLangCommon.GetString(12004), OnClickCombat,
            ManualLangCommon.GetString(12005), null);   
    }

    private void OnClickCombat(object data)
    {
        C0410_AsyncArenaEnterReqMessage request = new C0410_AsyncArenaEnterReqMessage();
        Notification SendMsg = GameServerHelper.GetInstance().GetMessage(410);
        // Both the opponent's id and the rank it had when shown go into the request.
        request.spriteId = AsyncSpriteData.spriteId;
        request.spriteRank = AsyncSpriteData.rank;
        SendMsg.SetData(request);
        GameServerHelper.GetInstance().SendMessage(SendMsg);
    }

    private void Load3DCharacter(SpriteOutwardItem OutWardInfo)
    {
        SpriteProtoData spriteProtoData = SpriteProtoData.Create(OutWardInfo.bipResId.ToString(), OutWardInfo.outwarditemlist, false);

        // The first load creates the render unit and binds its texture. Later loads reuse it
        // through ChangeView, so each card keeps one unit until OnDestroy.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
            txChar.Enable();
            txChar.model.AnimIdle();
            modelTexture.mainTexture = txChar.texture;

            // Subtracting (-1, 1, 0) * 0.2 moves the model by +0.2 on x and -0.2 on y. This is
            // applied only when the unit is created.
            txChar.model.transform.position -= new Vector3(-1, 1, .0f) * 0.2f;
        }
        else
        {
            txChar.ChangeView(spriteProtoData.bipResName, spriteProtoData.bodypartDic);
        }
        // Set on every load so the rotate script always drags the current unit's model.
        characterRotate.target = txChar.model.transform;
    }

    private void OnDestroy()
    {
        // Nulling the fields after release stops a second call from releasing them again.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }

        if (mEffect != null)
        {
            mEffect.Stop();
            mEffect.Terminate();
            mEffect = null;
        }
    }
}
