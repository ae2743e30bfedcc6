/*
 * Full-screen final result shown when a money hero round is over, opened with the same answer
 * notify message as the per-question result screen. OnStart keeps the message, restarts the scale
 * tween on the Mammon object and closes the per-question result screen. OnOpenComplete then plays
 * the result particle effect, writes the survivor count, sets the survivor bar and fills the
 * reward grid. The grid uses MoneyHeroGoodsTemplate as its prefab, installed in ManualAssembleUI.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class MoneyHeroResultFinalUI : ASteinUIBase
{
    private UIProgressBar mMemberBar;
    private UILabel mMemberLabel;
    private GameObject mAwardPanel;
    private ContainerWidget mAwardContain;
    private GameObject mNoAward;
    private GameObject mMammon;
    private GameObject mEffect;

    private ProtoGoldHero.C1603_GoldHeroAnswerNotifyMessage mMsg1603;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "MemberBar":
                {
                    mMemberBar = widget.widgetGo.GetComponent<UIProgressBar>();
                } break;
            case "Member":
                {
                    mMemberLabel = widget.widgetGo.GetComponent<UILabel>();
                } break;
            case "Mammon":
                {
                    mMammon = widget.widgetGo;
                }break;
            case "AwardPanel":
                {
                    mAwardPanel = widget.widgetGo;
                } break;
            case "Award":
                {
                    mAwardContain = widget as ContainerWidget;
                } break;
            case "NoAward":
                {
                    mNoAward = widget.widgetGo;
                } break;
            case "Effect":
                {
                    mEffect = widget.widgetGo;
                } break;
        }
    }

    public override void OnStart(object param = null)
    {
        mMsg1603 = param as ProtoGoldHero.C1603_GoldHeroAnswerNotifyMessage;

        TweenScale scale = mMammon.GetComponent<TweenScale>();
        scale.enabled = true;
        // ResetToBeginning restarts the tween from its start value on every opening, not only the
        // first.
        scale.ResetToBeginning();
        
        // Closing the per-question result here keeps the two screens from showing together.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMoneyHero.MODULE_ID, XBModuleDefine.DefineMoneyHero.UI_RESULT, null);
    }
    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        ParticleEffectProxy proxy = new ParticleEffectProxy(mEffect);
        proxy.SetScale(1);
        proxy.SetAttachToPanel(true);
        proxy.Play(((int)EResCommonUI.ParticleEffectPath_MoneyHeroResult).ToString(), false);

        mMemberLabel.text = string.Format(ManualLangCommon.GetString((int)LanguageGoldCat.GOLD_CAT_MONEY_HERO_SURVIVOR), mMsg1603.winRoleNum);

        // The bar fill is the share of survivors: 30 winners out of 120 players gives 0.25. Here
        // it is set directly, without the tween the per-question screen uses.
        float value = (float)mMsg1603.winRoleNum / mMsg1603.totalRoleNum;
        mMemberBar.value = value;

        // Both a null list and a list that converts to no cells show the no-award panel in place
        // of the grid.
        if (mMsg1603.items == null)
        {
            mAwardPanel.SetActive(false);
            mNoAward.SetActive(true);
            return;
        }

        List<ItemCell> cells = CommonTools.GetItemCell(mMsg1603.items, true);

        if (cells == null || cells.Count <= 0)
        {
            mAwardPanel.SetActive(false);
            mNoAward.SetActive(true);
            return;
        }

        mAwardPanel.SetActive(true);
        mAwardContain.SetContents(cells.ToArray());
        // Reposition lays the grid out again after its contents change.
        mAwardContain.container.Reposition();
        mNoAward.SetActive(false);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // EnsureComponent makes the loaded GOODS_ITEM object carry a MoneyHeroGoodsTemplate before
        // it becomes the container prefab; this relies on mAwardContain already being bound.
        MoneyHeroGoodsTemplate goodsTemplate = SteinGeneralUtils.EnsureComponent<MoneyHeroGoodsTemplate>(this.Module.LoadGameObject("GOODS_ITEM"));
        mAwardContain.SetPrefab(goodsTemplate);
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
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStop(object param = null)
    {
    }

    #region button event

    public void OnClickClose()
    {
        SelfClose();
    }

    #endregion
}
