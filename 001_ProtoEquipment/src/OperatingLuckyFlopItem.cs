/*
 * Shows one card of the lucky-flop window and plays its card-turn particle effects.
 * OnPostWidgetAssemble binds child widgets by GameObject name, and when the FrontBg widget arrives
 * it creates two particle proxies attached to it. SetContentImpl fills the card from a
 * FlopGoodsItem and adds the card to the ItemList of the open window with UI id 76. SelectStage
 * replays one effect, and RewardStage runs a coroutine that hides the card back and plays the
 * other. OnDisable stops the background effect and any running coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using ProtoCommon;
using ProtoMarket;
using UnityEngine;
public class OperatingLuckyFlopItem : ASUIItemBase
{
    private UILabel numLabel;

    private UISprite qualityFrame;

    private UIIcon icon;

    private UISprite bind;

    public UIButton mClick;

    public int index;

    private UILabel levelLabel;

    private UILabel nameLabel;

    private GameObject mEffect;

    private GameObject mBackBg;

    private GameObject mFrontBg;

    private UISprite mChip;

    private ItemCell mCell;

    /// <summary>
    /// bgEffect plays in RewardStage and dyEffect in SelectStage. Both stay null until the FrontBg
    /// widget has been assembled, so those stages need it first.
    /// </summary>
    private ParticleEffectProxy rareEffect;

    private ParticleEffectProxy bgEffect;

    private ParticleEffectProxy dyEffect;

    /// <summary>
    /// Found through UI id 76 in SetContentImpl and kept so this card can add itself to that
    /// window's ItemList.
    /// </summary>
    private OperatingLuckyFlopUI LuckFlop;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        string name = widget.widgetGo.name;
        switch (name)
        {
            case "QUALITY":
                this.qualityFrame = ((widget as SUISpriteWidget).sprite);
                break;
            case "ICON":
                this.icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "BIND":
                this.bind = ((widget as SUISpriteWidget).sprite);
                break;
            case "COUNT":
                this.numLabel = ((widget as SUILableWidget).lable);
                break;
            case "LEVEL":
                this.levelLabel = ((widget as SUILableWidget).lable);
                break;
            case "NAME":
                this.nameLabel = ((widget as SUILableWidget).lable);
                break;
            case "CLICK":
                this.mClick = ((widget as SUIButtonWidget).button);
                break;
            case "EFFECT":
                this.mEffect = widget.widgetGo;
                break;
            case "Chip":
                // Unlike the other sprites, Chip is read with GetComponent<UISprite> rather than
                // through a sprite-widget cast.
                this.mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "backBg":
                this.mBackBg = widget.widgetGo;
                break;
            case "FrontBg":
                this.mFrontBg = widget.widgetGo;
                // The null checks stop the two proxies from being created again if FrontBg is
                // assembled more than once.
                if (this.bgEffect == null)
                {
                    this.bgEffect = new ParticleEffectProxy(this.mFrontBg);
                    this.bgEffect.SetAttachToPanel(true);
                    this.bgEffect.SetScale(1f);
                }
                if (this.dyEffect == null)
                {
                    this.dyEffect = new ParticleEffectProxy(this.mFrontBg);
                    this.dyEffect.SetAttachToPanel(true);
                    this.dyEffect.SetScale(1f);
                }
                break;
        }
    }

    private void OnDisable()
    {
        if (this.bgEffect != null)
        {
            // This turns playOnAwake off on every ParticleSystem under mFrontBg, inactive ones
            // included, so none of them starts by itself when the object is enabled again. It runs
            // before bgEffect is stopped.
            this.ClearAwakeEffect(this.mFrontBg);
            this.bgEffect.Stop();
        }
        // Ends any Animation coroutine still waiting.
        base.StopAllCoroutines();
    }

    private void ClearAwakeEffect(GameObject pObj)
    {
        ParticleSystem[] componentsInChildren = pObj.GetComponentsInChildren<ParticleSystem>(true);
        ParticleSystem[] array = componentsInChildren;
        for (int i = 0; i < array.Length; i++)
        {
            ParticleSystem particleSystem = array[i];
            particleSystem.playOnAwake = false;
        }
    }

    public override void SetContentImpl(object content)
    {
        this._moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
        // Window 76 must be open and of type OperatingLuckyFlopUI. Otherwise LuckFlop is null and
        // the next line throws.
        this.LuckFlop = (base.OwnerModule.GetOpennedUi(76) as OperatingLuckyFlopUI);
        // Every call appends this card, so filling the same card twice adds it to ItemList twice.
        this.LuckFlop.ItemList.Add(this);
        FlopGoodsItem flopGoodsItem = content as FlopGoodsItem;
        // A status of 1 hides mBackBg; any other value, including 0, shows it.
        NGUITools.SetActive(this.mBackBg.gameObject, flopGoodsItem.status != 1);
        this.index = flopGoodsItem.index;
        this.mCell = CommonTools.GetItemCellForLite(flopGoodsItem.liteItem);
        NGUITools.SetActive(this.icon.gameObject, true);
        this.icon.IconID = this.mCell.data.imageId;
        this.nameLabel.text = this.mCell.data.name;
        NGUITools.SetActive(this.numLabel.gameObject, true);
        this.numLabel.text = CommonTools.GetChineseAmount(this.mCell.count);
        NGUITools.SetActive(this.bind.gameObject, this.mCell.data.bindType == 1);
        NGUITools.SetActive(this.qualityFrame.gameObject, true);
        CommonTools.SetQuality(this.qualityFrame, this.mCell.data.qualityType);
        CommonTools.SetGoodsLevel(this.levelLabel, this.mCell);
        CommonTools.SetGoodsEffect(this.mEffect, this.mCell.data.effectId);
        CommonTools.SetChipFlag(this.mChip, this.mCell);
    }

    internal void SelectStage()
    {
        // dyEffect is stopped before Play is called again with the numeric id passed as a string.
        this.dyEffect.Stop();
        this.dyEffect.Play(26250.ToString(), false);
    }

    internal void RewardStage(float time)
    {
        // Unity cannot start a coroutine on an inactive GameObject. An inactive card therefore
        // skips the reveal entirely, and its back stays as it was.
        if (!base.gameObject.activeInHierarchy)
        {
            return;
        }
        base.StartCoroutine(this.Animation(time));
    }

    /// <summary>
    /// Both visible changes happen on the first frame: the back is hidden and bgEffect is played.
    /// After that the coroutine only waits the given number of seconds and then ends.
    /// </summary>
    private IEnumerator Animation(float time)
    {
        NGUITools.SetActive(this.mBackBg, false);
        this.bgEffect.Play(26249.ToString(), false);
        yield return new WaitForSeconds(time);
        yield break;
    }

    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, this.mCell);
    }
}
