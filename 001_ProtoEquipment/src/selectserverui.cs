/*
 * Lets the player pick a game server. Widget assembly binds the area and server containers to
 * their item prefabs and subscribes to server item events. OnStart stores the default area id,
 * subscribes to area changes and lists each area with a showable server. ShowLogin runs once
 * opening completes, repeats that list and fills servers for the current area. Selecting a server
 * records it, updates the main menu's current server, sends an SDK event and closes the screen;
 * OnStop clears both containers and unsubscribes from area changes.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons;
using Telvorio.Protocols.Outgoing;

public class SelectServerUI : ASteinUIBase
{
    /// <summary>
    /// Event code raised by ServerItem.OnSelectServer and matched in HandleOnItemEvent.
    /// </summary>
    public const int SERVER_ITEM_OP_SELECT = 0;

    private GameObjectWidget mServerListRoot;

    private ContainerWidget mAreaContainer;
    private ContainerWidget mServerContainer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.Type)
        {
            case SteinUIWidgetType.CONTAINER:
                if (widget.widgetGo.name == "area_container")
                {
                    mAreaContainer = widget as ContainerWidget;
                    mAreaContainer.SetPrefab(SteinGeneralUtils.EnsureComponent(LoadGameObject("AreaItem"), typeof(AreaItem)) as AreaItem);
                }

                if (widget.widgetGo.name == "server_container")
                {
                    mServerContainer = widget as ContainerWidget;
                    mServerContainer.SetPrefab(SteinGeneralUtils.EnsureComponent(LoadGameObject("ServerItem"), typeof(ServerItem)) as ServerItem);
                    // Only the server container's item events are subscribed here; a selection
                    // arrives as SERVER_ITEM_OP_SELECT.
                    mServerContainer.container.OnItemEvent += HandleOnItemEvent;
                }
                break;
            case SteinUIWidgetType.GAMEOBJECTWIDGET:

                switch (widget.widgetGo.name)
                {
                    case "server_list_root":
                        mServerListRoot = widget as GameObjectWidget;
                        break;
                }

                break;
            default:
                // Any other widget type is logged and left unbound.
                Debug.LogWarning("[" + widget.widgetGo.name + "]Ignored in post assemble");
                break;
        }
    }

    /// <summary>
    /// Default area id taken from OnStart's parameter; ShowLogin compares it with -999.
    /// </summary>
    int mDefaultAreaId = -1;

    private void HandleOnItemEvent(int eventOp, ASUIItemBase item)
    {
        switch (eventOp)
        {
            case SERVER_ITEM_OP_SELECT:
                {
                    var itemdata = item.GetData() as MGServerItem;
                    ServerInfoHelper.GetInstance().SelectServer(itemdata.ServerName);
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_UPDATE_CUR_SERVER, itemdata);

                    var event25 = new string[] { "10", "25", string.Empty };
                    SDKConnecterRoot.CallSDKEvent(event25);
                    
                    SelfClose();
                }
                break;
        }
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public override void OnStart(object param = null)
    {
        // The parameter must be a boxed int.
        mDefaultAreaId = (int)param;
        ServerInfoHelper.GetInstance().OnServerAreaChanged += HandleOnServerAreaChanged;
        List<MGServerArea> allAreaWithServer = new List<MGServerArea>();
        foreach (var area in ServerInfoHelper.GetInstance().AreaLst)
        {
            // An area is listed only if at least one of its servers has CanShow true; the Count
            // check just skips the search for empty areas.
            if (area.servers.Count > 0)
            {
                if (area.servers.Find(o => o.CanShow) != null)
                {
                    allAreaWithServer.Add(area);
                }
            }
        }

        mAreaContainer.SetContents(allAreaWithServer.ToArray());
    }

    private void HandleOnServerAreaChanged()
    {
        // Clearing first removes the previous area's items, and after the refill the enclosing
        // scroll view is dragged back to its start.
        mServerContainer.container.Clear();
        mServerContainer.SetContents(ServerInfoHelper.GetInstance().CurArea.servers.FindAll(o => o.CanShow).ToArray());
        mServerContainer.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
    }


    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        ShowLogin();
    }

    public override void OnStop(System.Object param = null)
    {
        mAreaContainer.container.Clear();
        mServerContainer.container.Clear();
        // This pairs with the += in OnStart, so the handler is removed when the screen stops.
        ServerInfoHelper.GetInstance().OnServerAreaChanged -= HandleOnServerAreaChanged;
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


    public void ShowLogin()
    {
        // The list root is made visible before the area and server lists are rebuilt.
        mServerListRoot.widgetGo.SetActive(true);
        List<MGServerArea> allAreaWithServer = new List<MGServerArea>();
        foreach (var area in ServerInfoHelper.GetInstance().AreaLst)
        {
            if (area.servers.Count > 0)
            {
                if (area.servers.Find(o => o.CanShow) != null)
                {
                    allAreaWithServer.Add(area);
                }
            }
        }

        mAreaContainer.SetContents(allAreaWithServer.ToArray());
        mServerContainer.container.Clear();
        // With the -999 sentinel, a fixed named area is selected first, so the following line
        // reads that area's servers instead of the previously current area.
        if (mDefaultAreaId == -999)
        {
            ServerInfoHelper.GetInstance().SelectArea("同步测试");
        }
        mServerContainer.SetContents(ServerInfoHelper.GetInstance().CurArea.servers.FindAll(o => o.CanShow).ToArray());
    }
}
