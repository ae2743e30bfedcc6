/*
 * A singleton, created on first use, that holds the state behind the gift box screens. Init takes
 * a box notify message and stores the pending unlock entries, the item cells to show and one
 * decomposed cell per goods id. It then calls Show, which opens the new-model screen for the first
 * pending unlock, or, when none remain, opens the gift box screen if any cells exist. GiftBoxItem
 * later looks up its decomposed cell through GetResolveGoods. Separately, AddItemList builds
 * GiftBoxData entries, tokens before goods, and either opens the box screen with them or sends
 * them as an update to the open screen.
 */
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// One box slot: GetGiftBoxData sets exactly one of TokenType and GoodsItem and leaves the other
/// null.
/// </summary>
public class GiftBoxData
{
    public ProtoCommon.TokenTypeValueItem TokenType;
    public ProtoGoodsCommon.GoodsBaseNumItem GoodsItem;
}

public class OPenGiftBoxManager {

    private static OPenGiftBoxManager mInstance = null;

    public List<ItemCell> mCells = new List<ItemCell>();

    private Dictionary<int, ItemCell> mResolveCells = new Dictionary<int, ItemCell>();

    /// <summary>
    /// Queue of unlocks still to announce; each Show call removes one entry from its front.
    /// </summary>
    private List<ProtoGoods.GoodsActiveItem> mActiveList = null;

    private List<ProtoCommon.TokenTypeValueItem> mTokenList = new List<ProtoCommon.TokenTypeValueItem>();
    private List<ProtoGoodsCommon.GoodsBaseNumItem> mGoodsList = new List<ProtoGoodsCommon.GoodsBaseNumItem>();

    private List<GiftBoxData> mGiftBoxData = new List<GiftBoxData>();

    /// <summary>
    /// Caps the GiftBoxData list. The add is allowed while the count is at most 11, so the list
    /// stops at 12 entries.
    /// </summary>
    private const int MAX_BOX_COUNT = 11;

    public static OPenGiftBoxManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new OPenGiftBoxManager();
        }

        return mInstance;
    }

    /// <summary>
    /// Clears the unlock queue, the item cells and the decomposed cells; the token, goods and
    /// GiftBoxData lists are left as they are.
    /// </summary>
    public void Clear()
    {
        if (mActiveList != null)
        {
            mActiveList.Clear();
        }
        
        mCells.Clear();
        mResolveCells.Clear();
    }

    public void Init(ProtoGoods.C0518_GoodsBoxNotifyMessage msg)
    {
        if (msg == null)
        {
            return;
        }

        // Only the reference is stored, so Show's removals also change the message's own list.
        mActiveList = msg.activeItems;

        mCells = CommonTools.GetItemCell(msg.items, true);

        mResolveCells.Clear();
        for (int i = 0; i < msg.resolveItems.Count; i++)
        {
            int goodsID = msg.resolveItems[i].goodsId;
            // Only the first cell converted from each entry is kept; entries that convert to
            // nothing are skipped.
            List<ItemCell> cells = CommonTools.GetItemCell(msg.resolveItems[i].liteItem);
            if (cells == null || cells.Count <= 0)
            {
                continue;
            }

            // Dictionary.Add throws if two entries share a goods id.
            mResolveCells.Add(goodsID, cells[0]);
        }

        Show();
    }

    public void InitmCell(List<ItemCell> mCell)
    {
        // Returns when mCells is null; otherwise it empties and refills the same list instance
        // with the given cells.
        if(mCells == null)
        {
            return;
        }

        mCells.Clear();
        mCells.AddRange(mCell);
    }

    public void Show()
    {
        if (mActiveList != null && mActiveList.Count > 0)
        {
            int type = mActiveList[0].type;
            int activeId = mActiveList[0].activeId;

            // The entry is removed before its screen opens, so each Show call announces the next
            // unlock; two entries need two calls before the box screen can open.
            mActiveList.RemoveAt(0);

            switch (type)
            {
                case (int)ProtoCommon.EUnitType.EUT_PARTNER:
                    {
                        ProtoPartner.PartnerBaseItem fellow = FellowManager.GetInst().GetFellow(activeId);
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, XBModuleDefine.DefineGamePlayUnLock.GET_NEW_MODEL, fellow);
                    } break;
                case (int)ProtoCommon.EUnitType.EUT_ANQI:
                    {
                        ProtoAnqi.AnqiDataItem anqi = AnQiManager.GetInst().GetAnQi(activeId);
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, XBModuleDefine.DefineGamePlayUnLock.GET_NEW_MODEL, anqi);
                    } break;
            }
        }
        else
        {
            // With no cells to display, the box screen is not opened.
            if(mCells.Count <= 0)
            {
                return;
            }
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOpenGiftBox.MOUDLE_ID, OpenGiftBoxModule.OPEN_GIFT_BOX_UI, null);
        }
    }

    public ItemCell GetResolveGoods(int goodsID)
    {
        if (mResolveCells.ContainsKey(goodsID))
        {
            return mResolveCells[goodsID];
        }

        return null;
    }

    public void AddItemList(ProtoGoodsCommon.TokenAndGoodsItem item)
    {
        List<ProtoCommon.TokenTypeValueItem> tokens = item.tokens;
        List<ProtoGoodsCommon.GoodsBaseNumItem> goods = item.goodses;

        // If the box screen is open, new tokens and goods are appended and the rebuilt list is
        // sent as an update; otherwise the lists start afresh with them and the screen is opened with it.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOpenGiftBox.MOUDLE_ID, OpenGiftBoxModule.OPEN_GIFT_BOX_UI))
        {
            // Incoming items are appended directly to what is already held, so the update carries
            // both old and new entries.
            mTokenList.AddRange(tokens);
            mGoodsList.AddRange(goods);

            GetGiftBoxData();

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOpenGiftBox.MOUDLE_ID, OpenGiftBoxModule.OPRN_BOX_UPDATE, mGiftBoxData);
        }
        else
        {
            mTokenList.Clear();
            mGoodsList.Clear();
            // Both helpers append every incoming item to the lists that were just cleared.
            ProcessTokenData(tokens);
            ProcessGoodsData(goods);
            GetGiftBoxData();

            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOpenGiftBox.MOUDLE_ID, OpenGiftBoxModule.OPEN_GIFT_BOX_UI, mGiftBoxData);
        }
    }

    private void ProcessTokenData(List<ProtoCommon.TokenTypeValueItem> tokens)
    {
        for (int i = 0; i < tokens.Count; i++)
        {
            bool isExist = false;

            ProtoCommon.TokenTypeValueItem data = tokens[i];
            if (!isExist)
            {
                mTokenList.Add(data);
            }
        }
    }

    private void ProcessGoodsData(List<ProtoGoodsCommon.GoodsBaseNumItem> goods)
    {
        for (int i = 0; i < goods.Count; i++)
        {
            bool isExist = false;

            ProtoGoodsCommon.GoodsBaseNumItem data = goods[i];
            if (!isExist)
            {
                mGoodsList.Add(data);
            }
        }
    }

    /// <summary>
    /// Rebuilds mGiftBoxData from scratch, tokens first and then goods, each wrapped on its own; 10
    /// tokens and 5 goods give 10 token slots and 2 goods slots.
    /// </summary>
    private void GetGiftBoxData()
    {
        if (mGiftBoxData != null)
        {
            mGiftBoxData.Clear();
        }

        for (int i = 0; i < mTokenList.Count; i++)
        {
            GiftBoxData itemData = new GiftBoxData();
            itemData.TokenType = mTokenList[i];
            itemData.GoodsItem = null;

            if (mGiftBoxData.Count <= MAX_BOX_COUNT)
            {
                mGiftBoxData.Add(itemData);
            }
        }

        for (int i = 0; i < mGoodsList.Count; i++)
        {
            GiftBoxData itemData = new GiftBoxData();
            itemData.TokenType = null;
            itemData.GoodsItem = mGoodsList[i];

            if (mGiftBoxData.Count <= MAX_BOX_COUNT)
            {
                mGiftBoxData.Add(itemData);
            }
        }
    }
}
