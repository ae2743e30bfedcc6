/*
 * Runs the full-screen role panel. As each named widget is assembled, it is stored in a field, and
 * OnStart keeps the attribute-panel response passed in as its parameter. The panel loads a 3D
 * preview model and the player's picture, and when opening completes it fills the labels, the
 * currency list and three attribute lists. Handlers attached in OnOpenBegin keep the level,
 * experience, fight value, name, title and picture current while the panel is open; most are
 * detached in OnCloseComplete, and the character-update handler in OnStop. Most clicks build a
 * request message, wrap it in a notification from GameServerHelper and send it.
 */
using ProtoRole;
using UnityEngine;
using ProtoBuf;
using System.Collections.Generic;
using ProtoAttri;
using System.Linq;
using ProtoCommon;
public class LeadingRoleUI : ASteinUIBase
{
    /// <summary>
    /// Shows the render texture of txChar; Load3DCharacter assigns it when it first creates the
    /// preview unit.
    /// </summary>
    private UITexture modelTexture;
    private UIRenderPreviewModel txChar;
    /// <summary>
    /// Added to the "Rolecharacter_rotate" widget during assembly; Load3DCharacter later points it
    /// at the preview model.
    /// </summary>
    private UI3DCharacterRotate characterRotate;
    /// <summary>
    /// Shows attribute 18 of RolePlayer; set in OnOpenComplete and refreshed by AttChangeHandle.
    /// </summary>
    private UILabel m_fightLabel;//战斗力
    /// <summary>
    /// Holds the player's downloaded picture; clicking it opens the zone picture UI, and
    /// OnCloseBegin clears its texture.
    /// </summary>
    private UITexture playerTexture;
    /// <summary>
    /// Found as the sibling "DefaultHead" of the player texture; RoleTexturte sets it from the
    /// career and head icon.
    /// </summary>
    private UIIcon playerHeadIcon;
    private GameObject playerHeadSwitchBtn;//头像修改按钮

    private UILabel photoLabel;        //非法图片显示控件
    private bool isPass;
    private UILabel m_nameLabel;       //玩家名字显示控建
    private UILabel m_msdkNameLabel;        //QQ/weiixncai名字显示
    private UILabel m_role_id;
    private UILabel m_levelLabel;      //玩家等级显示控件
    private ProgressBarWidget m_expBar;//当前玩家经验值进度条
    private UILabel m_expLabel;         //玩家经验值

    private UISprite mMsdkIcon;       //QQ, QQ会员    
    private UISprite mMsdkCenter;    //企鹅竞技场, 微信游戏中心

    private UIToggle mBasicBtn;
    private GameObject mBasicPanel;   //基础信息面板
    private UILabel mTitleLabel;      //称号
    private GameObject m_titleDisplay;    //称号展示
    private UILabel m_titleLabel2;        //称号上的文字
    private UIIcon m_titleBg;      //称号背景
    private UILabel mUnionLabel;     //所属公会
    private UILabel mGradeLabel;      //官衔
    private UISprite mGradeIcon;      //官衔的图标
    private UILabel mTransitLabel;       //转生
    private GameObject mTransitBtn;  //转生按钮
    private ContainerWidget mMoneyContain;   //货币容器
    private UIScrollView mAttriScroll;       //属性滚动条
    private UITable mAttriTable;             //属性表,格子
    private ContainerWidget mBasicAttriContain;  //基础属性容器
    private ContainerWidget mSecondAttriContain;  //属性容器
    private ContainerWidget mAdvanceAttriContain; //额外属性容器

    /// <summary>
    /// One loader per panel instance, kept across openings and disposed only in OnUIDestroy.
    /// </summary>
    private ThumbService loader = new ThumbService();

    /// <summary>
    /// Set only in OnStart; RefreshBasic reads gradeName and RefreshAttri reads items, so OnStart
    /// must receive a C1101 response before OnOpenComplete runs.
    /// </summary>
    private ProtoAttri.C1101_RoleAttrPanelRespMessage mMsg1101;
    /// <summary>
    /// The attribute row whose detail view was last expanded; CloseOtherDetailInfo collapses it
    /// before another row opens.
    /// </summary>
    private RoleAttrTemplate mCurrentShowDetailItem;

    #region UI维护
    /// <summary>
    /// Called once for each assembled widget and dispatched on the GameObject name; later lifecycle
    /// methods use these cached references without null checks, so each named widget has to be
    /// present.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Fight": m_fightLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            // The button is hidden while SDKConnecterRoot.sChecking is true.
            case "TransBtn": widget.widgetGo.SetActive(!SDKConnecterRoot.sChecking); break;
            case "Rolecharacter_rotate":
                // The rotate component is created here instead of looked up; its target is set in
                // Load3DCharacter.
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "playerTexture":
                playerTexture = widget.GetComponent<UITexture>();
                UIEventListener.Get(playerTexture.gameObject).onClick = OnPlayerTexture_Click;

                // The default head icon is a sibling named "DefaultHead" under the same parent as
                // the picture texture.
                playerHeadIcon = widget.widgetGo.transform.parent.Find("DefaultHead").gameObject.EnsureComponent<UIIcon>();

                break;
            case "HeadSwitch":
                playerHeadSwitchBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnHeadSwitch;
                break;
           
            case "photoLabel": photoLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Name":m_nameLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "MSDKName":
                m_msdkNameLabel = widget.widgetGo.GetComponent<UILabel>();
                // Cleared at assembly; nothing in this class writes it afterwards.
                m_msdkNameLabel.text = string.Empty;
                break;
            case "RoleID":m_role_id = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Level":m_levelLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "ExpBar": m_expBar = widget as ProgressBarWidget; break;
            case "ExpValue":m_expLabel = widget.widgetGo.GetComponent<UILabel>(); break;

            case "MsdkIcon":
                mMsdkIcon = widget.widgetGo.GetComponent<UISprite>();
                // Hidden while checking, or when the platform type is neither ePlatform_Weixin nor
                // ePlatform_QQ; OnOpenComplete still sets its sprite name.
                if (SDKConnecterRoot.sChecking || (SDKConnecterRoot.sPlatformType != (int)Msdk.ePlatform.ePlatform_Weixin && SDKConnecterRoot.sPlatformType != (int)Msdk.ePlatform.ePlatform_QQ))
                {
                    mMsdkIcon.gameObject.SetActive(false);
                }
                break;
            case "MsdkCenter":
                mMsdkCenter = widget.widgetGo.GetComponent<UISprite>();
                // Clicking sends request 3504, carrying the current platform type.
                UIEventListener.Get(widget.widgetGo).onClick = (obj) =>
                {
                    Albenor.Commons.Network.Notification centerMsg = GameServerHelper.GetInstance().GetMessage(3504);
                    ProtoMsdk.C3504_MsdkGoGameCenterIntroReqMessage data = new ProtoMsdk.C3504_MsdkGoGameCenterIntroReqMessage();
                    data.platformType = SDKConnecterRoot.sPlatformType;
                    centerMsg.SetData<ProtoMsdk.C3504_MsdkGoGameCenterIntroReqMessage>(data);
                    GameServerHelper.GetInstance().SendMessage(centerMsg);
                };
                //非MSDK平台不显示
                if (SDKConnecterRoot.SDKType != GameOperatorType.GP_MSDK)
                {
                    widget.widgetGo.transform.parent.Find("MSDKLabel").gameObject.SetActive(false);
                }
                break;

            case "BasicBtn": mBasicBtn = widget.widgetGo.GetComponent<UIToggle>(); break;
            case "BasicPanel": mBasicPanel = widget.widgetGo; break;
            case "Title": mTitleLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "TitleDisplay": 
                m_titleDisplay = widget.widgetGo;
                m_titleBg = widget.widgetGo.transform.Find("TitleBg").GetComponent<UIIcon>();
                m_titleLabel2 = widget.widgetGo.transform.Find("TitleName").GetComponent<UILabel>();
                break;
            case "Union": mUnionLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Grade": mGradeLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Transit": mTransitLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "TransitBtn": mTransitBtn = widget.widgetGo; break;
            case "MoneyContain": mMoneyContain = widget as ContainerWidget; break;
            case "AttriPanel": mAttriScroll = widget.widgetGo.GetComponent<UIScrollView>(); break;
            case "AttriTable": mAttriTable = widget.widgetGo.GetComponent<UITable>(); break;
            case "BasicAttriContain": mBasicAttriContain = widget as ContainerWidget; break;
            case "SecondAttriContain": mSecondAttriContain = widget as ContainerWidget; break;
            case "AdvanceAttriContain": mAdvanceAttriContain = widget as ContainerWidget; break;
        
        }
    }

    /// <summary>
    /// 手动组装UI
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // Runs after the containers are bound in OnPostWidgetAssemble. The currency container gets
        // a RoleMoneyTemplate prefab, and all three attribute containers share one
        // RoleAttrTemplate prefab.
        RoleMoneyTemplate rm = Module.LoadGameObject("RoleMoneyTemplate").EnsureComponent<RoleMoneyTemplate>();
        mMoneyContain.SetPrefab(rm);

        RoleAttrTemplate ra = Module.LoadGameObject("RoleAttrTemplate").EnsureComponent<RoleAttrTemplate>();
        mBasicAttriContain.SetPrefab(ra);
        mSecondAttriContain.SetPrefab(ra);
        mAdvanceAttriContain.SetPrefab(ra);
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

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 11, 0 };
        }
    }
    #endregion

    #region 生命周期
    /// <summary>
    /// attrType of the expanded attribute row, or -1 when none is expanded; ShowAttrDetailInfo
    /// toggles it.
    /// </summary>
    private int mDetailAttriType = -1;
    /// <summary>
    /// Stores the response first, because RefreshBasic and RefreshAttri in OnOpenComplete depend on
    /// it; then it loads the preview model and the player picture.
    /// </summary>
    public override void OnStart(object param = null)
    {
        mMsg1101 = param as ProtoAttri.C1101_RoleAttrPanelRespMessage;

        Load3DCharacter(RoleCharacter.GetInstance().RolePlayer.ResLogicId);
        RoleTexturte();
    }

    /// <summary>
    /// These subscriptions are paired with removals: OnCharacterUpdate in OnStop and the rest in
    /// OnCloseComplete.
    /// </summary>
    public override void OnOpenBegin()
    {
        //增加动态属性更新事件
        SteinCharacterManager.GetInstance().OnCharacterUpdate += HandleOnCharacterUpdate;
        RoleCharacter.GetInstance().ActorModel.OnLevelChange += HandleOnRoleLevelChange;
        RoleCharacter.GetInstance().ActorModel.OnExpChange += HandleOnExpChange;
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt += AttChangeHandle;
        RoleCharacter.GetInstance().RolePlayer.OnNameChange += HandleOnNameChange;
        ZoneEventListener.UpdatePhotoEvent += OnChangePhoto;
    }

    protected override void InitUI()
    {
        base.InitUI();
    }

    /// <summary>
    /// Closes the title, army-rank and lung-card UIs, fills the labels from RolePlayer and sets up
    /// the platform icons. It then builds the basic and attribute sections and opens on the basic
    /// tab.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        //关闭附属界面
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_TITLE);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineArmyRank.MODULE_ID, 0);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLungCard.MOUDLE_ID, XBModuleDefine.DefineLungCard.UI_Main);

        //更新初始数据
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        m_fightLabel.text = player.GetAtt(18).ToString();
        m_nameLabel.text = player.Name;
        m_role_id.text = string.Format("ID: {0}", player.RoleId);
        m_levelLabel.text = ManualLangCommon.GetString((int)StaticLangConfigConst.UNION_SHOW_LEVEL, true) + player.Level.ToString();
        m_expLabel.text = string.Format("{0}/{1}", player.CurExp, player.NextLevelExp);
        // Multiplying by 1.0f forces float division: 300 of 1200 gives 0.25 instead of integer 0.
        m_expBar.Value = player.CurExp*1.0f/player.NextLevelExp;
        mMsdkIcon.spriteName = CommonTools.GetSDKUserVipType1(SDKConnecterRoot.sPlateformUserVipType);
        if (!SDKConnecterRoot.sChecking &&
            (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ || SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin))
        {
            // On ePlatform_Weixin the center icon is always shown; on ePlatform_QQ it is shown
            // only when sPlateformGameCenter is true.
            mMsdkCenter.gameObject.SetActive(SDKConnecterRoot.sPlateformGameCenter || SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin);
            mMsdkCenter.spriteName = SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ ? "SDK_CENTER_QQ" : "SDK_CENTER_WX";
        }
        else
        {
            mMsdkCenter.gameObject.SetActive(false);
        }

        // Only ePlatform_QQ users with VIP type 1 or 5 get a click that sends request 3503 with
        // the current user's tokens. Otherwise the handler is replaced with an empty one, so a
        // handler assigned in an earlier opening does not carry over.
        if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ &&
            (SDKConnecterRoot.sPlateformUserVipType == 1 || SDKConnecterRoot.sPlateformUserVipType == 5))
        {
            UIEventListener.Get(mMsdkIcon.gameObject).onClick = (obj) =>
            {
                var qqGoVipMsg = new ProtoMsdk.C3503_MsdkQQGoVipReqMessage();
                qqGoVipMsg.platTokenItem = new ProtoCommon.PlatformTokenItem();
                qqGoVipMsg.platTokenItem.openkey = ClientUserData.CurUser.accessToken;
                qqGoVipMsg.platTokenItem.refreshToken = ClientUserData.CurUser.refreshToken;
                qqGoVipMsg.platTokenItem.payToken = ClientUserData.CurUser.payToken;
                qqGoVipMsg.platTokenItem.pf = ClientUserData.CurUser.pf;
                qqGoVipMsg.platTokenItem.pfkey = ClientUserData.CurUser.pfKey;
                qqGoVipMsg.platTokenItem.ptType = SDKConnecterRoot.sPlatformType.ToString();
                qqGoVipMsg.platTokenItem.env = SDKConnecterRoot.sPlatformEnv;
                Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(3503);
                msg.SetData<ProtoMsdk.C3503_MsdkQQGoVipReqMessage>(qqGoVipMsg);
                GameServerHelper.GetInstance().SendMessage(msg);
            };
        }
        else
        {
            UIEventListener.Get(mMsdkIcon.gameObject).onClick = (obj) =>
            {
            };
        }
        // RefreshAttri subscribes the row-click handler each time it runs, and OnCloseComplete
        // removes it.
        RefreshBasic();
        RefreshAttri();

        // Marks the basic toggle as selected and shows its panel, so every opening starts on the
        // basic tab.
        mBasicBtn.Set(true);
        OnClickBasic();
    }

    /// <summary>
    /// Only the character-update handler is removed here; the others stay attached until
    /// OnCloseComplete.
    /// </summary>
    public override void OnStop(object param = null)
    {
        SteinCharacterManager.GetInstance().OnCharacterUpdate -= HandleOnCharacterUpdate;
    }

    public override void OnUIDestroy()
    {
        // The loader is disposed only when the UI is destroyed, not on close.
        loader.Dispose();
    }

    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
        // Drops the picture on close; RoleTexturte loads it again on the next OnStart.
        playerTexture.mainTexture = null;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Each removal mirrors a subscription in OnOpenBegin.
        RoleCharacter.GetInstance().ActorModel.OnLevelChange -= HandleOnRoleLevelChange;
        RoleCharacter.GetInstance().ActorModel.OnExpChange -= HandleOnExpChange;
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt -= AttChangeHandle;
        RoleCharacter.GetInstance().RolePlayer.OnNameChange -= HandleOnNameChange;     
        ZoneEventListener.UpdatePhotoEvent -= OnChangePhoto;
        mMoneyContain.container.Clear();

        // Removes one of the subscriptions made by RefreshAttri during this opening before the
        // rows are cleared.
        mBasicAttriContain.container.OnItemEvent -= ShowAttrDetailInfo;
        mSecondAttriContain.container.OnItemEvent -= ShowAttrDetailInfo;
        mAdvanceAttriContain.container.OnItemEvent -= ShowAttrDetailInfo;

        mBasicAttriContain.container.Clear();
        mSecondAttriContain.container.Clear();
        mAdvanceAttriContain.container.Clear();

        // Releasing the unit and nulling txChar makes the next Load3DCharacter create a fresh unit
        // instead of calling ChangeView.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }
    #endregion

    #region 事件监听
    // 刷新等级UI事件
    void HandleOnRoleLevelChange(int level)
    {
        // Reads the level from the actor model instead of the event argument.
        CharacterModel actor = RoleCharacter.GetInstance().ActorModel;
        m_levelLabel.text = ManualLangCommon.GetString((int)StaticLangConfigConst.UNION_SHOW_LEVEL, true) + actor.Level.ToString();
    }

    // 刷新经验UI事件
    void HandleOnExpChange(int value)
    {
        // Same float division as OnOpenComplete, using the actor model's values instead of the
        // event argument.
        CharacterModel actor = RoleCharacter.GetInstance().ActorModel;
        m_expLabel.text = string.Format("{0}/{1}", actor.CurExp, actor.NextLevelExp);
        m_expBar.Value = actor.CurExp*1.0f/actor.NextLevelExp;
    }

    /// <summary>
    /// 属性改变刷新战斗力
    /// </summary>
    /// <param name="type"></param>
    /// <param name="value"></param>
    void AttChangeHandle(int type, int value)
    {
        // Only attribute type 18 updates the fight label, and the value is read back from
        // RolePlayer instead of the event's value.
        if (type == 18)
        {
            m_fightLabel.text = RoleCharacter.GetInstance().RolePlayer.GetAtt(18).ToString();
        }
    }

    void HandleOnNameChange(string str)
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        m_nameLabel.text = player.Name;
    }

    public void HandleOnCharacterUpdate(ASteinCharacterBase character)
    {
        // Only updates for a RoleCharacter refresh the title; other characters are ignored.
        if (character is RoleCharacter)
        {
            RefreshTitle();
        }
    }
    #endregion

    #region 点击事件
    /// <summary>
    /// 点击更改角色名
    /// </summary>
    public void OnClickChangeName()
    {
        // Sends request 1561 with an empty new name.
        var message = new C1561_RoleChangeNameReqMessage();
        message.roleNewName = string.Empty;
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(1561);
        msg.SetData<C1561_RoleChangeNameReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }
    /// <summary>
    /// Shows the basic panel and hides the attribute scroll view; OnClickAttri does the opposite.
    /// </summary>
    public void OnClickBasic()
    {
        mBasicPanel.SetActive(true);
        mAttriScroll.gameObject.SetActive(false);
    }

    public void OnClickAttri()
    {
        mBasicPanel.SetActive(false);
        mAttriScroll.gameObject.SetActive(true);
        // Resets the scroll position each time the attribute tab is shown.
        mAttriScroll.SetDragAmount(0, 0, false);
    }

    private void RefreshBasic()
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
       
        RefreshTitle();
        // Formats the union line with the player's union name, or with the "no union" text when
        // the name is null or empty.
        mUnionLabel.text = string.Format(ManualLangCommon.GetString((int)StaticLangConfigConst.ROLE_UNION, false), string.IsNullOrEmpty(player.UnionName) ? ManualLangCommon.GetString((int)StaticLangConfigConst.ROLE_NO_UNION, false) : player.UnionName);

        // The grade name comes from the C1101 response only when GradeId is positive; otherwise a
        // fixed text is shown.
        if (player.GradeId > 0)
        {
            mGradeLabel.text = string.Format(ManualLangCommon.GetString((int)StaticLangConfigConst.ROLE_GRADE_1, false), mMsg1101.gradeName);
        }
        else
        {
            mGradeLabel.text = ManualLangCommon.GetString((int)StaticLangConfigConst.ROLE_GRADE_0, false);
        }
        mTransitLabel.text = string.Format(ManualLangCommon.GetString((int)StaticLangConfigConst.ROLE_TRANSIT, false), player.TransitStage);
        // Visibility of the transit button follows the function state of SKILL_TRANSIT.
        FunctionDataManager.GetInstance().SetObjectActiveByFunState(mTransitBtn, FunctionDataManager.SKILL_TRANSIT);
      
        // The token types are passed by enum name, in this order, as the currency container's
        // contents.
        string[] money = new string[] {
            (TokenTypeEnum.RealBindGold).ToString(),
            (TokenTypeEnum.Silver).ToString(),
            (TokenTypeEnum.Gold).ToString(),
            (TokenTypeEnum.Coin).ToString(),
            (TokenTypeEnum.Honor).ToString(),
            (TokenTypeEnum.Prestige).ToString(),//清理原有唐门荣耀货币 使用江湖威望货币
            (TokenTypeEnum.Exp).ToString(),
            (TokenTypeEnum.HallRank).ToString()
          
        };
        mMoneyContain.SetContents(money, -1);
        // Re-lays out the rows after the contents are replaced.
        mMoneyContain.container.Reposition();
    }

    public void RefreshTitle()
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        // With no title info, or with both the name and the background id empty, the placeholder
        // text is shown and the title display is hidden.
        if (player.characterData.titleInfo == null || (string.IsNullOrEmpty(player.characterData.titleInfo.titleName) && string.IsNullOrEmpty(player.characterData.titleInfo.backImageId)))
        {
            mTitleLabel.text = ManualLangCommon.GetString((int)StaticLangConfigConst.ROLE_TITLE_0, false);
            m_titleDisplay.SetActive(false);
        }
        else
        {
            mTitleLabel.text = ManualLangCommon.GetString(ManualLangCommon.TITLE, true);
            m_titleDisplay.SetActive(true);
            m_titleLabel2.effectStyle = UILabel.Effect.Outline8;
            // The gradient and outline colours are parsed from titleInfo strings, starting at
            // offset 0.
            m_titleLabel2.gradientTop = NGUIText.ParseColor24(player.characterData.titleInfo.titleColor, 0);
            m_titleLabel2.gradientBottom = NGUIText.ParseColor24(player.characterData.titleInfo.gradualColor, 0);
            m_titleLabel2.effectColor = NGUIText.ParseColor24(player.characterData.titleInfo.strokeColor, 0);
            m_titleLabel2.text = player.characterData.titleInfo.titleName;
            // The background is shown only when backImageId is numeric, because int.Parse follows.
            if (string.IsNullOrEmpty(player.characterData.titleInfo.backImageId) || !CommonTools.IsNumic(player.characterData.titleInfo.backImageId))
            {
                m_titleBg.gameObject.SetActive(false);
            }
            else
            {
                m_titleBg.gameObject.SetActive(true);
                m_titleBg.IconID = int.Parse(player.characterData.titleInfo.backImageId);

                // Makes the background pixel perfect, then scales the whole display so the
                // background is at most 50 high. For example, a height of 100 gives a scale of
                // 0.5, and a height of 40 keeps scale 1.
                SteinSimpleDele doAction = () =>
                {
                    if (m_titleBg != null && m_titleBg.UISprite != null)
                    {
                        m_titleBg.UISprite.MakePixelPerfect();
                        if (m_titleBg.UISprite.height < 50)
                        {
                            m_titleDisplay.transform.localScale = Vector3.one;
                        }
                        else
                        {
                            m_titleDisplay.transform.localScale = Vector3.one * 50.0f / m_titleBg.UISprite.height;
                        }
                    }

                };
                m_titleBg.OnIconSetComplete -= doAction;
                // Runs at once when the sprite already exists; otherwise it waits for
                // OnIconSetComplete.
                if (m_titleBg.UISprite != null)
                {
                    doAction();
                }
                else
                {
                    m_titleBg.OnIconSetComplete += doAction;
                }
            }
        }
    }
    public void OnClickUnion()
    {
        // Sends the guild detail request when UnionInfoManager already has data, and the
        // position-data request otherwise.
        if (UnionInfoManager.GetInstance().hasData)
        {
            ProtoGuild.C1700_GuildDetailReqMessage message = new ProtoGuild.C1700_GuildDetailReqMessage();
            Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage((int)ProtoGuild.GuildMessageType.C_DETIAL);
            msg.SetData<ProtoGuild.C1700_GuildDetailReqMessage>(message);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
        else
        {
            ProtoGuild.C1708_GuildPositionDataReqMessage m = new ProtoGuild.C1708_GuildPositionDataReqMessage();
            Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage((int)ProtoGuild.GuildMessageType.C_POSITION_DATA);
            msg.SetData<ProtoGuild.C1708_GuildPositionDataReqMessage>(m);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }

    public void OnClickTransit()
    {
        // Sends request 2630 with an empty body.
        var trasitMsg = new ProtoTransit.C2630_TransitPanelReqMessage();
        Albenor.Commons.Network.Notification transitMsg = GameServerHelper.GetInstance().GetMessage(2630);
        transitMsg.SetData<ProtoTransit.C2630_TransitPanelReqMessage>(trasitMsg);
        GameServerHelper.GetInstance().SendMessage(transitMsg);
    }

    /// <summary>
    /// Updates only the transit label.
    /// </summary>
    public void RefreshTransit()
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        mTransitLabel.text = string.Format(ManualLangCommon.GetString((int)StaticLangConfigConst.ROLE_TRANSIT, false), player.TransitStage);
    }

    /// <summary>
    /// Reloads both the career head icon and the player picture.
    /// </summary>
    public void RefreshHead()
    {
        RoleTexturte();
    }

    /// <summary>
    /// 刷新属性界面
    /// </summary>
    private void RefreshAttri()
    {
        // Sorts the response items into basic, secondary and advanced lists by category; items of
        // any other category are dropped. An empty list leaves its container untouched.
        List<ShowAttrInfoItem> list1 = new List<ProtoAttri.ShowAttrInfoItem>();
        List<ShowAttrInfoItem> list2 = new List<ProtoAttri.ShowAttrInfoItem>();
        List<ShowAttrInfoItem> list3 = new List<ProtoAttri.ShowAttrInfoItem>();

        list1.Clear();
        list2.Clear();
        list3.Clear();

        for (int i = 0; i < mMsg1101.items.Count; i++)
        {
            ShowAttrInfoItem item = mMsg1101.items[i];
            switch (item.category)
            {
                case (int)SAttrCategory.SAC_BASIC:
                    list1.Add(item);
                    break;
                case (int)SAttrCategory.SAC_SECONDARY:
                    list2.Add(item);
                    break;
                case (int)SAttrCategory.SAC_ADVANCED:
                    list3.Add(item);
                    break;
            }
        }

        if (list1 != null && list1.Count > 0)
        {
            mBasicAttriContain.SetContents(list1.ToArray(), -1);
            mBasicAttriContain.container.Reposition();
        }

        if (list2 != null && list2.Count > 0)
        {
            mSecondAttriContain.SetContents(list2.ToArray(), -1);
            mSecondAttriContain.container.Reposition();
        }
        if (list3 != null && list3.Count > 0)
        {
            mAdvanceAttriContain.SetContents(list3.ToArray(), -1);
            mAdvanceAttriContain.container.Reposition();
        }

        // Subscribes on every run; OnCloseComplete removes one subscription from each container.
        mBasicAttriContain.container.OnItemEvent += ShowAttrDetailInfo;
        mSecondAttriContain.container.OnItemEvent += ShowAttrDetailInfo;
        mAdvanceAttriContain.container.OnItemEvent += ShowAttrDetailInfo;

        list1.Clear();
        list1 = null;
        list2.Clear();
        list2 = null;
        list3.Clear();
        list3 = null;
        // Enables and repositions the table after the containers are filled, so the three sections
        // stack by their new sizes.
        mAttriTable.enabled = true;
        mAttriTable.Reposition();
        mAttriTable.repositionNow = true;

    }

    /// <summary>
    /// Toggles one expanded row at a time. Clicking type 5 expands it; clicking 5 again collapses
    /// it and resets the type to -1; clicking 7 then collapses any open row and expands 7.
    /// </summary>
    private void ShowAttrDetailInfo(int eventOp, ASUIItemBase item)
    {
        if (item == null)
        {
            return;
        }
        RoleAttrTemplate attrTemp = item as RoleAttrTemplate;

        // Collapsing first means a repeated click on the same row ends with it closed.
        CloseOtherDetailInfo();
        if (mDetailAttriType == attrTemp.mAttri.attrType)
        {
            mDetailAttriType = -1;                  // 设置成默认值
        }
        else
        {
            mDetailAttriType = attrTemp.mAttri.attrType;
            mCurrentShowDetailItem = attrTemp;
            mCurrentShowDetailItem.mDetailGo.SetActive(true);
            mCurrentShowDetailItem.AttrValue.gameObject.SetActive(false);

            // With no info text, the detail shows the attribute name followed by its value.
            // Otherwise info is used as a format string with "00db00" as argument {0}, and the
            // background height is the label height plus 14.
            if (string.IsNullOrEmpty(attrTemp.mAttri.info))
            {
                attrTemp.mDetailAttrName.text = XBActorCommon.PropertyDefine.GetAttName(attrTemp.mAttri.attrType, false) + attrTemp.mAttri.value;
                attrTemp.mDetailAttrValue.text = string.Empty;
            }
            else
            {

                attrTemp.mDetailAttrName.text = string.Format(attrTemp.mAttri.info, "00db00");
                attrTemp.mDetailAttrValue.text = string.Empty;
                attrTemp.mDetailSprite.height = attrTemp.mDetailAttrName.height + 14;
            }
        }
    }

    private void CloseOtherDetailInfo()
    {
        if (mCurrentShowDetailItem != null)
        {
            mCurrentShowDetailItem.mDetailGo.SetActive(false);
            mCurrentShowDetailItem.AttrValue.gameObject.SetActive(true);
        }        
    }
    #endregion

    #region 个人图片&照片上传
    /// <summary>
    /// 修改角色大图
    /// </summary>
    /// <param name="go"></param>
    private void OnPlayerTexture_Click(GameObject go)
    {
        // Opens the zone picture UI with the current texture and isPass, with select-and-clip
        // enabled.
        PlayerPictureInfo info = new PlayerPictureInfo
        {
            texture = playerTexture.mainTexture,
            pass = isPass,
            isSelectAndClip = true
        };
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_PICTURE, info);
    }

    private void OnChangePhoto()
    {
        if (loader != null)
        {
            // Removes the queued body-picture download before requesting the picture again.
            loader.RemoveBodyPictureForDownLoaderQueue();
        }
        RoleTexturte();
    }
    #endregion
    #region  切换头像
    /// <summary>
    /// 点击更改角色头像
    /// </summary>
    private void OnHeadSwitch(GameObject pObj)
    {
        C1660_RoleHeadListReqMessage msg = new C1660_RoleHeadListReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1660);
        notification.SetData<C1660_RoleHeadListReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    #endregion


    #region 角色大图
    /// <summary>
    /// Hides the photo label and sets the career head icon, then requests the picture by RoleId
    /// from the cache or by download. The callback acts only when vo.pass is false: a non-null
    /// texture is assigned and the photo label is shown, while a null texture keeps the label
    /// hidden.
    /// </summary>
    void RoleTexturte()
    {
        photoLabel.gameObject.SetActive(false);
        CommonTools.SetCareerHead(playerHeadIcon, RoleCharacter.GetInstance().RolePlayer.Career, RoleCharacter.GetInstance().RolePlayer.HeadIcon);
        loader.LoadPictureFromCacheOrDownload(RoleCharacter.GetInstance().RolePlayer.RoleId, (LoaderVo vo) =>
        {
            if (playerTexture != null && vo != null && !vo.pass)
            {
                if (photoLabel != null)
                {
                    if (vo.texture != null)
                    {
                        playerTexture.mainTexture = vo.texture;
                        photoLabel.gameObject.SetActive(true);
                    }
                    else
                    {
                        photoLabel.gameObject.SetActive(false);
                    }
                }
                Debug.logger.Log("是否非法" + vo.pass);
            }
        });
    }
    #endregion

    #region 玩家3D模型
    /// <summary>
    /// 加载玩家3d模型
    /// </summary>
    /// <param name="id">角色职业id</param>
    void Load3DCharacter(int id)
    {
        // The first call creates a render unit with an idle, shadowed preview model, offsets and
        // turns it to a 182 degree yaw, and switches the camera to a perspective view with a field
        // of view of 15, aimed one unit above the model. While txChar exists, later calls only
        // change the model's appearance.
        SpriteProtoData rolePd = SpriteProtoData.CreateRoleProtoData(true);
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(rolePd);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;
            txChar.model.AnimIdle();
            txChar.model.transform.position -= new Vector3(0, 0.6f, 40.5f);
            txChar.model.transform.localEulerAngles = new Vector3(0, 182, 0);
            txChar.model.transform.localScale = Vector3.one;
            txChar.CreateShadow();
            var unit = RenderTextureMngr.Instance().Get(txChar.Name);
            // The rotate component starts at -182, matching the model's 182 degree yaw.
            characterRotate.SetRotate(-182, 0);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 15;
            unit.camera.transform.LookAt(txChar.model.transform.position + Vector3.up);
        }
        else
        {
            txChar.model.ChangeView(rolePd.bipResName, rolePd.bodypartDic);
        }
        // The target is reassigned on every call, so rotation always follows the current model.
        characterRotate.target = txChar.model.transform;
        characterRotate.SetPerspectiveRotate();

    }
    #endregion

    #region 切换职业
    public void OnClickTrans()
    {
        //职业转换时 道具  而非转生
        C1567_AlterCareerReqMessage message = new C1567_AlterCareerReqMessage();
        // Sends request 1567 with an empty body.
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(1567);
        msg.SetData<C1567_AlterCareerReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    #endregion
}
