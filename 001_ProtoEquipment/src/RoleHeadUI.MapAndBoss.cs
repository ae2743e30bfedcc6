/*
 * Runs the head-menu screen's small map, transform button, weather panel, popup queue, per-frame
 * timers, boss health bar and guide steps. The small map works in two stages: LoadMapSceneData
 * loads a map prefab for the current scene and fills mapSceneData, and UpdateMap then turns the
 * player's world x/z into a marker position and scrolls the map under it. UpdateMap returns early
 * while mapSceneData is still null. Popups queue in mSpecialUIs: UpdateSpecialUI opens the head
 * entry, and NextSpecialUI removes it and opens the next. For a boss target, ShowBossHead first
 * has CaculateBossHpUnit split the boss's max HP into layers of bossHpUnit each, and only then
 * calls BosstHpChange, which divides by that unit.
 */
using Albenor.Commons;
using Albenor.Commons.Execution;
using Albenor.Commons.Bundles;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using System;
using System.Linq;
using System.Text;
using ProtoCommon;
using ProtoMap;
using ProtoChat;
using ProtoRole;
using ProtoQuest;
using ProtoSkill;
using ProtoTeam;
using ProtoFriend;
using ProtoGuild;
using ProtoActivity;
using ProtoInstance;
using ProtoPartnership;
using ProtoMarry;
using ProtoArena;
using ProtoItem;
using ProtoShop;
using ProtoGuildBattle;

/// <summary>
/// 人物头像菜单界面
/// </summary>
public partial class RoleHeadUI : ASteinUIBase
{

    /// <summary>
    /// Three outcomes. In the UnionCityMap scene a guild-battle small-map request goes to the
    /// server and no screen opens here. In other scenes the world map opens when the scene
    /// manager's clickMap allows it. Otherwise a text alert shows for 3 seconds.
    /// </summary>
    public void SmallMapOnClick(GameObject go)
    {
        if (SteinSceneManager.GetInstance().sceneType == SceneType.UnionCityMap)
        {
            //公会争霸地图
            C1829_GuildBattleSmallMapRespMessage message = new C1829_GuildBattleSmallMapRespMessage();
            // The message object is created with no fields set; it is attached to the notification
            // fetched for message id 1829 before sending.
            Notification notification = GameServerHelper.GetInstance().GetMessage(1829);
            notification.SetData<C1829_GuildBattleSmallMapRespMessage>(message);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else if (SteinSceneManager.GetInstance().clickMap)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_WorldMap);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(706), 3f);
        }

    }

    /// <summary>
    /// Sea and TW SDK builds always show a blank name. Elsewhere a null or empty argument falls
    /// back to the current scene's name.
    /// </summary>
    public void SetMapName(string mapName = null)
    {
        if (SDKConnecterRoot.sIsSea || SDKConnecterRoot.sIsTW)
        {
            mapNameLbl.text = string.Empty;
        }
        else
        {
            if (mapName == null || mapName == string.Empty)
            {
                mapNameLbl.text = SteinSceneManager.GetInstance().CurSceneName;
            }
            else
            {
                mapNameLbl.text = mapName;
            }
        }
        // Both refreshes run whatever the name is. The map redraw runs even when
        // SetSmallMapRolePoint reports no change, whereas Update redraws only on a reported
        // change.
        SetSmallMapRolePoint();
        UpdateMap();

    }

    /// <summary>
    /// Returns true when the player's position, cut to whole units by the int cast, differs from
    /// the cached positionX/positionZ, and then writes the "x,z" label and the new cache. For
    /// example, moving from (12.7, 3.2) to (12.9, 3.4) keeps "12,3" and returns false. In
    /// FactionWar and ArenaTeam4 it returns true every frame, so Update redraws the target marker
    /// even while the player stands still.
    /// </summary>
    public bool SetSmallMapRolePoint()
    {
        if (mainPlayer == null)
        {
            // The transform is fetched lazily. If the role does not exist yet it stays null, and
            // only the scene type decides the result.
            mainPlayer = RoleCharacter.GetInstance().GetTransform;
        }
        if (mainPlayer != null)
        {
            if (positionX != (int)mainPlayer.position.x || positionZ != (int)mainPlayer.position.z)
            {
                rolePointLbl.text = string.Format("{0},{1}", (int)mainPlayer.position.x, (int)mainPlayer.position.z);
                positionX = (int)mainPlayer.position.x;
                positionZ = (int)mainPlayer.position.z;
                return true;
            }
        }
        if (SteinSceneManager.GetInstance().sceneType == SceneType.FactionWar ||
            SteinSceneManager.GetInstance().sceneType == SceneType.ArenaTeam4)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Any map object already loaded is destroyed first, and mapSceneData stays null until the
    /// async callback runs, so UpdateMap does nothing in between. On success the prefab is placed
    /// under mapAnchor at zero offset and unit scale. If the load reports an error, a warning is
    /// logged and nothing is placed.
    /// </summary>
    void LoadMapSceneData()
    {
        //加载坐标配置
        if (mapSceneData != null)
        {
            // Destroy only takes effect later in the frame. Unparenting first takes the old map
            // out from under mapAnchor right away, before the new one is attached there.
            mapSceneData.transform.parent = null;
            Destroy(mapSceneData.gameObject);
        }
        mapSceneData = null;
        BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.ResourceSceneMap.ToString() + "/Map" + SteinSceneManager.GetInstance().CurSceneData.sceneRes).OnCallback(r =>
        {
            if (!String.IsNullOrEmpty(r.Error))
            {
                UnityEngine.Debug.LogWarningFormat("加载小地图 [{0}] 失败.Error：{1}", "Map_" + SteinSceneManager.GetInstance().CurSceneData.sceneRes, r.Error);
                return;
            }

            GameObject mapObj = Instantiate<GameObject>(r.Result);
            mapObj.transform.parent = mapAnchor.transform;
            mapObj.transform.localPosition = Vector3.zero;
            mapObj.transform.localScale = Vector3.one;

            mapSceneData = mapObj.GetComponent<ClientSceneMapData>();
            if (mapSceneData != null)
            {
                // A width or height of -1 means unset. Both then become the larger side of the
                // scene view, which makes the map square: a view of 400x300 gives 400x400.
                if (mapSceneData.mapWidth == -1 || mapSceneData.mapHeight == -1)
                {
                    int mapSceneWidth = (int)SceneViewObject.GetInstance().Size.x;
                    int mapSceneHeight = (int)SceneViewObject.GetInstance().Size.y;
                    mapSceneData.mapWidth = mapSceneWidth > mapSceneHeight ? mapSceneWidth : mapSceneHeight;
                    mapSceneData.mapHeight = mapSceneData.mapWidth;
                }
                //按小地图最大缩放比适配n倍地图
                if (mapSceneData.mapSprWidth / 130.0f > 2.0f)
                {
                    float mapSclae = 260.0f / mapSceneData.mapSprWidth;
                    mapSceneData.mapSprHeight = Mathf.CeilToInt(mapSceneData.mapSprHeight * mapSclae);
                    mapSceneData.mapSprWidth = 260;
                    mapObj.transform.localScale = Vector3.one * mapSclae;
                }

                UIPanel myPanel = mapAnchor.transform.parent.GetComponent<UIPanel>();
                UITexture widget = mapObj.GetComponentInChildren<UITexture>(true);
                widget.alpha = 0.8f;
                // These are half the panel size minus a 10-unit margin. UpdateMap uses them as the
                // bounds that keep the target marker inside the visible panel.
                mapPanelWdith = myPanel.width / 2f - 10f;
                mapPanelHeight = myPanel.height / 2f - 10f;

                // The scroll limit is half of how far the drawn texture exceeds the panel. The
                // texture's drawn size is the widget size times its own scale times the map
                // object's scale. A 260-wide texture at scale 1 in a 200-wide panel gives 30.
                mapSceneData.mapMaxOffsetX = Mathf.CeilToInt((widget.width * widget.transform.localScale.x * mapObj.transform.localScale.x - myPanel.width) / 2);
                mapSceneData.mapMaxOffsetY = Mathf.CeilToInt((widget.height * widget.transform.localScale.y * mapObj.transform.localScale.y - myPanel.height) / 2);
                // The first redraw happens as soon as the map exists, rather than waiting for the
                // player to move.
                UpdateMap();
            }
        });
    }


    /// <summary>
    /// World x/z is turned into a fraction of the map size and shifted by 0.5, so the map's centre
    /// is 0. Example: mapOffsetX 0, mapWidth 400 and x = 300 give 0.75 - 0.5 = 0.25, and with
    /// mapSprWidth 260 that puts the marker at local x 65.
    /// </summary>
    void UpdateMap()
    {
        if (mapSceneData == null || RoleCharacter.GetInstance().ViewTrans == null)
        {
            return;
        }

        float calcX = (RoleCharacter.GetInstance().ViewTrans.position.x - mapSceneData.mapOffsetX) / mapSceneData.mapWidth - 0.5f;
        float calcY = (RoleCharacter.GetInstance().ViewTrans.position.z - mapSceneData.mapOffsetY) / mapSceneData.mapHeight - 0.5f;

        mapRolePosObj.transform.localPosition = new Vector3(calcX * mapSceneData.mapSprWidth, calcY * mapSceneData.mapSprHeight, 0);

        // A world yaw counts clockwise from +z, while a UI z-angle counts counterclockwise from
        // +x, hence 90 minus the yaw. Facing +z (yaw 0) points the marker up (90).
        mapRolePosObj.transform.eulerAngles = new Vector3(0, 0, -RoleCharacter.GetInstance().GetTransform.eulerAngles.y + 90);

        // The anchor moves opposite to the marker's offset, clamped to ±mapMaxOffset. The player
        // stays centred until the map edge is reached, and only then drifts off centre. Example:
        // marker x 65 with a limit of 30 moves the anchor to -30, so the marker shows 35 right of
        // centre.
        float calcOffsetX = mapRolePosObj.transform.localPosition.x;
        if (calcOffsetX < -mapSceneData.mapMaxOffsetX)
        {
            calcOffsetX = -mapSceneData.mapMaxOffsetX;
        }
        else if (calcOffsetX > mapSceneData.mapMaxOffsetX)
        {
            calcOffsetX = mapSceneData.mapMaxOffsetX;
        }

        float calcOffsetY = mapRolePosObj.transform.localPosition.y;
        if (calcOffsetY < -mapSceneData.mapMaxOffsetY)
        {
            calcOffsetY = -mapSceneData.mapMaxOffsetY;
        }
        else if (calcOffsetY > mapSceneData.mapMaxOffsetY)
        {
            calcOffsetY = mapSceneData.mapMaxOffsetY;
        }

        mapAnchor.transform.localPosition = Vector3.left * calcOffsetX + Vector3.down * calcOffsetY;

        // The second marker is used only in FactionWar and ArenaTeam4; it is hidden in every other
        // scene.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.FactionWar ||
            SteinSceneManager.GetInstance().sceneType == SceneType.ArenaTeam4)
        {
            XBActorCharacter targetPlayer = null;
            if (SteinSceneManager.GetInstance().sceneType == SceneType.ArenaTeam4)
            {
                // In ArenaTeam4 the target is the highest-scoring melee player, and only when that
                // score is above zero. The player is looked up by its id as a string.
                MeleePlayer maxMP = Battle1v1Data.GetInstance().GetMeleePlayerForMaxScore();
                if (maxMP != null && maxMP.mScore > 0)
                {
                    targetPlayer = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, maxMP.mID.ToString());
                }
            }
            else if (SteinSceneManager.GetInstance().sceneType == SceneType.FactionWar &&
                SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_BATTLE_UI))
            {
                // In FactionWar the target is the flag holder named by the open battle screen. If
                // that screen is not open, there is no target.
                UnionFightBattleUI battleUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_BATTLE_UI) as UnionFightBattleUI;
                if (battleUi != null && !string.IsNullOrEmpty(battleUi.m_pFlagerID))
                {
                    targetPlayer = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, battleUi.m_pFlagerID);
                }
            }

            // The marker is hidden when there is no target, when the target is the local role
            // itself, or when the target has no view transform.
            if (targetPlayer != null && targetPlayer is RoleCharacter == false && targetPlayer.ViewTrans != null)
            {
                calcX = (targetPlayer.ViewTrans.position.x - mapSceneData.mapOffsetX) / mapSceneData.mapWidth - 0.5f;
                calcY = (targetPlayer.ViewTrans.position.z - mapSceneData.mapOffsetY) / mapSceneData.mapHeight - 0.5f;

                mapTargetPosObj.transform.localPosition = new Vector3(calcX * mapSceneData.mapSprWidth, calcY * mapSceneData.mapSprHeight, 0);
                mapTargetPosObj.gameObject.SetActive(true);

                // The marker's position is taken into panel space by adding the anchor offset,
                // then clamped to the half-panel bounds, then converted back. A target off the
                // visible area is therefore pinned to the panel edge, and isOutSide records that
                // it was.
                Vector3 calcV3 = mapTargetPosObj.transform.localPosition + mapAnchor.transform.localPosition;

                bool isOutSide = false;
                if (calcV3.x < -mapPanelWdith)
                {
                    isOutSide = true;
                    calcV3.x = -mapPanelWdith;
                }
                else if (calcV3.x > mapPanelWdith)
                {
                    isOutSide = true;
                    calcV3.x = mapPanelWdith;
                }
                if (calcV3.y < -mapPanelHeight)
                {
                    isOutSide = true;
                    calcV3.y = -mapPanelHeight;
                }
                else if (calcV3.y > mapPanelHeight)
                {
                    isOutSide = true;
                    calcV3.y = mapPanelHeight;
                }

                mapTargetPosObj.transform.localPosition = calcV3 - mapAnchor.transform.localPosition;

                // FromToRotation from +x to the player-to-target direction gives a z-angle that
                // turns the marker toward the target from the player's marker.
                Vector3 toRot = Quaternion.FromToRotation(Vector3.right, (mapTargetPosObj.transform.localPosition - mapRolePosObj.transform.localPosition).normalized).eulerAngles;
                mapTargetPosObj.transform.eulerAngles = new Vector3(0, 0, toRot.z);

                // A pinned marker and one inside the panel use different sprites.
                if (isOutSide)
                {
                    mapTargetPosObj.spriteName = "S_Arrow0";
                }
                else
                {
                    mapTargetPosObj.spriteName = "S_suod";
                }
            }
            else
            {
                mapTargetPosObj.gameObject.SetActive(false);
            }
        }
        else
        {
            mapTargetPosObj.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Transforming is refused, each case with its own alert, while a skill or quest jump is
    /// running, while swimming, or in a scene whose data sets canSoul to false. Otherwise the
    /// transform starts and the button effect plays for 2 seconds.
    /// </summary>
    void SendTransFormation(GameObject go)
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump || RoleCharacter.GetInstance().QuestJump)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1074), 3f);
            return;
        }

        if (RoleCharacter.GetInstance().InSwim)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1075), 3f);
            return;
        }
        //不能变身，直接返回
        if (SteinSceneManager.GetInstance().CurSceneData.canSoul == false)
        {
            AlertHelper.Text(ManualLangCommon.GetString(55036), 3f);
            return;
        }
        SoulManager.GetInstance().DoChangeSoul();

        //特效显示处理
        mTransformEffect2.SetActive(true);

        //按钮特效
        if (mTransformBtnEffect == null)
        {
            // The particle proxy is created on the first click and reused on later clicks.
            mTransformBtnEffect = new ParticleEffectProxy(mTransformEffect2);
        }
        mTransformBtnEffect.SetAttachToPanel(true);
        mTransformBtnEffect.SetScale(1f);
        mTransformBtnEffect.Play("23330", false);
        // Invoke finds the method by its name string, so renaming HideTransformBtnEffect would
        // stop the effect from hiding without any compile error.
        Invoke("HideTransformBtnEffect", 2f);
    }

    public void HideTransformBtnEffect()
    {
        mTransformEffect2.SetActive(false);
    }

    /// <summary>
    /// The countdown number shows only while time is positive and no transform is active; otherwise
    /// the label is blank. The fill sprite is reset to empty either way.
    /// </summary>
    void OnTransformChangeInvoke(int time)
    {
        if (time > 0 && !SoulManager.GetInstance().InTransform)
        {
            mTransformCDLable.text = time.ToString();
        }
        else
        {
            mTransformCDLable.text = string.Empty;
        }
        mTransformCDSpirte.fillAmount = 0;
    }

    /// <summary>
    /// shapePersistTime is in milliseconds and is divided by 1000 to get seconds. A time of 5
    /// against 10000 ms gives a fill of 0.5.
    /// </summary>
    void OnTransformPersistChangeInvoke(float time)
    {
        if (time <= 0)
        {
            mTransformCDSpirte.fillAmount = 0f;
        }
        else
        {
            mTransformCDSpirte.fillAmount = time * 1f / (SoulManager.GetInstance().GetFightSoul().shapePersistTime / 1000f);
        }
    }

    void OnPlayerViewChangeInvoke(C0224_UpdateSpriteOutwardNotifyMessage notify)
    {
    }

    public void RefreshTransform()
    {
        // The button shows only when all hold: a fight soul exists, the role menu is closed,
        // ChangeFlag is not 1, and the scene allows transforming.
        mShowTransform = SoulManager.GetInstance().GetFightSoul() != null;
        mTransformation.SetActive(mShowTransform && bCloseRoleMenu && RoleCharacter.GetInstance().ChangeFlag != 1 && SteinSceneManager.GetInstance().CurSceneData.canSoul);
    }


    //天气系统变化
    public void RefreshWeather(MapWeatherItem pItem)
    {
        // The detail panel is closed on every refresh; reopening it is left to the weather button.
        mWeatherObj.SetActive(false);
        // Weather value n uses entry n - 1 of weatherTypeIcon and weatherTypeName. A null item, or
        // a value above the icon count, shows the first icon and turns off the button's collider
        // so it cannot be tapped.
        if ((pItem == null) || (pItem.weather > weatherTypeIcon.Length))
        {
            mWeatherBtn.GetComponent<UISprite>().spriteName = weatherTypeIcon[0];
            mWeatherBtn.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            mWeatherBtn.GetComponent<UISprite>().spriteName = weatherTypeIcon[pItem.weather - 1];
            mWeatherBtn.GetComponent<BoxCollider>().enabled = true;

            // Assigning onClick replaces the previous handler, so repeated refreshes do not stack
            // close handlers.
            UIEventListener.Get(mWeatherObj.transform.Find("WeatherClose").gameObject).onClick = delegate
            {
                mWeatherObj.SetActive(false);
            };

            mWeatherObj.transform.Find("WeatherAnchor/WeatherIcon").GetComponent<UISprite>().spriteName = weatherTypeIcon[pItem.weather - 1];

            mWeatherObj.transform.Find("WeatherAnchor/WeatherDes").GetComponent<UILabel>().text = ManualLangCommon.GetString(weatherTypeName[pItem.weather - 1]);

            mWeatherObj.transform.Find("WeatherAnchor/WeatherInfo").GetComponent<UILabel>().text = pItem.effets;
        }
    }

    /// <summary>
    /// Items are queued in order and null is ignored. Only an item that arrives while the queue is
    /// empty opens at once; later ones wait until NextSpecialUI removes the entry ahead of them.
    /// </summary>
    public void AddSpecialUI(object param)
    {
        if (param == null)
        {
            return;
        }
        mSpecialUIs.Add(param);
        if (mSpecialUIs.Count == 1)
        {
            UpdateSpecialUI();
        }
    }

    public void NextSpecialUI(object param)
    {
        // A screen that names its entry (a quest talk, its GameQuestManager) moves the queue on only
        // when that entry is at the head; a talk opened outside the queue leaves it as it is.
        if (mSpecialUIs == null || mSpecialUIs.Count <= 0 || (param != null && param != mSpecialUIs[0]))
        {
            return;
        }
        // When the next entry has the same runtime type as the one just removed, it opens one
        // frame later through WaitForUpdateSpecialUI. An entry of a different type opens at once.
        object preObj = mSpecialUIs[0];
        mSpecialUIs.RemoveAt(0);
        if (mSpecialUIs.Count > 0 && preObj.GetType().Equals(mSpecialUIs[0].GetType()))
        {
            Executors.RunOnCoroutine(WaitForUpdateSpecialUI());
        }
        else
        {
            UpdateSpecialUI();
        }
    }

    IEnumerator WaitForUpdateSpecialUI()
    {
        // Yielding 0 waits exactly one frame before opening.
        yield return 0;
        UpdateSpecialUI();
    }

    /// <summary>
    /// This opens the screen for the head entry, chosen by its runtime type, but does not remove
    /// the entry. Removal is done by NextSpecialUI, so the head stays in place until it is called
    /// with null or with that same entry. An entry of a type not listed opens nothing.
    /// </summary>
    public void UpdateSpecialUI()
    {
        if (mSpecialUIs == null || mSpecialUIs.Count <= 0)
        {
            return;
        }
        object param = mSpecialUIs[0];
        C0483_LevelUpNotifyMessage notify1 = param as C0483_LevelUpNotifyMessage;
        if (notify1 != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_LEVELUP, notify1);
            return;
        }
        QuestStateItem notify2 = param as QuestStateItem;
        if (notify2 != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.UI_Chapter, notify2);
            return;
        }
        GameQuestManager notify3 = param as GameQuestManager;
        if (notify3 != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, notify3);
            return;
        }
        QuestStateNoticeItem notify4 = param as QuestStateNoticeItem;
        if (notify4 != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.UI_GAMEPLAY_TRAILER, notify4);
            return;
        }
        GameFunctionDataItem notify5 = param as GameFunctionDataItem;
        if (notify5 != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, XBModuleDefine.DefineGamePlayUnLock.UI_MAIN, notify5);
        }
        C0669_InstancePhaseNotifyMessage notify6 = param as C0669_InstancePhaseNotifyMessage;
        if (notify6 != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_PHASE_UI, notify6);
            return;
        }
        // A string entry opens the enter-scene screen only when it is exactly "EnterScene"; other
        // strings open nothing.
        string notify7 = param as string;
        if (notify7 != null && notify7.Equals("EnterScene"))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_ENTER_SCENE);
            return;
        }
        C1862_PartnerTribePrestigeAddNotifyMessage notify8 = param as C1862_PartnerTribePrestigeAddNotifyMessage;
        if (notify8 != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_PRESTIGE_UP, notify8);
            return;
        }
        IntPairItem notify9 = param as IntPairItem;
        if (notify9 != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_LEVELUP_GENERAL, notify9);
            return;
        }
    }

    void Update()
    {
        bool flag = true;

        // The map is redrawn only when SetSmallMapRolePoint reports a change, which includes the
        // two scenes it always reports for.
        bool changeSmallMap = SetSmallMapRolePoint();
        if (changeSmallMap)
        {
            UpdateMap();
        }

        // The transform effect is hidden during a transform, shown while a transform is possible,
        // and hidden otherwise. The first time it appears in StartGameInst, a client guide
        // condition is set and Update returns, so the rest of this frame's work waits for the next
        // frame.
        if (SoulManager.GetInstance().InTransform)
        {
            //变身状况下,没有变身按扭
            if (mTransformEffect.activeSelf)
            {
                mTransformEffect.SetActive(false);
            }
        }
        else if (SoulManager.GetInstance().CanTransform())
        {
            if (!mTransformEffect.activeSelf)
            {
                mTransformEffect.SetActive(true);

                if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
                {
                    PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "2", true);
                    return;
                }
            }
        }
        else
        {
            if (mTransformEffect.activeSelf)
            {
                mTransformEffect.SetActive(false);
            }
        }
        // Each queue releases at most one item every 0.4 seconds of real time. The fight queue
        // releases only while isFight is set, the riding queue only while isRode is set.
        if (topQueue.Count > 0 && isFight && RealTime.time > lastTopPopTime + 0.4f)
        {
            lastTopPopTime = RealTime.time;
            PlayAnimAutoFight(topQueue.Dequeue());
        }

        if (topQueue2.Count > 0 && isRode && RealTime.time > lastTopPopTime2 + 0.4f)
        {
            lastTopPopTime2 = RealTime.time;
            PlayAnimAutoRoad(topQueue2.Dequeue());
        }

        // Every 30 seconds bShowTime flips (XOR with true) and the clock text refreshes. The block
        // below then shows either the clock or the ping label, never both.
        if (updateCurTime >= 30)
        {
            updateCurTime = 0;
            bShowTime ^= flag;
            UpdateTime();

        }
        else
        {
            updateCurTime += Time.deltaTime;
        }

        if (bShowTime)
        {
            if (!curTimeLbl.gameObject.activeSelf)
            {
                curTimeLbl.gameObject.SetActive(true);
                curPingLbl.gameObject.SetActive(false);
            }
        }
        else
        {
            if (curTimeLbl.gameObject.activeSelf)
            {
                curTimeLbl.gameObject.SetActive(false);
                curPingLbl.gameObject.SetActive(true);
            }
        }

        // The menu-open state and CheckStumBug are rechecked once every 15 seconds.
        if (updateMenuOpenTime >= 15)
        {
            updateMenuOpenTime = 0;
            UpdateMenuOpen();

            CheckStumBug();
        }
        else
        {
            updateMenuOpenTime += Time.deltaTime;
        }

        // The auto-fight state is applied 0.5 seconds of real time after mPrcessFightState is
        // raised. The wanted state needs both AutoFight and showAutoFight, and SetAutoFightState
        // is called only when it differs from the current one.
        if (mPrcessFightState && Time.realtimeSinceStartup - mPrcessFightTime > 0.5f)
        {
            mPrcessFightState = false;
            bool autoFight = SteinSceneManager.GetInstance().AutoFight && SteinSceneManager.GetInstance().showAutoFight;
            if (autoFight != AutoFightManager.GetInst().IsAutoFight)
            {
                AutoFightManager.GetInst().SetAutoFightState(autoFight, false);
            }
        }
        UpdateSpeedUpCheck();
    }

    public override void OnUIDestroy()
    {
        // The find-road effect is released and set to null, so a second call does nothing.
        if (autoFindRoadTxEff != null)
        {
            autoFindRoadTxEff.Destroy();
            autoFindRoadTxEff = null;
        }
    }

    public void RoleBattleStateChange(bool bFight)
    {
        // The effect is tied to the role's current combat flag, not to the argument. It also stays
        // hidden while the role's level is below mShowStarEffectLevel.
        mCareaSpcEffect.SetActive(RoleCharacter.GetInstance().InCombat
            && !(GameMainRoleEnterManager.GetInstance().mShowStarEffectLevel > RoleCharacter.GetInstance().Level));
    }


    public void firstBtnOnClick()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN);
    }

    public void ShowBossHead(XBActor character)
    {
        // The function buttons are hidden while a boss head is shown; HideTarget brings them back.
        functionRootObj.SetActive(false);
        if (character.Level > 0)
        {
            targetLevel.text = string.Format(ManualLangCommon.GetString(24401), character.Level);
        }
        else
        {
            targetLevel.text = string.Empty;
        }

        bossHeadIcon.IconID = character.Icon;
        // The name and owner come from curTargetModel, while level, icon and HP come from the
        // passed character.
        if (string.IsNullOrEmpty(curTargetModel.getBossOwner))
        {
            bossName.text = curTargetModel.Name;
        }
        else
        {
            bossName.text = curTargetModel.Name + string.Format(ManualLangCommon.GetString(1000658), curTargetModel.getBossOwner);
        }


        // The layer unit must be computed before the HP is applied, because BosstHpChange divides
        // by bossHpUnit.
        CaculateBossHpUnit();
        BosstHpChange(character.CurHp);
    }


    /// <summary>
    /// Bigger bosses get more layers, in steps set by HP bands, and bossHpUnit is max HP divided by
    /// the layer count. Example: 400000 HP is in the over-300000 band, so (400000 - 300000) /
    /// 100000 + 10 = 11 layers with a unit of 36363. 20000 HP gives 2 layers of 10000, and 5000 HP
    /// gives 0 layers, which is raised to 1.
    /// </summary>
    void CaculateBossHpUnit()
    {
        if (curTargetModel == null)
        {
            return;
        }
        int mod = curTargetModel.MaxHp;
        int hp = curTargetModel.MaxHp;
        bossHpDepth = 0;
        if (hp > 10000000)
        {
            mod = hp % 10000000;
            bossHpDepth = bossHpDepth + mod / 2000000;
            bossHpDepth += 30;
        }
        else if (hp > 5000000)
        {
            mod = hp - 5000000;
            bossHpDepth = bossHpDepth + mod / 1000000;
            bossHpDepth += 25;
        }
        else if (hp > 1000000)
        {
            mod = hp - 1000000;
            bossHpDepth = bossHpDepth + mod / 500000;
            bossHpDepth += 17;
        }
        else if (hp > 300000)
        {
            mod = hp - 300000;
            bossHpDepth = bossHpDepth + mod / 100000;
            bossHpDepth += 10;
        }
        else if (hp > 150000)
        {
            mod = hp - 150000;
            bossHpDepth = bossHpDepth + mod / 50000;
            bossHpDepth += 7;
        }
        else if (hp > 30000)
        {
            mod = hp - 30000;
            bossHpDepth = bossHpDepth + mod / 30000;
            bossHpDepth += 3;
        }
        else
        {
            bossHpDepth = bossHpDepth + hp / 10000;
        }
        // Raising a zero count to one keeps the division below from using zero layers.
        if (bossHpDepth == 0)
        {
            bossHpDepth = 1;
        }
        bossHpUnit = hp / bossHpDepth;
    }

    void BosstHpChange(int value)
    {
        if (BossHpBar == null)
        {
            return;
        }

        if (curTargetModel == null)
        {
            return;
        }

        // HP above the maximum is capped before the text and the bar are built. The percentage in
        // the text is rounded down.
        if (value > curTargetModel.MaxHp)
        {
            value = curTargetModel.MaxHp;
        }
        float ratePercent = (float)value / (float)curTargetModel.MaxHp;
        targetHpLabel.Text = string.Format("{0}/{1} ({2}%)", value, curTargetModel.MaxHp, Mathf.FloorToInt(ratePercent * 100).ToString());

        //计算分层HP值
        BossHpBar.value = (float)(value % bossHpUnit) / (float)bossHpUnit;

        // The bar shows only the part of HP inside the current layer. Example: unit 10000 and
        // value 25000 give a bar at 0.5 and currentDepth 2.
        int currentDepth = value / bossHpUnit;
        // In DPS scenes the bar is hidden when the whole-layer count equals the total, as at full
        // HP.
        if (bossHpDepth == currentDepth
            && SteinSceneManager.GetInstance().sceneType == SceneType.DPS)
        {
            NGUITools.SetActive(mBossBar.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(mBossBar.gameObject, true);
        }
        NGUITools.SetActive(mBossBg.gameObject, true);
        // Colours repeat every 5 layers. The background takes the bar colour of the layer below,
        // so that layer shows under the missing part. On the last layer (currentDepth 0) the
        // background is hidden.
        switch (currentDepth % 5)
        {
            case 4:
                mBossBar.color = Color.blue / 2 + Color.red / 2;
                mBossBg.color = Color.blue + Color.red / 8;
                break;
            case 3:
                mBossBar.color = Color.blue + Color.red / 8;
                mBossBg.color = Color.green + Color.red / 8;
                break;
            case 2:
                mBossBar.color = Color.green + Color.red / 8;
                mBossBg.color = Color.red + Color.green / 2;
                break;
            case 1:
                mBossBar.color = Color.red + Color.green / 2;
                mBossBg.color = Color.red;
                break;
            case 0:
                mBossBar.color = Color.red;
                if (currentDepth != 0)
                {
                    mBossBg.color = Color.blue / 2 + Color.red / 2;
                }
                else
                {
                    NGUITools.SetActive(mBossBg.gameObject, false);
                }
                break;
        }
        // HP Depth Display
        if (value % bossHpUnit != 0)
        {
            currentDepth += 1;
        }
        if (currentDepth <= 1)
        {
            targetHpDepth.Text = string.Empty;
        }
        else
        {
            targetHpDepth.Text = currentDepth + "x";
        }
    }

    public void HideTarget()
    {
        if (bossObj == null)
        {
            return;
        }
        // Hiding happens only if the boss panel is currently active. In that case the indicator is
        // hidden too, and the instance panel is shown again through the instance module.
        if (bossObj.activeSelf)
        {
            NGUITools.SetActive(bossObj, false);
            bossIndicatorObj.SetActive(false);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_PANEL_SHOW, true);
        }

        // The function buttons return only when the scene allows the menu and the role is not in
        // the IsGiveExp state.
        if (!functionRootObj.activeSelf && SteinSceneManager.GetInstance().showMenu && !RoleCharacter.GetInstance().IsGiveExp)
        {
            functionRootObj.SetActive(true);
        }
    }


    public void PlayGuide(object param)
    {
        // The cast throws unless param is a boxed int. Open screens are closed before the guide
        // looks for its target button.
        guideIndex = (int)param;

        SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();


        // Step 1's data is fetched up front. The menu and function cases parse its value as an
        // item id with int.Parse, which throws on text that is not a number.
        PlayerGuideData data = PlayerGuideManager.GetInstance().GetPlayerGuide(guideIndex, 1);
        switch (guideIndex)
        {
            case 1011:
            case 1007:
                //打开菜单栏
                GuideOpenRoleMenu();
                // The role menu is opened first so the item exists. If no item matches, the step
                // ends after logging, with LockMunuFunction already cleared.
                RoleHeadMenu_Item guide_menu_item = GetMainMenuItemGuideObj(int.Parse(data.value), menuFunctionContainer);
                LockMunuFunction = false;
                if (guide_menu_item == null)
                {
                    Debug.Log("时机不对，没有找到物品" + guideIndex);
                    return;
                }
                guide_menu_item.ShowOrHideIcon(true);
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(guide_menu_item.gameObject, guide_menu_item.MenuItemClick, guideIndex, 1);
                break;
            case 2017:
            case 2018:
            case 2019:
            case 2020:
            case 2021:
            case 1008:
            case 2035:
            case 2042:
            case 1010:
            case 2006:
            case 2027:
            case 2037:
            case 2044:
            case 3011:
            case 10024:
            case 10034:
            case 10055:
                // The function panel's scale and the menu sprite's rotation are reset so the
                // looked-up item is visible in its resting place.
                functionObj.transform.localScale = Vector3.one;
                menuFunctionSpt.gameObject.transform.localRotation = Quaternion.identity;
                FunctionItem guide_item = GetFunctionItem(int.Parse(data.value));
                LockMunuFunction = false;
                if (guide_item == null)
                {
                    Debug.LogError("时机不对，没有找到物品" + guideIndex);
                    return;
                }
                guide_item.ShowOrHideIcon(true);
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(guide_item.gameObject, guide_item.GuideOnClick, guideIndex, 1);

                break;
            case 2048:
                StartCoroutine(DelayShowBossView());
                break;
            case 1003:
            case 1004:
            case 2003:
                ChapterStateIsWrong();
                break;
            case 1005:
            case 2011:
            case 2015:
            case 2016:
            case 2023:
            case 2024:
            case 2028:
            case 2034:
            case 2036:
            case 2038:
            case 2041:
            case 2047:
            case 10027:
            case 10028:
            case 10035:
            case 10036:
            case 10041:
            case 10044:
            case 10048://大天使之剑连接发
            case 10049:
            case 10053://答题
            case 10057:
                ChapterStateIsWrong();
                break;
            case 1006://点击技能栏道具
                break;
            case 2010://推送战斗力教学
                break;

            case 2026://引导打开背包
            case 2009:
            case 10056:
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(roleBagBtn.widgetGo, OnRoleBgClick, guideIndex, 1);
                break;
            case 2040:
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mDoubleBtn, OnClickDoubleExp, guideIndex, 1);
                break;
            case 2007:
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mHeadIcon.gameObject, RoleHeadClick, guideIndex, 1);
                break;

            case 3012:
                // Several cases register a guide only when the given step of that guide is open.
                // Each one passes that same step number to NewPlayerGuideEvent.
                if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 2))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(rideBtn.gameObject, OnMountBtnClick, guideIndex, 2);
                }
                break;
            case 10045: //任意变身
            case 10046: //强制变身
                if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 1))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mTransformation, GuideSoulFightAction, guideIndex, 1);
                }
                break;
            case 10047:
                if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 2))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mTaskArchievePanel.gameObject,
                        () =>
                        {
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.Task_Achieve_CheckGuide, guideIndex);
                        }, guideIndex, 2);

                    var UI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.UI_MAIN) as GuideMainUI;
                    if (UI != null)
                    {
                        // If the guide screen is open, a particle plays on the first UIIcon under
                        // its clone parent, and its selection wait is set to 1 second.
                        GameObject go = UI.mCloneObjParent.GetComponentInChildren<UIIcon>().gameObject;
                        ParticleEffectProxy propanel = new ParticleEffectProxy(go);
                        propanel.SetAttachToPanel(true);
                        propanel.SetScale(1f);
                        propanel.Play(23260.ToString(), false);
                        UI.showSelectWaitTime = 1f;
                    }
                }
                break;
            case 10025:
                if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 2))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(roleBagBtn.widgetGo, OnRoleBgClick, guideIndex, 2);
                }
                break;
            case 10026:
                // Guide 10026 points at the task panel while its step 1 is open, and at the
                // transform button while its step 3 is open.
                if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 1))//显示任务
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mTaskArchievePanel.gameObject, () =>
                    {
                        OnClickTaskArchieve(null);
                    }, guideIndex, 1);
                    SetTaskArchieveGuide100Percent();
                }
                else if (PlayerGuideManager.GetInstance().GuideIsOpen(guideIndex, 3))//变身
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mTransformation, GuideSoulFightAction, guideIndex, 3);
                }
                break;
            case 10030: //变身-变身页面
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mTransformation, GuideSoulFightAction, guideIndex, 1);
                break;
            case 10054:
                // The action is empty, so clicking the highlighted object only moves the guide on.
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCurCareaSpcObj, () => { }, guideIndex, 1);
                break;
        }
    }

}
