/*
 * Singleton that owns the current scene's config and drives scene switches through
 * SceneViewObject. Startup routes SceneViewObject's load events into HandleOnSceneLoadEvent, which
 * relays them to this class's subscribers and, on LoadComplete, applies frame rate, weather and
 * the gray filter. ChangeScene takes a config, releases the old scene and requests the new
 * resources. When the resource is unchanged and no reload is asked for, it reuses the loaded scene
 * and fires LoadComplete itself. Most other properties read flags from the current config.
 */
using ProtoMap;
using Albenor;
using Albenor.Commons.Bundles;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class SteinSceneManager
{
    #region  Member & Property
    static SteinSceneManager mInstance;
    ClientSceneData mCurSceneData;
    public ClientSceneData CurSceneData { get { return mCurSceneData; } }
    
    public event SceneLoadEventDele OnSceneLoadEvent;

    /// <summary>
    /// Only these two names and showMount and canSwim guard against a missing config. The other
    /// getters read mCurSceneData directly and need a prior ChangeScene.
    /// </summary>
    public string CurSceneId
    {
        get
        {
            if (mCurSceneData == null)
            {
                return string.Empty;
            }
            else
            {
                return mCurSceneData.sceneId;
            }
        }
    }
    public string CurSceneName
    {
        get
        {
            if (mCurSceneData == null)
            {
                return string.Empty;
            }
            else
            {
                return mCurSceneData.sceneName;
            }
        }
    }
    public SceneType sceneType
    {
        get
        {
            return mCurSceneData.sceneType;
        }
    }
    public bool canJump
    {
        get
        {
            return mCurSceneData.isCanGlide;
        }
    }
    public bool notShowMate
    {
        get
        {
            return mCurSceneData.notShowMate;
        }
    }
    public bool nowShowGuild
    {
        get
        {
            return mCurSceneData.nowShowGuild;
        }
    }
    public float LoadingProgress
    {
        get
        {
            return SceneViewObject.GetInstance().Progress;
        }
    }
    public Transform EffectNode
    {
        get
        {
            return SceneViewObject.GetInstance().effectNode;
        }
    }
    public Transform CharacterNode
    {
        get
        {
            return SceneViewObject.GetInstance().CharacterNode;
        }
    }
    public Transform StoryCharacterNode
    {
        get
        {
            return SceneViewObject.GetInstance().StoryCharacterNode;
        }
    }
    #endregion
    #region  Common
    public static SteinSceneManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new SteinSceneManager();
        }
        return mInstance;
    }
    /// <summary>
    /// Each Startup adds one subscription, so it pairs with one Terminate. Calling it twice would
    /// deliver each event twice.
    /// </summary>
    public void Startup()
    {
        SceneViewObject.GetInstance().OnSceneLoadEvent += HandleOnSceneLoadEvent;
    }
    public void Terminate()
    {
        SceneViewObject.GetInstance().OnSceneLoadEvent -= HandleOnSceneLoadEvent;
    }
    // 这是服务器带MAP数据模式的切换
    public void ChangeScene(string sceneId)
    {
        if (mCurSceneData != null)
        {
            ResetSceneSprite();

            CloseScene();
        }
        mCurSceneData = ClientSceneDataForm.GetInstance().GetSceneData(sceneId);

        LoadScene(mCurSceneData.sceneRes);
    }

    public void ChangeScene(ClientSceneData mapData, bool bNeedReload = true)
    {
        bool bNotLoad = false;
        if (mCurSceneData == null)
        {
            // On the first call the config is fresh, so its sceneRes cannot match a real resource
            // and the scene loads.
            mCurSceneData = new ClientSceneData();
        }
        //检测刷新光照的情况
        if (!bNeedReload && mCurSceneData.sceneRes == mapData.sceneRes)
        {
            bNotLoad = true;
        }

        // Fields are copied into the existing instance, so the object returned by CurSceneData
        // keeps its identity across scene changes.
        mCurSceneData.sceneBgm = mapData.sceneBgm;
        mCurSceneData.sceneId = mapData.sceneId;
        mCurSceneData.sceneName = mapData.sceneName;
        mCurSceneData.sceneRes = mapData.sceneRes;
        mCurSceneData.sceneType = mapData.sceneType;
        mCurSceneData.scriptId = mapData.scriptId;
        mCurSceneData.skip = mapData.skip;
        mCurSceneData.pkType = mapData.pkType;
        mCurSceneData.isCanGlide = mapData.isCanGlide;
        mCurSceneData.isShowExit = mapData.isShowExit;
        mCurSceneData.canShowTeam = mapData.canShowTeam;
        mCurSceneData.canShowQuest = mapData.canShowQuest;
        mCurSceneData.canShowChat = mapData.canShowChat;
        mCurSceneData.canShowMenu = mapData.canShowMenu;
        mCurSceneData.canShowMainMenu = mapData.canShowMainMenu;
        mCurSceneData.canShowSmallMap = mapData.canShowSmallMap;
        mCurSceneData.notShowMate = mapData.notShowMate;
        mCurSceneData.nowShowGuild = mapData.nowShowGuild;
        mCurSceneData.canSmallMapClick = mapData.canSmallMapClick;
        mCurSceneData.canUseBag = mapData.canUseBag;
        mCurSceneData.canAutoFight = mapData.canAutoFight;
        mCurSceneData.canMount = mapData.canMount;
        mCurSceneData.canSwim = mapData.canSwim;
        mCurSceneData.canSoul = mapData.canSoul;
        mCurSceneData.canAnqi = mapData.canAnqi;
        mCurSceneData.SoulNoCG = mapData.SoulNoCG;
        mCurSceneData.lightMap = mapData.lightMap;
        mCurSceneData.lightAmbient = mapData.lightAmbient;
        mCurSceneData.lightDir = mapData.lightDir;
        mCurSceneData.lightFog = mapData.lightFog;
        mCurSceneData.canFilter = mapData.canFilter;
        mCurSceneData.teamVoiceType = mapData.teamVoiceType;
        mCurSceneData.autoBattleWhenJoin = mapData.autoBattleWhenJoin;
        mCurSceneData.canFellow = mapData.canFellow;
        mCurSceneData.canBaby = mapData.canBaby;
        mCurSceneData.sceneFrameRate = mapData.sceneFrameRate;
        mCurSceneData.notShowGamePlay = mapData.notShowGamePlay;
        mCurSceneData.notShowShadow = mapData.notShowShadow;
        mCurSceneData.gsdkLog = mapData.gsdkLog;        
        // Records whether this switch reused the already loaded scene.
        mCurSceneData.notLoad = bNotLoad;
        mCurSceneData.NoSelectFriend = mapData.NoSelectFriend;
        mCurSceneData.notUseGiftGoods = mapData.notUseGiftGoods;
        mCurSceneData.canImmortal = mapData.canImmortal;

        // 不用刷新的话保持原来的光照天气数据，否则设置当前天气
        if (!bNotLoad || (mCurSceneData.mapWeather == null && mapData.mapWeather != null))
        {
            mCurSceneData.mapWeather = mapData.mapWeather;
        }
        //当天气设置为0的时候，说明是没有填写的，这种情况下设置为晴天。
        if (mCurSceneData.mapWeather != null && mCurSceneData.mapWeather.weather == 0)
        {
            // mapWeather is a reference, so this write also changes the item inside the config
            // that was passed in.
            mCurSceneData.mapWeather.weather = 1;
        }
        
        // Created once and emptied on each change, so a map without a list ends up with an empty
        // one rather than null.
        if (mCurSceneData.specialFunctionList == null)
        {
            mCurSceneData.specialFunctionList = new List<int>();
        }
        else
        {
            mCurSceneData.specialFunctionList.Clear();
        }        
        // The list keeps its own instance, so the Clear on the next change leaves the earlier
        // map's own list intact.
        if (mapData.specialFunctionList != null)
        {
            mCurSceneData.specialFunctionList.AddRange(mapData.specialFunctionList);
        }

        if (bNotLoad)
        {
            // 重置切场景时玩家的动作
            if (mCurSceneData != null)
            {
                ResetSceneSprite();
            }
            
            // Re-binds the main camera to the loaded scene's SteinSceneData. It then raises
            // LoadComplete with progress 1 at once, so subscribers see the same completion a real
            // load would give.
            SteinSceneData cSceneData = SteinGeneralUtils.FindGameObjectComp<SteinSceneData>();
            SceneViewObject.GetInstance().InitMainCamera(cSceneData.mainCamera, cSceneData.cameraForFarFov);

            HandleOnSceneLoadEvent(SceneLoadEventType.LoadComplete, 1);
        }
        else
        {
            // 重置切场景时玩家的动作
            if (mCurSceneData != null)
            {
                ResetSceneSprite();

                CloseScene();

                // 有可能之前资源还未加载成功清空了，再提出重置流程中
                RoleCharacter.GetInstance().ReleaseTmpRoleRes();
            }

            LoadScene(mCurSceneData.sceneRes);
        }

        // The bgm starts now on both paths, without waiting for the load. It is skipped for
        // StartGameInst scenes and while IsGiveExp is set.
        if (mCurSceneData.sceneType != SceneType.StartGameInst && !RoleCharacter.GetInstance().IsGiveExp)
        {
            AudioManager.GetInstance().BgmManager.CrossFade(mCurSceneData.sceneBgm);
        }
    }

    public void LoadScene(string sceneRes)
    {
        SceneViewObject.GetInstance().TryLoadSceneRes(sceneRes);
    }


    public void CloseScene()
    {
        // 正式场景切换，清理Area地区数据。临时场景被开启后也要关闭Area
        ClearSceneArea();
        // Jump areas are released before the view is released, and memory is freed last.
        SceneViewObject.GetInstance().Release();
        SteinGeneralUtils.SteinFreeMem();
    }
    void HandleOnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        if (OnSceneLoadEvent != null)
        {
            // Each subscriber runs in its own try, so an exception is logged and the remaining
            // subscribers still run.
            Delegate[] eventDeleList = OnSceneLoadEvent.GetInvocationList();

            foreach (SceneLoadEventDele eventDele in eventDeleList)
            {
                try
                {
                    eventDele(eventType, progress);
                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString());
                }
            }
        }

        switch (eventType)
        {
            case SceneLoadEventType.MainLoadComplete:
                break;
            case SceneLoadEventType.LoadComplete:
                // This scene skips the weather setup and keeps the gray filter off.
                if (SceneViewObject.GetInstance().SceneGO.scene.name.Equals("8800")) //适配用的场景固定30帧
                {
                    Application.targetFrameRate = 30;
                    SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<GrayCameraEffect>().enabled = false;
                }
                else
                {
                    // Unset or out-of-range values are clamped. 0 gives 20, 60 gives 30 and 25
                    // stays 25.
                    int frame = Mathf.Clamp(mCurSceneData.sceneFrameRate, 20, 30);
                    Application.targetFrameRate = frame;
                    if (mCurSceneData.mapWeather != null)
                    {
                        // The stored weather number is cast straight to WeatherType, and a scene
                        // without weather gets Sun.
                        SceneViewObject.GetInstance().WeatherManager.SetWeather((WeatherManager.WeatherType)mCurSceneData.mapWeather.weather, true);
                    }
                    else
                    {
                        SceneViewObject.GetInstance().WeatherManager.SetWeather(WeatherManager.WeatherType.Sun, true);
                    }
                    // Assumes the main camera carries a GrayCameraEffect, and turns it on only
                    // when canFilter is set.
                    SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<GrayCameraEffect>().enabled = mCurSceneData.canFilter;
                }
                break;
        }
    }
    #endregion
    void ResetSceneSprite()
    {
        //将所有精灵重置为主角身边的精灵
        XBCharacterManager.GetInstance().SceneResetSprite(false);
    }
    /// <summary>
    /// Overlays the current config's lightmap ids, fog color and light color and intensity onto the
    /// scene data and lights. Each part is skipped when its string is empty or does not fit.
    /// </summary>
    void ResetBasicSceneData(SteinBasicSceneResData pData)
    {
        // Lightmap ids are replaced only when the number of ';' parts equals the lightmap count,
        // and only by parts that are not empty.
        if (!string.IsNullOrEmpty(lightMap))
        {
            // For example, "a;;c" with three lightmaps replaces entries 0 and 2 and keeps entry 1.
            // "a;b" with three lightmaps changes nothing.
            string[] parts = lightMap.Split(';');
            if (pData != null && (parts != null && parts.Length == pData.lightmaps.Length))
            {
                for (int i = 0; i < parts.Length; i++) //区域光照图id缺省时叠底不换图
                {
                    if (!string.IsNullOrEmpty(parts[i]))
                    {
                        pData.lightmaps[i].farLightmapId = parts[i];
                    }
                }
            }
        }

        int value;
        // With AllowHexSpecifier, TryParse takes bare hex digits such as FF8000. Text it cannot
        // parse leaves fogColor unchanged.
        if (!string.IsNullOrEmpty(lightFog) && pData != null && int.TryParse(lightFog, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.CurrentCulture, out value))
        {
            // Bits 16 to 23 give red, 8 to 15 green and 0 to 7 blue. FF8000 gives (1, 128/255, 0).
            pData.fogColor = new Color((float)((float)((value & 16711680) >> 0x10) / 255f), (float)((float)((value & 65280) >> 8) / 255f), (float)((float)((value & 255) >> 0) / 255f));
        }

        if (!string.IsNullOrEmpty(lightDir))
        {
            // Entries separated by '-' map to lights in GetComponentsInChildren order, and are
            // used only when their count equals the number of active lights.
            string[] parts = lightDir.Split('-');
            Light[] lightsInScene = SceneViewObject.GetInstance().SceneGO.GetComponentsInChildren<Light>();  //场景内所有光源信息
            if (parts != null && parts.Length > 0 && (parts.Length == lightsInScene.Length))
            {
                for (int i = 0; i < parts.Length; i++) //区域光方向光色强度缺省时叠底不更新
                {
                    string[] itm = parts[i].Split(';');
                    int rgb;
                    int itst;
                    // Each entry must be hex color, a ';', then an integer percent. "FF0000;50"
                    // makes the light red at intensity 0.5, and malformed entries leave their
                    // light alone.
                    if (pData != null && itm.Length == 2 && int.TryParse(itm[0], System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.CurrentCulture, out rgb) && int.TryParse(itm[1], out itst))
                    {
                        lightsInScene[i].color = new Color((float)((float)((rgb & 16711680) >> 0x10) / 255f), (float)((float)((rgb & 65280) >> 8) / 255f), (float)((float)((rgb & 255) >> 0) / 255f));
                        lightsInScene[i].intensity = (float)itst / 100.0f;
                    }
                }
            }
        }
    }

    #region Scene Area Manager
    /// <summary>
    /// Areas are added through AddSceneArea and leave through ClearSceneArea or RemoveSceneArea,
    /// both of which call Release.
    /// </summary>
    private List<SteinSceneArea> transformAreaList = new List<SteinSceneArea>();

    public void AddSceneArea(SteinSceneArea area)
    {
        transformAreaList.Add(area);
    }
    public void ClearSceneArea()
    {
        // An area whose Release throws stays in the list and the index moves past it. The loop
        // still ends, and such areas remain listed.
        int i = 0;
        while (transformAreaList.Count > i)
        {
            try
            {
                transformAreaList[i].Release();
                transformAreaList.RemoveAt(i);
            }
            catch (Exception)
            { 
                i++;
            }
        }
    }
    public void RemoveSceneArea(int jumpPointID)
    {
        // Only the first area with a matching jumpPointID is taken. It leaves the list before
        // Release, so it is gone even if Release throws.
        SteinSceneArea area = transformAreaList.Find(o => o.jumpPointID == jumpPointID);
        if (area != null)
        {
            transformAreaList.Remove(area);
            area.Release();
        }
    }
    #endregion
    #region View Controller
    // 显示队伍
    public bool showTeam
    {
        get
        {
            return mCurSceneData.canShowTeam;
        }
    }
    // 显示任务
    public bool showTask
    {
        get
        {
            return mCurSceneData.canShowQuest;
        }
    }
    // 显示聊天
    public bool showChat
    {
        get
        {
            return mCurSceneData.canShowChat;
        }
    }
    // 显示小地图
    public bool showMap
    {
        get
        {
            return mCurSceneData.canShowSmallMap;
        }
    }
    // 小地图可以点击
    public bool clickMap
    {
        get
        {
            return mCurSceneData.canSmallMapClick;
        }
    }
    // 显示菜单按钮
    public bool showMenu
    {
        get
        {
            return mCurSceneData.canShowMenu;
        }
    }

    public bool notShowGamePlay
    {
        get
        {
            return mCurSceneData.notShowGamePlay;
        }
    }

    //主菜单显示
    public bool showMainMenu
    {
        get
        {
            return mCurSceneData.canShowMainMenu;
        }
    }

    // 显示背包
    public bool showBag
    {
        get
        {
            return mCurSceneData.canUseBag;
        }
    }
    // 显示自动战斗
    public bool showAutoFight
    {
        get
        {
            return mCurSceneData.canAutoFight;
        }
    }
    // 可以组队自动挂机
    public bool AutoFight
    {
        get
        {
            return mCurSceneData.autoBattleWhenJoin;
        }
    }
    // 可以乘坐坐骑
    public bool showMount
    {
        get
        {
            if (mCurSceneData != null)
            {
                return mCurSceneData.canMount;
            }
            else
            {
                return false;
            }
        }
    }
    //游泳
    public bool canSwim
    {
        get
        {
            if (mCurSceneData != null)
            {
                return mCurSceneData.canSwim;
            }
            else
            {
                return false;
            }
        }
    }
    public bool showSoul
    {
        get
        {
            return mCurSceneData.canSoul;
        }
    }
    public bool soulNoCG
    {
        get
        {
            return mCurSceneData.SoulNoCG;
        }
    }
    #endregion
    #region 场景特性特效
    /// <summary>
    /// 场景光照图数据[区域Id：美术约定光照图Id] 分号分隔的多光照图
    /// </summary>
    public string lightMap
    {
        get
        {
            return mCurSceneData.lightMap;
        }
    }
    /// <summary>
    /// 场景环境光（普通光照图区域） 0xFFFFFF 实际上是 A*256*256*256 + R*256*256 + G*256 + B
    /// </summary>
    public string lightAmbient {
		get {
			return mCurSceneData.lightAmbient;
		}
	}
    /// <summary>
    /// 场景方向光颜色和强度 0xA7A8AF;150-0x4A6998;100  颜色[0xRRGGBBAA 4个数值]分别表示 红绿蓝和透明度
    /// </summary>
    public string lightDir
    {
        get
        {
            return mCurSceneData.lightDir;
        }
    }
    /// <summary>
    /// 场景雾效颜色 0xFFFFFF
    /// </summary>
    public string lightFog
    {
        get
        {
            return mCurSceneData.lightFog;
        }
    }
    /// <summary>
    /// 场景是否置灰（黑白特效）
    /// </summary>
    public bool camFilter
    {
        get
        {
            return mCurSceneData.canFilter;
        }
    }
    /// <summary>
    /// 天气ID
    /// </summary>
    public MapWeatherItem mapWeather
    {
        get
        {
            return mCurSceneData.mapWeather;
        }
    }
    #endregion
};
