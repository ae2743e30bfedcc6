/*
 * Keeps the user's game settings as one lazily created instance, stored in player prefs as Base64
 * text of a BinaryFormatter image whose binder accepts only SettingsData. GetInstance creates the
 * formatter and loads saved data, or builds defaults from the device's performance tier. It then
 * pushes anisotropic filtering, LOD bias, quality level and shader maximum LODs into Unity.
 * Property setters go through Set, which marks the object dirty and records the changed property's
 * name; Save writes the data, publishes those names in a SettingChangedMessage and clears the
 * list. SaveData, and LoadData's deserializing path, use the static formatter that GetInstance
 * creates, so GetInstance must run first.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.Security.Cryptography;

using UnityEngine;
using Albenor;

/// <summary>
/// Every field without [NonSerialized] goes into the stored image. Changing a field's name or type
/// can make stored data fail to deserialize, and LoadData then falls back to defaults.
/// </summary>
[System.Serializable]
public class SettingsData {
	/// <summary>
	/// Shared by LoadData and SaveData. It stays null until the first GetInstance call assigns it
	/// and its binder.
	/// </summary>
	private static BinaryFormatter formatter;
	/// <summary>
	/// Assigned once by GetInstance and returned on every later call.
	/// </summary>
	private static SettingsData _instance;

    private bool worldVoiceChatChannel;//世界语音频道
    private bool teamVoiceChatChannel = true;//队伍语音频道
    private bool socialVoiceChatChannel = true;//社交语音频道
    private bool areaVoiceChatChannel = true;//区域语音频道
    private bool allyVoiceChatChannel = true;//联盟语音频道
    private int sliderOpenIn4G = 1;//是否用4G打开语音
    private bool mChatBulletInWorld;//世界频道聊天气泡
    private bool mChatBulletInTeam = true;//队伍频道聊天气泡
    private bool mChatBulletInGuild = true;//公会频道聊天气泡
    private bool mChatBulletInArea;//区域频道聊天气泡
    private bool mChatBulletInPrivate = true;//私聊频道聊天气泡
    private bool mChatBulletInAlly = true;//联盟频道聊天气泡
    private bool mChatShowLanguage = true;//是否显示语言聊天

    private int mMenuID;
    /// <summary>
    /// Index into the PerformanceSetting GrahpicsPerformance table, used by
    /// GetPerformanceInfoByGraphics and SetAllSettingByGraphicsQuality.
    /// </summary>
    private int mScreenQuality = 2;
    private int mScreenPlayerNum = 2;
    private bool mShowPlayer = true;
    private bool mShowEffect=true;
    private bool mMusicEnable = true;
    private bool mSoundEnable = true;
    private int mAutoRedDrugMaxLifeValue = 70;
    private bool mAutoImmortalSkill = true;
    private bool mAutoResurgence = true;
    private int mAutoGatherSoulMinLevel = 0;
    private int mAutoInstantResumingDrugMaxLifeValue = 50;
    private bool mAutoUseInstantResumingDrug = true;
    private bool mAutoTeam = true;
    private string mRoomId = string.Empty;
    private int mScreenResolution = 2;
    private int mAngleOfView;
    private int mRangeOfView = 1;
    private int mRangeOfCull = 2;
    private bool mRealtimeShadow = true;
    private bool mDazzle;
    private bool mShowNPC = true;
    private bool mShowFellow;
    private bool mAutoUseGoods = true;
    private bool mAutoSoul;
    private bool mAutoSoulDrug = true;
	private bool mAutoGatherSoul;
    private bool mSkipGodWeaponFengling = false;

    /// <summary>
    /// Index into AndroidPhonePerformance for the read-only device properties. InitData overwrites
    /// it with the measured level; a deserialized instance keeps the saved value.
    /// </summary>
    private int mPhoneConfig= 3;//手机配置，默认最高

    private bool mAnisotropicFiltering = true;//各向异性过滤
    private int mLoadBiasType = 3;//场景贴图精细度
    private bool mHuaWeiSystem;
    private bool mAsusZ01RDSystem;
    /// <summary>
    /// BinaryFormatter runs no constructors or field initializers, so after a load this field is 0,
    /// not 2.
    /// </summary>
    [NonSerialized]
    private int mRealTimeQuality = 2;

    /// <summary>
    /// Names of properties changed since the last Save. It is not serialized, so it is null after a
    /// load and after the public constructor. LoadData assigns a list before returning, and Set
    /// fails on a null list.
    /// </summary>
    [NonSerialized]
    List<string> names;
    /// <summary>
    /// Set makes this true when any value changes; Save clears it and only writes when it is set.
    /// </summary>
    [NonSerialized]
    bool updated;

    /// <summary>
    /// Loaded by LoadData before any instance is built; every performance lookup in this class
    /// indexes into it.
    /// </summary>
    [NonSerialized]
    private static PerformanceSetting mPerformanceSetting;

    private bool mHideScene;//隐藏场景

    private bool mCachEffect = true;//缓存特效

    /// <summary>
    /// Binds only the type name SettingsData and ignores the assembly name. Any other type in the
    /// stream throws, and LoadData's catch turns that into default settings.
    /// </summary>
    private sealed class SettingsBinder : SerializationBinder {
        public override Type BindToType(string assemblyName, string typeName) {
            if (typeName == typeof(SettingsData).FullName) {
                return typeof(SettingsData);
            }
            throw new SerializationException("Unexpected type in settings data: " + typeName);
        }
    }

    public SettingsData() {
    }

    /// <summary>
    /// The first call does the whole setup: it creates the formatter with the binder, loads or
    /// builds the instance, then applies graphics state. Later calls return the cached instance
    /// unchanged.
    /// </summary>
    public static SettingsData GetInstance() {
        if (null == _instance)
        {
            formatter = new BinaryFormatter();
            formatter.Binder = new SettingsBinder();
            _instance = LoadData();
            QualitySettings.anisotropicFiltering = _instance.AnisotropicFilter ? AnisotropicFiltering.Enable : AnisotropicFiltering.Disable;
            // Maps the stored type to a lodBias: 0→0.4, 1→0.6, 2→0.75, 3→1. Any other value leaves
            // Unity's current lodBias as it is.
            switch (_instance.LoadBiasType)
                {
                case 0:
                    QualitySettings.lodBias = 0.4f;
                    break;
                case 1:
                    QualitySettings.lodBias = 0.6f;
                    break;
                case 2:
                    QualitySettings.lodBias = 0.75f;
                    break;
                case 3:
                    QualitySettings.lodBias = 1;
                    break;
                }
            // Decided by the phone tier, not the user's screen quality. When true, quality level 4
            // is applied with its expensive changes.
            if (_instance.QualityTExitureMipMap)
            {
                QualitySettings.SetQualityLevel(4, true);
            }
            // The graphics-tier info comes from the current ScreenQuality. Shader.Find returns
            // null for a name it can't resolve, so each listed shader must be present in the
            // build.
            PerformanceInfo info = _instance.GetPerformanceInfoByGraphics();
            Shader.Find("Rais/NPC_PBR_flow").maximumLOD = info.Shader3Lod;
            Shader.Find("Rais/NPC_glow").maximumLOD = info.Shader3Lod;
            Shader.Find("Rais/NPC").maximumLOD = info.Shader2Lod;
            Shader.Find("Rais/polymorph").maximumLOD = info.Shader3Lod;
            Shader.Find("PBR_Baked").maximumLOD = info.Shader3Lod;
            Shader.Find("Stein/Grass").maximumLOD = info.Shader3Lod;
            Shader.Find("Stein/StandardCut").maximumLOD = info.Shader3Lod;
            Shader.Find("Stein/StandardFade").maximumLOD = info.Shader3Lod;
            Shader.Find("Stein/StandardOpaque").maximumLOD = info.Shader3Lod;
            Shader.Find("Stein/TreeLeaf").maximumLOD = info.Shader3Lod2;
            Shader.Find("VacuumShaders/Terrain To Mesh/Standard/Bumped/6 Textures").maximumLOD = info.Shader3Lod2;
		}
		return _instance;
	}

    public int PhoneConfig
    {
        get { return mPhoneConfig; }
    }

    /// <summary>
    /// Builds defaults for a new instance. ScreenQuality must be set from the phone tier before
    /// SetAllSettingByGraphicsQuality, because that method reads ScreenQuality to choose its row.
    /// The setters mark the instance dirty, so the next Save stores these defaults.
    /// </summary>
    void InitData()
    {
        mPhoneConfig = PerformanceLevelUtil.PerformanceLevel();
        PerformanceInfo info = mPerformanceSetting.AndroidPhonePerformance[mPhoneConfig];
        this.ScreenQuality = info.GrahpicsQuality;
        // This check is case-sensitive; the next one uppercases the model string first, so it
        // matches any case.
        this.HuaWeiSystem = SystemInfo.deviceModel.IndexOf("HUAWEI") >= 0;
        this.Asus_Z01RD_System = SystemInfo.deviceModel.ToUpper().IndexOf("Z01RD") >= 0;
        this.SetAllSettingByGraphicsQuality();
    }

    /// <summary>
    /// ScreenQuality must be a valid index into GrahpicsPerformance, or the lookup throws.
    /// </summary>
    public PerformanceInfo GetPerformanceInfoByGraphics()
    {
        return mPerformanceSetting.GrahpicsPerformance[ScreenQuality];
    }

    /// <summary>
    /// type is used directly as the index into GameRealTimePerformance.
    /// </summary>
    public PerformanceInfo GetPerformanceInfoByRealTime(int type)
    {
        return mPerformanceSetting.GameRealTimePerformance[type];
    }

    /// <summary>
    /// Copies one graphics-tier row into the user-visible settings through the setters, so each
    /// changed value is recorded for the next Save.
    /// </summary>
    public void SetAllSettingByGraphicsQuality()
    {
        PerformanceInfo info = mPerformanceSetting.GrahpicsPerformance[ScreenQuality];
        this.ScreenPlayerNum   = info.PlayerViewCount;
        this.ShowPlayer        = info.ShowRole;
        // Effects also need total memory above 2500. For example, with the tier's ShowEffect true
        // and getTotalMemory() returning 2000, ShowEffect becomes false.
        this.ShowEffect = info.ShowEffect && MemoryInfoUtil.getTotalMemory()>2500;

        this.ScreenResolution = info.ScreenResolution;
        this.RangeOfView = info.CameraDistanceType;
        this.RangeOfCull = info.FarRoleClip;
        this.RealtimeShadow = info.ShowShadow;
        this.Dazzle = info.ShowDazzle;
        this.ShowNPC = info.ShowNpc;
        this.LoadBiasType           = info.SceneLodBias;
        this.AnisotropicFilter      = info.AnisotropicFilter;
        this.ScreenResolution       = info.ScreenResolution;
        // Always off after a tier is applied, whatever the row holds.
        this.ShowFellow = false;

    }
    
    #region SetAccessor
    /// <summary>
    /// Returns true only when the value actually changed; object.Equals also handles null strings.
    /// For example, setting ShowPlayer to true when it is already true returns false and leaves
    /// updated and names untouched. A name is recorded once per Save cycle.
    /// </summary>
    protected bool Set<T> (string name, ref T target, T value) {
        if(object.Equals(target, value)) {
            return false;
        }

        target = value;
        this.updated = true;
        if(!names.Contains(name)) {
            names.Add(name);
        }

        return true;
    }
    #endregion

    public bool WorldVoiceChatChannel
    {
        get { return this.worldVoiceChatChannel; }
        set
        {
            // The accessor is compiled as set_WorldVoiceChatChannel, so stripping the prefix gives
            // the property name. Every setter below records its change under its own property name
            // in the same way.
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.worldVoiceChatChannel, value);
        }
    }

    public bool TeamVoiceChatChannel
    {
        get { return this.teamVoiceChatChannel; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.teamVoiceChatChannel, value);
        }
    }

    public bool SocialVoiceChatChannel
    {
        get { return this.socialVoiceChatChannel; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.socialVoiceChatChannel, value);
        }
    }

    public bool AreaVoiceChatChannel
    {
        get { return this.areaVoiceChatChannel; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.areaVoiceChatChannel, value);
        }
    }

    public bool AllyVoiceChatChannel
    {
        get { return this.allyVoiceChatChannel; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.allyVoiceChatChannel, value);
        }
    }

    public int SliderOpenIn4G
    {
        get { return this.sliderOpenIn4G; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<int>(name,ref this.sliderOpenIn4G,value);
        }
    }


    /// <summary>
    /// The recorded name is the property name with this spelling, so subscribers must match
    /// "ChatBullestInWorld", not the field name.
    /// </summary>
    public bool ChatBullestInWorld
    {
        get { return this.mChatBulletInWorld; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mChatBulletInWorld, value);
        }
    }

    public bool ChatBullestInTeam
    {
        get { return this.mChatBulletInTeam; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mChatBulletInTeam, value);
        }
    }

    public bool ChatBullestInGuild
    {
        get { return this.mChatBulletInGuild; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mChatBulletInGuild, value);
        }
    }
    public bool ChatBullestInArea
    {
        get { return this.mChatBulletInArea; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mChatBulletInArea, value);
        }
    }
    public bool ChatBullestInPrivate
    {
        get { return this.mChatBulletInPrivate; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mChatBulletInPrivate, value);
        }
    }
    public bool ChatBullestInAlly
    {
        get { return this.mChatBulletInAlly; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mChatBulletInAlly, value);
        }
    }

    public bool ChatShowLanguage
    {
        get { return this.mChatShowLanguage; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mChatShowLanguage, value);
        }
    }

    public int MenuID {
        get { return this.mMenuID; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<int>(name,ref this.mMenuID,value);
        }
    }

    public int ScreenQuality {
        get { return this.mScreenQuality; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<int>(name,ref this.mScreenQuality,value);
        }
    }

    public bool HuaWeiSystem
    {
        get { return this.mHuaWeiSystem; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mHuaWeiSystem,value);
        }
    }

    public bool Asus_Z01RD_System
    {
        get { return this.mAsusZ01RDSystem; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mAsusZ01RDSystem, value);
        }
    }

    /// <summary>
    /// Bypasses Set: a change here neither marks the instance dirty nor is published. Being
    /// NonSerialized, it is not saved either.
    /// </summary>
    public int RealTimeQuality {
        get { return this.mRealTimeQuality; }
        set {
            this.mRealTimeQuality = value;
        }
    }

    public bool AutoTeam {
        get { return this.mAutoTeam; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name, ref this.mAutoTeam, value);
        }
    }

    public string RoomID {
        get { return this.mRoomId; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<string>(name, ref this.mRoomId, value);
        }
    }
    public int ScreenPlayerNum {
        get { return this.mScreenPlayerNum; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<int>(name,ref this.mScreenPlayerNum,value);
        }
    }
    
    public bool ShowPlayer {
        get { return this.mShowPlayer; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mShowPlayer,value);
        }
    }
    
    public bool ShowEffect {
        get { return this.mShowEffect; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mShowEffect,value);
        }
    }

    public bool MusicEnable {
        get { return this.mMusicEnable; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mMusicEnable,value);
        }
    }
    
    public bool SoundEnable {
        get { return this.mSoundEnable; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mSoundEnable,value);
        }
    }
    
    /// <summary>
    /// Derived from the stored percentage and scaled by 0.9. For example, 70 gives 70 × 0.9 / 100 =
    /// 0.63.
    /// </summary>
    public float AutoRedDrugLifeValueRatio {
        get { return this.mAutoRedDrugMaxLifeValue * 0.9f / 100f; }
    }

    public int AutoRedDrugMaxLifeValue {
        get { return this.mAutoRedDrugMaxLifeValue; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            // The ratio has no setter of its own, so its name is published here whenever the
            // underlying value changes.
            if(Set<int>(name, ref this.mAutoRedDrugMaxLifeValue, value)) {
                this.names.Add("AutoRedDrugLifeValueRatio");
            }
        }
    }

    public bool AutoImmortalSkill {
        get { return this.mAutoImmortalSkill; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mAutoImmortalSkill,value);
        }
    }
    
    public bool AutoResurgence {
        get { return this.mAutoResurgence; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mAutoResurgence,value);
        }
    }
    
    /// <summary>
    /// Same scaling as the red-drug ratio: the default 50 gives 0.45.
    /// </summary>
    public float AutoInstantResumingDrugLifeValueRatio {
        get { return this.mAutoInstantResumingDrugMaxLifeValue * 0.9f / 100f; }
    }

    public int AutoInstantResumingDrugMaxLifeValue {
        get { return this.mAutoInstantResumingDrugMaxLifeValue; }
        set {
			string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
			if(Set<int>(name, ref this.mAutoInstantResumingDrugMaxLifeValue, value)) {
                this.names.Add("AutoInstantResumingDrugLifeValueRatio");
            }
        }
    }

    public int AutoGatherSoulMinLevel
    {
        get { return this.mAutoGatherSoulMinLevel; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            if (Set<int>(name, ref this.mAutoGatherSoulMinLevel, value))
            {
                this.names.Add("AutoGatherSoulMinLevel");
            }
        }
    }

    public bool AutoUseInstantResumingDrug {
        get { return this.mAutoUseInstantResumingDrug; }
        set {
			string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
			this.Set<bool>(name, ref this.mAutoUseInstantResumingDrug, value);
        }
    }
    
    public int AngleOfView {
        get { return this.mAngleOfView; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<int>(name, ref this.mAngleOfView, value);
        }
    }

    public int ScreenResolution {
        get { return this.mScreenResolution; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<int>(name,ref this.mScreenResolution,value);
        }
    }
    
    public int RangeOfView {
        get { return this.mRangeOfView; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<int>(name, ref this.mRangeOfView, value);
        }
    }
    
    public int RangeOfCull {
        get { return this.mRangeOfCull; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            // RadiusOfCull is derived from this value, so its name is published alongside a
            // change.
            if(this.Set<int>(name,ref this.mRangeOfCull,value)) {
                this.names.Add("RadiusOfCull");
            }
        }
    }
    
    /// <summary>
    /// 0 gives 15, 1 gives 20, and any other value, including the default 2 or a negative number,
    /// gives 30.
    /// </summary>
    public float RadiusOfCull {
        get {
            switch(mRangeOfCull) {
            case 0: return 15f;
            case 1: return 20f;
            default: return 30f;
            }
        }
    }

    public bool RealtimeShadow {
        get { return this.mRealtimeShadow; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mRealtimeShadow,value);
        }
    }

    public bool Dazzle {
        get { return this.mDazzle; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mDazzle,value);
        }
    }

    public bool AnisotropicFilter {
        get { return this.mAnisotropicFiltering; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mAnisotropicFiltering, value);
        }
    }

    public int LoadBiasType {
        get {
            return this.mLoadBiasType;
        }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<int>(name, ref this.mLoadBiasType, value);
        }
    }

    public bool ShowNPC {
        get { return this.mShowNPC; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mShowNPC,value);
        }
    }
    
    public bool ShowFellow {
        get { return this.mShowFellow; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mShowFellow,value);
        }
    }
    
    public bool AutoUseGoods {
        get {
            return this.mAutoUseGoods;
        }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mAutoUseGoods, value);
        }
    }
    
    public bool AutoSoulChange {
        get { return this.mAutoSoul; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mAutoSoul,value);
        }
    }

	public bool AutoGatherSoul
	{
		get { return this.mAutoGatherSoul; }
		set
		{
			string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
			this.Set<bool>(name, ref this.mAutoGatherSoul, value);
		}
	}

    public bool AutoSoulDrug {
        get { return this.mAutoSoulDrug; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mAutoSoulDrug,value);
        }
    }

    public bool HideScene {
        get { return this.mHideScene; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mHideScene,value);
        }
    }

    public bool CachEffect
    {
        get { return this.mCachEffect; }
        set
        {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_", string.Empty);
            this.Set<bool>(name, ref this.mCachEffect, value);
        }
    }

    public bool SkipGodWeaponFengling
    {
        get { return this.mSkipGodWeaponFengling; }
        set {
            string name = MethodInfo.GetCurrentMethod().Name.Replace("set_",string.Empty);
            this.Set<bool>(name,ref this.mSkipGodWeaponFengling,value);
        }
    }
    /// <summary>
    /// This and the following read-only properties come from the phone tier (mPhoneConfig). Changes
    /// to ScreenQuality don't affect them, and they are never published.
    /// </summary>
    public bool QualityTExitureMipMap
    {
        get 
        {
            PerformanceInfo info = mPerformanceSetting.AndroidPhonePerformance[mPhoneConfig];
            return info.QualityTextureMipMap;
        }
    }
    public bool RoleLowModel
    {
        get
        {
            PerformanceInfo info = mPerformanceSetting.AndroidPhonePerformance[mPhoneConfig];
            return info.RoleModel;
        }
    }

    public bool RoleLowEffect
    {
        get
        {
            PerformanceInfo info = mPerformanceSetting.AndroidPhonePerformance[mPhoneConfig];
            // True when the tier asks for it or when the model-string check in InitData set the
            // flag.
            return info.RoleEffect || mAsusZ01RDSystem;
        }
    }


    public bool ReplaceWaterShader
    {
        get
        {
            PerformanceInfo info = mPerformanceSetting.AndroidPhonePerformance[mPhoneConfig];
            return info.ReplaceWater || mAsusZ01RDSystem;
        }
    }

    public int MultyScene
    {
        get
        {
            PerformanceInfo info = mPerformanceSetting.AndroidPhonePerformance[mPhoneConfig];
            return info.MultyScene;
        }
    }

    public bool SceneCombineMesh
    {
        get
        {
            PerformanceInfo info = mPerformanceSetting.AndroidPhonePerformance[mPhoneConfig];
            // Forced false when the other device-model flag is set, whatever the tier row says.
            return info.SceneCombineMesh && !mHuaWeiSystem;
        }
    }

    /// <summary>
    /// Subscribers receive this instance and the list of changed property names, and can read the
    /// new values through the same properties.
    /// </summary>
    protected void Publish(List<string> names) {
        SettingChangedMessage msg = new SettingChangedMessage(this, names);

        Messenger.Default.Publish(msg);
    }

    /// <summary>
    /// Does nothing unless some setter changed a value. The flag is cleared before writing, and any
    /// exception from SaveData is dropped, so the names are still published.
    /// </summary>
    public void Save() {
        if(this.updated) {
            this.updated = false;
            try
            {
                SaveData(this);
            }
            catch (Exception)
            {
            	
            }

            // The message gets its own copy, so clearing this.names afterwards leaves the
            // published list intact.
            List<string> names = new List<string>();
            names.AddRange(this.names);

            this.names.Clear();

            this.Publish(names);
        }
    }

    /// <summary>
    /// Loads PerformanceSetting first because InitData and the device properties index into it.
    /// There are three outcomes: no saved message gives defaults, a successful deserialization
    /// gives the saved instance without running InitData, and any exception gives defaults.
    /// </summary>
    public static SettingsData LoadData()
    {
        mPerformanceSetting = Resources.Load<PerformanceSetting>("PerformanceSetting");
        CustomBufMessage buf = PlayerPrefsHelper.ReadMessage("UserSetting");
        if(null == buf)
        {
            SettingsData temp = new SettingsData();
            temp.names = new List<string>();
            temp.InitData();
            return temp;
        }
        try
        {
	        // Reverses SaveData: UTF string, then Base64 bytes, then a BinaryFormatter image
	        // checked by SettingsBinder.
	        string str = buf.readUTF();
	        Byte[] byteArray = System.Convert.FromBase64String(str);
	        System.IO.MemoryStream sr = new System.IO.MemoryStream(byteArray);
	        SettingsData conf = (SettingsData)formatter.Deserialize(sr);
            // The name list is not serialized, so the restored object needs a fresh one before any
            // setter runs.
            conf.names = new List<string>();
	        return conf;
        }
        catch(Exception)
        {
        	
        }
        // Reached only after a failed read or deserialize. It builds the same defaults as the
        // missing-data path.
        SettingsData t = new SettingsData();
        t.names = new List<string>();
        t.InitData();
        return t;
    }
    
    /// <summary>
    /// Takes a message from the pool and initializes it for writing before use, then returns it to
    /// the pool after the helper stores it under "UserSetting". Uses the static formatter, so
    /// GetInstance must have run.
    /// </summary>
    public static void SaveData(SettingsData setting)
    {
        HexStrMessage buf = SteinObjectPoolManager.GetFromPool<HexStrMessage>();
		buf.InitAsSendMessage();
        System.IO.MemoryStream st = new System.IO.MemoryStream();
		// Only fields without [NonSerialized] are written, so the name list, the dirty flag and
		// RealTimeQuality are not stored.
		formatter.Serialize(st, setting);
		Byte[] byteArray = st.ToArray();
		string str = System.Convert.ToBase64String(byteArray);
        buf.writeUTF(str);
        PlayerPrefsHelper.SaveMessage("UserSetting", buf);
        SteinObjectPoolManager.PutToPool(buf);
	}
}
