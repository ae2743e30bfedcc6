/*
 * Shows one private conversation in a chat list: the other party's name, head portrait and red
 * dot, plus either a shortened text preview with emoticons or a voice message's length.
 * OnPostWidgetAssemble binds the widgets by object name, and SetContentImpl needs them already
 * bound because it uses them without null checks. The other party is picked the same way in three
 * places: it is the sender unless the sender's id matches the local player, in which case it is
 * the receiver. Between OnAdd and OnRemove the item listens to the chat manager's red point event
 * and recomputes its dot. A background click raises item event 0, and a head click opens the role
 * head module for the other party.
 */
using ProtoBuf;
using ProtoChat;
using Albenor.Commons.Network;
using System;
using UnityEngine;

public class ChatPrivatePlayer : ASUIItemBase
{
  private UIIcon mHead;
  private GameObject mHeadBg;
  private UILabel mName;
  private GameObject mAudio;
  private UILabel mAudioTime;
  private UILabel mAudioText;
  private ContainerWidget mFaces;
  private UILabel mContent;
  private GameObject mClick;
  private GameObject mPoint;
  public C1802_ChatRouteNotifyMessage mMsg;
  private AvatarComponent roleIcon;

  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);
    string name = widget.widgetGo.name;
    if (name == null)
      return;
    switch (name)
    {
      case "Icon":
        this.mHead = widget.widgetGo.GetComponent<UIIcon>();
        this.mHeadBg = widget.widgetGo.transform.parent.gameObject;
        // The click listener goes on the icon's parent object, so the whole head background reacts
        // to taps, not only the icon.
        UIEventListener.Get(this.mHeadBg).onClick = new UIEventListener.VoidDelegate(this.OnClickHead);
        break;
      case "NAME":
        this.mName = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "AUDIO":
        this.mAudio = widget.widgetGo;
        // The AUDIO widget must have children named AUDIO_TIME and AUDIO_TEXT; if either is
        // missing, Find returns null and GetComponent throws.
        this.mAudioTime = widget.widgetGo.transform.Find("AUDIO_TIME").GetComponent<UILabel>();
        this.mAudioText = widget.widgetGo.transform.Find("AUDIO_TEXT").GetComponent<UILabel>();
        UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnClickAudio);
        break;
      case "FACES":
        this.mFaces = widget as ContainerWidget;
        break;
      case "CONTENT":
        this.mContent = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "CLICK":
        this.mClick = widget.widgetGo;
        UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnClickBg);
        break;
      case "Point":
        this.mPoint = widget.widgetGo;
        break;
    }
  }

  public override void OnAdd()
  {
    base.OnAdd();
    ChatMessageManager.GetInstance().OnRedPointRoleInvoke += new SteinSimpleDele(this.OnRedPointRoleInvoke);
  }

  public override void OnRemove()
  {
    base.OnRemove();
    // A new delegate for the same method and target compares equal, so this removes the handler
    // added in OnAdd.
    ChatMessageManager.GetInstance().OnRedPointRoleInvoke -= new SteinSimpleDele(this.OnRedPointRoleInvoke);
  }

  protected override void OnInit()
  {
    base.OnInit();
  }

  private void OnRedPointRoleInvoke()
  {
    // The sender id is turned into a string before comparing it with the local RoleId. For
    // example, if the local RoleId is "42" and sender.roleId is 42, the receiver is the one shown.
    ChatRoleItem sender = !this.mMsg.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId) ? this.mMsg.sender : this.mMsg.recver;
    // The dot is hidden first and shown again only if the other party is still in the manager's
    // red point list.
    this.mPoint.gameObject.SetActive(false);
    if (!ChatMessageManager.GetInstance().mRedPointRoleList.Contains(sender.roleId))
      return;
    this.mPoint.gameObject.SetActive(true);
  }

  public override void SetContentImpl(object content)
  {
    if (content == null)
      return;
    this.mMsg = content as C1802_ChatRouteNotifyMessage;
    ChatRoleItem roleItem = !this.mMsg.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId) ? this.mMsg.sender : this.mMsg.recver;
    NGUITools.SetActive(this.mPoint, ChatMessageManager.GetInstance().mRedPointRoleList.Contains(roleItem.roleId));
    this.mName.text = roleItem.roleName;
    // The voice widget needs both a non-empty voiceId and a positive voiceLength.
    NGUITools.SetActive(this.mAudio.gameObject, this.mMsg.voiceId.Length > 0 && this.mMsg.voiceLength > 0f);
    // The text flag chooses between a text entry and a voice entry, and the rest of the method
    // branches on it.
    NGUITools.SetActive(this.mContent.gameObject, this.mMsg.text);
    this.mHead.gameObject.SetActive(true);
    CommonTools.SetCareerHead(this.mHead, roleItem.career, roleItem.headIcon);
    // The circular avatar container is created once and then reused on later SetContentImpl calls
    // for this item.
    if (this.roleIcon == null)
      this.roleIcon = NGUITools.AddChild(this.mHead.transform.parent.gameObject, Resources.Load("UI/Mask/HeadContainer_circle") as GameObject).GetComponent<AvatarComponent>();
    if (this.roleIcon != null)
      this.roleIcon.BreakCallBack();
    this.roleIcon.DateSet(roleItem.roleId.ToString(), isSuccess =>
    {
      // On success the loaded avatar replaces the career icon at 60x60, drawn one depth above the
      // icon's widget.
      if (isSuccess)
      {
        this.roleIcon.gameObject.SetActive(true);
        this.mHead.gameObject.SetActive(false);
        this.roleIcon.SetSize(60, 60).SetDepth(this.mHead.GetComponent<UIWidget>().depth + 1);
      }
      else
      {
        this.roleIcon.gameObject.SetActive(false);
        // The fallback checks the message sender's career, whichever party is being displayed.
        if (this.mMsg.sender.career >= 0)
          this.mHead.gameObject.SetActive(true);
        else
          this.mHead.gameObject.SetActive(false);
      }
    });
    if (this.mMsg.text)
    {
      this.mContent.UpdateNGUIText();
      // Asks the manager for a shortened preview, passing 320 and 20 and the label's line spacing,
      // after UpdateNGUIText prepares the label's text settings.
      ChatContent messageShortContent = ChatMessageManager.GetInstance().GetMessageShortContent(this.mMsg, 320, 20, this.mContent.spacingY, false, false);
      this.mContent.text = CommonTools.Chat_Default + messageShortContent.mText;
      if (messageShortContent.mFaces != null)
      {
        NGUITools.SetActive(this.mFaces.widgetGo, true);
        // The chat system module id is set before OwnerModule is used to load the FACE prefab for
        // the emoticon container.
        this._moduleId = XBModuleDefine.DefineChatSystem.MODULE_ID;
        ChatFaceItem face = SteinGeneralUtils.EnsureComponent<ChatFaceItem>(this.OwnerModule.LoadGameObject("FACE"));
        this.mFaces.SetPrefab(face);
        this.mFaces.SetContents(messageShortContent.mFaces.ToArray(), -1);
      }
      else
        NGUITools.SetActive(this.mFaces.widgetGo, false);
    }
    else
    {
      // A voice entry with zero or negative length returns early and leaves the time label with
      // its old text.
      if (this.mMsg.voiceLength <= 0f)
        return;
      // The cast truncates, so 7.8 seconds shows as 7 followed by localized string 350013.
      int num = (int) this.mMsg.voiceLength;
      this.mAudioTime.text = num + ManualLangCommon.GetString(350013, false);
    }
  }

  public void OnClickBg(GameObject pObj)
  {
    // Item event 0 is handled by whatever owns the list.
    this.InvokeItemEvent(0);
  }

  public void OnClickAudio(GameObject pObj)
  {
  }

  public void OnClickHead(GameObject pObj)
  {
    ChatRoleItem sourceData = !this.mMsg.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId) ? this.mMsg.sender : this.mMsg.recver;
    PlayerOperationInfo instance = PlayerOperationInfo.GetInstance();
    // The other party is stored in the shared PlayerOperationInfo before the role head module is
    // called, so the module can read it.
    instance.SetInfo(sourceData, Vector3.zero);
    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
  }
}
