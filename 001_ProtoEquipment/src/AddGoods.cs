/*
 * Data types for gained tokens and goods, plus the GetGoods singleton. GetGoods buffers incoming
 * goods in mList for the popup window and recomputes equipment red points. The first GetInstance
 * call subscribes it to the role's token/goods change event and level change event, so the role
 * must exist by then. Token and goods changes trigger a full refresh only after both
 * OnPointRefreshForInlay and OnPointRefreshForCompose have been called. OnPointRefresh evaluates
 * gear for star, gem and outfit red points, then chains into the god-equipment upgrade and fly
 * checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Token类型数据
/// </summary>
public class AddTypeDataBase
{
    public int mTokenType;
    public int TokenAddValue;
    public AddTypeDataBase()
    {

    }
}

/// <summary>
/// 物品类型数据
/// </summary>
public class AddGoods
{
    /// <summary>
    /// This is the bag instance id. Popups look up the item cell by this id and drop entries that
    /// no longer resolve.
    /// </summary>
    public string mInstanceID;
    public int mCount;
    public AddGoods()
    {

    }
}


public class GetGoods
{
    private static GetGoods _instance;
    /// <summary>
    /// Other code fills this list, and AddExpMainUI.PopItem drains it, clearing it once the popups
    /// are created.
    /// </summary>
    public List<AddGoods> mList = new List<AddGoods>();

    public GetGoods()
    {

    }

    /// <summary>
    /// Created lazily. The event subscriptions are made only when the instance is created, so each
    /// event receives one handler from the cached instance.
    /// </summary>
    public static GetGoods GetInstance()
    {
        if (_instance == null)
        {
            _instance = new GetGoods();
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += _instance.OnGoodsAndTockenUpdateInvoke;
            RoleCharacter.GetInstance().RolePlayer.OnLevelChange += _instance.OnRoleLevelChange;
        }
        return _instance;
    }

    /// <summary>
    /// Builds an NGUI colour-tagged line, and all three branches pick [ffffff]. With addToken true,
    /// Type 5 and addVaule "100", the result is the tag, the token name, two spaces and +100 in
    /// green. With addToken false, the order is string 258, the value, then the token name.
    /// </summary>
    public string GetTokenDesByType(int Type, bool addToken = true, string addVaule = "")
    {
        string colorString = string.Empty;

        switch (Type)
        {
            case 10:
                colorString = "[ffffff]";
                break;
            case 5:
                colorString = "[ffffff]";
                break;
            default:
                colorString = "[ffffff]";
                break;
        }
        string strSrc = string.Empty;
        if (addToken)
            strSrc = colorString + CommonTools.GetTokenTypeName(Type) + "  [36a321]+" + addVaule;
        else
            strSrc = colorString + ManualLangCommon.GetString(258) + "  " + addVaule + "  " + CommonTools.GetTokenTypeName(Type);
        return strSrc;
    }

    /// <summary>
    /// Both flags start false and are set by OnPointRefreshForInlay and OnPointRefreshForCompose;
    /// until both are set, token and goods changes skip the refresh.
    /// </summary>
    bool mIsReceive545 = false;
    bool mIsReceive523 = false;
    public void OnGoodsAndTockenUpdateInvoke()
    {
        if (!mIsReceive545 || !mIsReceive523)
            return;

        OnPointRefresh();
    }

    public void OnPointRefresh()
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        EquipmentManager equipmentManager = player.equipmentmanager;
        // The current god weapon's outfit and the gold body outfits are appended to this list, so
        // one loop covers all of them. The index i is passed to IsMakeRed as it stands.
        List<EquipmentCell> outfitList = equipmentManager.GetAllOutfit();

        if (GodWeaponManager.GetInstance().CurrentGodWeapon != null)
        {
            outfitList.Add(GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponOutfitProcess.itemData as EquipmentCell);
        }

        GoldBodyManager goldBodyManager = player.goldBodyManager;
        outfitList.AddRange(goldBodyManager.GetAllOutfit());

        // Each flag latches. Once a flag is true, its check is skipped for the remaining entries,
        // but the loop keeps running for the other flags.
        bool hasStarRed = false, hasGemRed = false, hasOutfitRed = false;
        for (int i = 0; i < outfitList.Count; i++)
        {
            EquipmentData equipmentData = outfitList[i].outfitData;
            // An entry without outfitData can only affect the outfit red point, which is evaluated
            // with level 0 and quality 0.
            if (equipmentData == null)
            {
                if (!hasOutfitRed && FunctionDataManager.GetInstance().GetFunState(106) == EnumFunctionState.Open)
                {
                    hasOutfitRed = OutfitDataManager.GetInstance().IsMakeRed(i, 0, 0) != 0;
                }
                continue;
            }
            if (!hasStarRed && FunctionDataManager.GetInstance().GetFunState(101) == EnumFunctionState.Open)
            {
                // The star check skips gear of secondType 10 while MarriageInfo is empty, and gear
                // whose curStrengthLevel has reached the player level.
                if (equipmentData.secondType == 10 && string.IsNullOrEmpty(RoleCharacter.GetInstance().RolePlayer.MarriageInfo))
                {

                }
                else
                if (equipmentData.curStrengthLevel >= player.Level)
                {

                }
                else if ((equipmentData.strengthenGoods != null && equipmentData.strengthenGoods.Count > 0) ||
                    (equipmentData.strengthenTokens != null && equipmentData.strengthenTokens.Count > 0))
                {
                    // Every strengthen token amount must be held and every material reached. For
                    // example, a token cost of (type 5, 200) with only 150 held fails the first
                    // check and leaves can false.
                    bool can = true;
                    for (int v = 0; v < equipmentData.strengthenTokens.Count; v++)
                    {
                        if (RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(equipmentData.strengthenTokens[v].type) < equipmentData.strengthenTokens[v].num)
                        {
                            can = false;
                            break;
                        }
                    }
                    if (can)
                    {
                        for (int jj = 0; jj < equipmentData.strengthenGoods.Count; jj++)
                        {
                            if (!CommonTools.IsSuperReachGoods(equipmentData.strengthenGoods[jj].type, equipmentData.strengthenGoods[jj].num, GoodsDataType.Material, false))
                            {
                                can = false;
                                break;
                            }
                        }
                    }
                    hasStarRed = can;
                }
            }

            if (!hasGemRed && FunctionDataManager.GetInstance().GetFunState(103) == EnumFunctionState.Open)
            {
                int hasGemCount = equipmentData.gemList != null ? equipmentData.gemList.Count : 0;
                int emptyGemNum = 0;
                // Counts holes open at the current strengthen level, where only the last
                // gemLockList.Count holes can be level-locked. Example: 4 holes, lock list [20,
                // 40], level 30. Holes j=0 and j=1 always count. j=2 maps to index 1 (40) and is
                // skipped. j=3 maps to index 0 (20) and counts, giving 3.
                for (int j = 0; j < equipmentData.gemHoleNum; j++)
                {
                    if (OutfitDataManager.GetInstance().gemLockList.Count > 0 && equipmentData.gemHoleNum - j <= OutfitDataManager.GetInstance().gemLockList.Count)
                    {
                        int index = equipmentData.gemHoleNum - j - 1;
                        if (index >= 0 && equipmentData.curStrengthLevel < OutfitDataManager.GetInstance().gemLockList[index])
                            continue;
                    }
                    emptyGemNum++;
                }

                // If open holes outnumber the inlaid gems, the first bag gem of this gemType is
                // checked: its level's mosaic cost must not exceed the held amount of token 5.
                if (emptyGemNum > hasGemCount)
                {

                    List<ItemCell> gemList = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.Gem);
                    ItemCell gem = gemList.Find(o => { return o.data.secondType == equipmentData.gemType; });
                    if (gem != null)
                    {
                        GemConsumeItem gemConsumeItem = OutfitDataManager.GetInstance().GetGemConsumeList().Find(o => { return o.mGemLevel == gem.data.level; });
                        if (gemConsumeItem != null)
                        {
                            bool can = gemConsumeItem.mGemmosaicConsume <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(5);
                            if (can)
                            {
                                hasGemRed = true;
                            }
                        }
                    }
                }
                // Second route: an inlaid gem has a mix formula, the bag holds at least srcNum - 1
                // of that gem (srcNum 3 needs 2), and the fee is affordable in token 5.
                if (!hasGemRed && equipmentData.gemHoleNum > 0)
                {
                    for (int v = 0; v < equipmentData.gemList.Count; v++)
                    {
                        ProtoGoodsCommon.GoodsEquipmentGemItem gemData = equipmentData.gemList[v];
                        ProtoGoods.GoodsMixFormulaItem outForumula = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(gemData.goodsId);
                        if (outForumula == null)
                        {
                            continue;
                        }
                        int goodsCount = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(gemData.goodsId);
                        bool can = (outForumula.srcNum - 1) <= goodsCount && outForumula.fee <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(5);
                        if (can)
                        {
                            hasGemRed = true;
                            break;
                        }
                    }
                }
                // Third route: for each inlaid gem, the first bag gem of the same gemType with a
                // higher level is found, and its mosaic cost must be affordable in token 5.
                if (!hasGemRed)
                {
                    List<ItemCell> gemList = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.Gem);
                    for (int z = 0; z < equipmentData.gemList.Count; z++)
                    {
                        ProtoGoodsCommon.GoodsEquipmentGemItem gemData = equipmentData.gemList[z];
                        ItemCell gem = gemList.Find(o => { return o.data.secondType == equipmentData.gemType && o.data.level > gemData.level; });
                        if (gem == null)
                            continue;

                        GemConsumeItem gemConsumeItem = OutfitDataManager.GetInstance().GetGemConsumeList().Find(o => { return o.mGemLevel == gem.data.level; });
                        if (gemConsumeItem == null)
                            continue;
                        bool can = gemConsumeItem.mGemmosaicConsume <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(5);
                        if (can)
                        {
                            hasGemRed = true;
                            break;
                        }
                    }
                }
            }

            // The outfit red point uses this entry's level and quality, passed with index i.
            if (!hasOutfitRed && FunctionDataManager.GetInstance().GetFunState(106) == EnumFunctionState.Open)
            {
                hasOutfitRed = OutfitDataManager.GetInstance().IsMakeRed(i, equipmentData.level, equipmentData.qualityType) != 0;
            }
        }
        // Red points 3, 4 and 44 are written on every call, so a false result also clears a point
        // that was lit earlier.
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(3, hasStarRed);
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(4, hasGemRed);
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(44, hasOutfitRed);

        #region 神装
        //神装的突破
        OnPointRefreshGodEquipUpgrade();

        OnPointRefreshGodEquipFly();
        #endregion
    }

    /// <summary>
    /// Looks only at the GetAllOutfit list, without god weapon or gold body entries. The first
    /// super-god item that passes all checks sets red point 67: it needs an mMakeGod entry, an
    /// upgrade level no higher than the player level, and materials that are reached. Items failing
    /// a check are passed over.
    /// </summary>
    public void OnPointRefreshGodEquipUpgrade()
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        EquipmentManager equipmentManager = player.equipmentmanager;
        List<EquipmentCell> outfitList = equipmentManager.GetAllOutfit();
        //神装的突破
        bool godEquipmentBreak = false;
        for (int i = 0; i < outfitList.Count; i++)
        {
            EquipmentData equipmentData = outfitList[i].outfitData;

            if (equipmentData == null)
                continue;
            if (!godEquipmentBreak && equipmentData.isSuperGod)
            {
                ProtoEquipmentMake.MakeUpgradeItem godEquipItem = null;
                if (OutfitDataManager.GetInstance().mMakeGod != null)
                    godEquipItem = OutfitDataManager.GetInstance().mMakeGod.Find(o => { return o.goodsId == equipmentData.goodsId; });
                if (godEquipItem != null && godEquipItem.upgradeGoodsItem != null && godEquipItem.upgradeGoodsItem.goodsLiteItem != null)
                {
                    if (godEquipItem.upgradeGoodsItem.goodsLiteItem.level > RoleCharacter.GetInstance().RolePlayer.Level)
                        continue;
                    if (!CommonTools.ReachForTockenAndGoodsLite(godEquipItem.materialItem))
                        continue;
                    godEquipmentBreak = true;
                    break;
                }
            }
        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(67, godEquipmentBreak);
    }

    public void OnPointRefreshGodEquipFly()
    {

        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        EquipmentManager equipmentManager = player.equipmentmanager;
        List<EquipmentCell> outfitList = equipmentManager.GetAllOutfit();

        bool godEquipmentFly = false;
        // Only gear that is both super-god and marked isFly is asked about via IsFlyRed, which is
        // keyed by secondType.
        for (int i = 0; i < outfitList.Count; i++)
        {
            EquipmentData equipmentData = outfitList[i].outfitData;
            if (equipmentData == null || !equipmentData.isSuperGod || !equipmentData.isFly)
                continue;
            bool isFlyRed = OutfitDataManager.GetInstance().IsFlyRed(equipmentData.secondType);
            if (isFlyRed)
            {
                godEquipmentFly = true;
                break;
            }
        }
        // Point 83 is written after the equipment pass. If that pass found nothing, gold body
        // outfits are checked with IsFlyRed2 and 83 is written again with that result. A null
        // goldBodyManager leaves the first false in place.
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(83, godEquipmentFly);
        if (godEquipmentFly == true)
            return;
        //检查仙佩
        GoldBodyManager goldBodyManager = player.goldBodyManager;
        if (goldBodyManager == null)
            return;
        List<EquipmentCell> goldBodyOutfitList = goldBodyManager.GetAllOutfit();
        for (int i = 0; i < goldBodyOutfitList.Count; i++)
        {
            EquipmentData equipmentData = goldBodyOutfitList[i].outfitData;
            if (equipmentData == null || !equipmentData.isSuperGod || !equipmentData.isFly)
                continue;
            bool isFlyRed = OutfitDataManager.GetInstance().IsFlyRed2(equipmentData.secondType);
            if (isFlyRed)
            {
                godEquipmentFly = true;
                break;
            }
        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(83, godEquipmentFly);


    }

    /// <summary>
    /// A level change can affect the upgrade level requirement, so only the upgrade red point is
    /// recomputed here.
    /// </summary>
    void OnRoleLevelChange(int lvl)
    {
        OnPointRefreshGodEquipUpgrade();
    }
    /// <summary>
    /// Each of these two methods sets its flag and then tries a refresh. Whichever is called second
    /// runs the first full OnPointRefresh.
    /// </summary>
    public void OnPointRefreshForInlay()
    {
        mIsReceive545 = true;
        OnGoodsAndTockenUpdateInvoke();
    }

    public void OnPointRefreshForCompose()
    {
        mIsReceive523 = true;
        OnGoodsAndTockenUpdateInvoke();
    }
}
