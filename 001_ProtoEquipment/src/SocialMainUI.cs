/*
 * Runs the tabbed social screen. OnPostWidgetAssemble captures one toggle per tab. OnStart stores
 * an optional tab name, and OnOpenComplete turns every toggle off except the one that name picks.
 * Each OnClick handler first marks its toggle, then calls CloseAllSub(false), then sends a server
 * request by message id, or opens mail directly. Chat UI 7 is opened with this screen in
 * OnOpenComplete and closed in OnStop.
 */
using System;
using UnityEngine;
using ProtoBuf;
using Ionic.Zlib;
using ProtoFriend;
using Albenor.Commons.Network;
// 主页面界面
public class SocialMainUI : ASteinUIBase
{
    // 右侧按钮
    private UIToggle mFriendToggle;
    private UIToggle mNpcToggle;
    private UIToggle mMailToggle;
    private UIToggle mMasterToggle;
    private UIToggle mEnemyToggle;
    private UIToggle mWantedToggle;
    private UIToggle mSDKFriendToggle;
    private GameObject mNoNpcBtn;
    private CommonCurrencyHelper currencyHelper;

    /// <summary>
    /// Empty by default, so when no param is given ToLower() yields "" and the switch in
    /// OnOpenComplete falls to the friend tab.
    /// </summary>
    private string selectToggle = string.Empty;
    // 右侧按钮界面渲染
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Friend":
                var friend = widget.widgetGo.GetComponent<UIToggle>();
                this.mFriendToggle = friend;
                break;
            case "Npc":
                var npc = widget.widgetGo.GetComponent<UIToggle>();
                this.mNpcToggle = npc;
                break;
            case "Mail":
                var mail = widget.widgetGo.GetComponent<UIToggle>();
                this.mMailToggle = mail;
                break;
            case "Wanted":
                var wanted = widget.widgetGo.GetComponent<UIToggle>();
                this.mWantedToggle = wanted;
                break;
            case "Master":
                var master = widget.widgetGo.GetComponent<UIToggle>();
                this.mMasterToggle = master;
                break;
            case "Enemy":
                var enemy = widget.widgetGo.GetComponent<UIToggle>();
                this.mEnemyToggle = enemy;
                break;
            case "SDKFriend":
                var SDKFriend = widget.widgetGo.GetComponent<UIToggle>();
                this.mSDKFriendToggle = SDKFriend;
                // The invite toggle is hidden while sChecking is set, or when the platform type is
                // neither 1 nor 2. It is still assigned, so the later Set and value calls on it
                // keep working.
                if (SDKConnecterRoot.sChecking || (SDKConnecterRoot.sPlatformType != 1 && SDKConnecterRoot.sPlatformType != 2))
                {
                    mSDKFriendToggle.gameObject.SetActive(false);
                }

                if (SDKConnecterRoot.SDKType == GameOperatorType.PDSDK)
                {
                    // On PDSDK both state sprites are renamed and then MakePixelPerfect resizes
                    // each one to its sprite's own size; the other branch only renames them.
                    mSDKFriendToggle.transform.Find("Select/Sprite").GetComponent<UISprite>().spriteName = "yaoqing1";
                    mSDKFriendToggle.transform.Find("UnSelect/Sprite").GetComponent<UISprite>().spriteName = "yaoqing2";
                    mSDKFriendToggle.transform.Find("Select/Sprite").GetComponent<UISprite>().MakePixelPerfect();
                    mSDKFriendToggle.transform.Find("UnSelect/Sprite").GetComponent<UISprite>().MakePixelPerfect();
                }
                else
                {
                    // Platform type 1 picks the first name of each pair, and any other value picks
                    // the second.
                    mSDKFriendToggle.transform.Find("Select/Sprite").GetComponent<UISprite>().spriteName = (SDKConnecterRoot.sPlatformType == 1 ? "wxhy2" : "qqhy2");
                    mSDKFriendToggle.transform.Find("UnSelect/Sprite").GetComponent<UISprite>().spriteName = (SDKConnecterRoot.sPlatformType == 1 ? "wxhy1" : "qqhy1");
                }

                break;
            case "SDKFriendLabel":
                break;
            case "TitleSDKFriend":
                break;
            case "money_component":
                // The helper is added at runtime rather than fetched, and it is set up by Init in
                // OnOpenComplete.
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "NoNpc":
                mNoNpcBtn = widget.widgetGo;
                break;
        }
    }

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

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStart(object param = null)
    {
        if (param != null)
        {
            // A non-string param becomes null here, and ToLower in OnOpenComplete would then
            // throw.
            selectToggle = param as string;
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.FadeIn;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Every toggle is reset first, so only the tab named by selectToggle ends up on.
        mFriendToggle.Set(false);
        mNpcToggle.Set(false);
        mMailToggle.Set(false);
        mEnemyToggle.Set(false);
        mMasterToggle.Set(false);
        mSDKFriendToggle.Set(false);

        // Matching ignores case; for example "SDKFriendNew" becomes "sdkfriendnew", which selects
        // the invite toggle and sends request 1193. This switch calls a handler only for npc,
        // master, sdkfriend and sdkfriendnew; mail and enemy just set their toggle.
        switch (selectToggle.ToLower())
        {
            case "npc":
                mNpcToggle.Set(true);
                OnClickNpc();
                break;
            case "mail":
                mMailToggle.Set(true);
                break;
            case "enemy":
                mEnemyToggle.Set(true);
                break;
            case "master":
                mMasterToggle.Set(true);
                OnClickMaster();
                break;
            case "sdkfriend":
                mSDKFriendToggle.Set(true);
                OnClickSDKFriend();
                break;
            case "sdkfriendnew":
                mSDKFriendToggle.Set(true);
                OnClickSDKFriendNew();
                break;
            case "friend":
            default:
                mFriendToggle.Set(true);
                break;
        }

        currencyHelper.Init();

        // The chat UI gets this screen as its parameter; OnStop closes the same UI id.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, this);
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStop(object param = null)
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public void OnClickClose()
    {
        // force true closes every sub-window whatever the toggles show, before this screen closes
        // itself.
        CloseAllSub(true);
        SelfClose();
    }
    /// <summary>
    /// 好友响应
    /// </summary>
    public void OnClickFriend()
    {
        // The toggle is set before CloseAllSub because CloseAllSub skips any window whose toggle
        // is on, so the friend window is not closed here.
        mFriendToggle.value = true;
        CloseAllSub(false);

        var msg = new C1201_FriendPanelReqMessage();
        var note = GameServerHelper.GetInstance().GetMessage(1201);
        note.SetData<C1201_FriendPanelReqMessage>(msg);
        // The friend panel request has no fields; this method only sends it and opens no panel
        // itself.
        GameServerHelper.GetInstance().SendMessage(note);
    }
    /// <summary>
    /// 邀请好友—老接口
    /// </summary>
    public void OnClickSDKFriend()
    {
        mSDKFriendToggle.value = true;
        CloseAllSub(false);
        // AnySDK sends request 1196 with the user's access token. PDSDK sends the empty request
        // 1280. Any other SDK type still sets the toggle and closes sub-windows but sends nothing.
        if (SDKConnecterRoot.SDKType == GameOperatorType.AnySDK)
        {
            var msg = new C1196_FriendPlayFriendsReqMessage();
            msg.accessToken = ClientUserData.CurUser.accessToken;
            var note = GameServerHelper.GetInstance().GetMessage(1196);
            note.SetData<C1196_FriendPlayFriendsReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(note);
        }
        else if (SDKConnecterRoot.SDKType == GameOperatorType.PDSDK)
        {
            var msg = new C1280_FriendPDSdkInvitePanelReqMessage();
            var note = GameServerHelper.GetInstance().GetMessage(1280);
            note.SetData<C1280_FriendPDSdkInvitePanelReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(note);
        }
    }
    /// <summary>
    /// 邀请好友—新接口
    /// </summary>
    public void OnClickSDKFriendNew()
    {
        Debug.LogWarning("OnClickSDKFriendNew");

        mSDKFriendToggle.value = true;
        CloseAllSub(false);

        var msg = new C1193_FriendInviteNewFriendsReqMessage();
        msg.accessToken = ClientUserData.CurUser.accessToken;
        var note = GameServerHelper.GetInstance().GetMessage(1193);
        note.SetData<C1193_FriendInviteNewFriendsReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(note);
    }
    /// <summary>
    /// NPC响应
    /// </summary>
    public void OnClickNpc()
    {
    }
    /// <summary>
    /// 邮箱请求
    /// </summary>
    public void OnClickMail()
    {
        mMailToggle.value = true;
        CloseAllSub(false);

        // Mail is the only tab here that opens its panel directly instead of sending a request.
        MailSystemModule.ShowMailPanel();
    }
    /// <summary>
    /// 徒弟请求
    /// </summary>
    public void OnClickMaster()
    {
        mMasterToggle.value = true;
        CloseAllSub(false);

        var msg = new ProtoMaster.C2941_MasterApprenticePanelReqMessage();
        Notification note = GameServerHelper.GetInstance().GetMessage(2941);
        note.SetData<ProtoMaster.C2941_MasterApprenticePanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(note);
    }
    /// <summary>
    /// 排名请求
    /// </summary>
    public void OnClickTop()
    {
        mMasterToggle.value = true;
        CloseAllSub(false);

        var msg = new ProtoRank.C0810_RankLayoutReqMessage();
        Notification note = GameServerHelper.GetInstance().GetMessage(810);
        // The layout request asks for rankId 0.
        msg.rankId = 0;
        note.SetData<ProtoRank.C0810_RankLayoutReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(note);
    }
    /// <summary>
    /// 仇人请求
    /// </summary>
    public void OnClickEnemy()
    {
        mEnemyToggle.value = true;
        CloseAllSub(false);

        var msg = new ProtoEnemy.C1220_EnemyPanelRespMessage();
        Notification note = GameServerHelper.GetInstance().GetMessage(1220);
        note.SetData<ProtoEnemy.C1220_EnemyPanelRespMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(note);
    }
    /// <summary>
    /// 通缉请求
    /// </summary>
    public void OnClickWanted()
    {
        CloseAllSub(false);

        var msg = new ProtoEnemy.C1223_EnemyWantedPanelReqMessage();
        Notification note = GameServerHelper.GetInstance().GetMessage(1223);
        // The first page is always requested here; a response with currentPage 0 makes
        // SocialWantedUI drop its earlier list.
        msg.pageIndex = 0;
        note.SetData<ProtoEnemy.C1223_EnemyWantedPanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(note);
    }
    /// <summary>
    /// 关闭所有子界面
    /// </summary>
    public void CloseAllSub(bool force = false)
    {
        // Each sub-window with a toggle is closed unless that toggle is on or force is set. For
        // example, after OnClickEnemy turns the enemy toggle on, the friend, wanted, master and
        // SDK windows close while the enemy window stays.
        if (!mFriendToggle.value || force)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND);
        }
        if (!mEnemyToggle.value || force)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI);
        }

        // Mail and zone windows have no toggle check and are closed on every call.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIL_MAIN);

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_MY);

        if (!mWantedToggle.value || force)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_WANTED_UI);
        }

        if (!mMasterToggle.value || force)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER);
        }

        // Both invite windows are tied to the one SDK toggle, since either the old or the PDSDK
        // path may have opened them.
        if (!mSDKFriendToggle.value || force)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI);
        }
        
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND);
    }
}
