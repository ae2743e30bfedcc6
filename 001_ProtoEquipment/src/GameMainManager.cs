/*
 * Receives every game-server notification through one handler and sends each known command to a
 * dedicated Process method, a UI module call or a manager; replies for outgoing requests are built
 * and sent from the same place. OnMessageReceived negates the notification's CommandId, switches
 * on the result, and marks the notification used only when a case matched. The handlers mostly
 * open a UI, refresh an open UI, or update a shared manager, choosing between them by result codes
 * and by whether a panel is already open. Startup must run before any message arrives, and
 * Terminate undoes it in reverse order. The instance keeps a little state between calls: the menu
 * id awaiting confirmation, the latest fly points and the battle-state callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using Albenor.Commons.Bundles;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;
using Msdk;
using ProtoActivity;
using ProtoAlchemy;
using ProtoAlmanac;
using ProtoAttri;
using ProtoAuction;
using ProtoBase;
using ProtoBubble;
using ProtoCasualGames;
using ProtoCarnival;
using ProtoCharge;
using ProtoClientNetDelay;
using ProtoCommon;
using ProtoExplore;
using ProtoFashion;
using ProtoGameNotice;
using ProtoGenius;
using ProtoGoldBody;
using ProtoGoldHero;
using ProtoGoldOrder;
using ProtoGoods;
using ProtoGrade;
using ProtoHallOfFame;
using ProtoHint;
using ProtoLook;
using ProtoLucky;
using ProtoMap;
using ProtoMarket;
using ProtoMenu;
using ProtoMount;
using ProtoOffline;
using ProtoOrgan;
using ProtoPartner;
using ProtoPlayNotice;
using ProtoPlot;
using ProtoProceed;
using ProtoPuzzle;
using ProtoQueen;
using ProtoQuickBuy;
using ProtoRecommend;
using ProtoRedPackets;
using ProtoReward;
using ProtoRevovery;
using ProtoRole;
using ProtoSeance;
using ProtoShare;
using ProtoSign;
using ProtoSkill;
using ProtoSquareDance;
using ProtoStrong;
using ProtoTanBao;
using ProtoTeamBattle;
using ProtoTitle;
using ProtoTrain;
using ProtoTransit;
using ProtoWing;
using ProtoSicbo;
using ProtoLottery;
using ProtoRelationship;
using ProtoCamp;
using ProtoWardrobe;

/// <summary>
/// 游戏服务管理器，处理游戏服务器消息响应和发送
/// </summary>
public sealed class GameMainManager
{
    /// <summary>
    /// Single shared instance, created lazily by GetInstance; nothing in this class ever sets it
    /// back to null, so Terminate followed by Startup reuses the same object and its fields.
    /// </summary>
    private static GameMainManager mInstance = null;

    /// <summary>
    /// Menu id stored by MenuOpenInAlert and read back by SendGetDailyQuestInfo when the player
    /// confirms the alert. It starts at -1 and holds only the id from the most recent alert,
    /// because each new alert overwrites it before the earlier one is answered.
    /// </summary>
    private int mMenuOpenId = -1;

    /// <summary>
    /// Fly points from the latest C0021 notification. ProcessFlyPointNotify clears the list and
    /// refills it on every message, so it never mixes points from two notifications. In this class
    /// the field is only written, never read.
    /// </summary>
    public List<PointItem> mFlyPointNotify = new List<PointItem>();
    
    /// <summary>
    /// Raised by ResetBattleState after the local role has switched mode. The argument is true for
    /// any state other than 1 and false for state 1. The call is skipped while no handler is
    /// attached.
    /// </summary>
    public SteinBoolDele BattleStateChangeInvoke;
	/// <summary>
	/// 禁止外部实例化
	/// </summary>
	private GameMainManager()
	{
    }

	/// <summary>
	/// Creates the manager on the first call and returns the same object on every later call. The
	/// private constructor makes this the only way to obtain an instance.
	/// </summary>
	public static GameMainManager GetInstance()
	{
		if(mInstance ==null)
		{
			mInstance = new GameMainManager();
		}
        return mInstance;
	}

    /// <summary>
    /// Must run before server traffic is handled, because the handler is attached here. Each call
    /// adds another subscription, since += on an event never checks for duplicates, so a second
    /// Startup without a Terminate would make every message run twice.
    /// </summary>
    public void Startup()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived += this.OnMessageReceived;

        // The character factory is installed before either character manager starts, so anything
        // the managers create during Startup already goes through XBCharacterFactory.
        SteinCharacterFactory.SetFactoryImpl(new XBCharacterFactory());
        XBCharacterManager.GetInstance().Startup();
        XBCharacterManager2.GetInstance().Startup();
    }

    /// <summary>
    /// Shuts down in the reverse of Startup's order. XBCharacterManager2 stops before
    /// XBCharacterManager, and the message handler is removed last, so messages keep being
    /// dispatched while the managers shut down.
    /// </summary>
    public void Terminate()
    {
        XBCharacterManager2.GetInstance().Terminate();
        XBCharacterManager.GetInstance().Terminate();

        GameServerHelper.GetInstance().Connector.MessageReceived -= this.OnMessageReceived;
    }

    /// <summary>
    /// Central dispatcher for every server notification. Each case reads the payload with GetData
    /// using the message type that matches the command and passes it on. Any exception thrown by a
    /// handler is logged together with the command id and does not propagate to the connector.
    /// </summary>
    public void OnMessageReceived(IConnector connector, Notification notification)
    {
        try
        {
            // Starts true and is set to false only by the default case, so MarkUsed runs only for
            // commands that one of the cases recognised.
            var processed = true;

            // The switch tests the negated CommandId. A notification with CommandId -1500, for
            // example, reaches case 1500 further down, while a positive id only matches a case
            // whose value is negative.
            switch(-notification.CommandId)
            {
                // 时间同步
                case (int)ProtoBase.ProtoBase.C0002_ClockResp:
                    // The reply echoes the client's request clock alongside the server clock, and
                    // ClockManager uses both values to bring its time into line with the server.
                    var messageClock = notification.GetData<C0002_ClockRespMessage>();
                    ClockManager.GetInstance().ParseSysncMessage(messageClock.reqClock, messageClock.serverClock);
                    break;

                case (int)ProtoBase.ProtoBase.C0010_SpeedUpDecideResp:
                    ProcessSpeedUpMessage(notification.GetData<C0010_SpeedUpDecideRespMessage>());
                    break;
                
                case (int)ProtoBase.ProtoBase.C0006_PopupNotify:
                    ProcessShowTipsMessage(notification.GetData<C0006_PopupNotifyMessage>());
                    break;
                
                case (int)ProtoBase.ProtoBase.C0008_AskUserNotify:
                    ProcessShowSecMessage(notification.GetData<C0008_AskUserNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0003_TipNotify:
                    ProcessGeneralErrorMessage(notification.GetData<C0003_TipNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0014_LoadingNotify:
                    ProcessProgress(notification.GetData<C0014_LoadingNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0004_ConfirmOptionsNotify:
                    ProcessConfirmPanel(notification.GetData<C0004_ConfirmOptionsNotifyMessage>());
                    break;
                //确认代币信息    
                case (int)ProtoBase.ProtoBase.C0012_ConfirmOptionsTokenNotify:
                    ProcessConfirmCostPanel(notification.GetData<C0012_ConfirmOptionsTokenNotifyMessage>());
                    break;
                //确认代币信息和道具信息    
                case (int)ProtoBase.ProtoBase.C0013_ConfirmOptionsTokenAndGoodsNotify:
                    ProcessConfirmPreviewGoodsPanel(notification.GetData<C0013_ConfirmOptionsTokenAndGoodsNotifyMessage>());
                    break;
                case (int)ProtoQuickBuy.ProtoQuickBuy.C0161_QuickBuyConfirmOptionsNotify:
                    ProcessConfirmCheckPanel(notification.GetData<C0161_QuickBuyConfirmOptionsNotifyMessage>());
                    break;
                
                case (int)ProtoBase.ProtoBase.C0007_ConfirmInputOptionsNotify:
                    ProcessMarriageReNameMessage(notification.GetData<C0007_ConfirmInputOptionsNotifyMessage>());
                    break;
                
                case (int)ProtoBase.ProtoBase.C0016_EffectNotify:
                    ProcessSceneEffect(notification.GetData<C0016_EffectNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0017_UnexpectedNotify:
                    ProcessUnexceptionPanel(notification.GetData<C0017_UnexpectedNotifyMessage>());
                    break;
                    
                case (int)ProtoBase.ProtoBase.C0018_UnexpectedReplyResp:
                    ProcessUnexceptionReply(notification.GetData<C0018_UnexpectedReplyRespMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0019_EventCustomNotify:
                    ProcessEventCustomMessage(notification.GetData<C0019_EventCustomNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0020_StrNotify:
                    ProcessNotify(notification.GetData<C0020_StrNotifyMessage>());
                    break;
                
                case (int)ProtoBase.ProtoBase.C0022_WebViewOpenNotify:
                    ProcessWebViewOpen(notification.GetData<C0022_WebViewOpenNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0030_MusicNotify:
                    ProcessMusicNotify(notification.GetData<C0030_MusicNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0031_BulletScreenNotify:
                    ProcessBulletMsg(notification.GetData<C0031_BulletScreenNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0024_TssAntiDataResultNotify:
                    ProcessTssReport(notification.GetData<C0024_TssAntiDataResultNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0026_FunctionDescResp:
                    ProcessFunctionTip(notification.GetData<C0026_FunctionDescRespMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0027_FunctionOpenNotify:
                    ProcessSDKFunc(notification.GetData<C0027_FunctionOpenNotifyMessage>());
                    break;

                case (int)ProtoBase.ProtoBase.C0021_FlyInfoNotify:
                    ProcessFlyPointNotify(notification.GetData<C0021_FlyInfoNotifyMessage>());
                    break;

                //特效飘出图片    
                case (int)ProtoBase.ProtoBase.C0032_PicViewNotify:
                    {
                        // The picture id is passed straight to the SDK picture intro panel of the
                        // activity module. No extra handler sits in between.
                        C0032_PicViewNotifyMessage msg = notification.GetData<C0032_PicViewNotifyMessage>();
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, XBModuleDefine.DefineActivity.UI_SDK_PIC_INTRO, msg.picId);
                    }
                    break;

                case (int)ProtoBase.ProtoBase.C0033_TopInfoNotify:
                    // The message is read into a local first and then passed to ProcessTopHint,
                    // which decides whether the top panel is closed, opened or left as it is.
                    var msgTopRep = notification.GetData<C0033_TopInfoNotifyMessage>();
                    ProcessTopHint(msgTopRep);
                    break;

            //----------------动态菜单-----------------//
                case (int)ProtoMenu.ProtoMenu.C0150_MenuListNotify:
                    ProcessActiveMenuNotify(notification.GetData<C0150_MenuListNotifyMessage>());
                    break;
            //--更新动态菜单--//
                case (int)ProtoMenu.ProtoMenu.C0151_MenuUpdateNotify:
                    ProcessActiveMenuUpdate(notification.GetData<C0151_MenuUpdateNotifyMessage>());
                    break;
            //--移除动态菜单--//
                case (int)ProtoMenu.ProtoMenu.C0152_MenuRemoveNotify:
                    ProcessActiveMenuRemove(notification.GetData<C0152_MenuRemoveNotifyMessage>());
                    break;
            //---消息提示---//
                case (int)ProtoMenu.ProtoMenu.C0154_MenuTipsNotify:
                    ProcessActiveMenuHint(notification.GetData<C0154_MenuTipsNotifyMessage>());
                    break;

            //----------------角色属性-----------------//
                case (int)ProtoRole.ProtoRole.C0484_RoleBattleStateNotify:
                    ProcessBattleStateChangeMsg(notification.GetData<C0484_RoleBattleStateNotifyMessage>());
                    break;

                case (int)ProtoRole.ProtoRole.C0485_RoleMaxLevelNotify:
                    ProcessRoleLevelMax(notification.GetData<C0485_RoleMaxLevelNotifyMessage>());
                    break;
            //更新buff信息
                case (int)ProtoRole.ProtoRole.C0302_RoleBuffUpdateNotify:
                    ProcessBuffChangeMessage(notification.GetData<C0302_RoleBuffUpdateNotifyMessage>());
                    break;
            //更新buff地图效果
                case (int)ProtoRole.ProtoRole.C0303_MapBuffNotify:
                    ProcessBuffInMapMessage(notification.GetData<C0303_MapBuffNotifyMessage>());
                    break;
            //buff移除消息
                case (int)ProtoRole.ProtoRole.C0304_RoleBuffRemoveResp:
                    ProcessBuffRemoveMessage(notification.GetData<C0304_RoleBuffRemoveRespMessage>());
                    break;
            //buff重置剩余时间消息
                case (int)ProtoRole.ProtoRole.C0305_RoleBuffResetResp:
                    ProcessBuffResetMessage(notification.GetData<C0305_RoleBuffResetRespMessage>());
                    break;
            //角色死亡
                case (int)ProtoRole.ProtoRole.C0608_RolePlayerDeathNotifyResp:
                    ProcessRoleDeath(notification.GetData<C0608_RolePlayerDeathNotifyRespMessage>());
                    break;
            
            //角色跳转消息
                case (int)ProtoRole.ProtoRole.C0609_RoleChangePointNotify:
                    ProcessRolePos(notification.GetData<C0609_RoleChangePointNotifyMessage>());
                    break;
            
            //角色原地复活
                case (int)ProtoRole.ProtoRole.C2001_RoleRebornResp:
                    ProcessRoleReliveMessage(notification.GetData<C2001_RoleRebornRespMessage>());
                    break;

            //角色自动复活回复
                case (int)ProtoRole.ProtoRole.C2003_RoleRebornNotify:
                    ProcessPlayerReliveMessage(notification.GetData<C2003_RoleRebornNotifyMessage>());
                    break;

                case (int)ProtoSkill.ProtoSkill.C0328_SkillNoticeResp:
                    // The skill notice goes straight to SkillIndicatorManager, which builds the
                    // indicator from the message.
                    SkillIndicatorManager.GetInstance().CreateIndicator(notification.GetData<C0328_SkillNoticeRespMessage>());
                    break;

            //----------------主线系统-----------------//

                case (int)ProtoPlot.ProtoPlot.C0960_PlotRoleNotify:
                    ProcessPlotRoleNotify(notification.GetData<C0960_PlotRoleNotifyMessage>());
                    break;

                case (int)ProtoPlot.ProtoPlot.C0961_PlotRoleModifyNotify:
                    ProcessPlotRoleModify(notification.GetData<C0961_PlotRoleModifyNotifyMessage>());
                    break;

                case (int)ProtoPlot.ProtoPlot.C0962_PlotRoleReceiveResp:
                    ProcessPlotRoleReward(notification.GetData<C0962_PlotRoleReceiveRespMessage>());
                    break;

            //----------------道具背包-----------------//
            //----道具列表信息----//
                case (int)ProtoGoods.ProtoGoods.C0503_GoodsOperateNotify:
                    ProcessRoleGoodsDataListMessage(notification.GetData<C0503_GoodsOperateNotifyMessage>());
                    break;

            //----道具信息----//
                case (int)ProtoGoods.ProtoGoods.C0507_GoodsBaseInfoResp:
                    ProcessGoodsInfo(notification.GetData<C0507_GoodsBaseInfoRespMessage>());
                    break;
            //删除道具回显信息
                case (int)ProtoGoods.ProtoGoods.C0513_DeleteBatchRespMessage:
                    // The delete response's payload is never read. Its arrival alone closes the
                    // map pointer direction panel in the role head module.
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MAP_POINTER_DIR);
                    break;
            //道具使用冷却时间    
                case (int)ProtoGoods.ProtoGoods.C0520_GoodsUseCoolDownTimeNotify:
                    ProcessGoodsCoolDownMessage(notification.GetData<C0520_GoodsUseCoolDownTimeNotifyMessage>());
                    break;
                case (int)ProtoGoods.ProtoGoods.C0518_GoodsBoxNotify:
                    ProcessOpenGiftBox(notification.GetData<C0518_GoodsBoxNotifyMessage>());
                    break;
            //----------装备------------//
            //装备容器信息返回情况
                case (int)ProtoGoods.ProtoGoods.C0510_GoodsContainInfoResp:
                    ProcessGoodsCotainMessage(notification.GetData<C0510_GoodsContainInfoRespMessage>());
                    break;

                case (int)ProtoGoods.ProtoGoods.C0515_GoodsEquipmentDetailResp:
                    ProcessEquipCompare(notification.GetData<C0515_GoodsEquipmentDetailRespMessage>());
                    break;

            //----------角色属性-----------------//
            //角色属性
                case (int)ProtoAttri.ProtoAttri.C1101_RoleAttrPanelResp:
                    ProcessRoleAttriDataMessage(notification.GetData<C1101_RoleAttrPanelRespMessage>());
                    break;

            //世界等级
                case (int)ProtoAttri.ProtoAttri.C1103_WorldLevelResp:
                    ProcessWorldLevelDataMessage(notification.GetData<C1103_WorldLevelRespMessage>());
                    break;

            //转职
                case (int)ProtoRole.ProtoRole.C1567_AlterCareerResp:
                    ProcessCareerTrans(notification.GetData<C1567_AlterCareerRespMessage>());
                    break;
            
            //头像更换
                case (int)ProtoRole.ProtoRole.C1661_RoleHeadChangeResp:
                    ProcessHeadChange(notification.GetData<C1661_RoleHeadChangeRespMessage>());
                    break;

            //头像激活返回条件
                case (int)ProtoRole.ProtoRole.C1662_RoleHeadActiveResp:
                    ProcessHeadActive(notification.GetData<C1662_RoleHeadActiveRespMessage>());
                    break;

            //获取头像列表
                case (int)ProtoRole.ProtoRole.C1660_RoleHeadListResp:
                    ProcessHeadList(notification.GetData<C1660_RoleHeadListRespMessage>());
                    break;
            
            //----------------NPC任务-----------------//
            //休闲玩法
                case (int)ProtoCasualGames.ProtoCasualGames.C1735_CasualGamesNewRespMessage:    
                    ProcessCausalGamesInfoResp(notification.GetData<ProtoCasualGames.C1735_CasualGamesNewRespMessage>());
                    break;
                case (int)ProtoOrgan.ProtoOrgan.C1250_OrganStartNextChainNotify:
                    // Organ chain start is acknowledged back to the server before the chain is
                    // activated locally; see processOrganStartResp.
                    processOrganStartResp(notification.GetData<C1250_OrganStartNextChainNotifyMessage>());
                    break;
                case (int)ProtoOrgan.ProtoOrgan.C1252_OrganReportServerResp:
                    processOrganServerReport(notification.GetData<C1252_OrganReportServerRespMessage>());
                    break;
            //----------------玩家称号-----------------//
                case (int)ProtoTitle.ProtoTitle.C0640_TitleResp:
                    ProcessTitleDataMessage(notification.GetData<ProtoTitle.C0640_TitleRespMessage>());
                    break;

                case (int)ProtoTitle.ProtoTitle.C0641_TitleWearResp:
                    ProcessTitleWearMessage(notification.GetData<ProtoTitle.C0641_TitleWearRespMessage>());
                    break;

                case (int)ProtoTitle.ProtoTitle.C0642_TitleTimeOutNotify:
                    ProcessTitleTimeOutMessage(notification.GetData<C0642_TitleTimeOutNotifyMessage>());
                    break;

                case (int)ProtoTitle.ProtoTitle.C0643_TitleAddNotify:
                    ProcessTitleAddMessage(notification.GetData<C0643_TitleAddNotifyMessage>());
                    break;

                case (int)ProtoTitle.ProtoTitle.C0644_TitleCanelResp:
                    ProcessTitleRemoveMessage(notification.GetData<C0644_TitleCanelRespMessage>());
                    break;

                case (int)ProtoTitle.ProtoTitle.C0646_TitleInitNotify:
                    ProcessPlayerTitleState(notification.GetData<C0646_TitleInitNotifyMessage>());
                    break;
            
                case (int)ProtoTitle.ProtoTitle.C0647_TitleDataNotify:
                    ProcessTitleUpdate(notification.GetData<C0647_TitleDataNotifyMessage>());
                    break;
                    
            // 时装 -------------------------------    
                case (int)ProtoFashion.ProtoFashion.C0610_FashionDataNotify:
                        ProcessFashionListRespMessage(notification.GetData<ProtoFashion.C0610_FashionDataNotifyMessage>());
                    break;

                case (int)ProtoFashion.ProtoFashion.C0611_FashionPanelResp:
                        ProcessFashionDetailRespMessage(notification.GetData<ProtoFashion.C0611_FashionPanelRespMessage>());
                    break;

                case (int)ProtoFashion.ProtoFashion.C0612_FashionActivateResp:
                        ProcessFashionBuyMessage(notification.GetData<ProtoFashion.C0612_FashionActivateRespMessage>());
                    break;

                case (int)ProtoFashion.ProtoFashion.C0613_FashionWearResp:
                        ProcessFashionWearOrDoffRespMessage(notification.GetData<ProtoFashion.C0613_FashionWearRespMessage>());
                    break;

                case (int)ProtoFashion.ProtoFashion.C0614_FashionLevelUpResp:
                        ProcessFashionUpgradePanel(notification.GetData<ProtoFashion.C0614_FashionLevelUpRespMessage>());
                    break;

                case (int)ProtoFashion.ProtoFashion.C0616_FashionExpiredNotify:
                        ProcessFashionTryTimeout(notification.GetData<ProtoFashion.C0616_FashionExpiredNotifyMessage>());
                    break;

            //黄页
                case (int)ProtoAlmanac.ProtoAlmanac.C0700_AlmanacPanelResp:
                    ProcessHuangYePanel(notification.GetData<C0700_AlmanacPanelRespMessage>());
                    break;
                case (int)ProtoRelationship.ProtoRelationship.C1770_RelationshipNotify:
                    ProcessNpcRelation(notification.GetData<C1770_RelationshipNotifyMessage>());
                    break;
                case (int)ProtoRelationship.ProtoRelationship.C1771_RelationshipChangeNotify:
                    ProcessNpcRelationChange(notification.GetData<C1771_RelationshipChangeNotifyMessage>());
                    break;
                case (int)ProtoRelationship.ProtoRelationship.C1773_RelationshipGiftSendResp:
                    ProcessNpcRelationGift(notification.GetData<C1773_RelationshipGiftSendRespMessage>());
                    break;
                case (int)ProtoRelationship.ProtoRelationship.C1774_RelationshipDialogResp:
                    ProcessNpcRelationDialog(notification.GetData<C1774_RelationshipDialogRespMessage>());
                    break;
                case (int)ProtoRelationship.ProtoRelationship.C1775_RelationshipDialogReplyResp:
                    ProcessNpcRelationTalk(notification.GetData<C1775_RelationshipDialogReplyRespMessage>());
                    break;
                case (int)ProtoRelationship.ProtoRelationship.C1777_RelationshipNewNotify:
                    ProcessNpcRelationAdd(notification.GetData<C1777_RelationshipNewNotifyMessage>());
                    break;
                case (int)ProtoRelationship.ProtoRelationship.C1778_RelationshipRankResp:
                    ProcessNpcRelationRank(notification.GetData<C1778_RelationshipRankRespMessage>());
                    break;
                case (int)ProtoRelationship.ProtoRelationship.C1776_RelationshipGiftListResp:
                    ProcessNpcRelationGiftList(notification.GetData<C1776_RelationshipGiftListRespMessage>());
                    break;
            // 红点系统
            // 红点列表
                case (int)ProtoHint.ProtoHint.C1170_HintListResp:
                    ProcessHintListMessage(notification.GetData<C1170_HintListRespMessage>());
                    break;
            // 红点添加
                case (int)ProtoHint.ProtoHint.C1171_HintAddNotify:
                    ProcessHintAddMessage(notification.GetData<C1171_HintAddNotifyMessage>());
                    break;
            // 红点删除
                case (int)ProtoHint.ProtoHint.C1172_HintRemoveNotify:
                    ProcessHintRemoveMessage(notification.GetData<C1172_HintRemoveNotifyMessage>());
                    break;

                //改为拜神
                case (int)ProtoLucky.ProtoLucky.C1750_LuckyPanelRespMessage:
                    // The lucky panel and execute responses go to the award module's get-money UI;
                    // see ProcessOperatingGetMoneyPanel and ProcessOperatingGetMoneyExcute.
                    ProcessOperatingGetMoneyPanel(notification.GetData<C1750_LuckyPanelRespMessage>());
                    break;
                case (int)ProtoLucky.ProtoLucky.C1751_LuckyExecuteResp:
                    ProcessOperatingGetMoneyExcute(notification.GetData<C1751_LuckyExecuteRespMessage>());
                    break;
                case (int)ProtoGameNotice.ProtoGameNotice.C1761_GameNoticePanelRespMessage:
                    ProcessGameNoticePanel(notification.GetData<C1761_GameNoticePanelRespMessage>());
                    break;
                case (int)ProtoGameNotice.ProtoGameNotice.C1762_GameNoticeReceiveRespMessage:
                    ProcessGameMoticeReceive(notification.GetData<C1762_GameNoticeReceiveRespMessage>());
                    break;
            // 气泡信息

                case (int)ProtoBubble.ProtoBubble.C1008_BubbleNewNotify:
                        PrecessBubbleNewNotifyMessage(notification.GetData<C1008_BubbleNewNotifyMessage>());
                    break;

                case (int)ProtoRole.ProtoRole.C0311_PKTypeSetResp:
                    ProcessPKTypeChangeMessage(notification.GetData<ProtoRole.C0311_PKTypeSetRespMessage>());
                    break;

                case (int)ProtoRole.ProtoRole.C0313_RoleBuffListResp:
                    ProcessRoleBuffListMessage(notification.GetData<C0313_RoleBuffListRespMessage>());
                    break;
            //拜神
                case (int)ProtoAlchemy.ProtoAlchemy.C1730_AlchemyPanelRespMessage:
                    ProcessSpotGoldHand(notification.GetData<C1730_AlchemyPanelRespMessage>());
                    break;
                case (int)ProtoAlchemy.ProtoAlchemy.C1731_AlchemyExecuteRespMessage:
                    ProcessSpotGoldHandSuccess(notification.GetData<C1731_AlchemyExecuteRespMessage>());
                    break;
            //----------------王者/新手引导-----------------//
                case (int)ProtoRole.ProtoRole.C0330_RoleNewbieGuideNotify:
                    ProcessGetPlayerGuideInfo(notification.GetData<ProtoRole.C0330_RoleNewbieGuideNotifyMessage>());
                    break;
                case (int)ProtoProceed.ProtoProceed.C1020_ProceedResp:
                    ProcessItemMethod(notification.GetData<C1020_ProceedRespMessage>());
                    break;

                case (int)ProtoProceed.ProtoProceed.C1022_ProceedOpenUiNotify:
                    ProcessOpenUINotify(notification.GetData<C1022_ProceedOpenUiNotifyMessage>());    
                    break;

                case (int)ProtoExplore.ProtoExplore.C1030_ExplorePanelResp://探索市集面板
                    ProcessSearchShopPanel(notification.GetData<C1030_ExplorePanelRespMessage>());
                    break;
                case (int)ProtoExplore.ProtoExplore.C1031_ExploreDoneResp://探索市集结果
                    ProcessSearchShopDone(notification.GetData<C1031_ExploreDoneRespMessage>());
                    break;
                case (int)ProtoExplore.ProtoExplore.C1032_ExploreDetailResp://问号
                    ProcessSearchShopHelp(notification.GetData<C1032_ExploreDetailRespMessage>());
                    break;
                case (int)ProtoExplore.ProtoExplore.C1033_ExploreRewardPreviewResp://预览奖励物品
                    ProcessSearchShopRewardPreview(notification.GetData<C1033_ExploreRewardPreviewRespMessage>());
                    break;
                
            //投资理财
                case (int)ProtoGoldBody.ProtoGoldBody.C1050_GoldBodyPanelResp:
                    ProcessGoldBodyOpenMessage(notification.GetData<C1050_GoldBodyPanelRespMessage>());
                    break;
                case (int)ProtoGoldBody.ProtoGoldBody.C1052_GoldBodyEquPosUpgradeResp:
                    ProcessGoldBodyEquPosUpgrade(notification.GetData<C1052_GoldBodyEquPosUpgradeRespMessage>());
                    break;
                case (int)ProtoGoldBody.ProtoGoldBody.C1053_GoldBodyAttributeNotify:
                    ProcessGoldBodyUpAttribute(notification.GetData<C1053_GoldBodyAttributeNotifyMessage>());
                    break;
                case (int)ProtoGoldBody.ProtoGoldBody.C1054_GoldBodyDescResp:
                    ProcessGoldBodyDesc(notification.GetData<C1054_GoldBodyDescRespMessage>());
                    break;
                case (int)ProtoGoldBody.ProtoGoldBody.C1055_GoldBodyInjectExpResp:
                    ProcessGoldBodyInJectExp(notification.GetData<C1055_GoldBodyInjectExpRespMessage>());
                    break;
                case (int)ProtoGoldBody.ProtoGoldBody.C1056_GoldBodyEquipUpgradeInfoNotify:
                    ProcessGoldBodyUpdateEquip(notification.GetData<C1056_GoldBodyEquipUpgradeInfoNotifyMessage>());
                    break;
            //奖励大厅

                case (int)ProtoReward.ProtoReward.C1010_RewardFunctionNotify:
                    ProcessAwardMessage(notification.GetData<C1010_RewardFunctionNotifyMessage>());
                    break;
                
                case (int)ProtoReward.ProtoReward.C1011_RewardResp:
                    ProcessAwardListMessage(notification.GetData<C1011_RewardRespMessage>());
                    break;
            
                case (int)ProtoReward.ProtoReward.C1012_RewardPanelReq:
                    ProcessAwardFunMessage(notification.GetData<C1012_RewardPanelReqMessage>());
                    break;
                case (int)ProtoReward.ProtoReward.C1013_RewardLevelPanelResp:
                    //领取等级
                    ProcessUpgradeMessage(notification.GetData<C1013_RewardLevelPanelRespMessage>());
                    break;
                case (int)ProtoReward.ProtoReward.C1014_RewardOnlinePanelResp:
                    //领取在线奖励
                    ProcessOnlineMessage(notification.GetData<C1014_RewardOnlinePanelRespMessage>());
                    break;
                case (int)ProtoReward.ProtoReward.C1015_RewardCodePanelResp:
                    //兑换码
                    ProcessExchangMessage(notification.GetData<C1015_RewardCodePanelRespMessage>());
                    break;
                case (int)ProtoReward.ProtoReward.C1016_RewardAchievePanelResp:
                    ProcessAchieveMessage(notification.GetData<C1016_RewardAchievePanelRespMessage>());
                    break;
                case (int)ProtoReward.ProtoReward.C1017_RewardOpenNotify:
                    ProcessAwardTab(notification.GetData<C1017_RewardOpenNotifyMessage>());
                    break;
                case (int)ProtoReward.ProtoReward.C1018_RewardAchieveReachNotify:
                    //领取成就
                    ProcessAchievementTIP(notification.GetData<C1018_RewardAchieveReachNotifyMessage>());
                    break;

            // 王者精华
                case (int)ProtoOffline.ProtoOffline.C0980_OfflineExpPanelResp:
                    ProcessOffLineMessage(notification.GetData<C0980_OfflineExpPanelRespMessage>());
                    break;
                case (int)ProtoRevovery.ProtoRevovery.C0983_RecoveryPanelResp:
                    // Two ProcessRetrieveMessage overloads exist. Which one runs depends on the
                    // message type: C0983 opens the retrieve panel, while C0984 below checks a
                    // result code first.
                    ProcessRetrieveMessage(notification.GetData<C0983_RecoveryPanelRespMessage>());
                    break;
                case (int)ProtoOffline.ProtoOffline.C0981_OfflineExpReceiveResp:
                     ProcessOffLineGetExpMessage(notification.GetData<C0981_OfflineExpReceiveRespMessage>());
                    break;
                case (int)ProtoRevovery.ProtoRevovery.C0985_RecoveryAllResp:
                    ProcessOneKeyRetrieveMessage(notification.GetData<C0985_RecoveryAllRespMessage>());
                    break;
                case (int)ProtoRevovery.ProtoRevovery.C0984_RecoveryResp:
                    ProcessRetrieveMessage(notification.GetData<C0984_RecoveryRespMessage>());
                    break;

            //----------------竞拍大厅-----------------//

                case (int)ProtoLottery.ProtoLottery.C0935_LotteryPanelResp://活动竞拍界面打开
                    ProcessTurntableRespMessage(notification.GetData<C0935_LotteryPanelRespMessage>());
                    break;
                case (int)ProtoLottery.ProtoLottery.C0936_LotteryDoneResp://活动竞拍提交
                    ProcessTurntableDone(notification.GetData<C0936_LotteryDoneRespMessage>());
                    break;
                case (int)ProtoLottery.ProtoLottery.C0937_LotteryRuleResp://活动竞拍详细规则
                    ProcessTurntableRespRule(notification.GetData<C0937_LotteryRuleRespMessage>());
                    break;
                case (int)ProtoLottery.ProtoLottery.C0938_LotteryRewardResp://活动竞拍排行奖励
                    ProcessTurntableRespRewardRank(notification.GetData<C0938_LotteryRewardRespMessage>());
                    break;
                case (int)ProtoLottery.ProtoLottery.C0939_LotteryPrepareResp://正式竞拍轮盘
                    ProcessTurntableRespLottery(notification.GetData<C0939_LotteryPrepareRespMessage>());
                    break;
                
            //----------------拍卖行-----------------//
            //普通拍卖通告消息  
                case (int)ProtoAuction.ProtoAuction.C0850_AuctionInfoNotify:
                        ProcessAuctionMessage(notification.GetData<C0850_AuctionInfoNotifyMessage>());
                    break;
            //查看摊位返回响应  
                case (int)ProtoAuction.ProtoAuction.C0851_AuctionQueryResp:
                    ProcessViewBoothMessage(notification.GetData<C0851_AuctionQueryRespMessage>());
                    break;
            //我的摊位返回响应    
                case (int)ProtoAuction.ProtoAuction.C0853_AuctionMyselfResp:
                        ProcessMySelfAuctionMessage(notification.GetData<C0853_AuctionMyselfRespMessage>());
                    break;
            //下架返回响应    
                case (int)ProtoAuction.ProtoAuction.C0855_AuctionDownResp:
                    ProcessDownAuctionMessage(notification.GetData<C0855_AuctionDownRespMessage>());
                    break;
            // 购买返回响应  
                case (int)ProtoAuction.ProtoAuction.C0852_AuctionBuyResp:
                    ProcessBuyItemMessage(notification.GetData<C0852_AuctionBuyRespMessage>());
                    break;
            //上架响应
                case (int)ProtoAuction.ProtoAuction.C0854_AuctionUpResp:
                        ProcessAddAuctionItemMessage(notification.GetData<C0854_AuctionUpRespMessage>());
                    break;
            //吆喝 
                case (int)ProtoAuction.ProtoAuction.C0856_AuctionYellResp:
                        ProcessAuctionYellMessage(notification.GetData<C0856_AuctionYellRespMessage>());
                    break;
            //查询指定道具
                case (int)ProtoAuction.ProtoAuction.C0857_AuctionQueryNotify:
                        ProcessAuctionNotifyOpenMessage(notification.GetData<C0857_AuctionQueryNotifyMessage>());
                    break;
            //----------------军衔-----------------//
                case (int)ProtoGrade.ProtoGrade.C0770_GradeDataNotify:
                    ProcessArmyRankData(notification.GetData<C0770_GradeDataNotifyMessage>());
                    break;

                case (int)ProtoGrade.ProtoGrade.C0771_GradeResp:
                    ProcessRolePlayerCurArmyRankData(notification.GetData<C0771_GradeRespMessage>());
                    break;
    
                case (int)ProtoGrade.ProtoGrade.C0772_GradeLevelUpResp:
                    ProcessArmyRankLevelUp(notification.GetData<C0772_GradeLevelUpRespMessage>());
                    break;
    
                case (int)ProtoGrade.ProtoGrade.C0773_GradeInfoNotify:
                    ProcessOtherPlayerRankChanged(notification.GetData<C0773_GradeInfoNotifyMessage>());
                    break;

            //----------------神器-----------------//
                case (int)ProtoPuzzle.ProtoPuzzle.C0880_PuzzleInfoResp:
                    ProcessInitialCardData(notification.GetData<C0880_PuzzleInfoRespMessage>());
                    break;
                case (int)ProtoPuzzle.ProtoPuzzle.C0881_PuzzleLevelUpResp:
                    ProcessCardInfoData(notification.GetData<C0881_PuzzleLevelUpRespMessage>());
                    break;
                case (int)ProtoPuzzle.ProtoPuzzle.C0882_PuzzleListNotify:
                    ProcessPuzzleInfoData(notification.GetData<C0882_PuzzleListNotifyMessage>());
                    break;
                case (int)ProtoSeance.ProtoSeance.C0870_SeancePanelResp:
                    ProcessSeancePanelData(notification.GetData<C0870_SeancePanelRespMessage>());
                    break;
                case (int)ProtoSeance.ProtoSeance.C0871_SeanceChoiceResp:
                    ProcessLungFlushData(notification.GetData<C0871_SeanceChoiceRespMessage>());
                    break;
                case (int)ProtoPuzzle.ProtoPuzzle.C0883_PuzzleAllAttrResp:
                    ProcessPuzzleTotalAttrInfo(notification.GetData<C0883_PuzzleAllAttrRespMessage>());
                    break;
                case (int)ProtoPuzzle.ProtoPuzzle.C0884_PuzzlePointLevelUpResp:
                    ProcessPuzzleToNotetoBar(notification.GetData<C0884_PuzzlePointLevelUpRespMessage>());
                    break;
                case (int)ProtoSeance.ProtoSeance.C0872_SeanceBuyNumResp:
                    ProcessBuySeanceTen(notification.GetData<C0872_SeanceBuyNumRespMessage>());
                    break;

            //----------------翅膀-----------------//
                case (int)ProtoWing.ProtoWing.C0445_WingShapeActivateResp:
                    {
                        ProcessWingShapeActiveMessage(notification.GetData<C0445_WingShapeActivateRespMessage>());
                    }
                    break;
                case (int)ProtoWing.ProtoWing.C0444_WingShapeChangeResp:
                    {
                        ProcessWingShapeChangeMessage(notification.GetData<C0444_WingShapeChangeRespMessage>());
                    }
                    break;
                case (int)ProtoWing.ProtoWing.C0443_WingShapePanelResp:
                    {
                        ProcessWingShapePanelMessage(notification.GetData<C0443_WingShapePanelRespMessage>());
                    }
                    break;
                case (int)ProtoWing.ProtoWing.C0442_WingTrainResp:
                    {
                        ProcessWingTrainMessage(notification.GetData<C0442_WingTrainRespMessage>());
                    }
                    break;
                case (int)ProtoWing.ProtoWing.C0441_WingTrainPanelResp:
                    {
                        ProcessWingTrainPanelMessage(notification.GetData<C0441_WingTrainPanelRespMessage>());
                    }
                    break;
            //----------------坐骑-----------------//
                case (int)ProtoMount.ProtoMount.C0750_MountTrainPanelResp:
                    {
                        ProcessMountTrainPanelMessage(notification.GetData<C0750_MountTrainPanelRespMessage>());
                    }
                    break;
                case (int)ProtoMount.ProtoMount.C0751_MountTrainResp:
                    {
                        ProcessMountTrainMessage(notification.GetData<C0751_MountTrainRespMessage>());
                    }
                    break;
                case (int)ProtoMount.ProtoMount.C0752_MountShapePanelResp:
                    {
                        ProcessMountShapePanelMessage(notification.GetData<C0752_MountShapePanelRespMessage>());
                    }
                    break;
                case (int)ProtoMount.ProtoMount.C0753_MountShapeChangeResp:
                    {
                        ProcessMountShapeChangeMessage(notification.GetData<C0753_MountShapeChangeRespMessage>());
                    }
                    break;
                case (int)ProtoMount.ProtoMount.C0754_MountShapeActivateResp:
                    {
                        ProcessMountShapeActiveMessage(notification.GetData<C0754_MountShapeActivateRespMessage>());
                    }
                    break;
                case (int)ProtoMount.ProtoMount.C0756_MountNotify:
                    {
                        ProcessMountRideMessage(notification.GetData<C0756_MountNotifyMessage>());
                    }
                    break;
                case (int)ProtoMount.ProtoMount.C0757_MountSeatNotify:
                    {
                        ProcessMountSeatNotify(notification.GetData<C0757_MountSeatNotifyMessage>());
                    }
                    break;
                case (int)ProtoMount.ProtoMount.C0759_MountBusOutResp:
                    {
                        ProcessMountBusAllOff(notification.GetData<C0759_MountBusOutRespMessage>());
                    }
                    break;
            //wardrobe
                case (int)ProtoWardrobe.ProtoWardrobe.C1420_WardrobeNotify:
                    ProcessWardrobePanel(notification.GetData<C1420_WardrobeNotifyMessage>());
                    break;
                case (int)ProtoWardrobe.ProtoWardrobe.C1421_WardrobeUpgradeResp:
                    ProcessWardrobeLevelup(notification.GetData<C1421_WardrobeUpgradeRespMessage>());
                    break;
                case (int)ProtoWardrobe.ProtoWardrobe.C1422_WardrobeChangeResp:
                    ProcessWardrobeChange(notification.GetData<C1422_WardrobeChangeRespMessage>());
                    break;
                case (int)ProtoWardrobe.ProtoWardrobe.C1423_WardrobeUnlockResp:
                    ProcessWardrobeUnlock(notification.GetData<C1423_WardrobeUnlockRespMessage>());
                    break;
                case (int)ProtoWardrobe.ProtoWardrobe.C1424_WardrobeAttrPanelResp:
                    ProcessWardrobeAttri(notification.GetData<C1424_WardrobeAttrPanelRespMessage>());
                    break;
                case (int)ProtoWardrobe.ProtoWardrobe.C1425_WardrobeHelpResp:
                    ProcessWardrobeHelp(notification.GetData<C1425_WardrobeHelpRespMessage>());
                    break;
            //----------------sign-----------------//
            //签到界面消息  
                case (int)ProtoSign.ProtoSign.C0910_SignPanelResp:
                    ProcessSignPanelMessage(notification.GetData<C0910_SignPanelRespMessage>());
                    break;
            //签到返回消息    
                case (int)ProtoSign.ProtoSign.C0911_SignResp:
                    ProcessSignMessage(notification.GetData<C0911_SignRespMessage>());
                    break;
            //领取奖励返回    
                case (int)ProtoSign.ProtoSign.C0912_SignRewardResp:
                    ProcessSignAwardMessage(notification.GetData<C0912_SignRewardRespMessage>());
                    break;
            //----------------genius-----------------//
            // 客户端 天赋面板信息
                case (int)ProtoGenius.ProtoGenius.C0920_GeniusPanelNotify:
                    ProcessGeniusDataMessage(notification.GetData<C0920_GeniusPanelNotifyMessage>());
                    break;
            // 天赋学习
                case (int)ProtoGenius.ProtoGenius.C0921_GeniusStudyResp:
                    ProcessGeniusStudyMessage(notification.GetData<C0921_GeniusStudyRespMessage>());
                    break;
            //  天赋技能CD
                case (int)ProtoGenius.ProtoGenius.C0922_GeniusImpactSkillNotify:
                    ProcessGeniusSkillUpdate(notification.GetData<C0922_GeniusImpactSkillNotifyMessage>());
                    break;
            //  洗点
                case (int)ProtoGenius.ProtoGenius.C0923_GeniusResetResp:
                    ProcessGeniusReset(notification.GetData<C0923_GeniusResetRespMessage>());
                    break;
            //  激活方案
                case (int)ProtoGenius.ProtoGenius.C0924_GeniusActivePageResp:
                    ProcessGeniusActivePage(notification.GetData<C0924_GeniusActivePageRespMessage>());
                    break;
            //  使用方案
                case (int)ProtoGenius.ProtoGenius.C0925_GeniusUsePageResp:
                    ProcessGeniusUsePage(notification.GetData<C0925_GeniusUsePageRespMessage>());
                    break;
            //  转职方案更新
                case (int)ProtoGenius.ProtoGenius.C0926_GeniusTransitNotify:
                    ProcessGeniusNewTransitPage(notification.GetData<C0926_GeniusPanelNotifyMessage>());
                    break;

            //----------------查看他人-----------------//
            //查看他人  
                case (int)ProtoLook.ProtoLook.C1510_LookRoleResp:    
                    ProcessLookOther(notification.GetData<C1510_LookRoleRespMessage>());
                    break;
                // 　查看其他人的魂印
                case (int)ProtoLook.ProtoLook.C1511_LookShapeShiftingResp:
                    ProcessLookOtherSoul(notification.GetData<C1511_LookShapeShiftingRespMessage>());
                    break;
            // 查看其他人的伙伴
                case (int)ProtoLook.ProtoLook.C1512_LookPartnerResp:
                    ProcessLookOtherFellow(notification.GetData<C1512_LookPartnerRespMessage>());
                    break;
                //查看dui法器
                    case (int)ProtoLook.ProtoLook.C1513_LookAnqiResp:
                    ProcessLookOtherFaQi(notification.GetData<C1513_LookAnqiRespMessage>());
                    break;
                // 查看dui方的宠物
                case (int)ProtoLook.ProtoLook.C1514_LookImmortalResp:
                     ProcessLookOtherPets(notification.GetData<C1514_LookImmortalRespMessage>());
                    break;
            // 强者之路
                case (int)ProtoStrong.ProtoStrong.C1555_StrongPanelResp:
                    ProcessStrongPanel(notification.GetData<C1555_StrongPanelRespMessage>());
                    break;
                case (int)ProtoStrong.ProtoStrong.C1556_StrongCategoryDetailResp:
                    ProcessStrongDetail(notification.GetData<C1556_StrongCategoryDetailRespMessage>());
                    break;
            // 嘉年华
                case (int)ProtoCarnival.ProtoCarnival.C0929_CarnivalReachResp:
                    ProcessCarnivalReach(notification.GetData<C0929_CarnivalReachRespMessage>());
                    break;
                case (int)ProtoCarnival.ProtoCarnival.C0930_CarnivalPanelResp:
                     ProcessCarnivalPanel(notification.GetData<C0930_CarnivalPanelRespMessage>());
                    break;
                case (int)ProtoCarnival.ProtoCarnival.C0931_CarnivalDetailResp:
                    ProcessCarnivalDetail(notification.GetData<C0931_CarnivalDetailRespMessage>());
                    break;
                case (int)ProtoCarnival.ProtoCarnival.C0932_CarnivalAwardResp:
                    ProcessCarnivalAllAward(notification.GetData<C0932_CarnivalAwardRespMessage>());
                    break;
                case (int)ProtoCarnival.ProtoCarnival.C0933_CarnivalReachAwardResp:
                    ProcessCarnivalReachAward(notification.GetData<C0933_CarnivalReachAwardRespMessage>());
                    break;
                case (int)ProtoCarnival.ProtoCarnival.C0934_CarnivalRankResp:
                     ProcessCarnivalRankPanel(notification.GetData<C0934_CarnivalRankRespMessage>());
                    break;
                // 名人堂
                case (int)ProtoHallOfFame.ProtoHallOfFame.C0714_HallOfFameHistoryRankResp:
                    ProcessHistoryHallPanelInfo(notification.GetData<C0714_HallOfFameHistoryRankRespMessage>());
                    break;
                case (int)ProtoHallOfFame.ProtoHallOfFame.C0715_HallOfFameMyRankResp:
                    ProcessHallHistoryRankSelf(notification.GetData<C0715_HallOfFameMyRankRespMessage>());
                    break;
                case (int)ProtoHallOfFame.ProtoHallOfFame.C0713_HallOfFameWorshipResp:
                    ProcessHallWorship(notification.GetData<C0713_HallOfFameWorshipRespMessage>());
                    break;
                //红包
                case (int)ProtoRedPackets.ProtoRedPackets.C0720_RedPacketsPanelResp:
                {
                    // All four red packet cases call the red envelope module with a different
                    // target and the raw message; the module decides what to show.
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRedEnvalope.MODULE_ID, 
                        XBModuleDefine.DefineRedEnvalope.UI_MAIN, 
                        notification.GetData<C0720_RedPacketsPanelRespMessage>());
                }
                    break;
                case (int)ProtoRedPackets.ProtoRedPackets.C0723_RedPacketsRobResp:
                {
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRedEnvalope.MODULE_ID,
                        XBModuleDefine.DefineRedEnvalope.UI_SEEGRANT,
                        notification.GetData<C0723_RedPacketsRobRespMessage>());
                }
                    break;
                case (int)ProtoRedPackets.ProtoRedPackets.C0721_RedPacketsGiveResp:
                {
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRedEnvalope.MODULE_ID,
                        XBModuleDefine.DefineRedEnvalope.UI_REDENVALOPE,
                        notification.GetData<C0721_RedPacketsGiveRespMessage>());
                }
                    break;
                case (int)ProtoRedPackets.ProtoRedPackets.C0722_RedPacketsGiveNotify:
                {
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRedEnvalope.MODULE_ID,
                        XBModuleDefine.DefineRedEnvalope.UI_REDENVALOPE,
                        notification.GetData<C0722_RedPacketsGiveNotifyMessage>());
                }
                    break;
            // 充值
                case (int)ProtoCharge.ProtoCharge.C2801_ChargeMoneyListRespMessage:
                {
                    // When the plaza main UI is already open, the charge list only refreshes it.
                    // Otherwise the list opens the plaza with the same data.
                    if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlaza.MODULE_ID, XBModuleDefine.DefinePlaza.UI_MAIN))
                    {
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlaza.MODULE_ID,
                        XBModuleDefine.DefinePlaza.REFRESH_RECHARGE,
                        notification.GetData<C2801_ChargeMoneyListRespMessage>());    
                        // This return leaves the method before the processed check at the end, so
                        // MarkUsed is not called for this message on this path, while the OpenUI
                        // branch below reaches it through break.
                        return;
                    }
                    else
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePlaza.MODULE_ID,
                                                                XBModuleDefine.DefinePlaza.UI_MAIN,
                                                                notification.GetData<C2801_ChargeMoneyListRespMessage>());
                    }
                    
                }
                    break;
                case (int)ProtoCharge.ProtoCharge.C2802_ChargeFastRechargeRespMessage:{
                    // A failed fast recharge shows its info text, and a successful one hands the
                    // message to the plaza for the SDK payment step; see ProcessRechargeSdkPay.
                    ProcessRechargeSdkPay(notification.GetData<C2802_ChargeFastRechargeRespMessage>());
                }break;
                case (int)ProtoCharge.ProtoCharge.C2803_ChargeCallbackRespMessage:{
                    ProcessRechargePayCallBack(notification.GetData<C2803_ChargeCallbackRespMessage>());
                }break;

                case (int)ProtoCharge.ProtoCharge.C2804_ChargeRefreshTokenNotifyMessage:{
                    ProcessRefeshTockenNotify(notification.GetData<C2804_ChargeRefreshTokenNotifyMessage>());
                }break;
                case (int)ProtoCharge.ProtoCharge.C2805_ChargePrepBuyGoodsRespMessage:{
                    // Builds the argument array for the SDK payment call from the prepared
                    // purchase; see ProtoChargeBugGoods.
                    ProtoChargeBugGoods(notification.GetData<C2805_ChargePrepBuyGoodsRespMessage>());
                }break;
                
                case (int)ProtoCharge.ProtoCharge.C2905_MarketConsumeRespMessage:{
                    ProtoMarkteComsume(notification.GetData<C2905_MarketConsumeRespMessage>());
                }break;

                //角色名字修改回复消息
                case (int)ProtoRole.ProtoRole.C1561_RoleChangeNameRespMessage:
                {
                    ProcessReNameResp(notification.GetData<C1561_RoleChangeNameRespMessage>());
                }break;
                //角色名字修改
                case (int)ProtoRole.ProtoRole.C1562_RoleChangeNewNameNotifyMessage:
                {
                    // Rename notice for any role. The local role is matched by comparing the
                    // numeric roleId's string form with RolePlayer.RoleId.
                    ProtoRole.C1562_RoleChangeNewNameNotifyMessage msg =
                        notification.GetData<C1562_RoleChangeNewNameNotifyMessage>();
                        
                    if (msg.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
                    {
                        // The new name is read through a second GetData call rather than through
                        // msg. Only the local role's name changes on this branch.
                        RoleCharacter.GetInstance().RolePlayer.ChangeName(notification.GetData<C1562_RoleChangeNewNameNotifyMessage>().roleName);
                    }
                    else
                    {
                        // Other players are renamed only when their actor is loaded. The HUD name
                        // update below is sent in either case.
                        XBActorCharacter charcter = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, msg.roleId.ToString());
                        if (charcter != null)
                        {
                            charcter.ActorModel.ChangeName(msg.roleName);
                        }
                        // The HUD command takes one string in the form roleId&roleName&0. For
                        // roleId 1001 and the name Ann, for example, it sends 1001&Ann&0.
                        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(
                                XBModuleDefine.DefineCharacterHud.MODULE_ID,
                                XBModuleDefine.DefineCharacterHud.OP_SET_SCREEN_PLAYERNAME,
                                string.Format("{0}&{1}&{2}", msg.roleId, msg.roleName, 0)));
                    }
                }
                    break;
                //角色改名回复
                case (int)ProtoRole.ProtoRole.C1563_RoleCreateNameRespMessage:
                {
                    var msg = notification.GetData<C1563_RoleCreateNameRespMessage>();
                    // Only a successful result closes the new-name panel and applies the name.
                    // Otherwise the panel stays open for another attempt.
                    if (msg.result == (int)EResultType.ResultOK)
                    {
                        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.NEW_NAME_UI);
                        RoleCharacter.GetInstance().RolePlayer.ChangeName(msg.roleName);
                    }
                    // The info text is shown whenever it is non-empty, so a success message and a
                    // failure reason both reach the player.
                    if (!string.IsNullOrEmpty(msg.info))
                    {
                        AlertHelper.Text(msg.info, 3);
                    }
                }
                    break;
                //消息提示框    
                case (int)ProtoRole.ProtoRole.C1564_RolePopupResp:
                {
                    // The role popup response carries nothing that is read here; it only opens the
                    // new-name panel.
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.NEW_NAME_UI);
                }
                    break;
                case (int) ProtoRole.ProtoRole.C1566_GuideActiveResp:
                    // Marks the client-side guide condition carried in conditionValue as reached,
                    // so the guide system can continue from it.
                    PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient,
                        notification.GetData<C1566_GuideActiveRespMessage>().conditionValue, true);
                    break;
                //推荐礼包
                case (int) ProtoRecommend.ProtoRecommend.C0995_RecommendPanelRespMessage:
                {
                    ProcessRecommendGiftPanel(notification.GetData<C0995_RecommendPanelRespMessage>());
                }break;
                case (int) ProtoRecommend.ProtoRecommend.C0996_RecommendBuyRespMessage:
                {
                    ProcessRecommendGiftBuy(notification.GetData<C0996_RecommendBuyRespMessage>());
                }break;
                //测试客户端网络延迟消息
                case (int) ProtoClientNetDelay.ProtoClientNetDelay.C3000_ClientNetDelayRespMessage:
                {
                    // Answers a latency probe with a C3002 report. The report carries the measured
                    // delay plus network type, local address, operating system, run time and
                    // device identifiers.
                    var msg = notification.GetData<C3000_ClientNetDelayRespMessage>();
                    C3002_ClientTargetReqMessage msg3002 = new C3002_ClientTargetReqMessage();
                    msg3002.delay = msg.netdelayTime;
                    // The network type and local IP are filled in only for LAN and carrier
                    // connections. When the device reports no reachability, both fields stay at
                    // their defaults.
                    if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                    {
                        msg3002.netType =  "WIFI";
                        msg3002.localIp =  Network.player.ipAddress;
                    }
                    else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                    {
                        msg3002.netType = "4G";
                        // On a carrier network the address is resolved from the host's own DNS
                        // entry, and the last entry in AddressList is taken as the local IP.
                        string hostName = Dns.GetHostName();
                        IPHostEntry IpEntry = Dns.GetHostEntry(hostName);
                        IPAddress[] addr = IpEntry.AddressList;
                        msg3002.localIp = addr[addr.Length - 1].ToString();
                    }
                    // Code and resource versions are sent as the string 1, and the phone type as
                    // the fixed text none.
                    msg3002.codeVersion = 1.ToString();
                    msg3002.resVersion = 1.ToString();
                    msg3002.phoneType = "none";
                    msg3002.osType = SystemInfo.operatingSystem;
                    // Seconds since the application started, with the fraction dropped by the int
                    // cast: 125.8 seconds becomes 125.
                    msg3002.runTimes = (int)Time.realtimeSinceStartup;
                    msg3002.imei = NORDEVEXGatewayCmdBase.imei;
                    msg3002.idfa = SystemInfo.deviceUniqueIdentifier;
                    msg3002.macAddress = NORDEVEXGatewayCmdBase.mac;
                    // Command id 3002 matches the C3002 payload set on the next line; the id and
                    // payload type must agree for the server to parse it.
                    Notification nMsg = GameServerHelper.GetInstance().GetMessage(3002);
                    nMsg.SetData(msg3002);
                    GameServerHelper.GetInstance().SendMessage(nMsg);
                }break;
                case (int) ProtoClientNetDelay.ProtoClientNetDelay.C3001_ClientNetDelayReq:
                {
                     // A server-initiated probe is answered by sending an empty C3000 request with
                     // command id 3000, which starts the round trip handled by the case above.
                     C3000_ClientNetDelayReqMessage msg = new C3000_ClientNetDelayReqMessage();
                     Notification nMsg = GameServerHelper.GetInstance().GetMessage(3000);
                     nMsg.SetData(msg);
                    GameServerHelper.GetInstance().SendMessage(nMsg);
                }break;
                
                case (int)ProtoTanBao.ProtoTanBao.C1025_TanBaoListResp:
                {   //夺宝列表请求回复
                    var msg = notification.GetData<C1025_TanBaoListRespMessage>();
                    // ProcessTreasure opens the treasure list UI only if it is not already open,
                    // so a repeated list reply does not stack panels.
                    ProcessTreasure(msg);
                }
                    break;
                case (int)ProtoTanBao.ProtoTanBao.C1026_TanBaoDetailResp:
                {   //查看历史纪录
                    var msg = notification.GetData<C1026_TanBaoDetailRespMessage>();
                    ProcessTreasureDetail(msg);
                }
                    break;
                case (int)ProtoTanBao.ProtoTanBao.C1027_TanBaoPrepareResp:
                {   //参与
                    var msg = notification.GetData<C1027_TanBaoPrepareRespMessage>();
                    ProcessTreasurePrepare(msg);
                }
                    break;
                case (int)ProtoTanBao.ProtoTanBao.C1028_TanBaoDoneResp:
                {   //获取结果
                    var msg = notification.GetData<C1028_TanBaoDoneRespMessage>();
                    // Failures are reported with the info text. A successful result does nothing
                    // further here.
                    if(msg.status != (int)EResultType.ResultOK)
                        AlertHelper.Text(msg.info, 3);
                }
                    break;
                case (int)ProtoTanBao.ProtoTanBao.C1029_TanBaoExtraRewardResp:
                {   //领取额外奖励
                    var msg = notification.GetData<C1029_TanBaoExtraRewardRespMessage>();
                    // The failure text is shown, but ProcessTreasureExtraReward still runs for
                    // every status; it forwards the message only when the treasure UI is open.
                    if(msg.status != (int)EResultType.ResultOK)
                        AlertHelper.Text(msg.info, 3);
                    ProcessTreasureExtraReward(msg);
                }
                    break;
            case (int)ProtoLucky.ProtoLucky.C1752_LuckyDivinePanelRespMessage:
            {//诸天神明界面
                ProcessDivinePanel(notification.GetData<C1752_LuckyDivinePanelRespMessage>());
            }break;
            case (int)ProtoLucky.ProtoLucky.C1753_LuckyDivineDoneRespMessage:
            {//究极神谕返回
                ProcessOpenDivineDone(notification.GetData<C1753_LuckyDivineDoneRespMessage>());
            }break;
            case (int) ProtoQueen.ProtoQueen.C0940_QueenDataNotifyMessage:
            {   //王座数据基础通知，仅自动重置时发送
                // The queen notices go to the Huangfei module with commands 0, 1 and 2, in place
                // of named command constants.
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHuangfei.MODULE_ID,
                    0,
                    notification.GetData<C0940_QueenDataNotifyMessage>());
            }
                break;
            // 王座界面协议返回数据
            case (int) ProtoQueen.ProtoQueen.C0941_QueenDataRespMessage:
            {   //玩家打开王座界面-- 获取王座数据
                ProcessQueenPanel(notification.GetData<C0941_QueenDataRespMessage>());
            }
                break;
            case (int) ProtoQueen.ProtoQueen.C0942_QueenFeelRespMessage:
            {   //个人关系变更请求回调
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHuangfei.MODULE_ID,
                    1,
                    notification.GetData<C0942_QueenFeelRespMessage>());
            }
                break;
            case (int) ProtoQueen.ProtoQueen.C0943_QueenGiftRespMessage:
            {   //列表赠送回调
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHuangfei.MODULE_ID,
                    2,
                    notification.GetData<C0943_QueenGiftRespMessage>());
            }
                break;
            // This case and the next use literal command values. A notification with CommandId
            // -1500 reaches here and opens panel 0 of the life skill module with the camp panel
            // data.
            case 1500:
            {   //立场界面
                var resp = notification.GetData<C1500_CampPanelRespMessage>();
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLifeSkill.MODULE_ID,
                    0, resp);
            }
                break;
            case 1502:
            {   //立场变更通知
                var resp = notification.GetData<C1502_CampChangedNotifyMessage>();
                // The actor is looked up with the role type sent in the message. An actor that is
                // not loaded is skipped, so its camp is not updated here.
                var item = XBCharacterManager.GetInstance().GetValidActor((XBActorType) resp.roleType,
                    resp.roleId.ToString());
                if (item != null)
                {
                    item.ActorModel.ActorCamp = resp.campId;
                }
            }
                break;
            case (int) ProtoTrain.ProtoTrain.C1755_TrainListRespMessage:
            {//修改 七十二技能养成清单
                // The whole train list from the response replaces what GeniusManager holds through
                // Upgrade.
                GeniusManager.GetInstance().Upgrade(notification.GetData<C1755_TrainListRespMessage>().baseItems);
            }break;
            case (int) ProtoTrain.ProtoTrain.C1756_TrainDetailRespMessage:
            {//单个技能养成技能详情
                GeniusManager.GetInstance().UpDate(notification.GetData<C1756_TrainDetailRespMessage>());
            }break;
            case (int) ProtoTrain.ProtoTrain.C1757_TrainTrainRespMessage:
            {//返回养成结果
                // A result of 0 shows the info text. Any other value is treated as success and
                // passed to GeniusManager.
                if(notification.GetData<C1757_TrainTrainRespMessage>().result == 0)
                {
                    AlertHelper.Text(notification.GetData<C1757_TrainTrainRespMessage>().info, 3);
                }
                else
                {
                    GeniusManager.GetInstance().UpUpgradeTrainEvt(notification.GetData<C1757_TrainTrainRespMessage>());
                }
            }break;
            
            case (int)ProtoGoldHero.ProtoGoldHero.C1600_GoldHeroPanelRespMessage:
            {
                ProcessGoldHeroPanel(notification.GetData<C1600_GoldHeroPanelRespMessage>());
            }
                break;
            case (int)ProtoGoldHero.ProtoGoldHero.C1601_GoldHeroRoleNumRespMessage:
            {
                ProcessGoldHeroNumUpdate(notification.GetData<C1601_GoldHeroRoleNumRespMessage>());
            }
                break;
            case (int)ProtoGoldHero.ProtoGoldHero.C1602_GoldHeroQuestionNotifyMessage:
            {
                ProcessGoldHeroQuestion(notification.GetData<C1602_GoldHeroQuestionNotifyMessage>());
            }
                break;
            case (int)ProtoGoldHero.ProtoGoldHero.C1603_GoldHeroAnswerNotifyMessage:
            {
                ProcessGoldHeroAnswer(notification.GetData<C1603_GoldHeroAnswerNotifyMessage>());
            }
                break;
            case (int)ProtoGoldHero.ProtoGoldHero.C1604_GoldHeroDescRespMessage:
            {
                ProcessGoldHeroHelp(notification.GetData<C1604_GoldHeroDescRespMessage>());
            }
                break;
            
            case (int) ProtoTransit.ProtoTransit.C2630_TransitPanelRespMessage:
            {
                ProcessTransitPanel(notification.GetData<C2630_TransitPanelRespMessage>());
            }
                break;
            case (int) ProtoTransit.ProtoTransit.C2631_TransitTransferRespMessage:
            {
                ProcessTransitTransferResult(notification.GetData<C2631_TransitTransferRespMessage>());        
            }
                break;
            // The break sits inside the braces here, which C# accepts just as well as a break
            // after them.
            case (int)ProtoSkill.ProtoSkill.C1121_SkillReplaceNotifyMessage:
            {
                ProcessSkillReplace(notification.GetData<C1121_SkillReplaceNotifyMessage>());
                break;
            }
            case (int) ProtoSicbo.ProtoSicbo.C1746_SicboPanelRespMessage:
            {
                ProcessOpenGamble(notification.GetData<C1746_SicboPanelRespMessage>());
            }
                break;
            case (int) ProtoSicbo.ProtoSicbo.C1747_SicboPrepareRespMessage:
            {
                // ProcessGamble expects the bet panel to be open, because it casts the opened UI
                // and calls Result on it.
                ProcessGamble(notification.GetData<C1747_SicboPrepareRespMessage>());
                break;
            }
            case (int) ProtoSicbo.ProtoSicbo.C1748_SicboDoneRespMessage:
            {
                ProcessOpenGambleTips(notification.GetData<C1748_SicboDoneRespMessage>());
                break;
            }
            case (int) ProtoSquareDance.ProtoSquareDance.C1743_SquareDancePanelRespMessage:
            {
                ProcessSquareDancePanel(notification.GetData<C1743_SquareDancePanelRespMessage>());
            }
                break;
            case (int) ProtoSquareDance.ProtoSquareDance.C1744_SquareDanceDoneRespMessage:
            {
                ProcessSquareDanceDone(notification.GetData<C1744_SquareDanceDoneRespMessage>());  
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1610_TeamBattlePanelRespMessage:
            {
                ProcessTeamBattlePanel(notification.GetData<C1610_TeamBattlePanelRespMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1611_TeamBattleRewardPanelRespMessage:
            {
                ProcessTeamBattleRewardPanel(notification.GetData<C1611_TeamBattleRewardPanelRespMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1612_TeamBattleDescPanelRespMessage:
            {
                ProcessTeamBattleDescPanel(notification.GetData<C1612_TeamBattleDescPanelRespMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1613_TeamBattleApplyRespMessage:
            {
                // This response type resolves to the ProcessTeamBattleDescPanel overload that
                // takes C1613, which handles the apply result, not the help panel.
                ProcessTeamBattleDescPanel(notification.GetData<C1613_TeamBattleApplyRespMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1614_TeamBattleApplyCancelRespMessage:
            {
                ProcessTeamBattleApplyCancel(notification.GetData<C1614_TeamBattleApplyCancelRespMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1615_TeamBattleScoreNotifyMessage:
            {
                ProcessTeamBattleScore(notification.GetData<C1615_TeamBattleScoreNotifyMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1616_TeamBattleEnterNotifyMessage:
            {
                ProcessTeamBattleEnter(notification.GetData<C1616_TeamBattleEnterNotifyMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1617_TeamBattleResultNotifyMessage:
            {
                ProcessTeamBattleResul(notification.GetData<C1617_TeamBattleResultNotifyMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1618_TeamBattleInspireRespMessage:
            {
                ProcessTeamBattleInspire(notification.GetData<C1618_TeamBattleInspireRespMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1619_TeamBattlePanelFinalRespMessage:
            {
                ProcessTeamBattlePanelFinal(notification.GetData<C1619_TeamBattlePanelFinalRespMessage>());
            }
                break;
            case (int) ProtoTeamBattle.ProtoTeamBattle.C1620_TeamBattleRoleRankRespMessage:
            {
                ProcessTeamBattleRoleRank(notification.GetData<C1620_TeamBattleRoleRankRespMessage>());
            }
                break;
            
            case (int)ProtoGoldOrder.ProtoGoldOrder.C1630_GoldOrderPanelRespMessage:
            {
                ProcessGoldOrderRewardPanel(notification.GetData<C1630_GoldOrderPanelRespMessage>());
            }break;
            
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1631_GoldOrderRewardListRespMessage:
            {
                ProcessGoldOrderRewardList(notification.GetData<C1631_GoldOrderRewardListRespMessage>());
            }
                break;
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1632_GoldOrderRewardRespMessage:
            {
                ProcessGoldOrderGetRewardResult(notification.GetData<C1632_GoldOrderRewardRespMessage>());    
            }
                break;
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1633_GoldOrderLookRewardRespMessage:
            {
                ProcessGoldOrderRewardPreview(notification.GetData<C1633_GoldOrderLookRewardRespMessage>());
            }
                break;
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1634_GoldOrderUpgradePanelRespMessage:
            {
                ProcessGoldOrderUpgradePanel(notification.GetData<C1634_GoldOrderUpgradePanelRespMessage>());
            }
                break;
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1635_GoldOrderUpgradeRespMessage:
            {
                ProcessGoldOrderUpgrade(notification.GetData<C1635_GoldOrderUpgradeRespMessage>());
            }
                break;
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1636_GoldOrderUpLevelPanelRespMessage:
            {
                ProcessGoldOrderLevelUpPanel(notification.GetData<C1636_GoldOrderUpLevelPanelRespMessage>());
            }
                break;
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1637_GoldOrderUpLevelRespMessage:
            {
                ProcessGoldOrderLevelUpResult(notification.GetData<C1637_GoldOrderUpLevelRespMessage>());
            }
                break;
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1638_GoldOrderQuestPanelRespMessage:
            {
                ProcessGoldOrderQuestPanel(notification.GetData<C1638_GoldOrderQuestPanelRespMessage>());
            }
                break;
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1639_GoldOrderQuestRespMessage:
            {
                ProcessGoldOrderQuestComplete(notification.GetData<C1639_GoldOrderQuestRespMessage>());
            }
                break;
            case (int) ProtoGoldOrder.ProtoGoldOrder.C1640_GoldOrderQuestGiftRespMessage:
            {
                ProcessGoldOrderQuestGift(notification.GetData<C1640_GoldOrderQuestGiftRespMessage>());
            }
                break;
                
            // Commands not listed here stay unprocessed and are not marked used, so other
            // MessageReceived subscribers can still handle them.
            default:
                processed = false;
                break;
            
            }

            // Only matched commands are marked used. If a handler throws, the catch below runs
            // first and the notification stays unmarked.
            if(processed)
                notification.MarkUsed();
        }
        catch(Exception exception)
        {
            // The null check only guards the log line. The exception object is logged in full so
            // the failing handler can be found.
            Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", notification != null ? notification.CommandId : 0, exception);
        }
    }
    //筛选动态菜单功能
    private void ProcessActiveMenuNotify(C0150_MenuListNotifyMessage pMsg)
    {
        // The manager's menu list is rebuilt first, so the role head UI reads the new list when it
        // is told to refresh with command 10. The refresh is sent only while the main UI is open.
        RoleHeadFunctionManager.GetInst().RefreshActiveMenuList(pMsg);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 10, null);
        }
    }
    //  权限开启
    private void ProcessActiveMenuUpdate(C0151_MenuUpdateNotifyMessage pMsg)
    {
        // showUnlockUI wins over popup. An item that sets both gets the unlock animation and never
        // the confirm alert.
        var menuItem = pMsg.menuItem;
        // The active menu list is updated and the role head module is sent command 18 before any
        // unlock display, whatever the item's flags are.
        RoleHeadFunctionManager.GetInst().UpdateActiveMenuList(pMsg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID,
            18, null);
        if (menuItem.showUnlockUI)
        {
            var info = new GameFunctionDataItem();
            info.iconId = menuItem.iconId;
            info.functionName = menuItem.menuName;
            info.des = string.Empty;
            info.functionId = menuItem.menuId;
            info.subFunctionId = menuItem.superiorMenuId;
            // Fly type 3 is the value this path always uses for the unlock function display. The
            // description is left empty and the parent menu id goes into subFunctionId.
            info.flyType = 3;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID,
                XBModuleDefine.DefineRoleHead.OP_OpenFunction, info);
        }
        else if (menuItem.popup)
        {
            // The popup flag on this message's item is cleared before the alert opens, so anything
            // that reads the same item later sees it as already shown.
            menuItem.popup = false;
            MenuOpenInAlert(menuItem);
        }
    }
    /// <summary>
    /// Stores the menu id so the confirm callback can send it, then shows a two-button alert. The
    /// title, body and button texts come from ManualLangCommon, and the body has the menu name
    /// inserted into its format string.
    /// </summary>
    public void MenuOpenInAlert(MenuItem pItem)
    {
        mMenuOpenId = pItem.menuId;
        var content = string.Format(ManualLangCommon.GetString(884), pItem.menuName);
        AlertHelper.openAlert(ManualLangCommon.GetString(883), content, ManualLangCommon.GetString(12004), SendGetDailyQuestInfo, ManualLangCommon.GetString(12005));
    }

    /// <summary>
    /// Confirm callback of MenuOpenInAlert. The data argument is ignored, and the menu id is taken
    /// from mMenuOpenId and sent as command 153.
    /// </summary>
    private void SendGetDailyQuestInfo(object data)
    {
        var resp = new C0153_MenuFuncReqMessage();
        resp.menuId = mMenuOpenId;
        Notification nMsg = GameServerHelper.GetInstance().GetMessage(153);
        nMsg.SetData(resp);
        GameServerHelper.GetInstance().SendMessage(nMsg);
    }

    private void ProcessActiveMenuRemove(C0152_MenuRemoveNotifyMessage pMsg)
    {
        // The menu entry is removed from the manager before the role head module is told with
        // command 19, so the UI redraws without it.
        RoleHeadFunctionManager.GetInst().RemoveItemInActiveMenuList(pMsg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 19, null);
    }

    private void ProcessActiveMenuHint(C0154_MenuTipsNotifyMessage pMsg)
    {
        // Menu tips are forwarded unchanged to the role head module's main function hint handler.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID,
             XBModuleDefine.DefineRoleHead.MainFunctionHint, pMsg);
    }

    #region 探索市集

    /// <summary>
    /// 探索市集->结果响应
    /// </summary>
    /// <param name="resp"></param>
    private void ProcessSearchShopDone(C1031_ExploreDoneRespMessage resp)
    {
        // The info text is always shown. The detail goes to the search shop and the anqi module
        // only when it is present.
        AlertHelper.Text(resp.info, 3);
        if (resp.detail != null)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSearchShop.MODULE_ID,
                 XBModuleDefine.DefineSearchShop.Op_Done, resp.detail);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAnQi.MODULE_ID, 1, null);
        }
        // Partner list and explore items are stored before any result is shown. When
        // DoActiveFellowRequest returns false, the result is shown at once; when it returns true,
        // DoShowExploreResult is not called here.
        SearchShopManager.GetInstance().SetPartnerList(resp.partnerId);
        SearchShopManager.GetInstance().SetExploreResult(resp.items);
        if (!SearchShopManager.GetInstance().DoActiveFellowRequest())
        {
            SearchShopManager.GetInstance().DoShowExploreResult();
        }
    }

    /// <summary>
    /// 探索市集->面板响应
    /// </summary>
    /// <param name="resp"></param>
    private void ProcessSearchShopPanel(C1030_ExplorePanelRespMessage resp)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSearchShop.MODULE_ID,
             XBModuleDefine.DefineSearchShop.UI_MAIN, resp);
    }

    /// <summary>
    /// 探索市集-> ？响应
    /// </summary>
    /// <param name="resp"></param>
    private void ProcessSearchShopHelp(C1032_ExploreDetailRespMessage resp)
    {
        // The help panel title comes from string 73099 and the body text from the server.
        HelpData msg = new HelpData();
        msg.setTitle(ManualLangCommon.GetString(73099));
        msg.setDes(resp.detail);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
             XBModuleDefine.DefineHelp.UI_MAIN, msg);
    }

    private void ProcessSearchShopRewardPreview(C1033_ExploreRewardPreviewRespMessage resp)
    {
        // Reward preview data goes straight to the search shop preview panel.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSearchShop.MODULE_ID,
             XBModuleDefine.DefineSearchShop.UI_PREVIEW, resp);
    }
    #endregion
    
    //处理公告
    private void ProcessNotify(C0020_StrNotifyMessage c0020_StrNotifyMessage)
    {
        // Only funType 1 is handled; it opens the leaderboard UI. Other function types are
        // ignored.
        if (c0020_StrNotifyMessage.funType == 1)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeaderBoard.MODULE_ID,
                 XBModuleDefine.DefineLeaderBoard.UI_Main, c0020_StrNotifyMessage);
            // beAuto additionally switches automatic fighting on after the leaderboard opens.
            if (c0020_StrNotifyMessage.beAuto)
            {
                AutoFightManager.GetInst().SetAutoFightState(true);
            }
        }
    }

    /// <summary>
    /// 处理打开网页消息
    /// </summary>
    private void ProcessWebViewOpen(C0022_WebViewOpenNotifyMessage pMsg)
    {
        // The platform app check applies only when the message asks for it and the SDK and
        // platform type match the tested values. If the app is missing, a tip is shown and no page
        // opens.
        if (pMsg.weixinInstalled && SDKConnecterRoot.SDKType == GameOperatorType.Tencent &&
            SDKConnecterRoot.sPlatformType == 1)
        {
            if (!WGPlatform.Instance.WGIsPlatformInstalled(ePlatform.ePlatform_Weixin))
            {
                AlertHelper.Text(ManualLangCommon.GetString(1001032), 3);
                return;
            }
        }

        // browserType 1 opens the URL through AndroidCommon. Any other value opens the SDK web
        // view, shows a loading indicator and schedules the follow-up URL.
        if (pMsg.browserType == 1)
        {
            AndroidCommon.CallMSDKURL(pMsg.url);
        }
        else
        {
            SDKConnecterRoot.CallSDKWebView(pMsg.url);
            AlertHelper.LoadingShow(2);
            Executors.RunOnCoroutine(WaitForOpenUrl(pMsg.url2));
        }
    }

    /// <summary>
    /// Opens url2 about one second after the first page, but only if the wait was not stretched.
    /// WaitForSeconds counts scaled time, so the real elapsed time is checked: resuming after 1.1
    /// real seconds opens url2, while resuming after 5 seconds, for example when the application
    /// was suspended, skips it.
    /// </summary>
    IEnumerator WaitForOpenUrl(string url2)
    {
        float gameTime1 = Time.realtimeSinceStartup;
        yield return new WaitForSeconds(1f);
        if (Time.realtimeSinceStartup - gameTime1 < 2)
        {
            SDKConnecterRoot.CallSDKWebView(url2);
        }
    }

    private void ProcessMusicNotify(C0030_MusicNotifyMessage pMsg)
    {
        // status true cross-fades to the server's music. false returns to the current scene's own
        // background music.
        if (pMsg.status)
        {
            SimpleBgmManager.GetInstance().CrossFade(pMsg.musicId);
        }
        else
        {
            SimpleBgmManager.GetInstance().CrossFade(SteinSceneManager.GetInstance().CurSceneData.sceneBgm);
        }
    }

    public void ProcessBulletMsg(C0031_BulletScreenNotifyMessage pMsg)
    {
        // Bullet screen messages are dropped unless chat panel 10 is open, so they are not queued
        // for later.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 10))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 35, pMsg);
        }
    }

    private void ProcessTssReport(C0024_TssAntiDataResultNotifyMessage pMsg)
    {
        // The anti-cheat data is passed on with its own length. The false argument is the first
        // parameter CallTssReport expects.
        SDKConnecterRoot.CallTssReport(false, pMsg.anti_data, pMsg.anti_data.Length);
    }

    /// <summary>
    /// 处理帮助信息
    /// </summary>
    /// <param name="pMsg"></param>
    private void ProcessFunctionTip(C0026_FunctionDescRespMessage pMsg)
    {
        var data = new HelpData();
        data.setTitle(ManualLangCommon.GetString(319));
        data.setDes(pMsg.desc);
        // urlBtn carries the button label in key and the link in value. When it is missing, both
        // are set to empty strings so the help panel gets no button text.
        if (pMsg.urlBtn != null)
        {
            data.btnLabel = pMsg.urlBtn.key;
            data.btnUrl = pMsg.urlBtn.value;
        }
        else
        {
            data.btnLabel = data.btnUrl = string.Empty;
        }

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
             XBModuleDefine.DefineHelp.UI_MAIN, data);
    }

    /// <summary>
    /// 处理SDK通知行为
    /// </summary>
    /// <param name="pMsg"></param>
    private void ProcessSDKFunc(C0027_FunctionOpenNotifyMessage pMsg)
    {
        // Only the survey and open-score function types do anything. Any other funcType is
        // ignored.
        switch (pMsg.funcType)
        {
            case (int) FunctionType.Survey: //调查
                SDKConnecterRoot.CallSDKInvestigation();
                break;
            case (int) FunctionType.OpenScore: //弹出评论窗口
                // The review request is sent to the SDK only from the alert's positive button. The
                // negative button just closes the alert.
                AlertHelper.openAlert(ManualLangCommon.GetString(1172), ManualLangCommon.GetString(1170), ManualLangCommon.GetString(27303),
                    o => { SDKConnecterRoot.CallSDKOpenRequestReview(); }, ManualLangCommon.GetString(1000561));
                break;
        }
    }

    private void ProcessFlyPointNotify(C0021_FlyInfoNotifyMessage pMsg)
    {
        mFlyPointNotify.Clear();
        mFlyPointNotify.AddRange(pMsg.pointList);

        // In the StartGameInst scene the fly points also unlock the Back skill guide. The new
        // skill index is set before the guide is shown.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            GetNewSkillManager.GetInstance().NewSKillIndex =(int) GetNewSkillManager.UnlockSkill.Back;
            PlayerGuideManager.GetInstance().ShowSKillKillGuide((int) GetNewSkillManager.UnlockSkill.Back);
        }
    }

    private void ProcessTopHint(C0033_TopInfoNotifyMessage msg)
    {
        // Empty info with no seconds closes the top panel. Empty info with positive seconds
        // changes nothing. Any non-empty info opens or refreshes the panel with the message.
        if (string.IsNullOrEmpty(msg.info) && msg.seconds <= 0)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_TOP);
            return;
        }

        if (string.IsNullOrEmpty(msg.info))
        {
            return;
        }

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_TOP, msg);
    }

    private void ProcessTreasure(ProtoTanBao.C1025_TanBaoListRespMessage msg)
    {
        // The list reply only opens the treasure UI when panel 0 is not already open; an open
        // panel is not refreshed from here.
        var treasureUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineTreasure.MODULE_ID, 0);
        if (treasureUi == null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTreasure.MODULE_ID, 0, msg);
        }
    }

    private void ProcessTreasureDetail(C1026_TanBaoDetailRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTreasure.MODULE_ID, 1, msg);
    }

    private void ProcessTreasurePrepare(C1027_TanBaoPrepareRespMessage msg)
    {
        // The info is shown for every status, and the prepare data is forwarded as command 2 only
        // on success.
        AlertHelper.Text(msg.info, 3);
        if (msg.status != (int) EResultType.ResultOK)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTreasure.MODULE_ID, 2, msg);
    }

    private void ProcessTreasureExtraReward(C1029_TanBaoExtraRewardRespMessage pMsg)
    {
        // The extra reward update is forwarded as command 3 only while treasure panel 0 is open.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTreasure.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTreasure.MODULE_ID, 3, pMsg);
        }
    }

    private void ProcessRecommendGiftPanel(C0995_RecommendPanelRespMessage msg)
    {
        // Each panel response toggles the recommend gift UI: an open panel is closed and a closed
        // one opens with the data.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRedEnvalope.MODULE_ID, XBModuleDefine.DefineRedEnvalope.UI_RECOMMEND_GIFT))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRedEnvalope.MODULE_ID, XBModuleDefine.DefineRedEnvalope.UI_RECOMMEND_GIFT);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRedEnvalope.MODULE_ID, XBModuleDefine.DefineRedEnvalope.UI_RECOMMEND_GIFT, msg);
        }
    }

    private void ProcessRecommendGiftBuy(C0996_RecommendBuyRespMessage msg)
    {
        // Only the info text is shown. The status check that follows returns in both cases, so
        // nothing else happens.
        AlertHelper.Text(msg.info, 3);
        if (msg.status != (int) EResultType.ResultOK)
            return;
    }
    //结婚改名字
    private void ProcessMarriageReNameMessage(C0007_ConfirmInputOptionsNotifyMessage notify)
    {
        // The confirm-input notice is forwarded to the quest module under the operatRemoveQuest
        // command.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatRemoveQuest, notify);
    }

    //改名字回复
    private void ProcessReNameResp(C1561_RoleChangeNameRespMessage resp)
    {
        // Success closes the rename UI if it is open and shows nothing. Failure shows the info
        // text and leaves the UI open.
        if (resp.result == (int) EResultType.ResultOK)
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.UI_RENAME))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.UI_RENAME);
            }

            return;
        }

        AlertHelper.Text(resp.info, 3);
    }

    private void processOrganStartResp(C1250_OrganStartNextChainNotifyMessage pMsg)
    {
        // Acknowledges the new chain to the server with command 1251 carrying the same chainId,
        // then activates the chain on the local organ actors.
        var resp =new C1251_OrganStartRecivedReqMessage();
        var messages = GameServerHelper.GetInstance().GetMessage(1251);
        resp.chainId = pMsg.chainId;
        messages.SetData(resp);
        GameServerHelper.GetInstance().SendMessage(messages);
        XBCharacterManager.GetInstance().ActiveOtherOrgan(pMsg.chainId);
    }

    private void processOrganServerReport(C1252_OrganReportServerRespMessage pMsg)
    {
        // The server report is passed whole to XBCharacterManager, which refreshes the organ
        // state.
        XBCharacterManager.GetInstance().RefreshOrganServer(pMsg);
    }

    private void ProcessCausalGamesInfoResp(C1735_CasualGamesNewRespMessage resp)
    {
        // Public path shared with other callers: the server response uses it without an OrganGame,
        // and pGame stays null.
        RefreshCausalGamesInfo(resp.detail);
    }

    /// <summary>
    /// Picks one mini-game UI from the first field that is set, in this order: picture puzzle, word
    /// puzzle, find the fault, lock data, moving picture, scratch ticket, changing, finding point,
    /// match picture, one stroke, gesture cross. If none is set, nothing opens. Every branch passes
    /// a new CausualGameInfo wrapping the detail and the optional game.
    /// </summary>
    public void RefreshCausalGamesInfo(CasualGamesDetailItem pDetail, OrganGame pGame = null)
    {
        if (pDetail.puzzlePicItem != null)
        {
            // A picture puzzle with positive row and column counts uses UI_TranTexture2. A puzzle
            // with 0 rows or 0 columns falls back to UI_TranTexture.
            if( pDetail.puzzlePicItem.row > 0 && pDetail.puzzlePicItem.col > 0)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, 
                    XBModuleDefine.DefineQuestSmallGames.UI_TranTexture2, new CausualGameInfo(pDetail, pGame));
            }
            else
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
                XBModuleDefine.DefineQuestSmallGames.UI_TranTexture, new CausualGameInfo(pDetail, pGame));
            }
        }
        else if (pDetail.puzzleWordItem != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
                XBModuleDefine.DefineQuestSmallGames.UI_TranWord, new CausualGameInfo(pDetail, pGame));
        }
        else if (pDetail.findingFaultItem != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
                XBModuleDefine.DefineQuestSmallGames.UI_FindDifferent, new CausualGameInfo(pDetail, pGame));
        }
        else if (!string.IsNullOrEmpty(pDetail.puzzleLockData))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestJiGuanSuo.MODULE_ID,
                XBModuleDefine.DefineQuestJiGuanSuo.UI_JiGuanSuo, new CausualGameInfo(pDetail, pGame));
        }
        else if (pDetail.movePicItem != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
                XBModuleDefine.DefineQuestSmallGames.UI_TranTexture3, new CausualGameInfo(pDetail, pGame));
        }
        else if (pDetail.scratchResId != 0)
        {
            // Scratch resource 800 gets its own ticket panel; every other non-zero resource uses
            // the general scratch ticket UI.
            if(pDetail.scratchResId == 800)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
                XBModuleDefine.DefineQuestSmallGames.UI_QuestScratchTicket1, new CausualGameInfo(pDetail, pGame));
            }
            else
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
                XBModuleDefine.DefineQuestSmallGames.UI_QuestScratchTicket, new CausualGameInfo(pDetail, pGame));
            }
        }
        else if (pDetail.changingResId != 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
                XBModuleDefine.DefineQuestSmallGames.UI_QuestHastenParturition, new CausualGameInfo(pDetail, pGame));
        }
        else if (pDetail.findingPointItem != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, 
                XBModuleDefine.DefineQuestSmallGames.UI_QuestEyesGame, new CausualGameInfo(pDetail, pGame));
        }
        else if (pDetail.matchPicItem != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestJiGuanSuo.MODULE_ID,
                XBModuleDefine.DefineQuestJiGuanSuo.UI_TranTexture4, new CausualGameInfo(pDetail, pGame));
        }
        else if (pDetail.oneStrokeItem != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
                XBModuleDefine.DefineQuestSmallGames.UI_QuestOneLine, new CausualGameInfo(pDetail, pGame));
        }
        else if (pDetail.gestureCrossItem != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
                XBModuleDefine.DefineQuestSmallGames.UI_QuestBrushStroke, new CausualGameInfo(pDetail, pGame));
        }
    }

    private void ProcessTurntableDone(C0936_LotteryDoneRespMessage c0936_LotteryDoneRespMessage)
    {
        // The lottery done response goes to the lucky draw module as Ser_TurnTableDone.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLuckyDraw.MODULE_ID, XBModuleDefine.DefineLuckyDraw.Ser_TurnTableDone, c0936_LotteryDoneRespMessage);
    }

    private void ProcessTurntableRespRule(C0937_LotteryRuleRespMessage c0937_LotteryRuleRespMessage)
    {
        // Rule text is sent to the lucky draw module under its UI_HELP command id.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLuckyDraw.MODULE_ID, XBModuleDefine.DefineLuckyDraw.UI_HELP, c0937_LotteryRuleRespMessage);
    }

    private void ProcessTurntableRespRewardRank(C0938_LotteryRewardRespMessage c0938_LotteryRewardRespMessage)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLuckyDraw.MODULE_ID, XBModuleDefine.DefineLuckyDraw.Open_Reward, c0938_LotteryRewardRespMessage);
    }

    private void ProcessTurntableRespLottery(C0939_LotteryPrepareRespMessage c0939_LotteryPrepareRespMessage)
    {
        // The prepare response starts the wheel through the Ser_Lottery command.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLuckyDraw.MODULE_ID, XBModuleDefine.DefineLuckyDraw.Ser_Lottery, c0939_LotteryPrepareRespMessage);

    }

    private void ProcessTurntableRespMessage(C0935_LotteryPanelRespMessage c0935_LotteryPanelRespMessage)
    {
        // The panel response only opens the lucky draw main UI when it is closed; an open panel is
        // not refreshed from here.
        var turntableUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineLuckyDraw.MODULE_ID, XBModuleDefine.DefineLuckyDraw.UI_MAIN);
        if (turntableUi == null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLuckyDraw.MODULE_ID, XBModuleDefine.DefineLuckyDraw.UI_MAIN, c0935_LotteryPanelRespMessage);
        }
    }


    private void ProcessSpeedUpMessage(C0010_SpeedUpDecideRespMessage resp)
    {
        // The speed-up decision goes to the role head module's SPEEDUP handler.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPEEDUP, resp);
    }

    public void ProcessShowTipsMessage(C0006_PopupNotifyMessage resp)
    {
        // Shows the server popup in built-in dialog 2 with only a positive button. The duration of
        // 0 is passed in the AlertData.
        var data = new AlertData();
        data.content = resp.content;
        data.title = resp.title;
        data.isShowTips = true;
        data.duration = 0;
        data.BtnName_Positive = ManualLangCommon.GetString(12004);
        // Any dialog already in slot 2 is closed before the new one opens, so this popup replaces
        // it.
        SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG,
            2);
        SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG,
            2, data);
    }

    private void ProcessShowSecMessage(C0008_AskUserNotifyMessage notify)
    {
        // The server question becomes an alert whose Data is the message itself, so the button
        // callbacks can read the parameters from it later. The timeout comes from confirmTimeout.
        var data = new AlertData();
        data.content = notify.tips;
        data.title = ManualLangCommon.GetString(26400);
        data.Data = notify;
        data.duration = notify.confirmTimeout;

        data.OnBtnPositive = OnNormalConfirm;
        // Empty button names from the server fall back to the standard confirm and cancel strings.
        data.BtnName_Positive = string.IsNullOrEmpty(notify.confirmName)
            ? ManualLangCommon.GetString(12004)
            : notify.confirmName;
        // A two-option question uses dialog 2 with both buttons. A single-option one uses dialog
        // 1. In each case the existing dialog in that slot is closed first.
        if (!notify.onlyOneOpt)
        {
            data.OnBtnNegtive = OnNormalNegtive;
            data.BtnName_Negative = string.IsNullOrEmpty(notify.cancelName)
                ? ManualLangCommon.GetString(12005)
                : notify.cancelName;
            SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG,
                2);
            SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG,
                2, data);
        }
        else
        {
            SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG,
                1);
            SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG,
                1, data);
        }
    }
    

    /// <summary>
    /// Confirm button callback. It sends a C0009 answer with confirm true only when
    /// confirmParameter is non-empty; an empty parameter sends nothing.
    /// </summary>
    private void OnNormalConfirm(object data)
    {
        var notify = data as C0008_AskUserNotifyMessage;
        if (string.IsNullOrEmpty(notify.confirmParameter))
        {
            return;
        }

        C0009_UserAnswerReqMessage resp = new C0009_UserAnswerReqMessage();
        resp.type = notify.type;
        resp.confirm = true;
        resp.parameter = notify.confirmParameter;
        // Command id 9 carries the C0009 answer. The same id is used by the cancel callback below.
        Notification nMsg = GameServerHelper.GetInstance().GetMessage(9);
        nMsg.SetData(resp);
        GameServerHelper.GetInstance().SendMessage(nMsg);
    }

    /// <summary>
    /// Cancel button callback. It mirrors OnNormalConfirm, with confirm false and cancelParameter,
    /// and also skips sending when the parameter is empty.
    /// </summary>
    private void OnNormalNegtive(object data)
    {
        var notify = data as C0008_AskUserNotifyMessage;
        if (string.IsNullOrEmpty(notify.cancelParameter))
        {
            return;
        }

        C0009_UserAnswerReqMessage resp = new C0009_UserAnswerReqMessage();
        resp.type = notify.type;
        resp.confirm = false;
        resp.parameter = notify.cancelParameter;
        Notification nMsg = GameServerHelper.GetInstance().GetMessage(9);
        nMsg.SetData(resp);
        GameServerHelper.GetInstance().SendMessage(nMsg);
    }

    private void ProcessProgress(C0014_LoadingNotifyMessage msg)
    {
        // The loading notice is wrapped in a Progress navigation session and opens the quest
        // gather progress UI.
        var nav = new NavSession();
        nav.flag = NavSession.NavFlag.Progress;
        nav.param = msg;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, nav);
    }

    private void ProcessSceneEffect(C0016_EffectNotifyMessage msg)
    {
        // type 0 asks the role head UI to play a positive effectId. type 1 with a positive id
        // attaches the effect to the main camera, and type 1 with id 0 or below clears the
        // camera's effects. Other types do nothing.
        if (msg.type == 0)
        {
            if (msg.effectId > 0)
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID,
                     XBModuleDefine.DefineRoleHead.SHOW_SCENE_EFFECT, msg.effectId);
            }
        }
        else if (msg.type == 1)
        {
            if (msg.effectId > 0)
            {
                // The asset path is the SceneEffect resource type name, a slash and the id. An
                // effectId of 25, for example, loads SceneEffect/25.
                var result = Albenor.Commons.Bundles.BundleResources.GetResources()
                    .LoadAssetAsync<GameObject>(SteinResType.SceneEffect.ToString() + "/" + msg.effectId);
                result.OnCallback(r =>
                {
                    // On a load error a warning is logged and nothing is created. The result is
                    // checked inside the callback because the load is asynchronous.
                    if (!string.IsNullOrEmpty(r.Error))
                    {
                        Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", msg.effectId, result.Error);
                        return;
                    }

                    var go = Object.Instantiate(r.Result);
                    // The effect becomes a child of the main camera with zero local position,
                    // identity rotation and unit scale, so it follows the view exactly.
                    go.transform.parent = SteinSceneCamManager.GetInstance().MainCamera._camera.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.localScale = Vector3.one;
                });
            }
            else
            {
                // Removes every child of the camera. Each child is detached before Destroy because
                // Destroy only takes effect at the end of the frame, and without the detach
                // childCount would never drop and the loop would not end. SetActive(false) hides
                // the child immediately.
                while (SteinSceneCamManager.GetInstance().MainCamera._camera.transform.childCount > 0)
                {
                    var objTran = SteinSceneCamManager.GetInstance().MainCamera._camera.transform.GetChild(0);
                    objTran.gameObject.SetActive(false);
                    objTran.parent = null;
                    Object.Destroy(objTran.gameObject);
                }
            }
        }
    }

    private void ProcessUnexceptionPanel(C0017_UnexpectedNotifyMessage msg)
    {
        // The unexpected notice opens the help module's UI_UNEXCEPTION panel with the message.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
             XBModuleDefine.DefineHelp.UI_UNEXCEPTION, msg);
    }

    private void ProcessUnexceptionReply(C0018_UnexpectedReplyRespMessage msg)
    {
        // Info is shown for every status, and the unexpected panel closes only on success.
        AlertHelper.Text(msg.info, 3);
        if (msg.status != (int) EResultType.ResultOK)
            return;
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineHelp.MODULE_ID,
             XBModuleDefine.DefineHelp.UI_UNEXCEPTION);
    }

    public void ProcessEventCustomMessage(C0019_EventCustomNotifyMessage msg)
    {

    }

    private void ProcessItemMethod(C1020_ProceedRespMessage resp)
    {
        // A positive tokenId or forceOpenUI opens the get-item-method UI and closes the common
        // tips. Otherwise, a goods item is forwarded to the tips module only while that tips panel
        // is open.
        if (resp.tokenId > 0 || resp.forceOpenUI)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID,
                 XBModuleDefine.DefineRoleHead.GetItemMethod, resp);
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.COMMON_TIPS_UI))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.COMMON_TIPS_UI);
            }
        }
        else if (resp.goodsItem != null)
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.COMMON_TIPS_UI))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.TIP_GET_ITEM_UI, resp);
            }
        }
    }

    /// <summary>
    /// Opens a UI chosen by the server from moduleId and panelId. Several modules are special-cased
    /// by literal id and map panel ids to tabs, activity types or prerequisite checks. Any module
    /// not listed falls through to a generic OpenUI, which passes functionId as data when it is
    /// positive.
    /// </summary>
    void ProcessOpenUINotify(C1022_ProceedOpenUiNotifyMessage resp) {
        // Module 13 maps panel ids to activity types and tabs. Unlisted panel ids open nothing,
        // and the return keeps this module out of the generic fallback at the end.
        if (resp.moduleId == 13)
        {
            switch (resp.panelId) {
                case 0:
                {
                    // Panel 0 is opened only when it is not open already, so a repeated notice
                    // does not reopen it.
                    if (SteinModuleManager.GetInstance().IsOpen(resp.moduleId, resp.panelId)) return;
                    SteinModuleManager.GetInstance().OpenUI(resp.moduleId, resp.panelId);
                }

                    break;
                case 1:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, ActivityType.AT_SPECIAL_BOSS);
                    break;
                case 2:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, ActivityType.AT_WORLD_BOSS);
                    break;
                case 3:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, ActivityType.AT_INTEND_SURFING);
                    break;
                case 8:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, ActivityType.AT_DAILY_ACTIVITY);
                    break;
                case 10:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, ActivityType.AT_ALL_ACTIVITY);
                    break;
                case 12:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, ActivityType.AT_BIG_CALENDAR);
                    break;
                case 14:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN_GOD, (int) RecommendPanelType.TeaAsk);
                    break;
                case 17:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN_GOD, (int) RecommendPanelType.TeaGive);
                    break;
            }
            return;
        }

        if (resp.moduleId == 42)
        {
            // The panel is chosen from the role's list: an empty RoleIceceptItemList opens panel 1
            // and a non-empty one opens panel 0. The panel id sent by the server is overwritten.
            if (BrushManDataManager.GetInstance().RoleIceceptItemList.Count == 0)
            {
                resp.panelId = 1;
            }
            else resp.panelId = 0;
            SteinModuleManager.GetInstance().OpenUI(resp.moduleId, resp.panelId);
        }else if (resp.moduleId == XBModuleDefine.DefineVip.MODULE_ID) {
            VipModule.OpenVipMain();
        }else if (resp.moduleId == 45)
        {
            CommonTools.OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, 0);
        }
        else if (resp.moduleId == 64)
        {
            // Module 64 opens only while the camp activity function is open. Otherwise the notice
            // is ignored with no message.
            if (FunctionDataManager.GetInstance().GetFunState((int)ProtoActivity.ActivityType.AT_CAMP) ==EnumFunctionState.Open)
            {
                SteinModuleManager.GetInstance().OpenUI(resp.moduleId, 0, resp);
            }
        }
        else if (resp.moduleId == 9)
        {
            switch (resp.panelId)
            {
                case 10:
                    // Panel 10 of the bag module needs the bag main UI, so that UI is opened first
                    // with argument 5 when it is closed.
                    if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleBag.MODULE_ID, 0))
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 0, 5);
                    }
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 10);
                    break;
            }
        }else if (resp.moduleId == 73)
        {
            // Panel 4 sends search request 2 in place of opening a UI. Other panels open panel 1
            // with the requested tab only if some fellow is active, and tab 0 otherwise.
            if (resp.panelId == 4)
            {
                CommonTools.SendSearch(2);
            }
            else
            {
                if (FellowManager.GetInst().mFellowList.Find(o => o.active) != null)
                    SteinModuleManager.GetInstance().OpenUI(resp.moduleId, 1, resp.panelId);
                else
                    SteinModuleManager.GetInstance().OpenUI(resp.moduleId, 1, 0);
            }
        }else if (resp.moduleId == 55)
        {
            switch (resp.panelId)
            {
                case 0:
                    // Tab 0 needs at least one soul. Tab 1 needs the INTER function open and at
                    // least one soul that can be raised with elixir, and shows the opening level
                    // when the function is closed.
                    if (SoulManager.GetInstance().GetSoulCount() > 0)
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID,
                             XBModuleDefine.DefineSoul.UI_MAIN, (int) SoulTabType.SixSoul);
                    }
                    else
                        AlertHelper.Text(ManualLangCommon.GetString(1000832), 3);
                    break;
                case 1:
                    if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.INTER) ==
                        EnumFunctionState.Open)
                    {
                        if (SoulManager.GetInstance().GetCanElixirUpSoulList().Count > 0)
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID,
                                 XBModuleDefine.DefineSoul.UI_MAIN, (int) SoulTabType.ElixirType);
                        }
                        else
                            AlertHelper.Text(ManualLangCommon.GetString(1000832), 3);
                    }
                    else
                    {
                        AlertHelper.Text(string.Format(ManualLangCommon.GetString(95246),
                            SoulManager.GetInstance().OpenLevl), 3);
                    }
                    break;
                case 2:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID,
                         XBModuleDefine.DefineSoul.UI_MAIN, (int) SoulTabType.VainType);
                    break;
                case 3:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID,
                         XBModuleDefine.DefineSoul.UI_MAIN, (int) SoulTabType.ImmortalType);
                    break;
            }
        }else if(resp.moduleId == 47)
        {
            // Panel 0 opens the leading role background with tab 4. Any other panel opens the
            // seance UI and immediately requests its data with command 870.
            if (resp.panelId == 0)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_BG, 4);
            }
            else
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLungCard.MOUDLE_ID, XBModuleDefine.DefineLungCard.UI_Psychic, null);
                C0870_SeancePanelReqMessage msgs = new C0870_SeancePanelReqMessage();
                Notification nMsgs = GameServerHelper.GetInstance().GetMessage(870);
                nMsgs.SetData(msgs);
                GameServerHelper.GetInstance().SendMessage(nMsgs);
            }
        }else if (resp.moduleId == 79)
        {
            // With at least one anqi, panels 1 and 3 each need their own function open, and other
            // panels open the matching tab by its number as a string. With none, only panel 2
            // opens and the rest show a tip.
            if (AnQiManager.GetInst().mAnQiList.Count > 0) {
                switch (resp.panelId)
                {
                    case 0:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID,
                             XBModuleDefine.DefineAnQi.UI_ANQI_MAIN, "0");
                        break;
                    case 1:
                        if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.FAQI_LINGSHI) ==
                            EnumFunctionState.Open)
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID,
                                 XBModuleDefine.DefineAnQi.UI_ANQI_MAIN, "1");
                        }
                        else
                        {
                            AlertHelper.Text(ManualLangCommon.GetString(95196), 3);
                        }

                        break;
                    case 3:
                        if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.FAQI_CAST) ==
                            EnumFunctionState.Open)
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID,
                                 XBModuleDefine.DefineAnQi.UI_ANQI_MAIN, "3");
                        }
                        else
                        {
                            AlertHelper.Text(ManualLangCommon.GetString(95196), 3);
                        }

                        break;
                    default:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID,
                             XBModuleDefine.DefineAnQi.UI_ANQI_MAIN, resp.panelId.ToString());
                        break;
                }
            }
            else
            {
                switch (resp.panelId)
                {
                    case 2:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID,
                             XBModuleDefine.DefineAnQi.UI_ANQI_MAIN, "2");
                        break;
                    default:
                        AlertHelper.Text(ManualLangCommon.GetString(95173), 3);
                        break;
                }
            }
        }else if (resp.moduleId == XBModuleDefine.DefineSkillUnLock.MODULE_ID)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSkillUnLock.MODULE_ID, XBModuleDefine.DefineSkillUnLock.SKILL_UI, resp.panelId);
        }else if (resp.moduleId == XBModuleDefine.DefineShape.MODULE_ID)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.UI_MAIN, resp.panelId);
        }else if (resp.moduleId == XBModuleDefine.DefineGodWeapon.MODULE_ID)
        {
            GodWeaponManager.GetInstance().OpenFunction(resp.panelId);
        }else if (resp.moduleId == 26)
        {
            // Module 26 maps panels 2, 3 and 9 to the friend UI tabs master, npc and sdkFriend.
            // Other panels open nothing.
            switch (resp.panelId)
            {
                case 2:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN, "master");
                    break;
                case 3:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN, "npc");
                    break;
                case 9:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN, "sdkFriend");
                    break;
            }
            
        }else if (resp.moduleId == XBModuleDefine.DefineTransit.MODULE_ID)
        {
            switch (resp.panelId)
            {
                case 0:
                    // The transit panel is requested from the server with command 2630 only when
                    // it is not already open; the reply is handled by ProcessTransitPanel.
                    if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTransit.MODULE_ID, XBModuleDefine.DefineTransit.UI_MAIN))
                        return;
                    C2630_TransitPanelReqMessage msg = new C2630_TransitPanelReqMessage();
                    Notification message = GameServerHelper.GetInstance().GetMessage(2630);
                    message.SetData(msg);
                    GameServerHelper.GetInstance().SendMessage(message);
                    break;
                
            }
        }else if (resp.moduleId == XBModuleDefine.DefineAuction.MOUDLE_ID)
        {
            // Auction panels 0 to 2 open the main UI with the same number as its tab. Other panels
            // open nothing.
            switch (resp.panelId)
            {
                case 0:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_ActionMainUI, 0);
                    break;
                case 1:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_ActionMainUI, 1);
                    break;
                case 2:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_ActionMainUI, 2);
                    break;
            }
        }
        else if (resp.functionId > 0)
        {
            SteinModuleManager.GetInstance().OpenUI(resp.moduleId, resp.panelId, resp.functionId);
        }
        else
            SteinModuleManager.GetInstance().OpenUI(resp.moduleId, resp.panelId);
    }

    private void ProcessGetPlayerGuideInfo(C0330_RoleNewbieGuideNotifyMessage notify)
    {
        // The guide list from the server is saved as already played in PlayerGuideManager.
        PlayerGuideManager.GetInstance().SavePlayedGuide(notify.guideList);
    }

    private void ProcessHuangYePanel(C0700_AlmanacPanelRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHuangYe.MODULE_ID, XBModuleDefine.DefineHuangYe.UI_MAIN, pMsg);
    }

    

    private void ProcessGeneralErrorMessage(C0003_TipNotifyMessage notify)
    {
        // The tip text is shown for 3 seconds, the duration used by nearly every text alert in
        // this class.
        AlertHelper.Text(notify.msgContext,3);
    }

    /// <summary>
    /// Thin private wrappers around GameServerHelper; most handlers here call GameServerHelper
    /// directly rather than through them.
    /// </summary>
    private  Notification GetMessage(short cmdId)
    {
        return GameServerHelper.GetInstance().GetMessage(cmdId);
    }

    private void SendMessage(Notification message)
    {
        GameServerHelper.GetInstance().SendMessage(message);
    }
    

    /// <summary>
    /// 收到增加，修改，替换的Buff处理
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessBuffChangeMessage(C0302_RoleBuffUpdateNotifyMessage notify)
    {
        // The update list goes through the public RefreshBuffList, which other code can also call
        // with a buff list.
        RefreshBuffList(notify.buffItem);
    }

    /// <summary>
    /// Applies each buff item to its character. Fellow entries are skipped, and each remaining item
    /// builds a GameBuff and then replaces or adds it on the target. Items whose target cannot be
    /// found are skipped without stopping the loop.
    /// </summary>
    public void RefreshBuffList(List<ProtoRole.BuffItem> pBuffList) {
        foreach (ProtoRole.BuffItem buffItem in pBuffList)
        {
            if (buffItem.roleType == (int)XBActorType.Fellow)
            {
                continue;
            }
            int roleID = buffItem.roleId;
            GameBuff buff = new GameBuff();
            buff.id = buffItem.buffId;
            buff.type = buffItem.buffType;
            buff.persistTime = buffItem.persistTime;
            buff.icon = buffItem.icon;
            // A remainTime of -1 is kept as -1. Any other value is taken as milliseconds and
            // stored in seconds: 15000 becomes 15.
            if (buffItem.remainTime == -1)
            {
                buff.remainTime = -1;
            }
            else
            {
                buff.remainTime = buffItem.remainTime / 1000f;
            }
            // The current real time is stamped with the remaining time so it can later be counted
            // down from this moment.
            buff.remainCurTime = Time.realtimeSinceStartup;
            
            buff.effectId = buffItem.effectId;
            buff.buffName = buffItem.buffName;
            buff.layer = buffItem.layer;
            buff.reading = buffItem.reading;
            buff.dieRemove = buffItem.dieLost;
            buff.dieSceneLoad = buffItem.transLost;

            buff.casterId = buffItem.casterId;
            buff.casterType = buffItem.casterType;

            var replaceId = buffItem.replacedBuffId;
            ASteinCharacterBase character;
            // versionNew looks the actor up by its type. If it is not loaded, the raw BuffItem is
            // queued on its waiting view data, or dropped if there is none, and the entry is
            // skipped.
            if (buffItem.versionNew)
            {
                character = XBCharacterManager.GetInstance().GetValidActor((XBActorType)buffItem.roleType, roleID.ToString());
                if (character == null)
                {
                    SpriteViewDataItem pInfo = XBCharacterManager.GetInstance().GetViewDataFromWaiting(buffItem.roleType, roleID);
                    if (pInfo != null)
                    {
                        pInfo.buffList.Add(buffItem);
                    }
                    continue;
                }
            }
            else
            {
                character = XBCharacterManager.GetInstance().FindCharacter(roleID.ToString());
                if (character != null)
                {
                    // When the id resolves to a fellow or to CharacterType 6, the same id is
                    // looked up again as a player, so the buff lands on the owning player actor.
                    if (character is XBFellowCharacter || (character.CharacterModel != null && character.CharacterType == 6))
                    {
                        character = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player,roleID.ToString());
                    }
                }

                if (character != null)
                {
                    // The same redirect is done for baby characters and CharacterType 7.
                    if (character is XBBabyCharacter || (character.CharacterModel != null && character.CharacterType == 7))
                    {
                        character = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player,roleID.ToString());
                    }
                }
                // The last fallback is the local role when the id matches; any other unknown id
                // is skipped.
                if (character == null)
                {
                    if (RoleCharacter.GetInstance().PlayerModel.RoleId == roleID.ToString())
                    {
                        character = RoleCharacter.GetInstance();
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            // A replacement id replaces the old buff only when the character has it. If it is
            // missing, or the id is 0, the new buff is simply added.
            if (replaceId != 0)
            {
                GameBuff oldBuff = character.GetBuffById(replaceId);
                if (oldBuff != null)
                {
                    character.ReplaceBuff(replaceId, buff);
                }
                else
                {
                    character.AddBuff(buff);
                }
            }
            else
            {
                character.AddBuff(buff);
            }
        }
    }

    private void ProcessBuffInMapMessage(C0303_MapBuffNotifyMessage notify)
    {
        // Map buff items are handed to MapBuffManager, which creates their effects.
        MapBuffManager.GetInstance().CreateMapBufFx(notify.mapBuffItem);
    }

    /// <summary>
    /// Removes a buff using the same actor lookup as RefreshBuffList. Unknown actors, or buffs the
    /// actor does not have, are ignored, so RemoveBuff is called only for a buff that exists.
    /// </summary>
    private void ProcessBuffRemoveMessage(C0304_RoleBuffRemoveRespMessage notify)
    {
        if (notify.roleType == (int) XBActorType.Fellow)
        {
            return;
        }
        int roleID = notify.roleId;
        int bufferID = notify.buffId;
        ASteinCharacterBase character;
        if (notify.versionNew)
        {
            // The versionNew path has no fallback to the local role or to waiting view data; when
            // the actor is not loaded the message is dropped.
            character = XBCharacterManager.GetInstance().GetValidActor((XBActorType) notify.roleType, roleID.ToString());
        }
        else
        {
            character = XBCharacterManager.GetInstance().FindCharacter(roleID.ToString());
            if (character != null)
            {
                if (character is XBFellowCharacter ||
                    (character.CharacterModel != null && character.CharacterType == 6))
                {
                    character =
                        XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, roleID.ToString());
                }
            }

            if (character != null)
            {
                if (character is XBBabyCharacter || (character.CharacterModel != null && character.CharacterType == 7))
                {
                    character =
                        XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, roleID.ToString());
                }
            }
        }

        if (character == null)
        {
            return;
        }
        GameBuff oldBuff = character.GetBuffById(bufferID);
        if (oldBuff != null)
        {
            character.RemoveBuff(bufferID);
        }
    }

    /// <summary>
    /// Restarts a buff's countdown from its full duration with the same actor lookup as removal.
    /// persistTime is in milliseconds, so 30000 resets remainTime to 30 seconds counted from now.
    /// </summary>
    private void ProcessBuffResetMessage(C0305_RoleBuffResetRespMessage notify)
    {
        if (notify.roleType == (int)XBActorType.Fellow)
        {
            return;
        }
        int roleID = notify.roleId;
        int bufferID = notify.buffId;
        ASteinCharacterBase character;
        if (notify.versionNew)
        {
            character = XBCharacterManager.GetInstance().GetValidActor((XBActorType)notify.roleType, roleID.ToString());
        }
        else
        {
            character = XBCharacterManager.GetInstance().FindCharacter(roleID.ToString());
            if (character != null)
            {
                if (character is XBFellowCharacter ||
                    (character.CharacterModel != null && character.CharacterType == 6))
                {
                    character =
                        XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, roleID.ToString());
                }
            }

            if (character != null)
            {
                if (character is XBBabyCharacter || (character.CharacterModel != null && character.CharacterType == 7))
                {
                    character =
                        XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, roleID.ToString());
                }
            }
        }

        if (character == null)
        {
            return;
        }
        GameBuff oldBuff = character.GetBuffById(bufferID);
        if (oldBuff != null)
        {
            oldBuff.remainTime = oldBuff.persistTime / 1000.0f;
            oldBuff.remainCurTime = Time.realtimeSinceStartup;
        }
    }

    private void ProcessRolePos(C0609_RoleChangePointNotifyMessage resp)
    {
        // The actor is looked up by the type and id sent in the message. An unknown actor ends the
        // handling here.
        XBActorCharacter character =
            XBCharacterManager.GetInstance().GetValidActor((XBActorType) resp.roleType, resp.roleId.ToString());
        if (character == null)
        {
            return;
        }
        
        // The local role either plays the black screen UI, which receives the position message, or
        // moves directly through UpdateRolePosByMsg. Other actors move to x and z and turn to dir.
        if (character is RoleCharacter)
        {
            if (resp.blackScreen)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineStory.MODULE_ID,
                     XBModuleDefine.DefineStory.UI_BALCK_SCREEN_ANIM_UI, resp);
            }
            else
            {
                RoleCharacter.GetInstance().UpdateRolePosByMsg(resp);
            }
        }
        else
        {
            character.SetPos(resp.x, resp.z);
            character.SetDir(resp.dir);
        }
    }

    private void ProcessRoleDeath(C0608_RolePlayerDeathNotifyRespMessage notify)
    {
    }

    private void ProcessPlayerReliveMessage(C2003_RoleRebornNotifyMessage notify)
    {
        // Only loaded player actors are revived. HP is written both to the model and to
        // characterData before Revive runs.
        XBActorCharacter character = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, notify.roleId.ToString());
        if (character == null)
        {
            return;
        }
        character.ActorModel.SetHp(notify.curHp);
        character.ActorModel.characterData.curHp = notify.curHp;
        character.Revive();
    }

    /// <summary>
    /// Only ResultFailed shows the info and stops. Every other result closes the resurrection UI,
    /// restores the role to full HP, revives it and stores the remaining relive count from the
    /// token item.
    /// </summary>
    private void ProcessRoleReliveMessage(C2001_RoleRebornRespMessage notify)
    {
        int backCode = notify.result;
        string msgInfo = notify.info;
        
        if (backCode == (int)EResultType.ResultFailed)
        {
            AlertHelper.Text(msgInfo,3);
            return;
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineResurrection.MODULE_ID, 0);
        RoleCharacter.GetInstance().ActorModel.SetHp(RoleCharacter.GetInstance().ActorModel.MaxHp);
        RoleCharacter.GetInstance().Revive();
        ReLiveData.GetInstance().SetLocalReliveNum(notify.tokenItem);
    }

    /// <summary>
    /// Asks the server with command 502 to resend the role bag's goods; the answer arrives as C0503
    /// and is handled by ProcessRoleGoodsDataListMessage.
    /// </summary>
    public void SendRequestGoodsListMessage()
    {
        C0502_SyncGoodsDataReqMessage req = new C0502_SyncGoodsDataReqMessage();
        req.containerType = (int)GoodsContainerType.RoleBag;

        Notification msg = GameServerHelper.GetInstance().GetMessage(502);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// 处理服务器主动推送道具列表信息
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessRoleGoodsDataListMessage(C0503_GoodsOperateNotifyMessage notify)
    {
        // The role player applies the whole change set first, so the quest updates and the UI
        // refresh below see the new bag contents.
        RoleCharacter.GetInstance().RolePlayer.ProcessGoodsListMessage(notify);
        var needNoticeUi = false;
        for (int i = 0; i < notify.items.Count; i++)
        {
            GoodsOperateItem item = notify.items[i];

            GoodsContainerType containerType = (GoodsContainerType) item.containerType;
            // Quest updates are wrapped per item so that one failing item is logged and does not
            // stop the loop or skip the refresh.
            try
            {
                if (item.item !=null)
                {
                    RoleCharacter.GetInstance().RolePlayer.questManager.GoodsUpdateEvent(item.item.commonItem.goodsId);
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }

            // Items in any container other than the role bag cannot set the notice flag.
            if (containerType != GoodsContainerType.RoleBag)
            {
                continue;
            }
            GoodsOperateType type = (GoodsOperateType) item.type;
            // Add operations alone never notify. Any Modify or Delete sets the notice flag.
            if (type == GoodsOperateType.Modify || type == GoodsOperateType.Delete)
            {
                needNoticeUi = true;
                continue;
            }
        }
        // The treasure refresh is sent at most once per message, however many items were modified
        // or deleted.
        if (needNoticeUi)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID,
                 XBModuleDefine.DefineRoleHead.TREASURE_REFRESH, null);
        }
    }

    private void ProcessGoodsInfo(C0507_GoodsBaseInfoRespMessage resp)
    {
        // Equipment opens the equipment tips and every other goods type the item tips, both from
        // the Lite source.
        var item = CommonTools.GetItemCell(resp.item);
        if (item.data.type == GoodsDataType.Equipment)
        {
            TipsUtils.OpenEquipmentTips(TipsSource.Lite, item);
        }
        else
        {
            TipsUtils.OpenItemTips(TipsSource.Lite, item);
        }
    }
    
    private void ProcessGoodsCotainMessage(C0510_GoodsContainInfoRespMessage resp)
    {
        // The container info goes to bag module command 7.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleBag.MODULE_ID, 7, resp);
    }

    /// <summary>
    /// 处理装备对比
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessEquipCompare(C0515_GoodsEquipmentDetailRespMessage msg)
    {
        // The item cell is given the instance id, and its data, cast to EquipmentData, is given
        // the owner's role id before the tips open with the source the server chose.
        var item = CommonTools.GetItemCell(msg.goodsItem);
        item.instanceId = msg.goodsInstanceId;
        ((EquipmentData)item.data).PlayerID = msg.roleId;
        TipsUtils.OpenEquipmentTips((TipsSource)msg.tipsSource, item);
    }

    private void ProcessGoodsCoolDownMessage(C0520_GoodsUseCoolDownTimeNotifyMessage notify)
    {
        // The cooldown id and time go to the role's item manager.
        RoleCharacter.GetInstance().RolePlayer.itemManager.GoodsCoolDown(notify.coolDownId, notify.coolDownTime);
    }

    private void ProcessRoleAttriDataMessage(C1101_RoleAttrPanelRespMessage notify)
    {
        // type 1 refreshes the leading role UI with command 6 only when it is already open. type 0
        // opens it with the data. Any other combination is ignored.
        if (notify.type == 1 && SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN) != null)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeadingRole.MODULE_ID, 6, false);
        }
        else if(notify.type == 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN, notify);
        }
    }

    private void ProcessWorldLevelDataMessage(C1103_WorldLevelRespMessage resp)
    {
        // World level text is shown in the help panel under title string 270.
        HelpData msg = new HelpData();
        msg.setTitle(ManualLangCommon.GetString(270));
        msg.setDes(resp.worldLevelDetail);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
             XBModuleDefine.DefineHelp.UI_MAIN, msg);
    }

    private void ProcessCareerTrans(C1567_AlterCareerRespMessage msg)
    {
        // The info is always shown. Success closes both the leading role main UI and its
        // background.
        AlertHelper.Text(msg.info, 3);
        if (msg.result != (int) EResultType.ResultOK)
            return;
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_BG);
    }

    private void ProcessHeadChange(C1661_RoleHeadChangeRespMessage msg)
    {
        AlertHelper.Text(msg.info, 3);
        if (msg.result != (int) EResultType.ResultOK)
            return;
        // Only head type 0 changes the stored HeadIcon; other head types still refresh the UI.
        if (msg.HeadType == 0)
        {
            RoleCharacter.GetInstance().RolePlayer.HeadIcon = msg.HeadIcon;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.REFRESH_HEAD, null);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeadingRole.MODULE_ID,
                 XBModuleDefine.DefineLeadingRole.HEAD_CHANGE_INVOKE, null);
        }
    }

    private void ProcessHeadActive(C1662_RoleHeadActiveRespMessage msg)
    {
        // Head activation details open the gift box module's head panel.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOpenGiftBox.MOUDLE_ID, XBModuleDefine.DefineOpenGiftBox.UI_Head, msg);
    }

    private void ProcessHeadList(C1660_RoleHeadListRespMessage msg)
    {
        // The head list opens the head switch UI in the leading role module.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeadingRole.MODULE_ID,
             XBModuleDefine.DefineLeadingRole.UI_HEAD_SWITCH_UI, msg);
    }

    private void ProcessTitleDataMessage(C0640_TitleRespMessage notify)
    {
        // The current title is replaced only when one is sent. A null title leaves the old title
        // info in place, and the full list always goes to TitleManager.
        if (notify.currentTitle != null)
        {
            RoleCharacter.GetInstance().ActorModel.characterData.titleInfo = new TitleItemInfo(notify.currentTitle);
        }
        TitleManager.GetInst().SetTitleList(notify.baseItem);
    }

    private void ProcessTitleWearMessage(C0641_TitleWearRespMessage notify)
    {
        // failInfo is shown even on success. If it is empty, a default success text follows once
        // the result is confirmed not to be ResultFailed.
        AlertHelper.Text(notify.failInfo, 3);
        if(notify.success == (int)EResultType.ResultFailed)
            return;
        if (string.IsNullOrEmpty(notify.failInfo))
        {
            AlertHelper.Text(ManualLangCommon.GetString(264), 3);
        }

        // TitleManager records the wear first, then the leading role UI is told and the role's own
        // sprite is given the worn title's effect.
        TitleManager.GetInst().WearTitle(notify.titleIndexId, notify.titleId, true);
        
        //--发送消息
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(
           XBModuleDefine.DefineLeadingRole.MODULE_ID,
           XBModuleDefine.DefineLeadingRole.TITLE_WEAR, notify));

        // The local role's actor is found through SteinCharacterManager by its own type and id,
        // and its sprite is rebuilt with the new title.
        var cha = SteinCharacterManager.GetInstance().FindCharacter(RoleCharacter.GetInstance().CharacterType,
            RoleCharacter.GetInstance().CharacterId);
        var titleItem = TitleManager.GetInst().GetTitle(notify.titleIndexId, notify.titleId);
        (cha.CharacterModel as XBActor).characterData.titleInfo = new TitleItemInfo(titleItem.titleEffectItem);
        SteinCharacterManager.GetInstance().UpdateOneSprite(cha);
    }

    private void ProcessTitleTimeOutMessage(C0642_TitleTimeOutNotifyMessage notify)
    {
        // An expired title is deactivated in TitleManager. A newly added title is activated by the
        // next handler the same way.
        TitleManager.GetInst().ActiviteTitle(notify.titleIndexId, notify.titleId, false);
    }

    private void ProcessTitleAddMessage(C0643_TitleAddNotifyMessage notify)
    {
        TitleManager.GetInst().ActiviteTitle(notify.titleIndexId, notify.titleId, true);
    }

    private void ProcessTitleRemoveMessage(C0644_TitleCanelRespMessage notify)
    {
        // Same flow as wearing, but the role's title info is cleared only when the removed title
        // is the one currently worn.
        AlertHelper.Text(notify.failInfo, 3);
        if (notify.success == (int)EResultType.ResultFailed)
            return;
        if (string.IsNullOrEmpty(notify.failInfo))
        {
            AlertHelper.Text(ManualLangCommon.GetString(265), 3);
        }
        TitleManager.GetInst().WearTitle(notify.titleIndexId, notify.titleId, false);

        //--发送消息
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(
            XBModuleDefine.DefineLeadingRole.MODULE_ID,
           XBModuleDefine.DefineLeadingRole.TITLE_OFF, notify));

        //---自己角色
        var cha = SteinCharacterManager.GetInstance().FindCharacter(RoleCharacter.GetInstance().CharacterType,
            RoleCharacter.GetInstance().CharacterId);
        //---已佩戴的称号为脱下的称号，更新数据
        if ((cha.CharacterModel as XBActor).characterData.titleInfo.titleId != notify.titleId)
            return;
        (cha.CharacterModel as XBActor).characterData.titleInfo = null;
        SteinCharacterManager.GetInstance().UpdateOneSprite(cha);
    }

    /// <summary>
    /// Title changes of other players only. Notices about the local role return at once because its
    /// own responses handle it.
    /// </summary>
    private void ProcessPlayerTitleState(C0646_TitleInitNotifyMessage notify)
    {

        if (notify.roleId.ToString() == RoleCharacter.GetInstance().CharacterModel.RoleId)
            return;

        // type true shows the title on the player if the player is loaded and the title is known.
        // false clears the player's title.
        if (notify.type)
        {
            var cha = SteinCharacterManager.GetInstance().FindCharacter((int)XBActorType.Player, notify.roleId.ToString());
            if (cha != null)
            {
                var titleItem = TitleManager.GetInst().GetTitle(notify.titleIndexId, notify.titleId);
                if (titleItem != null)
                {
                    (cha.CharacterModel as XBActor).characterData.titleInfo = new TitleItemInfo(titleItem.titleEffectItem);
                    SteinCharacterManager.GetInstance().UpdateOneSprite(cha);
                }
            }
        }
        else
        {
            var cha = SteinCharacterManager.GetInstance().FindCharacter((int)XBActorType.Player, notify.roleId.ToString());
            if(cha != null) {
                    (cha.CharacterModel as XBActor).characterData.titleInfo = null;
                    SteinCharacterManager.GetInstance().UpdateOneSprite(cha);
            }
        }
    }

    private void ProcessTitleUpdate(C0647_TitleDataNotifyMessage msg)
    {
        // The changed title item replaces the stored one for that index.
        TitleManager.GetInst().UpdateTitle(msg.titleIndexId, msg.titleItem);
    }

    private void ProcessShareNotify(C1300_ShareEventNotifyMessage pMsg)
    {
        // Share events open the share UI with the message.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShare.MODULE_ID,
         XBModuleDefine.DefineShare.UI_MAIN, pMsg);
    }

    private void ProcessFashionListRespMessage(C0610_FashionDataNotifyMessage notify)
    {
        // The C0610 message is kept whole as mMsg0610. Later wear and upgrade responses write into
        // it, so it has to be stored before they arrive.
        FashionDataManager.GetInstance().mMsg0610 = notify;
        FashionDataManager.GetInstance().CheckRed();
    }

    private void ProcessFashionDetailRespMessage(C0611_FashionPanelRespMessage notify)
    {
        // The fashion panel data goes to the shape module's FASHION_DETAIL handler.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.FASHION_DETAIL, notify);
    }

    private void ProcessFashionBuyMessage(C0612_FashionActivateRespMessage notify)
    {
        // failureInfo is shown for every result. On success the fashion is set to level 1 with its
        // expiry and the shape module is told.
        AlertHelper.Text(notify.failureInfo, 3);
        if(!notify.success)
            return;
        FashionDataManager.GetInstance().SetLevel(notify.id, 1,notify.expiredTime);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.FASHION_BUY, notify);
    }

    private void ProcessFashionWearOrDoffRespMessage(C0613_FashionWearRespMessage notify)
    {
        AlertHelper.Text(notify.failureInfo, 3);
        if (!notify.success)
            return;
        // The worn fashion takes its level, and the removed one is set to 0. Both are applied
        // before the red point check and the UI update.
        FashionDataManager.GetInstance().SetWear(notify.wearId, notify.shapeLevel);
        FashionDataManager.GetInstance().SetWear(notify.doffId, 0);
        FashionDataManager.GetInstance().mMsg0610.curTrainConsumeItem = notify.trainConsumeItem;
        FashionDataManager.GetInstance().CheckRed();
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.FASHION_WEAR_OFF, notify);
    }

    private void ProcessFashionUpgradePanel(C0614_FashionLevelUpRespMessage notify)
    {
        AlertHelper.Text(notify.failureInfo, 3);
        if(!notify.success)
            return;
        // The new level is stored with expiry 0, and the next training cost goes into the cached
        // C0610 message.
        FashionDataManager.GetInstance().SetLevel(notify.id, notify.newLevel, 0);
        FashionDataManager.GetInstance().mMsg0610.curTrainConsumeItem = notify.newTrainConsumeItem;
        FashionDataManager.GetInstance().CheckRed();
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.FASHION_UPGRADE, notify);
    }

    private void ProcessFashionTryTimeout(C0616_FashionExpiredNotifyMessage notify)
    {
        // An expired trial resets the fashion to level 0, and the shape module receives only its
        // id.
        FashionDataManager.GetInstance().SetLevel(notify.id, 0, 0);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.FASHION_TRY_TIMEOUT, notify.id);
    }

    private void ProcessOperatingGetMoneyPanel(C1750_LuckyPanelRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OPEN_UI_GETMONEY, pMsg);
    }

    private void ProcessOperatingGetMoneyExcute(C1751_LuckyExecuteRespMessage pMsg)
    {
        // The get-money UI is updated only on success and only while it is open. Non-empty info is
        // shown in every case.
        if (pMsg.success && SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_GetMoney) != null)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.GET_MONEY_NOTIFY, pMsg);
        }

        if (!string.IsNullOrEmpty(pMsg.info))
        {
            AlertHelper.Text(pMsg.info, 3);
        }
    }

    private void ProcessGameNoticePanel(C1761_GameNoticePanelRespMessage pMsg)
    {
        // Opens the panel when it is closed and refreshes it with UI_GAMENOTICE_UPDATE when it is
        // open.
        if (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGameNotice.MODULE_ID, XBModuleDefine.DefineGameNotice.UI_Main) == null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGameNotice.MODULE_ID,
                 XBModuleDefine.DefineGameNotice.UI_Main, pMsg);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGameNotice.MODULE_ID,
                 XBModuleDefine.DefineGameNotice.UI_GAMENOTICE_UPDATE, pMsg);
        }
    }

    private void ProcessGameMoticeReceive(C1762_GameNoticeReceiveRespMessage pMsg)
    {
        // failureInfo is always shown, and the notice UI is updated only on success.
        AlertHelper.Text(pMsg.failureInfo, 3);
        if (pMsg.success)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGameNotice.MODULE_ID,
                 XBModuleDefine.DefineGameNotice.UI_GAMENOTICE_REPLANT, pMsg);
        }
    }

    private void ProcessMountTrainPanelMessage(C0750_MountTrainPanelRespMessage notify)
    {
        // A failed panel request shows a fixed text, not the server's info.
        if(!notify.success)
        {
            AlertHelper.Text(ManualLangCommon.GetString(330003), 3);
            return;
        }
        // The shape main UI is opened before the book, so the book panel always has its parent.
        // The book is opened with the data when closed, or sent the data when already open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShape.MODULE_ID,
            XBModuleDefine.DefineShape.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID,
               XBModuleDefine.DefineShape.UI_MAIN);
        }
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK, notify);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_TRAIN_PANEL, notify);
        }
        // Without a training goods item, goods id 0 and maxNum are stored. Otherwise the item's
        // goods id and trainGoodsNum are stored.
        if(notify.goodsItem == null || notify.goodsItem.commonItem == null)
        {
            MountManager.GetInst().SetTrainInfo(0, notify.maxNum, notify.needRoleLevel);
        }
        else
        {
            MountManager.GetInst().SetTrainInfo(notify.goodsItem.commonItem.goodsId, notify.trainGoodsNum, notify.needRoleLevel);
        }
    }

    private void ProcessMountTrainMessage(C0751_MountTrainRespMessage notify)
    {
        if(!notify.success)
        {
            AlertHelper.Text(notify.info, 3);
            return;
        }
        // A non-null trainItem means a new shape was unlocked: the unlock UI is shown and the
        // shape is set active with expiry 0. The training result is sent afterwards in both cases.
        if(notify.trainItem != null) 
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, XBModuleDefine.DefineGamePlayUnLock.GET_NEW_MODEL2, notify);
            MountManager.GetInst().SetActive(notify.newShapeId, 0);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_ACTIVE_PROTOCOL, notify.newShapeId);
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID,
            XBModuleDefine.DefineShape.TRAIN_RESULT, notify);
    }
    
    private void ProcessMountShapePanelMessage(C0752_MountShapePanelRespMessage notify)
    {
        // The shape list and current shape are stored, then the training goods, count and required
        // level.
        MountManager.GetInst().SetList(notify.items, notify.curShapeId);
        MountManager.GetInst().SetTrainInfo(notify.trainGoodsId, notify.trainGoodsNum, notify.trainNeedRoleLevel);
    }

    private void ProcessMountShapeChangeMessage(C0753_MountShapeChangeRespMessage notify)
    {
        // The info is always shown. On success the current id is stored in MountManager before the
        // book marks the new shape as worn.
        AlertHelper.Text(notify.info, 3);
        if (!notify.success)
            return;
        MountManager.GetInst().mCurID = notify.id;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.BOOK_WEAR,notify.id );
    }

    private void ProcessMountShapeActiveMessage(C0754_MountShapeActivateRespMessage notify)
    {
        AlertHelper.Text(notify.info, 3);
        if (!notify.success)
            return;
        // The unlock panel is 1 when the train item type is 0 and 2 otherwise. Activation also
        // marks the role as owning a mount.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID,
            notify.trainItem.type == 0 ? 1 : 2, notify);
        MountManager.GetInst().SetActive(notify.id, notify.expiredTime);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_ACTIVE_PROTOCOL, notify.id);
        if (!RoleCharacter.GetInstance().hasMount) RoleCharacter.GetInstance().hasMount = true;
    }


    private void ProcessMountRideMessage(C0756_MountNotifyMessage notify)
    {
        // Any pending mount request of the local role is cleared first, whichever player this
        // notice is about.
        RoleCharacter.GetInstance().requestMount = false;
        XBPlayerCharacter player;
        if (notify.roleId.ToString() == RoleCharacter.GetInstance().PlayerModel.RoleId)
        {
            player = RoleCharacter.GetInstance();
            if (notify.mountShapeItem != null && notify.mountShapeItem.items != null)
            {
                for (int i = 0; i < notify.mountShapeItem.items.Count; i++)
                {
                    // For the local role, each shape id is swapped through RoleViewReplace before
                    // use, so the replaced view ids are what gets ridden.
                    notify.mountShapeItem.items[i].id = RoleViewReplace.GetInstance().GetReplaceRoleViewID(notify.mountShapeItem.items[i].id);
                }
                
            }
        }
        else
        {
            player = SteinCharacterManager.GetInstance().FindCharacter((int) XBActorType.Player, notify.roleId.ToString()) as XBPlayerCharacter;
        }

        // When the player is not loaded, the mount is stored on its sprite view data so it is
        // applied when the player appears.
        if (player == null)
        {
            SpriteViewDataItem item = XBCharacterManager.GetInstance().FindPlayerInfoBySpriteId(notify.roleId.ToString());
            if (item != null)
            {
                item.mountShapeItem = notify.mountShapeItem;        
            }
            return;
        }
        
        // For the local role a new mount closes the gather progress UI, and an existing ride is
        // ended before mounting again.
        if(player.ActorModel.RoleId == RoleCharacter.GetInstance().ActorModel.RoleId)
        {
            if(notify.mountShapeItem != null)
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress);
            }
            if(RoleCharacter.GetInstance().isRiding && notify.mountShapeItem != null)
            {
                player.RideOff();
            }
        }
        if (player.PlayerModel != null)
        {
            player.PlayerModel.SetMount(notify.mountShapeItem);
        }

        // A non-null mount rides on, and a null one rides off, after the model has been given the
        // same value.
        if (notify.mountShapeItem != null)
        {
            player.RideOn(notify.mountShapeItem);
        }
        else
        {
            player.RideOff();
        }
    }

    private void ProcessMountSeatNotify(C0757_MountSeatNotifyMessage pMsg)
    {
        TeamlistManager.GetInstance().ChangeMemberSeat(pMsg);
        SteinModuleManager.GetInstance().CallModule(
            CustomModuleCommand.Create(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_MEMBER_SEAT,
                pMsg));
    }

    /// <summary>
    /// Requests unloading everyone from the bus with command 759. It is sent only while the local
    /// role is riding and is the mount's driver, compared as strings of the role id.
    /// </summary>
    public void SendBusAllOff()
    {
        if(RoleCharacter.GetInstance().isRiding)
        {
            if(RoleCharacter.GetInstance().PlayerModel.playerMountShape.driverID.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
            {
                C0759_MountBusOutReqMessage req = new C0759_MountBusOutReqMessage();
                Notification message = GameServerHelper.GetInstance().GetMessage(759);
                message.SetData(req);
                GameServerHelper.GetInstance().SendMessage(message);
            }
        }
    }

    private void ProcessMountBusAllOff(C0759_MountBusOutRespMessage pMsg)
    {
        // Every listed role dismounts. Loaded players clear their model's mount and ride off,
        // while players not yet loaded have the mount cleared from their waiting view data.
        for(int i = 0; i < pMsg.roleIds.Count;i++)
        {
            XBPlayerCharacter player = null;
            if(pMsg.roleIds[i].ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
            {
                player = RoleCharacter.GetInstance();
            }
            else
            {
                player = SteinCharacterManager.GetInstance().FindCharacter((int)XBActorType.Player, pMsg.roleIds[i].ToString()) as XBPlayerCharacter;
            }
            if(player != null)
            {
                if (player.PlayerModel != null)
                {
                    player.PlayerModel.SetMount(null);
                }
                player.RideOff();
            }
            else
            {
                SpriteViewDataItem item = XBCharacterManager.GetInstance().GetViewDataFromWaiting((int)XBActorType.Player, pMsg.roleIds[i]);
                if(item != null)
                {
                    item.mountShapeItem = null;
                }
            }
        }
    }

    /// <summary>
    /// Same flow as the mount training panel, with a different fixed failure text, writing into
    /// WingManager.
    /// </summary>
    private void ProcessWingTrainPanelMessage(C0441_WingTrainPanelRespMessage notify)
    {
        if (!notify.success)
        {
            AlertHelper.Text(ManualLangCommon.GetString(330004), 3);
            return;
        }
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShape.MODULE_ID,
            XBModuleDefine.DefineShape.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID,
               XBModuleDefine.DefineShape.UI_MAIN);
        }
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK, notify);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_TRAIN_PANEL, notify);
        }
        if (notify.goodsItem == null || notify.goodsItem.commonItem == null)
        {
            WingManager.GetInst().SetTrainInfo(0, notify.maxNum, notify.needRoleLevel);
        }
        else
        {
            WingManager.GetInst().SetTrainInfo(notify.goodsItem.commonItem.goodsId, notify.trainGoodsNum, notify.needRoleLevel);
        }
    }

    /// <summary>
    /// Mirrors ProcessMountTrainMessage for wings: a new shape is unlocked and activated before the
    /// training result is sent.
    /// </summary>
    private void ProcessWingTrainMessage(C0442_WingTrainRespMessage notify)
    {
        if (!notify.success)
        {
            AlertHelper.Text(notify.info, 3);
            return;
        }
        if (notify.trainItem != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID,
            XBModuleDefine.DefineGamePlayUnLock.GET_NEW_MODEL2, notify);
            WingManager.GetInst().SetActive(notify.newShapeId, 0);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_ACTIVE_PROTOCOL, notify.newShapeId);
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID,
            XBModuleDefine.DefineShape.TRAIN_RESULT, notify);
    }

    private void ProcessWingShapePanelMessage(C0443_WingShapePanelRespMessage notify)
    {
        // The wing shape list and training goods info replace what WingManager holds.
        WingManager.GetInst().SetList(notify.items, notify.curShapeId);
        WingManager.GetInst().SetTrainInfo(notify.trainGoodsId, notify.trainGoodsNum, notify.trainNeedRoleLevel);
    }

    private void ProcessWingShapeChangeMessage(C0444_WingShapeChangeRespMessage notify)
    {
        AlertHelper.Text(notify.info, 3);
        if (!notify.success)
            return;
        WingManager.GetInst().mCurID = notify.id;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.BOOK_WEAR, notify.id);
    }

    /// <summary>
    /// Mirrors mount shape activation, including the choice of panel 1 or 2 from the train item
    /// type, but does not change any role flag.
    /// </summary>
    private void ProcessWingShapeActiveMessage(C0445_WingShapeActivateRespMessage notify)
    {
        AlertHelper.Text(notify.info, 3);
        if (!notify.success)
            return;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID,
            notify.trainItem.type == 0 ? 1 : 2, notify);
        WingManager.GetInst().SetActive(notify.id, notify.expiredTime);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_ACTIVE_PROTOCOL, notify.id);
    }

    #region 衣橱

    private void ProcessWardrobePanel(C1420_WardrobeNotifyMessage msg)
    {
        // The wardrobe notice initialises WardrobeManager from the message.
        WardrobeManager.GetInst().Init(msg);
    }

    private void ProcessWardrobeLevelup(C1421_WardrobeUpgradeRespMessage msg)
    {
        // Every wardrobe response shows its info, then changes manager state only when the result
        // is ResultOK.
        AlertHelper.Text(msg.info, 3);
        if (msg.result != (int)EResultType.ResultOK) return;
        WardrobeManager.GetInst().UpdateUpgrade(msg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID,
            XBModuleDefine.DefineShape.WARDROBE_LEVELUP, msg.upgradeItem);
    }

    private void ProcessWardrobeChange(C1422_WardrobeChangeRespMessage msg)
    {
        AlertHelper.Text(msg.info, 3);
        if (msg.result != (int)EResultType.ResultOK) return;
        WardrobeManager.GetInst().Update(msg);
    }

    private void ProcessWardrobeUnlock(C1423_WardrobeUnlockRespMessage msg)
    {
        AlertHelper.Text(msg.info, 3);
        if (msg.result != (int) EResultType.ResultOK) return;
        WardrobeManager.GetInst().Unlock(msg.indexId);
    }

    private void ProcessWardrobeAttri(C1424_WardrobeAttrPanelRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID,
            XBModuleDefine.DefineShape.UI_WARDROBE_ATTRI, msg);
    }

    private void ProcessWardrobeHelp(C1425_WardrobeHelpRespMessage msg)
    {
        // The help text is cached on WardrobeManager before being shown in the help panel.
        WardrobeManager.GetInst().mHelpText = msg.help;
        HelpData p = new HelpData();
        p.setTitle(ManualLangCommon.GetString(836));
        p.setDes(WardrobeManager.GetInst().mHelpText);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
         XBModuleDefine.DefineHelp.UI_MAIN, p);
    }

    #endregion

    private void ProcessQueenPanel(C0941_QueenDataRespMessage resp)
    {
        // The queen data opens the Huangfei main UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHuangfei.MODULE_ID,
             XBModuleDefine.DefineHuangfei.UI_MAIN, resp);
    }

    private void ProcessBattleStateChangeMsg(C0484_RoleBattleStateNotifyMessage notify)
    {
        ResetBattleState(notify.state);
    }

    private void ProcessRoleLevelMax(C0485_RoleMaxLevelNotifyMessage msg)
    {
        // The max level text goes both to role head command 38 and to the chat as a system
        // message.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 38, msg.info);
        ChatMessageManager.GetInstance().AddSystemMessage(msg.info);
    }

    /// <summary>
    /// Public so other code can force a mode: state 1 makes the role aggressive, and any other
    /// value makes it passive.
    /// </summary>
    public void ResetBattleState(int state)
    {
        if (state == 1)
        {
            RoleCharacter.GetInstance().EnterAggressive();
        }
        else
        {
            RoleCharacter.GetInstance().EnterPassitive();
        }
        if (BattleStateChangeInvoke != null)
            this.BattleStateChangeInvoke(state != 1);
    }

    private void ProcessNpcRelation(C1770_RelationshipNotifyMessage msg)
    {
        // The full relationship list initialises NpcRelationManager.
        NpcRelationManager.GetInstance().Init(msg);
    }

    private void ProcessNpcRelationChange(C1771_RelationshipChangeNotifyMessage msg)
    {
        // The change is worked out from the old stored value before UpdateNpc overwrites it: 80 to
        // 120 gives +40, and the phases for 80 and 120 are compared. Unknown npc ids are ignored.
        int id = msg.items.key;
        int value = msg.items.value;
        RelationshipValueItem npc = NpcRelationManager.GetInstance().GetNpc(id);
        if(npc == null) return;
        int change = value - npc.value;
        RelationshipPhaseItem pOld = NpcRelationManager.GetInstance().GetPhase(npc.value);
        RelationshipPhaseItem pNew = NpcRelationManager.GetInstance().GetPhase(value);
        // Only gains are added to the change list. A phase rise is shown at once when neither the
        // npc dialog nor the gift UI is open, and is held in mHeartUp otherwise.
        if(change > 0)
        {
            NpcRelationManager.GetInstance().AddChangeList(npc.name, change, null);
            if(pNew.level > pOld.level)
            {
                if(!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID,
                     XBModuleDefine.DefineFellow.UI_NPC_DIALOG) &&
                   !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID,
                        XBModuleDefine.DefineFellow.UI_NPC_GIFT))
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID,
                        XBModuleDefine.DefineRoleHead.OP_OpenFunction, msg.items);
                }
                else
                {
                    FellowManager.GetInst().mHeartUp = msg.items;
                }
            }
        }
        // Both managers and the fellow UI are updated for every change, including losses.
        NpcRelationManager.GetInstance().UpdateNpc(id, value);
        FellowManager.GetInst().UpdateRelationValue(id, value);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID,
             XBModuleDefine.DefineFellow.NPC_RELATION_CHANGE, msg.items);
    }

    private void ProcessNpcRelationGift(C1773_RelationshipGiftSendRespMessage msg)
    {
        // The info is shown. When the main quest is quest 24, the client guide condition "3" is
        // also marked reached.
        AlertHelper.Text(msg.info, 3);
        if(RoleCharacter.GetInstance().RolePlayer.questManager.FindMainQuest().questId == 24)
        {
            PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "3", true);
        }
    }

    private void ProcessNpcRelationDialog(C1774_RelationshipDialogRespMessage msg)
    {
        // The dialog UI is refreshed even on failure. The dialog text and options are stored only
        // on success.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID,
             XBModuleDefine.DefineFellow.NPC_RELATION_DIALOG_REFRESH, msg);
        if(!msg.success) return;
        NpcRelationManager.GetInstance().mCurDialog = msg.desc;
        NpcRelationManager.GetInstance().mCurOptions = msg.options;
    }

    private void ProcessNpcRelationTalk(C1775_RelationshipDialogReplyRespMessage msg)
    {
        // A seq of 0 or below is ignored. Otherwise the reply is saved, the UI is told, and the
        // manager persists with Save.
        if(msg.seq <= 0) return;
        NpcRelationManager.GetInstance().SaveNewDialog(msg.id, msg.seq, msg.index);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID,
             XBModuleDefine.DefineFellow.NPC_RELATION_DIALOG_REPLY, msg);
        NpcRelationManager.GetInstance().Save();
    }

    private void ProcessNpcRelationAdd(C1777_RelationshipNewNotifyMessage msg)
    {
        // The new relationship item is added to NpcRelationManager.
        NpcRelationManager.GetInstance().AddNpc(msg.item);
    }

    private void ProcessNpcRelationRank(C1778_RelationshipRankRespMessage msg)
    {
        // The relationship rank opens the fellow module's rank UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_RANK, msg);
    }

    private void ProcessNpcRelationGiftList(C1776_RelationshipGiftListRespMessage msg)
    {
        // The gift list is stored before the UI is told, so the UI reads the new list.
        NpcRelationManager.GetInstance().AddGiftList(msg.giftList);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID,
             XBModuleDefine.DefineFellow.NPC_RELATION_GIFT_LIST, null);
    }

    private void ProcessHintListMessage(C1170_HintListRespMessage pMsg)
    {
        // The three hint handlers pass initialise, add and remove straight to RedPointSystem.
        RedPointSystem.GetInstance().OnRedPointInit(pMsg);
    }

    private void ProcessHintAddMessage(C1171_HintAddNotifyMessage pMsg)
    {
        RedPointSystem.GetInstance().OnRedPointAdd(pMsg);
    }

    private void ProcessHintRemoveMessage(C1172_HintRemoveNotifyMessage pMsg)
    {
        RedPointSystem.GetInstance().OnRedPointRemove(pMsg);
    }

    #region ---------聊天

    /// <summary>
    /// Every bubble item is added to the message list. One toast per category (friend request,
    /// team, mail) is shown however many items of that kind arrive, and a null list does nothing.
    /// </summary>
    private void PrecessBubbleNewNotifyMessage(C1008_BubbleNewNotifyMessage notify)
    {
        if (notify.items == null) return;
        var mail = false;
        var friend = false;
        var team = false;
        for (int i = 0; i < notify.items.Count; i++)
        {
            var item = new MessageSystemDataBase();
            item.roleItem = notify.items[i].roleItem;
            item.type = notify.items[i].type;
            item.key = notify.items[i].key;

            // Type 3 items also carry their team item.
            if (notify.items[i].type == 3)
            {
                item.bubbleTeamItem = notify.items[i].teamItem;

            }
            MessageSystemManager.GetInstance().AddDataToMessageList(item);
            // The else-if order means a mail message is counted only as mail, even if its type
            // matches a later check.
            if (item.IsMailMessage)
            {
                mail = true;
            }else if (item.type == (int) MessageSystemManager.SystemMessageType.ApplyAddFriend)
            {
                friend = true;
            }else if (item.type == 11)
            {
                team = true;
            }
        }

        if (friend)
        {
            AlertHelper.Text(ManualLangCommon.GetString(406), 3);
        }
        if (team)
        {
            AlertHelper.Text(ManualLangCommon.GetString(99156), 3);
        }
        if (mail)
        {
            AlertHelper.Text(ManualLangCommon.GetString(405), 3);
        }
    }

    #endregion 

    #region ---------战斗

    private void ProcessPKTypeChangeMessage(C0311_PKTypeSetRespMessage notify)
    {
        
        // A positive state applies the new PK type. Otherwise the error is shown in a
        // single-button alert and the type is unchanged.
        if (notify.state > 0)
        {
            RoleCharacter.GetInstance().RolePlayer.PkType = notify.pkType;
        }
        else
        {
            AlertData data = new AlertData();
            data.alertType = AlertType.SingleBtn;
            data.content = notify.errorInfo;
            AlertManager.GetInstance().ShowAlert(data);
        }
    }

    private void ProcessRoleBuffListMessage(C0313_RoleBuffListRespMessage notify)
    {
        // The buff list opens the buff UI only when it is closed; an open buff UI is not
        // refreshed.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.BUFF_UI))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.BUFF_UI, notify);
        }
    }
    #endregion

    private void ProcessSpotGoldHand(C1730_AlchemyPanelRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSpotGoldHand.MODULE_ID, XBModuleDefine.DefineSpotGoldHand.UI_EXCHANGE_GOLD, msg);
    }
    private void ProcessSpotGoldHandSuccess(C1731_AlchemyExecuteRespMessage msg)
    {
        // Success shows a fixed text, and failure shows the server info.
        if (msg.status == (int)EResultType.ResultOK)
        {
            AlertHelper.Text(ManualLangCommon.GetString(510014), 3);
        }
        else
        {
            AlertHelper.Text(msg.info, 3);
        }
    }
    
    private void ProcessAwardMessage(C1010_RewardFunctionNotifyMessage msg)
    {
        // The reward function notice initialises AwardDataManager.
        AwardDataManager.GetInstance().InitAwardData(msg);
        
    }
    
    private void ProcessAwardListMessage(C1011_RewardRespMessage msg)
    {
        // A successful claim updates the reward state and shows a fixed text. Failure shows the
        // server info.
        if (msg.success)
        {
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineAward.MODULE_ID,
                                                                    XBModuleDefine.DefineAward.OP_UPDATE_REWARD_STATE, msg));
            AlertHelper.Text(ManualLangCommon.GetString(351), 3);
        }
        else
        {
            AlertHelper.Text(msg.info, 3);
        }
    }
    
    //通知UI打开标签
    private void ProcessAwardTab(C1017_RewardOpenNotifyMessage msg)
    {
        // Only the function id is passed, so the award UI can select the matching tab.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OPEN_TAB, msg.functionId);
    }

    private void ProcessAchievementTIP(C1018_RewardAchieveReachNotifyMessage msg)
    {
        // The achievement tip is appended to the tip UI when it is open, or opens the tip UI with
        // the achievement otherwise.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Achievement_Tip))
        {
            AchievementItem pAchie = new AchievementItem
            {
                Iconid = msg.iconId,
                Title = msg.title,
                Details = msg.details
            };
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Add_Item, pAchie);
        }
        else
        {
            AchievementItem pAchie = new AchievementItem
            {
                Iconid = msg.iconId,
                Title = msg.title,
                Details = msg.details
            };
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Achievement_Tip, pAchie);
        }
    }
    
    
    /// <summary>
    /// The panel request message is recognised and marked used, but this method leaves it
    /// unhandled.
    /// </summary>
    private void ProcessAwardFunMessage(C1012_RewardPanelReqMessage msg)
    {
        
    }
    
    //升级有礼 

    private void ProcessUpgradeMessage(C1013_RewardLevelPanelRespMessage msg) {
        // Level reward data goes to the award module's grade UI.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OPEN_UI_GRADE, msg);
    }

    //领回界面

    private void ProcessRetrieveMessage(C0984_RecoveryRespMessage msg) {
        
        // Only a successful recovery goes to the award module, and failure shows the info. The
        // one-key and offline experience handlers below follow the same pattern.
        if (msg.result == (int)(EResultType.ResultOK))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.RetrieveCallBack, msg);
        }
        else
        {
            AlertHelper.Text(msg.info,3);
        }
    }
    //一键领回

    private void ProcessOneKeyRetrieveMessage(C0985_RecoveryAllRespMessage msg) {
        
        if (msg.result == (int)(EResultType.ResultOK))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OneKeyRetrieveCallBack, msg);
        }
        else
        {
            AlertHelper.Text(msg.info,3);
        }
    }

    //领取经验

    private void ProcessOffLineGetExpMessage(C0981_OfflineExpReceiveRespMessage msg) {
        if (msg.result == (int)EResultType.ResultOK)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.GetOffLineExpCallBack, msg);
        }
        else
        {
            AlertHelper.Text(msg.info,3);
        }
    }

    private void ProcessRetrieveMessage(C0983_RecoveryPanelRespMessage msg) {
        // The recovery panel data opens the award module's retrieve UI; it is the C0983 overload
        // of ProcessRetrieveMessage.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OPEN_UI_RETRIEVE, msg);
    }

    private void ProcessOffLineMessage(C0980_OfflineExpPanelRespMessage msg) {
        // The next four handlers pass panel data to the award module under their own open
        // commands.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OPEN_UI_OFFLINR, msg);
    }

    //奖励大厅在线奖励

    private void ProcessOnlineMessage(C1014_RewardOnlinePanelRespMessage msg) {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OPEN_UI_ONLINE, msg);
    }

    //兑换码

    private void ProcessExchangMessage(C1015_RewardCodePanelRespMessage msg) {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OPEN_UI_EXCHANGE, msg);
    }

    //成就

    private void ProcessAchieveMessage(C1016_RewardAchievePanelRespMessage msg) {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OPEN_UI_ACHIEVE, msg);
    }

    private void ProcessOtherPlayerRankChanged(C0773_GradeInfoNotifyMessage notify)
    {
        // The other player's grade changes only when loaded, and its sprite is then rebuilt to
        // show the new grade.
        ASteinCharacterBase otherPlayer = SteinCharacterManager.GetInstance().FindCharacter((int) XBActorType.Player,
            notify.roleId.ToString());
        if (otherPlayer != null)
        {
            (otherPlayer.CharacterModel as XBActor).setRoleGrade(notify.gradeId);
            SteinCharacterManager.GetInstance().UpdateOneSprite(otherPlayer);
        }
    }

    private void ProcessArmyRankLevelUp(C0772_GradeLevelUpRespMessage resp)
    {
        // A failed level-up shows info. Success updates the stored rank, opens the level-up UI,
        // sets the role's grade, rebuilds its sprite and sends the new grade to command 0.
        if (!resp.result)
        {
            AlertHelper.Text(resp.info, 3);
            return;
        }
        ArmyRankManager.GetInst().curArmyRankID = resp.curGradeId;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineArmyRank.MODULE_ID,
             XBModuleDefine.DefineArmyRank.levelUp, resp);
        RoleCharacter.GetInstance().RolePlayer.setRoleGrade(resp.curGradeId);
        ASteinCharacterBase currentPlayer = SteinCharacterManager.GetInstance()
            .FindCharacter(RoleCharacter.GetInstance().CharacterType, RoleCharacter.GetInstance().CharacterId);
        SteinCharacterManager.GetInstance().UpdateOneSprite(currentPlayer);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineArmyRank.MODULE_ID,
            0, resp.curGradeId);
    }

    private void ProcessRolePlayerCurArmyRankData(C0771_GradeRespMessage resp)
    {
        // The leading role background with tab 3 is opened first when it is closed, so the army
        // rank UI has its parent.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_BG))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeadingRole.MODULE_ID,
                XBModuleDefine.DefineLeadingRole.UI_BG, 3);
        }
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineArmyRank.MODULE_ID,
             XBModuleDefine.DefineArmyRank.UIMain, resp);
    }

    private void ProcessArmyRankData(C0770_GradeDataNotifyMessage notify)
    {
        // Rank data and id are added to ArmyRankManager.
        ArmyRankManager.GetInst().AddArmyRankData(notify.gradeItem, notify.gradeId);
    }
    #region  拍卖行

    /// <summary>
    /// 申请查看摊位
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessViewBoothMessage(C0851_AuctionQueryRespMessage msg)
    {
        // Booth data is used only while auction main UI 0 is open. The booth panel opens when
        // closed, and when open it is refreshed with command 10.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAuction.MOUDLE_ID, 0))
        {
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAuction.MOUDLE_ID,
                XBModuleDefine.DefineAuction.UI_ViewBoothPanel))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID,
                    XBModuleDefine.DefineAuction.UI_ViewBoothPanel, msg);
            }
            else
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID,
                     10, msg);
            }
        }
    }

    /// <summary>
    /// 请求物品信息
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessAuctionMessage(C0850_AuctionInfoNotifyMessage msg)
    {
        // Auction notices are queued in AuctionManager rather than shown at once.
        AuctionManager.GetInstance().AddAuctionNotifyMsg(msg);
    }

    private void ProcessAuctionNotifyOpenMessage(C0857_AuctionQueryNotifyMessage msg)
    {
        //打开冰山商店
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID,
             XBModuleDefine.DefineAuction.UI_ActionMainUI, msg.goodsId);
    }

    /// <summary>
    /// 我的摊位
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessMySelfAuctionMessage(C0853_AuctionMyselfRespMessage msg)
    {
        // My booth data is ignored unless auction UI 0 is open, then opens or refreshes the booth
        // panel with command 11.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAuction.MOUDLE_ID, 0))
            return;

        if (!SteinModuleManager.GetInstance()
            .IsOpen(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_MyBoooths))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID,
                 XBModuleDefine.DefineAuction.UI_MyBoooths, msg);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID,
                11, msg);
        }
    }

    /// <summary>
    /// 添加上架
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessAddAuctionItemMessage(C0854_AuctionUpRespMessage msg)
    {
        // failureInfo is shown for every result, and the booth refresh runs whatever the outcome.
        AlertHelper.Text(msg.failureInfo, 3);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID,
            XBModuleDefine.DefineAuction.RefreshUpItemBooth,msg);
    }

    /// <summary>
    /// 下架
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessDownAuctionMessage(C0855_AuctionDownRespMessage msg)
    {
        // Down, buy and yell responses pass straight to the auction module's refresh commands.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID,
            XBModuleDefine.DefineAuction.RefreshDownBooth, msg);
    }

    /// <summary>
    /// 购买
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessBuyItemMessage(C0852_AuctionBuyRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID,
            XBModuleDefine.DefineAuction.RefeshBuyItem, msg);
    }

    /// <summary>
    /// 吆喝
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessAuctionYellMessage(C0856_AuctionYellRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID,
            XBModuleDefine.DefineAuction.RefreshYell, msg);
    }
    #endregion

    #region 神器

    private void ProcessInitialCardData(C0880_PuzzleInfoRespMessage msg)
    {
        // A failed result shows info. Card info updates the lung card main UI only while it is
        // open.
        if(!msg.result)
        {
            AlertHelper.Text(msg.info, 3);
            return;
        }
        if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLungCard.MOUDLE_ID, XBModuleDefine.DefineLungCard.UI_Main))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLungCard.MOUDLE_ID,
                XBModuleDefine.DefineLungCard.UI_OptUpdateCardInfo, msg);
        }
    }

    private void ProcessCardInfoData(C0881_PuzzleLevelUpRespMessage msg)
    {
        if (!msg.result)
        {
            AlertHelper.Text(msg.info, 3);
            return;
        }
        // The new level is stored before the UI refreshes, so the UI reads the updated card.
        LungCardInfoManager.GetInstance().UpdateCardItemLevel(msg.groupId, msg.puzzleStrengthenAttrItem.strengthenLevel);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLungCard.MOUDLE_ID, 
            XBModuleDefine.DefineLungCard.UI_OptUpdateCardAttr, msg);
    }
    
    private void ProcessPuzzleInfoData(C0882_PuzzleListNotifyMessage msg)
    {
        // The card store is cleared before the shop id and the new cards are set, so the notice
        // replaces the whole list.
        LungCardInfoManager.GetInstance().Clear();
        LungCardInfoManager.GetInstance().ShopId = msg.shopId;
        LungCardInfoManager.GetInstance().AddCardInfo(msg.dataItem);
    }

    private void ProcessPuzzleTotalAttrInfo(C0883_PuzzleAllAttrRespMessage resp)
    {
        // The next three handlers forward their data to lung card module commands without checks.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLungCard.MOUDLE_ID, 
            XBModuleDefine.DefineLungCard.UI_ShowTatalAttr, resp);
    }

    private void ProcessPuzzleToNotetoBar(C0884_PuzzlePointLevelUpRespMessage resp)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLungCard.MOUDLE_ID, 
            XBModuleDefine.DefineLungCard.UI_NotetoBarInfo, resp);
    }

    private void ProcessBuySeanceTen(C0872_SeanceBuyNumRespMessage resp)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLungCard.MOUDLE_ID, 
            XBModuleDefine.DefineLungCard.BuySeanceTenCount, resp);
    }

    private void ProcessLungFlushData(C0871_SeanceChoiceRespMessage resp)
    {
        // A failed seance choice shows info, and success is forwarded to the UI.
        if(!resp.result)
        {
            AlertHelper.Text(resp.info, 3);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLungCard.MOUDLE_ID, 
            XBModuleDefine.DefineLungCard.UI_OptSceanFlushResp, resp);
    }

    private void ProcessSeancePanelData(C0870_SeancePanelRespMessage resp)
    {
        // Seance panel info goes to the lung card module.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLungCard.MOUDLE_ID, 
            XBModuleDefine.DefineLungCard.UI_OptSceanPanelInfo, resp);
    }

    #endregion

    #region ---------SignDataChange----------

    private void ProcessSignPanelMessage(C0910_SignPanelRespMessage msg)
    {
        // An open sign-in UI is refreshed in place. Otherwise AwardDataManager is told with
        // SetCloseUI before the UI opens.
        if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_SignIn))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UpdateSignPanel, msg);
            return;
        }
        AwardDataManager.GetInstance().SetCloseUI();
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAward.MODULE_ID,
            XBModuleDefine.DefineAward.UI_SignIn, msg);
    }
    
    private void ProcessSignMessage(C0911_SignRespMessage msg)
    {
        // A successful sign goes to the award module, and failure shows info.
        if (msg.result == (int)EResultType.ResultOK)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.SignSuc, msg);
        }
        else
        {
            AlertHelper.Text(msg.info, 3);
        }
    }

    private void ProcessSignAwardMessage(C0912_SignRewardRespMessage msg)
    {
        // A successful claim shows a fixed text before the award module is told.
        if (msg.result == (int)EResultType.ResultOK)
        {
            AlertHelper.Text(ManualLangCommon.GetString(351), 3);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.GetGiftSuc, msg);
        }
        else
        {
            AlertHelper.Text(msg.info, 3);
        }
    }

    #endregion ---------SignDataChange----------

    #region ---------Genius天赋----------

    private void ProcessGeniusDataMessage(C0920_GeniusPanelNotifyMessage notify)
    {
        // The talent panel initialises GeniusManager.
        GeniusManager.GetInstance().Init(notify);
    }

    private void ProcessGeniusStudyMessage(C0921_GeniusStudyRespMessage notify)
    {
        // The next four talent handlers apply their change only on ResultOK, but show resultInfo
        // whenever it is non-empty.
        if (notify.result == (int) EResultType.ResultOK)
        {
            GeniusManager.GetInstance().StudyGenius(notify.pageId, notify.geniusId);
        }

        if (!string.IsNullOrEmpty(notify.resultInfo))
        {
            AlertHelper.Text(notify.resultInfo, 3);
        }
    }

    private void ProcessGeniusSkillUpdate(C0922_GeniusImpactSkillNotifyMessage notify)
    {
        // Cooldowns from the server are in milliseconds and stored in seconds: 2500 becomes 2.5.
        // Skills missing from the normal skill list are skipped.
        XBSkillList skillList = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill);
        for (int i = 0; i < notify.skillItem.Count; i++)
        {
            XBSkillInfo skill = skillList.GetSkill(notify.skillItem[i].skillId);
            if (skill != null)
            {
                skill.cdTime = notify.skillItem[i].skillCd / 1000f;
                GeniusManager.GetInstance().SetSkillCD(notify.skillItem[i].skillId, notify.skillItem[i].skillCd);
            }
        }
    }

    private void ProcessGeniusReset(C0923_GeniusResetRespMessage notify)
    {
        if (notify.result == (int) EResultType.ResultOK)
        {
            GeniusManager.GetInstance().ResetGenius(notify.pageId);
        }

        if (!string.IsNullOrEmpty(notify.resultInfo))
        {
            AlertHelper.Text(notify.resultInfo, 3);
        }
    }

    private void ProcessGeniusActivePage(C0924_GeniusActivePageRespMessage pMsg)
    {
        if (pMsg.result == (int) EResultType.ResultOK)
        {
            GeniusManager.GetInstance().ActiveGeniusPage(pMsg.pageId);
        }

        if (!string.IsNullOrEmpty(pMsg.resultInfo))
        {
            AlertHelper.Text(pMsg.resultInfo, 3);
        }
    }

    private void ProcessGeniusUsePage(C0925_GeniusUsePageRespMessage pMsg)
    {
        if (pMsg.result == (int) EResultType.ResultOK)
        {
            GeniusManager.GetInstance().UseGeniusPage(pMsg.pageId);
        }

        if (!string.IsNullOrEmpty(pMsg.resultInfo))
        {
            AlertHelper.Text(pMsg.resultInfo, 3);
        }
    }

    private void ProcessGeniusNewTransitPage(C0926_GeniusPanelNotifyMessage pMsg)
    {
        // The new transit page is set on GeniusManager.
        GeniusManager.GetInstance().SetNewTransit(pMsg.transit);
    }

    #endregion ---------Genius天赋----------

    #region 开启礼包

    private void ProcessOpenGiftBox(C0518_GoodsBoxNotifyMessage msg)
    {
        // The gift box notice initialises OPenGiftBoxManager.
        OPenGiftBoxManager.GetInstance().Init(msg);
    }

    #endregion
    
    #region 查看他人

    private void ProcessLookOther(C1510_LookRoleRespMessage msg) 
    {
        // Look-other role data opens the role view.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLookOther.MODULE_ID,
             XBModuleDefine.DefineLookOther.UI_ROLE, msg);
    }

    private void ProcessLookOtherSoul(C1511_LookShapeShiftingRespMessage msg)
    {
        // On failure the other four look handlers show info and tell the module to show its
        // default view with that text.
        if (msg.result != (int) EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLookOther.MODULE_ID,
                 XBModuleDefine.DefineLookOther.SHOW_DEFAULT, msg.info);
            return;
        }

        // The lookup dictionaries are cleared and refilled from the message. Dictionary.Add throws
        // on a repeated elixir or suit id, and the dispatcher's catch then logs it.
        SoulManager.GetInstance().exlidiclook.Clear();
        SoulManager.GetInstance().suitdiclook.Clear();
        for (int i = 0; i < msg.elixirLoogItem.elixirItems.Count; i++)
        {
            SoulManager.GetInstance().exlidiclook.Add(msg.elixirLoogItem.elixirItems[i].elixirId, msg.elixirLoogItem.elixirItems[i]);
        }
        for (int i = 0; i < msg.elixirLoogItem.elixirSuitItem.Count; i++)
        {
            SoulManager.GetInstance().suitdiclook.Add(msg.elixirLoogItem.elixirSuitItem[i].suitId, msg.elixirLoogItem.elixirSuitItem[i]);
        }
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLookOther.MODULE_ID,
             XBModuleDefine.DefineLookOther.UI_SOUL, msg);
    }

    private void ProcessLookOtherFellow(C1512_LookPartnerRespMessage msg)
    {
        if (msg.result != (int) EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLookOther.MODULE_ID, XBModuleDefine.DefineLookOther.SHOW_DEFAULT, msg.info);
            return;
        }
        // Partner data opens the fellow view after the result check.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLookOther.MODULE_ID,
             XBModuleDefine.DefineLookOther.UI_FELLOW, msg);
    }

    private void ProcessLookOtherFaQi(C1513_LookAnqiRespMessage msg)
    {
        if (msg.result != (int) EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLookOther.MODULE_ID, XBModuleDefine.DefineLookOther.SHOW_DEFAULT, msg.info);
            return;
        }
        // The same result check guards the faqi view.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLookOther.MODULE_ID, 
            XBModuleDefine.DefineLookOther.UI_FAQI, msg);
    }   
    
    private void ProcessLookOtherPets(C1514_LookImmortalRespMessage msg)
    {
        if (msg.result != (int) EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLookOther.MODULE_ID, XBModuleDefine.DefineLookOther.SHOW_DEFAULT, msg.info);
            return;
        }
        // The same result check guards the pets view.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLookOther.MODULE_ID,
             XBModuleDefine.DefineLookOther.UI_PETS, msg);
    }
    
    #endregion

    #region 玩法导航

    private void ProcessPlayNotice(C1550_PlayNoticeNotifyMessage msg)
    {
        // The open level is set before the play items are added.
        PlayNotcieManager.GetInstance().SetOpenLevel(msg.openLevel);
        PlayNotcieManager.GetInstance().AddPlayItemList(msg.playItems);
    }

    #endregion

    #region 强者之路

    private void ProcessStrongPanel(C1555_StrongPanelRespMessage msg)
    {
        // Strong panel data opens the improve self UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineImproveSelf.MODULE_ID, XBModuleDefine.DefineImproveSelf.UI_MAIN, msg);
    }

    private void ProcessStrongDetail(C1556_StrongCategoryDetailRespMessage msg)
    {
        // Category detail goes to the improve self module's detail command.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineImproveSelf.MODULE_ID,
            XBModuleDefine.DefineImproveSelf.CALL_DETAIL_SHOW, msg);
    }

    #endregion

    #region 嘉年华

    private void ProcessCarnivalReach(C0929_CarnivalReachRespMessage msg)
    {
        // Carnival reach and detail are forwarded to the module, and the panel opens the main UI.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REACH,msg);
    }

    private void ProcessCarnivalPanel(C0930_CarnivalPanelRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineCarnival.MODULE_ID,
             XBModuleDefine.DefineCarnival.UI_MAIN, msg);
    }

    private void ProcessCarnivalDetail(C0931_CarnivalDetailRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID,
             XBModuleDefine.DefineCarnival.CALL_DETAIL_SHOW, msg);
    }

    private void ProcessCarnivalAllAward(C0932_CarnivalAwardRespMessage msg)
    {
        // The carnival award handlers show info, then continue only when type is ResultOK.
        AlertHelper.Text(msg.info, 3);
        if (msg.type != (int) EResultType.ResultOK)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID,
             XBModuleDefine.DefineCarnival.CALL_ALL_AWARD, msg);
    }

    private void ProcessCarnivalReachAward(C0933_CarnivalReachAwardRespMessage msg)
    {
        AlertHelper.Text(msg.info, 3);
        if (msg.type != (int) EResultType.ResultOK)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID,
             XBModuleDefine.DefineCarnival.CALL_REACH_AWARD, msg);
    }

    private void ProcessCarnivalRankPanel(C0934_CarnivalRankRespMessage msg)
    {
        // Carnival rank opens the rank UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineCarnival.MODULE_ID,
            XBModuleDefine.DefineCarnival.UI_RANK, msg);
    }

    #endregion

    #region 名人堂

    private void ProcessHallWorship(C0713_HallOfFameWorshipRespMessage resp)
    {
        // Worship only shows errInfo.
        AlertHelper.Text(resp.errInfo, 3);
    }

    private void ProcessHallHistoryRankSelf(C0715_HallOfFameMyRankRespMessage resp)
    {
        // My rank is passed on only while the 1v1 main UI is open.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.ARENA_RANK_INFO_NOTIFY, resp);
        }
    }

    private void ProcessHistoryHallPanelInfo(C0714_HallOfFameHistoryRankRespMessage resp)
    {
        // History rank opens the 1v1 main UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN, resp);
    }

    #endregion

    #region 充值

    private void ProcessRechargeSdkPay(C2802_ChargeFastRechargeRespMessage msg)
    {
        // Only a successful fast recharge reaches the plaza's SDK pay command.
        if (msg.status != (int) EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlaza.MODULE_ID,
             XBModuleDefine.DefinePlaza.REACHAGE_OPEN_SDKPAY, msg);
    }

    private void ProcessRechargePayCallBack(C2803_ChargeCallbackRespMessage msg)
    {
        // Callback and market consume responses only show info on failure; success needs nothing
        // here.
        if (msg.status != (int) EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            return;
        }
    }
    
    private void ProcessRefeshTockenNotify(C2804_ChargeRefreshTokenNotifyMessage msg)
    {
        //刷新tocken
        SDKConnecterRoot.ReceiveSDKMessages(new string[] {"RefreshTocken"});
    }

    private void ProtoChargeBugGoods(C2805_ChargePrepBuyGoodsRespMessage msg)
    {
        // Builds the SDK pay arguments in a fixed order. The second is serverId_roleId, and the
        // fifth joins goods id, price and count 1 with asterisks, so goods 101 at price 6 becomes
        // 101*6*1.
        string[] goodsInfo = new string[]
        {
            "Goods",
            string.Format("{0}_{1}", msg.roleCreateServerId,
                RoleCharacter.GetInstance().RolePlayer.RoleId),
            msg.saveValue.ToString(),
            msg.sdkUrlParams,
            msg.goodsId + "*" + msg.priceGold.ToString() + "*" +
            "1",
            msg.chargeItem.productId,
            msg.productType.ToString(),
        };
        SDKConnecterRoot.CallSDKPay(goodsInfo);
    }

    private void ProtoMarkteComsume(C2905_MarketConsumeRespMessage msg)
    {
        if (msg.result != (int)EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            return;
        }
    }

    #endregion
    
    #region 黄金身骑

    private void ProcessGoldBodyOpenMessage(C1050_GoldBodyPanelRespMessage msg)
    {
        // ResultMiddle is handled like ResultOK. Other statuses show info and refresh the soul
        // module's toggle.
        if (msg.status == (int) EResultType.ResultOK || msg.status == (int) EResultType.ResultMiddle)
        {
            SteinModuleManager.GetInstance().CallModule(
                 XBModuleDefine.DefineReincarnation.MODULE_ID,
                 ModuleCustomComandType.GoldBodyPanelResp,
                msg);
        }
        else
        {
            AlertHelper.Text(msg.info, 3);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID,
                 XBModuleDefine.DefineSoul.REFRESH_TOGGLE, null);
        }
    }

    private void ProcessGoldBodyEquPosUpgrade(C1052_GoldBodyEquPosUpgradeRespMessage msg)
    {
        // Equipment position upgrade and exp injection continue only on ResultOK. Attribute,
        // description and equipment notices are forwarded unchecked.
        if (msg.status != (int) EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineReincarnation.MODULE_ID, 
             ModuleCustomComandType.GoldBodyUpDateItemDetail, msg);
    }
    
    private void ProcessGoldBodyUpAttribute(C1053_GoldBodyAttributeNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineReincarnation.MODULE_ID, 
             ModuleCustomComandType.GoldBodyAttributeNotify, msg);
    }

    private void ProcessGoldBodyDesc(C1054_GoldBodyDescRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineReincarnation.MODULE_ID, 
             ModuleCustomComandType.GoldBodyGetDescResp, msg);
    }
    private void ProcessGoldBodyInJectExp(C1055_GoldBodyInjectExpRespMessage msg)
    {
        if (msg.status != (int) EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineReincarnation.MODULE_ID,
             ModuleCustomComandType.GoldBodyUpDateContent, msg);
    }

    private void ProcessGoldBodyUpdateEquip(C1056_GoldBodyEquipUpgradeInfoNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineReincarnation.MODULE_ID, ModuleCustomComandType.GoldBodyEquUpDateData, msg);
    }

    #endregion
    
    #region -----主线系统-----

    private void ProcessPlotRoleNotify(C0960_PlotRoleNotifyMessage pMsg)
    {
        // Chapter notices go to the quest module's tip commands.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.OP_CHAPTER_TIP_NOTIFY, pMsg);
    }

    private void ProcessPlotRoleModify(C0961_PlotRoleModifyNotifyMessage pMsg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.OP_CHAPTER_TIP_MODIFY, pMsg);
    }

    private void ProcessPlotRoleReward(C0962_PlotRoleReceiveRespMessage pMsg)
    {
        // A reward response shows non-empty info. Empty info does nothing.
        if (!string.IsNullOrEmpty(pMsg.info))
        {
            AlertHelper.Text(pMsg.info,3);
            return;
        }
    }

    #endregion
    
    #region 诸天神明

    private void ProcessDivinePanel(C1752_LuckyDivinePanelRespMessage c1752_LuckyDivinePanelRespMessage)
    {
        // The divine panel opens the divination UI in the small games module.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
            XBModuleDefine.DefineQuestSmallGames.UI_QuestDivination, c1752_LuckyDivinePanelRespMessage);
    }
    #endregion
    
    #region 究极神谕

    private void ProcessOpenDivineDone(C1753_LuckyDivineDoneRespMessage msg)
    {
        // A failed divine result shows info, and success opens the divination tip.
        if (msg.status != (int) EResultType.ResultOK)
        {
            AlertHelper.Text(msg.info, 3);
            return;
        }
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
            XBModuleDefine.DefineQuestSmallGames.UI_QuestDivinationTip, msg);
    }

    #endregion

    #region 黄金召唤师

    private void ProcessGoldHeroPanel(C1600_GoldHeroPanelRespMessage msg)
    {
        // Gold hero data opens the main UI, and the other notices refresh it through named
        // commands.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMoneyHero.MODULE_ID, XBModuleDefine.DefineMoneyHero.UI_MAIN, msg);
    }
    private void ProcessGoldHeroNumUpdate(C1601_GoldHeroRoleNumRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMoneyHero.MODULE_ID, XBModuleDefine.DefineMoneyHero.REFRESH_JOIN_NUM, msg.roleNum);
    }
    private void ProcessGoldHeroQuestion(C1602_GoldHeroQuestionNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMoneyHero.MODULE_ID, XBModuleDefine.DefineMoneyHero.REFRESH_QUESTION, msg);
    }
    private void ProcessGoldHeroAnswer(C1603_GoldHeroAnswerNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMoneyHero.MODULE_ID, XBModuleDefine.DefineMoneyHero.REFRESH_ANSWER, msg);
    }
    private void ProcessGoldHeroHelp(C1604_GoldHeroDescRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMoneyHero.MODULE_ID, XBModuleDefine.DefineMoneyHero.SHOW_HELP, msg.desc);
    }

    #endregion
    
    #region 传送功能

    private void ProcessTransitPanel(C2630_TransitPanelRespMessage message)
    {
        // Transit panel and transfer results are handled by TransitManager.
        TransitManager.GetInstance().ProessTransitPanel(message);
    }
    
    private void ProcessTransitTransferResult(C2631_TransitTransferRespMessage message)
    {
        TransitManager.GetInstance().ProcessTransitTransferResult(message);
    }
    
    #endregion
    
    #region 技能更换通知

    private void ProcessSkillReplace(C1121_SkillReplaceNotifyMessage message)
    {
        // Skill replacement notices also go to TransitManager.
        TransitManager.GetInstance().ProcessSkillReplace(message);
    }

    #endregion
    
    #region 财神赌坊
    
    
    private void ProcessOpenGamble(C1746_SicboPanelRespMessage pmsg)
    {
        // Sicbo panel data opens the Bet666 UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_Bet666, pmsg);
    }
    private void ProcessGamble(C1747_SicboPrepareRespMessage pmsg)
    {
        // The open Bet666 UI is taken as a QuestGameBet666 and given the prepare result.
        var gamble = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
             XBModuleDefine.DefineQuestSmallGames.UI_Bet666) as QuestGameBet666;
        gamble.Result(pmsg);
    }
    private void ProcessOpenGambleTips(C1748_SicboDoneRespMessage pmsg)
    {
        // The sicbo result opens the bet tip UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
             XBModuleDefine.DefineQuestSmallGames.UI_BetTip, pmsg);
    }
    #endregion
    
    #region ---------通用----------

    /// <summary>
    /// 确认类型消息
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessConfirmPanel(C0004_ConfirmOptionsNotifyMessage msg)
    {
        // An empty checkBoxTips gives the plain confirm UI, and non-empty text gives the confirm
        // UI with a checkbox.
        if (string.IsNullOrEmpty(msg.checkBoxTips))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
            XBModuleDefine.DefineHelp.UI_CONFIRM, msg);    
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
                XBModuleDefine.DefineHelp.UI_CONFIRM_CHECK, msg);    
        }
    }
    /// <summary>
    /// 确认类型消息 代币
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessConfirmCostPanel(C0012_ConfirmOptionsTokenNotifyMessage msg)
    {
        // Token confirmation opens the cost confirm UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
                XBModuleDefine.DefineHelp.UI_CONFIRM_COST, msg);
    }

    /// <summary>
    /// 确认类型消息 代币 道具
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessConfirmPreviewGoodsPanel(C0013_ConfirmOptionsTokenAndGoodsNotifyMessage msg)
    {
        // Token and goods confirmation opens the goods preview confirm UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
                XBModuleDefine.DefineHelp.UI_CONFIRM_PREVIEW_GOODS, msg);
    }

    /// <summary>
    /// 确认类型消息 通用
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessConfirmCheckPanel(C0161_QuickBuyConfirmOptionsNotifyMessage msg)
    {
        // Quick buy confirmation reuses the checkbox confirm UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
            XBModuleDefine.DefineHelp.UI_CONFIRM_CHECK, msg);
    }
    #endregion

    #region 广场舞

    private void ProcessSquareDancePanel(C1743_SquareDancePanelRespMessage msg)
    {
        // Square dance data opens activity module panel 22.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 22, msg);
    }

    private void ProcessSquareDanceDone(C1744_SquareDanceDoneRespMessage msg)
    {
        // Only a result of 0 shows info.
        if (msg.result == 0)
        {
            AlertHelper.Text(msg.info, 3);
        }
    }

    #endregion
    
    #region 公平竞技

    private void ProcessTeamBattlePanel(C1610_TeamBattlePanelRespMessage msg)
    {
        // Team battle panel and reward data open their Water module UIs.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_MAIN, msg);
    }
    private void ProcessTeamBattleRewardPanel(C1611_TeamBattleRewardPanelRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_REWARD, msg);
    }
    private void ProcessTeamBattleDescPanel(C1612_TeamBattleDescPanelRespMessage msg)
    {
        // Battle description is shown in the help panel under title string 319.
        HelpData helpData = new HelpData();
        helpData.setTitle(ManualLangCommon.GetString(319));
        helpData.setDes(msg.desc);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID,
            XBModuleDefine.DefineHelp.UI_MAIN, helpData);
    }
    private void ProcessTeamBattleDescPanel(C1613_TeamBattleApplyRespMessage msg)
    {
        // Any type other than Ok shows info. On success open final and main UIs are told through
        // commands 11 and 3, then the role head starts match display.
        if (msg.type != (int)ProtoTeamBattle.TeamMatchResultType.Ok)
        {
            AlertHelper.Text(msg.info, 3);
            return;
        }
        if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineWater.MODULE_ID,
             XBModuleDefine.DefineWater.UI_FINAL_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineWater.MODULE_ID,
                11, true);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineWater.MODULE_ID,
                3, true);
        }
        MatchData pData = new MatchData();
        pData.mType = msg.darkType;
        pData.mName = ManualLangCommon.GetString(95213);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID,
            XBModuleDefine.DefineRoleHead.MATCH_START, pData);
    }

    private void ProcessTeamBattleApplyCancel(C1614_TeamBattleApplyCancelRespMessage msg)
    {
        // Cancel stops the match display and tells whichever Water UIs are open, with false.
        AlertHelper.Text(msg.info, 3);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MATCH_STOP, null);
        if( SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineWater.MODULE_ID,
             XBModuleDefine.DefineWater.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineWater.MODULE_ID,
                3, false);
        }
        if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_FINAL_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineWater.MODULE_ID,
                11, false);
        }
    }

    private void ProcessTeamBattleScore(C1615_TeamBattleScoreNotifyMessage msg)
    {
        // Score notices go to the 1v1 module's BATTLE_WATER command.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID,
             XBModuleDefine.Define1v1.BATTLE_WATER, msg);
    }

    private void ProcessTeamBattleEnter(C1616_TeamBattleEnterNotifyMessage msg)
    {
        // The role id lists are created once if missing, then cleared and refilled as strings, so
        // they hold only this battle's ids.
        if (Battle1v1Data.GetInstance().mSelfRoleIDs == null)
        {
            Battle1v1Data.GetInstance().mSelfRoleIDs = new List<string>();
        }   
        if (Battle1v1Data.GetInstance().mTargetRoleIDs == null)
        {
            Battle1v1Data.GetInstance().mTargetRoleIDs = new List<string>();
        }

        Battle1v1Data.GetInstance().mSelfRoleIDs.Clear();
        Battle1v1Data.GetInstance().mTargetRoleIDs.Clear();
        for (int i = 0; i < msg.selfRoleIds.Count; i++)
        {
            Battle1v1Data.GetInstance().mSelfRoleIDs.Add(msg.selfRoleIds[i].ToString());
        }

        for (int i = 0; i < msg.targetRoleIds.Count; i++)
        {
            Battle1v1Data.GetInstance().mTargetRoleIDs.Add(msg.targetRoleIds[i].ToString());
        }
        // The Water main UI closes and the match display stops before the down tip opens.
        if( SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineWater.MODULE_ID,
                XBModuleDefine.DefineWater.UI_MAIN);
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 
            XBModuleDefine.DefineRoleHead.MATCH_STOP, null);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_DOWN_TIP, msg);
    }
    private void ProcessTeamBattleResul(C1617_TeamBattleResultNotifyMessage msg)
    {
        // Auto fight is switched off before the result UI opens.
        AutoFightManager.GetInst().SetAutoFightState(false, true);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_RESULT, msg);
    }

    private void ProcessTeamBattleInspire(C1618_TeamBattleInspireRespMessage msg)
    {
        // Info is shown, then the open final UI receives command 10 and the open main UI command
        // 0.
        AlertHelper.Text(msg.info, 3);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineWater.MODULE_ID,
       XBModuleDefine.DefineWater.UI_FINAL_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineWater.MODULE_ID,
                10, msg);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineWater.MODULE_ID,
                0, msg);
        }
    }

    private void ProcessTeamBattlePanelFinal(C1619_TeamBattlePanelFinalRespMessage msg)
    {
        // Final panel data opens the final main UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_FINAL_MAIN, msg);
    }

    private void ProcessTeamBattleRoleRank(C1620_TeamBattleRoleRankRespMessage msg)
    {
        // Role rank opens the board list UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWater.MODULE_ID,
            XBModuleDefine.DefineWater.UI_BOARD_LIST, msg);
    }
#endregion

    #region --------黄金提案--------
    /// <summary>
    /// The panel settings are stored on GoldOrderManager before the UI opens or refreshes, so the
    /// UI reads the current values.
    /// </summary>
    public void ProcessGoldOrderRewardPanel(C1630_GoldOrderPanelRespMessage msg)
    {
        GoldOrderManager.GetInstance().SetShopID(msg.shopId);
        GoldOrderManager.GetInstance().SetLevel(msg.level);
        GoldOrderManager.GetInstance().SetMaxLevel(msg.maxLevel);
        GoldOrderManager.GetInstance().SetPay(msg.openGold);
        GoldOrderManager.GetInstance().SetActivityID(msg.id);
        GoldOrderManager.GetInstance().SetQuestGroupID(msg.questGroupId);
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGoldOrder.MODULE_ID,
             XBModuleDefine.DefineGoldOrder.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGoldOrder.MODULE_ID,
                 XBModuleDefine.DefineGoldOrder.UI_MAIN,msg);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGoldOrder.MODULE_ID,
                XBModuleDefine.DefineGoldOrder.REFRESH_REWARDPANEL,msg);
        }
    }

    public void ProcessGoldOrderRewardList(C1631_GoldOrderRewardListRespMessage msg)
    {
        // Reward list data refreshes the gold order UI.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGoldOrder.MODULE_ID,
            XBModuleDefine.DefineGoldOrder.REFRESH_REWARDLIST,msg);
    }

    public void ProcessGoldOrderGetRewardResult(C1632_GoldOrderRewardRespMessage msg)
    {
        // ResultFailed shows info and ResultOK passes the level to the reward command. Other types
        // do nothing.
        if (msg.type == (int)EResultType.ResultFailed)
        {
            AlertHelper.Text(msg.info, 3);
        }
        else if (msg.type == (int)EResultType.ResultOK)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGoldOrder.MODULE_ID,
                 XBModuleDefine.DefineGoldOrder.GET_REWARD,msg.level);
        }
    }

    public void ProcessGoldOrderRewardPreview(C1633_GoldOrderLookRewardRespMessage msg)
    {
        // The reward preview opens only when it is not already open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGoldOrder.MODULE_ID,
             XBModuleDefine.DefineGoldOrder.UI_REWARD_PREVIEW))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGoldOrder.MODULE_ID,
                 XBModuleDefine.DefineGoldOrder.UI_REWARD_PREVIEW,msg);
        }
    }

    public void ProcessGoldOrderUpgradePanel(C1634_GoldOrderUpgradePanelRespMessage msg)
    {
        // The upgrade panel opens only when not already open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGoldOrder.MODULE_ID,
             XBModuleDefine.DefineGoldOrder.UI_BUY_ACTIVE))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGoldOrder.MODULE_ID,
                 XBModuleDefine.DefineGoldOrder.UI_BUY_ACTIVE,msg);
        }
    }

    public void ProcessGoldOrderUpgrade(C1635_GoldOrderUpgradeRespMessage msg)
    {
        // Success marks the reward update state and requests the panel again with command 1630.
        // The buy UI closes whatever the result.
        if (msg.type == (int)EResultType.ResultFailed)
        {
            AlertHelper.Text(msg.info, 3);
        }
        else if (msg.type == (int)EResultType.ResultOK)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGoldOrder.MODULE_ID, 
                XBModuleDefine.DefineGoldOrder.SET_REWARDUPDATE_STATE, true);
            C1630_GoldOrderPanelReqMessage msg2 = new C1630_GoldOrderPanelReqMessage();
            Notification message = GameServerHelper.GetInstance().GetMessage(1630);
            message.SetData(msg2);
            GameServerHelper.GetInstance().SendMessage(message);
        }    
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGoldOrder.MODULE_ID,
             XBModuleDefine.DefineGoldOrder.UI_BUY_ACTIVE);
    }

    public void ProcessGoldOrderLevelUpPanel(C1636_GoldOrderUpLevelPanelRespMessage msg)
    {
        // Level-up panel data opens the level-up UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGoldOrder.MODULE_ID,
            XBModuleDefine.DefineGoldOrder.UI_LEVELUP,msg);
    }

    public void ProcessGoldOrderLevelUpResult(C1637_GoldOrderUpLevelRespMessage msg)
    {
        // Success requests the panel again with command 1630, and the level-up UI closes whatever
        // the result.
        if (msg.type == (int)EResultType.ResultFailed)
        {
            AlertHelper.Text(msg.info, 3);
        }
        else if (msg.type == (int)EResultType.ResultOK)
        {
            C1630_GoldOrderPanelReqMessage msg2 = new C1630_GoldOrderPanelReqMessage();
            Notification message = GameServerHelper.GetInstance().GetMessage(1630);
            message.SetData(msg2);
            GameServerHelper.GetInstance().SendMessage(message);    
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGoldOrder.MODULE_ID,
             XBModuleDefine.DefineGoldOrder.UI_LEVELUP);
    }

    public void ProcessGoldOrderQuestPanel(C1638_GoldOrderQuestPanelRespMessage msg)
    {
        // Quest panel data refreshes the gold order quest view.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGoldOrder.MODULE_ID, 
            XBModuleDefine.DefineGoldOrder.REFRESH_QUESTPANEL, msg);
    }

    public void ProcessGoldOrderQuestComplete(C1639_GoldOrderQuestRespMessage msg)
    {
        // ResultFailed shows info, and ResultOK refreshes that condition id's quest state.
        if (msg.type == (int)EResultType.ResultFailed)
        {
            AlertHelper.Text(msg.info, 3);
        }
        else if (msg.type == (int)EResultType.ResultOK)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGoldOrder.MODULE_ID,
                XBModuleDefine.DefineGoldOrder.REFRESH_QUESTSTATE,msg.condId);
        }
    }

    public void ProcessGoldOrderQuestGift(C1640_GoldOrderQuestGiftRespMessage msg)
    {
        // Info is always shown. Success sets the gift state to false.
        AlertHelper.Text(msg.info, 3);
        if (msg.type == (int)EResultType.ResultOK)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGoldOrder.MODULE_ID,
                XBModuleDefine.DefineGoldOrder.REFRESH_GIFTSTATE, false);
        }
    }
    #endregion
}
