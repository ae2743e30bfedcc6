/*
 * Shows the small map for a guild battle scene. Widgets are captured by name as the UI assembles,
 * and the map's world extent, sprite size and offset are read from the ClientSceneMapData on the
 * map widget. OnStart takes the battle's map response and places marker copies for the guilds,
 * pillars, blocks and the jump point, converting each world position onto the map sprite. Update
 * moves and rotates the player marker every frame. Clicking the map converts the click back into a
 * world position and starts auto-navigation. The movement controller calls UpdatePlayerPos to
 * redraw the dotted route.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LormeZa.Move;
using UnityEngine;

public class UnionCityMapUI : ASteinUIBase
{
    # region 控件
    /// <summary>当前地图名</summary>
    private UILabel mMapName;
    /// <summary>帮派</summary>
    private GameObject mAttachUnionTpl;
    /// <summary>地图传送点</summary>
    private GameObject mMapTransitTpl;
    /// <summary>防守帮派</summary>
    private GameObject mDefenceUnionTpl;
    /// <summary>据点信息</summary>
    private GameObject mTowerPointTpl;
    /// <summary>路径点</summary>
    private GameObject mPathPointTpl;
    /// <summary>路径终点</summary>
    private GameObject mPathEndTpl;
    /// <summary>城门</summary>
    private GameObject mDoorTpl;
    /// <summary>主地图控件</summary>
    private GameObject mMap8831;
    /// <summary>当前场景Map8831数据</summary>
    private ClientSceneMapData mMapSceneData;
    /// <summary>容器节点</summary>
    private GameObject mContainer;
    /// <summary>路径容器</summary>
    private GameObject mPathContainer;
    /// <summary>攻击帮派容器</summary>
    private GameObject mAttackContainer;
    /// <summary>防守帮派容器</summary>
    private GameObject mDefenceContainer;
    /// <summary>传送点容器</summary>
    private GameObject mTransitContainer;
    /// <summary>门容器</summary>
    private GameObject mDoorContainer;
    /// <summary>塔容器</summary>
    private GameObject mTowerContainer;

    /// <summary>玩家</summary>
    private GameObject mPlayer;

    /// <summary>Close按钮</summary>
    private GameObject mCloseBtn;

    /// <summary>
    /// World extent in units that the map sprite covers. The scene data replaces these defaults
    /// unless its width or height is -1.
    /// </summary>
    private int mMapWidth = 300;//地图大小X
    private int mMapHeight = 300;//地图大小Y

    /// <summary>
    /// Size of the map sprite in UI local units. World positions are scaled onto this extent, with
    /// the sprite's centre at local origin.
    /// </summary>
    private int mMapSptWidth = 720;
    private int mMapSptHeight = 720;


    /// <summary>
    /// World X and Z that land on the sprite's left and bottom edges. They are subtracted before
    /// normalising.
    /// </summary>
    private int mMapOffsetX;//当前地图X偏量
    private int mMapOffsetY;//当前地图Y偏量
    #endregion

    /// <summary>
    /// Response passed to OnStart. It is the source of every marker except the player and the path.
    /// </summary>
    private ProtoGuildBattle.C1829_GuildBattleSmallMapRespMessage mMsg;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <returns></returns>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Template widgets such as the item and point prefabs are only stored here. OnStart and
        // UpdatePlayerPos clone them.
        switch (widget.widgetGo.name)
        {
            case "MapName":
                #region 当前地图名
                mMapName = widget.widgetGo.GetComponent<UILabel>();
                #endregion
                break;
            case "AttachUnionItem":
                #region 攻击帮派
                mAttachUnionTpl = widget.widgetGo;
                #endregion
                break;
            case "MapTransItem":
                #region 传送点
                mMapTransitTpl = widget.widgetGo;
                #endregion
                break;
            case "DefenceUnionItem":
                #region 防守帮派
                mDefenceUnionTpl = widget.widgetGo;
                #endregion
                break;
            case "TowerPointItem":
                #region 塔
                mTowerPointTpl = widget.widgetGo;
                #endregion
                break;
            case "pathPoint":
                mPathPointTpl = widget.widgetGo;
                break;
            case "pathEndPointFlag":
                mPathEndTpl = widget.widgetGo;
                break;

            case "DoorItem":
                #region 门
                mDoorTpl = widget.widgetGo;
                #endregion
                break;
            case "Map8831":
                #region 主地图控件
                mMap8831 = widget.widgetGo;
                mMapSceneData = mMap8831.GetComponent<ClientSceneMapData>();
                if (mMapSceneData != null)
                {
                    // A value of -1 in either width or height keeps both 300 defaults. The sprite
                    // size and offsets are still copied whenever the component exists.
                    if (mMapSceneData.mapWidth != -1 && mMapSceneData.mapHeight != -1)
                    {
                        mMapWidth = mMapSceneData.mapWidth;
                        mMapHeight = mMapSceneData.mapHeight;
                    }
                    mMapSptWidth = mMapSceneData.mapSprWidth;
                    mMapSptHeight = mMapSceneData.mapSprHeight;
                    mMapOffsetX = mMapSceneData.mapOffsetX;
                    mMapOffsetY = mMapSceneData.mapOffsetY;

                }
                // The click handler sits on the map's parent, and MapProjectionOnClick also
                // converts the click into that parent's local space, so both must keep the same
                // parent.
                UIEventListener.Get(mMap8831.transform.parent.gameObject).onClick = MapProjectionOnClick;
                #endregion
                break;
            case "Container":
                mContainer = widget.widgetGo;
                // Six sub-containers group the markers by kind. UpdatePlayerPos empties only the
                // path container, so redrawing the route leaves the guild, door, tower and transit
                // markers in place.
                mPathContainer = NGUITools.AddChild(mContainer);
                mAttackContainer = NGUITools.AddChild(mContainer);
                mDefenceContainer = NGUITools.AddChild(mContainer);
                mTransitContainer = NGUITools.AddChild(mContainer);
                mDoorContainer = NGUITools.AddChild(mContainer);
                mTowerContainer = NGUITools.AddChild(mContainer);

                mPathContainer.name = "pathContainer";
                mAttackContainer.name = "attackContainer";
                mDefenceContainer.name = "defenceContainer";
                mTransitContainer.name = "tansitContainer";
                mDoorContainer.name = "doorContainer";
                mTowerContainer.name = "towerContainer";
                break;
            case "Player":
                mPlayer = widget.widgetGo;
                break;

            case "closebtn":
                mCloseBtn = widget.widgetGo;

                UIEventListener.Get(widget.widgetGo).onClick = (o) =>
                {
                    this.SelfClose();
                };
                break;
        }
    }

    /// <summary>
    /// 设置玩家位置
    /// </summary>
    public void SetPlayerPos()
    {
        RoleCharacter role = RoleCharacter.GetInstance();

        // World X and Z are normalised to -0.5..0.5 around the map centre, then scaled to sprite
        // units. With width 300, offset 0 and sprite 720, world x=225 gives 0.25, which becomes
        // local x=180.
        float x = (role.GetTransform.position.x - mMapOffsetX) / mMapWidth - 0.5f;
        float y = (role.GetTransform.position.z - mMapOffsetY) / mMapHeight - 0.5f;

        mPlayer.transform.localPosition = new Vector3(x * mMapSptWidth, y * mMapSptHeight, 0);
        // The world yaw is negated on the UI Z axis, so the marker turns the same way on the map
        // as the character does in the world.
        mPlayer.transform.eulerAngles = new Vector3(0, 0, -role.GetTransform.eulerAngles.y);
    }

    /// <summary>
    /// 地图寻路
    /// </summary>
    /// <param name="go"></param>
    private void MapProjectionOnClick(GameObject go)
    {
        // No navigation is started while the role's QuestJump flag is set.
        if (RoleCharacter.GetInstance().QuestJump)
        {
            return;
        }
        // Reverses the projection. The mouse goes from screen to UI world space through the UI
        // camera, then into the map parent's local space. With sprite 720, width 300 and offset 0,
        // local x=180 gives (180+360)/720=0.75, which is world x=225.
        Vector3 localPos = mMap8831.transform.parent.InverseTransformPoint(UICamera.mainCamera.ScreenToWorldPoint(Input.mousePosition));
        float x = ((localPos.x + mMapSptWidth * 0.5f) / mMapSptWidth) * mMapWidth + mMapOffsetX;
        float y = ((localPos.y + mMapSptHeight * 0.5f) / mMapSptHeight) * mMapHeight + mMapOffsetY;

        // The map's vertical axis becomes world Z, and world Y is passed as 0.
        NavSession navSession = new NavSession(new Vector3(x, 0, y));
        RoleCharacter.GetInstance().AutoGotoPos(navSession);
    }
    #region ASteinUIBase
    /// <summary>
    /// Runs every frame while the component is active, so the player marker follows the role
    /// continuously.
    /// </summary>
    void Update()
    {
        SetPlayerPos();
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
        get { return "Main"; }
    }


    /// <summary>
    /// Uses the same projection as SetPlayerPos. The second argument stands for the world Z
    /// coordinate, and the message's mapY values are passed into it.
    /// </summary>
    private Vector3 GetMapPos(float x, float y)
    {
        float nx = (x - mMapOffsetX) / mMapWidth - 0.5f;
        float ny = (y - mMapOffsetY) / mMapHeight - 0.5f;

        return new Vector3(nx * mMapSptWidth, ny * mMapSptHeight, 0);
    }
    public override void OnStart(object param = null)
    {
        // The param must be a C1829 response. Its fields are read directly below.
        mMsg = param as ProtoGuildBattle.C1829_GuildBattleSmallMapRespMessage;

        // Hands UpdatePlayerPos to the movement controller, which calls it with the route list and
        // a start index.
        RoleCharacter.GetInstance().TpMoveController.updateSmallMapData = UpdatePlayerPos;

        mMapName.text = mMsg.mapName;

        foreach (var item in mMsg.guildItems)
        {
            // Guild entries of type 0 use the attack template and go in the attack container. Type
            // 1 uses the defence template. Any other type gets no marker.
            if (item.type == 0)
            {
                GameObject go = GameObject.Instantiate(mAttachUnionTpl);

                go.transform.Find("Label").GetComponent<UILabel>().text = item.guildName;
                go.transform.parent = mAttackContainer.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = GetMapPos(item.mapX, item.mapY);
            }
            else if (item.type == 1)
            {
                GameObject go = GameObject.Instantiate(mDefenceUnionTpl);

                go.transform.Find("Label").GetComponent<UILabel>().text = item.guildName;
                go.transform.parent = mDefenceContainer.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = GetMapPos(item.mapX, item.mapY);
            }
        }
        foreach (var item in mMsg.pillarItems)
        {

            GameObject go = GameObject.Instantiate(mTowerPointTpl);
            // A pillar with no owning guild shows localized text 1001110. Otherwise the guild name
            // is formatted into text 1001111.
            if (string.IsNullOrEmpty(item.guildName))
            {
                go.transform.Find("Label").GetComponent<UILabel>().text = ManualLangCommon.GetString(1001110);
            }
            else
            {

                go.transform.Find("Label").GetComponent<UILabel>().text = string.Format(ManualLangCommon.GetString(1001111), item.guildName);
            }
            go.transform.Find("Label1").GetComponent<UILabel>().text = item.npcName;

            go.transform.parent = mTowerContainer.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = GetMapPos(item.mapX, item.mapY);
        }
        foreach (var item in mMsg.blockItems)
        {
            // Blocks of type 0 get no marker. For the others, the State child is shown only when
            // the type is 2.
            if (item.type == 0)
            {
                continue;
            }
            GameObject go = GameObject.Instantiate(mDoorTpl);

            go.transform.Find("Label").GetComponent<UILabel>().text = item.npcName;
            go.transform.Find("State").gameObject.SetActive(item.type == 2);

            go.transform.parent = mDoorContainer.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = GetMapPos(item.mapX, item.mapY);
        }
        // The jump point is optional, so a transit marker appears only when the response carries
        // one.
        if (mMsg.jumpItem != null)
        {

            GameObject go = GameObject.Instantiate(mMapTransitTpl);

            go.transform.parent = mTransitContainer.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = GetMapPos(mMsg.jumpItem.mapX, mMsg.jumpItem.mapY);
        }
    }
    public override void OnOpenBegin()
    {

    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    public override void OnStop(object param = null)
    {
    }
    #endregion




    /// <summary>
    /// Densifies a route for drawing. The player's position is put in front as the start. Each leg
    /// is measured on the XZ plane and split into steps of length/5, and points at fractions
    /// j/steps are added for j from 1 while j &lt; steps-1. The leg's end point is added after
    /// that. For a 25-unit leg, steps=5 and j runs 1..3, giving points at 5, 10 and 15 units,
    /// followed by the end at 25. Legs under 10 units add only their end point. The added points
    /// have Y=0.
    /// </summary>
    private List<Vector3> FillPoints(List<Vector3> paths)
    {
        List<Vector3> newPaths = new List<Vector3>();
        Vector3 mypos = RoleCharacter.GetInstance().GetTransform.position;
        // This modifies the list passed in. The player's start point is used only as the first
        // leg's origin and never appears in the result, so an empty input returns an empty list.
        paths.Insert(0, mypos);

        for (int i = 0; i < paths.Count; i++)
        {
            if (i == paths.Count - 1)
            {
                break;
            }
            float distance = Vector3.Distance(new Vector3(paths[i].x, 0, paths[i].z), new Vector3(paths[i + 1].x, 0, paths[i + 1].z));

            float minestance = distance / 5;
            for (int j = 1; j < minestance - 1; j++)
            {

                float x = paths[i].x - paths[i + 1].x;
                float z = paths[i].z - paths[i + 1].z;
                x = x * (j / minestance);
                z = z * (j / minestance);
                Vector3 newpos = new Vector3(paths[i].x - x, 0, paths[i].z - z);
                newPaths.Add(newpos);

            }
            newPaths.Add(paths[i + 1]);

        }

        return newPaths;
    }







    private void UpdatePlayerPos(List<Vector3> paths, int pointsNum)
    {
        // Errors here are logged and not rethrown to the movement controller that invoked this
        // callback.
        try
        {
            // Destroy is deferred to the end of the frame. Each child is detached first so
            // childCount drops, otherwise this loop would not end.
            while (mPathContainer.transform.childCount > 0)
            {
                var go = mPathContainer.transform.GetChild(0).gameObject;
                go.transform.parent = null;
                GameObject.Destroy(go);
            }

            // If the start index is at or past the end, the old route is still cleared and nothing
            // new is drawn.
            if (pointsNum >= paths.Count)
            {
                return;
            }

            // Drops the route entries before index pointsNum and densifies the rest.
            List<Vector3> newpaths = new List<Vector3>();
            for (int i = pointsNum; i < paths.Count; i++)
            {
                newpaths.Add(paths[i]);
            }
            newpaths = FillPoints(newpaths);

            for (int i = 0; i < newpaths.Count; i++)
            {
                GameObject go;
                // The last point uses the end-flag template, and every earlier point uses the
                // plain path-point template.
                if (i + 1 == newpaths.Count)
                {
                    go = GameObject.Instantiate(mPathEndTpl);
                }
                else
                {
                    go = GameObject.Instantiate(mPathPointTpl);
                }

                go.transform.parent = mPathContainer.transform;

                // Same world-to-sprite projection as GetMapPos, using the route point's X and Z.
                float x = (newpaths[i].x - mMapOffsetX) / mMapWidth - 0.5f;
                float y = (newpaths[i].z - mMapOffsetY) / mMapHeight - 0.5f;

                go.transform.localPosition = new Vector3(x * mMapSptWidth, y * mMapSptHeight, 0);
                go.transform.localScale = Vector3.one;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

}
