/*
 * Per-question result screen of the money hero mode, driven by the answer notify message passed to
 * OnStart. While it is open the mode's main screen is hidden, and OnStop shows it again.
 * OnOpenComplete picks a title and layout from the message type and fills the reward grid. After 5
 * seconds it either opens the final result screen, when the round is over, or closes itself. For
 * fail and success the survivor bar animates up from 0, and the survivor label appears only when
 * that animation ends.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class MoneyHeroResultUI : ASteinUIBase
{
    private UILabel mTitleLabel;
    private UIProgressBar mMemberBar;
    private UILabel mMemberLabel;
    private GameObject mAutoRivive;
    private GameObject mAwardPanel;
    private ContainerWidget mAwardContain;
    private GameObject mNoAward;

    private ProtoGoldHero.C1603_GoldHeroAnswerNotifyMessage mMsg1603;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Title":
                {
                    mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                } break;
            case "MemberBar":
                {
                    mMemberBar = widget.widgetGo.GetComponent<UIProgressBar>();
                } break;
            case "Member":
                {
                    mMemberLabel = widget.widgetGo.GetComponent<UILabel>();
                } break;
            case "AutoRevive":
                {
                    mAutoRivive = widget.widgetGo;
                } break;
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
        }
    }

    public override void OnStart(object param = null)
    {
        mMsg1603 = param as ProtoGoldHero.C1603_GoldHeroAnswerNotifyMessage;

        // Paired with the show call in OnStop, so whichever path closes this screen restores the
        // main screen.
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineMoneyHero.MODULE_ID, XBModuleDefine.DefineMoneyHero.UI_MAIN, false);
    }
    public override void OnOpenBegin()
    {      
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Type 0 runs RefreshFail, 1 runs RefreshSuccess and 2 runs RefreshRevive; any other value
        // leaves the title, bar and revive widgets as the prefab set them.
        switch (mMsg1603.type)
        {
            case 0:
                {
                    RefreshFail();
                }break;
            case 1:
                {
                    RefreshSuccess();
                }break;
            case 2:
                {
                    RefreshRevive();
                }break;
        }

        // The over flag decides whether an empty reward list shows the no-award hint.
        RefreshAward(mMsg1603.over);
        
        if (mMsg1603.over)
        {
            // Invoke calls the named method on this component after 5 seconds; RefreshPass opens
            // the final screen and then closes this one.
            Invoke("RefreshPass", 5f);
        }
        else
        {
            Invoke("OnClickClose", 5f);
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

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
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineMoneyHero.MODULE_ID, XBModuleDefine.DefineMoneyHero.UI_MAIN, true);
    }

    #region button event

    public void OnClickClose()
    {
        SelfClose();
    }

    #endregion

    /// <summary>
    /// Fail and success differ only in their title text; both animate the bar the same way.
    /// </summary>
    private void RefreshFail()
    {
        mTitleLabel.text = ManualLangCommon.GetString((int)LanguageGoldCat.GOLD_CAT_MONEY_HERO_MOVE);

        mAutoRivive.SetActive(false);
        mMemberBar.gameObject.SetActive(true);
        
        // The bar starts empty, and CreateITweenValueTo drives it from 0 to the survivor share
        // over 1 second. It calls UpdateBar at each step and RefreshMember at the end; 45 out of
        // 90 players fills it to 0.5.
        mMemberBar.value = 0;
        float value = (float)mMsg1603.winRoleNum / mMsg1603.totalRoleNum;
        CommonTools.CreateITweenValueTo(mMemberBar.gameObject, gameObject, 0, value, 1.0f, "UpdateBar", "RefreshMember");

        // The text is set now, but the label stays hidden until RefreshMember shows it, so it
        // appears when the bar stops.
        mMemberLabel.gameObject.SetActive(false);
        mMemberLabel.text = string.Format(ManualLangCommon.GetString((int)LanguageGoldCat.GOLD_CAT_MONEY_HERO_SURVIVOR), mMsg1603.winRoleNum);
    }

    private void RefreshSuccess()
    {
        mTitleLabel.text = ManualLangCommon.GetString((int)LanguageGoldCat.GOLD_CAT_MONEY_HERO_YOU_WIN);
        
        mAutoRivive.SetActive(false);
        mMemberBar.gameObject.SetActive(true);
                        
        mMemberBar.value = 0;
        float value = (float)mMsg1603.winRoleNum / mMsg1603.totalRoleNum;
        CommonTools.CreateITweenValueTo(mMemberBar.gameObject, gameObject, 0, value, 1.0f, "UpdateBar", "RefreshMember");
                        
        mMemberLabel.gameObject.SetActive(false);
        mMemberLabel.text = string.Format(ManualLangCommon.GetString((int)LanguageGoldCat.GOLD_CAT_MONEY_HERO_SURVIVOR), mMsg1603.winRoleNum);
    }

    private void RefreshRevive()
    {
        mTitleLabel.text = ManualLangCommon.GetString((int)LanguageGoldCat.GOLD_CAT_MONEY_HERO_MOVE);

        // Revive shows the auto-revive widget in place of the survivor bar and leaves the member
        // label untouched.
        mAutoRivive.SetActive(true);
        mMemberBar.gameObject.SetActive(false);
    }

    private void RefreshPass()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMoneyHero.MODULE_ID, XBModuleDefine.DefineMoneyHero.UI_RESULT_FINAL, mMsg1603);
        SelfClose();
    }

    /// <summary>
    /// The no-award hint follows isOver, so a missing reward mid-round hides both the grid and the
    /// hint.
    /// </summary>
    private void RefreshAward(bool isOver)
    {
        if (mMsg1603.items == null)
        {
            mAwardPanel.SetActive(false);
            mNoAward.SetActive(isOver);
            return;
        }

        List<ItemCell> cells = CommonTools.GetItemCell(mMsg1603.items, true);

        if (cells == null || cells.Count <= 0)
        {
            mAwardPanel.SetActive(false);
            mNoAward.SetActive(isOver);
            return;
        }

        mAwardPanel.SetActive(true);
        mAwardContain.SetContents(cells.ToArray());
        mAwardContain.container.Reposition();
        mNoAward.SetActive(false);
    }

    public void UpdateBar(float value)
    {
        // Caps the tweened value so the bar never goes above 1.
        mMemberBar.value = (value >= 1 ? 1 : value);
    }

    public void RefreshMember()
    {
        mMemberLabel.gameObject.SetActive(true);
    }
}
