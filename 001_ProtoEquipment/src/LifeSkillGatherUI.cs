/*
 * Drives the gathering-skill window: a tab list of gather skills on the left, the selected skill's
 * level, experience and entries on the right, and a level-up panel. OnStart fills the tabs and
 * calls Refresh, which stores the chosen skill in mCurGather. The level display, the level-up
 * panel, the upgrade request and the experience animation all read mCurGather. After the upgrade
 * request, PlayExpAddEffect tweens the level-up bar and then calls back, by method name, into
 * PlayLevelupEffect or RefreshExpAddResult. Both callbacks end in RefreshUpdate. Vitality is kept
 * current through an event subscribed in OnStart and removed in OnStop.
 */
using UnityEngine;
using static XBActorCommon;

public class LifeSkillGatherUI : ASteinUIBase
{
    private ContainerWidget mLeftContain;

    private ContainerWidget mListContain;

    private UIScrollView mScroll;

    private UISprite mProfessionIcon;

    private UILabel mProfessionLevelLabel;

    private ProgressBarWidget mExpBar;

    private UILabel mExpValueLabel;

    private UILabel mVitalityLabel;

    private GameObject mOpenBtn;

    private GameObject mLevelupPanel;

    private UISprite mLevelupIcon;

    private UILabel mLevelupLevelLabel;

    private ProgressBarWidget mLevelupExpBar;

    private UILabel mLevelupExpValueLabel;

    private UILabel mLevelupDetailLabel;

    private CommonConsumeHelper mConsume;

    private CommonConsumeHelper mConsume2;

    private GameObject mGoodsCheck;

    private GameObject mTokenCheck;

    /// <summary>
    /// Selected upgrade payment, sent as consumeType: 0 lights the "check" mark and 1 lights the
    /// "check2" mark.
    /// </summary>
    private int mConsumeType;

    private ProtoLife.LifeMineDataLeftItem mCurGather;

    /// <summary>
    /// Level of the shown gather skill, copied from the last MineLevelItem passed to RefreshLevel.
    /// </summary>
    public int mCurGatherLevel = 0;

    private GameObject mUgradeEffectObj;
    private ParticleEffectProxy mUpgradeEffect;

    /// <summary>
    /// Skill type saved by PlayExpAddEffect so the tween callbacks, which take no arguments, can
    /// pass it to RefreshUpdate.
    /// </summary>
    private int mRefreshType;

    private UILabel mNextLevel;

    /// <summary>
    /// Caches widgets by their GameObject name; any name not listed leaves its field null, and
    /// later methods use these fields without checks.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "LeftContain":
                mLeftContain = widget as ContainerWidget;
                break;
            case "ListContain":
                mListContain = widget as ContainerWidget;
                break;
            case "Scroll":
                mScroll = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "ProfessionIcon":
                mProfessionIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ProfessionLevel":
                mProfessionLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ExpBar":
                mExpBar = widget as ProgressBarWidget;
                break;
            case "ExpValue":
                mExpValueLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NextLevel":
                mNextLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "OpenBtn":
                mOpenBtn = widget.widgetGo;
                break;
            case "LevelupPanel":
                mLevelupPanel = widget.widgetGo;
                break;
            case "LevelupIcon":
                mLevelupIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "LevelupLevel":
                mLevelupLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LevelupExpBar":
                mLevelupExpBar = widget as ProgressBarWidget;
                break;
            case "LevelupExpValue":
                mLevelupExpValueLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "levelupDetail":
                mLevelupDetailLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Consume":
                // Both consume slots get a fresh helper added at assembly and are initialised
                // before RefreshLevelupPanel fills them.
                mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume.Init(false, true);
                break;
            case "Consume2":
                mConsume2 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume2.Init(false, true);
                break;
            case "check":
                mGoodsCheck = widget.widgetGo;
                break;
            case "check2":
                mTokenCheck = widget.widgetGo;
                break;
            case "Vitality":
                mVitalityLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Effect":
                mUgradeEffectObj = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // The left tabs and right list rows are built from these prefabs, so this must run before
        // any SetContents call.
        LifeGenItem lifeGen = SteinGeneralUtils.EnsureComponent<LifeGenItem>(Module.LoadGameObject("LifeGenItem"));
        mLeftContain.SetPrefab(lifeGen);

        LifeGenListItem lifeGenList = SteinGeneralUtils.EnsureComponent<LifeGenListItem>(Module.LoadGameObject("LifeGenListItem"));
        mListContain.SetPrefab(lifeGenList);
    }

    public override void OnStart(object param = null)
    {
        // With no parameter the window shows nothing and never subscribes to the vitality event.
        if (param == null)
        {
            return;
        }

        mLeftContain.SetContents(LifeSkillManager.GetInst().mGatherList.ToArray());
        mLeftContain.container.Reposition();

        // Refresh must run before the loop below, because the loop compares each tab against
        // mCurGather, which Refresh sets.
        Refresh(param);

        for (int i = 0; i < mLeftContain.container.Count; i++)
        {
            LifeGenItem item = mLeftContain.container.GetItem(i) as LifeGenItem;
            if (item.mData.mineType == mCurGather.mineType)
            {
                item.mBtn.value = true;
            }
            else
            {
                item.mBtn.value = false;
            }
        }
        // Paired with the removal in OnStop.
        RoleCharacter.GetInstance().ActorModel.tokenAttChangeEvt += RefreshVitality;
    }
    public override int[] BackBgUI
    {
        get { return new int[] { 64, 0 }; }
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        CheckPlayGuide();
    }
    /// <summary>
    /// Only when guide 10048 step 3 is open: hooks the guide onto the first row's button and runs
    /// that row's OnClickGo when the step fires.
    /// </summary>
    private void CheckPlayGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10048, 3))
        {
            LifeGenListItem item = mListContain.container.GetItem(0) as LifeGenListItem;
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(item.mBtn, delegate
            {
                item.OnClickGo();
                    }, 10048, 3);
            return;
        }
    }
    public override void OnStop(object param = null)
    {
        // Removing a handler that was never added, as after an early return in OnStart, has no
        // effect on a C# event.
        RoleCharacter.GetInstance().ActorModel.tokenAttChangeEvt -= RefreshVitality;
        if (mUpgradeEffect != null)
        {
            mUpgradeEffect.Terminate();
            mUpgradeEffect = null;
        }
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

    public void Refresh(object param)
    {
        ProtoLife.LifeMineDataLeftItem data = param as ProtoLife.LifeMineDataLeftItem;
        // Selecting the tab that is already shown returns here, so the list, scroll position and
        // open panel stay as they are.
        if (mCurGather != null && data.mineType == mCurGather.mineType)
        {
            return;
        }
        mCurGather = data;

        RefreshLevel(mCurGather.levelItem);

        mListContain.SetContents(mCurGather.mineRightItem.ToArray());
        mListContain.container.Reposition();
        // Resets the scroll view to the top, since the row set has just been replaced.
        mScroll.SetDragAmount(0, 0, false);

        // Hides the level-up panel, which would otherwise still show the previous skill's data.
        OnClickCloseLevelup();
        RefreshVitality(TokenTypeEnum.Vitality, RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Vitality));
    }

    public void RefreshLevel(ProtoLife.MineLevelItem data)
    {
        if (data == null)
        {
            return;
        }
        mCurGatherLevel = data.mineLevel;
        mProfessionIcon.spriteName = LifeSkillManager.GetInst().GetIcon(data.mineType);
        if (data.attrItem.Count > 0)
        {
            // NGUI colour tags in square brackets colour the text. The level part is omitted below
            // level 1, and only the first bonus attribute is shown.
            mProfessionLevelLabel.text = CommonTools.General_Black
                                       + LifeSkillManager.GetInst().GetTypeName(data.mineType) + "  "
                                       + (data.mineLevel >= 1 ? string.Format(ManualLangCommon.GetString(50001), data.mineLevel) : string.Empty)
                                       + "[01A10E]   " + PropertyDefine.GetAttName(data.attrItem[0].attriType) + "    +" + data.attrItem[0].attriValue;
        }
        else
        {
            mProfessionLevelLabel.text = CommonTools.General_Black
                                       + LifeSkillManager.GetInst().GetTypeName(data.mineType) + "  "
                                       + (data.mineLevel >= 1 ? string.Format(ManualLangCommon.GetString(50001), data.mineLevel) : string.Empty);
        }

        // At or above the cap the level-up button is hidden, the panel closed and the bar drawn
        // full with a fixed text instead of numbers.
        if (data.mineLevel >= mCurGather.maxLevel)
        {
            mOpenBtn.SetActive(false);
            OnClickCloseLevelup();

            mExpBar.Value = 1;
            mExpValueLabel.text = ManualLangCommon.GetString(858);
        }
        else
        {
            mOpenBtn.SetActive(true);

            // The float cast avoids integer division: 30 of 120 gives 0.25, not 0.
            mExpBar.Value = (float)data.curExp / data.maxExp;
            mExpValueLabel.text = data.curExp + "/" + data.maxExp;
        }
    }

    public void OnClickOpenLevelup()
    {
        mLevelupPanel.SetActive(true);
        mUgradeEffectObj.SetActive(false);
        RefreshLevelupPanel(mCurGather.levelItem);
    }

    public void OnClickCloseLevelup()
    {
        mLevelupPanel.SetActive(false);
        mUgradeEffectObj.SetActive(false);
    }

    public void OnClickCloseLevelBtn()
    {
        mLevelupPanel.SetActive(false);
        mUgradeEffectObj.SetActive(false);
    }

    /// <summary>
    /// Asks the server to upgrade the current skill with the chosen payment. The result comes back
    /// outside this class, presumably into PlayExpAddEffect or RefreshUpdate.
    /// </summary>
    public void OnClickLevelup()
    {
        ProtoLife.C0974_LifeMineLevelUpgradeReqMessage msg = new ProtoLife.C0974_LifeMineLevelUpgradeReqMessage();
        msg.type = mCurGather.mineType;
        msg.consumeType = mConsumeType;
        msg.upgradeType = 0;
        Albenor.Commons.Network.Notification msgNoti = GameServerHelper.GetInstance().GetMessage(974);
        msgNoti.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msgNoti);
    }

    /// <summary>
    /// Same request as OnClickLevelup, differing only in upgradeType 1.
    /// </summary>
    public void OnClickLevelup10()
    {
        ProtoLife.C0974_LifeMineLevelUpgradeReqMessage msg = new ProtoLife.C0974_LifeMineLevelUpgradeReqMessage();
        msg.type = mCurGather.mineType;
        msg.consumeType = mConsumeType;
        msg.upgradeType = 1;
        Albenor.Commons.Network.Notification msgNoti = GameServerHelper.GetInstance().GetMessage(974);
        msgNoti.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msgNoti);
    }

    public void OnClickGoodsCheck()
    {
        mConsumeType = 0;
        mGoodsCheck.SetActive(mConsumeType == 0);
        mTokenCheck.SetActive(mConsumeType == 1);
    }

    public void OnClickTokenCheck()
    {
        mConsumeType = 1;
        mGoodsCheck.SetActive(mConsumeType == 0);
        mTokenCheck.SetActive(mConsumeType == 1);
    }

    /// <summary>
    /// Fills the level-up panel from one MineLevelItem: current and next bonus, experience,
    /// description and the two cost items.
    /// </summary>
    public void RefreshLevelupPanel(ProtoLife.MineLevelItem data)
    {
        mLevelupIcon.spriteName = LifeSkillManager.GetInst().GetIcon(data.mineType);
        if (data.attrItem.Count > 0)
        {
            mLevelupLevelLabel.text = "[7b4051]" + (data.mineLevel >= 1 ? string.Format(ManualLangCommon.GetString(50001), data.mineLevel) : string.Empty) + "[3B4D5C]   " + PropertyDefine.GetAttName(data.attrItem[0].attriType) + "    [7b4051]+" + data.attrItem[0].attriValue;
        }
        else
        {
            mLevelupLevelLabel.text = "[7b4051]" + (data.mineLevel >= 1 ? string.Format(ManualLangCommon.GetString(50001), data.mineLevel) : string.Empty);
        }

        if (data.nextAttrItem.Count > 0)
        {
            mNextLevel.text = "[7b4051]" + ManualLangCommon.GetString(430005) + "[3B4D5C]   " + PropertyDefine.GetAttName(data.nextAttrItem[0].attriType) + "    [7b4051]+" + data.nextAttrItem[0].attriValue;
        }
        else
        {
            mNextLevel.text = string.Empty;
        }

        mLevelupExpBar.Value = (float)data.curExp / data.maxExp;
        mLevelupExpValueLabel.text = data.curExp + "/" + data.maxExp;

        mLevelupDetailLabel.text = data.detail;

        // Only the first cell of each cost list is shown.
        ItemCell itemCell1 = CommonTools.GetItemCell(data.liteItem)[0];
        mConsume.SetItemCell(itemCell1);
        ItemCell itemCell2 = CommonTools.GetItemCell(data.liteTwoItem)[0];
        mConsume2.SetItemCell(itemCell2);

        // If the bag holds fewer of the first cost item than needed, payment switches to 1.
        // Otherwise the current choice is kept. For example, owning 2 of 5 forces 1.
        int bagnum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(itemCell1.data.goodsId, false, false);
        if (bagnum < itemCell1.count)
        {
            mConsumeType = 1;
        }

        mGoodsCheck.SetActive(mConsumeType == 0);
        mTokenCheck.SetActive(mConsumeType == 1);
    }

    /// <summary>
    /// Called with a skill type after that skill changed.
    /// </summary>
    public void RefreshUpdate(int type)
    {
        // Every tab is redrawn whatever the type, so tab labels stay current even when another
        // skill changed.
        for (int i = 0; i < mLeftContain.container.Count; i++)
        {
            LifeGenItem item = mLeftContain.container.GetItem(i) as LifeGenItem;
            item.SetContentImpl(null);
        }

        // The right side is only rebuilt when the change concerns the skill on screen.
        if (mCurGather.mineType != type)
        {
            return;
        }
        RefreshLevel(mCurGather.levelItem);
        for (int i = 0; i < mListContain.container.Count; i++)
        {
            LifeGenListItem item = mListContain.container.GetItem(i) as LifeGenListItem;
            item.RefreshUpdate();
        }
        // The panel is refreshed only while it is open, so a closed panel keeps stale values until
        // OnClickOpenLevelup redraws it.
        if (mLevelupPanel.activeSelf)
        {
            RefreshLevelupPanel(mCurGather.levelItem);
        }
    }

    /// <summary>
    /// Handler for tokenAttChangeEvt. Only vitality changes update the label, shown as current over
    /// the VitalityMax token value.
    /// </summary>
    public void RefreshVitality(int type, int value)
    {
        if (type != TokenTypeEnum.Vitality)
        {
            return;
        }

        int attTotalHP = RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.VitalityMax);
        mVitalityLabel.text = value + "/" + attTotalHP;
    }

    public void OnClickVitality()
    {
        ProtoProceed.C1020_ProceedReqMessage msg = new ProtoProceed.C1020_ProceedReqMessage();
        msg.tokenId = 6;
        Albenor.Commons.Network.Notification msgNoti = GameServerHelper.GetInstance().GetMessage(1020);
        msgNoti.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msgNoti);
    }

    /// <summary>
    /// An exp of 0 is taken as a level-up. The bar tweens to 1 and ends in PlayLevelupEffect.
    /// Otherwise it tweens to exp/max, for example 0.2 to 0.5 for 50 of 100, and ends in
    /// RefreshExpAddResult. The new data is stored in mCurGather before the tween, so both
    /// callbacks redraw from it.
    /// </summary>
    public void PlayExpAddEffect(int type, int exp, int max, ProtoLife.MineLevelItem data)
    {
        mRefreshType = type;
        float tweenFrom = mLevelupExpBar.Value;
        float tweenTo = exp == 0 ? 1f : (float)exp / max;
        bool isLevelup = exp == 0;
        mCurGather.levelItem = data;
        // The callbacks are given as method-name strings, so renaming UpdateExpAdd,
        // PlayLevelupEffect or RefreshExpAddResult breaks the animation without a compile error.
        CommonTools.CreateITweenValueTo(mLevelupExpBar.widgetGo, gameObject, tweenFrom, tweenTo, 1f, "UpdateExpAdd", isLevelup ? "PlayLevelupEffect" : "RefreshExpAddResult");
    }

    public void UpdateExpAdd(float value)
    {
        // Per-frame tween callback. A value of 1 or more draws an empty bar, so a level-up ends
        // with the bar wrapped to zero, and the number text stays blank until RefreshUpdate
        // redraws it.
        mLevelupExpBar.Value = value >= 1 ? 0 : value;
        mLevelupExpValueLabel.text = string.Empty;
    }

    public void RefreshExpAddResult()
    {
        RefreshUpdate(mRefreshType);
    }

    public void PlayLevelupEffect()
    {
        // The proxy is created once and reused. OnStop terminates it and clears the field, so the
        // next level-up builds a new one.
        if (mUpgradeEffect == null)
        {
            mUpgradeEffect = new ParticleEffectProxy(mUgradeEffectObj);
        }
        mUgradeEffectObj.SetActive(true);
        mUpgradeEffect.SetAttachToPanel(true);
        mUpgradeEffect.Play(23294.ToString(), false);

        Vector3 ori = mLevelupLevelLabel.gameObject.transform.localPosition;
        // Slides the level label in from 10 units to its left over half a second in local space.
        iTween.MoveFrom(mLevelupLevelLabel.gameObject, iTween.Hash("position", new Vector3(ori.x - 10, ori.y, 0f), "islocal", true, "time", 0.5));
        RefreshUpdate(mRefreshType);
    }
}
