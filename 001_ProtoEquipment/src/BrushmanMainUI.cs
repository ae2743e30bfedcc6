/*
 * A Unity NGUI screen for a list of owned items, each with level, experience, star grade,
 * attributes, a 3D preview model and an equip state. OnPostWidgetAssemble binds named widgets to
 * fields, ManualAssembleUI gives the containers their item prefabs, and OnOpenComplete subscribes
 * to BrushManDataManager events, fills a nine-slot list and clicks its first entry. Selecting an
 * entry stores it in mCurIcecept and RefreshBrushManData redraws every label, star row, icon, the
 * model and the attribute and consume containers from it. Buttons send wear, star-up and
 * add-experience requests to the game server, and holding the experience button repeats the
 * request on a 0.1 second timer. The shared state is mCurIcecept, ConsumeInfo and the data
 * manager's consume list, and the event subscriptions are removed again on close and on destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoIcecept;
using Albenor.Commons.Network;
using ProtoBuf;
using ProtoCommon;
/// <summary>
/// 画笔界面
/// </summary>
public class BrushmanMainUI : ASteinUIBase
{
    #region UI 控件
    // UILabel
    private UILabel mMolingNameLabel;
    private UILabel mMolingComBatPowerLabel;
    private UILabel mFuShenNumLabel;
    private UILabel mBaiscNameLabel;
    private UILabel mBasicTedianLabel;
    private UILabel mLevelLabel;
    private UILabel mBasicExpLabel;
    private UILabel mBasicNengliDesLabel;
    private UILabel mBaiscDaojuLabel;
    private UILabel mRiseStarNameLabel;
    private UILabel mRiseStarTeDianLabel;
    private UILabel mRiseStarNengliLabel;
    private UILabel mXiaoHaoLabel;
    private UILabel mShengxingLabel;
    private UILabel mMoneyLabel;
    private UILabel mRiseAttrLbl;
    // Sprite
    private GameObject mYiFuShenSprite;
    /// <summary>
    /// Text child named "Label" under the YiFuShenSprite widget; it shows one of two strings
    /// depending on equipIsWear.
    /// </summary>
    private UILabel wearDesLbl;
    private UISprite mMolingType;
    private UIIcon mRiseStarIcon;
    private UIIcon mRiseStarNengliSprite;
    private UISprite mMoneySprite;
    private UIIcon mBasicIcon;
    private UIIcon mBasicDaojuSprite;
    private UIIcon mBasicNengliIcon;
    private UISprite mBaiscFrame;
    private UISprite mRiseFrame;
    // Container
    private ContainerWidget mBrushManContainer;
    private ContainerWidget mFuShenContainer;
    private ContainerWidget mBasicShuXingContainer;
    private ContainerWidget mXiaoHaoContainer;
    private ContainerWidget mRiseStarShuXingContainer;
    // Buffon
    private ButtonWidget mAddExpBtn;
    //ProgressBar
    private ProgressBarWidget mLevelProgressBar;
    /// <summary>
    /// Target texture for the render-to-texture preview; Load3DCharacter assigns it the texture of
    /// txChar on its first call.
    /// </summary>
    private UITexture mModelTexture;
    //ThreeDimCharacterRotate
    private UI3DCharacterRotate mModelRotation;
    //CommonCurrency
    private CommonCurrencyHelper mMoneyComponent;
    //Star
    private GameObject mNameStar;
    //引用
    private GameObject mBasicGameOBJ;
    private GameObject mRiseStarOBJ;
    private GameObject mBasicStars;
    private GameObject mRiseStars;

    /// <summary>
    /// Appearance bundle built by SetOutward; Load3DCharacter reads only bipResId and
    /// outwarditemlist from it.
    /// </summary>
    private class SpriteOutwardItem
    {
        public int hearId;
        public int spirtProtoId;
        public int bipResId;
        public List<RoleOutwardItem> outwarditemlist;
    }
    #endregion

    /// <summary>
    /// The entry shown in the detail panels; set by RefreshBrushManData and read by every button
    /// handler, so those handlers expect a selection to exist.
    /// </summary>
    private RoleIceceptItem mCurIcecept;

    /// <summary>
    /// 消耗签灵列表数据
    /// </summary>
    private RiseSatrConsumeInfo ConsumeInfo = new RiseSatrConsumeInfo();

    /// <summary>
    /// Particle effect attached to the "role_bg_2" widget; it is created and started once when that
    /// widget is assembled.
    /// </summary>
    private ParticleEffectProxy mEffect;
    /// <summary>
    /// 更新模型
    /// </summary>
    private UIRenderPreviewModel txChar;
    private UILabel mNameStarNum;
    private UILabel mBasicStarNum;
    private UILabel mRiseStarNum;
    /// <summary>
    /// Mirrors gridId != 0 of the current entry; WearEquipStateOnClick uses it to choose between
    /// the unequip and equip request types.
    /// </summary>
    private bool equipIsWear;
    #region 编辑器变量引用

    #region 经验添加
    /// <summary>
    /// Set to true by StopAddExp.
    /// </summary>
    private bool mStopAddExp = true;
    /// <summary>
    /// Instance id captured when the experience button is pressed; every repeated request sends
    /// this id even if the selection changes later.
    /// </summary>
    private string mAddingIcecepID;
    /// <summary>
    /// Both delay and repeat interval of the hold timer, in seconds, so a held button sends about
    /// ten requests a second.
    /// </summary>
    private float mCoutDownTime = 0.1f;
    /// <summary>
    /// Created lazily on the first press and reused afterwards; StopAddExp and the release branch
    /// check it for null because it may not exist yet.
    /// </summary>
    private SteinTimer instanceTimer;
    #endregion
    #endregion
    public BrushmanMainUI()
    {
    }

    public override void OnStart(object param = null)
    {

    }

    public override void OnOpenBegin()
    {

    }
    /// <summary>
    /// 原UI组件替换成自定义组件
    /// </summary>
    protected override void ManualAssembleUI()
    {
        // Uses the container fields, so OnPostWidgetAssemble must already have assigned them. Both
        // attribute containers load the same "AttributeItem" prefab separately. The list, the
        // equip container and the consume container all send item events to container_OnItemEvent;
        // the two attribute containers get no handler.
        base.ManualAssembleUI();
        BrushManItem prefab = SteinGeneralUtils.EnsureComponent<BrushManItem>(Module.LoadGameObject("BrushManItem"));
        mBrushManContainer.SetPrefab(prefab);
        FuShenBrushManItem FuShenprefab = SteinGeneralUtils.EnsureComponent<FuShenBrushManItem>(Module.LoadGameObject("FuShenBrushManItem"));
        mFuShenContainer.SetPrefab(FuShenprefab);
        AttributeItem AttributeItemprefab = SteinGeneralUtils.EnsureComponent<AttributeItem>(Module.LoadGameObject("AttributeItem"));
        mBasicShuXingContainer.SetPrefab(AttributeItemprefab);
        AttributeItem RiseStaritemprefab = SteinGeneralUtils.EnsureComponent<AttributeItem>(Module.LoadGameObject("AttributeItem"));
        mRiseStarShuXingContainer.SetPrefab(RiseStaritemprefab);
        ConsumeBrushManItem XiaoHaoContaineritemprefab = SteinGeneralUtils.EnsureComponent<ConsumeBrushManItem>(Module.LoadGameObject("ConsumeBrushManItem"));
        mXiaoHaoContainer.SetPrefab(XiaoHaoContaineritemprefab);

        mBrushManContainer.container.OnItemEvent += container_OnItemEvent;
        mFuShenContainer.container.OnItemEvent += container_OnItemEvent;

        //消耗符灵
        mXiaoHaoContainer.container.OnItemEvent += container_OnItemEvent;
    }
    /// <summary>
    /// Handler for the data manager's fushenDataEvt. It rebuilds the list from scratch, updates the
    /// equip state text from the fresh copy of the current entry, and then calls ClickItem on the
    /// matching entry so the panels are redrawn from new data.
    /// </summary>
    void BrushmanMainUI_fushenDataEvt()
    {
        mBrushManContainer.container.Clear();
        List<RoleIceceptItem> itemlist = BrushManDataManager.GetInstance().RoleIceceptItemList;
        FillBrushmanContainer(itemlist);

        if (mCurIcecept != null)
        {
            // The match is made by id and not by reference, because the manager's list may hold
            // new objects after an update.
            RoleIceceptItem IceceptItem = BrushManDataManager.GetInstance().RoleIceceptItemList.Find(delegate(RoleIceceptItem o) { return o.id == mCurIcecept.id; });
            if (IceceptItem == null)
            {
                // If the current entry is no longer in the list, the method ends here and nothing
                // is reselected.
                return;
            }
            if (IceceptItem.gridId == 0)
            {
                equipIsWear = false;
                wearDesLbl.text = ManualLangCommon.GetString(297, false);
            }
            else
            {
                equipIsWear = true;
                wearDesLbl.text = ManualLangCommon.GetString(371, false);
            }
        }

        // Walks all nine slots, padding included, and reselects the one whose id equals the
        // current id.
        for (int i = 0; i < mBrushManContainer.container.Count; i++)
        {
            BrushManItem ContainerItem = mBrushManContainer.container.GetItem(i) as BrushManItem;
            if (ContainerItem.mRoleIceceptItem.id == mCurIcecept.id)
            {
                ContainerItem.ClickItem();
            }
        } 
    }
    /// <summary>
    /// Container 选中事件
    /// </summary>
    /// <param name="eventOp"></param>
    /// <param name="item"></param>
    void container_OnItemEvent(int eventOp, ASUIItemBase item)
    {
        // Event 0 is a selection and event 2 opens the consume picker; any other code is ignored.
        if (eventOp == 0)
        {
            // Only a switch to a different entry stops a running experience hold. Clicking the
            // entry that is already selected leaves the timer running.
            if (mCurIcecept != null && mCurIcecept.item!=null && mCurIcecept.id != (item as BrushManItem).mRoleIceceptItem.id)
            {
                StopAddExp();
            }
            //多选消除
            for (int i = 0; i < mBrushManContainer.container.Count; i++)
            {
                BrushManItem ContainerItem = mBrushManContainer.container.GetItem(i) as BrushManItem;
                NGUITools.SetActive(ContainerItem.mSelectSprite.gameObject, false);
            }
            NGUITools.SetActive((item as BrushManItem).mSelectSprite.gameObject, true);
            RefreshBrushManData((item as BrushManItem).mRoleIceceptItem);
        }
        else if (eventOp == 2)
        {
            // Opens UI 3 with ConsumeInfo, which RefreshBrushManData filled with the slot count,
            // required star and instance id of the current entry.
            base.Module.OpenUI(3, ConsumeInfo);
        }
    }
    /// <summary>
    /// 刷新页面的显示内容
    /// </summary>
    /// <param name="IceceptItem">选择的签灵</param>
    public void RefreshBrushManData(RoleIceceptItem IceceptItem)
    {
        // Stored first, because later steps and any handler fired from here read mCurIcecept.
        mCurIcecept = IceceptItem;
        //刷新模型
        SetOutward(IceceptItem.item.modelId,
            IceceptItem.item.bipId, IceceptItem.item.itemList,IceceptItem.item.bodySize);
        //名字Star
        ShowStarsByStarLevel(IceceptItem.curStar,mNameStar,mNameStarNum);
        //基础Star
        ShowStarsByStarLevel(IceceptItem.curStar,mBasicStars,mBasicStarNum);
        //升星Star
        ShowStarsByStarLevel(IceceptItem.curStar,mRiseStars,mRiseStarNum);
        //基础frame 
        CommonTools.SetQuality(mBaiscFrame, IceceptItem.item.quality);
        //升星frame
        CommonTools.SetQuality(mRiseFrame, IceceptItem.item.quality);
        //签灵基础属性名字显示
        mMolingNameLabel.text = string.Format(ManualLangCommon.GetString(24401, false), IceceptItem.level) + " " + BrushManDataManager.GetInstance().SetNameByStar(IceceptItem); ;
        //签灵战斗力
        mMolingComBatPowerLabel.text = IceceptItem.curBattleScore.ToString();
        //符神佩戴人数
        mFuShenNumLabel.text = ManualLangCommon.GetString(372, false) + BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(delegate(RoleIceceptItem o) {return o.gridId != 0;}).Count + "/3";
        //基础属性
        //模型名字(有星级)
        mBaiscNameLabel.text = BrushManDataManager.GetInstance().SetNameByStar(IceceptItem);
        //等级
        mLevelLabel.text = string.Format(ManualLangCommon.GetString(24401, false), IceceptItem.level);
        //经验
        mBasicExpLabel.text = IceceptItem.curExp + "/" + IceceptItem.maxExp;
        //签灵说明
        mBasicNengliDesLabel.text = IceceptItem.item.tips;
        //升星
        mRiseStarNameLabel.text = BrushManDataManager.GetInstance().SetNameByStar(IceceptItem);
        // Type 0 and type 2 get the same pair of localized strings and type 1 gets a different
        // one. Any other type leaves both labels with their previous text.
        switch (IceceptItem.item.iceceptType)
        {
            //攻击
            case 0:
                mRiseStarTeDianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(374, false));
                mBasicTedianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(374, false));
                break;
            case 1:
                mRiseStarTeDianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(375, false));
                mBasicTedianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(375, false));
                break;
            case 2:
                mRiseStarTeDianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(374, false));
                mBasicTedianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(374, false));
                break;
            default:
                break;
        }
        mRiseStarNengliLabel.text = IceceptItem.nextSkillDes;
        mRiseAttrLbl.text = IceceptItem.nexStarEffDes;
        //晋升需求等级
        if (IceceptItem.level >= IceceptItem.upStarNeedlevel)
        {
            // When the level already meets upStarNeedlevel the requirement is shown plain.
            // Otherwise the same text gets an NGUI color prefix to mark it as unmet.
            mShengxingLabel.text = string.Format(ManualLangCommon.GetString(376, false), IceceptItem.upStarNeedlevel);
        }
        else 
        {
            mShengxingLabel.text = "[ff4747]"+string.Format(ManualLangCommon.GetString(376, false), IceceptItem.upStarNeedlevel);
            
        }
        //晋升消耗
        mXiaoHaoLabel.text = string.Format(ManualLangCommon.GetString(377, false), IceceptItem.consumeStar, IceceptItem.consumeNum);
        //晋升需谁币
        mMoneyLabel.text = IceceptItem.upStarConsumeCoins.ToString();
        //符神佩戴状态，及Label显示
        if (IceceptItem.gridId == 0)
        {
            equipIsWear = false;
            wearDesLbl.text =ManualLangCommon.GetString(297, false);
        }
        else
        {
            equipIsWear = true;
            wearDesLbl.text = ManualLangCommon.GetString(371, false);
        }
        //基础属性（icon）
        mMolingType.spriteName = CommonTools.GetSpriteNameByType(IceceptItem.item.iceceptType);
        mRiseStarIcon.IconID = IceceptItem.item.iconId;
        mRiseStarNengliSprite.IconID = IceceptItem.item.skillIconId;
        mBasicIcon.IconID = IceceptItem.item.iconId;
        mBasicNengliIcon.IconID = IceceptItem.item.iconId;
        // The experience item comes from the data manager's grid config, not from the selected
        // entry, so it is the same for every entry.
        mBasicDaojuSprite.IconID = BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoodsItem.commonItem.imageId;
        mBaiscDaojuLabel.text = BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoodsItem.commonItem.name + ConsumeExpGoodsNum(BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoods, 1);
        //签灵属性刷新
        mLevelProgressBar.Value = (float)IceceptItem.curExp / IceceptItem.maxExp;
        //属性刷新
        List<AttriData> tempAttriDataLst = new List<AttriData>();
        for (int i = 0; i < IceceptItem.attriList.Count; i++)
        {
            AttriData tempData = new AttriData();
            tempData.BasicTag = true;
            tempData.AttrType = IceceptItem.attriList[i].attriType;
            tempData.curValue = IceceptItem.attriList[i].attriValue;
            tempAttriDataLst.Add(tempData);
        }
        // Attributes are copied into new AttriData objects with BasicTag set, one per attriList
        // entry in order.
        mBasicShuXingContainer.SetContents(tempAttriDataLst.ToArray());
        mBasicShuXingContainer.container.Reposition();

        // Each refresh discards any consume selection and replaces it with consumeNum empty slots
        // in both the manager and the consume container. For example, consumeNum 2 gives two slots
        // with a null item.
        BrushManDataManager.GetInstance().ClearConsumeIcecptList();
        List<RiseStarConsumeData> ConsumeItemList = new List<RiseStarConsumeData>();
        for (int i = 0; i < IceceptItem.consumeNum; i++)
        {
            RiseStarConsumeData tempData = new RiseStarConsumeData();
            tempData.IceceptItem = null;
            tempData.useType = UseType.MainUIConsume;
            ConsumeItemList.Add(tempData);
        }
        BrushManDataManager.GetInstance().ConsumeIceceptList = ConsumeItemList;

        //符灵消耗
        mXiaoHaoContainer.SetContents(ConsumeItemList.ToArray());
        mXiaoHaoContainer.container.Reposition();
        // Kept in step with the slots just built so the picker opened by event 2 matches what is
        // shown.
        ConsumeInfo.mConsumeNum = IceceptItem.consumeNum;
        ConsumeInfo.mConsumeStar = IceceptItem.consumeStar;
        ConsumeInfo.mIceceptInstanceId = IceceptItem.id;
    }

    /// <summary>
    /// Redraws the panels after an experience gain, only while the updated entry is still the
    /// selected one; an update for any other entry stops the hold instead. Unlike
    /// RefreshBrushManData it does not set mCurIcecept and never colors the star-up requirement. It
    /// ends by checking the two stop conditions.
    /// </summary>
    public void AddEXPUpdate(RoleIceceptItem IceceptItem) 
    {
        if (IceceptItem.id != mCurIcecept.id)
        {
            StopAddExp();
            return;
        }
        //刷新模型
        SetOutward(IceceptItem.item.modelId,
            IceceptItem.item.bipId, IceceptItem.item.itemList, IceceptItem.item.bodySize);
        ShowStarsByStarLevel(IceceptItem.curStar, mNameStar, mNameStarNum);
        ShowStarsByStarLevel(IceceptItem.curStar, mBasicStars, mBasicStarNum);
        ShowStarsByStarLevel(IceceptItem.curStar, mRiseStars, mRiseStarNum);
        CommonTools.SetQuality(mBaiscFrame, IceceptItem.item.quality);
        CommonTools.SetQuality(mRiseFrame, IceceptItem.item.quality);
        mMolingNameLabel.text = string.Format(ManualLangCommon.GetString(24401, false), IceceptItem.level) + " " + BrushManDataManager.GetInstance().SetNameByStar(IceceptItem); ;
        mMolingComBatPowerLabel.text = IceceptItem.curBattleScore.ToString();
        mFuShenNumLabel.text = ManualLangCommon.GetString(372, false) + BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(delegate(RoleIceceptItem o) { return o.gridId != 0; }).Count + "/3";
        mBaiscNameLabel.text = BrushManDataManager.GetInstance().SetNameByStar(IceceptItem);
        mLevelLabel.text = string.Format(ManualLangCommon.GetString(24401, false), IceceptItem.level);
        mBasicExpLabel.text = IceceptItem.curExp + "/" + IceceptItem.maxExp;
        mBasicNengliDesLabel.text = IceceptItem.item.tips;
        mRiseStarNameLabel.text = BrushManDataManager.GetInstance().SetNameByStar(IceceptItem);
        switch (IceceptItem.item.iceceptType)
        {
            //攻击
            case 0:
                mRiseStarTeDianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(374, false));
                mBasicTedianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(374, false));
                break;
            case 1:
                mRiseStarTeDianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(375, false));
                mBasicTedianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(375, false));
                break;
            case 2:
                mRiseStarTeDianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(374, false));
                mBasicTedianLabel.text = string.Format(ManualLangCommon.GetString(373, false), ManualLangCommon.GetString(374, false));
                break;
            default:
                break;
        }
        mRiseStarNengliLabel.text = IceceptItem.nextSkillDes;
        mRiseAttrLbl.text = IceceptItem.nexStarEffDes;
        // Always shown plain here, even when the level is below the requirement.
        mShengxingLabel.text = string.Format(ManualLangCommon.GetString(376, false), IceceptItem.upStarNeedlevel);
        //晋升消耗
        mXiaoHaoLabel.text = string.Format(ManualLangCommon.GetString(377, false), IceceptItem.consumeStar, IceceptItem.consumeNum);
        mMoneyLabel.text = IceceptItem.upStarConsumeCoins.ToString();
        //符神佩戴状态，及Label显示
        if (IceceptItem.gridId == 0)
        {
            equipIsWear = false;
            wearDesLbl.text = ManualLangCommon.GetString(297, false);
        }
        else
        {
            equipIsWear = true;
            wearDesLbl.text = ManualLangCommon.GetString(371, false);
        }
        mMolingType.spriteName = CommonTools.GetSpriteNameByType(IceceptItem.item.iceceptType);
        mRiseStarIcon.IconID = IceceptItem.item.iconId;
        mRiseStarNengliSprite.IconID = IceceptItem.item.skillIconId;
        mBasicIcon.IconID = IceceptItem.item.iconId;
        mBasicNengliIcon.IconID = IceceptItem.item.iconId;
        mBasicDaojuSprite.IconID = BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoodsItem.commonItem.imageId;
        mBaiscDaojuLabel.text = BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoodsItem.commonItem.name + ConsumeExpGoodsNum(BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoods, 1);
        //签灵属性刷新
        mLevelProgressBar.Value = (float)IceceptItem.curExp / IceceptItem.maxExp;
        //属性刷新
        List<AttriData> tempAttriDataLst = new List<AttriData>();
        for (int i = 0; i < IceceptItem.attriList.Count; i++)
        {
            AttriData tempData = new AttriData();
            tempData.BasicTag = true;
            tempData.AttrType = IceceptItem.attriList[i].attriType;
            tempData.curValue = IceceptItem.attriList[i].attriValue;
            tempAttriDataLst.Add(tempData);
        }
        mBasicShuXingContainer.SetContents(tempAttriDataLst.ToArray());
        mBasicShuXingContainer.container.Reposition();

        BrushManDataManager.GetInstance().ClearConsumeIcecptList();
        List<RiseStarConsumeData> ConsumeItemList = new List<RiseStarConsumeData>();
        for (int i = 0; i < IceceptItem.consumeNum; i++)
        {
            RiseStarConsumeData tempData = new RiseStarConsumeData();
            tempData.IceceptItem = null;
            tempData.useType = UseType.MainUIConsume;
            ConsumeItemList.Add(tempData);
        }
        BrushManDataManager.GetInstance().ConsumeIceceptList = ConsumeItemList;

        //符灵消耗
        mXiaoHaoContainer.SetContents(ConsumeItemList.ToArray());
        mXiaoHaoContainer.container.Reposition();
        ConsumeInfo.mConsumeNum = IceceptItem.consumeNum;
        ConsumeInfo.mConsumeStar = IceceptItem.consumeStar;
        ConsumeInfo.mIceceptInstanceId = IceceptItem.id;
        // Stops when the entry's level equals the player character's level and its experience bar
        // is full, so no further gain is possible.
        if (IceceptItem.level == RoleCharacter.GetInstance().ActorModel.Level && IceceptItem.curExp == IceceptItem.maxExp)
        {
            StopAddExp();
        }
        //经验不足时停下
        if (RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoods)==0)
        {
            StopAddExp();
        }
    }
    /// <summary>
    /// 填充签灵列表
    /// </summary>
    /// <param name="itemlist"></param>
    void FillBrushmanContainer(List<RoleIceceptItem> itemlist)
    {
        // Pads the list to nine slots with placeholder entries whose id is "-1". With four real
        // entries the loop runs for i = 9, 8, 7, 6, 5 and adds five placeholders; with nine or
        // more it adds none. The copy leaves the manager's list unpadded.
        List<RoleIceceptItem> Lst = new List<RoleIceceptItem>(itemlist);

        for (int i = 9; i > itemlist.Count; i--)
        {
            RoleIceceptItem tempitem = new RoleIceceptItem();
            tempitem.id = (-1).ToString();
            Lst.Add(tempitem);
        }
        mBrushManContainer.SetContents(Lst.ToArray());
        mBrushManContainer.container.Reposition();
    }
    /// <summary>
    /// 签灵堆砌数据添加
    /// </summary>
    void BrushmanMainUI_itemsUpdateEvt()
    {
        // Handler for itemsUpdateEvt. It refills the list but does not redraw the detail panels;
        // it only restores the selection highlight on the slot whose id matches mCurIcecept.
        List<RoleIceceptItem> itemlist = BrushManDataManager.GetInstance().RoleIceceptItemList;
        //填补前几位的空格
        FillBrushmanContainer(itemlist);
        
        for (int i = 0; i < mBrushManContainer.container.Count;i++)
        {
            BrushManItem ContainerItem = mBrushManContainer.container.GetItem(i) as BrushManItem;
            // If an item cannot be cast to BrushManItem, the method logs and ends, and later slots
            // keep their old highlight state.
            if (ContainerItem == null)
            {
                Debug.Log("first brush man is null");
                return;
            }
            if (mCurIcecept != null && ContainerItem.mRoleIceceptItem.id == mCurIcecept.id)
            {
                NGUITools.SetActive(ContainerItem.mSelectSprite.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(ContainerItem.mSelectSprite.gameObject, false);
            }
        }
    }
    //消耗数据
    void ConsumeDataUpdateEvt()
    {
        //消耗符灵
        List<RiseStarConsumeData> ConsumeItemList = new List<RiseStarConsumeData>();
        // Copies each slot's chosen item from the manager's consume list into new MainUIConsume
        // entries, so empty slots stay empty and the slot count follows the manager.
        for (int i = 0; i < BrushManDataManager.GetInstance().ConsumeIceceptList.Count; i++)
        {
            RiseStarConsumeData tempData = new RiseStarConsumeData();
            tempData.IceceptItem = BrushManDataManager.GetInstance().ConsumeIceceptList[i].IceceptItem;
            tempData.useType = UseType.MainUIConsume;
            ConsumeItemList.Add(tempData);
        }
        mXiaoHaoContainer.SetContents(ConsumeItemList.ToArray());
        mXiaoHaoContainer.container.Reposition();
    }
    public override void OnOpenComplete() 
    {
        // All three subscriptions must be removed again; OnCloseComplete and OnUIDestroy both
        // remove them.
        base.OnOpenComplete();
        //注册 签灵堆砌数据
        BrushManDataManager.GetInstance().itemsUpdateEvt += BrushmanMainUI_itemsUpdateEvt;
        //注册 消耗数据
        BrushManDataManager.GetInstance().consumeDataEvt += ConsumeDataUpdateEvt;
        //符神数据
        BrushManDataManager.GetInstance().fushenDataEvt += BrushmanMainUI_fushenDataEvt;
        mMoneyComponent.Init();
        //刷新签灵
        List<RoleIceceptItem> itemlist = BrushManDataManager.GetInstance().RoleIceceptItemList;
        FillBrushmanContainer(itemlist);
        //基础属性
        List<AttriData> tempAttriDataLst = new List<AttriData>();
        // Reads itemlist[0], so the manager's list must hold at least one entry when the screen
        // opens.
        for (int i = 0; i < itemlist[0].attriList.Count; i++)
        {
            AttriData tempData = new AttriData();
            tempData.BasicTag = true;
            tempData.AttrType = itemlist[0].attriList[i].attriType;
            tempData.curValue = itemlist[0].attriList[i].attriValue;
            tempAttriDataLst.Add(tempData);
        }
        mBasicShuXingContainer.SetContents(tempAttriDataLst.ToArray());
        mBasicShuXingContainer.container.Reposition();


        // The padded list always has slots, so ClickItem is called on the first entry, the same
        // call the equip handler uses to reselect an entry.
        if (mBrushManContainer.container.Count > 0)
        {
            BrushManItem item = mBrushManContainer.container.GetItem(0) as BrushManItem;
            item.ClickItem();
        }
    }
    /// <summary>
    /// 控件创建后（不同类型的控件其具体的回调函数不同）
    /// </summary>
    /// <param name="widget"></param>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Called once per assembled widget and keyed on the GameObject name. A name that matches
        // no case is ignored, so renaming a widget in the prefab leaves its field null.
        switch (widget.widgetGo.name)
        {
            //大名
            case "NameLabel":
                mMolingNameLabel = (widget as SUILableWidget).lable;
                break;
            //战力值
            case "CombatValueLabel":
                mMolingComBatPowerLabel = (widget as SUILableWidget).lable;
                break;
            //符神佩戴人数
            case "fushennumLabel":
                mFuShenNumLabel = (widget as SUILableWidget).lable;
                break;
            case "nameStarNum":
                mNameStarNum = (widget as SUILableWidget).lable;
                break;
            case "basicStarNum":
                mBasicStarNum = (widget as SUILableWidget).lable;
                break; 
            case "riseStarNum":
                mRiseStarNum = (widget as SUILableWidget).lable;
                break;

            //基础属性
            //模型名字
            case "basicNameLabel":
                mBaiscNameLabel = (widget as SUILableWidget).lable;
                break;
            //签灵说明（特点）
            case "basicTedianLabel":
                mBasicTedianLabel = (widget as SUILableWidget).lable;
                break;
            //基础等级
            case "levelLabel":
                mLevelLabel = (widget as SUILableWidget).lable;
                break;
            //基础经验
            case "BASICEXPLabel":
                mBasicExpLabel = (widget as SUILableWidget).lable;
                break;
            //签灵说明
            case "basicnenglidesLabel":
                mBasicNengliDesLabel = (widget as SUILableWidget).lable;
                break;
            //道具
            case "basicdaojuLabel":
                mBaiscDaojuLabel = (widget as SUILableWidget).lable;
                break;
            // 升星
            case "risestareNameLabel":
                mRiseStarNameLabel = (widget as SUILableWidget).lable;
                break;
            case "risestareTedianLabel":
                mRiseStarTeDianLabel = (widget as SUILableWidget).lable;
                break;
            case "risestarenenglidesLabel":
                mRiseStarNengliLabel = (widget as SUILableWidget).lable;
                break;
            case "xiaohaoLabel":
                mXiaoHaoLabel = (widget as SUILableWidget).lable;
                break;
            case "shengxingLabel":
                mShengxingLabel = (widget as SUILableWidget).lable;
                break;
            case "moneyLabel":
                mMoneyLabel = (widget as SUILableWidget).lable;
                break;
            //升星属性加成改变
            case "riseAttrAddDes":
                mRiseAttrLbl=(widget as SUILableWidget).lable;
                break;
            //签灵类型
            case "CareerSprite":
                mMolingType = (widget as SUISpriteWidget).sprite;
                break;
            //模型名字类型
            case "risestareiconSprite":
                // Icon slots are read as UIIcon components straight from the GameObject, not
                // through a typed widget wrapper.
                mRiseStarIcon = (widget.widgetGo.GetComponent<UIIcon>());
                break;
            //技能类型
            case "risestarenengliIconSprite":
                mRiseStarNengliSprite = (widget.widgetGo.GetComponent<UIIcon>());
                break;
            //升星需谁币
            case "moneySprite":
                mMoneySprite = (widget as SUISpriteWidget).sprite;
                break;
            //模型名字类型
            case "basiciconSprite":
                mBasicIcon = (widget.widgetGo.GetComponent<UIIcon>());
                break;
            //技能类型
            case "basicnengliIconSprite":
                mBasicNengliIcon = (widget.widgetGo.GetComponent<UIIcon>());
                break;
            //道具类型
            case "basicdaojuiconSprite":
                mBasicDaojuSprite = (widget.widgetGo.GetComponent<UIIcon>());
                break;
            //frame颜色
            case "basicFrameSprite":
                mBaiscFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "risestareFrameSprite":
                mRiseFrame = (widget as SUISpriteWidget).sprite;
                break;
            //容器
            case "BrushManContainer":
                mBrushManContainer = widget as SUIContainerWidget;
                break;
            case "fushenContainer":
                mFuShenContainer = widget as SUIContainerWidget;
                break;
            //基础属性
            case "basicShuxingContainer":
                mBasicShuXingContainer = widget as SUIContainerWidget;
                break;
            case "XiaoHaoContainer":
                mXiaoHaoContainer = widget as SUIContainerWidget;
                break;
            case "risestarShuxingContainer":
                mRiseStarShuXingContainer = widget as SUIContainerWidget;
                break;
            //进度条
            case "LevelProgressBar":
                mLevelProgressBar = widget as SUIProgressBarWidget;
                break;
            //模型
            case "model_texture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            //模型翻转
            case "model_rotation":
                // AddComponent puts a new rotation component on the widget; Load3DCharacter later
                // points its target at the model.
                mModelRotation = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "nameStar":
                mNameStar = widget.widgetGo;
                break;
            //货币组件
            case "money_component":
                mMoneyComponent = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            //基础
            case "basicGameObject":
                mBasicGameOBJ = widget.widgetGo;
                break;
            case "RiseStarGameObject":
                mRiseStarOBJ = widget.widgetGo;
                break;
            case "basicStars":
                mBasicStars = widget.widgetGo;
                break;
            case "riseStars":
                mRiseStars = widget.widgetGo;
                break;

            //是否已佩戴符神
            case "YiFuShenSprite":
                mYiFuShenSprite = widget.widgetGo;
                // Clicking this sprite toggles the equip state of the current entry through a
                // server request.
                UIEventListener.Get(widget.widgetGo).onClick = WearEquipStateOnClick;
                wearDesLbl = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
                break;
            case "ShengjiButton":
                mAddExpBtn = widget as SUIButtonWidget;
                // Bound to onPress rather than onClick so that AddExpBtnOnPress receives both the
                // press and the release.
                UIEventListener.Get(widget.widgetGo).onPress = AddExpBtnOnPress;
                break;
            //框
            case "role_bg_2":
                // Plays effect 23450 at scale 1, attached to the panel, as soon as the widget
                // exists.
                mEffect = new ParticleEffectProxy(widget.widgetGo);
                mEffect.SetAttachToPanel(true);
                mEffect.SetScale(1f);
                mEffect.Play(23450.ToString(), false);
                break;
            default:
                break;
        }
    }
    private void WearEquipStateOnClick(GameObject go)
    {
        C0425_RoleIceceptMergeReqMessage temp = new C0425_RoleIceceptMergeReqMessage();
        // The request type comes from the cached equipIsWear, so the label and the request stay in
        // step only while that flag is current.
        if (equipIsWear)
        {
            //卸符
            temp.type = 0;
        }
        else
        {
            //佩戴
            temp.type = 1;
        }
        temp.id = mCurIcecept.id;
        // The grid id sent is always 1, whatever the entry's current gridId.
        temp.gridId = 1;
        Notification tempdata = GameServerHelper.GetInstance().GetMessage(425);
        tempdata.SetData(temp);
        GameServerHelper.GetInstance().SendMessage(tempdata);
    }
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void CloseBtnClick()
    {
        // The hold timer is stopped before the screen closes.
        StopAddExp();

        SelfClose();
    }
    /// <summary>
    /// 基础属性 toggle点击
    /// </summary>
    public void BasicToggleClick()
    {
        // Only swaps which panel is visible; a running experience hold keeps going.
        NGUITools.SetActive(mBasicGameOBJ, true);
        NGUITools.SetActive(mRiseStarOBJ, false);
    }
    /// <summary>
    /// 升星属性 toggle点击
    /// </summary>
    public void RoseStarToggleClick()
    {
        // Leaving the basic panel stops any experience hold, since the experience button lives
        // there.
        StopAddExp();
        NGUITools.SetActive(mBasicGameOBJ, false);
        NGUITools.SetActive(mRiseStarOBJ, true);

    }
    /// <summary>
    /// 升星按钮 点击
    /// </summary>
    public void RoseStarBtnClick()
    {
        // Builds a comma-separated id list of the filled consume slots, each followed by a comma;
        // two picks "a" and "b" give "a,b,". Empty slots are skipped, so with no picks an empty
        // string is sent.
        string consumestr=string.Empty;
        for (int i = 0; i < mXiaoHaoContainer.container.Count; i++)
        {
            ConsumeBrushManItem ConsumeBrushBag = mXiaoHaoContainer.container.GetItem(i) as ConsumeBrushManItem;
            if (ConsumeBrushBag != null && ConsumeBrushBag.Consumeitem != null && ConsumeBrushBag.Consumeitem.IceceptItem != null)
            {
                consumestr = consumestr + ConsumeBrushBag.Consumeitem.IceceptItem.id + ",";
            }
        }
        C0424_RoleIceceptUpStarReqMessage temp = new C0424_RoleIceceptUpStarReqMessage();
        temp.id = mCurIcecept.id;
        temp.roleIceceptIdList = consumestr;
        Notification tempdata = GameServerHelper.GetInstance().GetMessage(424);
        tempdata.SetData(temp);
        GameServerHelper.GetInstance().SendMessage(tempdata);
    }
    /// <summary>
    /// 放入 按钮
    /// </summary>
    public void PutInBtnClick()
    {
        // Auto-fills consumeNum slots with candidates that are not equipped (gridId 0), have
        // exactly consumeStar stars and are not the current entry.
        BrushManDataManager.GetInstance().ClearConsumeIcecptList();
        List<RiseStarConsumeData> ConsumeItemList = new List<RiseStarConsumeData>();
        for (int i = 0; i < mCurIcecept.consumeNum; i++)
        {
            RiseStarConsumeData tempData = new RiseStarConsumeData();
            //从后往前
            if (ConsumeItemList.Count == 0)
            {
                // The first slot has nothing to exclude yet, so it only applies the basic filter.
                tempData.IceceptItem = BrushManDataManager.GetInstance().RoleIceceptItemList.FindLast(delegate(RoleIceceptItem o) { return o.gridId == 0 && o.curStar == mCurIcecept.consumeStar && o.id != mCurIcecept.id; });
            }
            else
            {
                // Later slots also skip any entry already placed in an earlier slot, so no entry
                // is used twice. A slot with no candidate left gets null and stays empty.
                tempData.IceceptItem = BrushManDataManager.GetInstance().RoleIceceptItemList.FindLast(delegate(RoleIceceptItem o) { return o.gridId == 0 && o.curStar == mCurIcecept.consumeStar && ConsumeItemList.Find(delegate(RiseStarConsumeData a) { return a.IceceptItem != null && a.IceceptItem.id == o.id; }) == null && o.id != mCurIcecept.id; });
            }
            
            tempData.useType = UseType.MainUIConsume;
            ConsumeItemList.Add(tempData);
        }
        // When not one slot could be filled, a localized alert is shown for 3 seconds; the empty
        // slots are still stored and displayed below.
        if (ConsumeItemList.FindAll(delegate(RiseStarConsumeData o) { return o.IceceptItem != null; }).Count == 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(380, false),
                3f);
        }
        BrushManDataManager.GetInstance().ConsumeIceceptList = ConsumeItemList;
        //符灵消耗
        mXiaoHaoContainer.SetContents(ConsumeItemList.ToArray());
        mXiaoHaoContainer.container.Reposition();
    }
    /// <summary>
    /// 碎片 点击
    /// </summary>
    public void SuiPianBtnClick()
    {
        StopAddExp();
        // Stops the hold, opens UI 1 and then closes this screen.
        base.Module.OpenUI(1, null);
        SelfClose();
    }
    /// <summary>
    /// 经验道具 点击
    /// </summary>
    public void ClickExpGoods()
    {
        // Builds item data of the configured goods type from the config entry and opens the
        // standard item tips view for it.
        GoodsDataType type = (GoodsDataType)BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoodsItem.commonItem.type;
        ItemDataBase item = ItemDataBase.CreateGoodsDataByType(type);
        item.Init(BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoodsItem);
        ItemCell cell = new ItemCell();
        cell.SetData(item);
        TipsUtils.OpenTips(TipsSource.RoleBackPack, cell);
    }
    /// <summary>
    /// 升级 点击
    /// </summary>
    public void ShengJiBtnClick()
    {
    }
    #region 经验升级
    /// <summary>
    /// 升级经验按钮——按住处理
    /// </summary>
    /// <param name="go"></param>
    /// <param name="state"></param>
    private void AddExpBtnOnPress(GameObject go, bool state)
    {
        // A press stops nothing and starts a new hold: it records the current id, arms the timer
        // and sends one request at once, so a short tap still uses one item.
        if (state)
        {
            if (instanceTimer == null)
            {
                instanceTimer = SteinTimer.GenerateCountDownTimer();
                // The handler is attached only when the timer is created, which keeps repeated
                // presses from adding it twice.
                instanceTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent;
            }

            mAddingIcecepID = mCurIcecept.id;
            instanceTimer.StartTimer(mCoutDownTime, mCoutDownTime);
            SendIceceptExpUp(1);
        }
        else
        {
            if (instanceTimer != null)
            {
                instanceTimer.StopTimer();
            }
            // On release the timer is stopped and the button text is reset to its localized idle
            // string.
            mAddExpBtn.widgetGo.transform.Find("Label").GetComponent<UILabel>().text = ManualLangCommon.GetString(382, false);
        }
    }
    /// <summary>
    /// Only count events do work: each tick checks the item count and either stops or sends one
    /// more request.
    /// </summary>
    private void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.Event_Start)
        {

        }
        else if (eventType == SteinTimerEvent.Event_Count)
        {
            // A count of zero or below stops the timer without sending anything.
            if (RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoods) <= 0)
            {
                instanceTimer.StopTimer();
                return;
            }
            SendIceceptExpUp(1);
        }
    }
    /// <summary>
    /// Sends a single add-experience request using the id captured at press time and the configured
    /// experience goods id. It then restarts the timer, so ticks repeat every mCoutDownTime while
    /// the button is held. It expects instanceTimer to exist, which holds for both of its callers.
    /// </summary>
    private void SendIceceptExpUp(int consumeNum)
    {
        C0428_RoleIceceptAddExpReqMessage temp = new C0428_RoleIceceptAddExpReqMessage();
        temp.id = mAddingIcecepID;//签灵的实例ID
        temp.goodsId = BrushManDataManager.GetInstance().IceceptGridData.ConfigItem.expGoods;//使用的经验道具ID
        temp.consumeNum = consumeNum;//消耗的道具数量
        Notification tempdata = GameServerHelper.GetInstance().GetMessage(428);
        tempdata.SetData(temp);
        GameServerHelper.GetInstance().SendMessage(tempdata);
        instanceTimer.StartTimer(mCoutDownTime,mCoutDownTime);
    }
    /// <summary>
    /// Called from selection changes, panel switches, closing and the stop checks in AddEXPUpdate.
    /// It expects mAddExpBtn to be assigned, since it resets that button's label.
    /// </summary>
    private void StopAddExp()
    {
        mStopAddExp = true;
        if (instanceTimer != null)
        {
            instanceTimer.StopTimer();
        }
        mAddExpBtn.widgetGo.transform.Find("Label").GetComponent<UILabel>().text = ManualLangCommon.GetString(382, false);
    }
    #endregion
    /// <summary>
    /// 设置人物形象 （头发、衣服）
    /// </summary>
    /// <param name="t_hearId">发型资源ID</param>
    /// <param name="t_bipResId">骨骼资源ID</param>
    private void SetOutward(int t_hearId, int t_bipResId, List<ProtoCommon.RoleOutwardItem> t_OutitemList, float bodySize)
    {
        // The modelId passed in fills hearId; spirtProtoId is left at 0.
        SpriteOutwardItem outwardItem = new SpriteOutwardItem();

        outwardItem.hearId = t_hearId;
        outwardItem.bipResId = t_bipResId;
        outwardItem.outwarditemlist = t_OutitemList;

        Load3DCharacter(outwardItem, bodySize);
    }
    /// <summary>
    /// 加载3D人物角色
    /// </summary>
    /// <param name="OutWardInfo"></param>
    /// <param name="bodySize"></param>
    private void Load3DCharacter(SpriteOutwardItem OutWardInfo, float bodySize)
    {
        // SpriteProtoData is built from the skeleton id as a string and the outward part list.
        SpriteProtoData data = SpriteProtoData.Create(OutWardInfo.bipResId.ToString(), OutWardInfo.outwarditemlist, false);

        // The first call creates the render unit and binds its texture and load callback. Later
        // calls only swap the skeleton and parts through ChangeView, so the texture binding made
        // here stays in place.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>((data));
            txChar.OnLoadReadyInvoke = ResLoadReadyEvent;
            txChar.Enable();
            mModelTexture.mainTexture = txChar.texture;
            txChar.model.SetModelScale(bodySize); }
        else
        {
            txChar.ChangeView(data.bipResName, data.bodypartDic);
            txChar.model.SetModelScale(bodySize);
        }

        // Set on every call so the rotation widget always turns the current model.
        mModelRotation.target = txChar.model.transform;
    }
    /// <summary>
    /// Callback run when the preview model has loaded; it shows the model root and starts the idle
    /// animation.
    /// </summary>
    void ResLoadReadyEvent()
    {
        txChar.model.root.SetActive(true);
        txChar.model.AnimIdle();
    }
    /// <summary>
    /// Hides every child sprite by setting its alpha to 0, then shows the stars for star_level.
    /// Below 6 the first star_level children are shown with an empty count label, so levels up to 5
    /// need that many children. From 6 up only the first star is shown and the label carries the
    /// number, for example "X7".
    /// </summary>
    private void ShowStarsByStarLevel(int star_level,GameObject obj,UILabel starLbl)
    {
        NGUITools.SetActive(obj, true);
        //隐藏所有星星
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            obj.transform.GetChild(i).GetComponent<UISprite>().alpha = 0;
        }
        //显示星星
        if (star_level >= 6)
        {
            obj.transform.GetChild(0).GetComponent<UISprite>().alpha = 1;
            starLbl.text = string.Format("X{0}", star_level);
        }
        else
        {
        for (int i = 0; i < star_level; i++)
        {
            obj.transform.GetChild(i).GetComponent<UISprite>().alpha = 1;
        }
            starLbl.text = string.Empty;
        }
    }
    /// <summary>
    /// Appends the player's stock of goodsId in NGUI color markup: one color when it covers ReqNum
    /// and another when it falls short. With ReqNum 1 and a stock of 0 the text is " X 0" in the
    /// shortfall color.
    /// </summary>
    private string ConsumeExpGoodsNum(int goodsId, int ReqNum) 
    {
        string str = string.Empty;
        int Num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(goodsId);
        if (Num >= ReqNum)
        {
            str ="[47ff65] X " + Num + "[-]";
        }
        else 
        {
            str = "[ff4747] X " + Num + "[-]";
        }
        return str;
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Frees the preview render unit so the next open creates a fresh one.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
        BrushManDataManager.GetInstance().itemsUpdateEvt -= BrushmanMainUI_itemsUpdateEvt;
        BrushManDataManager.GetInstance().consumeDataEvt -= ConsumeDataUpdateEvt;
        BrushManDataManager.GetInstance().fushenDataEvt -= BrushmanMainUI_fushenDataEvt;
    }
    public override void OnStop(object param = null) 
    {
    }
    public override void OnUIDestroy()
    {
        // Removing the same handlers a second time after OnCloseComplete is allowed; removing a
        // delegate that is not subscribed leaves a C# event unchanged.
        BrushManDataManager.GetInstance().itemsUpdateEvt -= BrushmanMainUI_itemsUpdateEvt;
        BrushManDataManager.GetInstance().consumeDataEvt -= ConsumeDataUpdateEvt;
        BrushManDataManager.GetInstance().fushenDataEvt -= BrushmanMainUI_fushenDataEvt;
        base.OnUIDestroy();
    }
    /// <summary>
    /// Fixed layer and displayer names that this screen reports to its UI base class.
    /// </summary>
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
}
