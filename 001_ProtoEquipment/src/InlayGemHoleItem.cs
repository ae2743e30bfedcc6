/*
 * Shows one gem hole of the inlay screen. An InlayGemHoleInfo sets the hole's position, gem icon
 * and level. The hole is locked, with a message and an unclickable background, while the
 * strengthen level of the equipment in the open inlay window is below the hole's lock level.
 * Clicking raises AddGem for an empty hole or OpenGemTips for a filled one as item events. A red
 * point marks a possible gem upgrade; it is recomputed on each content set and, while the item is
 * enabled, whenever the role's tokens or goods change.
 */
using UnityEngine;
using System.Collections.Generic;

using ProtoCommon;
using ProtoEquipment;


/// <summary>
/// 镶嵌孔 用于镶嵌孔的展示
/// </summary>
public class InlayGemHoleItem : ASUIItemBase
{
    private UIIcon mGemIcon;

    public UISprite mSelectBgSprite;

    //玩家可开启的宝石孔
    private GameObject mHolebgSprite;
    //宝石锁框
    UISprite Inlay_Gem_HoleFrame;

    UILabel mGemLevel;

    GameObject mPoint;

    //镶嵌孔vip锁
    private UILabel mVipLock;

    /// <summary>
    /// Set by SetContentImpl; OnPointRefresh reads it, so content must be set before the point can
    /// be refreshed.
    /// </summary>
    public InlayGemHoleInfo mGem;
    public override void OnPostWidgetAssemble ( WidgetBase widget )
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "geminhole_icon":
                mGemIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            
            case "holebgSprite":
                mHolebgSprite = widget.widgetGo;
                break;

            case "holeselectedSprite":
                mSelectBgSprite = widget.widgetGo.GetComponent<UISprite>();
                
                break;

            case "inlay_gem_hole_frame":
                Inlay_Gem_HoleFrame = widget.widgetGo.GetComponent<UISprite>();
                break;

            case "LEVEL":
                mGemLevel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Point":
                mPoint = widget.widgetGo;
                break;

            case "Lock":
                mVipLock = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl ( object content )
    {
        mGem = content as InlayGemHoleInfo;
        transform.localPosition = mGem.mPos;

        mGemIcon.IconID = mGem.mIcon;


        CommonTools.SetGemLevel(mGemLevel, mGem.mLevel);

        // The lock test needs the equipment shown in the open gem inlay window, so this item
        // expects that window to be open whenever content is set.
        OutfitProcessGemInlayUI ui = SteinModuleManager.GetInstance().GetOpennedUi(
            XBModuleDefine.DefineOutfitProcess.MODULE_ID,
            XBModuleDefine.DefineOutfitProcess.UI_GEMINLAY) as OutfitProcessGemInlayUI;

        EquipmentData data = ui.outfitData;

        // Example: equipment strengthened to 5 with a hole lock level of 10 shows the lock text
        // with 10 and disables the background collider; at 10 or more the hole is open.
        if (data.curStrengthLevel < mGem.mLockLevel)
        {
            //锁  显示vip锁
            mVipLock.gameObject.SetActive(true);
            mVipLock.text = string.Format(ManualLangCommon.GetString(1001174), mGem.mLockLevel);
            mHolebgSprite.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            //默认为解开的
            mVipLock.gameObject.SetActive(false);
            mHolebgSprite.GetComponent<BoxCollider>().enabled = true;
        }

        OnPointRefresh();
    }

    /// <summary>
    /// 镶嵌孔 鼠标点击事件回调
    /// </summary>
    public void GemHoleItemClick()
    {
        // An IconID of 0 marks an empty hole, so clicking it asks to add a gem, while a filled
        // hole opens its tips.
        if (mGemIcon.IconID != 0)
        {
            InvokeItemEvent((int) InlayUIEvent.OpenGemTips);
        }
        else
        {
            InvokeItemEvent((int) InlayUIEvent.AddGem);
        }
    }

    /// <summary>
    /// 显示镶嵌孔 是否被点击
    /// </summary>
    /// <param name="v"></param>
    public void ShowSelectItem(bool v)
    {
        if (mSelectBgSprite == null)
        {
            return;
        }

        mSelectBgSprite.gameObject.SetActive(v);
    }

    protected override void OnInit()
    {
        base.OnInit();
        NGUITools.SetActive(mSelectBgSprite.gameObject, false);
    }

    public void OnEnable()
    {
        // Removing before adding keeps a single subscription even if OnEnable runs more than once
        // without OnDisable.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }

    public void OnDisable()
    {
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

    private void OnGoodsAndTockenUpdateInvoke()
    {
        OnPointRefresh();
    }

    public void OnPointRefresh()
    {
        ProtoGoods.GoodsMixFormulaItem item = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(mGem.mGoodsID);
        if (item == null)
        {
            //完全没找到 直接状态不可以合成
            mPoint.SetActive(false);
            return;
        }

        //1.我们是先判断是否材料够合成
        int curNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mGem.mGoodsID);

        //加上自动购买 我们不判断精灵币(如果背包不存在，他会自动购买)
        bool canUpGrade = ((item.srcNum - 1) <= curNum && item.fee <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Coin));
        if (canUpGrade)
        {
            mPoint.SetActive(true);
            return;
        }

        //2.判断宝石镶嵌背包里面是否存在
        List<ItemCell> list = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.Gem);

        // Looks for any bag gem of the same second type at a higher level than the inlaid one; the
        // first match in list order is used.
        ItemCell upperGem = list.Find(o => o.data.secondType == mGem.mType && o.data.level > mGem.mLevel);
        if (upperGem == null)
        {
            //没找到可以进行的动作
            mPoint.SetActive(false);
            return;
        }

        //3.条件符合 计算是否可以进行
        GemConsumeItem gemConsumeItem = OutfitDataManager.GetInstance().GetGemConsumeList().Find(o => o.mGemLevel == upperGem.data.level);
        if (gemConsumeItem == null)
        {
            mPoint.SetActive(false);
            return;
        }

        //是否够钱
        bool canMomont = gemConsumeItem.mGemmosaicConsume <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Coin);
        if (canMomont)
        {
            mPoint.SetActive(true);
            return;
        }
    }
}
