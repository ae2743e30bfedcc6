using System.Collections.Generic;
using ProtoMap;

/// <summary>
/// What the client keeps of a map: GameMainSceneManager fills it from the server's MapBaseItem
/// and SteinSceneManager copies it into the current scene's data when the scene changes.
/// </summary>
public class ClientSceneData : IClientData
{
    public string sceneId;
    public string sceneName;
    public string sceneRes;
    public SceneType sceneType;
    public int sceneBgm;
    public int scriptId;
    public bool skip;
    public int pkType;
    public bool isCanGlide;
    public bool isShowExit;
    public bool canShowTeam;
    public bool canShowQuest;
    public bool canShowChat;
    public bool canShowMenu;
    public bool canShowMainMenu;
    public bool canShowSmallMap;
    public bool canSmallMapClick;
    public bool notShowMate;
    public bool nowShowGuild;
    public bool canMount;
    public bool canSwim;
    public bool canUseBag;
    public bool canAutoFight;
    public bool canSoul;
    public bool canAnqi;
    public bool canFellow;
    public bool canBaby;
    public bool canFilter;
    public bool canImmortal;
    public bool canMedicine;
    public bool autoBattleWhenJoin;
    public bool SoulNoCG;
    public bool NoSelectFriend;
    public bool notUseGiftGoods;
    public bool notShowGamePlay;
    public bool notShowShadow;
    public bool gsdkLog;
    public int teamVoiceType;
    public int sceneFrameRate;
    public string lightMap;
    public string lightAmbient;
    public string lightDir;
    public string lightFog;
    public MapWeatherItem mapWeather;
    public List<int> specialFunctionList;
    /// <summary>True when the last ChangeScene kept the loaded scene and only refreshed it.</summary>
    public bool notLoad;
}
