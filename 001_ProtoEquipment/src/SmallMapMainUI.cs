/*
 * Runs the full-screen small-map popup. It binds named NGUI widgets to fields, loads the current
 * scene's map prefab, and places markers on that map for the player, NPCs, monsters, team members,
 * transfer points and the auto-path route. Every marker uses one mapping from world XZ to
 * map-local pixels, built from the scene size, the prefab's sprite size and offsets, and a
 * quarter-turn rotation for scene "1001"; MapProjectionOnClick runs that mapping in reverse to
 * send the character to a clicked spot. OnStart relies on OnPostWidgetAssemble having filled the
 * fields, and the map info request goes out only after the prefab has loaded. Public methods that
 * take server response messages (ShowMonsterPos, ShowLineList, ShowNearPlayer) fill in monsters,
 * team members, the line popup and a near-players panel that pages rows ten at a time and offers
 * guild, team and friend requests for a selected row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Albenor.Commons.Network;
using Albenor.Commons.Bundles;
using ProtoMap;
using ProtoGuild;
using ProtoTeam;
using ProtoFriend;
using LormeZa;
using LormeZa.Move;
using ProtoChat;
using ProtoQuest;

    /// <summary>
    /// The fields below stay null until a widget with the matching name is seen during assembly, so
    /// every handler in this class assumes the layout supplied all of them.
    /// </summary>
    public class SmallMapMainUI : ASteinUIBase
    {
        private GameObject projectObj;
        private GameObject npcPointeTempObj;
        private GameObject monsterPointeTempObj;
        private GameObject teamPlayerPointeTempObj;
        private GameObject transPointTempObj;
        private GameObject worldMapBtn;
        private GameObject nearPlayerBtn;
        private UIToggle monsterDrop;
        private UIToggle npcDrop;
        private GameObject pathPointObj;//自动寻路路径 节点
        private GameObject pathEndFlagObj;//自动寻路路径 终点节点
        private UITable mapNameTbl;
        private UILabel mapFirstNameLbl;
        private UILabel mapElseNameLbl;
        private UILabel mapLevel;

        private UILabel menuRoleNamLbl;
        private UILabel menuGangLbl;
        private UIIcon menuHeroIcon;

        private GameObject npcListObj;
        private GameObject monsterListObj;
        private GameObject rolePathListObj;

        /// <summary>
        /// World-space width and depth that the map image covers. OnStart replaces them with the
        /// larger scene size, and a prefab whose mapWidth and mapHeight are not -1 overrides them
        /// again.
        /// </summary>
        private int mapWidth = 300;
        private int mapHeight = 300;
        /// <summary>
        /// Size in UI pixels of the map image, which the normalised position is scaled by; taken
        /// from the loaded prefab's data.
        /// </summary>
        private int mapSptWidth = 720;
        private int mapSptHeight = 720;
        /// <summary>
        /// When true, markers are rotated a quarter turn: a normalised point (x, y) is drawn at (y
        /// * mapSptHeight, -x * mapSptWidth) instead of (x * mapSptWidth, y * mapSptHeight).
        /// </summary>
        private bool InverseMap = false;

        private GameObject teamPlayerListObj;
        private GameObject transPointListObj;

        private GameObject rolePlayerObj;

        private UILabel targetPlayerObj;

        /// <summary>
        /// World coordinates subtracted before dividing by the map size, so they mark the map's
        /// lower-left corner; set from the prefab.
        /// </summary>
        private int mapOffsetX = 0;
        private int mapOffsetY = 0;

        private GameObject NearPlayerObj;

        private GameObject NearPlayerCloseBtn;
        private UIGrid playerListGrid;

        private UIScrollView scrollView;
        private GameObject playerMenuObj;
        private GameObject lookBtn;
        private GameObject chatBtn;
        private GameObject friendBtn;
        private GameObject teamBtn;
        private GameObject joinLabornBtn;

        /// <summary>
        /// Local x that the near-players panel tweens to when shown; it tweens back to -410 when
        /// hidden.
        /// </summary>
        public const float NearbyAreaOffset_X = -70.0f;

        private GameObject nearPlayerItem;

        /// <summary>
        /// Set false once the NPC markers are built, so they are created once per UI instance
        /// however often the NPC toggle is flipped.
        /// </summary>
        private bool first = true;
        private ContainerWidget LinePopupContainer = null;
        private GameObject LinePanelObj = null;//当前线路列表面板
        private GameObject LinesPanelObj = null;//切线路的popup列表
        private UISprite LinesPanelBg = null;
        private GameObject LineCurLine = null;//当前线路 按钮
        private GameObject LineItemTmp = null;//切线路popup列表 里面的按钮
        private GameObject LinsPanelBg1 = null;
        private GameObject ExploreButton = null;
        private GameObject fjdxPoint = null;
        private GameObject NearPlayersPanel = null;
        private GameObject CenterCotainer = null;
        /// <summary>
        /// Local position of the map's parent container at assembly, restored when the near-players
        /// panel is hidden.
        /// </summary>
        private Vector3 CenterContainerOriPos;

        /// <summary>
        /// World position passed to OnStart; a zero vector hides the explore button.
        /// </summary>
        private Vector3 fjdxPos;
        private ParticleEffectProxy effect_003; //飞机点序列帧 炸开特效
        private ParticleEffectProxy effect_004; //飞机点序列帧 炸开特效

        #region Override rewrite.

        /// <summary>
        /// Matches each assembled widget by its type and GameObject name, stores it in a field and
        /// wires its click handler. A widget whose name matches no case is left unbound and its
        /// field stays null, so renaming a widget in the layout breaks the lookups here. Null
        /// widgets return before reaching the base class.
        /// </summary>
        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            if (widget == null || widget.widgetGo == null)
                return;
            base.OnPostWidgetAssemble(widget);
            switch (widget.data.type)
            {
                case SteinUIWidgetType.Lable:
                    switch (widget.widgetGo.name)
                    {
                        case "Maplevel":
                            this.mapLevel = (widget as SUILableWidget).lable;
                            break;

                        case "MapName":
                            this.mapFirstNameLbl = (widget as SUILableWidget).lable;
                            break;

                        case "RoleNameLabel":
                            this.menuRoleNamLbl = (widget as SUILableWidget).lable;
                            break;

                        case "LaborUnitLabel":
                            this.menuGangLbl = (widget as SUILableWidget).lable;
                            break;
                    }

                    break;

                case SteinUIWidgetType.Icon:
                    switch (widget.widgetGo.name)
                    {
                        case "HeadSprite":
                            this.menuHeroIcon = widget.widgetGo.GetComponent<UIIcon>();
                            break;
                    }
                    break;

                case SteinUIWidgetType.GameObject:
                    switch (widget.widgetGo.name)
                    {
                        case "MapProjection":
                            projectObj = widget.widgetGo;
                            UIEventListener.Get(projectObj).onClick = MapProjectionOnClick;
                            // The projection's parent is the container that shifts right when the
                            // near-players panel opens, so its starting position is recorded here
                            // for the later tween back.
                            CenterCotainer = widget.widgetGo.transform.parent.gameObject;
                            CenterContainerOriPos = CenterCotainer.transform.localPosition;
                            break;

                        case "NPCPointItem":
                            npcPointeTempObj = widget.widgetGo;
                            break;

                        case "MonsterPointItem":
                            monsterPointeTempObj = widget.widgetGo;
                            break;

                        case "TeamPlayerPointItem":
                            teamPlayerPointeTempObj = widget.widgetGo;
                            break;

                        case "MapTransPoint":
                            transPointTempObj = widget.widgetGo;
                            break;

                        case "WorldMapBtn":
                            worldMapBtn = widget.widgetGo;
                            UIEventListener.Get(worldMapBtn).onClick = WorldMapBtnOnClick;
                            break;

                        case "NearPlayerBtn":
                            nearPlayerBtn = widget.widgetGo;
                            UIEventListener.Get(nearPlayerBtn).onClick = NearPlayerBtnOnClick;
                            break;

                        case "MonsterDrop":
                            monsterDrop = widget.widgetGo.GetComponent<UIToggle>();
                            UIEventListener.Get(widget.widgetGo).onClick = MonsterDropChange;
                            break;

                        case "NPCDrop":
                            npcDrop = widget.widgetGo.GetComponent<UIToggle>();
                            UIEventListener.Get(widget.widgetGo).onClick = NPCDropChange;
                            break;

                        case "NpcList":
                            npcListObj = widget.widgetGo;
                            break;

                        case "MonsterList":
                            monsterListObj = widget.widgetGo;
                            break;

                        case "TeamPlayerList":
                            teamPlayerListObj = widget.widgetGo;
                            break;

                        case "TransPointList":
                            transPointListObj = widget.widgetGo;
                            break;

                        case "Player":
                            rolePlayerObj = widget.widgetGo;
                            break;

                        case "MapTarget":
                            targetPlayerObj = widget.widgetGo.GetComponent<UILabel>();
                            break;

                        case "closebtn":
                            UIEventListener.Get(widget.widgetGo).onClick = ClosebtnOnClick;
                            break;

                        case "pathPoint":
                            pathPointObj = widget.widgetGo;
                            break;

                        case "pathEndPointFlag":
                            pathEndFlagObj = widget.widgetGo;
                            break;

                        case "rolePathList":
                            rolePathListObj = widget.widgetGo;
                            break;

                        case "nearPlayerPanel":
                            NearPlayerObj = widget.widgetGo;
                            break;

                        case "nearPlayCloseBtn":
                            NearPlayerCloseBtn = widget.widgetGo;
                            UIEventListener.Get(NearPlayerCloseBtn).onClick = NearPlayerCloseBtnOnClick;
                            break;

                        case "NearPlayerGrid":
                            playerListGrid = widget.widgetGo.GetComponent<UIGrid>();
                            // The grid sits directly under its scroll view; reaching the end of a
                            // scroll calls ScrollEnd, which loads the next page of nearby players.
                            scrollView = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
                            scrollView.scrollEndUpdate = ScrollEnd;
                            break;

                        case "NearPlayerMenu":
                            playerMenuObj = widget.widgetGo;
                            break;

                        case "lookBtn":
                            lookBtn = widget.widgetGo;
                            UIEventListener.Get(lookBtn).onClick = LookBtnOnClick;
                            break;

                        case "chatBtn":
                            chatBtn = widget.widgetGo;
                            UIEventListener.Get(chatBtn).onClick = ChatBtnOnClick;
                            break;

                        case "friendBtn":
                            friendBtn = widget.widgetGo;
                            UIEventListener.Get(friendBtn).onClick = FriendOnClick;
                            break;

                        case "teamBtn":
                            teamBtn = widget.widgetGo;
                            UIEventListener.Get(teamBtn).onClick = TeamBtnOnClick;
                            break;

                        case "JoinLaborBtn":
                            joinLabornBtn = widget.widgetGo;
                            UIEventListener.Get(joinLabornBtn).onClick = JoinLabornBtnOnClick;
                            break;

                        case "menuCloseBtn":
                            UIEventListener.Get(widget.widgetGo).onClick = HideMenuCloseOnClick;
                            break;

                        case "MapNearPlayerItem":
                            nearPlayerItem = widget.widgetGo;
                            // The row template gets its MapNearPlayerItem here, so rows made from
                            // it can be read through GetComponent<MapNearPlayerItem> in
                            // AddPlayerToNearGrid and NearPlayerItemOnClick.
                            MapNearPlayerItem item = nearPlayerItem.AddComponent<MapNearPlayerItem>();
                            item.AutoAssembleUI(false);
                            break;

                        case "NearbyPlayers":
                            NearPlayersPanel = widget.widgetGo;
                            break;

                        case "LinePanel": //左上角级联菜单（整个切线）
                            LinePanelObj = widget.widgetGo;
                            break;

                        case "LinesPanel"://切线路的popup列表 （未切线 展开的时）
                            LinesPanelObj = widget.widgetGo;
                            break;

                        case "lineBackGround":
                            LinesPanelBg = widget.widgetGo.GetComponent<UISprite>();
                            break;

                        case "LinesPanelBg":
                            LinsPanelBg1 = widget.widgetGo;
                            UIEventListener.Get(LinsPanelBg1).onClick = OnLinesPanelBgClick;
                            break;

                        case "CurLine":
                            LineCurLine = widget.widgetGo;
                            UIEventListener.Get(LineCurLine).onClick = OnCurLineClick;
                            break;

                        case "LineItem":
                            LineItemTmp = widget.widgetGo;
                            break;

                        case "exploreButton":
                            ExploreButton = widget.widgetGo;
                            UIEventListener.Get(widget.widgetGo).onClick = ExploreButton_Click;
                            break;

                        case "FjdxPoint":
                            fjdxPoint = widget.widgetGo;
                            UIEventListener.Get(fjdxPoint).onClick = FjdxPoint_Click;
                            break;
                    }
                    break;

                case SteinUIWidgetType.Container:
                    switch (widget.widgetGo.name)
                    {
                        case "lineTable"://切线路的popup列表 表格
                            LinePopupContainer = widget as ContainerWidget;
                            LinePopupContainer.GetComponent<SUIFactoryContainer>().AutoSort = true;//自动重置
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Raises the map-open event before closing this UI, so listeners run while it is still
        /// open.
        /// </summary>
        private void FjdxPoint_Click(GameObject go)
        {
            ///发送event
            MapOpenedListener.InvokeEvent(this, new MapOpenEventArgs());
            SelfClose();
        }

        /// <summary>
        /// The button stays hidden afterwards; only a new OnStart shows it again.
        /// </summary>
        private void ExploreButton_Click(GameObject go)
        {
            //invoke 飞机开出去的动画 不可连打
            ExploreButton.gameObject.SetActive(false);
            StartCoroutine(SetFjdxPosAni());
        }

        /// <summary>
        /// The menu handlers below act on tempItem, the row last selected by NearPlayerItemOnClick,
        /// and each one first hides the menu and clears that row's highlight.
        /// </summary>
        void HideMenuCloseOnClick(GameObject go)
        {
            playerMenuObj.SetActive(false);
            tempItem.selectObj.SetActive(false);
        }
        /// <summary>
        /// Sends a guild invite (message 1719) for the selected player's role id.
        /// </summary>
        void JoinLabornBtnOnClick(GameObject go)
        {
            playerMenuObj.SetActive(false);
            tempItem.selectObj.SetActive(false);
            C1719_GuildInviteReqMessage msg = new C1719_GuildInviteReqMessage();
            Notification noti = GameServerHelper.GetInstance().GetMessage(1719);
            msg.roleId = tempItem.roleId;
            noti.SetData<C1719_GuildInviteReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }

        /// <summary>
        /// Team invites (message 2611) are sent only while the local player is in a team; otherwise
        /// a localised text alert is shown for three seconds.
        /// </summary>
        void TeamBtnOnClick(GameObject go)
        {
            playerMenuObj.SetActive(false);
            tempItem.selectObj.SetActive(false);
            if (TeamlistManager.GetInstance().InTeam)
            {
                C2611_TeamInviteReqMessage msg = new C2611_TeamInviteReqMessage();
                msg.tarRoleId = tempItem.roleId;
                Notification noti = GameServerHelper.GetInstance().GetMessage(2611);
                noti.SetData<C2611_TeamInviteReqMessage>(msg);
                GameServerHelper.GetInstance().SendMessage(noti);
            }
            else
            {
                AlertHelper.Text(ManualLangCommon.GetString(360017, false), 3.0f);
            }

        }
        /// <summary>
        /// Sends a friend request (message 1203); roleIds is a string field, filled here with one
        /// id converted to text.
        /// </summary>
        void FriendOnClick(GameObject go)
        {
            playerMenuObj.SetActive(false);
            tempItem.selectObj.SetActive(false);
            C1203_FriendAddReqMessage msg = new C1203_FriendAddReqMessage();
            Notification noti = GameServerHelper.GetInstance().GetMessage(1203);
            msg.roleIds = tempItem.roleId.ToString();
            noti.SetData<C1203_FriendAddReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }
        void ChatBtnOnClick(GameObject go)
        {
            playerMenuObj.SetActive(false);
            tempItem.selectObj.SetActive(false);
        }
        void LookBtnOnClick(GameObject go)
        {
            playerMenuObj.SetActive(false);
            tempItem.selectObj.SetActive(false);
        }
        /// <summary>
        /// Hides the near-players panel object and its menu directly, without the tween that
        /// NearPlayerBtnOnClick uses, and leaves isNear unchanged.
        /// </summary>
        void NearPlayerCloseBtnOnClick(GameObject go)
        {
            NearPlayerObj.SetActive(false);
            playerMenuObj.SetActive(false);
        }

        /// <summary>
        /// Unhooks the path callback before destroying the instantiated map prefab and unloading
        /// the whole small-map module, so the move controller no longer calls into this UI.
        /// </summary>
        void ClosebtnOnClick(GameObject go)
        {
            RoleCharacter.GetInstance().TpMoveController.updateSmallMapData = null;
            UnityEngine.Object.Destroy(curSceneSmallMapTextur);
            SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineSmallMap.MODULE_ID);
        }

        void CloseOnClick(GameObject go)
        {
            this.SelfClose();
        }

        public void RestCurLineState(object param)
        {
            int lineId = (int)param;
        }

        /// <summary>
        /// param, when given, must be a boxed Vector3 holding the world position shown by
        /// fjdxPoint; with null the point is hidden and no effects are created. The rest of the
        /// method sets the scale values, registers the path callback and starts the asynchronous
        /// load of the map prefab.
        /// </summary>
        public override void OnStart(object param)
        {
            if (param != null)
            {
                fjdxPos = (Vector3)param;

                // A zero position hides the explore button, but fjdxPoint and its effects are
                // still shown.
                ExploreButton.SetActive(fjdxPos == Vector3.zero ? false:true);
                var effect005 = new ParticleEffectProxy(ExploreButton.gameObject);
                effect005.SetAttachToPanel(true);
                effect005.Play(23431.ToString());

                fjdxPoint.SetActive(true);

                // effect_004 and effect_003 are kept in fields because the guide steps stop them
                // later; the other two effects are not kept.
                effect_004 = new ParticleEffectProxy(ExploreButton.gameObject);
                effect_004.SetAttachToPanel(true);
                effect_004.Play(23429.ToString());

                var effect003 = new ParticleEffectProxy(fjdxPoint.gameObject);
                effect003.SetAttachToPanel(true);
                effect003.Play(23432.ToString());

                effect_003 = new ParticleEffectProxy(fjdxPoint.gameObject);
                effect_003.SetAttachToPanel(true);
                effect_003.Play(23429.ToString());
            }
            else
            {
                fjdxPoint.SetActive(false);
            }

            // The line panel stays hidden until ShowLineList receives a non-empty line list.
            if (LinePanelObj.activeSelf == true)
            {
                LinePanelObj.SetActive(false);
            }
            // The larger of the two scene size components becomes both mapWidth and mapHeight, so
            // the default mapping is square: sizes 256 and 300 give 300 by 300.
            int height = (int)SceneViewObject.GetInstance().Size.x;
            int width = (int)SceneViewObject.GetInstance().Size.y;
            // Only the scene with id "1001" uses the rotated mapping.
            if (SteinSceneManager.GetInstance().CurSceneId == "1001")
            {
                InverseMap = true;
            }
            else
            {
                InverseMap = false;
            }

            mapWidth = height > width ? height : width;
            mapHeight = mapWidth;

            // From here on the move controller calls UpdatePlayerPos with the route; OnStop, the
            // close button and UpdatePlayerPos itself clear the delegate.
            RoleCharacter.GetInstance().TpMoveController.updateSmallMapData = new LormeZa.Move.SteinTPMoveController.UpdateSmallMapData(UpdatePlayerPos);
            if (RoleCharacter.GetInstance().IsAutoFindRoadState == true)
            {
                RoleCharacter.GetInstance().TpMoveController.ShowAutoGotoPos();
            }

            if (SteinSceneManager.GetInstance().CurSceneName.Length >= 1)
            {
                mapFirstNameLbl.text = SteinSceneManager.GetInstance().CurSceneName;          
            }

            WorldMapInfoItem worldMapInfoItem = TransformPointManager.GetInstance().GetMapInfo(SteinSceneManager.GetInstance().CurSceneId);
            if (worldMapInfoItem != null)
            {
                mapLevel.text = string.Format("{0}-{1}", worldMapInfoItem.joinMinLevel, worldMapInfoItem.joinMaxLevel);
            }

            // The map is a prefab named after the current scene's sceneRes. The callback below
            // runs when loading ends, which can be after this UI has been closed.
            IAsyncResult<GameObject> result = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Prefab.ToString() + "/Map" + SteinSceneManager.GetInstance().CurSceneData.sceneRes);
            /// 加载完成回调回来
            result.OnCallback(r =>
            {
                if (!string.IsNullOrEmpty(r.Error))
                {
                    UnityEngine.Debug.LogWarningFormat("加载小地图 [{0}] 失败.Error：{1}", new object[] { 
						"Map_" + SteinSceneManager.GetInstance().CurSceneData.sceneRes, 
						result.Error
					});

                    return;
                }

                // If the UI was closed while loading, nothing is instantiated, so no map object is
                // left without a UI to destroy it.
                if (this.Module.GetOpennedUi(this.mUIIndex) == null)
                {
                    return;
                }

                // The map info request is sent from inside the load callback. ShowMonsterPos,
                // which takes its response, places markers using mapWidth and the other scale
                // fields that the prefab data below sets.
                SendMsgToGetLineInfo();

                // Placed under the projection at its origin and at unit scale; the close button
                // destroys this instance.
                curSceneSmallMapTextur = GameObject.Instantiate<GameObject>(r.Result);
                curSceneSmallMapTextur.transform.parent = projectObj.transform;
                curSceneSmallMapTextur.transform.localScale = Vector3.one;
                curSceneSmallMapTextur.transform.localPosition = Vector3.zero;
                curMapSceneData = curSceneSmallMapTextur.GetComponent<ClientSceneMapData>();
                if (curMapSceneData != null)
                {

                    // 小地图数据配置在文件内
                    if (curMapSceneData.mapWidth != -1 &&
                        curMapSceneData.mapHeight != -1)
                    {
                        // -1 in either dimension keeps the size derived from the scene; otherwise
                        // the prefab's world size takes over.
                        mapWidth = curMapSceneData.mapWidth;
                        mapHeight = curMapSceneData.mapHeight;
                    }

                    // Sprite size and offsets come from the prefab whenever it has
                    // ClientSceneMapData; without it the field defaults of 720, 720 and 0 stay.
                    mapSptWidth = curMapSceneData.mapSprWidth;
                    mapSptHeight = curMapSceneData.mapSprHeight;
                    mapOffsetX = curMapSceneData.mapOffsetX;
                    mapOffsetY = curMapSceneData.mapOffsetY;

                }

                // Called again now that the prefab's scale values are in place.
                if (RoleCharacter.GetInstance().IsAutoFindRoadState == true)
                {
                    RoleCharacter.GetInstance().TpMoveController.ShowAutoGotoPos();
                }

                // Transfer points are placed after the scale values are set, because
                // SetTransPointPos maps them with those fields.
                SetTransPointPos(SteinSceneManager.GetInstance().CurSceneId);

				// Both toggles are forced on and their handlers run directly. This builds the NPC
				// markers on the first call and makes the monster list visible.
				npcDrop.value = true;
				monsterDrop.value = true;
				NPCDropChange(npcDrop.gameObject);
				MonsterDropChange(monsterDrop.gameObject);



            });

        }



        public override UIAnimatorType OpenAnim
        {
            get { return UIAnimatorType.Popup; }
        }

        public override void OnOpenBegin()
        {

        }

        /// <summary>
        /// Opens the chat system UI with index 7, owned by this UI, and then checks the guide;
        /// OnStop closes the same chat UI.
        /// </summary>
        public override void OnOpenComplete()
        {
            base.OnOpenComplete();
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, this);
            NewPlayerGuideEvent();
        }
        /// <summary>
        /// While guide 2033 step 2 is open, the guide is bound to the explore button with an action
        /// that runs ExploreButton_Click, and the button's effect_004 particle is stopped.
        /// </summary>
        void NewPlayerGuideEvent()
        {
            if (PlayerGuideManager.GetInstance().GuideIsOpen(2033, 2))
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(ExploreButton, () =>
                {
                    ExploreButton_Click(null);
                }, 2033, 2);
                effect_004.Stop();
            }
        }

        /// <summary>
        /// Uses the LineItem template, with a MapLineItem added if it has none, as the prefab for
        /// the line popup container, so both fields must already be bound by assembly.
        /// </summary>
        protected override void ManualAssembleUI()
        {
            base.ManualAssembleUI();
            MapLineItem item = SteinGeneralUtils.EnsureComponent<MapLineItem>(LineItemTmp);
            LinePopupContainer.SetPrefab(item);
        }
        /// <summary>
        /// Closes the chat UI opened in OnOpenComplete and this module's UI_Period UI, then stops
        /// path updates.
        /// </summary>
        public override void OnStop(object param)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_Period, null);
            RoleCharacter.GetInstance().TpMoveController.updateSmallMapData = null;
        }

        /// <summary>
        /// Destroys the monster and team member markers. Each child is detached before Destroy
        /// because Destroy takes effect only at the end of the frame; without detaching, childCount
        /// would not fall and the loop would not end.
        /// </summary>
        public override void OnCloseBegin()
        {
            base.OnCloseBegin();
            while (monsterListObj.transform.childCount > 0)
            {
                GameObject npcItem;
                npcItem = monsterListObj.transform.GetChild(0).gameObject;
                npcItem.transform.parent = null;
                GameObject.Destroy(npcItem);
            }

            while (teamPlayerListObj.transform.childCount > 0)
            {
                GameObject monsterItem;
                monsterItem = teamPlayerListObj.transform.GetChild(0).gameObject;
                monsterItem.transform.parent = null;
                GameObject.Destroy(monsterItem);
            }
        }
        /// <summary>
        /// Tracks whether the near-players panel is meant to be open; each click of the near-player
        /// button flips it.
        /// </summary>
        private bool isNear = false;

        /// <summary>
        /// Opening only sends the request, and the panel slides in when ShowNearPlayer handles the
        /// response. Closing slides the panel to x -410 and returns the map container to its
        /// recorded position over 0.2 seconds.
        /// </summary>
        private void NearPlayerBtnOnClick(GameObject go)
        {
            isNear = !isNear;
            if (isNear == true)
            {
                SendGetNearPlayerInfo();
            }
            else
            {
                TweenPosition.Begin(NearPlayersPanel, 0.2f, new Vector3(-410f, 0f, 0f));
                TweenPosition.Begin(CenterCotainer, 0.2f, CenterContainerOriPos);
            }
        }

        /// <summary>
        /// Counts loaded pages and prefixes row names with that count, so rows on different pages
        /// get different names: the second page's fourth row is named "13".
        /// </summary>
        private int scrollTime = 0;
        private void ScrollEnd()
        {
            scrollTime++;
            AddPlayerToNearGrid();
        }

        /// <summary>
        /// Players from the latest response that are not yet shown; AddPlayerToNearGrid takes them
        /// ten at a time from the front.
        /// </summary>
        private List<ProtoMap.NearPlayerItem> nearplayerItemList;

        /// <summary>
        /// param must be the near-player response message. The selection is reset, old rows are
        /// removed, the first ten rows are added, the scroll returns to the start, and the panel
        /// and map container slide in; when the slide ends, the panel is marked for redraw.
        /// </summary>
        public void ShowNearPlayer(object param)
        {
            tempItem = null;
            var msg = (param as C0226_MapNearPlayerRespMessage);
            nearplayerItemList = msg.nearPlayerItemList;
            playerListGrid.DestroyChildren();
            AddPlayerToNearGrid();
            playerListGrid.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
            var tweener = TweenPosition.Begin(NearPlayersPanel, 0.2f, new Vector3(NearbyAreaOffset_X, 0, 0));
            TweenPosition.Begin(CenterCotainer, 0.2f, new Vector3(100, CenterContainerOriPos.y, 0));
            tweener.SetOnFinished(OnPlayerListRepos);
        }

        /// <summary>
        /// Marks the scroll view's panel dirty after the slide, so its widgets are rebuilt at their
        /// new positions.
        /// </summary>
        void OnPlayerListRepos()
        {
            scrollView.GetComponent<UIPanel>().SetDirty();
        }

        /// <summary>
        /// Adds up to ten rows and then drops them from the pending list. With 23 pending, three
        /// calls add 10, 10 and 3 rows and leave the list empty; a further call adds nothing.
        /// </summary>
        private void AddPlayerToNearGrid()
        {
            for (int i = 0; i < nearplayerItemList.Count && i < 10; i++)
            {
                var item = playerListGrid.AddItemToTable(nearPlayerItem, string.Format("{0}{1}", scrollTime, i));
                var mapNearItem = item.GetComponent<MapNearPlayerItem>();
                mapNearItem.SetContentImpl(nearplayerItemList[i]);
                UIEventListener.Get(item).onClick = NearPlayerItemOnClick;
            }
            playerListGrid.Reposition();
            if (nearplayerItemList.Count >= 10)
            {
                nearplayerItemList.RemoveRange(0, 10);
            }
            else
            {
                nearplayerItemList.Clear();
            }
        }
        MapNearPlayerItem tempItem;

        /// <summary>
        /// Moves the highlight from the previous row to the clicked one and keeps the clicked row
        /// for the menu buttons. It then stores the row's player data and photo texture in
        /// PlayerOperationInfo and calls the role head module with 22 and true.
        /// </summary>
        private void NearPlayerItemOnClick(GameObject go)
        {
            if (tempItem != null)
            {
                tempItem.selectObj.SetActive(false);
            }
            var item = go.GetComponent<MapNearPlayerItem>();
            tempItem = item;
            item.selectObj.SetActive(true);
            PlayerOperationInfo.GetInstance().SetInfo(item.Data, Vector3.zero, item.photoTexture.uiTexture.mainTexture);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
        }


        /// <summary>
        /// Opens the world map UI of the same module; this UI stays open.
        /// </summary>
        private void WorldMapBtnOnClick(GameObject go)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_WorldMap);
        }

        private int mapid;

        static Dictionary<string, int> bit;

        /// <summary>
        /// Toggle handler: markers are built only the first time the toggle is on, and later
        /// changes only show or hide npcListObj.
        /// </summary>
        private void NPCDropChange(GameObject sender)
        {
            if (npcDrop.value)
            {
                npcListObj.SetActive(true);
                //初始化npc数据
                if (first)
                {
                    first = false;

                    // Characters of type 1 are read as NPCs, and each one's CharacterModel is
                    // expected to be an XBNpc.
                    List<ASteinCharacterBase> npcs = SteinCharacterManager.GetInstance().FindCharacterListByType(1);

                    for (int i = 0; i < npcs.Count; i++)
                    {
                        XBNpc tmpXBNpc = npcs[i].CharacterModel as XBNpc;
                        if (tmpXBNpc.showNameFlag == 0)
                        {
                            //屏敝标记为0的NPC，连可计算坐标都不用，必须要能快
                            continue;
                        }
                        GameObject tempNpcObj = GameObject.Instantiate(npcPointeTempObj);

                        var nameLbl = tempNpcObj.transform.Find("Label").GetComponent<UILabel>();
                        nameLbl.text = string.Format("{0}", npcs[i].CharacterModel.Name);
                        tempNpcObj.transform.parent = npcListObj.transform;

                        // Normalises the NPC's world x and z so points inside the map fall in
                        // -0.5..0.5. With offset 0, width 300 and sprite width 720, x 225 gives
                        // 0.25 and a local x of 180. Every marker in this class uses the same
                        // formula.
                        float x = (npcs[i].GetTransform.position.x - mapOffsetX) / mapWidth - 0.5f;
                        float y = (npcs[i].GetTransform.position.z - mapOffsetY) / mapHeight - 0.5f;

                        if (false == InverseMap)
                        {
                            tempNpcObj.transform.localPosition = new Vector3(x * mapSptWidth, y * mapSptHeight, 0);
                        }
                        else
                        {
                            // Rotated mapping: a point at world x 225, z 150 lands at (0, -180)
                            // here instead of (180, 0).
                            tempNpcObj.transform.localPosition = new Vector3(y * mapSptHeight, -x * mapSptWidth, 0);
                        }
                        tempNpcObj.transform.localScale = Vector3.one;
                    }
                }

            }
            else
            {
                npcListObj.SetActive(false);
            }
        }

        /// <summary>
        /// Runs every frame, so the player arrow and any target marker follow the character.
        /// </summary>
        private void Update()
        {
            SetPlayerPos();
        }

        /// <summary>
        /// Orders lines by ascending lineId for List.Sort in ShowLineList.
        /// </summary>
        public int CompareMapLineData(MapLineDataItem pItem1, MapLineDataItem pItem2)
        {
            if (pItem1 != null && pItem2 != null)
            {
                if (pItem1.lineId > pItem2.lineId)
                {
                    return 1;
                }
                else if (pItem1.lineId == pItem2.lineId)
                {
                    return 0;
                }
            }

            return -1;
        }

        /// <summary>
        /// Clicking the popup's background closes the line list; clicking the current-line button
        /// below opens it.
        /// </summary>
        public void OnLinesPanelBgClick(GameObject pObj)
        {
            LinesPanelObj.SetActive(false);
        }

        public void OnCurLineClick(GameObject pObj)
        {
            LinesPanelObj.SetActive(true);
        }

        /// <summary>
        /// param must be the map info response. Lines are sorted, and the current-line button shows
        /// the id flagged as current (0 if none). The popup background grows 44 pixels per line
        /// plus 20, so 3 lines give 152, and from 7 lines on it stays at 330. An empty list hides
        /// the whole line panel.
        /// </summary>
        public void ShowLineList(object param)
        {
            C0208_MapInfoRespMessage msg = param as C0208_MapInfoRespMessage;

            msg.mapLineDataItemList.Sort(CompareMapLineData);
            if (msg.mapLineDataItemList.Count > 0)
            {
                LinePanelObj.SetActive(true);
                LinesPanelObj.SetActive(false);
                //显示 -当前线路名(按钮和列表中的 cell)
                LineCurLine.GetComponentInChildren<UILabel>().text
                             = string.Format(ManualLangCommon.GetString(1116, false), GetCurLineId(msg.mapLineDataItemList));

                LinePopupContainer.SetContents(msg.mapLineDataItemList.ToArray());

                LinePopupContainer.container.Reposition();

                if (msg.mapLineDataItemList.Count < 7)
                {
                    LinesPanelBg.height = msg.mapLineDataItemList.Count * 44 + 20;
                }
                else
                {
                    LinesPanelBg.height = 330;
                }
            }
            else
            {
                LinePanelObj.SetActive(false);
            }

        }

        /// <summary>
        /// Handles the same map info response as ShowLineList, which it calls first. It then adds a
        /// marker for each monster and for each team member other than the local player.
        /// </summary>
        public void ShowMonsterPos(object param)
        {
            ShowLineList(param);

            C0208_MapInfoRespMessage msg = param as C0208_MapInfoRespMessage;
            for (int i = 0; i < msg.mapMonsterDataItemList.Count; i++)
            {
                GameObject tempMonsterObj = GameObject.Instantiate(monsterPointeTempObj);
                UILabel nameLbl = tempMonsterObj.transform.Find("Label").GetComponent<UILabel>();
                // Monster labels read "name(level)".
                nameLbl.text = string.Format("{0}({1})", msg.mapMonsterDataItemList[i].monsterName, msg.mapMonsterDataItemList[i].level);
                tempMonsterObj.transform.parent = monsterListObj.transform;

                float x = ((msg.mapMonsterDataItemList[i].mapX - mapOffsetX) / mapWidth) - 0.5f;
                float y = ((msg.mapMonsterDataItemList[i].mapZ - mapOffsetY) / mapHeight) - 0.5f;

                if (false == InverseMap)
                {
                    tempMonsterObj.transform.localPosition = new Vector3(x * mapSptWidth, y * mapSptHeight, 0);
                }
                else
                {
                    tempMonsterObj.transform.localPosition = new Vector3(y * mapSptHeight, -x * mapSptWidth, 0);
                }
                tempMonsterObj.transform.localScale = Vector3.one;

                //设置图标
                switch (msg.mapMonsterDataItemList[i].iconId)
                {
                    // Icon ids 2 and 3 switch the sprite; any other id keeps the template's
                    // sprite.
                    case 2:
                        tempMonsterObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "MonsterEssence";
                        break;
                    case 3:
                        tempMonsterObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "MonsterBOSS";
                        break;
                    default:
                        break;
                }
            }


            for (int i = 0; i < msg.mapTeamMemberItemList.Count; i++)
            {
                //跳过自己
                if (msg.mapTeamMemberItemList[i].roleId.ToString() == RoleCharacter.GetInstance().ActorModel.RoleId) continue;


                GameObject tempMonsterObj = GameObject.Instantiate(teamPlayerPointeTempObj);
                UILabel nameLbl = tempMonsterObj.transform.Find("Label").GetComponent<UILabel>();
                nameLbl.text = string.Format("{0}", msg.mapTeamMemberItemList[i].roleName);
                tempMonsterObj.transform.parent = teamPlayerListObj.transform;

                float x = ((msg.mapTeamMemberItemList[i].mapX - mapOffsetX) / mapWidth) - 0.5f;
                float y = ((msg.mapTeamMemberItemList[i].mapZ - mapOffsetY) / mapHeight) - 0.5f;

                if (false == InverseMap)
                {
                    tempMonsterObj.transform.localPosition = new Vector3(x * mapSptWidth, y * mapSptHeight, 0);
                }
                else
                {
                    tempMonsterObj.transform.localPosition = new Vector3(y * mapSptHeight, -x * mapSptWidth, 0);
                }

                tempMonsterObj.transform.localScale = Vector3.one;
            }
        }

        /// <summary>
        /// Returns the lineId of the first entry with curLineFlag 1, or 0 when none is flagged or
        /// the list is empty.
        /// </summary>
        public int GetCurLineId(List<ProtoMap.MapLineDataItem> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].curLineFlag == 1)
                    return list[i].lineId;
            }

            return 0;
        }


        /// <summary>
        /// Places and rotates the player arrow. It then shows a target marker only in FactionWar
        /// and ArenaTeam4 scenes, and only once the map prefab data is loaded.
        /// </summary>
        public void SetPlayerPos()
        {
            RoleCharacter roleCharacter = RoleCharacter.GetInstance();

            if (roleCharacter == null || roleCharacter.GetTransform == null)
            {
                return;
            }

            float x = ((roleCharacter.GetTransform.position.x - mapOffsetX) / mapWidth) - 0.5f;
            float y = ((roleCharacter.GetTransform.position.z - mapOffsetY) / mapHeight) - 0.5f;

            if (false == InverseMap)
            {
                rolePlayerObj.transform.localPosition = new Vector3(x * mapSptWidth, y * mapSptHeight, 0);
            }
            else
            {
                rolePlayerObj.transform.localPosition = new Vector3(y * mapSptHeight, -x * mapSptWidth, 0);
            }

            if (false == InverseMap)
            {
                // World yaw turns clockwise seen from above, while UI z rotation turns
                // counter-clockwise, hence the sign change. The rotated map subtracts another 90
                // degrees, so a yaw of 90 gives -90 normally and -180 when inverted.
                rolePlayerObj.transform.eulerAngles = new Vector3(0, 0, -roleCharacter.GetTransform.eulerAngles.y);
            }
            else
            {
                rolePlayerObj.transform.eulerAngles = new Vector3(0, 0, -roleCharacter.GetTransform.eulerAngles.y - 90);
            }

            if (curMapSceneData != null)
            {
                if (SteinSceneManager.GetInstance().sceneType == SceneType.FactionWar ||
                    SteinSceneManager.GetInstance().sceneType == SceneType.ArenaTeam4)
                {
                    XBActorCharacter character = null;

                    // In ArenaTeam4 the target is the melee player with the highest score. In
                    // FactionWar it is the player whose id the open UnionFightBattleUI (UI 3 of
                    // that module) holds in m_pFlagerID, if any.
                    if (SteinSceneManager.GetInstance().sceneType == SceneType.ArenaTeam4)
                    {
                        var mp = Battle1v1Data.GetInstance().GetMeleePlayerForMaxScore();
                        if (mp != null)
                        {
                            character = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, mp.mID.ToString());
                        }
                    }
                    else if (SteinSceneManager.GetInstance().sceneType == SceneType.FactionWar &&
                             SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionFight.MODULE_ID, 3))
                    {
                        var module = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineUnionFight.MODULE_ID, 3) as UnionFightBattleUI;
                        if (module != null)
                        {
                            if (!string.IsNullOrEmpty(module.m_pFlagerID))
                            {
                                character = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, module.m_pFlagerID);
                            }
                        }
                    }

                    // The marker is hidden when no target is found, when the target is the local
                    // player, or when the target has no view transform.
                    if (character != null && !(character is RoleCharacter) && character.ViewTrans != null)
                    {
                        float targetX = ((character.ViewTrans.position.x - mapOffsetX) / mapWidth) - 0.5f;
                        float targetY = ((character.ViewTrans.position.z - mapOffsetY) / mapHeight) - 0.5f;
                        targetPlayerObj.transform.localPosition = new Vector3(targetX * curMapSceneData.mapSprWidth,
                                                                              targetY * curMapSceneData.mapSprHeight, 0.0f);
                        targetPlayerObj.gameObject.SetActive(true);
                        targetPlayerObj.GetComponent<UILabel>().text = character.ActorModel.Name;
                    }
                    else
                    {
                        targetPlayerObj.gameObject.SetActive(false);
                    }
                }
                else
                {
                    targetPlayerObj.gameObject.SetActive(false);
                }
            }
            else
            {
                targetPlayerObj.gameObject.SetActive(false);
            }

        }

        /// <summary>
        /// Rebuilds the transfer point markers for the given scene. Old markers are destroyed,
        /// detached first because Destroy is deferred to the end of the frame, and a null list
        /// leaves none.
        /// </summary>
        private void SetTransPointPos(string curSceneId)
        {
            while (transPointListObj.transform.childCount > 0)
            {
                GameObject transPointItem;
                transPointItem = transPointListObj.transform.GetChild(0).gameObject;
                transPointItem.transform.parent = null;
                GameObject.Destroy(transPointItem);
            }

            List<MapJumpPointDataItem> list = TransformPointManager.GetInstance().GetTransPointByMapId(curSceneId);
            if (list == null) return;
            for (int i = 0; i < list.Count; i++)
            {
                // A point tied to quests is shown only if the role currently holds at least one of
                // those quests; points with an empty quest list are always shown.
                if (list[i].questList.Count > 0 &&
                   RoleCharacter.GetInstance().RolePlayer.questManager.roleQuestList.Find(o => list[i].questList.Contains(o.questId)) == null)
                    //任务传送点 不显示
                    continue;

                GameObject tempTransPointObj = GameObject.Instantiate(transPointTempObj);
                UILabel nameLbl = tempTransPointObj.transform.Find("Label").GetComponent<UILabel>();
                nameLbl.text = list[i].targetMapName;

                UILabel levelLbl = tempTransPointObj.transform.Find("Level").GetComponent<UILabel>();
                levelLbl.text = string.Format("[{0}-{1}]", list[i].minLevel, list[i].maxLevel);
                tempTransPointObj.transform.parent = transPointListObj.transform;

                float x = ((list[i].pointMapX - mapOffsetX) / mapWidth) - 0.5f;
                float y = ((list[i].pointMapZ - mapOffsetY) / mapHeight) - 0.5f;

                if (false == InverseMap)
                {
                    tempTransPointObj.transform.localPosition = new Vector3(x * mapSptWidth, y * mapSptHeight, 0);
                }
                else
                {
                    tempTransPointObj.transform.localPosition = new Vector3(y * mapSptHeight, -x * mapSptWidth, 0);
                }
                tempTransPointObj.transform.localScale = Vector3.one;
            }
        }

        /// <summary>
        /// Converts fjdxPos with the same mapping as the markers and plays a take-off effect on
        /// this UI until it finishes. It then tweens the particle from the explore button to that
        /// map point over one second, moves fjdxPoint there and runs guide step 3.
        /// </summary>
        private IEnumerator SetFjdxPosAni()
        {
            var x = ((fjdxPos.x - mapOffsetX) / mapWidth) - 0.5f;
            var y = ((fjdxPos.z - mapOffsetY) / mapHeight) - 0.5f;

            var point = InverseMap ? new Vector3(y * mapSptHeight, -x * mapSptWidth) : new Vector3(x * mapSptWidth, y * mapSptHeight);

            //起飞动画
            ParticleEffectProxy effect_001 = new ParticleEffectProxy(this.gameObject);
            effect_001.SetAttachToPanel(true);
            effect_001.SetScale(1);
            effect_001.Play(23430.ToString());

            while (!effect_001.isDone)
            {
                yield return null;
            }

            var go = effect_001.particle;
            go.transform.position = ExploreButton.transform.position;
            var tw = TweenPosition.Begin(go, 1f, point);
            yield return new WaitForSeconds(1f);
            fjdxPoint.transform.localPosition = point;

            // The collider is enlarged to 2000 by 2000 so clicks over a wide area around the point
            // reach FjdxPoint_Click.
            fjdxPoint.GetComponent<BoxCollider>().size = new Vector3(2000, 2000, 0);

            effect_001.Terminate();
            PlayGuideAction();
        }

        /// <summary>
        /// While guide 2033 step 3 is open, fjdxPoint is bound to the guide with an action that
        /// runs FjdxPoint_Click, and effect_003 is stopped.
        /// </summary>
        void PlayGuideAction()
        {
            if (PlayerGuideManager.GetInstance().GuideIsOpen(2033, 3))
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(fjdxPoint, () =>
                {
                    FjdxPoint_Click(null);
                }, 2033, 3);

                //停止粒子播放
                effect_003.Stop();
            }
        }

        /// <summary>
        /// Delegate target for the move controller: paths holds the route and pointsNum how many
        /// waypoints are already passed. Old route markers are cleared, the remaining waypoints are
        /// densified by FillPoints, and each point gets a marker, with the end flag on the last
        /// one.
        /// </summary>
        private void UpdatePlayerPos(List<Vector3> paths, int pointsNum)
        {
            // A destroyed object compares equal to null in Unity, so once the list object is gone
            // the callback removes itself instead of drawing.
            if (rolePathListObj == null)
            {
                RoleCharacter.GetInstance().TpMoveController.updateSmallMapData = null;
                return;
            }

            // Detached before Destroy for the same reason as in OnCloseBegin.
            while (rolePathListObj.transform.childCount > 0)
            {
                GameObject pathToItem;
                pathToItem = rolePathListObj.transform.GetChild(0).gameObject;
                pathToItem.transform.parent = null;

                GameObject.Destroy(pathToItem);
            }

            if (pointsNum >= paths.Count) return;//已经到达地点了

            // Copying the remaining waypoints keeps FillPoints, which inserts into its argument,
            // from changing the controller's list.
            List<Vector3> ps = new List<Vector3>();
            for (int i = pointsNum; i < paths.Count; i++)
            {
                ps.Add(paths[i]);
            }

            ps = FillPoints(ps);

            for (int i = 0; i < ps.Count; i++)
            {
                GameObject nextPoint;
                if (i + 1 == ps.Count)
                {
                    nextPoint = GameObject.Instantiate(pathEndFlagObj);
                }
                else
                {
                    nextPoint = GameObject.Instantiate(pathPointObj);
                }

                nextPoint.transform.parent = rolePathListObj.transform;

                float x = ((ps[i].x - mapOffsetX) / mapWidth) - 0.5f;
                float y = ((ps[i].z - mapOffsetY) / mapHeight) - 0.5f;

                if (false == InverseMap)
                {
                    nextPoint.transform.localPosition = new Vector3(x * mapSptWidth, y * mapSptHeight, 0);
                }
                else
                {
                    nextPoint.transform.localPosition = new Vector3(y * mapSptHeight, -x * mapSptWidth, 0);
                }

                nextPoint.transform.localScale = Vector3.one;
            }
        }

        /// <summary>
        /// Prepends the character's position and, for each segment, adds evenly spaced points on
        /// the XZ plane at y 0, followed by the segment's end point. The start position itself is
        /// not returned.
        /// </summary>
        private List<Vector3> FillPoints(List<Vector3> paths)
        {
            var points = new List<Vector3>();

            Vector3 curPos = RoleCharacter.GetInstance().GetTransform.position;
            paths.Insert(0, curPos);

            for (int i = 0; i < paths.Count; i++)
            {
                if (i == paths.Count - 1)
                {
                    break;
                }

                var dis = Vector3.Distance(new Vector3(paths[i].x, 0, paths[i].z), new Vector3(paths[i + 1].x, 0, paths[i + 1].z));
                // num is the segment length in steps of 5, and points are added at fraction j/num
                // for j from 1 while j < num - 1. A 20-unit segment (num 4) gets points 5 and 10
                // units along, then its end point; segments of length 10 or less get only the end
                // point.
                var num = dis / 5;//每隔5距离一个点

                for (var j = 1; j < num - 1; j++)
                {
                    var x = paths[i].x - paths[i + 1].x;
                    var z = paths[i].z - paths[i + 1].z;
                    x = x * j / num;
                    z = z * j / num;
                    var point = new Vector3(paths[i].x - x, 0, paths[i].z - z);
                    points.Add(point);
                }
                points.Add(paths[i + 1]);
            }

            return points;
        }

        /// <summary>
        /// Only shows or hides the monster list; ShowMonsterPos creates its markers.
        /// </summary>
        private void MonsterDropChange(GameObject go)
        {
            if (monsterDrop.value)
            {
                monsterListObj.SetActive(true);
            }
            else
            {
                monsterListObj.SetActive(false);
            }
        }

        private ClientSceneMapData curMapSceneData = null;
        private GameObject curSceneSmallMapTextur = null;

        /// <summary>
        /// Converts a click on the map back to a world position and starts auto navigation there,
        /// except while QuestJump is set. The click is put into projection-local coordinates, the
        /// InverseMap rotation is undone, and the marker formula is inverted: local x 180 with
        /// sprite width 720, map width 300 and offset 0 gives (180 + 360) / 720 * 300 = 225. The
        /// target's y is 0.
        /// </summary>
        private void MapProjectionOnClick(GameObject go)
        {
            if (RoleCharacter.GetInstance().QuestJump == true)
            {
                return;
            }

            Vector3 mousePosition = projectObj.transform.InverseTransformPoint(UICamera.mainCamera.ScreenToWorldPoint(Input.mousePosition));

            if (false == InverseMap)
            {

            }
            else
            {
                // Undoes the rotation, so a point drawn at (y', -x') becomes (x', y') again.
                float tempCEN = mousePosition.x;
                mousePosition.x = -mousePosition.y;
                mousePosition.y = tempCEN;
            }

            float x = ((mousePosition.x + mapSptWidth * 0.5f) / mapSptWidth) * mapWidth + mapOffsetX;
            float y = ((mousePosition.y + mapSptHeight * 0.5f) / mapSptHeight) * mapHeight + mapOffsetY;

            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(x, 0, y)));
        }

        /// <summary>
        /// 发送切线的请求
        /// </summary>
        public void SendMsgToGetLineInfo()
        {
            // The request has no fields; the C0208 response read by ShowLineList and
            // ShowMonsterPos carries lines, monsters and team members.
            C0208_MapInfoReqMessage msg = new C0208_MapInfoReqMessage();
            Notification noti = GameServerHelper.GetInstance().GetMessage(208);
            noti.SetData<C0208_MapInfoReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }

        /// <summary>
        /// 发送获取附近玩家的请求
        /// </summary>
        public void SendGetNearPlayerInfo()
        {
            // ShowNearPlayer reads the matching C0226 response.
            C0226_MapNearPlayerReqMessage msg = new C0226_MapNearPlayerReqMessage();
            Notification noti = GameServerHelper.GetInstance().GetMessage(226);
            noti.SetData<C0226_MapNearPlayerReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }

        #endregion Override rewrite.

        #region Abstract implementation

        public override string DefaultLayer
        {
            get { return "main"; }
        }

        public override string Displayer
        {
            get { return "Main"; }
        }

        /// <summary>
        /// 全屏幕模式
        /// </summary>
        public override bool FullScreen
        {
            get { return true; }
        }

        #endregion Abstract implementation
    }
