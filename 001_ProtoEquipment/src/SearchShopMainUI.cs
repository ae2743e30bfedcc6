/*
 * Main explore shop panel, opened with a C1030 panel response; it closes itself when opened
 * without one. OnOpenComplete fills the grid from the response list and, for group 2 or 1, asks
 * another module to show an extra panel. The help button sends request 1032 for the same group.
 * UpdateItem swaps one entry's data when the module forwards a finished exploration.
 */
using UnityEngine;

public class SearchShopMainUI : ASteinUIBase {
    ContainerWidget mShopGrid;

    ProtoExplore.C1030_ExplorePanelRespMessage resp;

    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            SelfClose();
            return;
        }
        // resp stays null if param is some other type; OnOpenComplete and OnHelpClick both read
        // it.
        resp = param as ProtoExplore.C1030_ExplorePanelRespMessage;
    }


    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mShopGrid.SetContents(resp.list.ToArray());
        mShopGrid.container.Reposition();
        // Group 2 calls the championship module with operation 42, group 1 opens the partner
        // challenge energy panel, and any other group does neither.
        if (resp.groupId == 2)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChampionship.MODULE_ID, 42, null);
        }
        else if (resp.groupId == 1)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePartnerChallenge.MODULE_ID, XBModuleDefine.DefinePartnerChallenge.OP_DISPLAY_ENERGY_PANEL, null);
        }
    }

    public override void OnStop(object param = null)
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The grid's prefab is set here; SetContents in OnOpenComplete builds the SearchShopItem
        // entries from it.
        var shopItem = SteinGeneralUtils.EnsureComponent<SearchShopItem>(Module.LoadGameObject("SearchShopItem"));
        mShopGrid.SetPrefab(shopItem);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "shopGrid":
                mShopGrid = widget as ContainerWidget;
                break;
            case "HelpBtn":
                UIEventListener.Get(widget.widgetGo).onClick = OnHelpClick;
                break;
        }
    }

    public void OnHelpClick(GameObject pObj)
    {
        ProtoExplore.C1032_ExploreDetailReqMessage message = new ProtoExplore.C1032_ExploreDetailReqMessage();
        message.groupId = resp.groupId;
        var mRpcNotification = GameServerHelper.GetInstance().GetMessage(1032);
        mRpcNotification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(mRpcNotification);
    }


    public void UpdateItem(ProtoExplore.ExploreDetailItem detailItem)
    {
        // Linear search by exploreId; only the first match is refreshed, and if none matches
        // nothing changes.
        for (int i = 0; i < mShopGrid.container.Count; i++)
        {
            var item = mShopGrid.container.GetItem(i) as SearchShopItem;
            if ((item.GetData() as ProtoExplore.ExploreDetailItem).exploreId == detailItem.exploreId)
            {
                item.SetContent(detailItem);
                break;
            }
        }
    }

}
