/*
 * Shows one reward entry of a ProtoTanBao reward list and reacts to clicks on it.
 * OnPostWidgetAssemble must first run for each named child widget, caching its component, before
 * SetContentImpl fills those widgets from either a goods or a token reward. Three particle proxies
 * share the item's lifetime: rareEffect follows the rare flag, dyEffect is replayed by SelectStage
 * and bgEffect by RewardStage. OnDisable stops the last two and any running coroutine. A click
 * either requests shop info from the server or opens item tips.
 */
using Albenor.Commons.Network;
using ProtoShop;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class TreasureGoodItem : ASUIItemBase
{

    /// <summary>
    /// Built from Data in SetContentImpl and reused for the chip flag and for the tips opened in
    /// OnClick.
    /// </summary>
    ItemCell mCellData;
    UIIcon icon;
    UILabel label;
    UILabel num;
    UIWidget dy;
    UISprite qualty;
    GameObject effect;
    UISprite bg;
    UISprite rareSprite;
    UISprite chip;
    ParticleEffectProxy rareEffect;
    ParticleEffectProxy bgEffect;
    ParticleEffectProxy dyEffect;


    public ProtoTanBao.TanBaoRewardItem Data
    {
        get;
        private set;
    }


    /// <summary>
    /// Runs once per assembled child and matches it by GameObject name; unmatched names are
    /// ignored. Each effect proxy is created only while its field is null, so a repeated assembly
    /// reuses the existing proxy.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "icon":
                icon = widget.GetComponent<UIIcon>();
                break;
            case "name_Label":
                label = widget.GetComponent<UILabel>();
                break;
            case "num_Label":
                num = widget.GetComponent<UILabel>();
                break;
            case "dy":
                dy = widget.GetComponent<UIWidget>();
                // The dy widget starts fully transparent, so only its particle effect shows.
                dy.alpha = 0;
                if (dyEffect == null)
                {
                    dyEffect = new ParticleEffectProxy(dy.gameObject);
                    dyEffect.SetAttachToPanel(true);
                    dyEffect.SetScale(1f);
                }
                break;
            case "qualty_Sprite":
                qualty = widget.GetComponent<UISprite>();
                break;
            case "effect":
                effect = widget.widgetGo;
                break;
            case "bg":
                bg = widget.GetComponent<UISprite>();
                if (bgEffect == null)
                {
                    bgEffect = new ParticleEffectProxy(bg.gameObject);
                    bgEffect.SetAttachToPanel(true);
                    bgEffect.SetScale(1f);
                }
                break;
            case "rare_Sprite":
                rareSprite = widget.GetComponent<UISprite>();
                if (rareEffect == null)
                {
                    // Needs a child named "bg" under the rare sprite as the effect's anchor.
                    rareEffect = new ParticleEffectProxy(rareSprite.transform.Find("bg").gameObject);
                    rareEffect.SetAttachToPanel(true);
                    rareEffect.SetScale(1f);
                }
                break;
            case "chip":
                chip = widget.GetComponent<UISprite>();
                break;
        }
    }

    /// <summary>
    /// playOnAwake is cleared before stopping, so re-enabling the item does not replay the bg or dy
    /// particles by themselves.
    /// </summary>
    void OnDisable()
    {
        if (bgEffect != null)
        {
            ClearAwakeEffect(bg.gameObject);
            bgEffect.Stop();
        }
        if (dyEffect != null)
        {
            ClearAwakeEffect(dy.gameObject);
            dyEffect.Stop();
        }
        StopAllCoroutines();
    }

    /// <summary>
    /// 取消粒子自动播放，解决阵法使用节点粒子打开就会自动播放的问题
    /// </summary>
    void ClearAwakeEffect(GameObject pObj)
    {
        var particles = pObj.GetComponentsInChildren<ParticleSystem>(true);
        foreach (var particle in particles)
        {
            particle.playOnAwake = false;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Content of any other type leaves Data null.
        this.Data = content as ProtoTanBao.TanBaoRewardItem;

        mCellData = CommonTools.GetItemCell(Data);

        // Goods rewards use the item's icon, quality, effect and chip flag. Token rewards take
        // icon, name and quality from the token type and hide the effect and chip.
        if (Data.goods != null)
        {
            icon.IconID = Data.goods.item.commonItem.imageId;
            // For a goods named "Gem" with num 5 the label reads the General_Black prefix followed
            // by "Gemx5".
            label.text = CommonTools.General_Black + string.Format("{0}x{1}", Data.goods.item.commonItem.name, Data.goods.num.ToString());
            num.text = CommonTools.GetChineseAmount(Data.goods.num);
            CommonTools.SetQuality(qualty, Data.goods.item.commonItem.qualityType);
            CommonTools.SetGoodsEffect(effect, Data.goods.item.commonItem.effectId);
            CommonTools.SetChipFlag(chip, mCellData);
        }
        else
        {
            icon.IconID = CommonTools.GetTokenTypeIcon(Data.token.type);
            label.text = CommonTools.General_Black + string.Format("{0}x{1}", CommonTools.GetTokenTypeName(Data.token.type), Data.token.num.ToString());
            num.text = Data.token.num.ToString();
            CommonTools.SetQuality(qualty, CommonTools.GetTokenTypeQuality(Data.token.type));
            effect.SetActive(false);
            chip.gameObject.SetActive(false);
        }

        bg.spriteName = "tyr";
        // The rare flag both shows the sprite and picks play or stop, so a reused item does not
        // keep an earlier rare effect.
        rareSprite.gameObject.SetActive(Data.rare);
        if (Data.rare)
        {
            if (rareEffect != null)
            {
                rareEffect.Play(PropTypes.Formation_UI_Buttonqiehuan3.ToString(), false);
            }
        }
        else
        {
            if (rareEffect != null)
            {
                rareEffect.Stop();
            }
        }
    }

    internal void SelectStage()
    {
        // Stopping first restarts the effect from its start even if it is still playing.
        dyEffect.Stop();
        dyEffect.Play(PropTypes.Formation_UI_Buttonqiehuan2.ToString(), false);
    }

    internal void RewardStage(float time)
    {
        // Unity cannot start a coroutine on an inactive object, so inactive items skip the reward
        // effect.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(Animation(time));
        }
    }

    IEnumerator Animation(float time)
    {
        bgEffect.Play(PropTypes.Formation_UI_Buttonqiehuan4.ToString(), false);
        // Only the wait follows the effect; OnDisable can end it early through StopAllCoroutines.
        yield return new WaitForSeconds(time);
    }

    void OnClick()
    {
        // A positive shopId opens that shop, passing the goods id when present so the shop can
        // locate the item. Otherwise tips for mCellData are shown.
        if (Data.shopId > 0)
        {
            C0470_ShopInfoReqMessage message = new C0470_ShopInfoReqMessage();
            message.shopId = Data.shopId;
            if (Data.goods != null && Data.goods.item != null && Data.goods.item.commonItem != null)
            {
                message.locationGoodsId = Data.goods.item.commonItem.goodsId;
            }

            // Message id 470 matches the C0470 request type set as its data.
            Notification notification = GameServerHelper.GetInstance().GetMessage(470);
            notification.SetData<C0470_ShopInfoReqMessage>(message);
            GameServerHelper.GetInstance().SendMessage(notification);
        } else
        {
            TipsUtils.OpenTips(TipsSource.None, mCellData);
        }
    }
}
