/*
 * A settings panel for the local player's chat preferences: four voice channel toggles, five
 * bullet toggles and a single switch shown as a slider. OnPostWidgetAssemble binds each control by
 * object name. OnOpenComplete then copies the stored values into the controls, so those controls
 * must already be bound when opening finishes. Each public handler writes one control's current
 * value straight into settingsData. CloseUIBtn is the only place that calls Save.
 */
using ProtoChat;
using Albenor.Commons.Network;
using System;
using UnityEngine;

public class ChatSettingUI : ASteinUIBase
{
  private UIToggle mWorldChannel;
  private UIToggle mTeamChannel;
  private UIToggle mUnionChannel;
  private UIToggle mAreaChannel;
  private UISlider mSliderOpenIn3G;
  private UIToggle mWorldBulletChannel;
  private UIToggle mTeamBulletChannel;
  private UIToggle mUnionBulletChannel;
  private UIToggle mAreaBulletChannel;
  private UIToggle mPrivateBulletChannel;

  /// <summary>
  /// OnStart, OnOpenBegin and OnStop are empty overrides; all setup happens in OnOpenComplete.
  /// </summary>
  public override void OnStart(object param = null)
  {
  }

  public override void OnOpenBegin()
  {
  }

  protected override void ManualAssembleUI()
  {
    base.ManualAssembleUI();
  }

  public override void OnOpenComplete()
  {
    base.OnOpenComplete();
    this.mWorldChannel.value = RoleCharacter.GetInstance().RolePlayer.settingsData.WorldVoiceChatChannel;
    this.mTeamChannel.value = RoleCharacter.GetInstance().RolePlayer.settingsData.TeamVoiceChatChannel;
    // The union toggle maps to SocialVoiceChatChannel, and the union bullet toggle later maps to
    // ChatBullestInGuild.
    this.mUnionChannel.value = RoleCharacter.GetInstance().RolePlayer.settingsData.SocialVoiceChatChannel;
    this.mAreaChannel.value = RoleCharacter.GetInstance().RolePlayer.settingsData.AreaVoiceChatChannel;
    this.mWorldBulletChannel.value = RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInWorld;
    this.mTeamBulletChannel.value = RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInTeam;
    this.mUnionBulletChannel.value = RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInGuild;
    this.mAreaBulletChannel.value = RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInArea;
    this.mPrivateBulletChannel.value = RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInPrivate;
    // The stored integer becomes the slider value; Slider_4GBtn only ever stores 0 or 1.
    this.mSliderOpenIn3G.value = (float) RoleCharacter.GetInstance().RolePlayer.settingsData.SliderOpenIn4G;
  }

  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);
    string name = widget.widgetGo.name;
    if (name == null)
      return;
    switch (name)
    {
      case "WorldToggle":
        this.mWorldChannel = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "TeamToggle":
        this.mTeamChannel = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "UnionToggle":
        this.mUnionChannel = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "AreaToggle":
        this.mAreaChannel = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "WorldBulletToggle":
        this.mWorldBulletChannel = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "TeamBulletToggle":
        this.mTeamBulletChannel = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "UnionBulletToggle":
        this.mUnionBulletChannel = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "AreaBulletToggle":
        this.mAreaBulletChannel = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "PrivateBulletToggle":
        this.mPrivateBulletChannel = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "3gOpenSlider":
        this.mSliderOpenIn3G = widget.widgetGo.GetComponent<UISlider>();
        break;
    }
  }

  public void CloseUIBtn()
  {
    // Saves before closing; the handlers only change the in-memory settingsData, so this call is
    // what writes them out.
    RoleCharacter.GetInstance().RolePlayer.settingsData.Save();
    this.SelfClose(null);
  }

  public void SelectWorldBtn()
  {
    // Reads the toggle after it has changed and copies the new state into settingsData.
    RoleCharacter.GetInstance().RolePlayer.settingsData.WorldVoiceChatChannel = this.mWorldChannel.value;
  }

  public void SelectTeamBtn()
  {
    RoleCharacter.GetInstance().RolePlayer.settingsData.TeamVoiceChatChannel = this.mTeamChannel.value;
  }

  public void SelectUnionBtn()
  {
    RoleCharacter.GetInstance().RolePlayer.settingsData.SocialVoiceChatChannel = this.mUnionChannel.value;
  }

  public void SelectAreanBtn()
  {
    RoleCharacter.GetInstance().RolePlayer.settingsData.AreaVoiceChatChannel = this.mAreaChannel.value;
  }

  public void SelectWorldBulletBtn()
  {
    RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInWorld = this.mWorldBulletChannel.value;
  }

  public void SelectTeamBulletBtn()
  {
    RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInTeam = this.mTeamBulletChannel.value;
  }

  public void SelectUnionBulletBtn()
  {
    RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInGuild = this.mUnionBulletChannel.value;
  }

  public void SelectAreanBulletBtn()
  {
    RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInArea = this.mAreaBulletChannel.value;
  }

  public void SelectPrivateBulletBtn()
  {
    RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInPrivate = this.mPrivateBulletChannel.value;
  }

  public void Slider_4GBtn()
  {
    // Works as a two-state switch rather than a continuous slider. Any non-zero value goes to 0,
    // and 0 goes to 1, so 0.4 becomes 0.
    this.mSliderOpenIn3G.value = this.mSliderOpenIn3G.value != 0.0f ? 0.0f : 1f;
    // The float value 0 or 1 is truncated to an int and stored as SliderOpenIn4G.
    RoleCharacter.GetInstance().RolePlayer.settingsData.SliderOpenIn4G = (int) this.mSliderOpenIn3G.value;
  }

  public override void OnStop(object param = null)
  {
  }

  /// <summary>
  /// Fixed layer and displayer names for this panel.
  /// </summary>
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
}
