/*
 * Drives the full-screen hidden-weapon screen, which has four tabs: weapon info with upgrade and
 * break-through, gem inserting, the collection handbook, and casting. OnPostWidgetAssemble
 * captures each named widget and wires buttons that send numbered requests through
 * GameServerHelper. ManualAssembleUI gives the list containers their item templates, and
 * OnOpenComplete subscribes to AnQiManager and inventory events before opening the tab chosen by
 * the OnStart parameter. Server replies come back as those manager events and call the refresh
 * methods, most of which read the current weapon from AnQiManager.GetCurAnQi, so SetCurAnQi must
 * run before them. OnCloseComplete removes the same subscriptions and releases the 3D preview, and
 * OnStop ends the particle effects.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Object = UnityEngine.Object;
using System.Text;

//暗器主界面
public partial class AnQiMainUI : ASteinUIBase
{
    #region Variables

    /// <summary>
    /// Added as a component during assembly of "money_component"; OnOpenComplete initialises it
    /// only when that widget was found.
    /// </summary>
    private CommonCurrencyHelper mMoneyComponent;

    //关闭按钮
    private GameObject mCloseBtn;

    //暗器按钮
    public GameObject mAnQiBtn;

    //灵玉按钮
    public GameObject mLingYuBtn;

    //商城按钮
    public GameObject mShopBtn;

    //展示信息
    private GameObject mInfo;

    /// <summary>
    /// Make-cost panel; InFoUPAndBreak and RefreshCurItemInfo both hide it whenever they run.
    /// </summary>
    private GameObject mActiveGoodsPanel;
    /// <summary>
    /// Like the other cost helpers, created with AddComponent on its widget and initialised with
    /// Init(false, true) during assembly.
    /// </summary>
    private CommonConsumeHelper mActiveConsume;
    private GameObject mActiveGoodsBtn;
    /// <summary>
    /// Skill card on the weapon tab; RefreshCurItemSkillInfo fills its Quality/Icon, Quality/Name
    /// and Scroll/Desc children.
    /// </summary>
    private GameObject mFuShenSkill;
    private ContainerWidget mAttrContainer;

    private GameObject mLingYus;
    /// <summary>
    /// Gem slot strip on the weapon tab, rebuilt with one entry per normal and core slot by
    /// RefreshCurItemInfo.
    /// </summary>
    private ContainerWidget mLingYuContain;

    private UISprite mInfoType;
    private UILabel mInfoTypeLabel;
    private GameObject mEquipBtn;

    //暗器列表
    private UIScrollView mItemPanel;

    /// <summary>
    /// Wrapping list of weapons shared by the weapon, gem and cast tabs; each tab refills it with
    /// its own subset.
    /// </summary>
    private SUIWrapContainerWidget mItemPanelContainer;
    private UITexture mAnQiTexture;
    private UI3DCharacterRotate mAnQiRotate;
    private GameObject mAnQiRank;
    private UILabel mAnQiName;
    private UILabel mAnQiLever;
    private GameObject mStarGrid;
    private UIGrid mStarBgGrid;
    private GameObject mStarTmpl;
    private GameObject mStarBgTmpl;
    private UILabel mCurFight;

    //镶嵌
    private GameObject mInSert;
    /// <summary>
    /// Slot objects under "InSerted" in child order. Index 0 is the core slot and the others are
    /// normal slots, so an inserted item's indexId picks its object here directly.
    /// </summary>
    private List<GameObject> mInSertedList = new List<GameObject>();

    private GameObject mPanel;
    /// <summary>
    /// Skill card on the gem tab, filled the same way as mFuShenSkill.
    /// </summary>
    private GameObject mFuShenSkill1;
    private GameObject mNoInsertGoods;
    private GameObject mInsertGoodsPanel;
    private GameObject mInsertGoods;
    private UIIcon mInsertGoodsIcon;
    private UISprite mInsertGoodsQuality;
    private UILabel mInsertGoodsName;
    private UILabel mInsertGoodsAttr;
    private UILabel mInsertGoodsLevel;
    private GameObject mInsertGoodsEffect;
    private GameObject mInsertGoodsBtn;
    private GameObject mPickGoodsBtn;
    private GameObject mLevelupBtn;
    /// <summary>
    /// Confirmation panel for merging a picked gem; hidden at assembly and shown by OnLevelupClick
    /// with the computed costs.
    /// </summary>
    private GameObject mLevelupConfirmPanel;
    private UILabel mLevelupCostConsume;
    private UILabel mLevelupTip;
    private UILabel mLevelupCostGoods;
    private UIIcon mLevelupCostGoodsIcon;
    private UIPanel mInsertPanel;
    private ContainerWidget mInsertContainer;
    private GameObject mInSerted;

    /// <summary>
    /// Called by OnToggleChange whenever the weapon tab toggle changes; left null, nothing is
    /// called.
    /// </summary>
    public SteinSimpleDele OnToggleChangeInvoke;
    ItemCell mMixCell = null;
    bool isMixResp = false;

    /// <summary>
    /// Particle effects on the screen; each one is terminated and set to null before it is
    /// replaced, so only one instance of each plays at a time.
    /// </summary>
    private ParticleEffectProxy mBGEffect;
    private GameObject mLight;
    private ParticleEffectProxy mLightEffect;
    /// <summary>
    /// Shows the summed level of all weapons, computed by RefereshAnqi.
    /// </summary>
    private UILabel m_anqisumlevel;
    private GameObject m_Shopbtn;
    private GameObject m_Help;



    /// <summary>
    /// Tab toggles for weapon (mAnQiBtn), gem (mLingYuBtn), handbook and cast. OnOpenComplete and
    /// the tab methods set all four together so that only one reads as on.
    /// </summary>
    private GameObject mHandbookToggle;
    //進阶
    public GameObject mCastToggle;
    private UILabel mCastLaber;

    //升级
    private GameObject mActiveUPGoodsPanel;
    /// <summary>
    /// Upgrade-cost helper; InFoUPAndBreak gives it the cell built from the weapon's upgrade goods.
    /// </summary>
    private CommonConsumeHelper mActiveupGoods;
    private GameObject mActiveUPGoodsBtn;
    private UILabel mAiQiLevel;
    /// <summary>
    /// Experience bar for the current level; PlayMixBarEffect plays on its "Effect" child.
    /// </summary>
    private UIProgressBar mInfoBar;
    private UILabel mInfoBaiLaber;

    //突破
    private GameObject mActiveBreakGoodsPanel;
    /// <summary>
    /// Break-through cost helper; InFoUPAndBreak gives it the cell built from the weapon's break
    /// goods.
    /// </summary>
    private CommonConsumeHelper mActiveBreakGoods;
    private GameObject mActiveBreakGoodsBtn;
    private GameObject mActiveUPOneGoodsBtn;
    private UILabel mUserGuide;

    //暗器图鉴
    private ContainerWidget mOufitGrid;
    /// <summary>
    /// Grid of handbook type entries filled by SetHandBook; mOufitGrid holds the weapons of one
    /// type and mPlan holds the collection path nodes.
    /// </summary>
    private ContainerWidget mBookGrid;
    public ContainerWidget mPlan;

    //暗器图金集合
    public GameObject mbook;

    //进阶
    private ContainerWidget mCasGoods;
    /// <summary>
    /// Labels for the current cast level on the left and, below, the next cast level previewed by
    /// CastGood.
    /// </summary>
    private UILabel mCurrentName;
    private UILabel mCurrentProperty;
    private UILabel mCurrentSkil;
    private UILabel mCurrentSkilDes;

    private GameObject mCurrentStarGrid;
    private GameObject mCurrentStarBgGrid;
    private GameObject mCurrentStarTmpl;
    private GameObject mCurrentStarBgTmpl;

    private UILabel mCastCurrentName;
    private UILabel mCastCurrentProperty;
    private UILabel mCastCurrentSkil;
    private UILabel mCastCurrentSkilDes;

    private GameObject mCastBtn;

    private GameObject mCastStarGrid;
    private GameObject mCastStarBgGrid;
    private GameObject mCastStarTmpl;
    private GameObject mCastStarBgTmpl;

    //暗器列表
    private GameObject mListPanel;

    //基础信息
    private GameObject mBasic;

    //手册
    private GameObject mHandbook;

    //进阶
    private GameObject mCast;
    private GameObject mUNIVERSAL;
    private GameObject mUpMAX;
    private GameObject mCastMAX;
    private GameObject mCastNoMax;
    private GameObject mCloseTip;


    private GameObject mHandBookEffer;
    /// <summary>
    /// Latest handbook replies cached from AnQiManager; SetHandBook stores bookMenu and SetBookItem
    /// stores menuType, and SetCollEct reads bookMenu.
    /// </summary>
    ProtoAnqi.C0824_AnqiMenuRespMessage bookMenu;
    ProtoAnqi.C0830_AnqiMenuTypeRespMessage menuType;
    private UILabel m_state;
    private UILabel m_nature;

    public int TestSS = 0;
    /// <summary>
    /// Weapon shown on the cast tab, cached by SetCast so that CastGood can redraw costs on an
    /// inventory change; it stays null until SetCast first runs.
    /// </summary>
    ProtoAnqi.AnqiDataItem item1 = null;
    /// <summary>
    /// Tab to open, parsed from the OnStart parameter: 0 weapon, 1 gem, 2 handbook, 3 cast.
    /// </summary>
    private int mShowInfo;
    /// <summary>
    /// Action effects on the model texture and the experience bar; the tab methods end them when
    /// the view changes.
    /// </summary>
    private ParticleEffectProxy mCastEffect;
    private ParticleEffectProxy mBreakEffect;
    private ParticleEffectProxy mMixBarEffect;
    private ParticleEffectProxy mBookEffect;
    #endregion

    #region Methods

    /// <summary>
    /// Fills the handbook's weapon grid from the type reply held by AnQiManager, then, while guide
    /// 2038 step 3 is open, clicks the entry whose weapon id matches the guide's value.
    /// </summary>
    private void SetBookItem()
    {
        menuType = AnQiManager.GetInst().MenuType;

        // Scrolls the parent view back to the top before refilling, so a new type does not open at
        // the old scroll position.
        mOufitGrid.container.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, 0f, false);
        mOufitGrid.container.Clear();
        mOufitGrid.SetContents(menuType.items.ToArray());
        mOufitGrid.container.Reposition();
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2038, 3))
        {
            // The guide value is compared as text against anqiId.ToString(), so it must hold the
            // id in plain decimal form.
            string mCurId = PlayerGuideManager.GetInstance().GetPlayerGuide(2038, 3).value;
            AnQiAdornItem[] ttt = mOufitGrid.widgetGo.GetComponentsInChildren<AnQiAdornItem>(true);

            foreach (var t in ttt)
            {
                if (t.item.anqiId.ToString().Equals(mCurId))
                {
                    // Only the first match is clicked; the break stops a second click on a
                    // duplicate id.
                    t.ClickItem1(null);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Runs when AnQiManager raises OnAnqiBookMenu after the handbook request sent by
    /// HandbookClick. It hides every other tab panel, fills the type grid, selects and clicks the
    /// first type, then draws the collection path.
    /// </summary>
    private void SetHandBook()
    {
        bookMenu = AnQiManager.GetInst().BookMenu;
        //显示手册界面
        mListPanel.SetActive(false);
        mBasic.SetActive(false);
        mInfo.SetActive(false);
        mInSert.SetActive(false);
        mHandbook.SetActive(true);
        mCast.SetActive(false);
        mUNIVERSAL.SetActive(false);
        mPlan.container.gameObject.SetActive(true);
        mbook.SetActive(true);   
        mBookGrid.container.Clear();
        mBookGrid.SetContents(bookMenu.anqiMenuTypeItems.ToArray());
        mBookGrid.container.Reposition();
        // Needs at least one entry in anqiMenuTypeItems; with none, GetItem(0) gives nothing to
        // select.
        AnQiBookItem mBookItem = mBookGrid.container.GetItem(0) as AnQiBookItem;
        // The toggle is set on before ClickItem so the first type both looks selected and loads
        // its weapons.
        mBookItem.mBookItem.Set(true);
        mBookItem.ClickItem();
        SetCollEct();
    }

    /// <summary>
    /// Places each collection node at the x and y the server sends, draws a line from each node to
    /// the next, then shows the condition and rewards of the first node that is not yet activated.
    /// </summary>
    private void SetCollEct()
    {
        mPlan.container.Clear();
        mPlan.SetContents(bookMenu.collectItems.ToArray());
        mPlan.container.Reposition();
        for (int i = 0; i < bookMenu.collectItems.Count; i++)
        {
            AnQiHandBookItem mBookItem = mPlan.container.GetItem(i) as AnQiHandBookItem;
            mBookItem.gameObject.transform.localPosition = new Vector3((float)bookMenu.collectItems[i].x, (float)bookMenu.collectItems[i].y, 0);
            // The last node has no successor, so it gets no connecting line.
            if (i + 1 < bookMenu.collectItems.Count)
            {
                Vector3 pVectorFrom = new Vector3((float)bookMenu.collectItems[i].x, (float)bookMenu.collectItems[i].y, 0);
                Vector3 pVectorTo = new Vector3((float)bookMenu.collectItems[i + 1].x, (float)bookMenu.collectItems[i + 1].y, 0);
                Vector3 pVector = pVectorTo - pVectorFrom;
                // The line sprite points down at zero rotation, so the angle is measured from
                // Vector3.down, and the cross product's z sign decides the direction. From (0,0)
                // to (100,0): the angle is 90 and the cross z is +100, so it stays +90, which
                // turns the sprite to point right.
                float mAngle = Vector3.Angle(Vector3.down, pVector);
                if (Vector3.Cross(Vector3.down, pVector).z < 0)
                {
                    mAngle = -mAngle;
                }
                mBookItem.m_xian.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, mAngle));
                // The sprite's length is the node distance rounded up, so (0,0) to (100,0) gives a
                // height of 100.
                mBookItem.m_xian.GetComponent<UISprite>().height = Mathf.CeilToInt(pVector.magnitude);
                // A TopLeft pivot at the node's origin makes the line start at this node and run
                // toward the next one.
                mBookItem.m_xian.GetComponent<UISprite>().pivot = UIWidget.Pivot.TopLeft;
                mBookItem.m_xian.transform.localPosition = Vector3.zero;
            }
        }
        // A second pass, run after all nodes are placed; it stops at the first node not activated,
        // so only that node's effect lights up and only its text is shown.
        for (int i = 0; i < bookMenu.collectItems.Count; i++)
        {
            if (!bookMenu.collectItems[i].activate)
            {
                ProtoAnqi.AnqiMenuCollectItem mBookItem = bookMenu.collectItems[i];
                m_state.text = mBookItem.activateCond;
                string mValues = string.Empty;
                for (int j = 0; j < mBookItem.attrItems.Count; j++)
                {
                    // Each reward is appended as a white attribute name followed by a green
                    // "+value"; with no rewards the label is empty.
                    mValues = mValues + "[FFFFFF]  " + XBActorCommon.PropertyDefine.GetAttName(mBookItem.attrItems[j].attriType) + " [3b9236]+" + mBookItem.attrItems[j].attriValue;
                }
                m_nature.text = mValues;
                AnQiHandBookItem item2 = mPlan.container.GetItem(i) as AnQiHandBookItem;
                item2.mEffer.SetActive(true);
                break;
            }
           
        }
      
    }


    /// <summary>
    /// Shows the current weapon's cast level, then lets CastGood show the next level's preview and
    /// costs. It reactivates the preview block first, because CastGood hides it when the weapon is
    /// at its highest cast level.
    /// </summary>
    public void SetCast()
    {
        mCastCurrentName.transform.parent.gameObject.SetActive(true);
        // Looked up in Anqilist by the current weapon's id and cached in item1 for later CastGood
        // calls.
        item1 = AnQiManager.GetInst().Anqilist[AnQiManager.GetInst().GetCurAnQi().anqiId];
        mCurFight.text = item1.battleScore.ToString();
        mCurrentName.text = CommonTools.GetColorByQuality(item1.quality) + item1.anqiName;
        mCurrentProperty.text = item1.castDataItem.castAttUp + "%";
        mCurrentSkil.text = String.Format(ManualLangCommon.GetString(24401), item1.castDataItem.skillItem.level);
        mCurrentSkilDes.text = CommonTools.General_Black + item1.castDataItem.skillItem.detail;
        // Draws one precision mark per cast level.
        CommonTools.SetAnqiPrecisionGrid(mCurrentStarGrid.gameObject, item1.castDataItem.castLevel);
        CastGood();
    }

    /// <summary>
    /// Draws the next-cast preview for item1. It returns at once before SetCast has stored a
    /// weapon, which matters because it also runs on every inventory change.
    /// </summary>
    private void CastGood()
    {
        if (item1 == null)
        {
            return;
        }
        // A null castGoodsItem means there is no next cast level, so the MAX block is shown
        // instead of the preview.
        if (item1.castDataItem.castGoodsItem != null)
        {
            mCastNoMax.SetActive(true);
            mCastMAX.SetActive(false);
            mCastCurrentName.text = CommonTools.GetColorByQuality(item1.quality) + item1.anqiName;
            mCastCurrentProperty.text = item1.castDataItem.nextCastAttUp + "%";
            mCastCurrentSkil.text = String.Format(ManualLangCommon.GetString(24401), item1.castDataItem.nextCastSkillLevel);
            mCastCurrentSkilDes.text = CommonTools.General_Black + item1.castDataItem.nextCastSkillDesc;
            // Previews one level above the current one; castLevel 2 draws 3 marks.
            CommonTools.SetAnqiPrecisionGrid(mCastStarGrid.gameObject, item1.castDataItem.castLevel + 1);
            // Lists the goods cost when there is one and falls back to the token cost when the
            // goods list is empty.
            if (item1.castDataItem.castGoodsItem.goodses.Count != 0)
            {
                mCasGoods.container.Clear();
                mCasGoods.SetContents(item1.castDataItem.castGoodsItem.goodses.ToArray());
                mCasGoods.container.Reposition();
            }
            else
            {
                mCasGoods.container.Clear();
                mCasGoods.SetContents(item1.castDataItem.castGoodsItem.tokens.ToArray());
                mCasGoods.container.Reposition();

            }
        }
        else
        {
            mCastCurrentName.transform.parent.gameObject.SetActive(false);
            mCastMAX.SetActive(true);
            mCastNoMax.SetActive(false);
        }
    }

    //进阶升级
    private void InFoUPAndBreak()
    {
        // Chooses between the upgrade panel, the break-through panel and the MAX marker for the
        // current weapon. It runs on upgrade and break replies and from RefreshCurItem.
        ProtoAnqi.AnqiDataItem mCurItem = AnQiManager.GetInst().GetCurAnQi();
        // The cast bonus text is shown only after the first cast level.
        if (mCurItem.castDataItem.castLevel > 0)
        {
            mCastLaber.text = String.Format(ManualLangCommon.GetString(95149), mCurItem.castDataItem.castAttUp);
        }
        else
        {
            mCastLaber.text = String.Empty;
        }
        // An empty changeAttrItems list means no next level, which shows the MAX marker.
        if (mCurItem.dataItem.changeAttrItems.Count != 0)
        {
            // needBreak selects the break-through panel; otherwise the upgrade panel with its
            // experience bar is shown.
            if (mCurItem.dataItem.needBreak == false)
            {
                mActiveGoodsPanel.SetActive(false);
                mActiveUPGoodsPanel.SetActive(true);
                mActiveBreakGoodsPanel.SetActive(false);
                
                ItemCell mUpcell = CommonTools.GetItemCellForLite(mCurItem.dataItem.upgreadeGoodsItem);
                mActiveupGoods.SetItemCell(mUpcell);
                // The bar fill is curExp divided by maxExp in floating point; 30 of 120 gives 0.25
                // and the label "30/120".
                mInfoBar.value = mCurItem.dataItem.curExp * 1.0f / mCurItem.dataItem.maxExp * 1.0f;
                mInfoBaiLaber.text = String.Format("{0}/{1}", mCurItem.dataItem.curExp, mCurItem.dataItem.maxExp);
                mAiQiLevel.text = String.Format(ManualLangCommon.GetString(1000661), mCurItem.dataItem.level);
                // Also updates the level label on the basic info so both stay in step after an
                // upgrade.
                mAnQiLever.text = String.Format(ManualLangCommon.GetString(1000661), mCurItem.dataItem.level);
            }
            else
            {
                mActiveGoodsPanel.SetActive(false);
                mActiveUPGoodsPanel.SetActive(false);
                mActiveBreakGoodsPanel.SetActive(true);
                ItemCell mBreakCell = CommonTools.GetItemCellForLite(mCurItem.dataItem.goodsItem);
                mActiveBreakGoods.SetItemCell(mBreakCell);
                mUserGuide.text = mCurItem.dataItem.breakDesc;
            }
            mUpMAX.SetActive(false);
        }
        else
        {
            mActiveGoodsPanel.SetActive(false);
            mActiveUPGoodsPanel.SetActive(false);
            mActiveBreakGoodsPanel.SetActive(false);
            mUpMAX.SetActive(true);
        }
    }

    /// <summary>
    /// Called once per assembled widget; each case matches the widget's GameObject name, keeps the
    /// object or component in a field, and for buttons installs a click handler. Names not listed
    /// are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CastNoMax" :
                mCastNoMax = widget.widgetGo;
                break;
            case "UpMax" :
                mUpMAX = widget.widgetGo;
                break;
            case "CastMax" :
                mCastMAX = widget.widgetGo;
                break;
            case "CastLaber":
                mCastLaber = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ListPanel" :
                mListPanel = widget.widgetGo;
                break;
            case "Basic" :
                mBasic = widget.widgetGo;
                break;
            case "Handbook" :
                mHandbook = widget.widgetGo;
                break;
            case "Cast" :
                mCast = widget.widgetGo;
                break;
            case "UNIVERSAL" :
                mUNIVERSAL = widget.widgetGo;
                break;
            case "HandbookToggle" :
                mHandbookToggle = widget.widgetGo;
                break;
            case "anqisumlevel" :
                    m_anqisumlevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CastToggle":
                mCastToggle = widget.widgetGo;
                // Shows or hides the cast tab according to the function's unlock state; OnStart
                // repeats this on each open.
                FunctionDataManager.GetInstance().SetObjectActiveByFunState(mCastToggle, FunctionDataManager.FAQI_CAST);
                break;
            case "ActiveUPGoodsPanel":
                mActiveUPGoodsPanel = widget.widgetGo;
                break;
            case "ActiveupGoods":
                // CommonConsumeHelper is added at assembly time, so assembly must run once per
                // widget instance to avoid a second helper.
                mActiveupGoods = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mActiveupGoods.Init(false, true);
                break;
            case "CloseTip":
                mCloseTip = widget.widgetGo;
                // Closes the adorn tip UI of the same module.
                UIEventListener.Get(widget.widgetGo).onClick = o =>
                {
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_Adorn_TIP);
                };
                break;
            case "ActiveUPGoodsBtn":
                mActiveUPGoodsBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = o =>
                {
                    // Upgrade request for the current weapon with oneKey false; the one-key button
                    // sends the same message id with oneKey true.
                    ProtoAnqi.C0821_AnqiUpgradeReqMessage mUpLevelReq = new ProtoAnqi.C0821_AnqiUpgradeReqMessage();
                    mUpLevelReq.anqiId = AnQiManager.GetInst().GetCurAnQi().anqiId;
                    mUpLevelReq.oneKey = false;
                    Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(821);
                    mMessage.SetData(mUpLevelReq);
                    GameServerHelper.GetInstance().SendMessage(mMessage);
                };
                break;
            case "ActiveUPOneGoodsBtn":
                mActiveUPOneGoodsBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = o =>
                {
                    ProtoAnqi.C0821_AnqiUpgradeReqMessage mUpLevelReq = new ProtoAnqi.C0821_AnqiUpgradeReqMessage();
                    mUpLevelReq.anqiId = AnQiManager.GetInst().GetCurAnQi().anqiId;
                    mUpLevelReq.oneKey = true;
                    Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(821);
                    mMessage.SetData(mUpLevelReq);
                    GameServerHelper.GetInstance().SendMessage(mMessage);
                };
                break;
            case "AiQiLevel":
                mAiQiLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "InfoBar":
                mInfoBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "InfoBaiLaber":
                mInfoBaiLaber = widget.widgetGo.GetComponent<UILabel>();
                break;

            //突破
            case "ActiveBreakGoodsPanel":
                mActiveBreakGoodsPanel = widget.widgetGo;
                break;
            case "HandBookEffer":
                mHandBookEffer = widget.widgetGo;
                break;
            case "ActiveBreakGoods":
                mActiveBreakGoods = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mActiveBreakGoods.Init(false, true);
                break;
            case "ActiveBreakGoodsBtn":
                mActiveBreakGoodsBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = o =>
                {
                    // Break-through request for the current weapon; the reply arrives as
                    // OnAnqiBreak, which redraws the panels and plays the break effect.
                    ProtoAnqi.C0822_AnqiBreakReqMessage mBreakReq = new ProtoAnqi.C0822_AnqiBreakReqMessage();
                    mBreakReq.anqiId = AnQiManager.GetInst().GetCurAnQi().anqiId;
                    Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(822);
                    mMessage.SetData(mBreakReq);
                    GameServerHelper.GetInstance().SendMessage(mMessage);
                };
                break;
            case "UserGuide":
                mUserGuide = widget.widgetGo.GetComponent<UILabel>();
                break;
            //暗器图鉴
            case "OufitGrid" :
                mOufitGrid = widget as ContainerWidget;
                break;
            case "BookGrid" :
                mBookGrid = widget as ContainerWidget;
                break;
            case "Plan" :
                mPlan = widget as ContainerWidget;
                break;
            case "book" :
                mbook = widget.widgetGo;
                // Requests the collection panel; this request carries no fields.
                UIEventListener.Get(mbook).onClick = o =>
                {
                    ProtoAnqi.C0838_AnqiCollectPanelReqMessage mBookReq = new ProtoAnqi.C0838_AnqiCollectPanelReqMessage();
                    Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(838);
                    mMessage.SetData(mBookReq);
                    GameServerHelper.GetInstance().SendMessage(mMessage);
                };
                break;

            //进阶
            case "CasGoods" :
                mCasGoods = widget as ContainerWidget;
                break;
            case "CurrentName" :
                mCurrentName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CurrentProperty" :
                mCurrentProperty = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CurrentSkil" :
                mCurrentSkil = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CurrentSkilDes" :
                mCurrentSkilDes = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CurrentStarObjs" :
                mCurrentStarGrid = widget.widgetGo;
                break;
            case "CurrentStarBgObjs" :
                mCurrentStarBgGrid = widget.widgetGo;
                break;
            case "CurrentstarBgTemp" :
                mCurrentStarBgTmpl = widget.widgetGo;
                break;
            case "CurrentstarTemp" :
                mCurrentStarTmpl = widget.widgetGo;
                break;
            case "CastCurrentName" :
                mCastCurrentName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CastCurrentProperty" :
                mCastCurrentProperty = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CastCurrentSkil" :
                mCastCurrentSkil = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CastCurrentSkilDes" :
                mCastCurrentSkilDes = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CastStarObjs" :
                mCastStarGrid = widget.widgetGo;
                break;
            case "CastStarBgObjs" :
                mCastStarBgGrid = widget.widgetGo;
                break;
            case "CaststarBgTemp" :
                mCastStarBgTmpl = widget.widgetGo;
                break;
            case "CaststarTemp" :
                mCastStarTmpl = widget.widgetGo;
                break;
            case "CastBtn" :
                mCastBtn = widget.widgetGo;
                UIEventListener.Get(mCastBtn).onClick = o =>
                {
                    // Cast request for the current weapon; the reply arrives as OnAnqiCastReq,
                    // which calls SetCast, RefreshCurItemBasic and SetCastEffect.
                    ProtoAnqi.C0827_AnqiCastReqMessage mCastReq = new ProtoAnqi.C0827_AnqiCastReqMessage();
                    mCastReq.anqiId = AnQiManager.GetInst().GetCurAnQi().anqiId;
                    Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(827);
                    mMessage.SetData(mCastReq);
                    GameServerHelper.GetInstance().SendMessage(mMessage);
                };
                break;
            case "Shopbtn" :
                m_Shopbtn = widget.widgetGo;
                UIEventListener.Get(m_Shopbtn).onClick = OnShopBtn;
                break;
            case "money_component":
                mMoneyComponent = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "close_btn":
                mCloseBtn = widget.widgetGo;
                break;
            case "help":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickHelp;
                // The help button is shown only when the server protocol version is 13 or later.
                widget.widgetGo.SetActive((GameMainRoleEnterManager.GetInstance().mServerProtoVersion >= 13));
                break;
            case "nature":
                m_nature = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "state":
                m_state = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AnQiToggle":
                mAnQiBtn = widget.widgetGo;
                // Only the weapon tab toggle forwards its changes, through OnToggleChange.
                EventDelegate.Add(mAnQiBtn.GetComponent<UIToggle>().onChange, OnToggleChange);
                break;
            case "LingYuToggle":
                mLingYuBtn = widget.widgetGo;
                // The gem tab is shown or hidden by its function unlock state.
                FunctionDataManager.GetInstance().SetObjectActiveByFunState(mLingYuBtn, FunctionDataManager.FAQI_LINGSHI);
                break;
            case "Info":
				mInfo = widget.widgetGo;
                break;
            case "ActiveGoodsPanel" :
                mActiveGoodsPanel = widget.widgetGo;
                break;
            case "ActiveGoods" :
                mActiveConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mActiveConsume.Init(false, true);
                break;
            case "ActiveGoodsBtn" :
                mActiveGoodsBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnActiveGoodsClick;
                break;
            case "FushenSkill" :
                mFuShenSkill = widget.widgetGo;
                break;
            case "basicShuxingContainer" :
                mAttrContainer = widget as SUIContainerWidget;
                break;
            case "LingYus" :
                mLingYus = widget.widgetGo;
                break;
            case "Contain" :
                mLingYuContain = widget as SUIContainerWidget;
                break;
            case "InfoType" :
                mInfoType = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "TypeLabel" :
                mInfoTypeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EquipBtn":
                mEquipBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnEquipClick;
                break;
			case "ItemPanel":
				mItemPanel = widget.widgetGo.GetComponent<UIScrollView>();
                break;
			case "ItemPanelGrid":
				mItemPanelContainer = widget as SUIWrapContainerWidget;
                break;
			case "CharactorTexture":
				mAnQiTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
			case "CharactorRotate":
				mAnQiRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
			case "Name":
				mAnQiName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Lever":
				mAnQiLever = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "StarObjs":
				mStarGrid = widget.widgetGo;
                break;
			case "StarBgObjs":
				mStarBgGrid = widget.widgetGo.GetComponent<UIGrid>();
                break;
			case "starBgTemp":
				mStarBgTmpl = widget.widgetGo;
                break;
			case "starTemp":
				mStarTmpl = widget.widgetGo;
                break;
			case "CurFight":
				mCurFight = widget.widgetGo.GetComponent<UILabel>();
				break;
            case "InSert" :
                mInSert = widget.widgetGo;
                break;
			case "FushenSkill1":
				mFuShenSkill1 = widget.widgetGo;
				break;
			case "NoInsertGoods":
				mNoInsertGoods = widget.widgetGo;
				break;
			case "InsertGoodsPanel":
				mInsertGoodsPanel = widget.widgetGo;
				break;
			case "InsertGoods":
				mInsertGoods = widget.widgetGo;
				break;
			case "InsertGoodsIcon":
				mInsertGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "InsertGoodsQuality":
				mInsertGoodsQuality = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "InsertGoodsName":
				mInsertGoodsName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "InsertGoodsAttr":
				mInsertGoodsAttr = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "InsertGoodsLevel":
				mInsertGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "InsertGoodsEffect":
				mInsertGoodsEffect = widget.widgetGo;
				break;
			case "InsertGoodsBtn":
				mInsertGoodsBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnInsertGoodsClick;
				break;
			case "PickGoodsBtn":
				mPickGoodsBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnPickGoodsClick;
				break;
			case "LevelupBtn":
				mLevelupBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnLevelupClick;
				break;
			case "LevelupConfirm":
				mLevelupConfirmPanel = widget.widgetGo;
                // The confirm panel starts hidden; its labels and icon are found by child name and
                // must exist under it.
                mLevelupConfirmPanel.SetActive(false);
                mLevelupTip = widget.widgetGo.transform.Find("TopLabel").GetComponent<UILabel>();
                mLevelupCostConsume = widget.widgetGo.transform.Find("CostNumLabel").GetComponent<UILabel>();
				mLevelupCostGoods = widget.widgetGo.transform.Find("CostGoods").GetComponent<UILabel>();
                mLevelupCostGoodsIcon = widget.widgetGo.transform.Find("CostGoodsIcon").GetComponent<UIIcon>();
                break;
			case "InSertsPanel":
				mInsertPanel = widget.widgetGo.GetComponent<UIPanel>();
                break;
			case "InSertsPanelGrid":
				mInsertContainer = widget as SUIContainerWidget;
                break;
			case "InSerted":
				mInSerted = widget.widgetGo;
                // Cleared first, so a repeated assembly does not add the slots twice; the list
                // order follows the transform's child order.
                mInSertedList.Clear();
                foreach (Transform child in mInSerted.transform)
                {
                    mInSertedList.Add(child.gameObject);
                }
                break;
            case "ExploreToggle":
                mExploreBtn = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Asks the server for the help attribute panel; the request has no fields.
    /// </summary>
    public void OnClickHelp(GameObject pObj)
    {
        ProtoAnqi.C0839_AnqiHelpAttrPanelReqMessage mOtherInfoReq = new ProtoAnqi.C0839_AnqiHelpAttrPanelReqMessage();
        Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(839);
        mMessage.SetData(mOtherInfoReq);
        GameServerHelper.GetInstance().SendMessage(mMessage);
    }
    /// <summary>
    /// The activate button (and guide 10028 step 3, with null) asks the server to make the weapon
    /// currently selected, as the cast tip's make button does.
    /// </summary>
    private void OnActiveGoodsClick(GameObject go)
    {
        ProtoAnqi.C0826_AnqiMakeReqMessage mMakeReq = new ProtoAnqi.C0826_AnqiMakeReqMessage();
        mMakeReq.anqiId = AnQiManager.GetInst().GetCurAnQi().anqiId;
        Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(826);
        mMessage.SetData(mMakeReq);
        GameServerHelper.GetInstance().SendMessage(mMessage);
    }
    /// <summary>
    /// Asks the server for the wear panel; the request has no fields.
    /// </summary>
    private void OnEquipClick(GameObject go)
    {
        ProtoAnqi.C0828_AnqiWearPanelReqMessage mCharacterReq = new ProtoAnqi.C0828_AnqiWearPanelReqMessage();
        Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(828);
        mMessage.SetData(mCharacterReq);
        GameServerHelper.GetInstance().SendMessage(mMessage);
    }
 



    /// <summary>
    /// Opens the shop whose id comes from the weapon config held by AnQiManager.
    /// </summary>
    private void OnShopBtn(GameObject go)
    {
        CommonTools.SendShopReq(AnQiManager.GetInst().Anqidata.shopId, 0);
    }

    /// <summary>
    /// A null parameter returns at once and keeps the tab chosen on the previous open. Otherwise
    /// the parameter must be a string holding a whole number, because int.Parse rejects anything
    /// else.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }
        mShowInfo = int.Parse(param as string);
        // The effect proxies are created once and reused across opens; OnStop sets them to null so
        // the next start builds them again.
        if (mBGEffect == null)
        {
            mBGEffect = new ParticleEffectProxy(mPanel);
        }
        mBGEffect.SetAttachToPanel(true);
        mBGEffect.SetScale(1f);
        mBGEffect.Play(23371.ToString(), false);

        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(mLight);
        }
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1f);
        mLightEffect.Play(23324.ToString(), false);
        // Re-checks the cast and gem tab unlock states, since they can change between opens.
        FunctionDataManager.GetInstance().SetObjectActiveByFunState(mCastToggle, FunctionDataManager.FAQI_CAST);
        FunctionDataManager.GetInstance().SetObjectActiveByFunState(mLingYuBtn, FunctionDataManager.FAQI_LINGSHI);
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Horizontal_Right; }
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// Gives each list container its item template and hooks item events. It uses containers
    /// already captured by OnPostWidgetAssemble, so it depends on widget assembly having run.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        AnQiItem template = SteinGeneralUtils.EnsureComponent<AnQiItem>(Module.LoadGameObject("AnQiItem"));
        template.SetModule(XBModuleDefine.DefineAnQi.MODULE_ID);
        mItemPanelContainer.SetPrefab(template);

        AnQiAttributeItem template1 = SteinGeneralUtils.EnsureComponent<AnQiAttributeItem>(Module.LoadGameObject("AttributeItem"));
        mAttrContainer.SetPrefab(template1);
        // Weapon list and gem bag share OnItemEvent and are told apart by the event code.
        mItemPanelContainer.container.OnItemEvent += OnItemEvent;

        AnQiInsertItem template2 = SteinGeneralUtils.EnsureComponent<AnQiInsertItem>(Module.LoadGameObject("AnQiInsertItem"));
        mInsertContainer.SetPrefab(template2);
        mInsertContainer.container.OnItemEvent += OnItemEvent;

        AnQiLingYuItem template3 = SteinGeneralUtils.EnsureComponent<AnQiLingYuItem>(Module.LoadGameObject("LingYuItem"));
        mLingYuContain.SetPrefab(template3);
        // Any event from a gem slot on the weapon tab switches to the gem tab.
        mLingYuContain.container.OnItemEvent += OnLingYuItemEvent;

        //暗器图鉴
        AnQiAdornItem template5 = SteinGeneralUtils.EnsureComponent<AnQiAdornItem>(Module.LoadGameObject("AnQiAdornItem"));
        mOufitGrid.SetPrefab(template5);

        AnQiBookItem template6 = SteinGeneralUtils.EnsureComponent<AnQiBookItem>(Module.LoadGameObject("AnQiBookItem"));
        mBookGrid.SetPrefab(template6);

        AnQiHandBookItem template7 = SteinGeneralUtils.EnsureComponent<AnQiHandBookItem>(Module.LoadGameObject("AnQiHandBookItem"));
        mPlan.SetPrefab(template7);

        CastGoodItem template8 = SteinGeneralUtils.EnsureComponent<CastGoodItem>(Module.LoadGameObject("CastGoodItem"));
        mCasGoods.SetPrefab(template8);
    }
    /// <summary>
    /// Turns the gem tab toggle on and runs the gem tab logic, which may turn the toggle off again
    /// if no weapon has reached the required level.
    /// </summary>
    private void OnLingYuItemEvent(int eventOp, ASUIItemBase item)
    {
        mLingYuBtn.GetComponent<UIToggle>().value = true;
        LingYuBtnClick();
    }

    /// <summary>
    /// Closes UI 1 of the module if it is open, subscribes to manager and inventory events, opens
    /// the tab named by mShowInfo, and starts the new-player guide.
    /// </summary>
    public override void OnOpenComplete()
    {
        ASteinUIBase module = Module.GetOpennedUi(1);
        if (module != null)
        {
            Module.CloseUI(1);
        }
        base.OnOpenComplete();
        // Every subscription here is removed in OnCloseComplete; adding one here without removing
        // it there leaves a handler bound after the screen closes.
        AnQiManager.GetInst().OnActiveChangeInvoke += RefreshCurItemInfo;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnTockenAndGoodsChange;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += RefreshInsertBag;
        AnQiManager.GetInst().OnMosaicChangeInvoke += RefreshCurItem;
        AnQiManager.GetInst().OnAnqiBookMenu += SetHandBook;
        AnQiManager.GetInst().OnAnqiMenuType += SetBookItem;
        // Handlers on one event run in the order they were added, so a make success refreshes the
        // handbook grid and path before the weapon info and cast view.
        AnQiManager.GetInst().OnAnqiMakeWin += SetBookItem;
        AnQiManager.GetInst().OnAnqiMakeWin += SetCollEct;
        AnQiManager.GetInst().OnAnqiMakeWin += RefreshCurItem;
        //进阶和升级
        AnQiManager.GetInst().OnAnqiUpgrade += InFoUPAndBreak;
        AnQiManager.GetInst().OnAnqiBreak += InFoUPAndBreak;
        AnQiManager.GetInst().OnAnqiMakeWin += SetCast;
        AnQiManager.GetInst().OnAnqiCastReq += SetCast;
        AnQiManager.GetInst().OnActiveAnQiListeInvoke += SetCast;

        AnQiManager.GetInst().OnAnqiBreak += RefreshCurItemBasic;
        AnQiManager.GetInst().OnAnqiUpgrade += RefreshCurItemBasic;
        AnQiManager.GetInst().OnAnqiCastReq += RefreshCurItemBasic;
        AnQiManager.GetInst().OnAnqiUpgrade += PlayMixBarEffect;
        AnQiManager.GetInst().OnAnqiBreak += SetBreakEffect;
        AnQiManager.GetInst().OnAnqiCastReq += SetCastEffect;

        if(mMoneyComponent != null)
        {
            mMoneyComponent.Init();
        }

        isMixResp = false;
        // Values other than 0 to 3 select no tab.
        switch (mShowInfo)
        {
            case 0 :
                mAnQiBtn.GetComponent<UIToggle>().value = true;
                mCastToggle.GetComponent<UIToggle>().value = false;
                mHandbookToggle.GetComponent<UIToggle>().value = false;
                mLingYuBtn.GetComponent<UIToggle>().value = false;
                AnQiToggleClick();
                break;
            case 1 :
                mAnQiBtn.GetComponent<UIToggle>().value = false;
                mLingYuBtn.GetComponent<UIToggle>().value = true;
                mCastToggle.GetComponent<UIToggle>().value = false;
                mHandbookToggle.GetComponent<UIToggle>().value = false;
                LingYuBtnClick();
                break;
            case 2 :
                mAnQiBtn.GetComponent<UIToggle>().value = false;
                mLingYuBtn.GetComponent<UIToggle>().value = false;
                mCastToggle.GetComponent<UIToggle>().value = false;
                mHandbookToggle.GetComponent<UIToggle>().value = true;
                HandbookClick();
                break;
            case 3:
                mAnQiBtn.GetComponent<UIToggle>().value = false;
                mLingYuBtn.GetComponent<UIToggle>().value = false;
                mCastToggle.GetComponent<UIToggle>().value = true;
                mHandbookToggle.GetComponent<UIToggle>().value = false;
                CastBtnClick();
                break;
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_HELP_TiP);
        // The cast tab stays disabled unless some weapon has reached the cast opening level; one
        // such weapon re-enables it.
        mCastToggle.GetComponent<UIToggle>().enabled = false;
        NewPlayerGuideEvent();
        if (AnQiManager.GetInst().mAnQiList.Count != 0)
        {
            for (int i = 0; i < AnQiManager.GetInst().mAnQiList.Count; i++)
            {
                if (AnQiManager.GetInst().mAnQiList[i].dataItem.level >= AnQiManager.GetInst().Anqidata.castOpenLevel)
                {
                    mCastToggle.GetComponent<UIToggle>().enabled = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Replaces any running cast effect with a new one on the model texture.
    /// </summary>
    private void SetCastEffect()
    {
        if (mCastEffect != null)
        {
            mCastEffect.Terminate();
            mCastEffect = null;
        }
        mCastEffect = new ParticleEffectProxy(mAnQiTexture.gameObject);
        mCastEffect.SetAttachToPanel(true);
        mCastEffect.SetScale(1f);
        mCastEffect.Play(23345.ToString(), false);
    }

    /// <summary>
    /// Replaces any running break effect with a new one on the model texture.
    /// </summary>
    private void SetBreakEffect()
    {
        if (mBreakEffect != null)
        {
            mBreakEffect.Terminate();
            mBreakEffect = null;
        }
        mBreakEffect = new ParticleEffectProxy(mAnQiTexture.gameObject);
        mBreakEffect.SetAttachToPanel(true);
        mBreakEffect.SetScale(1f);
        mBreakEffect.Play(23345.ToString(), false);
    }


    /// <summary>
    /// Replaces any running bar effect with a new one on the experience bar's "Effect" child.
    /// </summary>
    public void PlayMixBarEffect()
    {
        if (mMixBarEffect != null)
        {
            mMixBarEffect.Terminate();
            mMixBarEffect = null;
        }
        mMixBarEffect = new ParticleEffectProxy(mInfoBar.transform.Find("Effect").gameObject);
        mMixBarEffect.SetAttachToPanel(true);
        mMixBarEffect.SetScale(1f);
        mMixBarEffect.Play(23347.ToString(), false);
    }

    private void SetBookEffect()
    {
        if (mBookEffect != null)
        {
            mBookEffect.Terminate();
            mBookEffect = null;
        }
        mBookEffect = new ParticleEffectProxy(mHandBookEffer);
        mBookEffect.SetAttachToPanel(true);
        mBookEffect.SetScale(1f);
        mBookEffect.Play(23405.ToString(), false);
    }

    /// <summary>
    /// While guide 10028 step 3 is open, it moves the selection to weapon id 1 and points the guide
    /// at the make button. When step 4 is also open after the make request, it then points the
    /// guide at the close button.
    /// </summary>
    private void NewPlayerGuideEvent()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10028, 3))
        {
            // If another weapon is current, its toggle is reset and the weapon with id 1 is
            // clicked, so the guided make applies to weapon 1.
            if (AnQiManager.GetInst().GetCurAnQi().anqiId != 1)
            {
                for (int i = 0; i < mItemPanelContainer.container.Count; i++)
                {
                    AnQiItem mItem = mItemPanelContainer.container.GetItem(i) as AnQiItem;
                    if (mItem.mAnQiItem != null
                    && mItem.mAnQiItem.anqiId == AnQiManager.GetInst().GetCurAnQi().anqiId)
                    {
                        mItem.ResetToggel();
                    }
                    if (mItem.mAnQiItem != null
                        && mItem.mAnQiItem.anqiId == 1)
                    {
                        mItem.ClickItem(null);
                    }
                }
            }
            // The guide callback sends the same make request as a click on the button, passing
            // null for the clicked object.
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mActiveGoodsBtn, () =>
            {
                    OnActiveGoodsClick(null);
                    if (PlayerGuideManager.GetInstance().GuideIsOpen(10028, 4))
                    {
                        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, () =>
                        {
                            CloseBtnClick();
                            // Finishing step 4 closes this screen and the leading role main UI
                            // together.
                            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN);
                        }, 10028, 4);
                    }
            }, 10028, 3);
        }
    }

    /// <summary>
    /// Refills the weapon list for the weapon tab from the ordered list, sums all weapon levels,
    /// makes the first weapon current and clicks its entry.
    /// </summary>
    private void RefereshAnqi()
    {
        List<ProtoAnqi.AnqiDataItem> mList = AnQiManager.GetInst().GetOrderAnQiList();
        // The sum is rebuilt from zero each time; levels 3, 5 and 2 give 10.
        AnQiManager.GetInst().anqisumlevel = 0;

        for (int i = 0; i < mList.Count; i++)
        {
            AnQiManager.GetInst().anqisumlevel += mList[i].dataItem.level;
        }
        m_anqisumlevel.text = String.Format(ManualLangCommon.GetString(95224),AnQiManager.GetInst().anqisumlevel);
        // Takes the first ordered weapon, so the list must not be empty; AnQiToggleClick checks
        // mAnQiList first.
        AnQiManager.GetInst().SetCurAnQi(mList[0]);
        mItemPanelContainer.container.Clear();
        mItemPanelContainer.SetContents(mList.ToArray());
        mItemPanelContainer.container.Reposition();
        // Clicking the current weapon's entry raises its item event, which runs RefreshCurItem.
        for (int i = 0; i < mItemPanelContainer.container.Count; i++)
        {
            AnQiItem mItem = mItemPanelContainer.container.GetItem(i) as AnQiItem;
            if (mItem.mAnQiItem != null && mItem.mAnQiItem.anqiId == AnQiManager.GetInst().GetCurAnQi().anqiId)
            {
                mItem.ClickItem(null);
                break;
            }
        }
        // Scrolls the list back to the top.
        mItemPanel.SetDragAmount(0f, 0f, false);
    }

    /// <summary>
    /// Same refill as RefereshAnqi for the gem tab, without the level sum.
    /// </summary>
    private void RefereshLingYuAnqi()
    {
        List<ProtoAnqi.AnqiDataItem> mList = AnQiManager.GetInst().GetOrderAnQiList();
        AnQiManager.GetInst().SetCurAnQi(mList[0]);
        mItemPanelContainer.container.Clear();
        mItemPanelContainer.SetContents(mList.ToArray());
        mItemPanelContainer.container.Reposition();
        for (int i = 0; i < mItemPanelContainer.container.Count; i++)
        {
            AnQiItem mItem = mItemPanelContainer.container.GetItem(i) as AnQiItem;
            if (mItem.mAnQiItem != null && mItem.mAnQiItem.anqiId == AnQiManager.GetInst().GetCurAnQi().anqiId)
            {
                mItem.ClickItem(null);
                break;
            }
        }
        mItemPanel.SetDragAmount(0f, 0f, false);

    }

    /// <summary>
    /// Refills the list with only the weapons at or above the cast opening level, makes the first
    /// one current and clicks its entry.
    /// </summary>
    private void ReferesCasthAnqi()
    {
        List<ProtoAnqi.AnqiDataItem> mList = new List<ProtoAnqi.AnqiDataItem>();
        for (int i = 0; i < AnQiManager.GetInst().GetOrderAnQiList().Count; i++)
        {
            if (AnQiManager.GetInst().GetOrderAnQiList()[i].dataItem.level >= AnQiManager.GetInst().Anqidata.castOpenLevel)
            {
                mList.Add(AnQiManager.GetInst().GetOrderAnQiList()[i]);
            }
        }
        // Needs at least one weapon at the opening level; CastBtnClick calls this only after
        // finding one.
        AnQiManager.GetInst().SetCurAnQi(mList[0]);
        mItemPanelContainer.container.Clear();
        mItemPanelContainer.SetContents(mList.ToArray());
        mItemPanelContainer.container.Reposition();
        for (int i = 0; i < mItemPanelContainer.container.Count; i++)
        {
            AnQiItem mItem = mItemPanelContainer.container.GetItem(i) as AnQiItem;
            if (mItem.mAnQiItem != null && mItem.mAnQiItem.anqiId == AnQiManager.GetInst().GetCurAnQi().anqiId)
            {
                mItem.ClickItem(null);
            }
        }
        mItemPanel.SetDragAmount(0f, 0f, false);
    }

    /// <summary>
    /// Clears the grids, removes every subscription made in OnOpenComplete, releases the 3D preview
    /// and closes the help tip.
    /// </summary>
    public override void OnCloseComplete()
    {
        mOufitGrid.container.Clear();
        mBookGrid.container.Clear();
        mItemPanelContainer.container.Clear();
        base.OnCloseComplete();
        AnQiManager.GetInst().OnActiveChangeInvoke -= RefreshCurItemInfo;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnTockenAndGoodsChange;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= RefreshInsertBag;
        AnQiManager.GetInst().OnMosaicChangeInvoke -= RefreshCurItem;
        AnQiManager.GetInst().OnAnqiBookMenu -= SetHandBook;
        AnQiManager.GetInst().OnAnqiMenuType -= SetBookItem;
        AnQiManager.GetInst().OnAnqiMakeWin -= SetBookItem;
        AnQiManager.GetInst().OnAnqiMakeWin -= SetCollEct;
        AnQiManager.GetInst().OnAnqiMakeWin -= RefreshCurItem;
        AnQiManager.GetInst().OnAnqiUpgrade -= InFoUPAndBreak;
        AnQiManager.GetInst().OnAnqiBreak -= InFoUPAndBreak;
        AnQiManager.GetInst().OnAnqiBreak -= RefreshCurItemBasic;
        AnQiManager.GetInst().OnAnqiUpgrade -= RefreshCurItemBasic;
        AnQiManager.GetInst().OnAnqiCastReq -= RefreshCurItemBasic;
        AnQiManager.GetInst().OnAnqiMakeWin -= SetCast;
        AnQiManager.GetInst().OnAnqiCastReq -= SetCast;
        AnQiManager.GetInst().OnActiveAnQiListeInvoke -= SetCast;
        AnQiManager.GetInst().OnAnqiUpgrade -= PlayMixBarEffect;
        AnQiManager.GetInst().OnAnqiBreak -= SetBreakEffect;
        AnQiManager.GetInst().OnAnqiCastReq -= SetCastEffect;

        // Releasing the render unit and clearing mTxChar makes the next Load3DCharacter build a
        // fresh preview.
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_HELP_TiP);
    }

    /// <summary>
    /// Terminates the running effects and clears their fields so the next start creates new ones.
    /// </summary>
    public override void OnStop(object param = null)
    {
        if (mBGEffect != null)
        {
            mBGEffect.Terminate();
            mBGEffect = null;
        }
        if (mLightEffect != null)
        {
            mLightEffect.Terminate();
            mLightEffect = null;
        }
        if (mMixBarEffect != null)
        {
            mMixBarEffect.Terminate();
            mMixBarEffect = null;
        }
        if (mCastEffect != null)
        {
            mCastEffect.Terminate();
            mCastEffect = null;
        }
        if (mBreakEffect != null)
        {
            mBreakEffect.Terminate();
            mBreakEffect = null;
        }
    }

    public override void OnUIDestroy()
    {
        base.OnUIDestroy();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }

    /// <summary>
    /// Closes this screen, then the adorn tip if it is open, and always the help tip.
    /// </summary>
    public void CloseBtnClick()
    {
        SelfClose();
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_Adorn_TIP))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_Adorn_TIP);
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_HELP_TiP);
    }

    /// <summary>
    /// Forwards the weapon tab toggle change to whatever is assigned to OnToggleChangeInvoke.
    /// </summary>
    private void OnToggleChange()
    {
        if (OnToggleChangeInvoke != null)
        {
            OnToggleChangeInvoke();
        }
    }


    /// <summary>
    /// Opens the weapon tab when the player owns weapons; otherwise it falls back to the handbook
    /// tab and shows a notice for 3 seconds.
    /// </summary>
    public void AnQiToggleClick()
    {
        // Each tab method first ends the bar, break and cast effects so one started on another
        // view does not keep playing.
        if (mMixBarEffect != null)
        {
            mMixBarEffect.Terminate();
            mMixBarEffect = null;
        }
        if (mBreakEffect != null)
        {
            mBreakEffect.Terminate();
            mBreakEffect = null;
        }
        if (mCastEffect != null)
        {
            mCastEffect.Terminate();
            mCastEffect = null;
        }
        if (AnQiManager.GetInst().mAnQiList.Count != 0)
        {
            mListPanel.SetActive(true);
            mBasic.SetActive(true);
            mInfo.SetActive(true);
            mInSert.SetActive(false);
            mHandbook.SetActive(false);
            mCast.SetActive(false);
            mUNIVERSAL.SetActive(true);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_HELP_TiP);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_Adorn_TIP);
            // Refreshing the list makes the first weapon current and fills the info panels through
            // its item event.
            RefereshAnqi();
        }
        else
        {
            HandbookClick();
            AlertHelper.Text(ManualLangCommon.GetString(95156), 3f);
        }
    }

    /// <summary>
    /// Opens the gem tab once any owned weapon reaches the accessory opening level. Otherwise it
    /// turns its own toggle back off and shows the required level; with no weapons at all it falls
    /// back to the handbook.
    /// </summary>
    public void LingYuBtnClick()
    {
        if (mMixBarEffect != null)
        {
            mMixBarEffect.Terminate();
            mMixBarEffect = null;
        }
        if (mBreakEffect != null)
        {
            mBreakEffect.Terminate();
            mBreakEffect = null;
        }
        if (mCastEffect != null)
        {
            mCastEffect.Terminate();
            mCastEffect = null;
        }
        if (AnQiManager.GetInst().mAnQiList.Count != 0)
        {
            // The list is refilled before the level check, so the first weapon is current even
            // when the tab then refuses to open.
            RefereshLingYuAnqi();
            for (int i = 0; i < AnQiManager.GetInst().mAnQiList.Count; i++)
            {
                if (AnQiManager.GetInst().mAnQiList[i].dataItem.level >= AnQiManager.GetInst().Anqidata.accOpenLevel)
                {
                    ProtoAnqi.AnqiDataItem mCurItem = AnQiManager.GetInst().GetOrderAnQiList()[0];
                    mListPanel.SetActive(true);
                    mBasic.SetActive(false);
                    mInfo.SetActive(false);
                    mInSert.SetActive(true);
                    mHandbook.SetActive(false);
                    mCast.SetActive(false);
                    mUNIVERSAL.SetActive(false);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_HELP_TiP);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_Adorn_TIP);
                    return;
                }
            }
            // Turning the toggle off here undoes the on state set by the click or by
            // OnLingYuItemEvent.
            mLingYuBtn.GetComponent<UIToggle>().value=false;
            AlertHelper.Text(String.Format(ManualLangCommon.GetString(95174), AnQiManager.GetInst().Anqidata.accOpenLevel), 3f);
        }
        else
        {
            HandbookClick();
            AlertHelper.Text(ManualLangCommon.GetString(95156), 3f);
        }
    }

    /// <summary>
    /// Sets the handbook toggle on and the others off, then requests the handbook; the panel itself
    /// is filled by SetHandBook when the reply raises OnAnqiBookMenu.
    /// </summary>
    public void HandbookClick()
    {
        if (mMixBarEffect != null)
        {
            mMixBarEffect.Terminate();
            mMixBarEffect = null;
        }
        if (mBreakEffect != null)
        {
            mBreakEffect.Terminate();
            mBreakEffect = null;
        }
        if (mCastEffect != null)
        {
            mCastEffect.Terminate();
            mCastEffect = null;
        }
        mAnQiBtn.GetComponent<UIToggle>().value = false;
        mLingYuBtn.GetComponent<UIToggle>().value = false;
        mCastToggle.GetComponent<UIToggle>().value = false;
        mHandbookToggle.GetComponent<UIToggle>().value = true;

        ProtoAnqi.C0824_AnqiMenuReqMessage mCharacterReq = new ProtoAnqi.C0824_AnqiMenuReqMessage();
        Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(824);
        mMessage.SetData(mCharacterReq);
        GameServerHelper.GetInstance().SendMessage(mMessage);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_HELP_TiP);
    }

    /// <summary>
    /// Opens the cast tab once any owned weapon reaches the cast opening level. Otherwise it shows
    /// the required level, and with no weapons it falls back to the handbook.
    /// </summary>
    public void CastBtnClick()
    {
        if (mMixBarEffect != null)
        {
            mMixBarEffect.Terminate();
            mMixBarEffect = null;
        }
        if (mBreakEffect != null)
        {
            mBreakEffect.Terminate();
            mBreakEffect = null;
        }
        if (mCastEffect != null)
        {
            mCastEffect.Terminate();
            mCastEffect = null;
        }
        if (AnQiManager.GetInst().mAnQiList.Count!=0)
        {
            for (int i = 0; i < AnQiManager.GetInst().mAnQiList.Count; i++)
            {
                if (AnQiManager.GetInst().mAnQiList[i].dataItem.level >= AnQiManager.GetInst().Anqidata.castOpenLevel)
                {
                    mCastToggle.GetComponent<UIToggle>().enabled = true;
                    mListPanel.SetActive(true);
                    mBasic.SetActive(true);
                    mInfo.SetActive(false);
                    mInSert.SetActive(false);
                    mHandbook.SetActive(false);
                    mCast.SetActive(true);
                    mUNIVERSAL.SetActive(true);
                    // SetCast runs before the list is filtered, so it first shows the previous
                    // current weapon; ReferesCasthAnqi then selects the first eligible weapon,
                    // whose item event redraws the cast view.
                    SetCast();
                    ReferesCasthAnqi();
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_HELP_TiP);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, XBModuleDefine.DefineAnQi.UI_Adorn_TIP);
                    return;
                }
            }
            AlertHelper.Text(String.Format(ManualLangCommon.GetString(95174), AnQiManager.GetInst().Anqidata.castOpenLevel), 3f);
        }
        else
        {
            HandbookClick();
            AlertHelper.Text(ManualLangCommon.GetString(95156), 3f);
        }


    }

    /// <summary>
    /// True only on the weapon tab, the one view that activates the info panel.
    /// </summary>
    public bool IsAnQiUI()
    {
        return mInfo.activeSelf;
    }
    /// <summary>
    /// Starts the search function with argument 1.
    /// </summary>
    public void ShopBtnClick()
    {
        CommonTools.SendSearch(1);
    }

    private void OnAnQiInfoEffView(GameObject pObj)
    {
        ProtoAnqi.AnqiDataItem mCurItem = AnQiManager.GetInst().GetCurAnQi();

        int mIndex = int.Parse(pObj.transform.parent.name);

        bool mFind = false;
        for (int i = 0; i < mCurItem.anqiGoodsAccItem.Count; i++)
        {
            ProtoAnqi.AnqiGoodsAccItem item = mCurItem.anqiGoodsAccItem[i];
            if ((mCurItem.coreSlot > 0 && mIndex == item.indexId)
                || (mCurItem.coreSlot == 0 && mIndex == (item.indexId - 1)))
            {
                GoodsDataType mType = (GoodsDataType)item.goodsBaseItem.commonItem.type;
                ItemDataBase dataItem = ItemDataBase.CreateGoodsDataByType(mType);
                dataItem.Init(item.goodsBaseItem);
                ItemCell mCell = new ItemCell();
                mCell.SetData(dataItem);
                TipsUtils.OpenTips(TipsSource.RoleBackPack, mCell);
                mFind = true;
                break;
            }
        }

        if (!mFind)
        {
            mLingYuBtn.GetComponent<UIToggle>().value = true;
        }
    }

    /// <summary>
    /// Inserts the bag gem chosen through RefreshInsertGoodView into the current weapon; with no
    /// gem chosen, nothing is sent.
    /// </summary>
    private void OnInsertGoodsClick(GameObject pObj)
    {
        if (string.IsNullOrEmpty(mInsertGoodsInstanceID))
        {
            return;
        }
        ProtoAnqi.C0831_AnqiMosaicAccReqMessage mMixMessage = new ProtoAnqi.C0831_AnqiMosaicAccReqMessage();
        mMixMessage.anqiId = AnQiManager.GetInst().GetCurAnQi().anqiId;
        mMixMessage.goodsInstanceId = mInsertGoodsInstanceID;
        Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(831);
        mMessage.SetData(mMixMessage);
        GameServerHelper.GetInstance().SendMessage(mMessage);
    }

    /// <summary>
    /// The slot number is the parent object's name, so the slot objects must be named with their
    /// index. Only a slot that holds a gem is picked.
    /// </summary>
    private void OnInsertedGoodsClick(GameObject pObj)
    {
        ProtoAnqi.AnqiDataItem mCurItem = AnQiManager.GetInst().GetCurAnQi();

        int mIndex = int.Parse(pObj.transform.parent.name);

        for (int i = 0; i < mCurItem.anqiGoodsAccItem.Count; i++)
        {
            ProtoAnqi.AnqiGoodsAccItem item = mCurItem.anqiGoodsAccItem[i];
            if (item.indexId == mIndex && item.goodsBaseItem != null)
            {
                // Turning the toggle off and on again forces it into the selected state even when
                // it was already on.
                pObj.GetComponent<UIToggle>().Set(false);
                pObj.GetComponent<UIToggle>().Set(true);
                // Stores the picked slot so the take-out and merge buttons act on it.
                mPickIndex = mIndex;
                RefreshPickGoodView(item.goodsBaseItem);
                break;
            }
        }
    }

    /// <summary>
    /// Sends a take-out request for the picked slot of the current weapon.
    /// </summary>
    private void OnPickGoodsClick(GameObject pObj)
    {
        if (mPickIndex >= 0)
        {
            ProtoAnqi.C0832_AnqiExciseAccReqMessage mMixMessage = new ProtoAnqi.C0832_AnqiExciseAccReqMessage();
            mMixMessage.anqiId = AnQiManager.GetInst().GetCurAnQi().anqiId;
            mMixMessage.indexId = mPickIndex;
            Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(832);
            mMessage.SetData(mMixMessage);
            GameServerHelper.GetInstance().SendMessage(mMessage);
        }
    }

    /// <summary>
    /// Shows the merge confirmation for the picked gem with its fee and gem count; a gem with no
    /// merge formula shows a notice instead.
    /// </summary>
    private void OnLevelupClick(GameObject pObj)
    {
        if (mPickIndex < 0 || mPickGem == null
             || mPickGem.data == null)
        {
            return;
        }
        ProtoGoods.GoodsMixFormulaItem mFormulaItem = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(mPickGem.data.goodsId);
        if (mFormulaItem == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(79042), 3f);
            return;
        }

        mLevelupConfirmPanel.SetActive(true);

        mLevelupCostConsume.text = mFormulaItem.fee.ToString();

        // Counts copies of the same gem in the bag, plus one for the copy in the slot.
        int mNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mPickGem.data.goodsId);
        //已经拿出来的一个
        mNum += 1;

        mLevelupCostGoodsIcon.IconID = mPickGem.data.imageId;

        int mFee = mFormulaItem.fee;
        // With enough copies for srcNum, the count is shown in normal colour and the plain formula
        // fee is kept.
        if (mNum >= mFormulaItem.srcNum)
        {
            mLevelupCostGoods.text = mPickGem.data.name + " [2A3439]x" + mFormulaItem.srcNum + "(" + ManualLangCommon.GetString(17100) + mNum + ")";
        }
        else
        {
            List<ProtoGoods.GoodsMixFormulaItem> mFormulaList = OutfitDataManager.GetInstance().GetFormulaListByProductID(mPickGem.data.goodsId);
            if (mFormulaList == null || mFormulaList.Count <= 0)
            {
                mLevelupCostGoods.text = mPickGem.data.name + " [2A3439]x" + mFormulaItem.srcNum + "[-][ff0000](" + ManualLangCommon.GetString(17100) + mNum + ")";
            }
            else
            {
                // Missing copies are checked against what lower formulas can compose. With srcNum
                // 3 and one copy in the bag, mNum is 2 and one more is needed; if composing can
                // supply it, the owned count shows 2 plus the composable total and the fee adds
                // the compose fee.
                int mRemainNum = mFormulaItem.srcNum - mNum;

                MixConsume consume = OutfitDataManager.GetInstance().GetComposeConsumeByFormula(mFormulaList, mRemainNum);

                if (consume == null)
                {
                    mLevelupCostGoods.text = mPickGem.data.name + " [2A3439]x" + mFormulaItem.srcNum + "[-][ff0000](" + ManualLangCommon.GetString(17100) + mNum + ")";
                }
                else
                {
                    if (consume.mTotalNum >= mRemainNum)
                    {
                        mLevelupCostGoods.text = mPickGem.data.name + " [2A3439]x" + mFormulaItem.srcNum + "(" + ManualLangCommon.GetString(17100) + (consume.mTotalNum + mNum) + ")";
                        mFee = consume.mMixFee + mFormulaItem.fee;
                    }
                    else
                    {
                        mLevelupCostGoods.text = mPickGem.data.name + " [2A3439]x" + mFormulaItem.srcNum + "[-][ff0000](" + ManualLangCommon.GetString(17100) + (consume.mTotalNum + mNum) + ")";
                    }
                }
            }
            // The fee turns red when token type 5 holds less than the total fee; this recolouring
            // happens only on the shortfall path.
            mLevelupCostConsume.text = ((RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(5) >= mFee) ? CommonTools.General_Black : CommonTools.Red) + mFee;
        }
    }

    /// <summary>
    /// Sends the merge request for the picked slot and hides the confirm panel.
    /// </summary>
    public void OnClickLevelupOK()
    {
        ProtoAnqi.C0837_AnqiMixAccReqMessage mMixMessage = new ProtoAnqi.C0837_AnqiMixAccReqMessage();
        mMixMessage.anqiId = AnQiManager.GetInst().GetCurAnQi().anqiId;
        mMixMessage.indexId = mPickIndex;
        Albenor.Commons.Network.Notification mMessage = GameServerHelper.GetInstance().GetMessage(837);
        mMessage.SetData(mMixMessage);
        GameServerHelper.GetInstance().SendMessage(mMessage);

        OnClickLevelupCancel();
    }

    public void OnClickLevelupCancel()
    {
        mLevelupConfirmPanel.SetActive(false);
    }

    /// <summary>
    /// Code 0 comes from the weapon list and makes that weapon current before redrawing everything;
    /// code 1 comes from the gem bag and shows that gem's insert view.
    /// </summary>
    private void OnItemEvent(int eventOp, ASUIItemBase item)
    {
        if (eventOp == 0) 
        {
            AnQiManager.GetInst().SetCurAnQi((item as AnQiItem).mAnQiItem);
            RefreshCurItem();
        }
        else if (eventOp == 1)
        {
            RefreshInsertGoodView((item as AnQiInsertItem).mCell);
        }
    }

    /// <summary>
    /// Redraws everything that depends on the current weapon; InFoUPAndBreak comes after the basic
    /// info because it overwrites the level label.
    /// </summary>
    private void RefreshCurItem()
    {
        RefreshCurItemBasic();
        RefreshCurItemInfo();
        RefreshCurItemInsert();
        RefreshInsertBag();
        InFoUPAndBreak();
        SetCast();
    }

    /// <summary>
    /// Fills the name, type, level, battle score, attributes, precision marks and 3D model for the
    /// current weapon; it does nothing without a current weapon.
    /// </summary>
    private void RefreshCurItemBasic()
    {
        ProtoAnqi.AnqiDataItem mCurItem = AnQiManager.GetInst().GetCurAnQi();
        if (mCurItem == null)
        {
            return;
        }
        mCurFight.text = mCurItem.battleScore.ToString();
        SetAttribute();
        mInfoType.spriteName = CommonTools.GetSpriteNameByType(mCurItem.anqiType);
        mAnQiLever.text = String.Format(ManualLangCommon.GetString(1000661), mCurItem.dataItem.level);
        mInfoTypeLabel.text = CommonTools.GetNameByType(mCurItem.anqiType);
        mAnQiName.text = CommonTools.GetColorByQuality(mCurItem.quality) + mCurItem.anqiName;
        Load3DCharacter();
        CommonTools.SetAnqiPrecisionGrid(mStarGrid.gameObject, mCurItem.castDataItem.castLevel);
    }

    /// <summary>
    /// pCurItem caches the current weapon for the gem strip and attribute list.
    /// mInsertGoodsInstanceID is the bag gem chosen to insert, mPickIndex the inserted slot picked,
    /// and mPickGem that slot's gem.
    /// </summary>
    private ProtoAnqi.AnqiDataItem pCurItem;
    public string mInsertGoodsInstanceID;
    public int mPickIndex;
    private ItemCell mPickGem;
    /// <summary>
    /// Rebuilds the gem strip on the weapon tab: one empty entry per slot, core slots labelled
    /// first, then each filled slot shows its gem.
    /// </summary>
    private void RefreshCurItemInfo()
    {
        pCurItem = AnQiManager.GetInst().GetCurAnQi();
        if (AnQiManager.GetInst().mAnQiList.Count == 0 || pCurItem == null)
        {
            return;
        }
        RefreshCurItemSkillInfo(mFuShenSkill);

        //cost
        mActiveGoodsPanel.SetActive(false);

        mEquipBtn.SetActive(true);

        mLingYuContain.container.Clear();

        // Core and normal slots share one strip; 1 core and 3 normal slots give 4 entries.
        for (int i = 0; i < pCurItem.normalSlot + pCurItem.coreSlot; i++)
        {
            mLingYuContain.container.AddItem(null);
        }
        mLingYuContain.container.Reposition();
        // The first coreSlot entries get the core slot name.
        for (int i = 0; i < pCurItem.coreSlot; i++)
        {
            AnQiLingYuItem mItem = mLingYuContain.container.GetItem(i) as AnQiLingYuItem;
            mItem.mName.text =ManualLangCommon.GetString(79027);
        }

        // The slot's position in anqiGoodsAccItem is used as the strip index, so that list must
        // follow the strip's order.
        for (int i = 0; i < pCurItem.anqiGoodsAccItem.Count; i++)
        {
            ProtoAnqi.AnqiGoodsAccItem item = pCurItem.anqiGoodsAccItem[i];
            if (item.goodsBaseItem != null)
            {
                AnQiLingYuItem mItem = mLingYuContain.container.GetItem(i) as AnQiLingYuItem;
                ItemCell mCell = CommonTools.GetItemCell(item.goodsBaseItem);
                mItem.SetContentImpl(mCell);
            }
        }
        SetAttribute();
    }

    /// <summary>
    /// Builds one row per current attribute. Its change value is taken from changeAttrItems by
    /// matching attribute type, and the last match wins.
    /// </summary>
    private void SetAttribute()
    {
        pCurItem = AnQiManager.GetInst().GetCurAnQi();
        if (pCurItem == null)
        {
            return;
        }
        List<AttriData> attDataList = new List<AttriData>();
        if (pCurItem.dataItem != null)
        {
            for (int i = 0; i < pCurItem.dataItem.attrItems.Count; i++)
            {
                AttriData tFightData = new AttriData();
                tFightData.BasicTag = false;
                tFightData.AttrType = pCurItem.dataItem.attrItems[i].attriType;
                tFightData.curValue = pCurItem.dataItem.attrItems[i].attriValue;
                // An attribute with no match keeps AttriData's default changeValue.
                for (int j = 0; j < pCurItem.dataItem.changeAttrItems.Count; j++)
                {
                    if (pCurItem.dataItem.changeAttrItems[j].attriType == tFightData.AttrType)
                    {
                        tFightData.changeValue = pCurItem.dataItem.changeAttrItems[j].attriValue;
                    }
                }
                attDataList.Add(tFightData);
            }
            mAttrContainer.SetContents(attDataList.ToArray());
            mAttrContainer.container.Reposition();
        }
    }

    private string ConsumeExpGoodsNum(int goodsId, int ReqNum)
    {
        string mNum = string.Empty;
        int pNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(goodsId);
        if (pNum >= ReqNum)
        {
            mNum = "[47ff65]( " + pNum + "/" + ReqNum + ")";

        }
        else
        {
            mNum = "[ff4747]( " + pNum + "/" + ReqNum + ")";
        }
        return mNum;
    }

    /// <summary>
    /// Writes the current weapon's skill icon, level and description into the given card, found by
    /// child path; the card must have Quality/Icon, Quality/Name and Scroll/Desc.
    /// </summary>
    private void RefreshCurItemSkillInfo(GameObject pObj)
    {
        ProtoAnqi.AnqiDataItem mCurItem = AnQiManager.GetInst().GetCurAnQi();
        if (mCurItem != null)
        {
            pObj.transform.Find("Quality/Icon").GetComponent<UIIcon>().IconID = mCurItem.castDataItem.skillItem.iconId;
            pObj.transform.Find("Scroll/Desc").GetComponent<UILabel>().text = CommonTools.General_Black + mCurItem.castDataItem.skillItem.detail;
            pObj.transform.Find("Quality/Name").GetComponent<UILabel>().text = mCurItem.castDataItem.skillItem.level.ToString();
        }
    }

    /// <summary>
    /// Redraws the inserted-gem slots on the gem tab: it resets every slot, then marks slots
    /// unlocked by level and shows each slot's gem, lock or level requirement.
    /// </summary>
    private void RefreshCurItemInsert()
    {
        ProtoAnqi.AnqiDataItem mCurItem = AnQiManager.GetInst().GetCurAnQi();

        RefreshCurItemSkillInfo(mFuShenSkill1);

        // Slot 0 is the core slot and is shown only when the weapon has one.
        mInSertedList[0].SetActive(mCurItem.coreSlot > 0);
        mInSertedList[0].transform.Find("Name").GetComponent<UILabel>().text = ManualLangCommon.GetString(79027);
        mInSertedList[0].transform.Find("Select").gameObject.SetActive(false);
        mInSertedList[0].transform.Find("Icon").gameObject.SetActive(false);
        mInSertedList[0].transform.Find("Sprite").GetComponent<BoxCollider>().enabled = false;
        UIEventListener.Get(mInSertedList[0].transform.Find("Sprite").gameObject).onClick = OnInsertedGoodsClick;
        for (int i = 1; i < mInSertedList.Count; i++)
        {
            // Slot i shows when i-1 is below normalSlot, so normalSlot 3 shows slots 1 to 3.
            mInSertedList[i].SetActive((i-1) < mCurItem.normalSlot);
            mInSertedList[i].transform.Find("Select").gameObject.SetActive(false);
            mInSertedList[i].transform.Find("Icon").gameObject.SetActive(false);
            mInSertedList[i].transform.Find("Sprite").GetComponent<BoxCollider>().enabled = false;
            mInSertedList[i].transform.Find("Name").GetComponent<UILabel>().text = string.Empty;
            UIEventListener.Get(mInSertedList[i].transform.Find("Sprite").gameObject).onClick = OnInsertedGoodsClick;
        }
        // Sets unlock on the shared data item once the weapon's level reaches the slot's
        // unlockLevel; this pass never clears it.
        for (int i = 0; i < mCurItem.anqiGoodsAccItem.Count; i++)
        {
            if (mCurItem.anqiGoodsAccItem[i].unlockLevel <= mCurItem.dataItem.level)
            {
                mCurItem.anqiGoodsAccItem[i].unlock = true;
            }
        }
        for (int i = 0; i < mCurItem.anqiGoodsAccItem.Count; i++)
        {
            ProtoAnqi.AnqiGoodsAccItem item = mCurItem.anqiGoodsAccItem[i];
            // indexId picks the slot object, so it must be below the number of children under
            // InSerted.
            GameObject mParent = mInSertedList[item.indexId];
            UISprite mQuality = mParent.transform.Find("Icon/Quality").GetComponent<UISprite>();
            UILabel mLevel = mParent.transform.Find("Icon/Level").GetComponent<UILabel>();
            GameObject mEffect = mParent.transform.Find("Icon/Effect").gameObject;
            UIIcon mIcon = mParent.transform.Find("Icon").GetComponent<UIIcon>();

            UILabel mUnLabel = mParent.transform.Find("Lockcount").GetComponent<UILabel>();
            mUnLabel.gameObject.SetActive(true);
            GameObject mLock = mParent.transform.Find("Lock").gameObject;

            UILabel mName = null;
            if (item.unlock)
            {
                mUnLabel.text = string.Empty;
                mLock.SetActive(false);
                mIcon.gameObject.SetActive(true);
                if (mParent.transform.Find("Name") != null)
                {
                    mName = mParent.transform.Find("Name").GetComponent<UILabel>();
                }
                // Only unlocked slots get their collider back, so locked slots cannot be clicked.
                mParent.transform.Find("Sprite").GetComponent<BoxCollider>().enabled = true;
                if (mName != null)
                {
                    mName.gameObject.SetActive(true);
                }
                mQuality.gameObject.SetActive(true);
                mIcon.gameObject.SetActive(true);

                if (item.goodsBaseItem != null)
                {
                    // The gem name is written except when sIsSea is set.
                    if (mName != null && !SDKConnecterRoot.sIsSea)
                    {
                        mName.text = item.goodsBaseItem.commonItem.name;
                    }
                    CommonTools.SetQuality(mQuality, item.goodsBaseItem.commonItem.qualityType);
                    mIcon.IconID = item.goodsBaseItem.commonItem.imageId;
                    CommonTools.SetGemLevel(mLevel, item.goodsBaseItem.commonItem.level);
                    CommonTools.SetGoodsEffect(mEffect, item.goodsBaseItem.commonItem.effectId);
                }
                else
                {
                    mIcon.gameObject.SetActive(false);
                    mQuality.gameObject.SetActive(false);
                    mLevel.text = string.Empty;
                }
            }
            else
            {
                mUnLabel.text = String.Format(ManualLangCommon.GetString(95152), item.unlockLevel);
                mLock.SetActive(true);
                mIcon.gameObject.SetActive(false);
                mQuality.gameObject.SetActive(false);
                mLevel.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Sorts gems with core gems first, then by higher quality, then by higher level; fully equal
    /// gems compare as 0.
    /// </summary>
    private int compareItemCell(ItemCell pItem1, ItemCell pItem2)
    {
        if (pItem1.data.type == GoodsDataType.AccCoreItem && pItem2.data.type != GoodsDataType.AccCoreItem)
        {
            return -1;
        }
        else if (pItem2.data.type == GoodsDataType.AccCoreItem && pItem1.data.type != GoodsDataType.AccCoreItem)
        {
            return 1;
        }

        if (pItem1.data.qualityType > pItem2.data.qualityType)
        {
            return -1;
        }
        else if (pItem1.data.qualityType < pItem2.data.qualityType)
        {
            return 1;
        }
        if (pItem1.data.level > pItem2.data.level)
        {
            return -1;
        }
        else if (pItem1.data.level < pItem2.data.level)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Fills the bag grid with core and normal gems in compare order, pads it with empty cells, and
    /// clicks the first uncovered cell. When none exists it shows the empty view.
    /// </summary>
    private void RefreshInsertBag()
    {
        ProtoAnqi.AnqiDataItem mCurItem = AnQiManager.GetInst().GetCurAnQi();
        GameRolePlayer mRole = RoleCharacter.GetInstance().RolePlayer;
        //normal inserts
        List<ItemCell> mNormalList = mRole.itemManager.GetItemListByGoodsType(GoodsDataType.AccItem);
        List<ItemCell> mCoreList = mRole.itemManager.GetItemListByGoodsType(GoodsDataType.AccCoreItem);
        List<ItemCell> mList = new List<ItemCell>();
        mList.AddRange(mCoreList);
        mList.AddRange(mNormalList);

        mList.Sort(compareItemCell);

        // Padding to 8 keeps at least 8 cells in the grid; 3 gems add 5 empty cells.
        while (mList.Count < 8)
        {
            mList.Add(new ItemCell());
        }

        mInsertContainer.container.Clear();
        mInsertContainer.SetContents(mList.ToArray());
        mInsertContainer.container.Reposition();
        int mIndex = -1;
        for (int i = 0; i < mInsertContainer.container.Count; i++)
        {
            AnQiInsertItem mItem = mInsertContainer.container.GetItem(i) as AnQiInsertItem;
            if (!mItem.mCoverd)
            {
                mItem.ClickItem(null);
                mIndex = i;
                break;
            }
        }
        if (mIndex >= 0)
        {
            // Scrolls to the row of the clicked cell, treating the grid as rows of three. The
            // divisions are integer, so index 4 in 8 cells gives 1 / 3, about 0.33.
            float mValue = 1f * (mIndex / 3) / ((mInsertContainer.container.Count + 2) / 3);
            mInsertPanel.GetComponent<UIScrollView>().SetDragAmount(0f, mValue, false);
        }
        else
        {
            mNoInsertGoods.SetActive(true);
            mInsertGoodsPanel.SetActive(false);
            mInsertGoods.SetActive(false);
        }
    }

    /// <summary>
    /// Shows a bag gem's details with only the insert button, and records its instance id for
    /// OnInsertGoodsClick.
    /// </summary>
    private void RefreshInsertGoodView(ItemCell pCell)
    {
        mNoInsertGoods.SetActive(false);
        mInsertGoodsPanel.SetActive(true);
        mInsertGoods.SetActive(true);

        mInsertGoodsInstanceID = pCell.instanceId;
        ProtoGoodsCommon.GoodsBaseItem mGoods = pCell.data.BaseData;
        mInsertGoodsIcon.IconID = mGoods.commonItem.imageId;
        CommonTools.SetQuality(mInsertGoodsQuality, mGoods.commonItem.qualityType);
        mInsertGoodsName.text = CommonTools.GetColorByQuality(mGoods.commonItem.qualityType) + mGoods.commonItem.name;
        mInsertGoodsAttr.text = CommonTools.General_Black + mGoods.commonItem.desc;
        CommonTools.SetGemLevel(mInsertGoodsLevel, mGoods.commonItem.level);
        CommonTools.SetGoodsEffect(mInsertGoodsEffect, mGoods.commonItem.effectId);

        mInsertGoodsBtn.SetActive(true);
        mPickGoodsBtn.SetActive(false);
        mLevelupBtn.SetActive(false);
    }

    /// <summary>
    /// Shows an inserted gem's details with the take-out and merge buttons, and keeps its cell for
    /// OnLevelupClick.
    /// </summary>
    private void RefreshPickGoodView(ProtoGoodsCommon.GoodsBaseItem pGoods)
    {
        mNoInsertGoods.SetActive(false);
        mInsertGoodsPanel.SetActive(true);
        mInsertGoods.SetActive(true);

        mPickGem = CommonTools.GetItemCell(pGoods);
        mInsertGoodsIcon.IconID = mPickGem.data.imageId;
        CommonTools.SetQuality(mInsertGoodsQuality, mPickGem.data.qualityType);
        mInsertGoodsName.text = mPickGem.data.name;
        mInsertGoodsAttr.text = CommonTools.General_Black + mPickGem.data.desc;
        CommonTools.SetGemLevel(mInsertGoodsLevel, mPickGem.data.level);
        CommonTools.SetGoodsEffect(mInsertGoodsEffect, mPickGem.data.effectId);

        mInsertGoodsBtn.SetActive(false);
        mPickGoodsBtn.SetActive(true);
        mLevelupBtn.SetActive(true);
    }

    /// <summary>
    /// Runs on each token or goods change so the cast costs reflect the new amounts.
    /// </summary>
    private void OnTockenAndGoodsChange()
    {
        CastGood();
    }

    /// <summary>
    /// Render unit for the weapon preview, created on the first Load3DCharacter call and released
    /// in OnCloseComplete.
    /// </summary>
    private UIRenderPreviewModel mTxChar = null;
    /// <summary>
    /// Shows the current weapon's model in the texture: the first call creates the render unit and
    /// camera setup, later calls swap the model in place.
    /// </summary>
    private void Load3DCharacter()
    {
        ProtoAnqi.AnqiDataItem mData = AnQiManager.GetInst().GetCurAnQi();
        SpriteProtoData protoData = SpriteProtoData.Create(mData.shapeItem.bipId.ToString(), mData.shapeItem.items, false);
        if(mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoData);

            // The model's root is activated and idled only once its resources are ready, in
            // ResLoadReadyEvent.
            mTxChar.OnLoadReadyInvoke = ResLoadReadyEvent;
            
            mTxChar.Enable();
            RenderTextureUnit retunit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            // Switches the preview camera to perspective with a 45 degree field of view.
            retunit.camera.orthographic = false;
            retunit.camera.fieldOfView = 45f;

            mAnQiTexture.mainTexture = mTxChar.texture;
            mTxChar.model.transform.position += new Vector3(0, 0.5f, -46.5f);
            // The shape scale is divided by 100, so a scale of 100 gives a model scale of 1.
            mTxChar.model.SetModelScale(mData.shapeItem.scale / 100);

            mAnQiRotate.SetRotate(160f, 12f);
        }
        else
        {
            // Reuses the existing unit and changes only its body parts and scale.
            mTxChar.ChangeView(protoData.bipResName, protoData.bodypartDic);
            mTxChar.model.SetModelScale(mData.shapeItem.scale / 100);
        }

        // The rotate helper is pointed at the model on every call so dragging turns the model now
        // shown.
        mAnQiRotate.target = mTxChar.model.transform;

        mAnQiRotate.SetPerspectiveRotate();
    }

    void ResLoadReadyEvent()
    {
        mTxChar.model.root.SetActive(true);
        mTxChar.model.AnimIdle();
    }


    /// <summary>
    /// Hides every tab panel, ends the running effects, and leaves only the explore toggle on.
    /// </summary>
    public void ShowExploreToggle()
    {
        if (mMixBarEffect != null)
        {
            mMixBarEffect.Terminate();
            mMixBarEffect = null;
        }
        if (mBreakEffect != null)
        {
            mBreakEffect.Terminate();
            mBreakEffect = null;
        }
        if (mCastEffect != null)
        {
            mCastEffect.Terminate();
            mCastEffect = null;
        }
        mListPanel.SetActive(false);
        mBasic.SetActive(false);
        mInfo.SetActive(false);
        mInSert.SetActive(false);
        mHandbook.SetActive(false);
        mCast.SetActive(false);
        mUNIVERSAL.SetActive(false);
        // Set changes each toggle's state directly; none of the tab methods run from here.
        mAnQiBtn.GetComponent<UIToggle>().Set(false);
        mCastToggle.GetComponent<UIToggle>().Set(false);
        mHandbookToggle.GetComponent<UIToggle>().Set(false);
        mLingYuBtn.GetComponent<UIToggle>().Set(false);
        mExploreBtn.GetComponent<UIToggle>().Set(true);
    }

    private GameObject mExploreBtn;
    #endregion

}
