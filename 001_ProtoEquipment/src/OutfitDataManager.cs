/*
 * Keeps the client's equipment data in a lazily created singleton: mix formulas for synthesis,
 * advance tables, base gems and per-position upgrade costs. Message handlers such as
 * AddSynthesisData, AddMakeRedData, AddBaseGem and UpdateFlyConsume replace or merge this cached
 * data. The query methods combine it with the player's current items and currency, read through
 * RoleCharacter, to produce lists, costs and red-dot flags. GetFormulaListByProductID builds a
 * chain from a product back through its sources, and GetComposeConsumeByFormula uses such a chain
 * to work out how many can be made and at what fee. Queries return null, 0 or false while their
 * data has not arrived.
 */
using System;
using System.Collections.Generic;
using ProtoCommon;
using ProtoEquipment;
using ProtoEquipmentMake;
using ProtoGoods;


    //一键附加宝石中间数据
    public class MixConsume
    {
        //总共合成个数
        public int mTotalNum;

        //总共花费
        public int mMixFee;
    }

    //装备界面的管理
    public class OutfitDataManager
    {

        /// <summary>
        /// Created on the first GetInstance call and then kept. Nothing here resets it.
        /// </summary>
        private static OutfitDataManager mInstance;

        /// <summary>
        /// 合成公式数据.
        /// </summary>
        private List<GoodsMixFormulaItem> mFormulas;

        //合成的品质
        public int mConfirmQuality;

        /// <summary>
        /// Invoked by GetSynthesisData when the number of owned formula sources rises above its
        /// earlier maximum, but not on the first rise.
        /// </summary>
        public Action mItemChangeAction;
        private bool IsFirst = true;

        public List<GemConsumeItem> gemconsumelist = new List<GemConsumeItem>();
        public List<int> gemLockList = new List<int>();

        public static OutfitDataManager GetInstance()
        {
            if(mInstance == null)
            {
                mInstance = new OutfitDataManager();
            }
            return mInstance;
        }
        public List<GemConsumeItem> GetGemConsumeList()
        {
            return gemconsumelist;
        }
        /// <summary>
        /// Holds the largest count of owned formula sources seen so far. It is only ever raised,
        /// never lowered.
        /// </summary>
        private int count;

        #region 装备合成

        /// <summary>
        /// A single buffer that GetSynthesisData clears and refills. Callers receive this same
        /// list, so its contents change on the next call.
        /// </summary>
        private List<ItemCell> mCurrentItenCellDataList = new List<ItemCell>();
        /// <summary>
        /// 装备合成，消息接收.
        /// </summary>
        /// <param name="param"></param>
        public void AddSynthesisData(object param)
        {
            // Clears the product-chain cache because chains built from the previous formulas would
            // be stale. A param that is not a formula list leaves mFormulas null, so formula
            // queries then return null.
            this.mProductFormulaDic.Clear();
            mFormulas = param as List<GoodsMixFormulaItem>;
        }

        /// <summary>
        /// 获取材料列表.
        /// </summary>
        /// <returns></returns>
        public List<ItemCell> GetSynthesisData()
        {
            if (mFormulas == null)
            {
                return null;
            }
            mCurrentItenCellDataList.Clear();
            GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
            ItemManager mItemManager;
            mItemManager = player.itemManager;
            for (int i = 0; i < mFormulas.Count; i++)
            {
                // Adds the cell that GetItemByGoodsId returns for each formula whose source goods
                // the player owns. Formulas whose source is not owned add nothing.
                int id = mFormulas[i].srcId;
                ItemCell item = mItemManager.GetItemByGoodsId(id);
                if (item != null)
                {
                    mCurrentItenCellDataList.Add(item);
                }
            }
            // Example: the first call finds 2 sources, so count becomes 2 and IsFirst becomes
            // false without a callback. A later call finding 3 fires the callback and sets count
            // to 3. Dropping to 1 and then returning to 3 fires nothing.
            if (this.count < mCurrentItenCellDataList.Count)
            {
                if (IsFirst == false)
                {
                    if (this.mItemChangeAction != null)
                    {
                        this.mItemChangeAction();
                    }
                }
                IsFirst = false;
                this.count = mCurrentItenCellDataList.Count;
            }
                return mCurrentItenCellDataList;
        }

        /// <summary>
        /// Linear search by source id that returns the first matching formula, or null when there
        /// is none.
        /// </summary>
        public GoodsMixFormulaItem GetGoodMixFormulaItemById(int id)
        {
            if (this.mFormulas != null)
            {
                for (int i = 0; i < this.mFormulas.Count; i++)
                {
                    var tem = this.mFormulas[i];
                    if (tem.srcId == id)
                    {
                        return tem;
                    }
                }
            }
            return null;
        }

        //通过产物获取配方
        private Dictionary<int, List<GoodsMixFormulaItem>> mProductFormulaDic = new Dictionary<int, List<GoodsMixFormulaItem>>();

        /// <summary>
        /// Results are cached per product id. A product without a formula is cached as null, so
        /// repeated lookups for it skip the scan and return null.
        /// </summary>
        public List<GoodsMixFormulaItem> GetFormulaListByProductID(int productID)
        {
            if (mProductFormulaDic.ContainsKey(productID))
            {
                return mProductFormulaDic[productID];
            }
            else
            {
                GoodsMixFormulaItem data = GetFormulaByProductID(productID);
                if (data == null)
                {
                    //字典中添加数据，避免重复查找.
                    mProductFormulaDic[productID] = null;
                    return null;
                }

                List<GoodsMixFormulaItem> resultItemList = new List<GoodsMixFormulaItem>();
                resultItemList.Add(data);
                // Each formula's source becomes the next product to look up. For example, if A is
                // made from B and B from C, the result is [formula for A, formula for B]. The
                // chain ends at a source that has no formula.
                while (true)
                {
                    int id = data.srcId;
                    data = GetFormulaByProductID(id);
                    if (data == null)
                    {
                        break;
                    }
                    resultItemList.Add(data);
                }
                mProductFormulaDic[productID] = resultItemList;
                return resultItemList;
            }
        }
        /// <summary>
        /// 通过产物求公式.
        /// </summary>
        /// <param name="productID"></param>
        /// <returns></returns>
        public GoodsMixFormulaItem GetFormulaByProductID(int productID)
        {
            if (mFormulas == null)
            {
                return null;
            }
            for (int i = 0; i < mFormulas.Count; i++)
            {
                GoodsMixFormulaItem tem = mFormulas[i];
                if (tem.targetInfo.commonItem.goodsId == productID)
                {
                    return tem;
                }
            }
            return null;
        }

        //计算合成需求消耗
        public MixConsume GetComposeConsumeByFormula(List<GoodsMixFormulaItem> list, int needNum)
        {
            // Expects the order that GetFormulaListByProductID produces: entry 0 makes the target,
            // and each later entry makes the previous entry's source.
            if (list == null || list.Count <= 0)
            {
                return null;
            }

            // Stores three values per formula in order: the owned count of its source, the source
            // amount per craft and the fee per craft.
            List<int> tempList = new List<int>();
            for (int i = 0; i < list.Count; i++)
            {
                GoodsMixFormulaItem item = list[i];
                tempList.Add(RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(item.srcId, false, false));
                tempList.Add(item.srcNum);
                tempList.Add(item.fee);
            }
            int formulaNum = tempList.Count / 3;
            int totlaNum = 0;
            // Works from the deepest formula upward, turning owned material into products and
            // adding them to the next level's owned source, with integer division flooring.
            // Example: A needs 3 B and B needs 4 C, and the player owns 2 B and 10 C. At i=1,
            // (0+10)/4 gives 2. At i=0, (2+2)/3 gives 1, so mTotalNum is 1.
            for (int i = formulaNum - 1; i >= 0; i--)
            {
                int pos = i * 3;
                totlaNum = (totlaNum + tempList[pos]) / tempList[pos + 1];
            }

            //计算合成费用
            MixConsume info = new MixConsume();
            info.mTotalNum = totlaNum;
            //设置一个默认值.
            if (totlaNum < needNum)
            {
                info.mMixFee = 0;
                return info;
            }
            //计算合成费用.
            int fee = 0;
            int curNum = needNum;
            for (int i = 0; i < formulaNum; i++)
            {
                int pos = i * 3;
                fee += curNum * tempList[pos + 2];
                curNum = curNum * tempList[pos + 1] - tempList[pos];

                if (curNum <= 0)
                {
                    break;
                }
            }
            info.mMixFee = fee;
            return info;
        }

        /// <summary>
        /// 按Id 获取合成产物。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ItemCell GetItemCellById(int id)
        {
            // The buffer is created at declaration and only refilled when it is empty. A non-empty
            // buffer may reflect an earlier inventory. The first cell whose goodsId matches is
            // returned.
            if (mCurrentItenCellDataList == null)
            {
                return null;
            }
            if (mCurrentItenCellDataList.Count <= 0)
            {
                GetSynthesisData();
            }
            for (int i = 0; i < mCurrentItenCellDataList.Count; i++)
            {
                ItemCell item = mCurrentItenCellDataList[i];
                if (item.data.goodsId == id)
                {
                    return item;
                }
            }

            return null;
        }

        //是否混合绑定
        public bool IsHaveBindItem(int id, int num)
        {
            GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
            List<ItemCell> itemList = player.itemManager.GetItemListById(id);
            List<ItemCell> newItemList = new List<ItemCell>();
            //首先判断是否全是统一物品.
            if (itemList.Count == 1)
            {
                return false;
            }
            //越界返回.
            var total = player.itemManager.GetItemNumByGoodsId(id);
            if (num > total)
            {
                UnityEngine.Debug.LogError("数量不足！");
            }

            //添加分离的个体.
            for (int i = 0; i < itemList.Count; i++)
            {
                ItemCell item = itemList[i];
                for (int j = 0; j < item.count; j++)
                {
                    newItemList.Add(item);
                }
            }

            //判断是否混合绑定
            for (int i = 0; i < newItemList.Count - 1; i++)
            {
                ItemCell item = newItemList[i];
                ItemCell itemNext = newItemList[i + 1];
                // 如果绑定类型不一致，那么确实限制绑定.
                if (item.data.bindType != itemNext.data.bindType)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region 装备进阶.

        public List<MakePhaseItem> mMakeRed;
        public void AddMakeRedData(object param)
        {
            mMakeRed = param as List<MakePhaseItem>;
        }

        public List<MakeUpgradeItem> mMakeGod;

        /// <summary>
        /// 判断是否可以进阶.
        /// </summary>
        /// <param name="pos">类型addtype.</param>
        /// <param name="level">当前装备等级.</param>
        /// <param name="quality">装备当前品质.</param>
        /// <param name="selectPhase">选择的进阶品质.</param>
        /// <returns></returns>
        public int IsMakeRed(int pos, int level, int quality, int selectPhase = -1)
        {
            if (mMakeRed == null || mMakeRed.Count <= 0)
            {
                return 0;
            }
            var player = RoleCharacter.GetInstance().RolePlayer;
            int roleLevel = player.Level;
            for (int k = 0; k < mMakeRed.Count; k++)
            {
                MakePhaseItem makeRedItem = mMakeRed[k];
                if (makeRedItem.type != pos)
                {
                    continue;
                }

                for (int j = makeRedItem.makePhaseGoodsItems.Count - 1; j >= 0; j--)
                {
                    MakePhaseGoodsItem makeItem = makeRedItem.makePhaseGoodsItems[j];
                    //阶品级.
                    if (makeItem.phase <= quality)
                    {
                        continue;
                    }
                    //指定品阶进阶.
                    if (selectPhase != -1 && makeItem.phase != selectPhase)
                    {
                        continue;
                    }

                    // When the hint item's level lies between the equipment level and the role
                    // level, the result for this phase is decided by IsMakeEquip alone. A failure
                    // returns 0 without trying the remaining phases.
                    if (makeItem.makeGoodsHintItem != null && makeItem.makeGoodsHintItem.level >= level
                    && makeItem.makeGoodsHintItem.level <= roleLevel)
                    {
                        //只有一种装备可以进阶
                        return IsMakeEquip(makeItem.makeGoodsHintItem, level) ? makeItem.phase * 10000 : 0;
                    }
                    else
                    {
                        //有两种装备可以进阶，如果大于等于基础装备，则过滤
                        for (int i = 0; i < makeItem.makeSecondGoodsItems.Count; i++)
                        {
                            MakeSecondGoodsItem makeSecondItem = makeItem.makeSecondGoodsItems[i];

                            //对比品质.
                            if (makeSecondItem.qualityId < quality)
                            {
                                continue;
                            }
                            //对比等级.
                            if (makeSecondItem.makeGoodsHintItem.level > level ||
                                (makeSecondItem.makeGoodsHintItem.level == level && makeSecondItem.qualityId > quality))
                            {
                                if (makeSecondItem.makeGoodsHintItem.level <= roleLevel)
                                {
                                    bool isMakeRed = IsMakeEquip(makeSecondItem.makeGoodsHintItem, level);
                                    return isMakeRed ? makeItem.phase * 10000 + makeSecondItem.qualityId : 0;
                                }
                            }
                        }
                    }
                }
                // Only the first MakePhaseItem whose type equals pos is examined. Later entries of
                // the same type are never reached.
                break;
            }
            return 0;
        }

        /// <summary>
        /// 是否进阶装备
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool IsMakeEquip(MakeGoodsHintItem data, int curEquipLevel)
        {
            GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
            int roleLevel = player.Level;

            //不满足等级要求.
            if (data.level < curEquipLevel || data.level > roleLevel)
            {
                return false;
            }

            for (int i = 0; i < data.materialItem.tokens.Count; i++)
            {
                TokenTypeValueItem tem = data.materialItem.tokens[i];
                //不满足金钱.
                if (MoneyManager.getInstance().GetMoneyValueByType(tem.type) < tem.num)
                {
                    return false;
                }
            }

            for (int i = 0; i < data.materialItem.goodses.Count; i++)
            {
                TokenTypeValueItem tem = data.materialItem.goodses[i];
                //不满物品.
                if (!CommonTools.IsSuperReachGoods(tem.type, tem.num, GoodsDataType.Material, true))
                {
                    return false;
                }
            }
            return true;
        }

        public void AddMakeUpgradeGodList(object param)
        {
            mMakeGod = param as List<MakeUpgradeItem>;
        }

        #endregion

        /// <summary>
        /// 装备基础宝石商店Id.
        /// </summary>
        public int mBaseGemShopID;

        /// <summary>
        /// 装备基础宝石列表
        /// </summary>
        private Dictionary<int, ItemCell> mBaseGems = new Dictionary<int, ItemCell>();

        /// <summary>
        /// Replaces all base gems with the message's list, keyed by the item's secondType. Because
        /// Dictionary.Add is used, two gems with the same secondType in one message throw
        /// ArgumentException.
        /// </summary>
        public void AddBaseGem(C0527_GoodsBaseGemListNotifyMessage msg)
        {
            mBaseGemShopID = msg.shopId;
            mBaseGems.Clear();
            for (int i = 0; i < msg.gemList.Count; i++)
            {
                ItemCell item = CommonTools.GetItemCell(msg.gemList[i], 1);
                mBaseGems.Add(item.data.secondType, item);
            }
        }

        public ItemCell GetBaseGem(int type)
        {
            if (mBaseGems.ContainsKey(type))
            {
                return mBaseGems[type];
            }
            return null;
        }


        /// <summary>
        /// 进阶材料.
        /// </summary>
        private Dictionary<int, EquipmentUpgradeItem> mFlyConsumes = new Dictionary<int, EquipmentUpgradeItem>(new Albenor.IntEqualityComparer());
        private Dictionary<int, EquipmentUpgradeItem> mFlyConsumes2 = new Dictionary<int, EquipmentUpgradeItem>(new Albenor.IntEqualityComparer());

        /// <summary>
        /// Merges by positionType and overwrites existing entries, while positions absent from the
        /// message are kept. containerType 3 fills mFlyConsumes and any other value fills
        /// mFlyConsumes2. A null or empty message changes nothing.
        /// </summary>
        public void UpdateFlyConsume(C0578_EquipmentUpgradeNotifyMessage msg)
        {
            if (msg == null || msg.upgradeItems == null || msg.upgradeItems.Count <= 0)
            {
                return;
            }

            for (int i = 0; i < msg.upgradeItems.Count; i++)
            {
                int itemIndex = msg.upgradeItems[i].positionType;
                if (msg.containerType == 3)
                {
                    if (mFlyConsumes.ContainsKey(itemIndex))
                    {
                        mFlyConsumes[itemIndex] = msg.upgradeItems[i];
                    }
                    else
                    {
                        mFlyConsumes.Add(msg.upgradeItems[i].positionType, msg.upgradeItems[i]);
                    }
                }
                else
                {
                    if (mFlyConsumes2.ContainsKey(itemIndex))
                    {
                        mFlyConsumes2[itemIndex] = msg.upgradeItems[i];
                    }
                    else
                    {
                        mFlyConsumes2.Add(msg.upgradeItems[i].positionType, msg.upgradeItems[i]);
                    }
                }
            }
        }

        /// <summary>
        /// containType 3 reads mFlyConsumes, and any other value reads mFlyConsumes2.
        /// </summary>
        public EquipmentUpgradeItem GetFlyConsume(int pos, int containType = 3)
        {
            if (containType == 3)
            {
                if (mFlyConsumes.ContainsKey(pos))
                {
                    return mFlyConsumes[pos];
                }
            }
            else
            {
                if (mFlyConsumes2.ContainsKey(pos))
                {
                    return mFlyConsumes2[pos];
                }
            }
            return null;
        }

        /// <summary>
        /// 是否进阶飞升红点.
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public bool IsFlyRed(int pos)
        {
            GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

            EquipmentUpgradeItem data = OutfitDataManager.GetInstance().GetFlyConsume(pos);

            if (data == null)
            {
                return false;
            }

            List<ItemCell> cells = CommonTools.GetItemCell(data.tokenAndGoodsLiteItem);

            if (cells == null || cells.Count <= 0)
            {
                return false;
            }


            for (int j = 0; j < cells.Count; j++)
            {
                //装备货币.
                if (cells[j].data.type == GoodsDataType.Token)
                {
                    if (RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(cells[j].data.goodsId) < cells[j].count)
                    {
                        return false;
                    }
                    continue;
                }
                else
                {
                    int totalNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(cells[j].data.goodsId);
                    if (totalNum < cells[j].count)
                    {
                        return false;
                    }
                }

            }
            return true;
        }
        /// <summary>
        /// Same requirement check as IsFlyRed, but the cost is looked up with containType 5, which
        /// reads mFlyConsumes2.
        /// </summary>
        public bool IsFlyRed2(int pos)
        {
            GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

            EquipmentUpgradeItem data = OutfitDataManager.GetInstance().GetFlyConsume(pos, 5);

            if (data == null)
            {
                return false;
            }

            List<ItemCell> cells = CommonTools.GetItemCell(data.tokenAndGoodsLiteItem);

            if (cells == null || cells.Count <= 0)
            {
                return false;
            }


            for (int j = 0; j < cells.Count; j++)
            {
                //装备货币.
                if (cells[j].data.type == GoodsDataType.Token)
                {
                    if (RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(cells[j].data.goodsId) < cells[j].count)
                    {
                        return false;
                    }
                    continue;
                }
                else
                {
                    int totalNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(cells[j].data.goodsId);
                    if (totalNum < cells[j].count)
                    {
                        return false;
                    }
                }

            }
            return true;
        }
    }
