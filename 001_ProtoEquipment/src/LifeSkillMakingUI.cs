/*
 * Drives the crafting window: a recipe list, the chosen recipe's products, materials and costs,
 * and a timed progress bar before each craft request. Refresh takes the server's make-info message
 * and selects a default recipe, whose OnClickSelect presumably leads to RefreshDetail.
 * RefreshDetail fills the detail area and sets the role-level and material flags that OnClickMake
 * checks. Update runs the two-second bar and then sends the craft request. In make-all mode
 * MakeSuccess starts the next round through OnClickMake. RefreshConsume is subscribed to goods and
 * token changes between OnOpenComplete and OnCloseComplete.
 */
using UnityEngine;
using System.Collections.Generic;
using static XBActorCommon;

public class LifeSkillMakingUI : ASteinUIBase
{
    private ContainerWidget mLeftContain;

    private ContainerWidget mProductContain;

    private ContainerWidget mMaterialContain;

    private ContainerWidget mMaterialContain2;

    private UIScrollView mScroll;

    private GameObject mProductLabel;

    private GameObject mOr;

    private UILabel mProfessionLevelLimitLabel;

    private UILabel mAddExpLabel;

    private UILabel mRoleLevelLimitLabel;

    private UISprite mProfessionIcon;

    private UILabel mProfessionLevelLabel;

    private ProgressBarWidget mExpBar;

    private UILabel mExpValueLabel;

    private GameObject mConsumePanel;

    private CommonConsumeHelper mConsume;

    private GameObject mMakeBtn;

    private GameObject mAllMakeBtn;

    private GameObject mProgressPanel;

    private GameObject mRightCenterObj;

    private UIProgressBar mProgressBar;

    /// <summary>
    /// True while Update is advancing the bar. In make-all mode it goes false after each send while
    /// the progress panel stays visible.
    /// </summary>
    private bool mIsProgress;

    /// <summary>
    /// Seconds elapsed in the current bar run, reset to 0 by StartProgress.
    /// </summary>
    private float mTime;

    /// <summary>
    /// Length of one craft bar in seconds; Update sends the request on the first frame after mTime
    /// passes it.
    /// </summary>
    private const int TOTAL_TIME = 2;

    /// <summary>
    /// Last make-info message from Refresh. RefreshLevel uses its type and maxLevel to judge
    /// incoming level data.
    /// </summary>
    private ProtoLife.C0976_LifeMakeInfoRespMessage mMsg0976;

    public int mCurMakeLevel = 0;

    private ProtoLife.LifeMakeDataItem mCurMake;

    /// <summary>
    /// Set by OnClickMakeAll. While true, Update leaves the panel up after sending and MakeSuccess
    /// chains into another OnClickMake.
    /// </summary>
    private bool mIsMakeAll;

    /// <summary>
    /// Set by RefreshConsume; true when either material set can be made at least once, by the count
    /// that RefreshNum returns.
    /// </summary>
    private bool mIsMaterialEnouch;

    /// <summary>
    /// Set by RefreshDetail from the role's level against the recipe's roleLevel.
    /// </summary>
    private bool mIsRoleLevelReach;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Scroll":
                mScroll = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "LeftContain":
                mLeftContain = widget as ContainerWidget;
                break;
            case "ProductContain":
                mProductContain = widget as ContainerWidget;
                break;
            case "MaterialContain":
                mMaterialContain = widget as ContainerWidget;
                break;
            case "MaterialContain2":
                mMaterialContain2 = widget as ContainerWidget;
                break;
            case "ProductLabel":
                mProductLabel = widget.widgetGo;
                break;
            case "Or":
                mOr = widget.widgetGo;
                break;
            case "ProfessionLevelLimit":
                mProfessionLevelLimitLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "addExp":
                mAddExpLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLevelLimit":
                mRoleLevelLimitLabel = widget.widgetGo.GetComponent<UILabel>();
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
            case "ConsumePanel":
                mConsumePanel = widget.widgetGo;
                break;
            case "Consume":
                mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume.Init(false, true);
                break;
            case "CreateBtn":
                mMakeBtn = widget.widgetGo;
                break;
            case "TotalBtn":
                mAllMakeBtn = widget.widgetGo;
                break;
            case "ProgressPanel":
                mProgressPanel = widget.widgetGo;
                break;
            case "progress":
                mProgressBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "RightCenter":
                mRightCenterObj = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        LifeGenSecItem lifeGenSec = SteinGeneralUtils.EnsureComponent<LifeGenSecItem>(Module.LoadGameObject("LifeSkillSecondItem"));
        mLeftContain.SetPrefab(lifeGenSec);
        LifeGoodsItem lifeGood = SteinGeneralUtils.EnsureComponent<LifeGoodsItem>(Module.LoadGameObject("LifeProductItem"));
        mProductContain.SetPrefab(lifeGood);
        LifeMaterialItem lifeMaterial = SteinGeneralUtils.EnsureComponent<LifeMaterialItem>(Module.LoadGameObject("LifeMaterialItem"));
        mMaterialContain.SetPrefab(lifeMaterial);
        // Both material containers share one prefab, since they show the two alternative material
        // sets.
        mMaterialContain2.SetPrefab(lifeMaterial);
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

    public override void OnStop(object param = null)
    {
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Cancelling here stops the bar, the looping sound and any make-all chain when the window
        // closes.
        OnClickMakeCancel();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefreshConsume;
    }
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }

        Refresh(param);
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
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefreshConsume;
        CheckPlayGuide();
    }
    private void CheckPlayGuide()
    {
        // Two-step guide: step 4 points at the right-hand area, and its completion sets up step 5
        // on the make button, which runs OnClickMake.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10049, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mRightCenterObj, delegate
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mMakeBtn, OnClickMake, 10049, 5);
            }, 10049, 4);
        }
    }
    public void Refresh(object param)
    {
        mProgressPanel.SetActive(false);

        mMsg0976 = param as ProtoLife.C0976_LifeMakeInfoRespMessage;
        RefreshLevel(mMsg0976.levelItem);
        mLeftContain.SetContents(mMsg0976.makeItem.ToArray());
        mLeftContain.container.Reposition();

        // defaultIndexId counts from 1. An id of 3 among 10 recipes gives index 2 and a scroll
        // amount of 0.2. An out-of-range id falls back to the first recipe.
        int index = mMsg0976.defaultIndexId - 1;
        if (index < 0 || index >= mMsg0976.makeItem.Count)
        {
            index = 0;
        }
        LifeGenSecItem item = mLeftContain.container.GetItem(index) as LifeGenSecItem;
        item.mBtn.value = true;
        // Selects the item as if it had been clicked, which fills the detail area for it.
        item.OnClickSelect();
        mScroll.SetDragAmount(0f, index * 1f / mMsg0976.makeItem.Count, false);
    }

    public void RefreshLevel(ProtoLife.MakeLevelItem data)
    {
        // Level data for a skill type other than the open window's type is ignored.
        if (data == null || mMsg0976.type != data.makeType)
        {
            return;
        }
        mCurMakeLevel = data.makeLevel;
        mProfessionIcon.spriteName = LifeSkillManager.GetInst().GetIcon(data.makeType);
        if (data.attrItem.Count > 0)
        {
            string str = string.Empty;
            // Unlike the gather window, every attribute bonus is appended here, not just the
            // first.
            for (int i = 0; i < data.attrItem.Count; i++)
            {
                str += PropertyDefine.GetAttName(data.attrItem[i].attriType) + "    +" + data.attrItem[i].attriValue;
            }
            mProfessionLevelLabel.text = "[3B4D5C]" 
                                       + LifeSkillManager.GetInst().GetTypeName(data.makeType) + "  " 
                                       + string.Format(ManualLangCommon.GetString(50001), data.makeLevel)
                                       + "[01A10E]      " + str;
        }
        else
        {
            mProfessionLevelLabel.text = "[524e66]" + LifeSkillManager.GetInst().GetTypeName(data.makeType) + "  [7b4051]" + string.Format(ManualLangCommon.GetString(50001), data.makeLevel);
        }

        // At or above maxLevel the bar is drawn full with a fixed text in place of numbers.
        if (data.makeLevel >= mMsg0976.maxLevel)
        {
            mExpBar.Value = 1;
            mExpValueLabel.text = ManualLangCommon.GetString(858);
        }
        else
        {
            mExpBar.Value = (float)data.curExp / data.maxExp;
            mExpValueLabel.text = data.curExp + "/" + data.maxExp;
        }

    }

    public void RefreshDetail(object param)
    {
        if (param == null)
        {
            return;
        }

        ProtoLife.LifeMakeDataItem data = param as ProtoLife.LifeMakeDataItem;
        mCurMake = data;

        // Below the recipe's skill level, both make buttons are hidden and the requirement text is
        // shown. The role-level check below only shows text and leaves the blocking to
        // OnClickMake.
        bool isReach = (mCurMakeLevel >= data.specialtyLevel);
        if (isReach)
        {
            mProfessionLevelLimitLabel.gameObject.SetActive(false);
            mMakeBtn.SetActive(true);
            mAllMakeBtn.SetActive(true);
        }
        else
        {
            mProfessionLevelLimitLabel.text = string.Format(ManualLangCommon.GetString(1001171), LifeSkillManager.GetInst().GetTypeName(data.specialtyType), data.specialtyLevel);
            mProfessionLevelLimitLabel.gameObject.SetActive(true);
            mMakeBtn.SetActive(false);
            mAllMakeBtn.SetActive(false);
        }
        
        mAddExpLabel.text = string.Format(ManualLangCommon.GetString(64204), LifeSkillManager.GetInst().GetTypeName(data.specialtyType)) + "  " + data.addExp;


        // needTokenItems is a single type and amount, shown as the token cost.
        mConsume.SetTypeValue(data.needTokenItems.type, data.needTokenItems.num);

        List<ItemCell> list = CommonTools.GetItemCell(data.showGoodsItem);
        mProductContain.SetContents(list.ToArray());
        mProductContain.container.Reposition();
        // The products label appears only when the recipe yields more than one product.
        mProductLabel.SetActive(list.Count > 1);

        // Two non-empty material sets are shown side by side with the "or" marker between them. A
        // single set is placed in the first container, and the second is cleared. If both are
        // empty, none of the three blocks runs and both containers keep the previous recipe's
        // materials.
        if (data.needGoodsItems.Count > 0 && data.needGoodsItems2.Count > 0)
        {
            list = CommonTools.GetItemCell(data.needGoodsItems);
            mMaterialContain.SetContents(list.ToArray());
            mMaterialContain.container.Reposition();
            mMaterialContain.widgetGo.transform.localPosition = new Vector3(-80, -160, 0);

            list = CommonTools.GetItemCell(data.needGoodsItems2);
            mMaterialContain2.SetContents(list.ToArray());
            mMaterialContain2.container.Reposition();
            mMaterialContain2.widgetGo.transform.localPosition = new Vector3(280, -160, 0);
            mOr.SetActive(true);
        }
        if(data.needGoodsItems.Count > 0 && data.needGoodsItems2.Count <=0)
        {
            list = CommonTools.GetItemCell(data.needGoodsItems);
            mMaterialContain.SetContents(list.ToArray());
            mMaterialContain.container.Reposition();
            mMaterialContain.widgetGo.transform.localPosition = new Vector3(100, -160, 0);

            mMaterialContain2.container.Clear();
            mOr.SetActive(false);
        }
        if (data.needGoodsItems.Count <= 0 && data.needGoodsItems2.Count > 0)
        {
            list = CommonTools.GetItemCell(data.needGoodsItems2);
            mMaterialContain.SetContents(list.ToArray());
            mMaterialContain.container.Reposition();
            mMaterialContain.widgetGo.transform.localPosition = new Vector3(-80, -160, 0);

            mMaterialContain2.container.Clear();
            mOr.SetActive(false);
        }

        // Must come after the containers are filled, since it reads their items to set
        // mIsMaterialEnouch.
        RefreshConsume();

        isReach = (RoleCharacter.GetInstance().ActorModel.Level >= mCurMake.roleLevel);
        mIsRoleLevelReach = isReach;
        if (isReach)
        {
            mRoleLevelLimitLabel.gameObject.SetActive(false);
        }
        else
        {
            mRoleLevelLimitLabel.gameObject.SetActive(true);
            mRoleLevelLimitLabel.text = string.Format(ManualLangCommon.GetString(73032), mCurMake.roleLevel);
        }
    }

    /// <summary>
    /// Takes the smallest RefreshNum across the items of each container and sums the two minimums.
    /// For example, items 3 and 0 in the first set and 2 in the second give 0 + 2 = 2, which counts
    /// as enough because either set may be used. The 1000000 start value only matters for a
    /// non-empty container and is always replaced by its first item.
    /// </summary>
    public void RefreshConsume()
    {
        int num = 0;
        if (mMaterialContain.container.Count > 0)
        {
            int min=1000000;
            for (int i = 0; i < mMaterialContain.container.Count; i++)
            {
                LifeMaterialItem item = mMaterialContain.container.GetItem(i) as LifeMaterialItem;
                int temp = item.RefreshNum();
                if (temp < min)
                {
                    min = temp;
                }
            }
            num += min;
        }
        if (mMaterialContain2.container.Count > 0)
        {
            int min2=1000000;
            for (int i = 0; i < mMaterialContain2.container.Count; i++)
            {
                LifeMaterialItem item = mMaterialContain2.container.GetItem(i) as LifeMaterialItem;
                int temp = item.RefreshNum();
                if(temp < min2)
                {
                    min2 = temp;
                }
            }
            num +=  min2;
        }
        mIsMaterialEnouch = (num > 0);

    }

    /// <summary>
    /// Gatekeeper for one craft: on a failed check it shows a three-second alert, ends make-all
    /// mode and stops the bar. Otherwise it starts a new bar run.
    /// </summary>
    public void OnClickMake()
    {
        if (!mIsRoleLevelReach)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001172), 3F);
            mIsMakeAll = false;
            StopProgress();
            return;
        }
        if (!mIsMaterialEnouch)
        {
            AlertHelper.Text(ManualLangCommon.GetString(64208), 3F);
            mIsMakeAll = false;
            StopProgress();
            return;
        }

        StartProgress();
    }

    /// <summary>
    /// Same checks as OnClickMake. Make-all mode is turned on only after a successful start.
    /// </summary>
    public void OnClickMakeAll()
    {
        if (!mIsRoleLevelReach)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001172),3F);
            mIsMakeAll = false;
            StopProgress();
            return;
        }
        if (!mIsMaterialEnouch)
        {
            AlertHelper.Text(ManualLangCommon.GetString(64208),3F);
            mIsMakeAll = false;
            return;
        }
        StartProgress();
        mIsMakeAll = true;
    }


    public void OnClickMakeCancel()
    {
        StopProgress();
        mIsMakeAll = false;
    }

    public void StartProgress()
    {
        mConsumePanel.SetActive(false);
        mProgressPanel.SetActive(true);
        mIsProgress = true;
        mTime = 0;
        // Starts a looping NPC sound that plays until StopProgress stops it.
        CombatAudioManager.GetInstance().PlayNPCSound(230, true);
    }

    public void StopProgress()
    {
        mIsProgress = false;
        mConsumePanel.SetActive(true);
        mProgressPanel.SetActive(false);
        CombatAudioManager.GetInstance().StopNpcSound();
    }

    /// <summary>
    /// Unity calls this every frame. While the bar is running, it fills over TOTAL_TIME and the
    /// request is sent once, on the frame where mTime first exceeds 2 seconds.
    /// </summary>
    private void Update()
    {
        if (!mIsProgress)
        {
            return;
        }

        mTime += Time.deltaTime;
        if (mTime <= TOTAL_TIME)
        {
            mProgressBar.value = mTime / TOTAL_TIME;
            return;
        }

        SendMakeMessage();

        // In make-all mode only the timer stops: the panel and sound stay on until MakeSuccess
        // calls OnClickMake, which restarts the bar from 0.
        if (mIsMakeAll)
        {
            mIsProgress = false;
        }
        else
        {
            StopProgress();
        }
    }

    /// <summary>
    /// Sends the craft request for mCurMake, so RefreshDetail must have run before any bar
    /// completes.
    /// </summary>
    private void SendMakeMessage()
    {
        ProtoLife.C0977_LifeMakeReqMessage msg = new ProtoLife.C0977_LifeMakeReqMessage();

        msg.type = mCurMake.specialtyType;
        msg.indexId = mCurMake.indexId;
        Albenor.Commons.Network.Notification msgNoti = GameServerHelper.GetInstance().GetMessage(977);
        msgNoti.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msgNoti);
    }

    /// <summary>
    /// Handles a successful craft. It updates the level display, then in make-all mode runs
    /// OnClickMake again, which rechecks role level and mIsMaterialEnouch as RefreshConsume last
    /// set it and stops the chain when either check fails.
    /// </summary>
    public void MakeSuccess(ProtoLife.MakeLevelItem data)
    {
        if (data == null)
        {
            return;
        }

        RefreshLevel(data);

        if (!mIsMakeAll)
        {
            return;
        }

        OnClickMake();
    }

}
