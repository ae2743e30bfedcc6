/*
 * Bond level-up popup, shown on layer "upon_main". OnStart takes an IntPairItem: its key goes to
 * GetNpc and GetEffect, and its value to GetPhase and GetEffect. From these it fills the detail,
 * from and to levels, award text and reward grid. The content root stays hidden and the mask
 * button disabled while the background height tween plays. DelayRefresh, called 0.3 seconds later,
 * shows both. OnStop ends the title effect if one exists and calls the fellow module with the
 * heart detail UI id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoRelationship;
using ProtoCommon;

/// <summary>
/// 羁绊升级界面
/// </summary>
public class FellowHeartUpUI : ASteinUIBase
{
    //播放结束，或者点击后可以关闭
    private UIButton mMaskBtn;
    //进度条动画
    private TweenHeight mTweenHeight;
    private GameObject mRoot;
    //描述文字
    private UILabel mDetailLabel;
    //等级
    private GameObject mLevelPart;
    private UILabel mLevelLabel;
    private UILabel mLevelLabel2;
    //奖励
    private GameObject mAwardPart;
    private UILabel mAwardLabel;
    private ContainerWidget mContain;

    private GameObject mTitle;
    private GameObject mTitleEffectPos;
    private ParticleEffectProxy mTitleEffect;



    public override string DefaultLayer
    {
        get
        {
            return "upon_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Mask":
                mMaskBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "background":
                mTweenHeight = widget.GetComponent<TweenHeight>();
                break;
            case "root":
                mRoot = widget.widgetGo;
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "LevelPart":
                mLevelPart = widget.widgetGo;
                break;
            case "Level1":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level2":
                mLevelLabel2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Detail":
                mDetailLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AwardPart":
                mAwardPart = widget.widgetGo;
                break;
            case "AwardLabel":
                mAwardLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "title":
                mTitle = widget.widgetGo;
                break;
            case "title_effect":
                mTitleEffectPos = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Loads the goods item prefab and sets it on mContain, which is assigned when the Contain
        // widget is assembled.
        FellowGoodsItem template = this.Module.LoadGameObject("GOODS_ITEM").EnsureComponent<FellowGoodsItem>();
        mContain.SetPrefab(template);
    }


    public override void OnStart(object param = null)
    {
        IntPairItem effect = param as IntPairItem;
        RelationshipValueItem npc = NpcRelationManager.GetInstance().GetNpc(effect.key);
        RelationshipPhaseItem phase = NpcRelationManager.GetInstance().GetPhase(effect.value);
        RelationshipCharacterEffectItem item = FellowManager.GetInst().GetEffect(effect.key, effect.value);
        // The NPC name is tinted [C32E00] and the phase name is tinted in the phase's own color,
        // each closed with [-].
        mDetailLabel.text = string.Format(ManualLangCommon.GetString(73108), "[C32E00]" + npc.name + "[-]", "[" + phase.color + "]" + phase.name + "[-]");
        // The from and to levels are phase.level - 1 and phase.level, both in format 24401.
        // Reaching level 3 shows 2 and then 3.
        mLevelLabel.text = string.Format(ManualLangCommon.GetString(24401), phase.level - 1);
        mLevelLabel2.text = string.Format(ManualLangCommon.GetString(24401), phase.level);
        mAwardLabel.text = string.Format(ManualLangCommon.GetString(73110), "[C32E00]" + npc.name + "[-]");
        List<ItemCell> goods = CommonTools.GetItemCell(item.reward);
        // With no rewards, the grid is emptied, the award part hidden and the level part placed at
        // x = 0. With rewards, the level part moves to x = -180 beside the award part.
        if (goods == null || goods.Count <= 0)
        {
            mContain.container.Clear();
            mAwardPart.SetActive(false);
            mLevelPart.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            mContain.SetContents(goods.ToArray());
            mContain.container.Reposition();
            // After layout, every goods cell is told to show its name.
            for (int i = 0; i < mContain.container.Count; i++)
            {
                FellowGoodsItem child = mContain.container.GetItem(i) as FellowGoodsItem;
                child.ShowName();
            }
            mAwardPart.SetActive(true);
            mLevelPart.transform.localPosition = new Vector3(-180, 0, 0);
        }
        // Clicks on the mask stay off and the content stays hidden until DelayRefresh runs. Invoke
        // finds that method by its name string, so renaming DelayRefresh would silently stop the
        // popup from ever being revealed.
        mMaskBtn.enabled = false;
        mRoot.SetActive(false);
        mTweenHeight.enabled = true;
        mTweenHeight.ResetToBeginning();
        Invoke("DelayRefresh", 0.3f);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void InitUI()
    {
        base.InitUI();
    }

    void DelayRefresh()
    {
        mMaskBtn.enabled = true;
        mRoot.SetActive(true);
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        // The title effect is terminated and the field cleared, so a later stop does not touch it
        // again.
        if (mTitleEffect != null)
        {
            mTitleEffect.Terminate();
            mTitleEffect = null;
        }
        // Stopping this popup asks the fellow module for the heart detail UI and passes no
        // parameter.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_HEART_DETAIL, null);
    }

    public void OnClickClose()
    {
        this.SelfClose();
    }



}
