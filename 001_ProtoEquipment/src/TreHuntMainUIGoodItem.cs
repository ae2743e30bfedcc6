/*
 * Shows one treasure-hunt reward slot from a XunBaoGoodsItem: icon, amount, quality, effect, chip
 * flag, a rarity frame chosen by flag, and a dark overlay when status is 1. Particle proxies on
 * the bg and dy widgets play the selection and reward effects. OnDisable stops both proxies, turns
 * off play-on-awake on their particle systems and stops coroutines. Clicking opens tips for the
 * item cell converted from the lite item.
 */
using Albenor.Commons;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TreHuntMainUIGoodItem : ASUIItemBase
{
    private ItemCell mCellData;
    private UIIcon icon;
    private UILabel label;
    private UILabel num;
    private UIWidget dy;
    private UISprite qualty;
    private GameObject effect;
    private UISprite bg;
    private UISprite rareSprite;
    private UISprite chip;
    private UISprite statuebg;
    public ProtoMarket.XunBaoGoodsItem Data { get; private set; }
    private ParticleEffectProxy rareEffect;
    private ParticleEffectProxy bgEffect;
    private ParticleEffectProxy dyEffect;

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
                // dy starts fully transparent, and its proxy is created only once even if assembly
                // reaches this case again.
                dy.alpha = 0;
                if (dyEffect == null)
                {
                    dyEffect = new ParticleEffectProxy(dy.gameObject);
                    dyEffect.SetAttachToPanel(true);
                    dyEffect.SetScale(1);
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
                    bgEffect.SetScale(1);
                }
                break;
            case "blackbg":
                statuebg = widget.GetComponent<UISprite>();
                break;
            case "rare_Sprite":
                rareSprite = widget.GetComponent<UISprite>();
                break;
            case "chip":
                chip = widget.GetComponent<UISprite>();
                break;
        }

    }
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
    /// Inactive children are included, so particle systems under hidden objects also won't replay
    /// when re-enabled.
    /// </summary>
    private void ClearAwakeEffect(GameObject pObj)
    {
        ParticleSystem[] particles = pObj.GetComponentsInChildren<ParticleSystem>(true);

        foreach (ParticleSystem p in particles)
        {
            p.playOnAwake = false;
        }
    }

    public override void SetContentImpl(object content)
    {
        Data = content as ProtoMarket.XunBaoGoodsItem;
        // The cell is converted before the null check on liteItem, and OnClick passes it to the
        // tips.
        this.mCellData = CommonTools.GetItemCellForLite(Data.liteItem);
		if (Data.liteItem != null) {
			icon.IconID = Data.liteItem.imageId;
			label.text = string.Empty;
			num.text = CommonTools.GetChineseAmount(Data.liteItem.number);
            CommonTools.SetQuality(qualty, Data.liteItem.qualityType);
			CommonTools.SetGoodsEffect(effect, Data.liteItem.effectId);
            CommonTools.SetChipFlag(chip, mCellData);
        }
        // The rare sprite is always shown. Flag values 1 to 4 pick a frame; any other value keeps
        // the previous sprite name.
        NGUITools.SetActive(rareSprite.gameObject, true);
		switch (Data.flag)
		{
			case 1:
				rareSprite.spriteName = "bk_tian";
				break;
			case 2:
				rareSprite.spriteName = "bk_di";
				break;
			case 3:
				rareSprite.spriteName = "bk_xuan";
				break;
			case 4:
				rareSprite.spriteName = "bk_huang";
				break;
		}
        // The overlay shows only when status is 1.
        NGUITools.SetActive(statuebg.gameObject, Data.status == 1 ? true :false);
    }

    /// <summary>
    /// Gives the slot a fixed icon and quality 6, clears the texts and effect, and hides the chip,
    /// overlay and rare frame.
    /// </summary>
    public void UnlockGoods()
    {
        Destroy(GetComponent<TreHuntMainUIGoodItem>());
        num.text = string.Empty;
        label.text = string.Empty;
		icon.IconID=100335;
		CommonTools.SetQuality(qualty, 6);
		CommonTools.SetGoodsEffect(effect, 0);
        NGUITools.SetActive(chip.gameObject, false);
        NGUITools.SetActive(statuebg.gameObject, false);
		NGUITools.SetActive(rareSprite.gameObject,false);
    }

    internal void SelectStage()
    {
        // Stopping first makes the selection effect restart from the beginning on every call.
        dyEffect.Stop();
        dyEffect.Play(26251.ToString(), false);
    }

    internal void RewardStage(float time)
    {
        statuebg.gameObject.SetActive(true);
        // Unity cannot start a coroutine on an inactive object, so the animation starts only when
        // the slot is active in the hierarchy. The overlay is shown either way.
        if (this.gameObject.activeInHierarchy)
        {
            StartCoroutine(Animation(time));
        }
    }

    /// <summary>
    /// Plays the bg effect once, then waits the given time; nothing runs after the wait.
    /// </summary>
    IEnumerator Animation(float time)
    {
        bgEffect.Play(26266.ToString(), false);
        yield return new WaitForSeconds(time);
    }

    void OnClick()
    {
        TipsUtils.OpenTips(TipsSource.None, mCellData);
    }
}
