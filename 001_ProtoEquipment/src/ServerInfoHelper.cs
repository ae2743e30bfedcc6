/*
 * Keeps one shared list of server areas and tracks the chosen area and server. The list is built
 * from one of three server-list payloads: a JSON array, gateway area items, or a flat list of tree
 * nodes. Each refresh first clears the list and builds areas through CreateServerArea, which keeps
 * area names unique. It then calls UpdateCurServer to pick a current server and writes that
 * server's id and name back to the current user. Friend refreshes add an extra area of copies of
 * servers already in the list, so they only find anything after a server-list refresh. Gateway
 * addresses come from properties, and NextAddressIndex rotates through them.
 */
using System;
using System.Collections.Generic;
using ProtoGateWay;
using Albenor;
using Albenor.Commons;
using UnityEngine;
using GCloud;
using SimpleJson;
using Ionic.Crc;
using Ionic.Zip;
using Ionic.Zlib;
using System.Text;
using Telvorio.Protocols.Outgoing;

public class ServerInfoHelper
{
    /// <summary>
    /// Created on the first GetInstance call and reused after that.
    /// </summary>
    private static ServerInfoHelper _instance;

    public const int APP_ID = 13;

    public static int CHANNEL_ID = 4501;

    /// <summary>
    /// Loaded on first access through the PublishSetting property and cached after that.
    /// </summary>
    private PublishSetting publishSetting;
    /// <summary>
    /// Position in the gateway address array. It starts at 0 and only NextAddressIndex changes it.
    /// </summary>
    private int currentAddressIndex;
    private IProperties properties;
    public static string updaterVersionTocken = string.Empty;

    private MGServerArea mCurArea;
    private MGServerItem mCurServer;
    /// <summary>
    /// Order here is the order areas are searched and listed. Areas created with bFirst go to the
    /// front.
    /// </summary>
    private List<MGServerArea> mAreaList = new List<MGServerArea>();
    /// <summary>
    /// Keys are the names CreateServerArea actually stored, which may carry trailing spaces added
    /// to keep them unique.
    /// </summary>
    private Dictionary<string, MGServerArea> mNameToArea = new Dictionary<string, MGServerArea>();

    private ServerInfoHelper()
    {
       
    }

    public static ServerInfoHelper GetInstance()
    {
        if (_instance == null)
        {
            _instance = new ServerInfoHelper();
        }
        return _instance;
    }

    public PublishSetting PublishSetting
    {
        get
        {
            if (null == publishSetting)
            {
                publishSetting = PublishSetting.GetPublishSetting();
            }
            return publishSetting;
        }
    }

    protected IProperties Properties
    {
        get
        {
            if (null == properties)
            {
                properties = SteinResourceManager.GetInstance().Properties;
            }
            return properties;
        }
    }

    /// <summary>
    /// 下一个登录服地址
    /// </summary>
    public void NextAddressIndex()
    {
        // The array is read again on every call, so the wrap uses the current length. With three
        // addresses, index 2 becomes 3 and wraps to 0.
        string[] urls = GetGatewayUrls();
        ++currentAddressIndex;
        if (currentAddressIndex >= urls.Length)
        {
            currentAddressIndex = 0;
        }
    }

    /// <summary>
    /// 获取当前Gateway域名
    /// </summary>
    public string GATEWAY_URL
    {
        get
        {
            string[] urls = GetGatewayUrls();
            return urls[currentAddressIndex];
        }
    }

    public string[] GetGatewayUrls()
    {
        // The first property names the environment, and the list key is built from it. If it is
        // "local", the addresses come from "local.server.addresses".
        string currentServerEnv = Properties.GetString("application.gateway.current");
        string[] addressList = Properties.GetList<string>(
                string.Format("{0}.{1}", currentServerEnv, "server.addresses")).ToArray();
        return addressList;
    }

    /// <summary>
    /// 当前是否为内网环境
    /// </summary>
    public bool GATEWAY_LOCAL
    {
        get
        {
            string currentServerEnv = Properties.GetString("application.gateway.current");
            // Uses the same environment property as GetGatewayUrls, so "local" both marks the
            // inner network and picks the "local" address list.
            if (currentServerEnv.Equals("local"))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 选择内网地址,只获取第一个地址.
    /// </summary>
    public string GATEWAY_URL_INNER
    {
        get
        {
            // Returns only the first entry of the list from PublishSetting.
            string[] urls = PublishSetting.GetCurrentServers(false);
            return urls[0];
        }
    }

    public MGServerArea CurArea
    {
        get
        {
            return mCurArea;
        }
    }

    public MGServerItem CurServer
    {
        get
        {
            // Returns null whenever no area is selected, even if a server field is still set.
            // CurrentServer below returns the field unchecked.
            if (null == mCurArea)
            {
                return null;
            }
            return mCurServer;
        }
    }

    public MGServerItem CurrentServer { get { return mCurServer; } }

    public string CurServerIp
    {
        get
        {
            // The IP, port and route-flag getters log an error when nothing is selected. They
            // return null, or -1 for the port.
            if (null == mCurServer)
            {
                Debug.LogError("No server selected !");
                return null;
            }
            return mCurServer.Ip;
        }
    }

    public int CurServerPort
    {
        get
        {
            if (null == mCurServer)
            {
                Debug.LogError("No server selected !");
                return -1;
            }
            return mCurServer.Port;
        }
    }

    public string CurServerRouteFlag
    {
        get
        {
            if (null == mCurServer)
            {
                Debug.LogError("No server selected !");
                return null;
            }
            return mCurServer.RouteFlag;
        }
    }

    public List<MGServerArea> AreaLst
    {
        get
        {
            return mAreaList;
        }
    }

    public Dictionary<string, MGServerArea> AreaDic
    {
        get
        {
            return mNameToArea;
        }
    }

    /// <summary>
    /// Each JSON area gives "name" and "servers". When both "type" and "serverId" are present and
    /// type is "1", serverId becomes the area's default, which UpdateCurServer uses as a fallback.
    /// </summary>
    public void RefreshServerAreas(JsonArray jServerAreas)
    {
        ReleaseServerList();

        // An empty array leaves the list cleared and the selection null. The user's saved server
        // is left unchanged.
        if (jServerAreas.Count == 0)
        {
            return;
        }

        foreach (JsonObject jArea in jServerAreas)
        {
            MGServerArea area = CreateServerArea(jArea["name"].ToString());
            if (jArea.ContainsKey("type") && jArea.ContainsKey("serverId"))
            {
                if (jArea["type"].ToString().Equals("1"))
                {
                    area.defaultServerID = jArea["serverId"].ToString();
                }
            }
            area.Setup(jArea["servers"] as JsonArray);
        }

        // Prefers the user's saved server id. The selected server is then written back, so user
        // data matches the selection even when a fallback was chosen.
        UpdateCurServer(ClientUserData.CurUser.serverId);
        if(mCurServer != null)
        {
            ClientUserData.CurUser.serverId = mCurServer.ServerId;
            ClientUserData.CurUser.serverName = mCurServer.ServerName;
        }
    }

    /// <summary>
    /// Adds a friend area at the front with id -999. For each friend, the first server in any area
    /// whose id matches is copied. Career, role level, nickname, figure URL and role id are joined
    /// with commas into ServerDesc. Friends whose server is not listed are skipped.
    /// </summary>
    public void RefreshServerSDKFriend(JsonArray jServerFriend)
    {
        try
        {
            if (jServerFriend.Count > 0)
            {
                // The area is created before any match is found, so it can stay empty. Any
                // exception is logged, and whatever was added before it stays in place.
                MGServerArea area = CreateServerArea(ManualLangCommon.GetString(1001081), true);
                area.id = -999;
                foreach (JsonObject friendJson in jServerFriend)
                {
                    MGServerItem serverItem = null;
                    foreach (var key in mAreaList)
                    {
                        serverItem = key.servers.Find(o =>
                        {
                            return o.ServerId.Equals(friendJson["serverId"].ToString());
                        });
                        if (serverItem != null)
                        {
                            break;
                        }
                    }
                    if (serverItem != null)
                    {
                        MGServerItem item = new MGServerItem(serverItem);
                        item.ServerDesc = friendJson["career"].ToString() + "," + friendJson["roleLevel"].ToString() + "," + friendJson["nickName"].ToString() + "," + friendJson["figureurl"].ToString() + "," + friendJson["roleId"].ToString();
                        area.AddServer(item);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("RefreshServerSDKFriend : " + e);
        }
    }

    /// <summary>
    /// Builds areas from a flat node list. A leaf joins the area whose id equals its ParentId, so a
    /// leaf that comes before its category node finds no area and is dropped.
    /// </summary>
    public void RefreshServer( List<NodeWrapper> pNodeList )
    {
        ReleaseServerList();
        MGServerArea recommendArea = null;
        MGServerArea userArea = null;
        for (int i = 0; i < pNodeList.Count; i++)
        {
            NodeWrapper pOptionalNode = pNodeList[i];
            TreeNodeBase tTreeNodeBase = pOptionalNode.GetNode();

            if (tTreeNodeBase is LeafNode)
            {
                LeafNode pLeaf = tTreeNodeBase as LeafNode;
                MGServerArea pArea = mAreaList.Find(o => o.id == pLeaf.ParentId);
                if (pArea != null)
                {
                    MGServerItem item = new MGServerItem(pLeaf);
                    pArea.AddServer(item);

                    // The same item instance also goes into the recommend area, which is created
                    // on the first recommended leaf.
                    if ((pLeaf.Tag & TreeNodeTag.Recommend) != 0)
                    {
                        if (recommendArea == null)
                        {
                            recommendArea = CreateServerArea(ManualLangCommon.GetString(1001117), true);
                        }
                        recommendArea.AddServer(item);
                    }

                    // Servers where the user has at least one role are also collected into a
                    // separate area.
                    if (pLeaf.RoleCollection != null && pLeaf.RoleCollection.RoleInfos != null && pLeaf.RoleCollection.RoleInfos.Count > 0)
                    {
                        if (userArea == null)
                        {
                            userArea = CreateServerArea(ManualLangCommon.GetString(1001118), true);
                        }
                        userArea.AddServer(item);
                    }
                }
            }
            else if (tTreeNodeBase is CategoryNode)
            {
                CategoryNode categoryNode = tTreeNodeBase as CategoryNode;
                // Only categories with a positive ParentId become areas. Limited categories are
                // skipped for non-whitelist users, which also drops their leaves.
                if (categoryNode.ParentId > 0)
                {
                    if ((categoryNode.Tag & TreeNodeTag.Limited) != 0
                        && ClientUserData.CurUser.userType != ClientUserData.UserType.WhiteList)
                    {
                        continue;
                    }
                    // Inserting at the front reverses the order: categories A, B, C end up listed
                    // as C, B, A.
                    MGServerArea area = CreateServerArea(categoryNode.Name, true);
                    area.id = categoryNode.Id;
                }
            }
        }

        if (recommendArea != null)
        {
            mAreaList.Remove(recommendArea);
            mAreaList.Insert(0, recommendArea);
        }

        // The roles area is taken out before UpdateCurServer runs. This way the selection resolves
        // to a category or recommend area, and the fallback never picks the roles area.
        if (userArea != null)
        {
             mAreaList.Remove(userArea);
        }
        
        UpdateCurServer(ClientUserData.CurUser.serverId);
        if (userArea != null)
        {
            // Put back at index 0, so the final order is roles area, recommend area, then
            // categories. The roles area stays in AreaDic the whole time.
            mAreaList.Insert(0, userArea);
        }

        if (mCurServer != null)
        {
            ClientUserData.CurUser.serverId = mCurServer.ServerId;
            ClientUserData.CurUser.serverName = mCurServer.ServerName;
        }
    }

    public void RefreshServerAreas(List<ProtoGateWay.AreaItem> pAreas)
    {
        ReleaseServerList();

        // A null or empty list only clears the current state.
        if (pAreas == null || pAreas.Count == 0)
        {
            return;
        }

        foreach (ProtoGateWay.AreaItem pAi in pAreas)
        {
            MGServerArea area = CreateServerArea(pAi.name);
            area.Setup(pAi.servers);
        }

        UpdateCurServer(ClientUserData.CurUser.serverId);
        if(mCurServer != null)
        {
            ClientUserData.CurUser.serverId = mCurServer.ServerId;
            ClientUserData.CurUser.serverName = mCurServer.ServerName;
        }
    }

    /// <summary>
    /// Works like the JSON friend refresh, reading typed fields instead. It does nothing while
    /// SDKConnecterRoot.sChecking is set.
    /// </summary>
    public void RefreshServerSDKFriend(List<PlayFriendItem> pFriends)
    {
        try
        {
            if (pFriends != null && pFriends.Count > 0 && !SDKConnecterRoot.sChecking)
            {
                MGServerArea area = CreateServerArea(ManualLangCommon.GetString(1001081), true);
                area.id = -999;
                foreach (PlayFriendItem pFriend in pFriends)
                {
                    MGServerItem serverItem = null;
                    foreach (var key in mAreaList)
                    {
                        serverItem = key.servers.Find(o =>
                        {
                            return o.ServerId.Equals(pFriend.serverId.ToString());
                        });
                        if (serverItem != null)
                        {
                            break;
                        }
                    }
                    if (serverItem != null)
                    {
                        MGServerItem item = new MGServerItem(serverItem);
                        item.ServerDesc = pFriend.career.ToString() + "," + pFriend.roleLevel.ToString() + "," + pFriend.nickName + "," + pFriend.figureurl + "," + pFriend.roleId.ToString();
                        area.AddServer(item);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("RefreshServerSDKFriend : " + e);
        }
    }

    public event SteinSimpleDele OnServerAreaChanged;

    /// <summary>
    /// Raised only from SelectArea.
    /// </summary>
    protected void InvokeOnServerAreaChangedEvent()
    {
        if (null != OnServerAreaChanged)
        {
            OnServerAreaChanged();
        }
    }

    /// <summary>
    /// Changes only the area. The current server may still belong to the previous area until
    /// SelectServer is called.
    /// </summary>
    public void SelectArea(string name)
    {
        if (mNameToArea.ContainsKey(name))
        {
            mCurArea = mNameToArea[name];
            InvokeOnServerAreaChangedEvent();
        }
        else
        {
            Debug.LogWarning("Try select invalid area [" + name + "]");
        }
    }

    public void SelectServer(string name)
    {
        if (null == mCurArea)
        {
            Debug.LogError("Can not select server,select area first");
            return;
        }

        // Matches the first server in the current area with this display name. On a miss the field
        // is already null, so the previous selection is lost and user data is left as it was.
        mCurServer = mCurArea.servers.Find(X => X.ServerName == name);
        if (null == mCurServer)
        {
            Debug.LogWarning("Try select invalid area [" + name + "]");
            return;
        }
        ClientUserData.CurUser.serverId = mCurServer.ServerId;
        ClientUserData.CurUser.serverName = mCurServer.ServerName;

        // After the user's server is updated, the join state of GameMainRoleEnterManager is reset.
        GameMainRoleEnterManager.GetInstance().ResetJoinState();
    }

    /// <summary>
    /// Pads duplicate names with spaces until they are unique: a second "S1" becomes "S1 " and a
    /// third becomes "S1  ". Callers needing the key must read the returned area's name.
    /// </summary>
    public MGServerArea CreateServerArea(string name, bool bFirst = false)
    {
        MGServerArea pArea = new MGServerArea();
        while (mNameToArea.ContainsKey(name))
        {
            name += " ";
        }
        pArea.name = name;
        mNameToArea.Add(name, pArea);
        if (bFirst)
        {
            mAreaList.Insert(0, pArea);
        }
        else
        {
            mAreaList.Add(pArea);
        }
        return pArea;
    }

    public void AddServerItem(string area, MGServerItem item)
    {
        // Here the name is used as the exact key. When the area is new, CreateServerArea stores it
        // unchanged, so the lookup below succeeds.
        if (!mNameToArea.ContainsKey(area))
        {
            CreateServerArea(area);
        }
        mNameToArea[area].servers.Add(item);
    }

    /// <summary>
    /// First pass: the first area, in list order, holding a visible server with this id wins, and
    /// both fields are set.
    /// </summary>
    public void UpdateCurServer(string serverId)
    {
        if (!string.IsNullOrEmpty(serverId))
        {
            foreach (MGServerArea pArea in mAreaList)
            {
                MGServerItem item = pArea.servers.Find(X => X.ServerId == serverId && X.CanShow);

                if (null != item)
                {
                    mCurArea = pArea;
                    mCurServer = item;
                    return;
                }
            }
        }

        Debug.LogWarning("Using default server !");
        // Fallback: the first area with any visible server. If none exists, the area becomes null
        // and the server field keeps its earlier value.
        mCurArea = mAreaList.Find(
            o => o.servers.Find(p => p.CanShow) != null);

        if (mCurArea != null)
        {
            if (!string.IsNullOrEmpty(mCurArea.defaultServerID))
            {
                // The area's default server is used when present, without checking CanShow.
                MGServerItem item = mCurArea.servers.Find(o => o.ServerId == mCurArea.defaultServerID);
                if (item != null)
                {
                    mCurServer = item;
                    return;
                }
            }

            List<MGServerItem> lst = mCurArea.servers.FindAll(p => p.CanShow);
            // Unity's integer Random.Range excludes the maximum, so with 3 visible servers it
            // picks index 0, 1 or 2.
            mCurServer = lst[UnityEngine.Random.Range(0, lst.Count)];
        }
    }

    /// <summary>
    /// Clears both collections and the selection without raising OnServerAreaChanged.
    /// </summary>
    public void ReleaseServerList()
    {
        if (null != mAreaList)
        {
            mAreaList.Clear();
        }

        if (null != mNameToArea)
        {
            mNameToArea.Clear();
        }

        mCurArea = null;
        mCurServer = null;
    }
}
