/*
 * Runs the shop window. One side lists the shop's goods from a C0470 shop-info response, and the
 * other shows the player's bag, where items can be picked for sale. OnStart stores the response
 * and subscribes to bag events. ManualAssembleUI wires templates into the containers found during
 * widget assembly. OnOpenComplete closes an open role bag, fills both lists and starts guide
 * steps. Selling is a mode: ClickSellBtn shows the confirm and cancel buttons, bag clicks add or
 * remove entries in GoodsIDs, and ClickConfirmBtn sends message 509 with the chosen IDs and
 * resets. OnStop unsubscribes, and OnCloseComplete reopens the role bag if it was closed on open.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoGoods;
using ProtoShop;
using Albenor.Commons.Network;
using UnityEngine;
using Object = System.Object;
using Random = UnityEngine.Random;

public class ShopUI : ASteinUIBase
{
    WrapContainerWidget roleBagContainer;
    ContainerWidget GoodsItemContainer;
    UIScrollView scrollView;
    UIScrollView itemScrollView;

    UILabel bagCapacityText;

    UILabel mTotalSellPrice;

    UILabel mSellLabel;

    ButtonWidget mBtnSell;
    ButtonWidget mBtnConfirm;
    ButtonWidget mBtnCancel;
    ButtonWidget mBtnClose;
    UISprite mCoinSprite;

    /// <summary>
    /// Bag items picked for sale, keyed by ItemCell.instanceId so each instance is counted once
    /// however often it is clicked.
    /// </summary>
    public Dictionary<string, ItemCell> GoodsIDs = new Dictionary<string, ItemCell>();

    /// <summary>
    /// Set in OnStart and read in OnOpenComplete and InitBagData, so OnStart must run before the
    /// window finishes opening.
    /// </summary>
    C0470_ShopInfoRespMessage mMsg0470;
    CommonTokenHelper currencyHelper;

    GameObject mNoGoods;
    /// <summary>
    /// Sum of sellPrice times count over GoodsIDs, rebuilt from scratch after each bag click.
    /// </summary>
    public int TotalPrice;
    BagGoodsType curBagType;

    /// <summary>
    /// Records whether the role bag was open when the shop opened, so OnCloseComplete can reopen
    /// it.
    /// </summary>
    bool mOpenRoleBag;

    public override void OnStart(object param = null)
    {
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += HandleRoleBagUpdateEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += HandleItemNumChangeEvt;
        // Starts with every sell control hidden except the Sell button.
        SetBtnEnable(mBtnSell.widgetGo.gameObject);

        mMsg0470 = param as C0470_ShopInfoRespMessage;

        mTotalSellPrice.text = "0";
        TotalPrice = 0;
        GoodsIDs.Clear();
    }

    /// <summary>
    /// Guide 2009 step 5 points at the close button, with GuideClose as its callback; nothing
    /// happens unless that step is open.
    /// </summary>
    public void PlayCloseGuide()
    {
        if (!PlayerGuideManager.GetInstance().GuideIsOpen(2009, 5))
        {
            return;
        }
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBtnClose.widgetGo, GuideClose, 2009, 5);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Reset on every open so a previous session's state does not reopen the bag.
        mOpenRoleBag = false;
        ASteinUIBase baseUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag);
        if (baseUI != null)
        {
            mOpenRoleBag = true;
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag);
        }

        currencyHelper.Init(mMsg0470.showTokenTypes);
        InitBagData();
        // Opens the chat overlay with this window as its parameter; OnStop closes it again.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_EVERYUI_CHAT, this);
        ShowPlayGuide();
    }

    private void ShowPlayGuide()
    {
        if (!PlayerGuideManager.GetInstance().GuideIsOpen(2009, 3))
        {
            return;
        }
        StartCoroutine(GuideOcc());
    }

    /// <summary>
    /// Waits 0.2 seconds of scaled game time before looking up the guided item. It then finds the
    /// shop cell whose goodsId equals the guide step's value parsed as an int, scrolls to it and
    /// attaches guide 2009 step 3 to its buy button.
    /// </summary>
    private System.Collections.IEnumerator GuideOcc()
    {
        yield return new WaitForSeconds(0.2f);
        if (GoodsItemContainer == null)
        {
            yield break;
        }
        GoodsItem item = GoodsItemContainer.container.FindItem(o => (o.GetData() as ShopItemInfoItem).goodsBaseItem.item.commonItem.goodsId == int.Parse(PlayerGuideManager.GetInstance().GetPlayerGuide(2009, 3).value)) as GoodsItem;
        if (item == null)
        {
            yield break;
        }
        // Scroll position is (id + 1) / cell count. For example, id 4 among 10 cells gives 0.5.
        itemScrollView.verticalScrollBar.value = (item.id + 1) / (float)GoodsItemContainer.container.Count;
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(item.buyObj, item.ClickBuyBtn, 2009, 3);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "bag_container":
                roleBagContainer = widget as WrapContainerWidget;
                break;
            case "Left_GoodsItem":
                GoodsItemContainer = widget as ContainerWidget;
                break;
            case "capacity_label":
                bagCapacityText = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TotalSellPriceLabel":
                mTotalSellPrice = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SellLabel":
                mSellLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "token_component":
                // The token helper is added at runtime to the "token_component" widget, and
                // currencyHelper is filled with the token types from the response in
                // OnOpenComplete.
                currencyHelper = widget.widgetGo.AddComponent<CommonTokenHelper>();
                break;
            case "SellButton":
                mBtnSell = widget as ButtonWidget;
                break;
            case "CancelButton":
                mBtnCancel = widget as ButtonWidget;
                break;
            case "ConfirmButton":
                mBtnConfirm = widget as ButtonWidget;
                break;
            case "CloseButton":
                mBtnClose = widget as ButtonWidget;
                break;
            case "SellCoinSprite":
                mCoinSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "NoGoods":
                mNoGoods = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        roleBagContainer.container.OnItemEvent += HandleOnBagGridItemEvent;

        ShopBagContainerGrid bagGrid = Module.LoadGameObject("GOODS_CONTAINER_GRID").EnsureComponent<ShopBagContainerGrid>();
        roleBagContainer.SetPrefab(bagGrid);
        // GetComponentInParent searches the widget's own GameObject and then its ancestors.
        // itemScrollView is what GuideOcc scrolls.
        scrollView = roleBagContainer.widgetGo.GetComponentInParent<UIScrollView>();
        itemScrollView = GoodsItemContainer.widgetGo.GetComponentInParent<UIScrollView>();

        GoodsItem goodsItem = Module.LoadGameObject("ItemTemplate").EnsureComponent<GoodsItem>();
        GoodsItemContainer.SetPrefab(goodsItem);

        SetItemInContainer(true);
    }
    public override String DefaultLayer { get { return XBModuleDefine.LAYER_MAIN; } }
    public override String Displayer { get { return XBModuleDefine.DISPLAYER_MAIN; } }
    public override Boolean FullScreen { get { return true; } }
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.NONE; }
    }

    public override void OnStop(object param = null)
    {
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= HandleRoleBagUpdateEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= HandleItemNumChangeEvt;
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_EVERYUI_CHAT);
        roleBagContainer.container.Clear();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        if (mOpenRoleBag)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag);
        }

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.Oper_Update);
        }
    }

    /// <summary>
    /// Selection handler for bag clicks. SingleClickItem adds the cell if it is not yet picked,
    /// SingleClickUpItem removes it, and any other code only recomputes. The total is then summed
    /// again from every picked cell. For example, a cell with sellPrice 10 and count 3 and another
    /// with sellPrice 5 and count 1 give 35.
    /// </summary>
    private void HandleOnBagGridItemEvent(Int32 eventOp, ASUIItemBase item)
    {
        var goodsItem = item.GetData() as ItemCell;
        if ((ShopBagOp)eventOp == ShopBagOp.SingleClickItem)
        {
            if (!GoodsIDs.ContainsKey(goodsItem.instanceId))
            {
                GoodsIDs.Add(goodsItem.instanceId, goodsItem);
            }
        }
        else if ((ShopBagOp)eventOp == ShopBagOp.SingleClickUpItem)
        {
            if (GoodsIDs.ContainsKey(goodsItem.instanceId))
            {
                GoodsIDs.Remove(goodsItem.instanceId);
            }
        }

        TotalPrice = 0;
        foreach (var good in GoodsIDs.Values)
        {
            TotalPrice += (good.data.sellPrice * good.count);
        }
        mTotalSellPrice.text = TotalPrice.ToString();
    }


    /// <summary>
    /// Shows "count/capacity" (for example "12/40"), resets the bag to the All filter, fills the
    /// shop list, tags every shop cell with the shop ID, and finally clicks the buy button of the
    /// goods given by locationGoodsId.
    /// </summary>
    private void InitBagData()
    {
        int capacity = RoleCharacter.GetInstance().RolePlayer.itemManager.cellCount;
        int count = RoleCharacter.GetInstance().RolePlayer.itemManager.itemCount;

        bagCapacityText.text = count + "/" + capacity;
        OnShowAll();

        List<ShopItemInfoItem> goodsLists = mMsg0470.shopItemInfoItemList;
        if (goodsLists != null)
        {
            GoodsItemContainer.SetContents(goodsLists.ToArray(), -1);
            GoodsItemContainer.container.Reposition();
        }
        if (GoodsItemContainer != null)
        {
            for (int index = 0; index < GoodsItemContainer.container.Count; index++)
            {
                var wss = GoodsItemContainer.container.GetItem(index) as GoodsItem;
                wss.SetShopId(mMsg0470.shopId);
            }
        }

        // A locationGoodsId of zero or less means no goods should be selected automatically.
        if (mMsg0470.locationGoodsId <= 0)
        {
            return;
        }

        for (int i = 0; i < mMsg0470.shopItemInfoItemList.Count; i++)
        {
            ShopItemInfoItem item= mMsg0470.shopItemInfoItemList[i];
            if (item.goodsBaseItem.item.commonItem.goodsId== mMsg0470.locationGoodsId)
            {
                // Uses list index i as the container index, relying on SetContents having kept the
                // list's order. Only the first match is clicked.
                GoodsItem temp = GoodsItemContainer.container.GetItem(i) as GoodsItem;
                temp.ClickBuyBtn();
                break;
            }
        }
    }

    /// <summary>
    /// Hides all six sell controls, then shows only the objects passed in; with no arguments
    /// everything stays hidden.
    /// </summary>
    public void SetBtnEnable(params GameObject[] go)
    {
        NGUITools.SetActive(mTotalSellPrice.gameObject, false);
        NGUITools.SetActive(mCoinSprite.gameObject, false);
        NGUITools.SetActive(mBtnSell.widgetGo, false);
        NGUITools.SetActive(mBtnConfirm.widgetGo, false);
        NGUITools.SetActive(mBtnCancel.widgetGo, false);
        NGUITools.SetActive(mSellLabel.gameObject, false);
        for (int i = 0; i < go.Length; i++)
        {
            NGUITools.SetActive(go[i], true);
        }
    }

    public void ClickSellBtn()
    {
        // ItemIsBuyState is static, so every ShopBagItem sees the switch into sell mode at once.
        ShopBagItem.ItemIsBuyState = true;
        SetItemInContainer(true);
        SetItemDuiGouEnable(false);
        NGUITools.SetActive(mBtnSell.widgetGo, false);
        NGUITools.SetActive(mBtnConfirm.widgetGo, true);
        NGUITools.SetActive(mBtnCancel.widgetGo, true);
        NGUITools.SetActive(mSellLabel.gameObject, true);
        NGUITools.SetActive(mTotalSellPrice.gameObject, true);
        NGUITools.SetActive(mCoinSprite.gameObject, true);
    }

    public void ClickConfirmBtn()
    {
        // With nothing picked the click is ignored, and the sell mode stays as it is.
        if (GoodsIDs.Count == 0) return;

        SetBtnEnable(mBtnSell.widgetGo.gameObject);

        var req = new C0509_GoodsSellReqMessage();

        // IDs are joined with a trailing comma. For example, picks "a1" and "b2" give "a1,b2,", in
        // the dictionary's enumeration order.
        req.goodsInstanceIds = string.Empty;
        foreach (string temp in GoodsIDs.Keys)
        {
            req.goodsInstanceIds += temp + ",";
        }
        Notification notify = GameServerHelper.GetInstance().GetMessage(509);
        notify.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notify);

        // Local selection is cleared right after sending, without waiting for any reply.
        GoodsIDs.Clear();
        TotalPrice = 0;
        mTotalSellPrice.text = "0";

        SetItemInContainer(false);
        ShopBagItem.ItemIsBuyState = false;
    }

    /// <summary>
    /// Shows or hides the MengbanSprite overlay only on cells that cannot be sold: those with no
    /// data or a sellPrice of zero or less. Sellable cells and cells with no goodsData are left
    /// untouched. GetComponentsInChildren without arguments skips inactive children.
    /// </summary>
    public void SetItemInContainer(bool IsActive)
    {
        ShopBagItem[] bagItems = roleBagContainer.container.transform.GetComponentsInChildren<ShopBagItem>();
        for (int i = 0; i < bagItems.Length; i++)
        {
            ItemCell cell = bagItems[i].goodsData;
            if (cell != null)
            {
                if (cell.data == null)
                {
                    bagItems[i].transform.Find("MengbanSprite").gameObject.SetActive(IsActive);
                }
                else if (cell.data.sellPrice <= 0)
                {
                    bagItems[i].transform.Find("MengbanSprite").gameObject.SetActive(IsActive);
                }
            }
        }
    }

    /// <summary>
    /// Sets the DuiGouSprite child on every active bag cell, not only on picked ones.
    /// </summary>
    public void SetItemDuiGouEnable(bool enable)
    {
        ShopBagItem[] bagItems = roleBagContainer.container.transform.GetComponentsInChildren<ShopBagItem>();
        for (int i = 0; i < bagItems.Length; i++)
        {
            bagItems[i].transform.Find("DuiGouSprite").gameObject.SetActive(enable);
        }
    }

    /// <summary>
    /// Same reset as after a confirmed sale, but no message is sent and the check marks are also
    /// hidden.
    /// </summary>
    public void ClickCancelBtn()
    {
        SetBtnEnable(mBtnSell.widgetGo.gameObject);
        GoodsIDs.Clear();
        mTotalSellPrice.text = "0";
        TotalPrice = 0;
        SetItemInContainer(false);
        SetItemDuiGouEnable(false);
        ShopBagItem.ItemIsBuyState = false;
    }

    /// <summary>
    /// Closes the role bag and then the shop window.
    /// </summary>
    void GuideClose()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag);
        ClickCloaseBtn();
    }

    public void ClickCloaseBtn()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_MAIN);
    }

    /// <summary>
    /// Any bag update rebuilds with the All filter, since OnShowAll resets curBagType, and then
    /// refreshes the capacity label.
    /// </summary>
    void HandleRoleBagUpdateEvt()
    {
        OnShowAll();
        int capacity = RoleCharacter.GetInstance().RolePlayer.itemManager.cellCount;
        int count = RoleCharacter.GetInstance().RolePlayer.itemManager.itemCount;
        bagCapacityText.text = count + "/" + capacity;
    }

    /// <summary>
    /// Only count changes that bring a cell to zero refresh the capacity label; other changes leave
    /// it alone.
    /// </summary>
    void HandleItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (type == ItemCellUpdateType.Count)
        {
            if (cell.count == 0)
            {
                int capacity = RoleCharacter.GetInstance().RolePlayer.itemManager.cellCount;
                int count = RoleCharacter.GetInstance().RolePlayer.itemManager.itemCount;
                bagCapacityText.text = count + "/" + capacity;
            }
        }
    }

    public void OnShowAll()
    {
        curBagType = BagGoodsType.All;
        roleBagContainer.SetContents(GetGoodsLists().ToArray(), -1);
        roleBagContainer.container.Reposition();
    }

    /// <summary>
    /// Each filter sets curBagType first, because GetGoodsLists reads it to choose which cells to
    /// show.
    /// </summary>
    public void OnShowEquipment()
    {
        curBagType = BagGoodsType.Equipment;
        roleBagContainer.SetContents(GetGoodsLists().ToArray(), -1);
        roleBagContainer.container.Reposition();
    }

    public void OnShowGem()
    {
        curBagType = BagGoodsType.Gem;
        roleBagContainer.SetContents(GetGoodsLists().ToArray(), -1);
        roleBagContainer.container.Reposition();
    }

    public void OnShowOthers()
    {
        curBagType = BagGoodsType.Others;
        roleBagContainer.SetContents(GetGoodsLists().ToArray(), -1);
        roleBagContainer.container.Reposition();
    }

    /// <summary>
    /// Groups the bag cells into rows of five for the wrap container. It also shows mNoGoods when
    /// no cell is both non-empty and unlocked. Empty cells still get a slot in the rows.
    /// </summary>
    private List<List<ItemCell>> GetGoodsLists()
    {
        List<List<ItemCell>> lists = new List<List<ItemCell>>();
        List<ItemCell> itemCells = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByBagType(curBagType);
        List<ItemCell> list = null;
        for (int i = 0; i < itemCells.Count; i++)
        {
            // Locked cells are dropped, unless the list has only one cell.
            if (itemCells[i].isLock && itemCells.Count > 1) continue;
            // Row breaks follow the index in itemCells, and skipped locked cells still count. For
            // example, 7 cells with index 2 locked give rows of 4 and 2. A locked first cell gives
            // rows of 4 (indexes 1 to 4) and then 5.
            if (i % 5 == 0 || list == null)
            {
                list = new List<ItemCell>();
                lists.Add(list);
            }
            if (list != null)
            {
                list.Add(itemCells[i]);
            }
        }
        if (mNoGoods != null)
        {
            mNoGoods.SetActive(false);
            // The check runs over all of itemCells, not over the rows built, so it does not depend
            // on the skipping above.
            var firstItem = itemCells.Find(o => !o.IsEmpty && !o.isLock);
            if (firstItem == null)
            {
                mNoGoods.SetActive(true);
            }
        }
        return lists;
    }
}
