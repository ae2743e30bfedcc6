/*
 * Runs the full-screen system settings panel, linking its toggles, sliders and labels to the
 * player's SettingsData and to the camera, audio, quality and chat managers. OnPostWidgetAssemble
 * receives each assembled widget and stores it in a field chosen by widget type and GameObject
 * name. OnOpenComplete then calls InitData, which copies the stored settings into those controls.
 * Each On...Changed handler writes one control's value back into SettingsData and may apply it at
 * once. Graphics quality changes go through a one-frame coroutine that recomputes dependent
 * settings and engine state, and LateUpdate saves the settings every frame while the panel runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Albenor;

public class SystemSettingUI : ASteinUIBase
{
	/// <summary>
	/// Tab toggles for the Common, Graphics, Hosting, Chat and Forbid pages; InitData and
	/// OnMenuValueChanged treat them as one group where only the toggle matching MenuID is on.
	/// </summary>
	UIToggle mCommon = null;
	UIToggle mGraphics = null;
	UIToggle mHosting = null;
	UIToggle mChat = null;
	UIToggle mForbid = null;
	UILabel mSysTime = null;
	/**
	 * 同屏人数滑动条
	 * */
	UISlider mScreenPlayerNumSlider = null;
	UILabel mScreenPlayerNumTxt = null;

	UIToggle mMusic = null;
	UIToggle mSound = null;
	UIToggle mOpen3D = null;
	UIToggle mClose3D = null;
	UIToggle mQualityLow = null;
	UIToggle mQualityMiddle = null;
	UIToggle mQualityHigh = null;
	UIToggle mQualityPerfect = null;
	UIToggle mResolutionLow = null;
	UIToggle mResolutionMiddle = null;
	UIToggle mResolutionHigh = null;
    UIToggle mResolutionHighest = null;
    UIToggle mViewNear = null;
	UIToggle mViewMiddle = null;
	UIToggle mViewFar = null;
	UIToggle mCullNear = null;
	UIToggle mCullMiddle = null;
	UIToggle mCullFar = null;
	UIToggle mShowShadow = null;
	UIToggle mShowEffect = null;
	UIToggle mDazzle = null;
	UIToggle mMaskNPC = null;
	UIToggle mMaskPlayer = null;
	UIToggle mMaskFellow = null;

	UISlider mAutoRedDrugMaxLifeValueSlider = null;
	UILabel mReadDrugLifeValueSliderText = null;
	UIToggle mAutoSkillToggle = null;
	UIToggle mResurrectionToggle = null;
	UIToggle mAutoUseInstantResumingDrugToggle = null;
	UISlider mAutoInstantResumingDrugMaxLifeValueSlider = null;
	UIToggle mAutoSoulToggle = null;
    UIToggle mAutoSoulDrugToggle = null;
    UILabel mAutoGatherSoulMinLevelTxt = null;
    UISlider mAutoGatherSoulMinLevelSlider = null;

	UILabel mInstantResumingDrugLifeValueSliderText = null;
	/// <summary>
	/// Set only while InitData writes the quality toggles, so that OnQualityValueChanged ignores
	/// the change events those writes raise and does not start a quality recompute on open.
	/// </summary>
	bool ignoreQualityValueChange = false;
    /**
	 *是否允许世界、宗门、队伍语音聊天消息播放 
	 * */
    UIToggle mWorldMusic = null;
	UIToggle mUnionMusic = null;
	UIToggle mTeamMusic = null;
    UIToggle mAreaClose = null;
    UIToggle mTeamClose = null;
    UIToggle mUnionClose = null;
    UIToggle mWorldClose = null;
    UIToggle mOpenInWifiMusic = null;
    UIToggle mAreaMusic = null;
    UIToggle mAllyMusic = null;
	UIToggle mTeamBullet = null;
	UIToggle mUnionBullet = null;
	UIToggle mPrivateBullet = null;
	UIToggle mWorldBullet = null;
	UIToggle mAllyBullet = null;

    UIToggle mShowLanguageChat = null;
    /**
     * 黑名单类表
     * */
    private ContainerWidget mBlackList = null;
    private GameObject mBlackEmpty = null;
    private UILabel mBlackLabel = null;
    /// <summary>
    /// Kept so GuestBindSuccess can hide the bind button after a guest account is bound.
    /// </summary>
    private GameObject mAcountBindBtn = null;

    /// <summary>
    /// Counts clicks on the hidden ShowLog widget; OnShowLogClick resets it to zero each time it
    /// sends the log.
    /// </summary>
    private int logClickTick = 0;
	/// <summary>
	/// Binds the two drug sliders' change handlers, which needs OnPostWidgetAssemble to have filled
	/// these slider fields already. A "chat" parameter stores the Chat tab as MenuID here, before
	/// InitData reads it, so the panel opens on that tab.
	/// </summary>
	public override void OnStart(object param = null)
	{
		EventDelegate.Add (mAutoRedDrugMaxLifeValueSlider.onChange, OnRedDrugSliderValueChanged);
		EventDelegate.Add (mAutoInstantResumingDrugMaxLifeValueSlider.onChange, OnInstantResumingDrugSliderValueChanged);
		if (param != null && "chat".Equals (param.ToString ())) {
			RoleCharacter.GetInstance ().RolePlayer.settingsData.MenuID = (int)SettingsMenuID.CHAT;
		}
	}
	/// <summary>
	/// Calls InitData only after the base open has completed, so every widget field has been
	/// assembled before it is read.
	/// </summary>
	public override void OnOpenComplete()
	{
		base.OnOpenComplete();

		InitData ();
        // Only for the GP_MSDK SDK type are CPU, GPU and RAM details written to the log.
        if(SDKConnecterRoot.SDKType == GameOperatorType.GP_MSDK)
        {
            InitSystemInfo();
        }
		
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		// Selects the Common tab on close; if that toggle is wired to OnMenuValueChanged, this
		// also stores COMMON as MenuID, and InitData then reopens the panel on that tab.
		mCommon.Set (true);
	}

	/// <summary>
	/// Copies every stored setting into its control. For each radio group, only the toggle whose id
	/// equals the stored value is set on. Mask toggles and the language toggle show the inverse of
	/// their Show flags.
	/// </summary>
	void InitData()
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		mCommon.value = (setting.MenuID == (int)SettingsMenuID.COMMON );
		mGraphics.value = (setting.MenuID == (int)SettingsMenuID.GRAPHICS);
		mHosting.value = (setting.MenuID == (int)SettingsMenuID.HOSTING);
		mChat.value = (setting.MenuID == (int)SettingsMenuID.CHAT);
		mForbid.value = (setting.MenuID == (int)SettingsMenuID.FORBID);
		// NGUI toggles raise onChange when their value is set, so the guard flag is held true
		// across these four writes and cleared right after.
		ignoreQualityValueChange = true;
		mQualityLow.value = (setting.ScreenQuality == (int)SettingsQualityID.LOW);
		mQualityMiddle.value = (setting.ScreenQuality == (int)SettingsQualityID.MIDDLE);
		mQualityHigh.value = (setting.ScreenQuality == (int)SettingsQualityID.HIGH);
		mQualityPerfect.value = (setting.ScreenQuality == (int)SettingsQualityID.PERFECT);
		ignoreQualityValueChange = false;
		// The slider covers 0 to 20 players. For example, a stored 7 gives 7 / 20 = 0.35, and
		// OnScreenPlayerNumChanged maps 0.35 back to 7.
		mScreenPlayerNumSlider.value = (float)(setting.ScreenPlayerNum) / 20f;
		mScreenPlayerNumTxt.text = string.Format (ManualLangCommon.GetString (1070), setting.ScreenPlayerNum);
		mMusic.value = (setting.MusicEnable);
		mSound.value = (setting.SoundEnable);
		// The 3D and 2.5D toggles are complementary: any stored angle other than ROLE_TRAIL shows
		// as 2.5D.
		mOpen3D.value = (setting.AngleOfView == (int)SettingsAngleOfViewID.ROLE_TRAIL);
		mClose3D.value = (setting.AngleOfView != (int)SettingsAngleOfViewID.ROLE_TRAIL);
		mResolutionLow.value = (setting.ScreenResolution == (int)SettingsResolutionID.LOW);
		mResolutionMiddle.value = (setting.ScreenResolution == (int)SettingsResolutionID.MIDDLE);
		mResolutionHigh.value = (setting.ScreenResolution == (int)SettingsResolutionID.HIGH);
        mResolutionHighest.value = (setting.ScreenResolution == (int)SettingsResolutionID.HIGHEST);
        mViewNear.value = (setting.RangeOfView == (int)SettingsRangeOfViewID.NEAR);
		mViewMiddle.value = (setting.RangeOfView == (int)SettingsRangeOfViewID.MIDDLE);
		mViewFar.value = (setting.RangeOfView == (int)SettingsRangeOfViewID.FAR);
		mCullNear.value = (setting.RangeOfCull == (int)SettingsRangeOfCullID.NEAR);
		mCullMiddle.value = (setting.RangeOfCull == (int)SettingsRangeOfCullID.MEDIUM);
		mCullFar.value = (setting.RangeOfCull == (int)SettingsRangeOfCullID.FAR);
		mShowShadow.value = (setting.RealtimeShadow);
		mShowEffect.value = (setting.ShowEffect);
		mDazzle.value = (setting.Dazzle);
		// Mask toggles are on when the matching Show flag is false, so ShowNPC = false shows
		// MaskNPC ticked.
		mMaskNPC.value = !(setting.ShowNPC);
		mMaskPlayer.value = !(setting.ShowPlayer);
		mMaskFellow.value = !(setting.ShowFellow);

		// Stored drug thresholds range from 0 to 100 and are scaled to the slider's 0 to 1; the
		// percentage labels show the separate ratio properties floored to whole percents.
		mAutoRedDrugMaxLifeValueSlider.value = (float)setting.AutoRedDrugMaxLifeValue / 100;
		mReadDrugLifeValueSliderText.text = string.Format ("{0}%", Mathf.FloorToInt (setting.AutoRedDrugLifeValueRatio * 100));
		mAutoSkillToggle.value = setting.AutoImmortalSkill;
		mResurrectionToggle.value = setting.AutoResurgence;
		mAutoUseInstantResumingDrugToggle.value = setting.AutoUseInstantResumingDrug;
		mAutoInstantResumingDrugMaxLifeValueSlider.value = (float)setting.AutoInstantResumingDrugMaxLifeValue / 100;
		mInstantResumingDrugLifeValueSliderText.text = string.Format ("{0}%", Mathf.FloorToInt (setting.AutoInstantResumingDrugLifeValueRatio * 100));
		// The gather level is stored in steps of 10 from 0 to 100. The label shows 1 when the
		// stored level is 0, as OnAutoGatherSoulSliderValueChanged also does.
		mAutoGatherSoulMinLevelSlider.value = (float)setting.AutoGatherSoulMinLevel / 100;
		mAutoGatherSoulMinLevelTxt.text = string.Format(ManualLangCommon.GetString(48064), setting.AutoGatherSoulMinLevel == 0 ? 1 : setting.AutoGatherSoulMinLevel);
        mAutoSoulToggle.value = setting.AutoSoulChange;
        mAutoSoulDrugToggle.value = setting.AutoSoulDrug;
        /***
        *聊天频道控制是否允许语音播放 
        * **/
        mWorldMusic.value = setting.WorldVoiceChatChannel;
        mUnionMusic.value = setting.SocialVoiceChatChannel;
		mTeamMusic.value = setting.TeamVoiceChatChannel;
        mAreaMusic.value = setting.AreaVoiceChatChannel;
		mAllyMusic.value = setting.AllyVoiceChatChannel;
        // SliderOpenIn4G holds 1 for on and any other value for off; OnOpenWifeChanged writes it
        // back as 1 or 0.
        mOpenInWifiMusic.value =  setting.SliderOpenIn4G == 1 ? true : false;
        // The channel close toggles do not come from SettingsData; they read ChatMessageManager's
        // shield list, which the On...CloseChanged handlers edit directly.
        mWorldClose.value = ChatMessageManager.GetInstance().IsShield ((int)ChatMessageManager.ChannelType.WORLD);
        mUnionClose.value = ChatMessageManager.GetInstance().IsShield ((int)ChatMessageManager.ChannelType.UNION);
        mTeamClose.value = ChatMessageManager.GetInstance().IsShield ((int)ChatMessageManager.ChannelType.TEAM);
        mAreaClose.value = ChatMessageManager.GetInstance().IsShield ((int)ChatMessageManager.ChannelType.AREA);
		mTeamBullet.value = RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInTeam;
		mUnionBullet.value = RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInGuild;
		mPrivateBullet.value = RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInPrivate;
		mWorldBullet.value = RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInWorld;
		mAllyBullet.value = RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInAlly;

		// The language toggle is assigned only when a widget named openLanguage is assembled, so a
		// null check comes before the write.
		if (mShowLanguageChat != null) {
			mShowLanguageChat.value = !setting.ChatShowLanguage;
		}

    }

    /// <summary>
    /// Builds one string from Unity's SystemInfo processor, graphics device and memory size and
    /// writes it to the log at error level.
    /// </summary>
    private void InitSystemInfo()
    {
        string str = string.Empty;
        str += string.Format("cpu: {0}", SystemInfo.processorType);
        str += string.Format("gpu: {0}", SystemInfo.graphicsDeviceName);
        str += string.Format("ram: {0}", SystemInfo.systemMemorySize);
        Debug.LogError(str);
    }
    /// <summary>
    /// Each assembled widget is routed by its SteinUIWidgetType and then by its GameObject name;
    /// names with no case are left alone. Some cases also set visibility or click handlers. The
    /// SLIDER branch also catches labels and buttons, because only the name decides what happens.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
        switch(widget.Type)
        {
        case SteinUIWidgetType.ITEM:
        {
            switch(widget.widgetGo.name)
            {
                case "UserCenter":
                    // The user centre entry is hidden while SDKConnecterRoot.sChecking is set.
                    if(SDKConnecterRoot.sChecking)
                    {
                        widget.widgetGo.SetActive(false);
                    }
                    break;
                // ShowLog is turned on unless the publish setting index is 1, and its sprite alpha
                // is set to 0.01, so it stays clickable while almost invisible.
                case "ShowLog":
                    if(ServerInfoHelper.GetInstance().PublishSetting.Index != 1)
                    {
                        widget.widgetGo.SetActive(true);
                    }
                    widget.widgetGo.GetComponent<UISprite>().alpha = 0.01f;
                    break;
            }
        }
        break;

        case SteinUIWidgetType.TOGGLE:
		{
			switch(widget.widgetGo.name)
			{
				case "Common":
					mCommon = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "Graphics":
					mGraphics = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "Hosting":
					mHosting = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "Music":
					mMusic = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "Sound":
					mSound = widget.widgetGo.GetComponent<UIToggle>();
					break;
				// The "2.5D" toggle becomes mClose3D and "3D" becomes mOpen3D;
				// OnAngleOfViewValueChanged reads both.
				case "2.5D":
					mClose3D = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "3D":
					mOpen3D = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "QualityLow":
					mQualityLow = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "QualityMiddle":
					mQualityMiddle = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "QualityHigh":
					mQualityHigh = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "QualityPerfect":
					mQualityPerfect = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "ResolutionLow":
					mResolutionLow = widget.widgetGo.GetComponent<UIToggle>();
					// On the Windows player the whole resolution row is hidden by turning off this
					// toggle's parent, but the field is still assigned, so InitData and UpdateUI
					// can still write to it.
					if (Application.platform == RuntimePlatform.WindowsPlayer) {
						widget.widgetGo.transform.parent.gameObject.SetActive (false);
					}
					break;
				case "ResolutionMiddle":
					mResolutionMiddle = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "ResolutionHigh":
					mResolutionHigh = widget.widgetGo.GetComponent<UIToggle>();
					break;
                case "ResolutionHighest":
                    mResolutionHighest = widget.widgetGo.GetComponent<UIToggle>();
                    break;
                case "ViewNear":
					mViewNear = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "ViewMiddle":
					mViewMiddle = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "ViewFar":
					mViewFar = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "CullNear":
					mCullNear = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "CullMiddle":
					mCullMiddle = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "CullFar":
					mCullFar = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "Shadow":
					mShowShadow = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "Effect":
					mShowEffect = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "Dazzle":
					mDazzle = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "MaskNPC":
					mMaskNPC = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "MaskPlayer":
					mMaskPlayer = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "MaskFellow":
					mMaskFellow = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "AutoSkillToggle":
					mAutoSkillToggle = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "ResurrectionToggle":
					mResurrectionToggle = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "InstantResumingDrugToggle":
					mAutoUseInstantResumingDrugToggle = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "AutoSoulToggle":
					mAutoSoulToggle = widget.widgetGo.GetComponent<UIToggle>();
					break;
                case "AutoSoulDrugToggle":
                    mAutoSoulDrugToggle = widget.widgetGo.GetComponent<UIToggle>();
                    break;
				case "Chat":
					mChat = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "Forbid":
					mForbid = widget.widgetGo.GetComponent<UIToggle>();
					break;
                // The world voice toggle is stored, then its parent row and the chatTitle object
                // under the grandparent are hidden. InitData still writes its value.
                case "world":
                    mWorldMusic = widget.widgetGo.GetComponent<UIToggle>();
                    widget.widgetGo.transform.parent.gameObject.SetActive(false);
                    widget.widgetGo.transform.parent.parent.Find("chatTitle").gameObject.SetActive(false);
                    break;
                case "union":
                    mUnionMusic = widget.widgetGo.GetComponent<UIToggle>();
                    break;
				case "team":
					mTeamMusic = widget.widgetGo.GetComponent<UIToggle>();
                    break;
                case "area":
                    mAreaMusic = widget.widgetGo.GetComponent<UIToggle>();
                    break;
				case "ally":
					mAllyMusic = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "openInWifi":
					mOpenInWifiMusic =  widget.widgetGo.GetComponent<UIToggle>();
					break;
                case "worldClose":
                    mWorldClose = widget.widgetGo.GetComponent<UIToggle>();
                    break;
                case "unionClose":
                    mUnionClose = widget.widgetGo.GetComponent<UIToggle>();
                    break;
                case "teamClose":
                    mTeamClose = widget.widgetGo.GetComponent<UIToggle>();
                    break;
                case "areaClose":
                    mAreaClose = widget.widgetGo.GetComponent<UIToggle>();
                    break;
				case "privateBullet":
					mPrivateBullet = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "teamBullet":
					mTeamBullet = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "unionBullet":
					mUnionBullet = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "worldBullet":
					mWorldBullet = widget.widgetGo.GetComponent<UIToggle>();
					break;
				case "allyBullet":
					mAllyBullet = widget.widgetGo.GetComponent<UIToggle>();
					break;
				// The language toggle is stored but its GameObject is turned off right away.
				case "openLanguage":
					mShowLanguageChat = widget.widgetGo.GetComponent<UIToggle>();
					widget.widgetGo.SetActive (false);
					break;
			}
		}
		break;

		case SteinUIWidgetType.SLIDER:
		{
			switch(widget.widgetGo.name)
			{
				// Each slider gets its onChange handler when it is assembled. The drug slider
				// handlers are added again in OnStart.
				case "RedDrugLifeValueSlider":
					mAutoRedDrugMaxLifeValueSlider = widget.widgetGo.GetComponent<UISlider> ();
					EventDelegate.Add (mAutoRedDrugMaxLifeValueSlider.onChange, OnRedDrugSliderValueChanged);
					break;
				case "InstantResumingDrugLifeValueSlider":
					mAutoInstantResumingDrugMaxLifeValueSlider = widget.widgetGo.GetComponent<UISlider> ();
					EventDelegate.Add (mAutoInstantResumingDrugMaxLifeValueSlider.onChange, OnInstantResumingDrugSliderValueChanged);
					break;
				case "ScreenPlayerNumSlide":
					mScreenPlayerNumSlider = widget.widgetGo.GetComponent<UISlider> ();
					EventDelegate.Add (mScreenPlayerNumSlider.onChange, OnScreenPlayerNumChanged);
					break;
				// These three link widgets show only for one specific SDK type, and each click
				// opens a fixed page in the SDK web view.
				case "MSDK_Private_1":
					widget.widgetGo.SetActive (SDKConnecterRoot.SDKType == GameOperatorType.QQGLOBAL);
					UIEventListener.Get (widget.widgetGo).onClick = (o) => {
						SDKConnecterRoot.CallSDKWebView ("http://game.qq.com/privacy_en.shtml");
					};
					break;
				case "MSDK_Private_2":
					widget.widgetGo.SetActive (SDKConnecterRoot.SDKType == GameOperatorType.QQGLOBAL);
					UIEventListener.Get (widget.widgetGo).onClick = (o) => {
						SDKConnecterRoot.CallSDKWebView ("http://game.qq.com/contract_en.shtml");
					};
					break;
				case "MSDK_Private_3":
					widget.widgetGo.SetActive (SDKConnecterRoot.SDKType == GameOperatorType.QQGLOBAL);
					UIEventListener.Get (widget.widgetGo).onClick = (o) => {
						SDKConnecterRoot.CallSDKWebView ("http://game.qq.com/contract.shtml");
					};
					break;
				case "Language":
					// The language picker is shown only when SDKConnecterRoot.sIsSea is set.
					// CurLanguage shows the name at the current language index, and SwitchLanguage
					// opens the language UI of the same module.
					widget.widgetGo.SetActive (SDKConnecterRoot.sIsSea);
					break;
				case "CurLanguage":
					widget.widgetGo.GetComponent<UILabel> ().text = GameLangDataForm.sLanguages [GameLangDataForm.sCurLanguageIndex];
					break;
				case "SwitchLanguage":
					UIEventListener.Get (widget.widgetGo).onClick = (o) => {
						SteinModuleManager.GetInstance ().OpenUI (XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_LANGUAGE);
					};
					break;
				case "AccoutBind":
					mAcountBindBtn = widget.widgetGo;
					// The bind button shows only when sIsSea is set and the SDK reports the user
					// type "guest". GuestBindSuccess hides it later.
					widget.widgetGo.SetActive (SDKConnecterRoot.sIsSea && SDKConnecterRoot.GetUserType ().Equals("guest"));
					UIEventListener.Get (widget.widgetGo).onClick = (o) => {
						SteinModuleManager.GetInstance ().OpenUI (XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_ACOUNTBIND);
					};
					break;
				case "AutoGatherLevelTxt":
					mAutoGatherSoulMinLevelTxt = widget.widgetGo.GetComponent<UILabel> ();
					break;
				case "AutoGatherLevelSlider":
					mAutoGatherSoulMinLevelSlider = widget.widgetGo.GetComponent<UISlider> ();
					EventDelegate.Add (mAutoGatherSoulMinLevelSlider.onChange, OnAutoGatherSoulSliderValueChanged);
					break;
				case "ForbidNoLabel":
					mBlackEmpty = widget.widgetGo;
					break;
				case "ForbidLabel":
					mBlackLabel = widget.widgetGo.GetComponent<UILabel> ();
					break;
				// The system time label is cleared when assembled; nothing else here writes to it.
				case "SysTime":
					mSysTime = widget.widgetGo.GetComponent<UILabel>();
					mSysTime.text = string.Empty;
					break;
			}
		}
		break;

		// The value labels for the two drug sliders and the player-count slider; their handlers
		// rewrite them on every change.
		case SteinUIWidgetType.TEXT:
		{
			switch(widget.widgetGo.name)
			{
				case "ReadDrugLifeValueSliderText":
					mReadDrugLifeValueSliderText = widget.widgetGo.GetComponent<UILabel>();
					break;
				case "InstantResumingDrugLifeValueSliderText":
					mInstantResumingDrugLifeValueSliderText = widget.widgetGo.GetComponent<UILabel> ();
					break;
				case "ScreenPlayerNumText":
					mScreenPlayerNumTxt = widget.widgetGo.GetComponent<UILabel> ();
					break;
			}
		}
		break;

		case SteinUIWidgetType.CONTAINER:
		{
			switch (widget.widgetGo.name) 
			{
			// The black list grid uses the module's ForbidItem object as its item prefab.
			// EnsureComponent makes sure that object carries a ForbidPlayerItem before SetPrefab
			// gets it.
			case "ForbidGrid":
					mBlackList = widget as ContainerWidget;
					ForbidPlayerItem item = SteinGeneralUtils.EnsureComponent<ForbidPlayerItem>(base.Module.LoadGameObject("ForbidItem"));
					mBlackList.SetPrefab(item);
				break;
			}
		}
		break;
        }
    }
	/// <summary>
	/// Saves the settings explicitly before closing the panel.
	/// </summary>
	public void OnCloseClick()
	{
		RoleCharacter.GetInstance ().RolePlayer.settingsData.Save ();
		SelfClose ();
	}

	/// <summary>
	/// Maps the slider's 0 to 1 range to 0 to 20 players, truncating. For example, 0.37 * 20 = 7.4
	/// stores 7. The label is then refilled through a localized format string.
	/// </summary>
	public void OnScreenPlayerNumChanged()
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		setting.ScreenPlayerNum = (int)(mScreenPlayerNumSlider.value * 20f);
		mScreenPlayerNumTxt.text = string.Format (ManualLangCommon.GetString (1070), setting.ScreenPlayerNum);
	}


	/// <summary>
	/// Stores the flag and also switches background music playback at once through
	/// SimpleBgmManager.
	/// </summary>
	public void OnMusicValueChanged(bool value)
	{
		RoleCharacter.GetInstance().RolePlayer.settingsData.MusicEnable = value;
		SimpleBgmManager.GetInstance ().PlayBgmFlag = value;
	}
	/// <summary>
	/// Stores the flag and also switches sound playback at once through AudioManager.
	/// </summary>
	public void OnSoundValueChanged(bool value)
	{
		RoleCharacter.GetInstance().RolePlayer.settingsData.SoundEnable = value;
		AudioManager.GetInstance ().PlayAudioFlag = value;

	}
	/// <summary>
	/// Acts only on the toggle that turned on, then reads which of the two view toggles is set.
	/// </summary>
	public void OnAngleOfViewValueChanged(bool value)
	{
		if (value) {
			if(mOpen3D.value)
			{
				// The camera is switched only when the stored angle differs, so a repeated event
				// does not switch views again.
				if (RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView != (int)SettingsAngleOfViewID.ROLE_TRAIL) {
					RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView = (int)SettingsAngleOfViewID.ROLE_TRAIL;
					SteinSceneCamManager.GetInstance().RoleCamera.ChangeTo3DView();
				}
			}
			else if(mClose3D.value)
			{
				if (RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView != (int)SettingsAngleOfViewID.FIXED_VIEW) {
					RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView = (int)SettingsAngleOfViewID.FIXED_VIEW;
					SteinSceneCamManager.GetInstance().RoleCamera.ChangeTo2DView();
				}
			}

			// These fellow and shape module calls run on every "on" event, even when the stored
			// angle did not change.
			SteinModuleManager.GetInstance().CallModule (XBModuleDefine.DefineFellow.MODULE_ID,
				XBModuleDefine.DefineFellow.CALL_FELLOW_FIGHT,
				null);
			SteinModuleManager.GetInstance().CallModule (XBModuleDefine.DefineShape.MODULE_ID,
				XBModuleDefine.DefineShape.SHAPE_SWITCH,
				null);
		}
	}
	/// <summary>
	/// One SDK type opens a fixed support page in the web view; every other type opens the SDK user
	/// centre.
	/// </summary>
	public void OnUserCenterClick()
	{
        if(SDKConnecterRoot.SDKType == GameOperatorType.QQGLOBAL)
        {
            SDKConnecterRoot.CallSDKWebView("https://kf.qq.com/touch/scene_product.html?scene_id=kf6487");
        }else{
            SDKConnecterRoot.CallSDKUseCenter(null);
        }
		
	}
	public void OnClearUIClick()
	{
		SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
	}
	public void OnResetPositionClick()
	{
		SendResetPositionReq();
	}
	/// <summary>
	/// Clears the PlayerPrefs "keyString" entry, then sends message 106 with an empty role replace
	/// request.
	/// </summary>
	public void OnChangeRoleClick()
	{
		ProtoLogin.C0106_RoleReplaceReqMessage msg = new ProtoLogin.C0106_RoleReplaceReqMessage();
		Albenor.Commons.Network.Notification noti = GameServerHelper.GetInstance().GetMessage(106);
		PlayerPrefs.SetString("keyString", string.Empty);
		noti.SetData<ProtoLogin.C0106_RoleReplaceReqMessage>(msg);   
		GameServerHelper.GetInstance().SendMessage(noti);  
	}
	/// <summary>
	/// For the WU_KUAI SDK, logout goes through the SDK. Otherwise the join state is reset, the
	/// server link is dropped, "keyString" is cleared and the game state machine goes back to the
	/// main state.
	/// </summary>
	public void OnReloginClick()
	{
	    if(SDKConnecterRoot.SDKType == GameOperatorType.WU_KUAI)
        {
            SDKConnecterRoot.CallSDKLogOut();        
        }
        else
        {
            GameMainRoleEnterManager.GetInstance().ResetJoinState();
            GameServerHelper.GetInstance().Disconect();
            PlayerPrefs.SetString("keyString", string.Empty);
            SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
        }
	}

    /// <summary>
    /// Ten clicks leave the counter at 10; the eleventh makes it 11, which is over 10, so the log
    /// is sent and the counter goes back to 0.
    /// </summary>
    public void OnShowLogClick()
    {
        logClickTick++;
        if(logClickTick > 10)
        {
            logClickTick = 0;
            GameOutLog.SendLog();
        }
    }
	/// <summary>
	/// Acts only when the change is not coming from InitData and the toggle turned on. It finds the
	/// quality toggle that is set and returns early if that level is already stored, so the
	/// recompute starts only on a real change.
	/// </summary>
	public void OnQualityValueChanged(bool value)
	{
		if (ignoreQualityValueChange)
			return;
		if(value)
		{
			SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
			if(mQualityLow.value)
			{
				if(setting.ScreenQuality == (int)SettingsQualityID.LOW)
					return;
				setting.ScreenQuality = (int)SettingsQualityID.LOW;
			}
			else if(mQualityMiddle.value)
			{
				if(setting.ScreenQuality == (int)SettingsQualityID.MIDDLE)
					return;
				setting.ScreenQuality = (int)SettingsQualityID.MIDDLE;
			}
			else if(mQualityHigh.value)
			{
				if(setting.ScreenQuality == (int)SettingsQualityID.HIGH)
					return;
				setting.ScreenQuality = (int)SettingsQualityID.HIGH;
			}
			else if(mQualityPerfect.value)
			{
				if(setting.ScreenQuality == (int)SettingsQualityID.PERFECT)
					return;
				setting.ScreenQuality = (int)SettingsQualityID.PERFECT;
			}

			// The recompute runs as a coroutine rather than inline.
			StartCoroutine(UpdateUI());
		}

	}
	/// <summary>
	/// Waits one frame, so the work runs after the current toggle callbacks have returned. It then
	/// lets SettingsData derive the dependent settings from the new quality, shows them in the
	/// controls, and applies the engine changes.
	/// </summary>
	public IEnumerator UpdateUI()
	{
		yield return null;

		//change ui
		//auto change
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		// This call may change resolution, cull range, shadows, effects, visibility flags and
		// player count, which is why all those controls are refreshed below.
		setting.SetAllSettingByGraphicsQuality();
		//Resolution
		mResolutionLow.value = (setting.ScreenResolution == (int)SettingsResolutionID.LOW);
		mResolutionMiddle.value = (setting.ScreenResolution == (int)SettingsResolutionID.MIDDLE);
		mResolutionHigh.value = (setting.ScreenResolution == (int)SettingsResolutionID.HIGH);
        mResolutionHighest.value = (setting.ScreenResolution == (int)SettingsResolutionID.HIGHEST);
        //RangeOfCull
        mCullNear.value = (setting.RangeOfCull == (int)SettingsRangeOfCullID.NEAR);
		mCullMiddle.value = (setting.RangeOfCull == (int)SettingsRangeOfCullID.MEDIUM);
		mCullFar.value = (setting.RangeOfCull == (int)SettingsRangeOfCullID.FAR);
		//Realtime Shadow
		mShowShadow.value = (setting.RealtimeShadow);
		//Dazzle
		mDazzle.value = (setting.Dazzle);
		//ShowEffect
		mShowEffect.value = (setting.ShowEffect);
		//Show NPC
		mMaskNPC.value = !(setting.ShowNPC);
		//Show Player
		mMaskPlayer.value = !(setting.ShowPlayer);
		//Show fellow
		mMaskFellow.value = !(setting.ShowFellow);

        //Show player num
        mScreenPlayerNumSlider.value = (float)(setting.ScreenPlayerNum) / 20f;
        mScreenPlayerNumTxt.text = string.Format(ManualLangCommon.GetString(1070), setting.ScreenPlayerNum);


		// The stored quality id is cast directly to SteinQualityLevel, so the two value sets must
		// line up.
		SteinGlobalQualityManager.GetInstance().GlobalMaximumLevel = (SteinQualityLevel)setting.ScreenQuality;
		OnQualityChangeInvoke();

		// After the engine settings, XBSystemOptManager is given real-time quality 2.
		XBSystemOptManager.GetInstance().SetRealTimeQuality(2);
	}

	/// <summary>
	/// Unlike the other radio handlers, this one has no early return: turning on any resolution
	/// toggle stores the level and applies it through ResolutionHelper, even if the level is
	/// unchanged.
	/// </summary>
	public void OnResolutionValueChanged(bool value)
	{
		//resolution
		if(value)
		{
			SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
			if(mResolutionLow.value)
			{
				setting.ScreenResolution = (int)SettingsResolutionID.LOW;
                ResolutionHelper.SetResolutionQuality (setting.ScreenResolution);
            }
			else if(mResolutionMiddle.value)
			{
				setting.ScreenResolution = (int)SettingsResolutionID.MIDDLE;
                ResolutionHelper.SetResolutionQuality (setting.ScreenResolution);
            }
			else if(mResolutionHigh.value)
			{
				setting.ScreenResolution = (int)SettingsResolutionID.HIGH;
                ResolutionHelper.SetResolutionQuality (setting.ScreenResolution);
            }
            else if(mResolutionHighest.value)
            {
                setting.ScreenResolution = (int)SettingsResolutionID.HIGHEST;
                ResolutionHelper.SetResolutionQuality (setting.ScreenResolution);
            }



		}
	}
	/// <summary>
	/// Stores the selected tab as MenuID and returns early when it is already stored.
	/// </summary>
	public void OnMenuValueChanged(bool value)
	{
		if(value)
		{
			SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
			if(mCommon.value)
			{
				if(setting.MenuID == (int)SettingsMenuID.COMMON)
					return;
				setting.MenuID = (int)SettingsMenuID.COMMON;
			}
			else if(mGraphics.value)
			{
				if(setting.MenuID == (int)SettingsMenuID.GRAPHICS)
					return;
				setting.MenuID = (int)SettingsMenuID.GRAPHICS;
			}
			else if(mHosting.value)
			{
				if(setting.MenuID == (int)SettingsMenuID.HOSTING)
					return;
				setting.MenuID = (int)SettingsMenuID.HOSTING;
			}
			else if(mChat.value)
			{	
				if(setting.MenuID == (int)SettingsMenuID.CHAT)
					return;
				setting.MenuID = (int)SettingsMenuID.CHAT;
			}
			else if(mForbid.value)
			{	
				if(setting.MenuID == (int)SettingsMenuID.FORBID)
					return;
				setting.MenuID = (int)SettingsMenuID.FORBID;
				// Opening the Forbid tab asks the server for the black list; the reply reaches
				// RefreshBlackList.
				SendBlackListPanelReq();
			}
		}
	}
	/// <summary>
	/// Each new range is stored and passed to the role camera. A range that is already stored
	/// returns before the camera is touched.
	/// </summary>
	public void OnRangeOfViewValueChanged(bool value)
	{
		if(value)
		{
			SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
			if(mViewNear.value)
			{
				if(setting.RangeOfView == (int)SettingsRangeOfViewID.NEAR)
					return;
				setting.RangeOfView = (int)SettingsRangeOfViewID.NEAR;
				SteinSceneCamManager.GetInstance().RoleCamera.ChangeRangeOfView((int)SettingsRangeOfViewID.NEAR);
			}
			else if(mViewMiddle.value)
			{
				if(setting.RangeOfView == (int)SettingsRangeOfViewID.MIDDLE)
					return;
				setting.RangeOfView = (int)SettingsRangeOfViewID.MIDDLE;
				SteinSceneCamManager.GetInstance().RoleCamera.ChangeRangeOfView((int)SettingsRangeOfViewID.MIDDLE);
			}
			else if(mViewFar.value)
			{
				if(setting.RangeOfView == (int)SettingsRangeOfViewID.FAR)
					return;
				setting.RangeOfView = (int)SettingsRangeOfViewID.FAR;
                SteinSceneCamManager.GetInstance().RoleCamera.ChangeRangeOfView((int)SettingsRangeOfViewID.FAR);
			}
		}
	}
	/// <summary>
	/// Only stores the cull range; nothing here applies it to the scene.
	/// </summary>
	public void OnRangeOfCullValueChanged(bool value)
	{
		if(value)
		{
			SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
			if(mCullNear.value)
			{
				if(setting.RangeOfCull == (int)SettingsRangeOfCullID.NEAR)
					return;
				setting.RangeOfCull = (int)SettingsRangeOfCullID.NEAR;
			}
			else if(mCullMiddle.value)
			{
				if(setting.RangeOfCull == (int)SettingsRangeOfCullID.MEDIUM)
					return;
				setting.RangeOfCull = (int)SettingsRangeOfCullID.MEDIUM;
			}
			else if(mCullFar.value)
			{
				if(setting.RangeOfCull == (int)SettingsRangeOfCullID.FAR)
					return;
				setting.RangeOfCull = (int)SettingsRangeOfCullID.FAR;
			}
		}


	}
	/// <summary>
	/// Acts only when the flag really changes. In a fly scene both the scene shadow projector and
	/// the role's own shadow_projector child stay off. Elsewhere the scene projector follows the
	/// flag and the role's child takes the opposite state: on when real-time shadows are off.
	/// </summary>
	public void OnShadowValueChanged(bool value)
	{


		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		if(setting.RealtimeShadow != value)
		{
			setting.RealtimeShadow = value;
			if (SteinSceneManager.GetInstance ().sceneType == SceneType.FlyScene) 
			{
				//默认关闭其他的阴影
				SceneViewObject.GetInstance().ShadowProjectorNode.gameObject.SetActive (false);
				XBActorCharacter player = RoleCharacter.GetInstance ();
				if (player != null && player.CharacterView != null)
				{
					Transform this_shadow = player.CharacterView.transform.Find ("shadow_projector");
					if (this_shadow != null) 
					{
						this_shadow.gameObject.SetActive (false);
					}
				}
			} 
			else 
			{
				SceneViewObject.GetInstance().ShadowProjectorNode.gameObject.SetActive (value);
				XBActorCharacter player = RoleCharacter.GetInstance ();
				if (player != null && player.CharacterView != null)
				{
					Transform this_shadow = player.CharacterView.transform.Find ("shadow_projector");
					if (this_shadow != null) 
					{
						if (value == false)
						{
							this_shadow.gameObject.SetActive (true);
						}
						else if (value == true)
						{
							this_shadow.gameObject.SetActive (false);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Only stores the effect flag; nothing else is applied here.
	/// </summary>
	public void OnEffectValueChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		if(setting.ShowEffect != value)
		{
			setting.ShowEffect = value;
		}

	}
	/// <summary>
	/// On a real change, the flag is stored and passed to the scene camera manager.
	/// </summary>
	public void OnDazzleValueChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		if(setting.Dazzle != value)
		{
			setting.Dazzle = value;
			SteinSceneCamManager.GetInstance().SetDazzle(value);
		}
	}
	/// <summary>
	/// The mask value is stored inverted as ShowNPC. On a real change, every NPC the character
	/// manager knows gets its show flag and view visibility set to match. A null or empty list ends
	/// the handler after the flag is stored.
	/// </summary>
	public void OnMaskNPCValueChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		if(setting.ShowNPC != !value)
		{
			setting.ShowNPC = !value;
			List<ASteinCharacterBase> npcSet = SteinCharacterManager.GetInstance().FindCharacterListByType((int)XBActorType.Npc);
			if(npcSet == null || npcSet.Count <= 0)
				return;
			foreach(ASteinCharacterBase npc in npcSet)
			{
				npc.CharacterModel.ShowCharacterFlag = !value;
			    npc.ShowCharacterView(!value);
			}
		}
	}

	/// <summary>
	/// Only stores the inverted flag; no fellow characters are updated here.
	/// </summary>
	public void OnMaskFellowValueChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		if(setting.ShowFellow != !value)
		{
			setting.ShowFellow = !value;
		}
	}
	/// <summary>
	/// Stores the inverted flag. Only when masking is turned on (value true) does it hide each
	/// listed player's view; turning the mask off changes just the stored flag.
	/// </summary>
	public void OnMaskPlayerValueChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		if(setting.ShowPlayer != !value)
		{
			setting.ShowPlayer = !value;
			List<ASteinCharacterBase> playerSet = SteinCharacterManager.GetInstance().FindCharacterListByType((int)XBActorType.Player);
			if(playerSet == null || playerSet.Count <= 0)
				return;
			if(value)
			{
				foreach(ASteinCharacterBase player in playerSet)
				{
					player.ShowCharacterView(false);
				}
			}
		}
	}
	/// <summary>
	/// These two handlers have empty bodies.
	/// </summary>
	public void OnReflectionValueChanged(bool value)
	{
	}
	public void OnMotionBlurValueChanged(bool value)
	{
	}

	/// <summary>
	/// Stores the slider as a whole 0 to 100 value, truncating: 0.456 stores 45. The label is
	/// refilled through a localized format string with the ratio property as a floored percent.
	/// </summary>
	public void OnRedDrugSliderValueChanged()
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		setting.AutoRedDrugMaxLifeValue = (int)(mAutoRedDrugMaxLifeValueSlider.value * 100);
		mReadDrugLifeValueSliderText.text = string.Format(ManualLangCommon.GetString(48047),
		    Mathf.FloorToInt (setting.AutoRedDrugLifeValueRatio * 100));
	}
	public void OnAutoSkillValueChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		setting.AutoImmortalSkill = value;
	}
	public void OnResurrectionValueChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		setting.AutoResurgence = value;
	}
	public void OnAutoGatherSoulChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		setting.AutoGatherSoul = value;
	}
	/// <summary>
	/// The toggle handlers below each store one boolean straight into SettingsData and do nothing
	/// else.
	/// </summary>
	public void OnInstantResumingDrugValueChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		setting.AutoUseInstantResumingDrug = value;
	}
	public void OnAutoSoulValueChanged(bool value)
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		setting.AutoSoulChange = value;
	}
    public void OnAutoSoulDrugChanged(bool value)
    {
        SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
        setting.AutoSoulDrug = value;
    }

	/// <summary>
	/// Works the same way as the red drug slider, but the label is formatted with a plain "{0}%"
	/// instead of a localized string.
	/// </summary>
	public void OnInstantResumingDrugSliderValueChanged()
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		RoleCharacter.GetInstance().RolePlayer.settingsData.AutoInstantResumingDrugMaxLifeValue = (int)(mAutoInstantResumingDrugMaxLifeValueSlider.value * 100);
		mInstantResumingDrugLifeValueSliderText.text = string.Format ("{0}%",
		    Mathf.FloorToInt (setting.AutoInstantResumingDrugLifeValueRatio * 100));
	}

	/// <summary>
	/// Snaps the slider to steps of 10. For example, 0.34 * 10 = 3.4 rounds to 3 and stores 30, and
	/// 0.96 stores 100.
	/// </summary>
	public void OnAutoGatherSoulSliderValueChanged()
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		RoleCharacter.GetInstance().RolePlayer.settingsData.AutoGatherSoulMinLevel = Mathf.RoundToInt (mAutoGatherSoulMinLevelSlider.value * 10) * 10;
		// A stored 0 is shown as 1, the same rule InitData uses.
		mAutoGatherSoulMinLevelTxt.text = string.Format (ManualLangCommon.GetString (48064), setting.AutoGatherSoulMinLevel == 0 ? 1 : setting.AutoGatherSoulMinLevel);

	}

	/// <summary>
	/// Pushes quality-dependent state into Unity: fog, the camera far clip, anisotropic filtering,
	/// LOD bias, the FxPro effect, shader maximum LODs and shadow projectors. Most of the values
	/// come from the PerformanceInfo that SettingsData returns for the current graphics quality.
	/// </summary>
	public void OnQualityChangeInvoke()
	{
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		//雾效
		RenderSettings.fog = setting.ScreenQuality <= 0 ? false : true;
		PerformanceInfo info = setting.GetPerformanceInfoByGraphics ();
		// Far clip levels 0, 1 and 2 give 100, 120 and 180 units, and 3 copies the skill role
		// camera's far clip. Any other value leaves the current far clip as it is.
		switch(info.FarCameraClip)
		{
			case 0:
				SteinSceneCamManager.GetInstance().MainCamera._camera.farClipPlane = 100.0f;
				break;
			case 1:
				SteinSceneCamManager.GetInstance().MainCamera._camera.farClipPlane = 120.0f;
				break;
			case 2:
				SteinSceneCamManager.GetInstance().MainCamera._camera.farClipPlane = 180.0f;
				break;
			case 3:
				SteinSceneCamManager.GetInstance().MainCamera._camera.farClipPlane = SteinSceneCamManager.GetInstance().MainCamera._SkillRoleCamera.farClipPlane;
				break;
		}
		//各向异性
		QualitySettings.anisotropicFiltering = info.AnisotropicFilter ? AnisotropicFiltering.Enable : AnisotropicFiltering.Disable;
		// LoadBiasType 0 to 3 maps to an LOD bias of 0.4, 0.6, 0.75 or 1; other values keep the
		// current bias.
		switch(setting.LoadBiasType)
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
			    QualitySettings.lodBias = 1f;
			    break;
		}
		// The FxPro component is switched only when the scene config uses it, and its state
		// follows the Dazzle flag from SettingsData.GetInstance.
		if (SteinSceneCamManager.GetInstance ().MainCamera.sceneConfigUseFxPro) {
			Camera camera = SteinSceneCamManager.GetInstance ().MainCamera._camera;
			FxPro effect = camera.GetComponent<FxPro> ();
			if (effect != null) {
				effect.enabled = SettingsData.GetInstance ().Dazzle;
			}
		}
		// Each shader is looked up by name and gets its maximum LOD from one of the
		// PerformanceInfo LOD fields, which lets shader passes drop out at lower qualities.
		Shader.Find ("Rais/NPC_PBR_flow").maximumLOD = info.Shader3Lod;
		Shader.Find ("Rais/NPC_glow").maximumLOD = info.Shader3Lod;
		Shader.Find ("Rais/NPC").maximumLOD = info.Shader2Lod;
		Shader.Find ("Rais/polymorph").maximumLOD = info.Shader3Lod;
		Shader.Find ("PBR_Baked").maximumLOD = info.Shader3Lod;
		Shader.Find ("Stein/Grass").maximumLOD = info.Shader3Lod;
		Shader.Find ("Stein/StandardCut").maximumLOD = info.Shader3Lod;
		Shader.Find ("Stein/StandardFade").maximumLOD = info.Shader3Lod;
		Shader.Find ("Stein/StandardOpaque").maximumLOD = info.Shader3Lod;
		Shader.Find ("Stein/TreeLeaf").maximumLOD = info.Shader3Lod2;
		//Terrain
		Shader.Find ("VacuumShaders/Terrain To Mesh/Standard/Bumped/6 Textures").maximumLOD = info.Shader3Lod2;

		// Applies the same shadow rule as OnShadowValueChanged, but from the stored
		// RealtimeShadow, because SetAllSettingByGraphicsQuality may have changed it.
		if (SteinSceneManager.GetInstance ().sceneType == SceneType.FlyScene) 
		{
			//默认关闭其他的阴影
			SceneViewObject.GetInstance().ShadowProjectorNode.gameObject.SetActive (false);
			XBActorCharacter player = RoleCharacter.GetInstance ();
			if (player != null && player.CharacterView != null)
			{
				Transform this_shadow = player.CharacterView.transform.Find ("shadow_projector");
				if (this_shadow != null) 
				{
					this_shadow.gameObject.SetActive (false);
				}
			}
		} 
		else 
		{
			SceneViewObject.GetInstance().ShadowProjectorNode.gameObject.SetActive (setting.RealtimeShadow);
			XBActorCharacter player = RoleCharacter.GetInstance ();
			if (player != null && player.CharacterView != null)
			{
				Transform this_shadow = player.CharacterView.transform.Find ("shadow_projector");
				if (this_shadow != null) 
				{
					if (setting.RealtimeShadow == false)
					{
						this_shadow.gameObject.SetActive (true);
					}
					else
					{
						this_shadow.gameObject.SetActive (false);
					}
				}
			}
		}
	}
 
	/// <summary>
	/// The toggle is stored inverted as ChatShowLanguage. When the stored flag is about to change
	/// and the chat main UI is open, that UI is closed first.
	/// </summary>
	public void OnShowLanguageChanged(bool value)
	{
		if (RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatShowLanguage != !value &&
			SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN)) {
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN);
		}
		RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatShowLanguage= !value;
	}
	/**
	 * 发送黑名单列表请求
	 * 
	 */ 
    private void SendBlackListPanelReq()
    {
        // Sends message 1207 with an empty black list panel request.
        ProtoFriend.C1207_FriendBlockPanelReqMessage msg = new ProtoFriend.C1207_FriendBlockPanelReqMessage();
        var message = GameServerHelper.GetInstance().GetMessage(1207);
        message.SetData<ProtoFriend.C1207_FriendBlockPanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /**
	 *传送到安全点 
	 * */
    private void SendResetPositionReq()
    {
        // Sends message 209 with an empty stuck-reset request, then closes the panel.
        ProtoMap.C0209_MapStuckResetReqMessage msg = new ProtoMap.C0209_MapStuckResetReqMessage();
        var message = GameServerHelper.GetInstance().GetMessage(209);
        message.SetData<ProtoMap.C0209_MapStuckResetReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(message);
        SelfClose();
    }
	public override void OnStop(object param = null)
	{

	}
	public override string DefaultLayer { get { return "main"; } }
	public override string Displayer { get { return "Main"; } }
	public override bool FullScreen { get { return true; } }

	/// <summary>
	/// Saves the settings every frame while this component is enabled, so handler changes are
	/// written even without OnCloseClick.
	/// </summary>
	private void LateUpdate()
	{
		RoleCharacter.GetInstance ().RolePlayer.settingsData.Save ();
	}

	public override UIAnimatorType OpenAnim
	{
		get{
			return UIAnimatorType.UIAnimatorType_LeftIn;
		}
	}

	public override void OnOpenBegin()
	{

	}


	//频道开关变化监听 
	public void OnChatChanged(bool value)
	{

	}
    /// <summary>
    /// The voice channel handlers store each toggle straight into its channel flag in SettingsData.
    /// </summary>
    public void OnWorldMusicChanged(bool value)
    {
		RoleCharacter.GetInstance().RolePlayer.settingsData.WorldVoiceChatChannel = value;
    }
    public void OnUnionMusicChanged(bool value)
    {
        RoleCharacter.GetInstance().RolePlayer.settingsData.SocialVoiceChatChannel = value;
    }
	public void OnTeamMusicChanged(bool value)
	{
		RoleCharacter.GetInstance().RolePlayer.settingsData.TeamVoiceChatChannel = value;
	}
    public void OnAreaMusicChanged(bool value)
    {
        RoleCharacter.GetInstance().RolePlayer.settingsData.AreaVoiceChatChannel = value;
    }
    public void OnAllyMusicChanged(bool value)
    {
        RoleCharacter.GetInstance().RolePlayer.settingsData.AllyVoiceChatChannel = value;
    }
    /// <summary>
    /// Stores the toggle as 1 or 0 in SliderOpenIn4G, the form InitData reads back.
    /// </summary>
    public void OnOpenWifeChanged(bool value)
    {
		RoleCharacter.GetInstance().RolePlayer.settingsData.SliderOpenIn4G = value ? 1 : 0;
    }
    /// <summary>
    /// Adds the channel to the shield list only when it is not already shielded and the toggle is
    /// on, and removes it only when it is shielded and the toggle is off. This keeps at most one
    /// entry per channel. The other close handlers follow the same pattern for their channels.
    /// </summary>
    public void OnUnionCloseChanged(bool value)
     {
        if(ChatMessageManager.GetInstance().IsShield((int)ChatMessageManager.ChannelType.UNION))
        {
            if(!value)
            {
		ChatMessageManager.GetInstance().mShieldList.Remove((int)ChatMessageManager.ChannelType.UNION);
            }
        }
        else
        {
            if(value)
            {
		ChatMessageManager.GetInstance().mShieldList.Add((int)ChatMessageManager.ChannelType.UNION);
            }
        }
    }
    /// <summary>
    /// Handles UNIONALLY, a channel for which InitData loads no toggle state.
    /// </summary>
    public void OnUnionAlyCloseChanged(bool value)
    {
	if(ChatMessageManager.GetInstance().IsShield((int)ChatMessageManager.ChannelType.UNIONALLY))
        {
            if(!value)
            {
		ChatMessageManager.GetInstance().mShieldList.Remove((int)ChatMessageManager.ChannelType.UNIONALLY);
            }
        }
        else
        {
            if(value)
            {
		ChatMessageManager.GetInstance().mShieldList.Add((int)ChatMessageManager.ChannelType.UNIONALLY);
            }
        }
    }
    public void OnWorldCloseChanged(bool value)
    {
        if (ChatMessageManager.GetInstance().IsShield((int)ChatMessageManager.ChannelType.WORLD))
        {
            if (!value)
            {
                ChatMessageManager.GetInstance().mShieldList.Remove((int)ChatMessageManager.ChannelType.WORLD);
            }
        }
        else
        {
            if (value)
            {
                ChatMessageManager.GetInstance().mShieldList.Add((int)ChatMessageManager.ChannelType.WORLD);
            }
        }
    }
    public void OnAreaCloseChanged(bool value)
    {
        if(ChatMessageManager.GetInstance().IsShield((int)ChatMessageManager.ChannelType.AREA))
        {
            if(!value)
            {
                ChatMessageManager.GetInstance().mShieldList.Remove((int)ChatMessageManager.ChannelType.AREA);
            }
        }
        else
        {
            if(value)
            {
                ChatMessageManager.GetInstance().mShieldList.Add((int)ChatMessageManager.ChannelType.AREA);
            }
        }
    }
    public void OnTeamCloseChanged(bool value)
    {
        if(ChatMessageManager.GetInstance().IsShield((int)ChatMessageManager.ChannelType.TEAM))
        {
            if(!value)
            {
                ChatMessageManager.GetInstance().mShieldList.Remove((int)ChatMessageManager.ChannelType.TEAM);
            }
        }
        else
        {
            if(value)
            {
                ChatMessageManager.GetInstance().mShieldList.Add((int)ChatMessageManager.ChannelType.TEAM);
            }
        }
    }
	/// <summary>
	/// The bullet handlers store each toggle straight into the matching ChatBullestIn flag.
	/// </summary>
	public void OnWorldBulletChanged(bool value)
	{
		RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInWorld = value;
	}
	public void OnPrivateBulletChanged(bool value)
	{
		RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInPrivate = value;
	}
	public void OnTeamBulletChanged(bool value)
	{
		RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInTeam = value;
	}
	public void OnUnionBulletChanged(bool value)
	{
		RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInGuild = value;
	}
	public void OnAllyBulletChanged(bool value)
	{
		RoleCharacter.GetInstance ().RolePlayer.settingsData.ChatBullestInAlly = value;
	}
	/// <summary>
	/// The list is refreshed only while the Forbid tab is selected. Old items are cleared, the new
	/// items are set and the grid is repositioned. The empty marker shows when the count is 0, and
	/// the label shows the count through a localized format string.
	/// </summary>
	public void RefreshBlackList(ProtoFriend.C1207_FriendBlockPanelRespMessage notify)
	{
		if (mForbid.value) {
			mBlackList.container.Clear ();
			mBlackList.SetContents (notify.items.ToArray (), -1);
			mBlackList.container.Reposition ();
			if(mBlackEmpty != null)
			    mBlackEmpty.SetActive (notify.items.Count == 0);
			mBlackLabel.text = string.Format (ManualLangCommon.GetString (1001094), notify.items.Count);
		}
	}

	/// <summary>
	/// While the Forbid tab is selected, a removal triggers a new panel request instead of a local
	/// edit, so the list is rebuilt from the server's reply.
	/// </summary>
	public void RemoveFromBlackList(ProtoFriend.C1209_FriendBlockRemoveRespMessage notify)
	{
		if (mForbid.value) {
			SendBlackListPanelReq ();
		}
	}

	/// <summary>
	/// Hides the bind button stored during assembly once binding has succeeded.
	/// </summary>
	public void GuestBindSuccess()
	{
		mAcountBindBtn.SetActive (false);
	}

}
