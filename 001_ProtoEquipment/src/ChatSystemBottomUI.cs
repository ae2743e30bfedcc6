/*
 * Runs the main-screen bottom bar. It shows the latest chat lines, cycles the quick chat channel,
 * handles hold-to-talk voice, switches the camera view, mounts and dismounts, toggles auto-fight,
 * uses gift goods and manages the anchor/team-voice buttons. OnPostWidgetAssemble fills the fields
 * by widget name, so it must run before the open hooks and click handlers that use those fields.
 * OnOpenComplete subscribes to module open/close and item-update events and OnCloseComplete
 * removes them, while the red-point subscription lasts from OnStart to OnStop. TickDownDeActive is
 * a helper that shows a GameObject and hides it again when its countdown timer ends.
 */
using System.Collections.Generic;
using System.Linq;
using Albenor.Commons.Network;

using ProtoBuf;
using ProtoChat;
using ProtoFriend;
using ProtoGoods;
using ProtoCommon;
using ProtoTeam;
using ProtoTeamBattle;
using UnityEngine;
using System;

/// <summary>
/// Message lines live in mContain, and most other fields are widgets found by name during assembly
/// that the click and event handlers toggle later.
/// </summary>
public class ChatSystemBottomUI : ASteinUIBase {
    ContainerWidget mContain;
    GameObject mMsgContainerParentObj;
    GameObject mVoiceObj;
    public UILabel mCurChannelName; // 當前聊天的頻道名

    UIButton mMicroPhoneBtn;
    /// <summary>
    /// Set while the voice button is held. StartAudio reads it 0.5 s after the press to tell a hold
    /// (open voice recording) from a short tap (change channel).
    /// </summary>
    bool mIsAudioPressed = false;
    /// <summary>
    /// Channel the bottom bar targets. It starts at world and only ChangeChannel changes it;
    /// RefreshChannel shows its short name and StartAudio uses it to pick the voice message data.
    /// </summary>
    int mCurChannel = ProtoChat.EnumDef.MsgType.CHANNEL_WORLD;

    GameObject mPlayAnchorBtn;      //主播功能開始按鈕
    GameObject mStopAnchorBtn;      //主播功能結束按鈕
    GameObject mPlayTeamBtn;        //組隊語音開始按鈕
    GameObject mStopTeamBtn;        //組隊語音結束按鈕

    GameObject mbg;                 //主播狀態背景Sprite
    GameObject mMountBtn;           // 坐騎按鈕
    public UILabel mAnchorTitle;
    //View
    UILabel mViewLabel;
    UILabel mMountLabel;

    GameObject mOtherPanel;    // 其他的面板
    UISprite mAutoFightSpr;
    GameObject mFriendPoint;
    GameObject mGiftGoodsActionPanel;
    /// <summary>
    /// One sprite per child of ActionList, in child order, so index i lines up with
    /// mGiftActionGoods[i] when OnGoodsUpdateInvoke grays the slots.
    /// </summary>
    List<UISprite> mGiftGoodsActionList = new List<UISprite>();
    GameObject mMainPanel;
    UILabel mAutoFightLabel;
    GameObject mBottomClick;

    GameObject mTeamMic;

    TickDownDeActive mAnchorTip;
    GameObject mAnchor1;
    GameObject mAnchor2;
    /// <summary>
    /// Anchor2 starts here and returns here when the watched UIs close; mAnchor2TaragePos holds
    /// Anchor1's position, where Anchor2 moves while they are open.
    /// </summary>
    Vector3 mAnchor2OriPos;
    Vector3 mAnchor2TaragePos;

    /// <summary>
    /// Called once per assembled widget. The GameObject name selects which field is filled and
    /// which handler is attached; names not listed are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name) {
            case "BottomClick":
                mBottomClick = widget.widgetGo;
                break;
            case "ChannelLabel":
                mCurChannelName = (widget as SUILableWidget).lable;
                break;
            case "ChatMessageContainer":
                mContain = widget as SUIContainerWidget;
                mMsgContainerParentObj = widget.widgetGo.transform.parent.gameObject;
                break;
            case "VOICE_BTN":
                // Uses onPress, so both press and release reach OnAudioPress with the pressed
                // flag.
                UIEventListener.Get(widget.widgetGo).onPress += OnAudioPress;
                mVoiceObj = widget.widgetGo;
                if (Application.platform == RuntimePlatform.IPhonePlayer) {
                    mVoiceObj.SetActive(false);
                }
                mVoiceObj.SetActive(false);
                break;
            case "RadioStationPlay":       //播放語音按鈕
                mPlayAnchorBtn = widget.widgetGo;
                UIEventListener.Get(mPlayAnchorBtn).onClick = OnOpenRadiostationClick;
                // A scene with a positive teamVoiceType shows the team-voice button instead of the
                // anchor play button; the TeamVoiceStop case below makes the opposite choice.
                if (SteinSceneManager.GetInstance().CurSceneData.teamVoiceType > 0) {
                    mPlayAnchorBtn.SetActive(false);
                } else {
                    mPlayAnchorBtn.SetActive(true);
                }
                break;
            case "RadioStationStop":       //停止語音按鈕
                mStopAnchorBtn = widget.widgetGo;
                UIEventListener.Get(mStopAnchorBtn).onClick = OnCloseRadiostationClick;
                mStopAnchorBtn.SetActive(false);
                break;
            case "TeamVoicePlay": //開始組隊語音按鈕
                mStopTeamBtn = widget.widgetGo;
                UIEventListener.Get(mStopTeamBtn).onClick = OnCloseRadiostationClick;
                mStopTeamBtn.SetActive(false);
                break;
            case "TeamVoiceStop": //關閉組隊語音按鈕
                mPlayTeamBtn = widget.widgetGo;
                UIEventListener.Get(mPlayTeamBtn).onClick = OnOpenRadiostationClick;
                if (SteinSceneManager.GetInstance().CurSceneData.teamVoiceType > 0) {
                    mPlayTeamBtn.SetActive(true);
                } else {
                    mPlayTeamBtn.SetActive(false);
                }
                break;
            case "bg":       //播放語音BG
                mbg = widget.widgetGo;
                break;

            case "AnchorTitle":       //語音主題顯示
                mAnchorTitle = (widget as SUILableWidget).lable;
                // The title text follows the same teamVoiceType rule as the buttons and starts
                // gray; SetAnchorTitle later turns it green.
                if (SteinSceneManager.GetInstance().CurSceneData.teamVoiceType > 0) {
                    mAnchorTitle.text = ManualLangCommon.GetString(310012);
                } else {
                    mAnchorTitle.text = ManualLangCommon.GetString(310011);
                }
                mAnchorTitle.color = Color.gray;
                break;
            case "ViewLabel":
                mViewLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MountLabel":
                mMountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Main":
                mMainPanel = widget.widgetGo;
                break;

            case "Other":
                mOtherPanel = widget.widgetGo;
                mOtherPanel.SetActive(!SDKConnecterRoot.sChecking);
                mOtherPanel.SetActive(false);
                break;
            case "AUTOFIGHT_BTN":
                mAutoFightSpr = widget.widgetGo.transform.Find("Sprite").GetComponent<UISprite>();
                break;
            case "FRIEND_BTN":
                mFriendPoint = widget.widgetGo.transform.Find("Point").gameObject;
                break;
            case "ActionPanel":
                mGiftGoodsActionPanel = widget.widgetGo;
                mGiftGoodsActionPanel.SetActive(false);
                mGiftGoodsActionPanel.transform.Find("Bg").gameObject.SetActive(false);
                // Each child under ActionList becomes one gift slot. Its GameObject name must
                // parse as an integer, because OnGiftGoodsActionBtnClick uses int.Parse on it to
                // find the goods. Slots at or beyond mGiftActionGoods.Count keep their prefab icon
                // and name.
                Transform actions = mGiftGoodsActionPanel.transform.Find("ActionList");
                // Cleared first so a repeated assembly does not add sprites on top of earlier
                // ones.
                mGiftGoodsActionList.Clear();
                int i = 0;
                foreach (Transform t in actions) {
                    UIEventListener.Get(t.gameObject).onClick = OnGiftGoodsActionBtnClick;
                    mGiftGoodsActionList.Add(t.GetComponent<UISprite>());
                    if (i < GameMainRoleEnterManager.GetInstance().mGiftActionGoods.Count) {
                        t.GetComponent<UIIcon>().IconID = GameMainRoleEnterManager.GetInstance().mGiftActionGoods[i].data.imageId;
                        t.Find("Name").GetComponent<UILabel>().text = GameMainRoleEnterManager.GetInstance().mGiftActionGoods[i].data.name;
                    }
                    i++;
                }
                // Grays the slots at once for goods the player lacks, without waiting for an item
                // update event.
                OnGoodsUpdateInvoke();
                break;
            case "MOUNT_BTN":
                mMountBtn = widget.widgetGo;
                break;
            case "AutoFightLabel":
                mAutoFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AnchorNotice":
                // EnsureComponent attaches the countdown helper that ActiveAnhorNotify drives.
                mAnchorTip = widget.widgetGo.EnsureComponent<TickDownDeActive>();
                break;
            case "Anchor1":
                mAnchor1 = widget.widgetGo;
                // Anchor1's position becomes the spot Anchor2 moves to while Anchor1 is hidden.
                mAnchor2TaragePos = mAnchor1.transform.localPosition;
                break;
            case "Anchor2":
                mAnchor2 = widget.widgetGo;
                mAnchor2OriPos = mAnchor2.transform.localPosition;
                break;
            case "TeamMic":
                mTeamMic = widget.widgetGo;
                mTeamMic.SetActive(false);
                break;
            case "CAMERA_BTN":
                // The camera button is hidden while SDKConnecterRoot.sChecking is set.
                widget.widgetGo.SetActive(!SDKConnecterRoot.sChecking);
                break;
        }
    }

    /**========主界面=============*/

    /// <summary>
    //檢測是否該隱藏主播功能按鈕
    /// </summary>
    public bool GetRadiostationType() {
        // When the SDK does not show anchor features, this hides all four voice buttons and the
        // background, blanks the title and returns false so callers such as InitTitleName stop;
        // otherwise it changes nothing and returns true.
        if (!SDKConnecterRoot.CallSDKShowAnchor()) {
            mPlayAnchorBtn.SetActive(false);
            mStopAnchorBtn.SetActive(false);
            mPlayTeamBtn.SetActive(false);
            mStopTeamBtn.SetActive(false);
            mbg.SetActive(false);
            mAnchorTitle.text = string.Empty;
            return false;
        }
        return true;
    }

    /// <summary>
    //打開主播功能按鈕
    /// </summary>
    public void OnOpenRadiostationClick(GameObject pObj) {
    }

    /// <summary>
    //關閉主播功能按鈕
    /// </summary>
    public void OnCloseRadiostationClick(GameObject pObj) {
    }

    /// <summary>
    /// 初始化主播数据
    /// <summary>
    public void InitAnchor(object param) {
    }

    /// <summary>
    /// Resets the anchor area to idle: default gray title, background on, and only the anchor play
    /// button visible, once GetRadiostationType allows it.
    /// </summary>
    public void InitTitleName() {
        if (!GetRadiostationType()) {
            return;
        }
        mAnchorTitle.text = ManualLangCommon.GetString(310011);
        mbg.SetActive(true);
        mPlayTeamBtn.SetActive(false);
        mStopTeamBtn.SetActive(false);
        mPlayAnchorBtn.SetActive(true);
        mStopAnchorBtn.SetActive(false);
        mAnchorTitle.color = Color.gray;
    }

    /// <summary>
    /// 退出語音組
    /// <summary>
    public void QuitAnchor() {
    }

    public void OnMicEventHandle(bool MicState) {
        // Reacts only while the team mic indicator is visible. True tints it and its label green
        // with one alert, false restores white with another, each shown for 3 seconds.
        if (mTeamMic.activeSelf) {
            if (MicState) {
                mTeamMic.GetComponent<UISprite>().color = ColorUtils.GetColor(50, 255, 0, 255);
                mTeamMic.GetComponentInChildren<UILabel>().color = Color.green;
                AlertHelper.Text(ManualLangCommon.GetString(1001053), 3.0f);
            } else {
                mTeamMic.GetComponent<UISprite>().color = Color.white;
                mTeamMic.GetComponentInChildren<UILabel>().color = Color.white;
                AlertHelper.Text(ManualLangCommon.GetString(1001054), 3.0f);
            }
        }
    }

    public void OnJoinRoomComplete(int result, int roomType, int status) {
    }

    //刷新主播名稱
    public void SetAnchorTitle(object param) {
        // A null param leaves the current title unchanged.
        if (param == null) {
            return;
        }

        // param must be a C1812_ChatRoomAnchorRespMessage, since the loop reads its anchors list
        // directly.
        C1812_ChatRoomAnchorRespMessage anchorResp = param as C1812_ChatRoomAnchorRespMessage;

        mAnchorTitle.text = string.Empty;
        // Lists at most the first two anchor names, each followed by a space, so anchors A, B and
        // C give "A B ".
        int x = 0;
        foreach (ChatAnchorItem c in anchorResp.anchors) {
            if (x < 2) {
                mAnchorTitle.text = mAnchorTitle.text + c.name + " ";
                x++;
            } else {
                break;
            }
        }
        mAnchorTitle.color = Color.green;
    }

    public override string DefaultLayer {
        get {
            return XBModuleDefine.LAYER_UNDER_MAIN;
        }
    }

    public override string Displayer {
        get {
            return "Main";
        }
    }

    public override void OnStart(object param = null) {
        // The red-point handler stays subscribed from OnStart to OnStop, not only while the UI is
        // open.
        RedPointSystem.GetInstance().onNormalPointChangeInvoke += OnRedPointChangeInVoke;
    }

    public override void OnOpenBegin() {
    }

    public override void OnOpenComplete() {
        base.OnOpenComplete();
        // Removing before adding leaves exactly one handler on each module event, however often
        // the UI reopens.
        SteinModuleManager.GetInstance().moduleUIOpenInvoke -= OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUIOpenInvoke += OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke -= OnModuleUICloseInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke += OnModuleUICloseInvoke;
        // Inventory changes re-gray the gift slots; OnCloseComplete removes this handler.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += OnGoodsUpdateInvoke;
        RefreshChannel();
        InitAnchor(null);
        RefreshAngleView();
        // The friend button dot shows when any of red-point ids 92, 93 or 94 is set, and
        // OnRedPointChangeInVoke keeps it current afterwards.
        mFriendPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(92)
            || RedPointSystem.GetInstance().IsNormalHavePoint(93)
            || RedPointSystem.GetInstance().IsNormalHavePoint(94));
        ShowOrHideOther();
    }

    public override void OnCloseComplete() {
        base.OnCloseComplete();
        // Removes the handlers that OnOpenComplete added, so a closed bar receives no module or
        // item events.
        SteinModuleManager.GetInstance().moduleUIOpenInvoke -= OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke -= OnModuleUICloseInvoke;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= OnGoodsUpdateInvoke;
    }

    public override void OnStop(object param = null) {
        RedPointSystem.GetInstance().onNormalPointChangeInvoke -= OnRedPointChangeInVoke;
        // Clears the cached 1810 and 1812 messages held by ChatMessageManager when this UI stops.
        ChatMessageManager.GetInstance().mMsg1810 = null;
        ChatMessageManager.GetInstance().mMsg1812 = null;
    }

    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();
        // Every chat line in the container comes from the BottomMessageItem prefab with
        // ChatSystemBottomItem attached; RefreshRemovePlayer casts items back to that type.
        ChatSystemBottomItem itemPrefab = Module.LoadGameObject("BottomMessageItem").EnsureComponent<ChatSystemBottomItem>();
        mContain.SetPrefab(itemPrefab);
    }

    public void OnClickChat() {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 0);
    }

    void OnAudioPress(GameObject go, bool isPressed) {
        if (isPressed) {
            // Without record permission, a press only requests it (with an empty callback) and
            // returns, so recording needs a second press once permission is granted.
            if (!SDKConnecterRoot.CheckPermision("record", string.Empty)) {
                SDKConnecterRoot.RequestPermission("record", string.Empty, delegate(bool b) { });
                return;
            }
            mIsAudioPressed = true;

            // The delay decides tap versus hold: StartAudio runs after 0.5 s and checks whether
            // the button is still down.
            Invoke("StartAudio", 0.5f);
        } else {
            // Release clears the flag and asks the chat module to stop recording if the voice UI
            // is open. A release within 0.5 s makes the pending StartAudio change channel instead.
            mIsAudioPressed = false;
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_VOICE)) {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.CHAT_STOP_RECORD, null);
            }
        }
    }

    public void StartAudio() {
        if (mIsAudioPressed) {
            // The voice UI is opened with the message data of the current channel.
            MessageData msg = ChatMessageManager.GetInstance().GetMessageData(mCurChannel);
            Module.OpenUI(XBModuleDefine.DefineChatSystem.UI_VOICE, msg);
        } else {
            ChangeChannel();
        }
    }

    public void ChangeChannel() {
        // Cycles world → guild → team → world, skipping guild when the player has no guild and
        // team when not in a team. For example, world with no guild and no team stays world, and
        // guild while not in a team goes to world. Other channel values stay unchanged.
        switch (mCurChannel) {
            case ProtoChat.EnumDef.MsgType.CHANNEL_WORLD:
                GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
                // A null or empty guild string counts as no guild.
                if (role.getRoleGuild == null || role.getRoleGuild.Equals(string.Empty)) {
                    if (TeamlistManager.GetInstance().InTeam) {
                        mCurChannel = ProtoChat.EnumDef.MsgType.CHANNEL_TEAM;
                    } else {
                        mCurChannel = ProtoChat.EnumDef.MsgType.CHANNEL_WORLD;
                    }
                } else {
                    mCurChannel = ProtoChat.EnumDef.MsgType.CHANNEL_GUILD;
                }

                break;
            case ProtoChat.EnumDef.MsgType.CHANNEL_GUILD:
                if (TeamlistManager.GetInstance().InTeam) {
                    mCurChannel = ProtoChat.EnumDef.MsgType.CHANNEL_TEAM;
                } else {
                    mCurChannel = ProtoChat.EnumDef.MsgType.CHANNEL_WORLD;
                }
                break;
            case ProtoChat.EnumDef.MsgType.CHANNEL_TEAM:
                mCurChannel = ProtoChat.EnumDef.MsgType.CHANNEL_WORLD;
                break;
        }
        RefreshChannel();
    }

    public void OnClickFriend() {
        // Sends an empty 1201 friend panel request through GameServerHelper; nothing is opened
        // locally here.
        C1201_FriendPanelReqMessage mes = new C1201_FriendPanelReqMessage();
        Albenor.Commons.Network.Notification n = GameServerHelper.GetInstance().GetMessage(1201);
        n.SetData<C1201_FriendPanelReqMessage>(mes);
        GameServerHelper.GetInstance().SendMessage(n);
    }

    public void Refresh(object param) {
        if (param == null)
            return;

        C1802_ChatRouteNotifyMessage mes1802 = param as C1802_ChatRouteNotifyMessage;
        // Keeps at most three lines. With three or more, the oldest (index 0) is removed before
        // the new message is added, so lines A, B, C plus D leave B, C, D.
        if (mContain.container.Count >= 3) {
            mContain.container.RemoveItem(0, true);
        }
        mContain.container.AddItem(mes1802);

        mContain.container.Reposition();

        // The table and scroll view are laid out immediately so the bounds read below reflect the
        // new content.
        UITable table = mContain.widgetGo.GetComponent<UITable>();
        table.enabled = true;
        table.Reposition();
        table.repositionNow = true;
        UIScrollView mScrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
        mScrollView.ResetPosition();

        Bounds bound = mScrollView.bounds;

        // When the content is more than 74 units tall, the view scrolls to its end (drag amount y
        // = 1) so the newest line shows.
        if ((bound.max.y - bound.min.y) > 74) {
            mContain.container.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, 1, false);
        }
    }

    /// <summary>
    /// 刷新移除玩家
    /// <summary>
    public void RefreshRemovePlayer(string playerName) {
        int index = 0;
        bool isReset = false;
        // Removes every line whose sender roleId, as a string, equals playerName. After a removal,
        // index is not advanced because the next item shifts into the same slot.
        while (index < mContain.container.Count) {
            ChatSystemBottomItem n = mContain.container.GetItem(index) as ChatSystemBottomItem;

            // Lines with no sender or a roleId of 0 or less never match.
            if (n.mMsg.sender != null && n.mMsg.sender.roleId > 0) {
                if (n.mMsg.sender.roleId.ToString().Equals(playerName)) {
                    mContain.container.RemoveItem(index, true);
                    isReset = true;
                    continue;
                }
            }

            index++;
        }

        // Layout is redone only when something was removed, using the same steps and 74-unit
        // scroll rule as Refresh.
        if (isReset) {
            mContain.container.Reposition();

            UITable table = mContain.widgetGo.GetComponent<UITable>();
            table.enabled = true;
            table.Reposition();
            table.repositionNow = true;
            UIScrollView mScrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
            mScrollView.ResetPosition();

            Bounds bound = mScrollView.bounds;

            if ((bound.max.y - bound.min.y) > 74) {
                mContain.container.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, 1, false);
            }
        }
    }

    public void RefreshChannel() {
        mCurChannelName.text = ChatMessageManager.GetInstance().GetChannelShortName(mCurChannel);
    }

    public void OnClickAngleView() {
        // AngleOfView 0 goes with the 3D camera and 1 with 2D. A click flips the saved value,
        // switches the camera and sets the label RefreshAngleView would choose for the new value.
        int angle = RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView;
        if (angle == 0) {
            RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView = 1;
            SteinSceneCamManager.GetInstance().RoleCamera.ChangeTo2DView();
            mViewLabel.text = ManualLangCommon.GetString(48055);
        } else {
            RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView = 0;
            SteinSceneCamManager.GetInstance().RoleCamera.ChangeTo3DView();
            mViewLabel.text = ManualLangCommon.GetString(48056);
        }
    }

    public void RefreshAngleView() {
        int angle = RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView;
        // Syncs the label with the saved view on open: 0 picks 48056 and any other value picks
        // 48055.
        mViewLabel.text = angle == 0 ? ManualLangCommon.GetString(48056) : ManualLangCommon.GetString(48055);
    }

    public void ShowOrHideOther() {
    }

    public void TryMountGuide() {
    }

    public void ActiveAnhorNotify() {
        // Shows the anchor notice; TickDownDeActive hides it again when a countdown of 5 ends.
        mAnchorTip.Begin(5);
    }

    public void OnClickMount() {
        // Jumping, swimming and quest jumps block the mount button silently; the checks after
        // these show an alert instead.
        if (XBRolePlayerSkillManager.GetInstance().IsJump) {
            return;
        }

        if (RoleCharacter.GetInstance().InSwim) {
            return;
        }

        if (RoleCharacter.GetInstance().QuestJump) {
            return;
        }

        //没有坐骑
        if (!RoleCharacter.GetInstance().hasMount) {
            AlertHelper.Text(ManualLangCommon.GetString(330003), 3.0f);
            return;
        }

        //在变身状态下不能上坐骑
        if (SoulManager.GetInstance().InTransform) {
            if (!RoleCharacter.GetInstance().isRiding) {
                AlertHelper.Text(ManualLangCommon.GetString(330001), 3.0f);
            }

            return;
        }

        // Riding means this click dismounts; otherwise it mounts only after the combat and state
        // 266240 checks pass.
        if (RoleCharacter.GetInstance().isRiding) {
            RoleCharacter.GetInstance().SendMountRideReq(false);
        } else {
            //施法中
            if (RoleCharacter.GetInstance().InCombat) {
                AlertData _alert = new AlertData();
                _alert.alertType = AlertType.Text;
                _alert.content = ManualLangCommon.GetString(714);
                AlertManager.GetInstance().ShowAlert(_alert);
                return;
            }

            if(RoleCharacter.GetInstance().HaveState(266240)) {
                AlertHelper.Text(ManualLangCommon.GetString(715), 3.0f);
                return;
            }

            RoleCharacter.GetInstance().SendMountRideReq(true);
        }
    }

    public void OnClickAutoFight() {
        // The scene must allow auto-fight. A click turns auto-fight off when it is on. When it is
        // off, auto-fight starts only if IsGiveExp is false, and TaskKillMonstId is cleared first;
        // otherwise nothing happens.
        if (!SteinSceneManager.GetInstance().showAutoFight) {
            AlertHelper.Text(ManualLangCommon.GetString(1094), 3f);
            return;
        }
        if (AutoFightManager.GetInst().IsAutoFight) {
            AutoFightManager.GetInst().SetAutoFightState(false, true);
        } else if (!RoleCharacter.GetInstance().IsGiveExp) {
            RoleCharacter.GetInstance().TaskKillMonstId = string.Empty;
            AutoFightManager.GetInst().SetAutoFightState(true, true);
        }
    }

    public void SetAutoFightState(bool flag) {
        // Only changes the button's sprite and label; the flag comes from the caller.
        mAutoFightSpr.spriteName = flag ? "auto_fight_btn1" : "auto_fight_btn";
        mAutoFightLabel.text = ManualLangCommon.GetString(flag ? 48063 : 48062);
    }

    public void OnClickBag() {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 0, 1);
    }

    public void OnClickCamera() {
        //施法中
        if (RoleCharacter.GetInstance().InCombat) {
            AlertHelper.Text(ManualLangCommon.GetString(1051), 3.0f);
            return;
        }

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_MAIN);
    }

    public void OnClickAction() {
        // Toggles the gift panel. The message area and BottomClick both take the panel's state
        // from before the flip, so they show only when the panel ends up hidden.
        mMsgContainerParentObj.SetActive(mGiftGoodsActionPanel.gameObject.activeSelf);
        mGiftGoodsActionPanel.gameObject.SetActive(!mGiftGoodsActionPanel.gameObject.activeSelf);
        mBottomClick.SetActive(!mGiftGoodsActionPanel.gameObject.activeSelf);
    }

    void OnGiftGoodsActionBtnClick(GameObject pObj) {
        // Each blocking state has its own alert, checked in this order. The combined check below
        // also stops silently while moving, under a change flag, auto-fighting or casting.
        if (XBRolePlayerSkillManager.GetInstance().IsJump) {
            AlertHelper.Text(ManualLangCommon.GetString(1031), 3f);
            return;
        }
        if (SoulManager.GetInstance().InTransform) {
            AlertHelper.Text(ManualLangCommon.GetString(1033), 3f);
            return;
        }
        if (RoleCharacter.GetInstance().IsDead) {
            AlertHelper.Text(ManualLangCommon.GetString(1034), 3f);
            return;
        }
        if (RoleCharacter.GetInstance().IsGiveExp) {
            AlertHelper.Text(ManualLangCommon.GetString(1035), 3f);
            return;
        }
        if (RoleCharacter.GetInstance().InCombat) {
            AlertHelper.Text(ManualLangCommon.GetString(1036), 3f);
            return;
        }
        if (SteinSceneManager.GetInstance().CurSceneData.notUseGiftGoods) {
            AlertHelper.Text(ManualLangCommon.GetString(1061), 3f);
            return;
        }

        if (RoleCharacter.GetInstance().InCombat || RoleCharacter.GetInstance().IsMoving || RoleCharacter.GetInstance().ChangeFlag != EnumDef.ChanageFlag.NONE
              || RoleCharacter.GetInstance().IsGiveExp || RoleCharacter.GetInstance().IsDead || AutoFightManager.GetInst().IsAutoFight || XBRolePlayerSkillManager.GetInstance().IsJump
            || RoleCharacter.GetInstance().combatController.IsCasting) {
            return;
        }

        // The slot name is its index, and int.Parse throws if the name is not numeric. Indexes at
        // or beyond mGiftActionGoods.Count send nothing.
        int index = int.Parse(pObj.name);
        if (index < GameMainRoleEnterManager.GetInstance().mGiftActionGoods.Count) {
            // Asks the item manager to use one of the goods, by template id.
            RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseByTemplateIDMessage(1, GameMainRoleEnterManager.GetInstance().mGiftActionGoods[index].data.goodsId);
        }
    }

    public void OnRedPointChangeInVoke(int id, int uiID, bool bAdd) {
        // Recomputes the friend dot only for the group that changed: id 92 alone, or 93 and 94
        // together. Other ids are ignored.
        if (id == 92) {
            mFriendPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(92));
        } else if (id == 93 || id == 94) {
            mFriendPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(93) || RedPointSystem.GetInstance().IsNormalHavePoint(94));
        }
    }

    void OnModuleUIOpenInvoke(ASteinModuleBase pModule, ASteinUIBase pUI) {
        // When module 7 UI 4 or the role head main UI opens, Anchor1 is hidden and Anchor2 takes
        // its place; OnModuleUICloseInvoke reverses this for the same pair.
        if ((pModule.ModuleID == 7 && pUI.UIIndex == 4)
            || (pModule.ModuleID == XBModuleDefine.DefineRoleHead.MODULE_ID && pUI.UIIndex == XBModuleDefine.DefineRoleHead.UI_MAIN)) {
            mAnchor1.SetActive(false);
            mAnchor2.transform.localPosition = mAnchor2TaragePos;
        }
    }

    void OnModuleUICloseInvoke(int nModule, int uiIndex) {
        if ((nModule == 7 && uiIndex == 4)
            || (nModule == XBModuleDefine.DefineRoleHead.MODULE_ID && uiIndex == XBModuleDefine.DefineRoleHead.UI_MAIN)) {
            mAnchor1.SetActive(true);
            mAnchor2.transform.localPosition = mAnchor2OriPos;
        }
    }

    void OnGoodsUpdateInvoke() {
        // Slots for goods the player does not hold are grayed and show their Add marker. Slots at
        // or beyond mGiftActionGoods.Count are left as they are.
        for (int i = 0; i < mGiftGoodsActionList.Count; i++) {
            UISprite spr = mGiftGoodsActionList[i];
            if (i < GameMainRoleEnterManager.GetInstance().mGiftActionGoods.Count) {
                ItemCell cell = GameMainRoleEnterManager.GetInstance().mGiftActionGoods[i];
                bool hasGoods = RoleCharacter.GetInstance().RolePlayer.itemManager.HaveGoodsById(cell.data.goodsId);
                ColorUtils.GraySprite(spr, !hasGoods);
                spr.transform.Find("Add").gameObject.SetActive(!hasGoods);
            }
        }
    }
}


/// <summary>
/// Keeps one countdown timer across Begin calls; mDisableStop decides whether disabling the object
/// also stops the countdown.
/// </summary>
public class TickDownDeActive : MonoBehaviour {
    SteinTimer mTickDownTimer;
    bool mDisableStop;

    void OnDestroy() {
        // Detaches and stops the timer so its event no longer reaches this destroyed component.
        if (mTickDownTimer != null) {
            mTickDownTimer.OnSteinTimerEvent -= HandleOnTimeUp;
            mTickDownTimer.StopTimer();
            mTickDownTimer = null;
        }
    }

    void OnDisable() {
        // Only when Begin got disbaleStop true does disabling the object stop the countdown;
        // otherwise the timer keeps running while hidden.
        if(mDisableStop) {
            mTickDownTimer.OnSteinTimerEvent -= HandleOnTimeUp;
            mTickDownTimer.StopTimer();
        }        
    }

    public void Begin(int time, bool disbaleStop = false) {
        gameObject.SetActive(true);
        mDisableStop = disbaleStop;

        // The first Begin creates the timer. Later calls stop the running one, so each Begin
        // restarts the countdown from time.
        if (mTickDownTimer == null) {
            mTickDownTimer = SteinTimer.GenerateCountDownTimer();
        } else {
            mTickDownTimer.StopTimer();
        }

        // Removing before adding keeps a single handler however many times Begin runs.
        mTickDownTimer.OnSteinTimerEvent -= HandleOnTimeUp;
        mTickDownTimer.OnSteinTimerEvent += HandleOnTimeUp;
        mTickDownTimer.StartTimer(time, 0.0f);
    }

    void HandleOnTimeUp(SteinTimerEvent eventType, float[] paramArray) {
        // Only TimeEnd hides the object; other timer events are ignored.
        if (eventType == SteinTimerEvent.TimeEnd) {
            mTickDownTimer.OnSteinTimerEvent -= HandleOnTimeUp;
            mTickDownTimer.StopTimer();
            gameObject.SetActive(false);
        }
    }
}
