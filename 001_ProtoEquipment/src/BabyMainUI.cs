/*
 * Runs a full-screen child-raising panel that shows one growth stage at a time: pregnancy setup,
 * birth countdown, nursing, toddler training, career choice, and the grown child with attributes,
 * skills, equipment and looks. Every value is read from the BabyManager singleton, and button
 * clicks become numbered server requests. OpenMain chooses the visible panel from whichever stage
 * object is non-null, then calls that stage's fill method. BabyManager events subscribed in
 * OnOpenComplete call the same fill methods again when data changes, and OnCloseComplete removes
 * them. Countdowns run as one-second coroutines, while Update predicts the birth timer, nursing
 * decline and toddler fatigue locally between server updates.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons.Network;
using System.Collections;
using System.Diagnostics;
using Albenor.Commons;
using Debug = UnityEngine.Debug;
using ProtoCommon;
using ProtoGoodsCommon;
using ProtoGoods;
using System.Linq;
using ProtoChild;
using UnityEngine;
using ProtoSkill;
using ProtoProceed;

/// <summary>
/// Stage data lives in BabyManager. The fields hold widget references, the choices made through
/// list-item callbacks (expendid, mInfancyTrainId, transfeinum, shopid) and the timers used for
/// local prediction.
/// </summary>
public class BabyMainUI : ASteinUIBase
{
    /// <summary>
    /// Added as a component to the widget named Consume1 in OnPostWidgetAssemble. Childhoodshuxing
    /// fills it with the experience item, so that widget must have been assembled before the
    /// grown-child stage is shown.
    /// </summary>
    private CommonConsumeHelper mConsume1;

    #region Fields
    private GameObject mCloseBtn;
    private GameObject mNotPregnentObj;
    private GameObject mPregnentedObj;
    private GameObject mChildObj;
    private GameObject m_ChildhoodPlane;

    private ContainerWidget mBabysGrid;

    private UILabel mCoupleLevel; // 情侣等级:{0}可使用高级受孕
    private ContainerWidget mPregnentCostGrid; // 受孕消耗
    private UIProgressBar mPregnentBar;
    private UILabel mPregnentTime; // 距孩子出生还有：{0}
    private GameObject mHurryBtn; // 加速器，立即出生
    private UIInput mBabyNameBg; // 名字输入
    private GameObject mBabyMale; // 性别男
    private GameObject mBabyFemale; // 性别女
    private GameObject mFightBtn; // 出战Or设为出战
    private GameObject mWanderBtn; // 游历、传承
    public UILabel misWander; //按钮更换显示
    private UILabel mBabyName; // 名字
    private UILabel NameBaby; // 名字下面个
    private UILabel mFightScore; // 战斗力
    private ContainerWidget mSkillGrid; // 技能
    private GameObject mUpgradeBtn; // 升级丹
    private GameObject mUpgradeGoods; // 消耗
    private UIIcon mUpgradeIcon;
    private UISprite mUpgradeQuality;
    private UISprite mUpgradeEffect;
    private GameObject mUpgradeGoodsBg;
    private UILabel mUpgradeGoodsNum;
    private UILabel mUpgradeValue;
    private UIProgressBar mUpgradeBar;
    private GameObject mUpgradeMax; // 满级
    private GameObject mUpgradeBtn1; // 满级
    private GameObject mWashBtn; // 洗练
    private UIIcon mWashCostIcon; // 洗练消耗代币
    private UILabel mWashCostValue; // 洗练消耗代币数量
    private ContainerWidget mBabyAttrGrid; // 属性列表
    private GameObject mQualityUpBtn; // 属性提升按钮
    private GameObject mQualityObj; // 资质
    private UITexture mModelTexture; // 模型图
    private UI3DCharacterRotate mCharacterRotate;
    private GameObject mMarriageWallBtn; // 婚姻墙
    private GameObject mHelp; // 帮助
    private float mUIOpenTimeSineStart;
    //婴儿阶段
    public GameObject m_Activate;                            //激活按钮
    public GameObject m_OutGood;                            //消耗道具
    private GameObject m_TransFerButton;             //开始挑战
    private GameObject mMaxLv;                              //经验条显示
    private GameObject mNoMaxLv;                            //经验条隐藏
    private GameObject mChildTransfer;                      //转职界面
    private GameObject mRedPoint;                           //红点
    private GameObject m_Shop;                              //跳转商店
    private UILabel m_FeedName;                             //培养选择按钮（名字）
    //哺乳期
    private bool iszhan;                      //出战
    private GameObject m_Control;                           //控制
    private GameObject m_Baby;                              //哺乳期阶段
    private UILabel m_BabyBarValue;                         //哺乳期进度条值
    private GameObject m_Infancy;                           //婴儿期阶段
    private UILabel m_InfancyBarValue;                      //婴儿期进度条值
    private GameObject m_Transfer1;                         //孩童期阶段
    private UILabel m_TransferBarValue;                     //孩童期进度值
    private GameObject m_Childhood;                         //转职期阶段
    private UISlider m_ChildProgressBar;                    //进度条
    /// <summary>
    /// Fraction of the stage slider taken by 40 pixels, computed once from its foreground width; a
    /// width of 400 gives 0.1. Each stage fill starts this far into its span and shrinks the span
    /// by twice this value.
    /// </summary>
    private float m_ChildProgressOffsetValue;

    private ContainerWidget m_expend;                           //培养显示
    private UILabel m_state;                                 //兴奋状态值
    private GameObject mPregnentBtn;                         //受孕按钮
    private GameObject m_QualityUpNameBtn;                   //受孕天赋按钮
    private GameObject m_Feed;                               //喂食按钮
    private UILabel m_FeedTime;                              //喂食时间
    private GameObject m_CollocationBtn;                     //搭配按钮
    private UILabel m_Babytescribe;                          //培养描述
    private UILabel m_Buttondescribe;                        //培养描述
    private UILabel m_Buttondescribe1;                       //搭配描述
    private ContainerWidget m_BabyTime;                         //哺乳时间
    //婴儿期
    private GameObject m_propertyInfancy;                    //幼儿属性参数
    private ContainerWidget m_xiulian;                          //修炼显示
    private GameObject m_TiredBtn;                           //开始修炼
    private UILabel m_TiredTime;                             //修炼时间
    private GameObject m_Tired;                              //训练任务道具
    //孩提期
    private ContainerWidget m_xuanzezhiye;                      //职业选择显示
    private GameObject m_propertyTransfer;                   //转职属性参数
    private GameObject m_TransferBtn;                        //转职提交按钮
    private GameObject m_Affirm;                             //转职确认按钮
    private GameObject m_Transfer;                           //转职数据显示
    private GameObject m_EQUIP;                              //装备属性
    private GameObject m_Up;                                 //升级按钮
    private GameObject m_UpDwon;                             //一键升级按钮
    private GameObject m_Tired1;                             //升级道具
    private UILabel m_stateProperty;                         //升级经验数 （1200/2000）

    private ContainerWidget m_property1;                        //属性显示
    private GameObject m_sklliGood;                          //物品显示
    private GameObject m_Rest;                               //重置按钮  
    private GameObject m_zhudong;                            //主动技能
    private ContainerWidget m_beidong;                          //被动技能
    private ContainerWidget m_shouhu;
    private ContainerWidget roleBagContainer;
    private UIScrollView scrollView;
    private UIScrollBar bag_scroll_bar;
    private BagGoodsType curBagType;
    private UILabel mVitalityLabel; // 精力值
    private GameObject mVitaliBtn; // 精力添加按钮
    private ContainerWidget m_OutlineList;                  //外形列表
    public UILabel m_Condition;                             //达成标准
    public GameObject m_Dress;                              //穿着按钮

    /// <summary>
    /// Accumulated in Update from the first frame and never reset. The first toddler restore is
    /// tested against it, so that restore can fire on the first toddler frame if the panel has
    /// already been open longer than the offset.
    /// </summary>
    private float timeExend;
    /// <summary>
    /// Seconds since the last local toddler restore. It is zeroed on each restore, so time past the
    /// interval in a long frame is dropped.
    /// </summary>
    private float PlExend;
    /// <summary>
    /// Set once the nursing offset has elapsed; from then on decline ticks come every
    /// declineInterval minutes. No code in this class clears it, so the offset is waited out only
    /// once per panel instance.
    /// </summary>
    private bool babyrxend;
    /// <summary>
    /// Marks that the first toddler restore has happened; later restores are then timed by PlExend
    /// alone. No code in this class clears it.
    /// </summary>
    private bool plexend;
    /// <summary>
    /// realtimeSinceStartup captured by Born(); Update subtracts the time since then from the
    /// server's bornCountdown.
    /// </summary>
    private float timeBorn;
    /// <summary>
    /// Kept so the training, nanny and feed countdowns can each be stopped before being restarted.
    /// StopAllCoroutines in Infant and OnStop ends them without clearing these handles.
    /// </summary>
    private Coroutine XiuLianCoroutine;
    private Coroutine TuoCoroutine;
    private Coroutine FeedCoroutine;
    /// <summary>
    /// Nursing decline accumulator. Each tick subtracts only the amount it used, so the remainder
    /// carries into the next tick.
    /// </summary>
    private float declineExend;
    /// <summary>
    /// Preview model rendered into mModelTexture. Load3DCharacter creates a unit only while this is
    /// null and otherwise swaps the view, so callers that want a fresh unit remove it and null this
    /// first. OnCloseComplete releases it.
    /// </summary>
    private UIRenderPreviewModel mTxChar;
    #endregion

    public override int[] BackBgUI
    {
        get
        {
            // 成长 - 宝宝界面
            return new int[] { 63, 0 };
        }
    }

    /// <summary>
    /// Fills the panel, shows the current vitality and subscribes to token changes; OnStop removes
    /// that subscription. The three selection ids are reset to 1 after OpenMain. Until a list item
    /// calls OnExpendClick, OnInfancyClick or OnTransferClick, requests therefore send id 1.
    /// </summary>
    public override void OnStart(object param = null)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMarriage.MODULE_ID, 3, null); // 成长页签

        OpenMain();

        RefreshVitality(6, RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(6));
        RoleCharacter.GetInstance().ActorModel.tokenAttChangeEvt += RefreshVitality;

        mInfancyTrainId = 1;
        expendid = 1;
        transfeinum = 1;
    }

    /// <summary> 宝宝界面打开与刷新 </summary>
    public void OpenMain()
    {
        // Rebuilds the child list, then runs one block per stage as independent ifs in the order
        // pregnancy, birth, nursing, toddler, career, grown child. If BabyManager holds more than
        // one stage object, the later block's visibility settings win. BornNotify, CareerSelect
        // and ShapeNotifyNotif call this again, so it must tolerate repeated calls.
        mUIOpenTimeSineStart = Time.realtimeSinceStartup;
        mBabysGrid.container.Clear();
        List<ChildBaseItem> lItems = new List<ChildBaseItem>();
        lItems.AddRange(BabyManager.GetInst().Datalist.childItems);
        // A null entry is appended while an unborn baby exists, giving the grid one cell beyond
        // the born children. The BabyItem prefab receives that null as its data.
        if(BabyManager.GetInst().UnBornBabyType > 0)
        {
            lItems.Add(null);
        }
        mBabysGrid.SetContents(lItems.ToArray(), -1);
        mBabysGrid.container.Reposition();
        // Cleared first, so the label stays empty when no child is selected or the selected id is
        // not found.
        NameBaby.text = string.Empty;
        if(!string.IsNullOrEmpty(BabyManager.GetInst().Id))
        {
            var baby = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id);
            if(baby != null)
            {
                NameBaby.text = baby.name;
            }
        }


        // Pregnancy setup shows only the not-pregnant panel and fills its couple-level text and
        // method list.
        if (BabyManager.GetInst().Fertil != null)
        {
            mPregnentedObj.SetActive(false);
            mChildObj.SetActive(false);
            m_ChildhoodPlane.SetActive(false);
            mNotPregnentObj.SetActive(true);
            ChildFertilization();
        }

        // Birth countdown panel. Born() also stamps timeBorn so Update can count down locally.
        if(BabyManager.GetInst().Born != null)
        {
            mNotPregnentObj.SetActive(false);
            mChildObj.SetActive(false);
            m_ChildhoodPlane.SetActive(false);
            mPregnentedObj.SetActive(true);
            Born();
        }

        // Nursing stage. The toddler, career and grown tabs have their colliders turned off and
        // the nursing tab is toggled on. The old preview unit is removed first, so Load3DCharacter
        // builds a new one for the selected child.
        if(BabyManager.GetInst().Infant != null)
        {
            mNotPregnentObj.SetActive(false);
            mPregnentedObj.SetActive(false);
            mChildObj.SetActive(true);
            m_Control.SetActive(true);
            m_ChildhoodPlane.SetActive(false);
            m_Infancy.GetComponent<BoxCollider>().enabled = false;
            m_Transfer1.GetComponent<BoxCollider>().enabled = false;
            m_Childhood.GetComponent<BoxCollider>().enabled = false;
            m_Baby.GetComponent<UIToggle>().Set(true);
            var data = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id);
            if(mTxChar != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
                mTxChar = null;
            }
            Load3DCharacter(data);
            Infant();
        }

        // Toddler stage, following the same pattern: the nursing, career and grown tabs are locked
        // and the toddler tab is selected.
        if(BabyManager.GetInst().Toddler != null)
        {
            mNotPregnentObj.SetActive(false);
            mPregnentedObj.SetActive(false);
            m_Control.SetActive(true);
            mChildObj.SetActive(true);
            m_ChildhoodPlane.SetActive(false);
            m_Baby.GetComponent<BoxCollider>().enabled = false;
            m_Transfer1.GetComponent<BoxCollider>().enabled = false;
            m_Childhood.GetComponent<BoxCollider>().enabled = false;
            m_Infancy.GetComponent<UIToggle>().Set(true);
            var data = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id);
            if (mTxChar != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
                mTxChar = null;
            }
            Load3DCharacter(data);
            Toddler();
        }

        // Career stage: the nursing, toddler and grown tabs are locked and the career tab is
        // selected.
        if (BabyManager.GetInst().Career != null)
        {
            mNotPregnentObj.SetActive(false);
            mPregnentedObj.SetActive(false);
            mChildObj.SetActive(true);
            m_Control.SetActive(true);
            m_ChildhoodPlane.SetActive(false);
            m_Baby.GetComponent<BoxCollider>().enabled = false;
            m_Infancy.GetComponent<BoxCollider>().enabled = false;
            m_Childhood.GetComponent<BoxCollider>().enabled = false;
            m_Transfer1.GetComponent<UIToggle>().Set(true);
            var data = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id);
            if (mTxChar != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
                mTxChar = null;
            }
            Load3DCharacter(data);
            Career();
        }

        // Grown child: all four stage tabs get their colliders back so earlier stages can be
        // browsed, the stage control strip is hidden and the grown-child plane is shown.
        if (BabyManager.GetInst().Child != null)
        {
            mNotPregnentObj.SetActive(false);
            mPregnentedObj.SetActive(false);
            mChildObj.SetActive(true);
            m_ChildhoodPlane.SetActive(true);
            m_Baby.GetComponent<BoxCollider>().enabled = true;
            m_Infancy.GetComponent<BoxCollider>().enabled = true;
            m_Transfer1.GetComponent<BoxCollider>().enabled = true;
            m_Childhood.GetComponent<BoxCollider>().enabled = true;
            m_Childhood.GetComponent<UIToggle>().SetImmediate(true);
            m_ChildhoodPlane.SetActive(true);
            m_Control.SetActive(false);
            var data = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id);
            if (mTxChar != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
                mTxChar = null;
            }
            Load3DCharacter(data);
            Childhood();
        }

        // The wander button's visibility follows the wander function's state, and its red point is
        // refreshed only while that function is open.
        FunctionDataManager.GetInstance().SetObjectActiveByFunState(mWanderBtn, FunctionDataManager.BABY_WANDER);
        if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.BABY_WANDER) == EnumFunctionState.Open)
        {
            SetRedPoint();
        }
    }
    private void ChildFertilization()
    {
        // Reads BabyManager.Fertil, which OpenMain has already checked for null.
        mCoupleLevel.text = string.Format(ManualLangCommon.GetString(95162), BabyManager.GetInst().Fertil.marryLevel);
        Expend();
    }
    private void Born()
    {
        // A null name shows empty labels instead of the previous child's name.
        if(BabyManager.GetInst().Born.name != null)
        {
            mBabyName.text = BabyManager.GetInst().Born.name;
            NameBaby.text = BabyManager.GetInst().Born.name;
        }
        else
        {
            mBabyName.text = string.Empty;
            NameBaby.text = string.Empty;
        }
        timeBorn = Time.realtimeSinceStartup;
        // Fraction already elapsed. With totalTime 3600 and 900 left it gives (3600 - 900) / 3600
        // = 0.75; the *1f forces floating-point division.
        mPregnentBar.value = (BabyManager.GetInst().Born.totalTime - BabyManager.GetInst().Born.bornCountdown) * 1f / BabyManager.GetInst().Born.totalTime;
        // A countdown of zero or less is shown as zero rather than as a negative time.
        if(BabyManager.GetInst().Born.bornCountdown > 0)
        {
            mPregnentTime.text = string.Format(ManualLangCommon.GetString(63908), StringUtils.GetTimeStr(BabyManager.GetInst().Born.bornCountdown, false, true, true, true));
        }
        else
        {
            mPregnentTime.text = string.Format(ManualLangCommon.GetString(63908), StringUtils.GetTimeStr(0, false, true, true, true));
        }
    }

    private void ChangNewName(string str)
    {
        // Handler for BabyManager.ChangeName; it updates only the label under the model.
        NameBaby.text = str;
    }

    /// <summary>
    /// Fills the nursing stage: the stage countdown, the slider position inside the first half of
    /// the strip, the two later markers, the option name, the nanny state and the feed cooldown.
    /// </summary>
    private void Infant()
    {
        mPregnentBar.value = 1;
        mPregnentBar.value = 0;
        m_InfancyBarValue.text = string.Empty;
        m_TransferBarValue.text = string.Empty;
        // Ends every coroutine on this component, including toddler training, before the stage
        // countdown is started again.
        StopAllCoroutines();
        // needMinutes is passed straight in and counted down once per second by InfantTimer.
        StartCoroutine(InfantTimer(BabyManager.GetInst().Infant.needMinutes));
        // Maps progress into the nursing span from the offset up to 0.5 minus the offset. With
        // offset 0.1, totalMinutes 60 and needMinutes 30 the value is 0.1 + (0.5 - 0.2) * 30 / 60
        // = 0.25.
        m_ChildProgressBar.value = m_ChildProgressOffsetValue + (0.5f - m_ChildProgressOffsetValue * 2) * (BabyManager.GetInst().Infant.totalMinutes - BabyManager.GetInst().Infant.needMinutes) / BabyManager.GetInst().Infant.totalMinutes;
        // The toddler marker is placed halfway and the career marker three quarters of the way
        // between the nursing and grown-child markers.
        m_Infancy.transform.localPosition = Vector3.Lerp(m_Baby.transform.localPosition, m_Childhood.transform.localPosition, 0.5f);
        m_Transfer1.transform.localPosition = Vector3.Lerp(m_Baby.transform.localPosition, m_Childhood.transform.localPosition, 0.75f);
        // Caption of the feed button, taken from the nursing data.
        m_FeedName.text = BabyManager.GetInst().Infant.operateName;
        // This runs after InfantTimer has started. When nanny time is left, OnInfantUseNanny restarts
        // only its own nanny countdown.
        OnInfantUseNanny();
        // The feed countdown is restarted last, because the earlier StopAllCoroutines call would
        // otherwise end it.
        FeedingCountdown(BabyManager.GetInst().Infant.operateCD);
    }

    public IEnumerator InfantTimer(int time)
    {
        // The text is written before each wait, so the last value shown is 1; the loop then ends
        // without touching the label again.
        while (time > 0)
        {
            m_BabyBarValue.text = string.Format(ManualLangCommon.GetString(95090), CommonTools.ConvertToHMS7(time));
            yield return new WaitForSeconds(1f);
            time--;
        }
    }

    private void OnInfantUseNanny()
    {
        // Rebuilds the nursing bars first. It then shows either the nanny countdown with the
        // arrange button hidden, or the arrange button with the countdown label hidden.
        BaByExpend();
        if(BabyManager.GetInst().Infant.nannyTimeLeft > 0)
        {
            // Stops only an earlier TuoTimer before starting the nanny countdown.
            if (TuoCoroutine != null)
            {
                StopCoroutine(TuoCoroutine);
            }
            m_Buttondescribe1.gameObject.SetActive(true);
            // TuoTimer counts its own copy of nannyTimeLeft, so the model value is not reduced.
            TuoCoroutine = StartCoroutine(TuoTimer(BabyManager.GetInst().Infant.nannyTimeLeft));
            m_CollocationBtn.SetActive(false);
        }
        else
        {
            m_Buttondescribe1.gameObject.SetActive(false);
            m_CollocationBtn.SetActive(true);
        }

    }

    /// <summary>
    /// Fills the toddler stage: the remaining-count text, slider, marker positions, training list,
    /// attribute labels and fatigue item panel. If training time is left the training countdown is
    /// restarted, and it hides the start button; otherwise the button is shown with an empty time
    /// label.
    /// </summary>
    private void Toddler()
    {
        m_BabyBarValue.text = string.Empty;
        m_TransferBarValue.text = string.Empty;
        m_InfancyBarValue.text = string.Format(string.Format(ManualLangCommon.GetString(95091), BabyManager.GetInst().Toddler.leftTimes));
        // Places the slider in the second quarter of the strip. With offset 0.1, totalTimes 10 and
        // leftTimes 4 the value is 0.25 + 0.1 + 0.3 * 6 / 10 = 0.53.
        m_ChildProgressBar.value = 0.25f + m_ChildProgressOffsetValue + (0.5f - m_ChildProgressOffsetValue * 2) * (BabyManager.GetInst().Toddler.totalTimes - BabyManager.GetInst().Toddler.leftTimes) / BabyManager.GetInst().Toddler.totalTimes;
        m_Infancy.transform.localPosition = Vector3.Lerp(m_Baby.transform.localPosition, m_Childhood.transform.localPosition, 0.25f);
        m_Transfer1.transform.localPosition = Vector3.Lerp(m_Baby.transform.localPosition, m_Childhood.transform.localPosition, 0.75f);

        InfancySetExpend();
        InfancyExpend(m_propertyInfancy, "  ", BabyManager.GetInst().Toddler.attributeItems);         //幼儿属性参数显示
        // Fills the fatigue panel with the toddler's current and maximum values. Update later
        // advances the same bar and label in place as fatigue restores locally.
        SetGoods(m_Tired, true, BabyManager.GetInst().Toddler.curValue, BabyManager.GetInst().Toddler.maxValue, BabyManager.GetInst().Toddler.goodsAddValue,
        BabyManager.GetInst().Toddler.goodsItem, BabyManager.GetInst().Toddler.offset, BabyManager.GetInst().Toddler.restoreInterval, BabyManager.GetInst().Toddler.restoreValue, ManualLangCommon.GetString(1001051));
        if (BabyManager.GetInst().Toddler.timeLeft > 0)
        {
            if(XiuLianCoroutine != null)
            {
                StopCoroutine(XiuLianCoroutine);
            }
            XiuLianCoroutine = StartCoroutine(XiuLianTimer());
        }
        else
        {
            m_TiredBtn.SetActive(true);
            m_TiredTime.text = string.Empty;
        }
    }

    /// <summary>
    /// Career stage: attribute labels come from the career data, the career list is filled, and the
    /// confirm button is shown in place of the paid submit button.
    /// </summary>
    private void Career()
    {
        m_BabyBarValue.text = string.Empty;
        m_InfancyBarValue.text = string.Empty;
        m_TransferBarValue.text = string.Format(ManualLangCommon.GetString(95092));
        // Fixed at the halfway point of the strip, which is where the career stage begins.
        m_ChildProgressBar.value = 0.5f;
        m_Infancy.transform.localPosition = Vector3.Lerp(m_Baby.transform.localPosition, m_Childhood.transform.localPosition, 0.25f);
        m_Transfer1.transform.localPosition = Vector3.Lerp(m_Baby.transform.localPosition, m_Childhood.transform.localPosition, 0.5f);
        m_Transfer1.transform.localPosition = new Vector3(-247, -312, 0);
        InfancyExpend(m_propertyTransfer, "  ", BabyManager.GetInst().Career.attributeItems);         //幼儿属性参数显示
        SetTransfer();
        m_Affirm.SetActive(true);
        m_TransferBtn.SetActive(false);
    }

    private void NewCareer()
    {
    }

    /// <summary>
    /// Fills every section of the grown-child plane in turn. Most helpers are also bound to their
    /// own BabyManager events so they can refresh alone.
    /// </summary>
    private void Childhood()
    {
        Whether();
        Childhoodshuxing();
        Childhoodjineng1();
        Childhoodjineng();
        Childhoodzhuangbei();
        ChildhoodzhuangbeiBag();
        Childhoodwaixing();
    }

    private void Childhoodshuxing()
    {
        // The attribute list is refreshed before anything else, so it updates even when the
        // max-level branch returns early.
        PropertyContentExpend();
        if(BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id) != null)
        {
            // With no experience item the max-level view is shown and the item panel is skipped.
            // Otherwise the item panel shows curExp/maxExp; 1200/2000 fills the bar to 0.6.
            if(BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).addExpGoodsItem != null)
            {
                mMaxLv.SetActive(false);
                mNoMaxLv.SetActive(true);
                
            }
            else
            {
                mMaxLv.SetActive(true);
                mNoMaxLv.SetActive(false);
                return;
            }
            // A nonzero NewLevel is inserted into the bar caption; zero leaves the caption empty.
            if (BabyManager.GetInst().NewLevel!=0)
            {
                var itemLite = CommonTools.GetItemCellForLite(BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).addExpGoodsItem);
                mConsume1.SetItemCell(itemLite);
                SetGoods(m_Tired1, true, BabyManager.GetInst().Child.attributeItem.curExp, BabyManager.GetInst().Child.attributeItem.maxExp, 0,
                BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).addExpGoodsItem, 0, 0, 0, string.Format(ManualLangCommon.GetString(1002525),BabyManager.GetInst().NewLevel));
            }
            else
            {
                var itemLite = CommonTools.GetItemCellForLite(BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).addExpGoodsItem);
                mConsume1.SetItemCell(itemLite);
                SetGoods(m_Tired1, true, BabyManager.GetInst().Child.attributeItem.curExp, BabyManager.GetInst().Child.attributeItem.maxExp, 0,
                BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).addExpGoodsItem, 0, 0, 0, string.Empty);
            }
            
        }
    }

    private void Childhoodjineng1()
    {
        // Exactly the two active skills are fed to the skill grid, in slot order.
        List<SkillItem> lItems = new List<SkillItem>();
        lItems.Clear();
        lItems.Add(BabyManager.GetInst().Child.skillItem.skillItem1);
        lItems.Add(BabyManager.GetInst().Child.skillItem.skillItem2);
        mSkillGrid.SetContents(lItems.ToArray(), -1);
    }

    private void Childhoodjineng()
    {
        SklilContentExpend();
        ChildpassivitySkil();
    }

    private void ChildpassivitySkil()
    {
        // Shows the reset-cost item only, with no bar.
        SetGoods(m_sklliGood, false, 0, 0, 0, BabyManager.GetInst().Child.skillItem.resetSkillGoodsItem,
        0, 0, 0, string.Empty);
        var LockList = BabyManager.GetInst().Child.skillItem.inactiveSkillOpenLevels;
        List<string> data = new List<string>();
        // Each locked passive skill becomes one grid cell holding its open level as text; level 30
        // becomes "30".
        foreach (var item in LockList)
        {
            data.Add(item.ToString());
        }
        m_beidong.container.Clear();
        m_beidong.SetContents(data.ToArray(), -1);
    }

    private void Childhoodzhuangbei()
    {
        // Each child of m_EQUIP is one slot whose name must parse as an integer slot type; a name
        // that does not parse makes int.Parse throw.
        var childEquipList = BabyManager.GetInst().Child.equipmentItems;
        // Maps condition id to rate. Dictionary.Add throws if two rates share a conditionId, so
        // each id may appear only once in equipmentRates.
        Dictionary<int, int> equipRateDict = new Dictionary<int, int>();
        if(BabyManager.GetInst().Child.equipmentRates.Count != 0)
        {
            for(int i =0;i < BabyManager.GetInst().Child.equipmentRates.Count;i++)
            {
                equipRateDict.Add(BabyManager.GetInst().Child.equipmentRates[i].conditionId,BabyManager.GetInst().Child.equipmentRates[i].rate);
            }
        }
        foreach (Transform item in m_EQUIP.transform)
        {
            int type = int.Parse(item.name);

            // The first equipped item whose secondType equals the slot type, or null when the slot
            // is empty.
            var childEquip = childEquipList.Find(o => o.commonItem.secondType == type);

            var click = item.Find("CLICK");
            var IconGo = click.Find("ICON");
            var icon = IconGo.GetComponent<UIIcon>();
            var QualityGo = click.Find("QUALITY");
            var quality = QualityGo.GetComponent<UISprite>();
            var NameGo = click.Find("NAME");
            var name = NameGo.GetComponent<UILabel>();
            var EffectGo = click.Find("EFFECT");
            var effect = EffectGo.gameObject;
            var Count = click.Find("COUNT");
            var count = Count.GetComponent<UILabel>();
            if (childEquip != null)
            {
                NameGo.gameObject.SetActive(false);
                IconGo.gameObject.SetActive(true);
                QualityGo.gameObject.SetActive(true);
                effect.gameObject.SetActive(true);
                icon.IconID = childEquip.commonItem.imageId;
                CommonTools.SetQuality(quality, childEquip.commonItem.qualityType);
                CommonTools.SetGoodsEffect(effect, childEquip.commonItem.effectId);
                // A slot whose type has a rate reuses the name label to show it as a percentage; a
                // rate of 15 shows "15%".
                if (equipRateDict.ContainsKey(type))
                {
                    NameGo.gameObject.SetActive(true);
                    name.text = equipRateDict[type]+"%";
                }
                // The lambda captures this slot's childEquip, so each slot opens tips for its own
                // item. inEquip marks the item in the tip as worn.
                UIEventListener.Get(click.gameObject).onClick = o =>
                {
                    var lite = CommonTools.GetItemCell(childEquip,1);
                    (lite.data as BabyEquipmentData).inEquip = true;
                    TipsUtils.OpenTips(TipsSource.BabyUI, lite);
                };
            }
            else
            {
                // Empty slot: only its position name is shown, and any earlier click handler is
                // removed.
                IconGo.gameObject.SetActive(false);
                QualityGo.gameObject.SetActive(false);
                NameGo.gameObject.SetActive(true);
                effect.gameObject.SetActive(false);
                name.text = CommonTools.GetPosName(type);
                UIEventListener.Get(click.gameObject).onClick = null;
            }
        }
    }

    private void ChildhoodzhuangbeiBag()
    {
        // Lists baby equipment from the role bag. Empty ItemCell entries pad the list to 20, so
        // the grid always shows at least 20 slots; a longer list is shown unchanged.
        var lItems = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.BabyEquip);
        for (int i = lItems.Count; i < 20; i++)
        {
            lItems.Add(new ItemCell());
        }

        roleBagContainer.container.Clear();
        roleBagContainer.SetContents(lItems.ToArray(), -1);
        roleBagContainer.container.Reposition();
        // Each refresh puts the bag's scroll view back at its starting position.
        scrollView.SetDragAmount(0, 0, false);
    }

    private void Childhoodwaixing()
    {
        //外形列表
        if (BabyManager.GetInst().Datalist.boyShapeItems.Count == 0 && BabyManager.GetInst().Datalist.girlShapeItems.Count == 0)
        {
            return;
        }
        // The activate button is shown and the wear button hidden each time the look list is
        // rebuilt.
        m_Activate.SetActive(true);
        m_Dress.SetActive(false);
        var childData = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id);
        // Sex 0 uses the boy list; any other value uses the girl list.
        if (childData.sex == 0)
        {
            //男
            m_OutlineList.SetContents(BabyManager.GetInst().Datalist.boyShapeItems.ToArray(), -1);
            m_Condition.text = CommonTools.General_Black + BabyManager.GetInst().Datalist.boyShapeItems[0].detail;

        }
        else
        {
            //女
            m_OutlineList.SetContents(BabyManager.GetInst().Datalist.girlShapeItems.ToArray(), -1);
            m_Condition.text = CommonTools.General_Black + BabyManager.GetInst().Datalist.girlShapeItems[0].detail;
        }

    }

    public void UpContourData(ChildBaseItem pChildItem)
    {
        // The old unit is removed first, so Load3DCharacter creates a new one rather than only
        // swapping views.
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        Load3DCharacter(pChildItem);
    }

    protected override void ManualAssembleUI()
    {
        // Sets item prefabs for the bag, passive-skill, skill and look containers. It relies on
        // those container fields already being assigned by OnPostWidgetAssemble. The bag's scroll
        // view is taken from the container's parent.
        base.ManualAssembleUI();
        {
            BabyEquipItem babyEquipItem = SteinGeneralUtils.EnsureComponent<BabyEquipItem>(Module.LoadGameObject("GOODS_ITEM"));
            babyEquipItem.SetModule(this.Module.ModuleID);
            roleBagContainer.SetPrefab(babyEquipItem);
            scrollView = roleBagContainer.widgetGo.transform.parent.GetComponent<UIScrollView>();
        }
        //孩提期
        {
            BabySkillInactiveItem babSkillInactiveItem = SteinGeneralUtils.EnsureComponent<BabySkillInactiveItem>(Module.LoadGameObject("BabySkillInactiveitem"));
            babSkillInactiveItem.gameObject.SetActive(true);
            m_beidong.SetPrefab(babSkillInactiveItem);
        }
        {
            BabySkillItem babySkillItem = SteinGeneralUtils.EnsureComponent<BabySkillItem>(Module.LoadGameObject("BabySkillItem"));
            babySkillItem.gameObject.SetActive(true);
            m_shouhu.SetPrefab(babySkillItem);
        }

        {
            BabyOutlineiitem babyOutlineiitem = SteinGeneralUtils.EnsureComponent<BabyOutlineiitem>(Module.LoadGameObject("BabyOutlineiitem"));
            babyOutlineiitem.gameObject.SetActive(true);
            m_OutlineList.SetPrefab(babyOutlineiitem);
        }
    }

    public override void OnOpenComplete()
    {
        // Every += below has a matching -= in OnCloseComplete. A handler added without its removal
        // would keep this panel referenced by BabyManager or the item manager after it closes.
        base.OnOpenComplete();

        //坑：养成界面的奶期红点使用的是成长boss界面酒窝v功能，所以要关掉boss界面，才会去出红点提示
        if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID,1))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 1);
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMarriage.MODULE_ID, 3, null); // 成长页签
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WorldMap))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WorldMap);       //主界面跳转后  关闭此界面
        }

        roleBagContainer.container.OnItemEvent += HandleOnBagGridItemEvent;
        // Both handlers run on InfantUseNanny in this order. Infant also calls OnInfantUseNanny
        // itself after its StopAllCoroutines.
        BabyManager.GetInst().InfantUseNanny += OnInfantUseNanny;                             //奶期
        BabyManager.GetInst().InfantUseNanny += Infant;
        BabyManager.GetInst().ChildShapeActive += Childhoodwaixing;
        BabyManager.GetInst().ChildShapeChange += Childhoodwaixing;
        BabyManager.GetInst().ToddlerTrain += Toddler;                                  //婴儿
        BabyManager.GetInst().AddToddlerTrain += Toddler;
        BabyManager.GetInst().NewSklli += ChildpassivitySkil;
        BabyManager.GetInst().CareerSelect += NewCareer;                                //转职
        BabyManager.GetInst().Battl += Whether;                                          //战斗党傻傻分不清楚  赶紧找作者去
        BabyManager.GetInst().ChangeName += ChangNewName;                               //改名
        BabyManager.GetInst().TalentAdd += Childhoodshuxing;                            //天赋提升
        BabyManager.GetInst().LevelUp += Childhoodshuxing;                              //升级属性
        BabyManager.GetInst().LevelNewNotify += Childhoodshuxing;                       //升级还有多少未分配属性属性
        BabyManager.GetInst().BornNotify += Childhoodshuxing;
        BabyManager.GetInst().ChildEquipChange += Childhoodshuxing;                     //升级将装备信息更新
        BabyManager.GetInst().ChildTravelPanel += Childhoodshuxing;
        // On BornNotify, Childhoodshuxing, subscribed earlier, runs before this full OpenMain
        // rebuild.
        BabyManager.GetInst().BornNotify += OpenMain;                                   //孕期转换
        BabyManager.GetInst().CareerSelect += OpenMain;                                 //婴儿转换到孩提
        BabyManager.GetInst().ShapeNotifyNotif += OpenMain;                             //外观
        BabyManager.GetInst().NewNannyTimeLeft += FeedingCountdown;                     //喂食刷新
        BabyManager.GetInst().ChildEquipChange += Childhoodzhuangbei;                   //穿装备
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += ChildhoodzhuangbeiBag; //装备刷新
        BabyManager.GetInst().ChildSkillUpgrade += SklilContentExpend;                  //技能升级
        BabyManager.GetInst().ChildSkillUpgrade += Childhoodjineng1;                    //技能显示
        BabyManager.GetInst().ChildSetProFession += SetpProfession;                     //上阵
        BabyManager.GetInst().ChildShapeActive += Childhoodwaixing;                     //成长外形转职刷新
        BabyManager.GetInst().ChildShapeChange += Childhoodwaixing;                     //成长外形穿着刷新
        BabyManager.GetInst().NewBattleScore += Whether;                                //设置新的战力
        BabyManager.GetInst().ChildTravel += Whether;                                   //游历传承转换
        BabyManager.GetInst().TravelReward += PropertyContentExpend;                    //传承战力刷新

        // These three are added only while the wander function is open. OnCloseComplete repeats
        // the same check, so the function state must read the same at both times for the additions
        // and removals to match.
        if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.BABY_WANDER) == EnumFunctionState.Open)
        {
            BabyManager.GetInst().TravelReward += SetRedPoint;
            BabyManager.GetInst().TravelWader += SetRedPoint;
            BabyManager.GetInst().ChildDataList += SetRedPoint;
        }
    }

    private void SetRedPoint()
    {
        // Mirrors the selected child's completeTravel flag into the local red point and into red
        // point 62 of the red-point system. Nothing changes when no child is selected.
        var childdata = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id);
        if (childdata != null)
        {
            if (childdata.completeTravel)
            {
                mRedPoint.SetActive(true);
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(62, true, null);
            }
            else
            {
                mRedPoint.SetActive(false);
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(62, false, null);
            }
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Called per assembled widget. The widget's GameObject name decides which field it fills
        // and which click handler is attached, containers also get their item prefab here, and
        // unknown names are logged as errors.
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Consume1":
                // The consume helper is added as a new component on this widget and initialised
                // straight away.
                mConsume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume1.Init(false, true);
                break;
            case "MaxLv":
                mMaxLv = widget.widgetGo;
                break;
            case "RedPoint":
                mRedPoint = widget.widgetGo;
                break;
            case "NoMaxLv":
                mNoMaxLv = widget.widgetGo;
                break;
            case "ChildTransfer":
                mChildTransfer = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = SetpPro;
                break;
            case "NotPregnant":
                mNotPregnentObj = widget.widgetGo;
                break;
            case "Pregnanted":
                mPregnentedObj = widget.widgetGo;
                break;
            case "OutGood":                                     //外形资源
                m_OutGood = widget.widgetGo;
                break;
            case "ChildObj":
                mChildObj = widget.widgetGo;
                break;
            case "CharactorTexture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "CharactorRotate":
                mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "BabysGrid":
                mBabysGrid = widget as ContainerWidget;
                var item = SteinGeneralUtils.EnsureComponent<BabyItem>(Module.LoadGameObject("BabyItem"));
                mBabysGrid.SetPrefab(item);
                break;
            case "CoupleLevel":
                mCoupleLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PregnantCostGrid":
                mPregnentCostGrid = widget as ContainerWidget;
                var CostGrid = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem1>(Module.LoadGameObject("simple_goods_item1"));
                mPregnentCostGrid.SetPrefab(CostGrid);
                break;
            case "PregnentBar":
                mPregnentBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "PregnentTime":
                mPregnentTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HurryBtn":
                mHurryBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnHurryClick;
                break;
            case "BabyNameBg":
                mBabyNameBg = widget.widgetGo.GetComponent<UIInput>();
                mBabyNameBg.onSubmit.Add(new EventDelegate(() => OnSaveBabyNameAndSexClick()));
                // The name label is a child of the input. A widget named Name also writes
                // mBabyName, and whichever is assembled later wins.
                mBabyName = widget.widgetGo.transform.Find("Name").GetComponent<UILabel>();
                break;
            case "BabyMale":
                mBabyMale = widget.widgetGo;
                break;
            case "BabyFeMale":
                mBabyFemale = widget.widgetGo;
                break;
            case "Fight":
                mFightBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnFightClick;
                break;
            case "Wander":
                mWanderBtn = widget.widgetGo;
                // Hidden here; OpenMain later shows or hides it according to the wander function's
                // state.
                mWanderBtn.gameObject.SetActive(false);
                misWander = mWanderBtn.transform.Find("Label").GetComponent<UILabel>();
                // The label is filled once here with a fixed string.
                misWander.text = ManualLangCommon.GetString(95124);
                UIEventListener.Get(widget.widgetGo).onClick = OnWanderClick;
                break;
            case "Name":
                mBabyName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NameBaby":
                NameBaby = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FightScore":
                mFightScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SkillGrid":
                mSkillGrid = widget as ContainerWidget;
                var item1 = SteinGeneralUtils.EnsureComponent<BabySkillItem>(Module.LoadGameObject("BabySkillItem"));
                mSkillGrid.SetPrefab(item1);
                break;
            case "UpgradeGoods":
                mUpgradeGoods = widget.widgetGo;
                break;
            case "UpgradeGoodsIcon":
                mUpgradeIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "UpgradeGoodsQuality":
                mUpgradeQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "UpgradeGoodsEffect":
                mUpgradeEffect = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "UpgradeGoodsCount":
                mUpgradeGoodsNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UpgradeCur":
                mUpgradeValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UpgradeProgress":
                mUpgradeBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "UpgradeMax":
                mUpgradeMax = widget.widgetGo;
                break;
            case "WashCostValue":
                mWashCostValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ChildAttrGrid":
                mBabyAttrGrid = widget as ContainerWidget;
                var item2 = SteinGeneralUtils.EnsureComponent<BabyAttrItem>(Module.LoadGameObject("BabyAttrTemplate"));
                mBabyAttrGrid.SetPrefab(item2);
                break;
            case "Quality":
                mQualityObj = widget.widgetGo;
                break;
            case "MarriageWall":
                mMarriageWallBtn = widget.widgetGo;
                break;
            case "Help":
                mHelp = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnHelpClick;
                break;
            case "expend":
                m_expend = widget as ContainerWidget;
                var item3 = SteinGeneralUtils.EnsureComponent<NotpeITEM>(Module.LoadGameObject("NotpeITEM"));
                m_expend.SetPrefab(item3);
                break;
            case "state":
                m_state = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PregnentBtn":
                mPregnentBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnPregentClick;
                break;
            case "QualityUpNameBtn":
                m_QualityUpNameBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnQualityUpName;
                break;
            case "CollocationBtn":
                m_CollocationBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCollocation;
                break;
            case "Feed":
                m_Feed = widget.widgetGo;
                m_FeedName = m_Feed.transform.Find("selectLabel").GetComponent<UILabel>();
                m_FeedTime = m_Feed.transform.Find("Time").GetComponent<UILabel>();
                UIEventListener.Get(widget.widgetGo).onClick = OnFeed;
                break;
            case "Babytescribe":
                m_Babytescribe = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Buttondescribe":
                m_Buttondescribe = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Buttondescribe1":
                m_Buttondescribe1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BaByTime":
                m_BabyTime = widget as ContainerWidget;
                var item4 = SteinGeneralUtils.EnsureComponent<Babyyritem>(Module.LoadGameObject("Babyyritem"));
                m_BabyTime.SetPrefab(item4);
                break;
            case "propertyInfancy":
                m_propertyInfancy = widget.widgetGo;
                break;
            case "xiulian":
                m_xiulian = widget as ContainerWidget;
                var item5 = SteinGeneralUtils.EnsureComponent<BabyInfancyitem>(Module.LoadGameObject("BabyInfancyitem"));
                m_xiulian.SetPrefab(item5);
                break;
            case "TiredBtn":
                m_TiredBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnInfancyStatrclick;
                break;
            case "TiredTime":
                m_TiredTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tired":
                m_Tired = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnTiredStatrclick;
                break;
            case "xuanzezhiye":
                m_xuanzezhiye = widget as ContainerWidget;
                var item6 = SteinGeneralUtils.EnsureComponent<BabyTransferitem>(Module.LoadGameObject("BabyTransferitem"));
                m_xuanzezhiye.SetPrefab(item6);
                break;
            case "propertyTransfer":
                m_propertyTransfer = widget.widgetGo;
                break;
            case "TransferBtn":
                m_TransferBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnTransferclick;
                break;
            case "Transfer":
                m_Transfer = widget.widgetGo;
                break;
            case "ChildhoodPlane":
                m_ChildhoodPlane = widget.widgetGo;
                break;
            case "Affirm":
                m_Affirm = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnAffirmclick;
                break;
            case "EQUIP":
                m_EQUIP = widget.widgetGo;
                break;
            case "Up":
                m_Up = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnUpButton;
                break;
            case "UpDwon":
                m_UpDwon = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnUpDownButton;
                break;
            case "Tired1":
                m_Tired1 = widget.widgetGo;
                break;
            case "stateProperty":
                m_stateProperty = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "property1":
                m_property1 = widget as ContainerWidget;
                var item7 = SteinGeneralUtils.EnsureComponent<BabyPropertyitem>(Module.LoadGameObject("BabyPropertyitem"));
                m_property1.SetPrefab(item7);
                break;
            case "tips_btn":
                m_sklliGood = widget.widgetGo;
                break;
            case "Rest":
                m_Rest = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnSklilResttClick;
                break;
            case "ZD":
                m_zhudong = widget.widgetGo;
                break;
            case "BdGrid":
                m_beidong = widget as ContainerWidget;
                break;
            case "ShGrid":
                m_shouhu = widget as ContainerWidget;
                break;
            case "bag_scroll_bar":
                bag_scroll_bar = widget.widgetGo.GetComponent<UIScrollBar>();
                break;
            case "bag_container":
                roleBagContainer = widget as ContainerWidget;
                break;
            case "OutlineList":
                m_OutlineList = widget as ContainerWidget;
                break;
            case "Condition":
                m_Condition = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Dress":
                m_Dress = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnDress;
                break;
            case "Activate":
                m_Activate = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnActivate;
                break;
            case "Control":
                m_Control = widget.widgetGo;
                break;
            case "Baby":
                m_Baby = widget.widgetGo;
                // None of the four stage tabs starts checked; OpenMain selects the one for the
                // current stage.
                m_Baby.GetComponent<UIToggle>().startsActive = false;
                break;
            case "BabyBarVlane":
                m_BabyBarValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Infancy":
                m_Infancy = widget.widgetGo;
                m_Infancy.GetComponent<UIToggle>().startsActive = false;
                break;
            case "InfancyBarVlane":
                m_InfancyBarValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Transfer1":
                m_Transfer1 = widget.widgetGo;
                m_Transfer1.GetComponent<UIToggle>().startsActive = false;
                break;
            case "TransferBarVlane":
                m_TransferBarValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Childhood":
                m_Childhood = widget.widgetGo;
                m_Childhood.GetComponent<UIToggle>().startsActive = false;
                break;
            case "ChildProgress":
                m_ChildProgressBar = widget.widgetGo.GetComponent<UISlider>();
                // Converts 40 pixels into a fraction of the slider foreground width; 40 / 400 =
                // 0.1. The foreground width must be nonzero for the offset to be finite.
                m_ChildProgressOffsetValue = 40f / m_ChildProgressBar.foregroundWidget.width;
                break;
            case "UpgradeGoodsBg":
                mUpgradeGoodsBg = widget.widgetGo;
                break;
            case "Shop":
                mUpgradeGoodsBg = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnShopResttClick;
                break;
            case "TransFerButton":
                m_TransFerButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnTransFerClick;
                break;
            case "Vitality":
                mVitalityLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Vitality_btn":
                mVitaliBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickVitality;
                break;
            default:
                Debug.LogError(widget.widgetGo.name + " not inited!!!");
                break;
        }
    }

    public void OnClickVitality(GameObject g)
    {
        // Requests token 6, the same token that RefreshVitality displays.
        C1020_ProceedReqMessage req = new C1020_ProceedReqMessage
        {
            tokenId = 6,
        };
        var notification = GameServerHelper.GetInstance().GetMessage(1020);
        notification.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    private void OnShopResttClick(GameObject go)
    {
        // Opens the shop identified by BabyManager.ShopId.
        CommonTools.SendShopReq(BabyManager.GetInst().ShopId, 0);
    }

    /// <summary> 孩提期数值增加请求 </summary>
    private void OnTiredStatrclick(GameObject go)
    {
        // Sends request 1911 for the selected child; the panel itself changes nothing until
        // BabyManager raises an event.
        ProtoChild.C1911_ChildToddlerAddFatigueReqMessage message = new ProtoChild.C1911_ChildToddlerAddFatigueReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1911);
        message.id = BabyManager.GetInst().Id;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    /// <summary>
    /// 提交名字与性别
    /// </summary>
    private void OnSaveBabyNameAndSexClick()
    {
        // Runs when the name input is submitted and sends the typed name for the selected child as
        // request 1903. The message carries no sex value.
        ProtoChild.C1903_ChildChangeNameReqMessage message = new ProtoChild.C1903_ChildChangeNameReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1903);
        message.id = BabyManager.GetInst().Id;
        message.name = mBabyNameBg.value;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    /// <summary>
    /// 点击性别男女
    /// </summary>
    private void OnBabySexSelectClick(GameObject pObj)
    {
        // Reuses the name request unchanged.
        OnSaveBabyNameAndSexClick();
    }


    /// <summary>
    /// 加速器，立即出生
    /// </summary>
    private void OnHurryClick(GameObject go)
    {
        // Sends request 1904 with no child id set on the message.
        ProtoChild.C1904_ChildSpeedUpQueryReqMessage message = new ProtoChild.C1904_ChildSpeedUpQueryReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1904);
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    /// <summary>
    /// 点击帮助
    /// </summary>
    private void OnHelpClick(GameObject go)
    {
        // Fills a help dialog with a fixed title and description string and opens it through the
        // help module.
        HelpData data = new HelpData();
        data.setTitle(ManualLangCommon.GetString(95088));
        data.setDes(ManualLangCommon.GetString(95089));
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
    }
    /// <summary>
    /// 出战、设为出战
    /// </summary>
    private void Whether()
    {
        // Updates the battle score and the fight button label from BabyManager, and sets iszhan,
        // which OnFightClick and OnTransFerClick read later.
        mFightScore.text = BabyManager.GetInst().BattleScore.ToString();
        var text = mFightBtn.transform.Find("Label").GetComponent<UILabel>();
        //状态 0-未出战  1-出战
        int type = BabyManager.GetInst().Type;
        if (type == 0)
        {
            iszhan = true;
            text.text = ManualLangCommon.GetString(63933);         //出战
            mFightBtn.SetActive(true);
        }
        else if (type == 1)
        {
            iszhan = false;
            text.text = ManualLangCommon.GetString(73033);         //已出战
            mFightBtn.SetActive(true);
        }
        else
        {
            // Any Type other than 0 or 1 is shown the same as 0.
            iszhan = true;
            text.text = ManualLangCommon.GetString(63933);
            mFightBtn.SetActive(true);
        }

    }

    /// <summary>
    ///  战斗请求
    /// </summary>
    /// <param name="go"></param>
    private void OnFightClick(GameObject go)
    {
        //点击一下，如果之前的状态为出战中，则请求设置为设为出战
        //如果之前的状态为未出战，则请求改变状态为出战

        ProtoChild.C1916_ChildBattleReqMessage message = new ProtoChild.C1916_ChildBattleReqMessage();
        // Sends the iszhan value from the last Whether call, so the request asks for the opposite
        // of what is shown: true while out of battle, false while in battle.
        Notification nt = GameServerHelper.GetInstance().GetMessage(1916);
        message.id = BabyManager.GetInst().Id;
        message.battle = iszhan;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    /// <summary>
    /// 刷新精力值
    /// </summary>
    public void RefreshVitality(int type, int value)
    {
        // Ignores changes to every token except 6. The label shows the new value over the current
        // value of token attribute 26.
        if (type != 6)
        {
            return;
        }
        int maXTokenAtt = RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(26);
        mVitalityLabel.text = value + "/" + maXTokenAtt;
    }


    /// <summary>
    /// 资质提升
    /// </summary>
    private void Expend()
    {
        // Replaces the pregnancy method list with Fertil.methodItems; OnExpendClick records which
        // method is chosen.
        m_expend.container.Clear();
        m_expend.SetContents(BabyManager.GetInst().Fertil.methodItems.ToArray(), -1);
        m_expend.container.Reposition();
    }

    /// <summary>
    /// Pregnancy method id sent by OnPregentClick. OnStart resets it to 1 and OnExpendClick
    /// overwrites it.
    /// </summary>
    private int expendid;
    /// <summary>
    /// 判断点击选项有何不同
    /// </summary>
    public void OnExpendClick(int id)
    {
        expendid = id;
    }

    /// <summary>
    /// 受孕
    /// </summary>
    private void OnPregentClick(GameObject pObj)
    {
        C1902_ChildFertilizationReqMessage message = new C1902_ChildFertilizationReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1902);
        // Sends whichever method was last chosen, or 1 after OnStart.
        message.methodId = expendid;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    /// <summary>
    /// 改命
    /// </summary>
    private void OnQualityUpName(GameObject go)
    {
        // Opens the separate rename view instead of sending a request from here.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_NewName);
    }

    /// <summary>
    /// 喂食
    /// </summary>
    private void OnFeed(GameObject go)
    {
        // The collider is re-enabled first and disabled again only while the last known cooldown
        // is positive. In that case a new countdown starts from operateCD and no request is sent.
        m_Feed.GetComponent<Collider>().enabled = true;
        if (BabyManager.GetInst().Infant.operateCD > 0)
        {
            m_Feed.GetComponent<Collider>().enabled = false;
            // Restarting the feed timer here ends only the earlier feed countdown.
            if (FeedCoroutine != null)
            {
                StopCoroutine(FeedCoroutine);
            }
            FeedCoroutine = StartCoroutine(FeedTimer(BabyManager.GetInst().Infant.operateCD));
        }
        else
        {
            // With no cooldown left, request 1907 is sent with type -1 for the selected child and
            // the timer label is cleared.
            C1907_ChildInfantAddDimensionReqMessage message = new C1907_ChildInfantAddDimensionReqMessage();
            Notification nt = GameServerHelper.GetInstance().GetMessage(1907);
            message.id = BabyManager.GetInst().Id;
            message.type = -1;
            nt.SetData(message);
            GameServerHelper.GetInstance().SendMessage(nt);
            m_FeedTime.text = string.Empty;
        }
    }

    private void FeedingCountdown(int time)
    {
        // Each call ends the earlier feed countdown first. A zero or negative time just leaves
        // the button clickable.
        if (time > 0)
        {
            if (FeedCoroutine != null)
            {
                StopCoroutine(FeedCoroutine);
            }
            FeedCoroutine = StartCoroutine(FeedTimer(time));
            // The button stays unclickable for the whole countdown; FeedTimer turns it back on
            // when the count reaches zero.
            m_Feed.GetComponent<Collider>().enabled = false;
        }
        else
        {
            m_Feed.GetComponent<Collider>().enabled = true;
        }
    }

    public IEnumerator FeedTimer(int time)
    {
        // Counts a local copy of time down once per second. With time 3 it shows 3, 2, 1, then
        // re-enables the button and clears the label after the third wait.
        while (time > 0)
        {
            m_FeedTime.text = CommonTools.ConvertToHMS(time);
            yield return new WaitForSeconds(1f);
            time--;
            if (time <= 0)
            {
                m_Feed.GetComponent<Collider>().enabled = true;
                m_FeedTime.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// 哺乳时间显示
    /// </summary>
    private void BaByExpend()
    {
        // Rebuilds the nursing dimension cells from Infant.dimensionItems. Update later looks up
        // cells 0 to 2 by index and edits them in place.
        if (BabyManager.GetInst().Infant != null)
        {
            m_BabyTime.container.Clear();
            m_BabyTime.SetContents(BabyManager.GetInst().Infant.dimensionItems.ToArray(), -1);
            m_BabyTime.container.Reposition();
        }
    }

    private void Update()
    {
        // Runs every frame to advance three local predictions: the birth countdown text, nursing
        // decline and toddler fatigue restore. The toddler block returns early once fatigue is
        // full, so code added after it would be skipped on those frames.
        if(BabyManager.GetInst().Born != null)
        {
            if(BabyManager.GetInst().Born.bornCountdown > 0)
            {
                // Remaining seconds are the server countdown minus the real time since Born ran; a
                // countdown of 600 with 30 s elapsed shows 570. Real time keeps running when the
                // game's time scale is changed.
                var needTime = BabyManager.GetInst().Born.bornCountdown - (Time.realtimeSinceStartup - timeBorn);
                if(needTime > 0)
                {
                    mPregnentTime.text = string.Format(ManualLangCommon.GetString(63908), StringUtils.GetTimeStr(needTime, false, true, true, true));
                }
                else
                {
                    mPregnentTime.text = string.Format(ManualLangCommon.GetString(63908), StringUtils.GetTimeStr(0, false, true, true, true));
                }
            }
        }

        #region 哺乳期
        // The nursing-stage bars are predicted locally between server updates. timeExend keeps
        // growing every frame, while declineExend grows only while local decline runs.
        timeExend += Time.deltaTime;
        // Local decline runs only while a nursing stage exists and no nanny time is left.
        if (BabyManager.GetInst().Infant != null && BabyManager.GetInst().Infant.nannyTimeLeft <= 0)
        {
            bool isDec = false;
            declineExend += Time.deltaTime;
            // The one-off offset must pass first. Its seconds are subtracted, so the decline
            // interval is counted from that point.
            if (declineExend >= BabyManager.GetInst().Infant.offset && !babyrxend)
            {
                declineExend -= BabyManager.GetInst().Infant.offset;
                babyrxend = true;
            }
            // After that, one tick comes per declineInterval minutes. With offset 30 and
            // declineInterval 2 the first tick lands 150 s after decline starts (30 + 120).
            if (declineExend >= BabyManager.GetInst().Infant.declineInterval * 60 && babyrxend)
            {
                declineExend -= BabyManager.GetInst().Infant.declineInterval * 60;
                isDec = true;
            }
            if (isDec)
            {
                // Item 0 is treated as health and items 1 and 2 each lose their declineValue per
                // tick, clamped to 0..maxValue. Each one that ends below its unhealthyLimit takes
                // reduceHealthValue off health; curValue 10 with declineValue 4 becomes 6, and
                // with unhealthyLimit 8 health drops too. dimensionItems and the cell container
                // must hold at least three entries.
                var hproperty = BabyManager.GetInst().Infant.dimensionItems[0];
                for (int i = 1; i < 3; i++)
                {
                    // Cells are found by position and cast to Babyyritem, matching the order used
                    // in BaByExpend.
                    var propertyUi = m_BabyTime.container.GetItem(i) as Babyyritem;
                    var property = BabyManager.GetInst().Infant.dimensionItems[i];
                    property.curValue -= property.declineValue;
                    property.curValue = Mathf.Clamp(property.curValue, 0, property.maxValue);
                    propertyUi.UpgradeProgress.value = property.curValue * 1f / property.maxValue;
                    propertyUi.vlane.text = string.Format("{0}/{1}", property.curValue, property.maxValue);

                    if (property.curValue < property.unhealthyLimit)
                    {
                        hproperty.curValue -= property.reduceHealthValue;
                        hproperty.curValue = Mathf.Clamp(hproperty.curValue, 0, hproperty.maxValue);
                        var hUi = m_BabyTime.container.GetItem(0) as Babyyritem;
                        hUi.UpgradeProgress.value = hproperty.curValue * 1f / hproperty.maxValue;
                        hUi.vlane.text = string.Format("{0}/{1}", hproperty.curValue, hproperty.maxValue);
                    }
                }
            }
        }
        #endregion

        #region 婴儿
        if (BabyManager.GetInst().Toddler != null)
        {
            // Once fatigue is at or above its maximum no restore runs, and the rest of Update is
            // skipped for that frame.
            if (BabyManager.GetInst().Toddler.curValue >= BabyManager.GetInst().Toddler.maxValue)
            {
                return;
            }
            PlExend += Time.deltaTime;

            // This first restore is gated by timeExend, the shared frame timer, not by PlExend.
            // It then resets PlExend so later restores are counted from here.
            if (timeExend >= BabyManager.GetInst().Toddler.offset && !plexend)
            {
                PlExend = 0;
                plexend = true;
                //恢复进度条
                var m_TiredProgress = m_Tired.transform.Find("UpgradeProgress").GetComponent<UIProgressBar>();
                // The bar is set to curValue + restoreValue before the model is updated, so bar
                // and label agree; 40 of 100 plus 5 gives 0.45 and 45/100.
                m_TiredProgress.value = (BabyManager.GetInst().Toddler.curValue + BabyManager.GetInst().Toddler.restoreValue) * 1f / BabyManager.GetInst().Toddler.maxValue;
                BabyManager.GetInst().Toddler.curValue += BabyManager.GetInst().Toddler.restoreValue;
                var m_value = m_TiredProgress.transform.Find("UpgradeProgressValue").GetComponent<UILabel>();
                m_value.text = string.Format("{0}/{1}", BabyManager.GetInst().Toddler.curValue, BabyManager.GetInst().Toddler.maxValue);
            }
            // Later restores come every restoreInterval minutes; an interval of 5 gives one every
            // 300 s. PlExend is zeroed rather than reduced, so time past the interval is dropped.
            if (PlExend >= 60 * BabyManager.GetInst().Toddler.restoreInterval && plexend)
            {
                PlExend = 0;
                //恢复进度条
                var m_TiredProgress = m_Tired.transform.Find("UpgradeProgress").GetComponent<UIProgressBar>();
                m_TiredProgress.value = (BabyManager.GetInst().Toddler.curValue + BabyManager.GetInst().Toddler.restoreValue) * 1f / BabyManager.GetInst().Toddler.maxValue;
                BabyManager.GetInst().Toddler.curValue += BabyManager.GetInst().Toddler.restoreValue;
                var m_value = m_TiredProgress.transform.Find("UpgradeProgressValue").GetComponent<UILabel>();
                m_value.text = string.Format("{0}/{1}", BabyManager.GetInst().Toddler.curValue, BabyManager.GetInst().Toddler.maxValue);
            }
        }
        #endregion
    }

    private string SetShuxing(int i)
    {
        // Maps 0, 1 and 2 to their display strings and every other value to an empty string.
        if (i == 0)
        {
            return ManualLangCommon.GetString(95094);
        }
        if (i == 1)
        {
            return ManualLangCommon.GetString(95095);
        }
        if (i == 2)
        {
            return ManualLangCommon.GetString(95096);
        }
        return string.Empty;
    }

    /// <summary>
    /// 哺乳期喂食
    /// </summary>
    private void OnBaByFoodClick(GameObject go)
    {
        ProtoChild.C1907_ChildInfantAddDimensionReqMessage message = new ProtoChild.C1907_ChildInfantAddDimensionReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1907);
        message.id = BabyManager.GetInst().Id;
        // The dimension type is parsed from the name of the button's grandparent, so the cell
        // hierarchy must be named with the dimension index.
        message.type = int.Parse(go.transform.parent.parent.name);
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    private void OnBaByFoodGoodClick(GameObject go)
    {
        C0507_GoodsBaseInfoReqMessage message = new C0507_GoodsBaseInfoReqMessage();
        // Uses the same grandparent-name convention as an index into dimensionItems, requesting
        // that dimension's item info as message 507.
        message.goodsId = BabyManager.GetInst().Infant.dimensionItems[int.Parse(go.transform.parent.parent.name)].goodsItem.goodsId;

        Notification nt = GameServerHelper.GetInstance().GetMessage(507);
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    private void OnCollocation(GameObject go)
    {
        // Opens the arrangement view; while nanny time runs, OnInfantUseNanny keeps this button
        // hidden.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_Collocation);
    }

    public IEnumerator TuoTimer(int time)
    {
        // Nanny countdown. Each second it shows the prefix plus the remaining time; after the last
        // second it shows the arrange button again and clears the text.
        while (time > 0)
        {
            m_Buttondescribe1.text = ManualLangCommon.GetString(95097) + CommonTools.ConvertToHMS(time);
            yield return new WaitForSeconds(1f);
            time--;
            if (time <= 0)
            {
                m_CollocationBtn.SetActive(true);
                m_Buttondescribe1.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// 幼儿期属性参数显示
    /// </summary>
    private void InfancyExpend(GameObject s, string w, List<ProtoCommon.AttriTypeValueItem> s1)
    {
        // Writes attribute i into the child of s named by i ("0", "1", ...). s must have at least
        // as many such children as there are attributes, or Find returns null and GetComponent
        // throws.
        for (int i = 0; i < s1.Count; i++)
        {
            var m_pexpend = s.transform.Find(i.ToString()).GetComponent<UILabel>();
            // Each line is the black prefix, the attribute name and the value in a fixed colour
            // tag.
            m_pexpend.text = CommonTools.General_Black + XBActorCommon.PropertyDefine.GetAttName(s1[i].attriType, false) + " [03E34F]" + s1[i].attriValue;
        }
    }

    /// <summary>
    /// 幼儿期训练显示
    /// </summary>
    private void InfancySetExpend()
    {
        if (BabyManager.GetInst().Toddler != null)
        {
            // Rebuilds the toddler training options; OnInfancyClick records which one is chosen.
            m_xiulian.container.Clear();
            m_xiulian.SetContents(BabyManager.GetInst().Toddler.trainItems.ToArray(), -1);
            m_xiulian.container.Reposition();
        }
    }

    /// <summary>
    /// Training id sent by OnInfancyStatrclick. OnStart resets it to 1 and OnInfancyClick replaces
    /// it.
    /// </summary>
    private int mInfancyTrainId;
    /// <summary>
    ///　训练选项点击
    /// </summary>
    public void OnInfancyClick(int go)
    {
        // Records the chosen training for the next start request.
        mInfancyTrainId = go;
        if (m_TiredTime.text == null)
        {
            m_TiredTime.text = ManualLangCommon.GetString(95104) + CommonTools.ConvertToHMS(BabyManager.GetInst().Toddler.leftTimes);
        }
    }


    /// <summary>
    /// 孩提期数值增加请求
    /// </summary>
    private void OnInfancyStatrclick(GameObject go)
    {
        // Sends request 1910 with the selected child and the last chosen training id.
        ProtoChild.C1910_ChildToddlerTrainReqMessage message = new ProtoChild.C1910_ChildToddlerTrainReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1910);
        message.id = BabyManager.GetInst().Id;
        message.trainId = mInfancyTrainId;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    /// <summary>
    /// 孩提期任务时间
    /// </summary>
    public IEnumerator XiuLianTimer()
    {
        // Hides the start button and counts Toddler.timeLeft down once per second in the shared
        // model, so a refresh mid-count reads the current value. At zero it shows the button again
        // and sends request 1901 for fresh child data. Toddler is checked for null only once,
        // before the loop.
        m_TiredBtn.SetActive(false);
        if (BabyManager.GetInst().Toddler != null)
        {
            while (BabyManager.GetInst().Toddler.timeLeft > 0)
            {
                m_TiredTime.text = CommonTools.ConvertToHMS(BabyManager.GetInst().Toddler.timeLeft) + ManualLangCommon.GetString(95101);
                yield return new WaitForSeconds(1f);
                BabyManager.GetInst().Toddler.timeLeft--;
                if (BabyManager.GetInst().Toddler.timeLeft <= 0)
                {
                    m_TiredBtn.SetActive(true);
                    m_TiredTime.text = string.Empty;
                    //孩提期请求
                    ProtoChild.C1901_ChildPanelReqMessage message = new ProtoChild.C1901_ChildPanelReqMessage();
                    Notification nt = GameServerHelper.GetInstance().GetMessage(1901);
                    message.id = BabyManager.GetInst().Id;
                    nt.SetData(message);
                    GameServerHelper.GetInstance().SendMessage(nt);
                }
            }
        }


    }

    /// <summary>
    /// 转职栏
    /// </summary>
    private void SetTransfer()
    {
        if (BabyManager.GetInst().Career != null)
        {
            // Rebuilds the career choices; OnTransferClick records which one is picked.
            m_xuanzezhiye.container.Clear();
            m_xuanzezhiye.SetContents(BabyManager.GetInst().Career.items.ToArray(), -1);
            m_xuanzezhiye.container.Reposition();
        }
    }

    /// <summary>
    /// Career id sent by both career buttons. OnStart resets it to 1 and OnTransferClick replaces
    /// it.
    /// </summary>
    private int transfeinum;
    /// <summary>
    /// 转职栏选项
    /// </summary>
    public void OnTransferClick(int go)
    {
        // Picking a career enables both the confirm and the submit buttons and records its id.
        m_TransferBtn.GetComponent<Collider>().enabled = true;
        m_Affirm.GetComponent<Collider>().enabled = true;
        transfeinum = go;
    }

    /// <summary>
    /// 转职确认按钮
    /// </summary>
    private void OnAffirmclick(GameObject go)
    {
        // Sends the selected career as request 1912; the submit button's handler sends the same
        // message.
        ProtoChild.C1912_ChildCareerSelectReqMessage message = new ProtoChild.C1912_ChildCareerSelectReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1912);
        message.id = BabyManager.GetInst().Id;
        message.careerId = transfeinum;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    /// <summary>
    /// 转职提交按钮
    /// </summary>
    private void OnTransferclick(GameObject go)
    {
        ProtoChild.C1912_ChildCareerSelectReqMessage message = new ProtoChild.C1912_ChildCareerSelectReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1912);
        message.id = BabyManager.GetInst().Id;
        message.careerId = transfeinum;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    private void SetpProfession()
    {
        // Switches to the career tab and shows the transfer panel with the paid submit button and
        // its token cost in place of the confirm button. BabyManager.Career must be non-null here.
        m_Transfer1.GetComponent<UIToggle>().Set(true);
        m_Childhood.GetComponent<UIToggle>().Set(false);
        mChildTransfer.SetActive(true);
        m_Affirm.SetActive(false);
        m_TransferBtn.SetActive(true);
        InfancyExpend(m_propertyTransfer, "  ", BabyManager.GetInst().Career.attributeItems);
        SetTransfer();
        //道具
        m_TransferBtn.transform.Find("Num").GetComponent<UILabel>().text = BabyManager.GetInst().Career.costToken.num.ToString();
        m_TransferBtn.transform.Find("Money").GetComponent<UISprite>().spriteName = CommonTools.GetTokenTypeSmallIcon(BabyManager.GetInst().Career.costToken.type);
    }

    private void SetpPro(GameObject go)
    {
        // Undoes SetpProfession's tab switch and hides the transfer panel; bound to the
        // ChildTransfer widget.
        m_Childhood.GetComponent<UIToggle>().Set(true);
        m_Transfer1.GetComponent<UIToggle>().Set(false);
        mChildTransfer.SetActive(false);
    }

    /// <summary>
    /// 开始征途
    /// </summary>
    /// <param name="go"></param>
    private void OnTransFerClick(GameObject go)
    {
        // While iszhan is true (child out of battle) only an alert is shown. Otherwise request
        // 1926 is sent and the stage control strip is moved to a fixed position and shown.
        if (iszhan)
        {
            AlertHelper.Text(ManualLangCommon.GetString(95161), 3f);
        }
        else
        {
            ProtoChild.C1926_ChildCareerPanelReqMessage message = new ProtoChild.C1926_ChildCareerPanelReqMessage();
            message.id = BabyManager.GetInst().Id;
            Notification nt = GameServerHelper.GetInstance().GetMessage(1926);
            nt.SetData(message);
            GameServerHelper.GetInstance().SendMessage(nt);
            m_Control.transform.localPosition = new Vector3(0f, -275f, 0f);
            m_Control.SetActive(true);
        }
    }

    /// <summary>
    /// 道具属性显示
    /// </summary>
    public void SetGoods(GameObject go, bool isbar, int curValue, int maxValue, int goodsAddValue, GoodsLiteItem good,
        int offset, int restoreInterval, int restoreValue, string goodname)
    {
        // Fills an item panel found under go by fixed child names, so every panel passed in needs
        // the UpgradeGoods layout and, when isbar is true, the UpgradeProgress, InfancyName and
        // InfancyDescribe children. The count label shows owned over required, such as 3/5.
        var m_TiredGoods = go.transform.Find("UpgradeGoods");
        var m_TiredIcon = m_TiredGoods.Find("UpgradeGoodsIcon").GetComponent<UIIcon>();
        m_TiredIcon.IconID = good.imageId;
        var m_TiredQuality = m_TiredGoods.Find("UpgradeGoodsQuality").GetComponent<UISprite>();
        CommonTools.SetQuality(m_TiredQuality, good.qualityType);
        GameObject m_TiredBg = m_TiredGoods.Find("UpgradeGoodsBg").gameObject;
        // Each call replaces the background click handler, which captures this call's good and
        // requests its info as message 507.
        UIEventListener.Get(m_TiredBg).onClick = o =>
        {
            ProtoGoods.C0507_GoodsBaseInfoReqMessage message = new ProtoGoods.C0507_GoodsBaseInfoReqMessage();
            message.goodsId = good.goodsId;
            Notification nt = GameServerHelper.GetInstance().GetMessage(507);
            nt.SetData(message);
            GameServerHelper.GetInstance().SendMessage(nt);
        };

        var m_TiredNow = m_TiredGoods.Find("UpgradeGoodsCount").GetComponent<UILabel>();
        m_TiredNow.text = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(good.goodsId, false, false) + "/" + good.number.ToString();
        GameObject m_TiredEflect = m_TiredGoods.Find("UpgradeGoodsEffect").gameObject;

        if (isbar)
        {
            var m_TiredProgress = go.transform.Find("UpgradeProgress").GetComponent<UIProgressBar>();       //道具数值条
            var m_value = m_TiredProgress.transform.Find("UpgradeProgressValue").GetComponent<UILabel>();   //进度条显示值
            var m_TiredName = m_TiredProgress.transform.Find("UpgradeCur").GetComponent<UILabel>();         //道具名字
            var m_InfancyName = go.transform.Find("InfancyName").GetComponent<UILabel>();                            //道具名字
            var m_InfancyDescribe = go.transform.Find("InfancyDescribe").GetComponent<UILabel>();                    //道具描述
            m_TiredName.text = goodname;
            // curValue 1200 with maxValue 2000 gives 0.6 and the text 1200/2000.
            m_TiredProgress.value = curValue * 1f / maxValue;
            m_value.text = string.Format("{0}/{1}", curValue, maxValue);
            m_InfancyName.text = CommonTools.GetColorByQuality(good.qualityType) + good.name;
            m_InfancyDescribe.text = string.Format(ManualLangCommon.GetString(95100), goodname, goodsAddValue);
        }
    }

    /// <summary>
    /// 属性栏
    /// </summary>
    private void PropertyContentExpend()
    {
        if (BabyManager.GetInst().Child != null)
        {
            // Rebuilds the grown child's attribute rows from Child.attributeItem.items;
            // TravelReward also calls this.
            m_property1.container.Clear();
            m_property1.SetContents(BabyManager.GetInst().Child.attributeItem.items.ToArray(), -1);
            m_property1.container.Reposition();
        }
    }

    /// <summary>
    /// 属性栏选项
    /// </summary>
    public void OnPropertyContentClick(int go)
    {
        // Opens the wash view for the clicked attribute only while Type is 1; otherwise shows a
        // notice.
        if (BabyManager.GetInst().Type == 1)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WASH, go);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(95102), 3f);
        }
    }
    /// <summary>
    /// 孩提期，单一升级
    /// </summary>
    private void OnUpButton(GameObject go)
    {
        // Single level-up: request 1914 with oneKey false. OnUpDownButton sends the same request
        // with oneKey true.
        ProtoChild.C1914_ChildLevelUpReqMessage message = new ProtoChild.C1914_ChildLevelUpReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1914);
        message.id = BabyManager.GetInst().Id;
        message.oneKey = false;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    /// <summary>
    /// 孩提期，一键升级
    /// </summary>
    private void OnUpDownButton(GameObject go)
    {
        ProtoChild.C1914_ChildLevelUpReqMessage message = new ProtoChild.C1914_ChildLevelUpReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1914);
        message.id = BabyManager.GetInst().Id;
        message.oneKey = true;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    #region 技能考研
    /// <summary>
    /// 技能显示
    /// </summary>
    private void SklilContentExpend()
    {
        // Fills the two active-skill rows under m_zhudong, named "0" and "1", with level, name,
        // icon and up to two cost entries; cost slots beyond the item count are hidden. Each row's
        // upgrade button gets OnSklilContentClick, which reads the row name back.
        for (int i = 0; i < 2; i++)
        {
            var w1 = i == 0 ? BabyManager.GetInst().Child.skillItem.skillItem1 : BabyManager.GetInst().Child.skillItem.skillItem2;
            var m_SklilattribuWG1 = m_zhudong.transform.Find(i.ToString());

            var m_SklilleverG1 = m_SklilattribuWG1.Find("LV").GetComponent<UILabel>();
            m_SklilleverG1.text = w1.currLevel.ToString();
            var m_Sklilname1 = m_SklilattribuWG1.Find("Name").GetComponent<UILabel>();
            m_Sklilname1.text = w1.skillName;
            var m_Sklilicon1 = m_SklilattribuWG1.Find("Icon").GetComponent<UIIcon>();
            m_Sklilicon1.IconID = w1.skillIcon;
            var m_Sklilcenum1 = m_SklilattribuWG1.Find("mon1").GetComponent<UISprite>();

            if (w1.item.Count > 0)
            {
                m_Sklilcenum1.gameObject.SetActive(true);
                m_Sklilcenum1.spriteName = CommonTools.GetTokenTypeSmallIcon(w1.item[0].rewardType);
                var m_Sklilcenum11 = m_Sklilcenum1.transform.Find("Label").GetComponent<UILabel>();
                m_Sklilcenum11.text = w1.item[0].rewardNum.ToString();
            }
            else
            {
                m_Sklilcenum1.gameObject.SetActive(false);
            }

            var m_Sklilcenum2 = m_SklilattribuWG1.Find("mon2").GetComponent<UISprite>();
            if (w1.item.Count > 1)
            {
                m_Sklilcenum2.gameObject.SetActive(true);
                m_Sklilcenum2.spriteName = CommonTools.GetTokenTypeSmallIcon(w1.item[1].rewardType);
                var m_Sklilcenum21 = m_Sklilcenum2.transform.Find("Label").GetComponent<UILabel>();
                m_Sklilcenum21.text = w1.item[1].rewardNum.ToString();
            }
            else
            {
                m_Sklilcenum2.gameObject.SetActive(false);
            }

            GameObject m_SklilEffect1 = m_SklilattribuWG1.Find("UPSkli").gameObject;
            UIEventListener.Get(m_SklilEffect1).onClick = OnSklilContentClick;
        }
    }

    /// <summary>
    /// 技能升级
    /// </summary>
    private void OnSklilContentClick(GameObject go)
    {
        //点击技能的升级
        int i = int.Parse(go.transform.parent.name);
        // Row name 0 selects skill 1; any other parsed value selects skill 2.
        ProtoChild.C1923_ChildSkillUpgradeReqMessage message = new ProtoChild.C1923_ChildSkillUpgradeReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1923);
        message.id = BabyManager.GetInst().Id;
        message.skillId = i == 0 ? BabyManager.GetInst().Child.skillItem.skillItem1.skillId : BabyManager.GetInst().Child.skillItem.skillItem2.skillId;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    /// <summary>
    /// 技能的重置
    /// </summary>
    private void OnSklilResttClick(GameObject go)
    {
        // Asks for confirmation first; only the positive button sends request 1918 to reset the
        // selected child's skills.
        AlertHelper.InitAlert();
        AlertHelper.SetAlertTitle(ManualLangCommon.GetString(95098));
        AlertHelper.SetAlertContent(ManualLangCommon.GetString(95099));
        AlertHelper.SetAlertButtonPositive(ManualLangCommon.GetString(12004), o =>
        {
            //重置才技能
            ProtoChild.C1918_ChildResetSkillReqMessage message = new ProtoChild.C1918_ChildResetSkillReqMessage();
            Notification nt = GameServerHelper.GetInstance().GetMessage(1918);
            message.id = BabyManager.GetInst().Id;
            nt.SetData(message);
            GameServerHelper.GetInstance().SendMessage(nt);
        });
        AlertHelper.SetAlertButtonNegative(ManualLangCommon.GetString(12005));
        AlertHelper.ShowAlert();
    }

    #endregion

    private void HandleOnBagGridItemEvent(int eventOp, ASUIItemBase item)
    {
        // Event 0 opens tips only for a cell with data, so the empty padding cells from
        // ChildhoodzhuangbeiBag do nothing. Event 1 removes the cell and repositions the grid;
        // other event codes are ignored.
        if (eventOp == 0)
        {
            ItemCell d = item.GetData() as ItemCell;
            if (d != null && d.data != null)
            {
                TipsUtils.OpenTips(TipsSource.BabyUI, d);
            }
        }
        else if (eventOp == 1)
        {
            roleBagContainer.container.RemoveItem(item, true);
            roleBagContainer.container.Reposition();
        }
    }

    private void OnDress(GameObject go)
    {
        // Sends request 1925 with shopid as the look to wear.
        ProtoChild.C1925_ChildShapeChangeReqMessage message = new ProtoChild.C1925_ChildShapeChangeReqMessage();
        message.id = BabyManager.GetInst().Id;
        message.shapeId = shopid;
        Notification nt = GameServerHelper.GetInstance().GetMessage(1925);
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    private void OnActivate(GameObject go)
    {
        // Sends request 1924 with shopid as the look to unlock.
        ProtoChild.C1924_ChildShapeActiveReqMessage message = new ProtoChild.C1924_ChildShapeActiveReqMessage();
        message.id = BabyManager.GetInst().Id;
        message.shapeId = shopid;
        Notification nt = GameServerHelper.GetInstance().GetMessage(1924);
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    public override void OnStop(object param = null)
    {
        // Ends every running countdown and removes the token subscription made in OnStart.
        StopAllCoroutines();
        RoleCharacter.GetInstance().ActorModel.tokenAttChangeEvt -= RefreshVitality;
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

    /// <summary>
    /// Public look id sent by OnDress and OnActivate.
    /// </summary>
    public int shopid;
    public override void OnCloseComplete()
    {
        // Releases the preview unit, clears the bag, child and passive-skill grids, and removes
        // every subscription made in OnOpenComplete.
        base.OnCloseComplete();
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        roleBagContainer.container.Clear();
        mBabysGrid.container.Clear();
        m_beidong.container.Clear();
        roleBagContainer.container.OnItemEvent -= HandleOnBagGridItemEvent;
        BabyManager.GetInst().InfantUseNanny -= OnInfantUseNanny;                             //奶期
        BabyManager.GetInst().InfantUseNanny -= Infant;
        BabyManager.GetInst().ToddlerTrain -= Toddler;                                  //婴儿
        BabyManager.GetInst().AddToddlerTrain -= Toddler;
        BabyManager.GetInst().CareerSelect -= NewCareer;                                //转职
        BabyManager.GetInst().Battl -= Whether;                                          //战斗党傻傻分不清楚  赶紧找作者去
        BabyManager.GetInst().ChangeName -= ChangNewName;                               //改名
        BabyManager.GetInst().TalentAdd -= Childhoodshuxing;                            //天赋提升
        BabyManager.GetInst().LevelUp -= Childhoodshuxing;                              //升级属性
        BabyManager.GetInst().LevelNewNotify -= Childhoodshuxing;                       //升级还有多少未分配属性属性
        BabyManager.GetInst().BornNotify -= Childhoodshuxing;
        BabyManager.GetInst().ChildEquipChange -= Childhoodshuxing;                     //升级将装备信息更新
        BabyManager.GetInst().ChildTravelPanel -= Childhoodshuxing;
        BabyManager.GetInst().NewSklli -= ChildpassivitySkil;                            //新技能开启
        BabyManager.GetInst().BornNotify -= OpenMain;                                   //孕期转换
        BabyManager.GetInst().CareerSelect -= OpenMain;                                 //婴儿转换到孩提
        BabyManager.GetInst().ShapeNotifyNotif -= OpenMain;                             //外观
        BabyManager.GetInst().NewNannyTimeLeft -= FeedingCountdown;                     //喂食刷新
        BabyManager.GetInst().ChildEquipChange -= Childhoodzhuangbei;                   //穿装备
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= ChildhoodzhuangbeiBag; //装备刷新
        BabyManager.GetInst().ChildSkillUpgrade -= SklilContentExpend;                  //技能升级
        BabyManager.GetInst().ChildSkillUpgrade -= Childhoodjineng1;                    //技能显示
        BabyManager.GetInst().ChildSetProFession -= SetpProfession;                     //上阵
        BabyManager.GetInst().ChildShapeActive -= Childhoodwaixing;                     //成长外形转职刷新
        BabyManager.GetInst().ChildShapeChange -= Childhoodwaixing;                     //成长外形穿着刷新
        BabyManager.GetInst().ChildShapeActive -= Childhoodwaixing;
        BabyManager.GetInst().ChildShapeChange -= Childhoodwaixing;
        BabyManager.GetInst().NewBattleScore -= Whether;                                //设置新的战力
        BabyManager.GetInst().ChildTravel -= Whether;                                    //游历传承转换
        BabyManager.GetInst().TravelReward -= PropertyContentExpend;                    //传承战力刷新

        if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.BABY_WANDER) == EnumFunctionState.Open)
        {
            BabyManager.GetInst().TravelReward -= SetRedPoint;
            BabyManager.GetInst().TravelWader -= SetRedPoint;
            BabyManager.GetInst().ChildDataList -= SetRedPoint;
        }
    }

    private void OnWanderClick(GameObject pObj)
    {
        // Sends request 1927 for the selected child.
        C1927_ChildTravelPanelReqMessage message = new C1927_ChildTravelPanelReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1927);
        message.id = BabyManager.GetInst().Id;
        nt.SetData(message);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    private void Load3DCharacter(ChildBaseItem pChildItem)
    {
        // Builds or updates the preview from the last entry of the child's outward items; that
        // list must not be empty. A null child leaves the preview unchanged.
        if (pChildItem != null)
        {
            List<RoleOutwardItem> lOutWadItem = new List<RoleOutwardItem>();
            lOutWadItem.Add(pChildItem.shapeItem.items[pChildItem.shapeItem.items.Count - 1]);
            SpriteProtoData data = SpriteProtoData.Create(pChildItem.shapeItem.bipId.ToString(), lOutWadItem, false);
            if (mTxChar == null)
            {
                // On first use the render unit is created and the model moved: subtracting (0,
                // -0.4, 47.6) raises it by 0.4 and moves it 47.6 toward negative z. The render
                // camera is then switched to perspective.
                mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
                mTxChar.Enable();
                mModelTexture.mainTexture = mTxChar.texture;
                mTxChar.model.AnimIdle();
                mTxChar.model.transform.position -= new Vector3(0, -0.4f, 47.6f);
                RenderTextureUnit unit = RenderTextureMngr.Instance().Get(mTxChar.Name);
                unit.camera.orthographic = false;
            }
            else
            {
                mTxChar.model.ChangeView(data.bipResName, data.bodypartDic);
            }
            // The scale is stored in hundredths, so 120 gives 1.2. It is applied on both the
            // create and the change path, and the rotate helper is re-targeted each time.
            mTxChar.model.SetModelScale(pChildItem.shapeItem.scale / 100f);
            mCharacterRotate.target = mTxChar.model.transform;
            mCharacterRotate.SetPerspectiveRotate();
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.None;
        }
    }

    public override void OnOpenBegin()
    {
        //坑：养成界面的奶期红点使用的是成长boss界面酒窝v功能，所以要关掉boss界面，才会去出红点提示
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, 1))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 1);
        }
    }
}
