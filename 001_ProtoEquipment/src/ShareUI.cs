/*
 * Runs a photo mode over the live scene: it binds its widgets by name, changes the main camera,
 * weather, image filters and the player's pose, and puts the game back as it was when it closes.
 * OnPostWidgetAssemble must have cached every widget before OnStart runs, since OnStart uses those
 * fields without null checks. OnStart also records the camera's culling mask, field of view, depth
 * texture mask and the current weather, and Reset restores them from OnStop. The menu opens one of
 * three panels (setting, filter, action), whose controls edit the camera, HUD, filters, weather,
 * animations and stickers. Clicking close, or a battle state callback with false, calls SelfClose.
 */
using System;
using Ionic.Zip;
using UnityEngine;


public class ShareUI : ASteinUIBase
{
	/// <summary>
	/// Called once per assembled widget. It matches the widget's GameObject name, stores the
	/// reference in a field and attaches any listener. Null widgets, or widgets without a
	/// GameObject, return before the base call. A second widget with the same name overwrites the
	/// field, and for sliders and toggles it adds one more onChange handler.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		if (widget == null || widget.widgetGo == null)
			return;
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "CloseBtn":
				{
					mCloseBtn = widget.widgetGo;
				}
				break;
			case "freedom_view_root":
				{
					mFreeRoot = widget.widgetGo;
					FreedomViewHelper freeHelper = mFreeRoot.AddComponent<FreedomViewHelper>();
					freeHelper.bInvokeClick = false;
					// Clicking the free-view background hides the mShowHideObj of each active
					// sticker under mAttachContainer. The container is read when the click
					// happens, so the "Container" widget only has to be assembled before the first
					// click, not before this one.
					UIEventListener.Get(mFreeRoot).onClick = delegate(GameObject o)
					{
						// Every active child must have a ShareAttachItem; otherwise GetComponent
						// returns null and the call below throws.
						foreach (Transform child in mAttachContainer)
						{
							if (child.gameObject.activeSelf)
								child.GetComponent<ShareAttachItem>().mShowHideObj.SetActive(false);
						}
					};
				}
				break;
			case "Menu":
				{
					mMenu = widget.widgetGo;
				}
				break;
			case "Panel":
				{
					mPanel = widget.widgetGo;
				}
				break;
			case "SettingPanel":
				{
					mSettingPanel = widget.widgetGo;
				}
				break;
			case "VisibleToggle":
				{
					mVisibleToggle = widget.widgetGo.GetComponent<UIToggle>();
				}
				break;
			case "CameraToggle":
				{
					mCameraToggle = widget.widgetGo.GetComponent<UIToggle>();
				}
				break;
			case "Friend":
				{
					UIEventListener.Get(widget.widgetGo).onClick = OnClickSetFriend;
				}
				break;
			case "Player":
				{
					UIEventListener.Get(widget.widgetGo).onClick = OnClickSetPlayer;
				}
				break;
			case "Npc":
				{
					UIEventListener.Get(widget.widgetGo).onClick = OnClickSetNpc;
				}
				break;
			case "Monster":
				{
					UIEventListener.Get(widget.widgetGo).onClick = OnClickSetMonster;
				}
				break;
			case "Union":
				{
					UIEventListener.Get(widget.widgetGo).onClick = OnClickSetUnion;
				}
				break;
			case "Role":
				{
					UIEventListener.Get(widget.widgetGo).onClick = OnClickSetRoleName;
				}
				break;
			case "Title":
				{
					UIEventListener.Get(widget.widgetGo).onClick = OnClickSetRoleTitle;
				}
				break;
			case "Angle":
				{
					mAngleSlider = widget.widgetGo.GetComponent<UISlider>();
					EventDelegate.Add(mAngleSlider.onChange, OnAngleValueChanged);
				}
				break;
			case "AngleValue":
				{
					mAngleValueLabel = widget.widgetGo.GetComponent<UILabel>();
				}
				break;
			case "Offon":
				{
					mOffonToggle = widget.widgetGo.GetComponent<UIToggle>();
					EventDelegate.Add(mOffonToggle.onChange, OnOffonChange);
				}
				break;
			case "Range":
				{
					mRangeSlider = widget.widgetGo.GetComponent<UISlider>();
					EventDelegate.Add(mRangeSlider.onChange, OnRangeValueChanged);
				}
				break;
			case "RangeValue":
				{
					mRangeValueLabel = widget.widgetGo.GetComponent<UILabel>();
				}
				break;
			case "Radius":
				{
					mRadiusSlider = widget.widgetGo.GetComponent<UISlider>();
					EventDelegate.Add(mRadiusSlider.onChange, OnRadiusValueChanged);
				}
				break;
			case "RadiusValue":
				{
					mRadiusValueLabel = widget.widgetGo.GetComponent<UILabel>();
				}
				break;
			case "FilterPanel":
				{
					mFilterPanel = widget.widgetGo;
				}
				break;
			case "FilterToggle":
				{
					mFilterToggle = widget.widgetGo.GetComponent<UIToggle>();
				}
				break;
			case "FilterList":
				{
					// The as-cast gives null when the widget is not a ContainerWidget, and OnStart
					// would then throw when it reads container.
					mFilterList = widget as ContainerWidget;
				}
				break;
			case "WeatherToggle":
				{
					mWeatherToggle = widget.widgetGo.GetComponent<UIToggle>();
				}
				break;
			case "WeatherList":
				{
					mWeatherList = widget as ContainerWidget;
				}
				break;
			case "ActionList":
				{
					mActionList = widget as ContainerWidget;
				}
				break;
			case "CameraBtn":
				{
					mCameraBtn = widget.widgetGo;
				}
				break;
			case "ActionPanel":
				{
					mActionPanel = widget.widgetGo;
				}
				break;
			case "ActionToggle":
				{
					mActionToggle = widget.widgetGo.GetComponent<UIToggle>();
				}
				break;
			case "AttachToggle":
				{
					mAttachToggle = widget.widgetGo.GetComponent<UIToggle>();
					EventDelegate.Add(mAttachToggle.onChange, OnAttachToggleChange);
				}
				break;
			case "AttachList":
				{
					mAttachList = widget.widgetGo;
				}
				break;
			case "Container":
				{
					mAttachContainer = widget.widgetGo.transform;
				}
				break;
			case "Attach":
				{
					mAttachClone = widget.widgetGo;
				}
				break;
			case "Logo":
				{
					mLogo = widget.widgetGo;
					// The logo starts hidden as soon as it is assembled.
					mLogo.SetActive(false);
				}
				break;
			default:
				break;
		}
	}

	public override string DefaultLayer
	{
		get
		{
			return "under_main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	/// <summary>
	/// Stops any path movement and cancels idle actions so the pose starts clean, then hides the
	/// normal game UI and shows only the menu and camera buttons.
	/// </summary>
	public override void OnStart(object param = null)
	{
		if (RoleCharacter.GetInstance().IsMoving)
			RoleCharacter.GetInstance().StopPathMove();
		RoleCharacter.GetInstance().AnimIdleActionUndo();
		SteinGUIManager.GetInstance().HideUIWhenEnterInstance(true);
		CommonTools.ShowOrHideUI(false);
		mCloseBtn.SetActive(true);
		mMenu.SetActive(true);
		mPanel.SetActive(false);
		mCameraBtn.SetActive(true);
		// Filter buttons are found by child name "0" up to one less than NotDefine. A missing
		// child makes Find return null, and .gameObject then throws. The names must parse as ints
		// for OnClickFilterIcon.
		for (int i = 0; i < (int)FilterType.NotDefine; ++i)
		{
			GameObject btn = mFilterList.container.transform.Find(i.ToString()).gameObject;
			// onClick is assigned, not added, so opening the screen again does not stack handlers.
			UIEventListener.Get(btn).onClick = OnClickFilterIcon;
		}

		// Snapshot of the camera state that Reset writes back when the screen stops.
		mCullingMask = SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask;
		mWeatherType = (int)SceneViewObject.GetInstance().WeatherManager.mCurWeather;
		mCameraFov = SteinSceneCamManager.GetInstance().mainCamera._camera.fieldOfView;
		mCameraDepthTextureComp = SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<CameraDepthTexture>();
		// Stored here so the depth texture mask can be restored when depth of field is turned off
		// again in OnOffonChange.
		depthTextureMask = (int)mCameraDepthTextureComp.depthTextureMask;
		mCamereDepthComp = SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfFieldDeprecated>();
		// Weather icons are looked up by the integer value of each weather type from Sun to Snow.
		// Their names must also match the "0".."3" cases in OnClickWeatherIcon.
		for (int i = (int) WeatherManager.WeatherType.Sun; i <= (int) WeatherManager.WeatherType.Snow; ++i)
		{
			GameObject icon = mWeatherList.container.transform.Find(i.ToString()).gameObject;
			UIEventListener.Get(icon).onClick = OnClickWeatherIcon;
		}
		// Every child of the action list and the attach list gets a handler, so any extra child
		// added there becomes a clickable action or sticker.
		foreach (Transform child in mActionList.widgetGo.transform)
		{
			UIEventListener.Get(child.gameObject).onClick = OnClickActionIcon;
		}
		foreach (Transform child in mAttachList.transform)
		{
			UIEventListener.Get(child.gameObject).onClick = OnClickAttachIcon;
		}
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// This subscription is paired with the removal in OnCloseComplete, so only one
		// BattleStateChange handler is registered while the screen is open.
		GameMainManager.GetInstance().BattleStateChangeInvoke += BattleStateChange;
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		GameMainManager.GetInstance().BattleStateChangeInvoke -= BattleStateChange;
	}

	public override void OnStop(object param = null)
	{
		// The game UI is shown again before Reset puts the camera, weather and character back, and
		// the instance-hide flag is cleared last.
		CommonTools.ShowOrHideUI(true);
		Reset();
		SteinGUIManager.GetInstance().HideUIWhenEnterInstance(false);
	}

	public void BattleStateChange(bool outBattle)
	{
		// false means the player has left the out-of-battle state, so photo mode closes itself.
		if (outBattle == false)
			SelfClose();
	}

	public void OnClickClose()
	{
		SelfClose();
	}

	public void OnClickSetting()
	{
		// The three sub-panels share mPanel and only one is active at a time. Each tab handler
		// also selects the first toggle of its pair.
		mMenu.SetActive(false);
		mPanel.SetActive(true);
		mSettingPanel.SetActive(true);
		mFilterPanel.SetActive(false);
		mActionPanel.SetActive(false);

		mVisibleToggle.Set(true);
		mCameraToggle.Set(false);
	}

	public void OnClickFilter()
	{
		mMenu.SetActive(false);
		mPanel.SetActive(true);
		mSettingPanel.SetActive(false);
		mFilterPanel.SetActive(true);
		mActionPanel.SetActive(false);

		mFilterToggle.Set(true);
		mWeatherToggle.Set(false);
	}

	public void OnClickAction()
	{
		mMenu.SetActive(false);
		mPanel.SetActive(true);
		mSettingPanel.SetActive(false);
		mFilterPanel.SetActive(false);
		mActionPanel.SetActive(true);

		mActionToggle.Set(true);
		mAttachToggle.Set(false);
	}

	public void OnClickBack()
	{
		mMenu.SetActive(true);
		mPanel.SetActive(false);
	}

	public void OnClickSetFriend(GameObject obj)
	{
		// Flips only the check mark. No other setting changes here.
		UISprite sprite = obj.transform.Find("Check").GetComponent<UISprite>();
		// The branch below reads isVisible after this flip, so visible means the option was just
		// turned on.
		sprite.gameObject.SetActive(!sprite.isVisible);
	}

	public void OnClickSetPlayer(GameObject obj)
	{
		UISprite sprite = obj.transform.Find("Check").GetComponent<UISprite>();
		sprite.gameObject.SetActive(!sprite.isVisible);
		if (sprite.isVisible)
		{
			// Bit 23 of the culling mask is set or cleared together with the HUD of the Player and
			// Baby actor types, so the models and their HUD appear or disappear together.
			SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask |= (1 << 23);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SHOW_HUD_BY_TYPE,
				XBActorType.Player);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SHOW_HUD_BY_TYPE,
				XBActorType.Baby);
		}
		else
		{
			SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask &= ~(1 << 23);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_HIDE_HUD_BY_TYPE,
				XBActorType.Player);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_HIDE_HUD_BY_TYPE,
				XBActorType.Baby);
		}
		// A false mOffonToggle means depth of field is on (see OnOffonChange). In that case the
		// depth texture mask follows the new culling mask, so hidden layers drop out of the blur
		// depth as well.
		if (!mOffonToggle.value)
			mCameraDepthTextureComp.depthTextureMask = SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask;
	}

	public void OnClickSetNpc(GameObject obj)
	{
		UISprite sprite = obj.transform.Find("Check").GetComponent<UISprite>();
		sprite.gameObject.SetActive(!sprite.isVisible);
		if (sprite.isVisible)
		{
			// Same pattern as OnClickSetPlayer, using bit 28 and the Npc HUD type.
			SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask |= (1 << 28);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SHOW_HUD_BY_TYPE,
				XBActorType.Npc);
		}
		else
		{
			SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask &= ~(1 << 28);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_HIDE_HUD_BY_TYPE,
				XBActorType.Npc);
		}
		if (!mOffonToggle.value)
			mCameraDepthTextureComp.depthTextureMask = SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask;
	}

	public void OnClickSetMonster(GameObject obj)
	{
		UISprite sprite = obj.transform.Find("Check").GetComponent<UISprite>();
		sprite.gameObject.SetActive(!sprite.isVisible);
		if (sprite.isVisible)
		{
			// Same pattern using bit 29 and the Monster HUD type.
			SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask |= (1 << 29);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SHOW_HUD_BY_TYPE,
				XBActorType.Monster);
		}
		else
		{
			SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask &= ~(1 << 29);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_HIDE_HUD_BY_TYPE,
				XBActorType.Monster);
		}
		if (!mOffonToggle.value)
			mCameraDepthTextureComp.depthTextureMask = SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask;
	}

	public void OnClickSetUnion(GameObject obj)
	{
		UISprite sprite = obj.transform.Find("Check").GetComponent<UISprite>();
		sprite.gameObject.SetActive(!sprite.isVisible);
	}

	public void OnClickSetRoleName(GameObject obj)
	{
		UISprite sprite = obj.transform.Find("Check").GetComponent<UISprite>();
		sprite.gameObject.SetActive(!sprite.isVisible);
		// Shows or hides every character HUD at once, according to the new state of the check
		// mark.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SHOW_HIDE_HUD,
			sprite.isVisible);
	}

	public void OnClickSetRoleTitle(GameObject obj)
	{
		UISprite sprite = obj.transform.Find("Check").GetComponent<UISprite>();
		sprite.gameObject.SetActive(!sprite.isVisible);
	}

	public void OnAngleValueChanged()
	{
		// Maps the 0..1 slider to a field of view of 35..85 degrees and rounds up. For example,
		// 0.5 gives 60 and 0.51 gives ceil(60.5) = 61. The label shows the same integer.
		int angle = Mathf.CeilToInt(Mathf.Lerp(35f, 85f, mAngleSlider.value));
		SteinSceneCamManager.GetInstance().mainCamera._camera.fieldOfView = angle;
		mAngleValueLabel.text = ManualLangCommon.GetString(30017, true) + angle;
	}

	void OnOffonChange()
	{
		// Off turns depth of field on. The current depth mask is saved first, the depth texture
		// then follows the culling mask, and focus is set on the player's view transform.
		if (!mOffonToggle.value)
		{
			depthTextureMask = (int)mCameraDepthTextureComp.depthTextureMask;
			mCameraDepthTextureComp.depthTextureMask = SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask;
			mCamereDepthComp.enabled = true;
			mCamereDepthComp.objectFocus = RoleCharacter.GetInstance().ViewTrans;
		}
		else
		{
			// On turns depth of field off and puts back the mask saved when it was last turned on,
			// or the one captured in OnStart.
			mCameraDepthTextureComp.depthTextureMask = depthTextureMask;
			mCamereDepthComp.enabled = false;
		}
	}

	public void OnRangeValueChanged()
	{
		// cos(v*pi/2) falls from 1 to 0 as the slider goes from 0 to 1, and Lerp(300, 0, t) is
		// 300*(1-t). So focalSize goes from 0 to 300 along an eased curve: v = 0.5 gives
		// 300*(1-0.7071) = 87.9, rounded up to 88. The label shows the raw slider percent instead,
		// here 50.
		int range = Mathf.CeilToInt(Mathf.Lerp(300, 0, Mathf.Cos(mRangeSlider.value * Mathf.PI / 2)));
		mCamereDepthComp.focalSize = range;
		mRangeValueLabel.text = ManualLangCommon.GetString(30019, true) + Mathf.CeilToInt(mRangeSlider.value * 100f) ;
	}

	public void OnRadiusValueChanged()
	{
		// Linear blur spread from 0 to 3.5. For example, 0.5 gives 1.75 while the label shows 50.
		float num = Mathf.Lerp(0, 3.5F, mRadiusSlider.value);
		mCamereDepthComp.maxBlurSpread = num;
		mRadiusValueLabel.text = ManualLangCommon.GetString(30020, true) + Mathf.CeilToInt(mRadiusSlider.value * 100f);
	}

	public void OnClickFilterIcon(GameObject obj)
	{
		string index = obj.name;
		// The button's name is the filter index. int.Parse throws if the name is not numeric.
		int type = int.Parse(index);
		if (type == mFilterType)
			return;
		// The old filter is turned off before the new one is turned on, so at most one image
		// effect from this list is enabled at a time.
		SetFilterEffect(mFilterType, false);
		mFilterType = int.Parse(index);
		SetFilterEffect(mFilterType, true);
	}

	/// <summary>
	/// Each case looks up the effect component on the main camera and only changes it if it exists.
	/// NotDefine and any unknown value do nothing.
	/// </summary>
	void SetFilterEffect(int type, bool isOpen)
	{
		switch (type)
		{
			case (int)FilterType.Grey:
				UnityStandardAssets.ImageEffects.GreyCameraEffect grey =
					SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.GreyCameraEffect>();
				if (grey != null)
					grey.enabled = isOpen;
				break;
			case (int)FilterType.SmallGrey:
				UnityStandardAssets.ImageEffects.GrayCameraEffect smallGrey =
					SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.GrayCameraEffect>();
				if (smallGrey != null)
					smallGrey.enabled = isOpen;
				break;
			case (int)FilterType.FourAngle:
				UnityStandardAssets.ImageEffects.BlackCornerCameraEffect corner =
					SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.BlackCornerCameraEffect>();
				if (corner != null)
					corner.enabled = isOpen;
				break;
			case (int)FilterType.NotDefine:
				break;
			default:
				break;
		}
	}

	public void OnClickWeatherIcon(GameObject obj)
	{
		// While the weather manager refuses changes, an alert with text 1038 and duration argument
		// 3 is shown and nothing else happens.
		if (!SceneViewObject.GetInstance().WeatherManager.CanSetWeather())
		{
			AlertHelper.Text(ManualLangCommon.GetString(1038, false), 3);
			return;
		}
			
		string index = obj.name;
		// Icon names other than "0" to "3" fall through and are ignored.
		switch (index)
		{
			case "0":
				SceneViewObject.GetInstance().WeatherManager.SetWeather(WeatherManager.WeatherType.Sun, true);
				break;
			case "1":
				SceneViewObject.GetInstance().WeatherManager.SetWeather(WeatherManager.WeatherType.Cloudy, true);
				break;
			case "2":
				SceneViewObject.GetInstance().WeatherManager.SetWeather(WeatherManager.WeatherType.Rain, true);
				break;
			case "3":
				SceneViewObject.GetInstance().WeatherManager.SetWeather(WeatherManager.WeatherType.Snow, true);
				break;
		}
	}

	/// <summary>
	/// The checks run in order (jumping, riding, transformed, dead, giving exp, in combat). The
	/// first one that holds shows its own alert and blocks the pose.
	/// </summary>
	public void OnClickActionIcon(GameObject obj)
	{
		if (XBRolePlayerSkillManager.GetInstance().IsJump)
		{
			AlertHelper.Text(ManualLangCommon.GetString(1031, false), 3);
			return;
		}
		if (RoleCharacter.GetInstance().isRiding)
		{
			AlertHelper.Text(ManualLangCommon.GetString(1032, false), 3);
			return;
		}
		if (SoulManager.GetInstance().InTransform)
		{
			AlertHelper.Text(ManualLangCommon.GetString(1033, false), 3);
			return;
		}
		if (RoleCharacter.GetInstance().IsDead)
		{
			AlertHelper.Text(ManualLangCommon.GetString(1034, false), 3);
			return;
		}
		if (RoleCharacter.GetInstance().IsGiveExp)
		{
			AlertHelper.Text(ManualLangCommon.GetString(1035, false), 3);
			return;
		}
		if (RoleCharacter.GetInstance().InCombat)
		{
			AlertHelper.Text(ManualLangCommon.GetString(1036, false), 3);
			return;
		}
		// Movement and auto-fight are stopped first, so they do not override the pose that is
		// played below.
		if (RoleCharacter.GetInstance().IsMoving)
			RoleCharacter.GetInstance().StopPathMove();
		if (AutoFightManager.GetInst().IsAutoFight)
			AutoFightManager.GetInst().SetAutoFightState(false, false);
		string index = obj.name;
		// The same reset sequence Reset uses: undo the idle action, deactivate and reactivate the
		// main creature view, and clear the collect and give-exp animations before the chosen
		// action plays.
		RoleCharacter.GetInstance().AnimIdleActionUndo();
		RoleCharacter.GetInstance().RolePlayer.Character.CharacterView._mainCreatureView.gameObject.SetActive(false);
		RoleCharacter.GetInstance().RolePlayer.Character.CharacterView._mainCreatureView.gameObject.SetActive(true);

		RoleCharacter.GetInstance().RolePlayer.Character.AnimCollect(false);
		RoleCharacter.GetInstance().RolePlayer.Character.AnimGiveExp(false, true);

		// The icon's name selects the pose, and names outside "0" to "7" leave the character in
		// the cleared state.
		switch (index)
		{
			case "0":
				RoleCharacter.GetInstance().RolePlayer.Character.AnimIdle();
				break;
			case "1":
				RoleCharacter.GetInstance().RolePlayer.Character.AnimPlayAction(1000);
				break;
			case "2":
				RoleCharacter.GetInstance().RolePlayer.Character.AnimCollect(true);
				break;
			case "3":
				RoleCharacter.GetInstance().AnimPlayActionWithStr("DuJie", 1, 1);
				break;
			case "4":
				RoleCharacter.GetInstance().RolePlayer.Character.AnimDie(0);
				break;
			case "5":
				RoleCharacter.GetInstance().AnimIdleActionDo((int) IdleActionType.SIT);
				break;
			case "6":
				RoleCharacter.GetInstance().AnimIdleActionDo((int) IdleActionType.SLEEP);
				break;
			case "7":
				RoleCharacter.GetInstance().AnimIdleActionDo((int) IdleActionType.MINING);
				break;
		}
	}

	public void OnAttachToggleChange()
	{
		// Turning the toggle on pauses the player character and turning it off resumes it. Reset
		// also calls Resume, so closing the screen cannot leave the character paused.
		if (mAttachToggle.value)
			RoleCharacter.GetInstance().Pause();
		else
			RoleCharacter.GetInstance().Resume();
	}

	public void OnClickAttachIcon(GameObject pObj)
	{
		// Each click clones the hidden template as a sibling with the same local position and
		// scale. Repeated clicks add more stickers, and none are removed here.
		GameObject Attach = UnityEngine.Object.Instantiate(mAttachClone);
		Attach.transform.parent = mAttachClone.transform.parent;
		Attach.transform.localPosition = mAttachClone.transform.localPosition;
		Attach.transform.localScale = mAttachClone.transform.localScale;
		Attach.SetActive(true);
		ShareAttachItem attachItem =
			SteinGeneralUtils.EnsureComponent<ShareAttachItem>(Attach);
		// OnBgClick(null) runs on the new item before its icon is set to the sprite of the clicked
		// list entry. MakePixelPerfect then sizes the icon to that sprite.
		attachItem.OnBgClick(null);
		attachItem.mIconObj.spriteName = pObj.GetComponent<UISprite>().spriteName;
		attachItem.mIconObj.MakePixelPerfect();
	}

	public void OnClickWeiXin()
	{
	}

	public void OnClickWeiBo()
	{
	}


	public void OnClickCamera()
	{
		mCameraBtn.SetActive(false);
		// The menu and panel states are stored before everything is hidden, so BackFromScreen can
		// restore them once the screen UI returns.
		bPanelActive = mPanel.activeSelf;
		bMenuActive = mMenu.activeSelf;
		mMenu.SetActive(false);
		mPanel.SetActive(false);
		mCloseBtn.SetActive(false);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_SCREEN);
	}

	/// <summary>
	/// Depends on OnClickCamera having stored the flags first. Without that, the defaults show the
	/// menu and hide the panel.
	/// </summary>
	public void BackFromScreen()
	{
		mCloseBtn.SetActive(true);
		mCameraBtn.SetActive(true);
		mMenu.SetActive(bMenuActive);
		mPanel.SetActive(bPanelActive);
	}

	void Reset()
	{
		// Goes back to the weather and field of view captured in OnStart and turns off whichever
		// filter was chosen last.
		SceneViewObject.GetInstance().WeatherManager.SetWeather((WeatherManager.WeatherType)mWeatherType, true);
		SetFilterEffect(mFilterType, false);
		SteinSceneCamManager.GetInstance().mainCamera._camera.fieldOfView = mCameraFov;
		// The depth texture mask is set to the fixed value 65536 (bit 16), not to the value
		// captured in OnStart.
		mCameraDepthTextureComp.depthTextureMask = 65536;
		mCamereDepthComp.enabled = false;
		RoleCharacter.GetInstance().Resume();
		// The culling mask is restored after the layer toggles, so every layer hidden in the
		// filter settings becomes visible again.
		SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask = mCullingMask;
		// The pose reset only runs when the character is in none of the blocked states and the
		// view chain down to _mainCreatureView is not null. The null checks come before any of
		// those members are used.
		if (!RoleCharacter.GetInstance().isRiding && !SoulManager.GetInstance().InTransform
		                                          && !RoleCharacter.GetInstance().IsDead
		                                          && !RoleCharacter.GetInstance().IsGiveExp &&
		                                          !RoleCharacter.GetInstance().InCombat
		                                          && RoleCharacter.GetInstance().RolePlayer != null
		                                          && RoleCharacter.GetInstance().RolePlayer.Character.CharacterView !=
		                                          null && RoleCharacter.GetInstance().RolePlayer.Character
			                                          .CharacterView._mainCreatureView != null)
		{
			RoleCharacter.GetInstance().AnimIdleActionUndo();
			RoleCharacter.GetInstance().RolePlayer.Character.CharacterView._mainCreatureView.gameObject.SetActive(false);
			RoleCharacter.GetInstance().RolePlayer.Character.CharacterView._mainCreatureView.gameObject.SetActive(true);

			RoleCharacter.GetInstance().RolePlayer.Character.AnimCollect(false);
			RoleCharacter.GetInstance().RolePlayer.Character.AnimGiveExp(false, true);
		}
		RoleCharacter.GetInstance().ReCheckWater();
		
		// Shows all character HUDs again, whether or not the Role option hid them.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SHOW_HIDE_HUD,
			true);
	}

    private GameObject mCloseBtn;
    private GameObject mFreeRoot;
    private GameObject mMenu;
    private GameObject mPanel;
    private GameObject mSettingPanel;
    private UIToggle mVisibleToggle;
    private UIToggle mCameraToggle;
    private UISlider mAngleSlider;
    private UILabel mAngleValueLabel;
    private UIToggle mOffonToggle;
    private UISlider mRangeSlider;
    private UILabel mRangeValueLabel;
    private UISlider mRadiusSlider;
    private UILabel mRadiusValueLabel;
    private GameObject mFilterPanel;
    private UIToggle mFilterToggle;
    private ContainerWidget mFilterList;
    private UIToggle mWeatherToggle;
    private ContainerWidget mWeatherList;
    private ContainerWidget mActionList;
    private GameObject mCameraBtn;
    private GameObject mActionPanel;
    private UIToggle mActionToggle;
    private UIToggle mAttachToggle;
    private GameObject mAttachList;
    private Transform mAttachContainer;
    private GameObject mAttachClone;
    private GameObject mLogo;
    /// <summary>
    /// Culling mask captured in OnStart and written back in Reset.
    /// </summary>
    private int mCullingMask;
    private int mWeatherType;
    /// <summary>
    /// Index of the filter last chosen through OnClickFilterIcon. Reset uses it to turn that effect
    /// off.
    /// </summary>
    private int mFilterType;
    private float mCameraFov;
    private UnityStandardAssets.ImageEffects.DepthOfFieldDeprecated mCamereDepthComp;
    private CameraDepthTexture mCameraDepthTextureComp;
    /// <summary>
    /// Depth texture mask saved before depth of field is turned on, and put back when it is turned
    /// off.
    /// </summary>
    private int depthTextureMask;
    /// <summary>
    /// Visibility of the panel and menu before the screen UI opened. bMenuActive starts true so
    /// that BackFromScreen shows the menu by default.
    /// </summary>
    private bool bPanelActive;
    private string mCurSavePicShortName;
    private string mCurSavePicURL;
    private bool bMenuActive = true;
}
