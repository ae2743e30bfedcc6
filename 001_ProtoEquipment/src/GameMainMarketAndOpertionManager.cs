/*
 * Routes server replies about shops, VIP and timed market activities to the client's UI modules. A
 * single shared instance from GetInstance subscribes OnMessageReceived to the game server
 * connector in Startup and removes it in Terminate. OnMessageReceived negates each notification's
 * command id and picks a handler by that value. It decodes the typed payload with GetData and
 * marks the notification used when a case matched. Most handlers check a status or result field,
 * show the server text with AlertHelper, and check through SteinModuleManager whether a container
 * panel is open; they then either open a panel with the reply or forward it with CallModule. The
 * only state kept here is the shared instance, the last mall list and an optional purchase
 * callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoCommon;
using ProtoMarket;
using ProtoVip;
using ProtoShop;


/*
 *  充值与运营模块管理
 */
public  sealed class GameMainMarketAndOpertionManager
{
    /// <summary>
    /// Null until the first GetInstance call; after that, every caller gets this one object.
    /// </summary>
    private static GameMainMarketAndOpertionManager mInstance = null;
    /// <summary>
    /// Optional callback that the 471 purchase handler runs with the bought item id and the updated
    /// bought-times count. It is skipped when it is null, and also when the reply carries no
    /// buyTimes.
    /// </summary>
    public SteinTypeValueDele HandleShopBuyRespInvok;
    /// <summary>
    /// Replaced as a whole by each 473 mall-list reply. It stays null until the first such reply
    /// arrives, and Terminate does not clear it.
    /// </summary>
    public List<ShopMallItem> mShopGroups;
    /// <summary>
    /// Private, so the only way to get an instance is GetInstance.
    /// </summary>
    private GameMainMarketAndOpertionManager() { }

    public static GameMainMarketAndOpertionManager GetInstance()
    {
        // Creates the instance on the first call and returns the same one on later calls. Creating
        // it does not subscribe to anything, so callers must still call Startup before replies are
        // routed here.
        if (mInstance == null)
        {
        
            mInstance = new GameMainMarketAndOpertionManager();
        
        }
        
        return mInstance;
    }


    public void Startup()
    {
        // Adds OnMessageReceived to the connector's event. C# events keep duplicates, so calling
        // Startup twice without Terminate in between would make each reply be handled twice. Pair
        // each Startup with one Terminate.
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
    }

    public void Terminate() 
    {
        // Removes one subscription. Replies that arrive afterwards are not routed here, while
        // mShopGroups and HandleShopBuyRespInvok keep their current values.
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }


    public void OnMessageReceived(IConnector connector, Notification notification)
    {
        try
        {
            // Starts true, and only the default branch sets it to false. Every listed id is
            // therefore marked used, including ids whose case does nothing, such as 991.
            bool handled = true;

            // The switch tests the negated command id. A notification with CommandId -2810 becomes
            // 2810 and goes to ProcessOperatingList. A positive CommandId turns into a negative
            // value, matches no case, and falls to default.
            switch (-notification.CommandId)
            {

                // VIP panel data does not open a panel here. It is handed to the plaza module
                // under its SWITCH_VIP call, and the plaza module decides what to show.
                case 990:
                    //VIP面板返回
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlaza.MODULE_ID, XBModuleDefine.DefinePlaza.SWITCH_VIP, notification.GetData<C0990_VipPanelRespMessage>());
                    break;
                // Recognized but ignored. Because handled stays true, the notification is still
                // marked used.
                case 991:
                    break;
                case 992:
                    //领取Vip礼包返回
                    {
                        // The gift reply's text is shown whatever the status. Only status 1 also
                        // forwards the reply to the VIP module as BUY_GIFT_RESULT.
                        C0992_VipGiftReceiveRespMessage msg = notification.GetData<C0992_VipGiftReceiveRespMessage>();
                        AlertHelper.Text(msg.info, 3f);

                        if (msg.status == 1)
                        {
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVip.MODULE_ID, XBModuleDefine.DefineVip.BUY_GIFT_RESULT, msg);
                        }
                    }
                    break;
                case 993:
                    //VIP等级改变通知
                    {
                        C0993_VipLevelNotifyMessage msg = notification.GetData<C0993_VipLevelNotifyMessage>();
                        // Updates the stored VIP level on the player first, then shows an alert
                        // built from language string 510009 with the new level as its format
                        // argument.
                        RoleCharacter.GetInstance().RolePlayer.ChangeVipLevel(msg.vipLevel);
                        AlertHelper.Text(string.Format(ManualLangCommon.GetString(510009),msg.vipLevel), 3f);                        
                    }
                    break;

                case 2848:
                    //情人节
                    ProcessLimitActivityValentinePanel(notification.GetData<C2848_GalaDetailRespMessage>());
                    break;
                case 2849:
                    //情人节 积分信息
                    ProcessLimitActivityValentineAwardInfo(notification.GetData<C2849_GalaScoreAwardInfoRespMessage>());
                    break;
                case 2850:
                    //情人节 购买
                    ProcessLimitActivityValentineBuy(notification.GetData<C2850_GalaBuyRespMessage>());
                    break;

                // The 28xx cases below are market activities. Each one decodes its typed reply and
                // hands it to one Process method. Case order does not matter, because the switch
                // matches by value; for example 2813 is listed far below 2810 and still matches
                // directly.
                case 2810:
                    ProcessOperatingList(notification.GetData<C2810_MarketListRespMessage>());
                    break;
                case 2812:
                    ProcessOperatingRedClear(notification.GetData<C2812_MarketHintRemoveNotifyMessage>());
                    break;
                case 2816:
                    //基金
                    ProcessOperatingFundPanel(notification.GetData<C2816_MarketFundDetailRespMessage>());
                    break;
                case 2817:
                    //基金领取
                    ProcessOperatingFundGet(notification.GetData<C2817_MarketFundReceiveRespMessage>());
                    break;
                case 2818:
                    //兑换
                    ProcessOperatingExchangePanel(notification.GetData<C2818_MarketExchangeDetailRespMessage>());
                    break;
                case 2819:
                    //兑换领取
                    ProcessOperatingExchange(notification.GetData<C2819_MarketExchangeRespMessage>());
                    break;
                case 2820:
                    //目标
                    ProcessOperatingTargetPanel(notification.GetData<C2820_MarketTargetDetailRespMessage>());
                    break;
                case 2821:
                    //目标领取
                    ProcessOperatingTargetGet(notification.GetData<C2821_MarketTargetReceiveRespMessage>());
                    break;
                case 2822:
                    //回归豪礼
                    ProcessOperatingGetBackPanel(notification.GetData<C2822_MarketBulletinDetailRespMessage>());
                    break;
                case 2823:
                    //回归领取
                    ProcessOperatingGetBack(notification.GetData<C2823_MarketOldUserReceiveRespMessage>());
                    break;
                case 2824:
                    //月卡
                    ProcessOperatingMonthCard(notification.GetData<C2824_MarketMonthCardDetailRespMessage>());
                    break;
                case 2825:
                    //月卡领取
                    ProcessOperatingMonthCardAward(notification.GetData<C2825_MarketMonthCardRecevieRespMessage>());
                    break;
                case 2851:
                    //主题活动
                    ProcessOperatingThemeActicties(notification.GetData<C2851_MarketThemesRespMessage>());
                    break;
                case 2826:
                    //首充
                    ProcessOperatingFirstRecharge(notification.GetData<C2826_MarketChargeFirstDetailRespMessage>());
                    break;
                case 2827:
                    //超值回馈
                    ProcessOperatingRechargeGiftPanel(notification.GetData<C2827_MarketChargeDailyDetailRespMessage>());
                    break;
                case 2828:
                    //首充领取
                    ProcessOperatingFirstAward(notification.GetData<C2828_MarketChargeFirstAwardRespMessage>());
                    break;
                case 2829:
                    //联盟红包
                    ProcessUnionRedPacket(notification.GetData<C2829_MarketRedPacketDetailRespMessage>());
                    break;
                case 2831:
                    //目标
                    ProcessLimitActivityGoalPanel(notification.GetData<C2831_MarketGoalDetailRespMessage>());
                    break;
                case 2832:
                    //目标领取
                    ProcessLimitActivityGoalGetAward(notification.GetData<C2832_MarketGoalRewardRespMessage>());
                    break;
                case 2833:
                    //多目标达成
                    ProcessLimitActivityReachPanel(notification.GetData<C2833_MarketMultiTargetDetailRespMessage>());
                    break;
                case 2834:
                    //多目标达成领取
                    ProcessLimitActivityReachGetAward(notification.GetData<C2834_MarketMultiTargetRewardRespMessage>());
                    break;
                case 2835:
                    //超级大礼
                    ProcessLimitActivityBigGiftPanel(notification.GetData<C2835_MarketChargeGiftDetailRespMessage>());
                    break;
                case 2836:
                    //超级大礼领取
                    ProcessLimitActivityBigGiftGetAward(notification.GetData<C2836_MarketChargeGiftRewardRespMessage>());
                    break;
                case 2840:
                    //淘宝活动
                    ProcessLimitActivityRafflePanel(notification.GetData<C2840_MarketTaobaoPanelRespMessage>());
                    break;
                case 2841:
                    //淘宝活动抽奖停止
                    ProcessLimitActivityRaffleStop(notification.GetData<C2841_MarketTaobaoStopPlaceRespMessage>());
                    break;
                case 2845:
                    //消费排行
                    ProcessLimitActivityRanking(notification.GetData<C2845_MarketConsumeRankPanelRespMessage>());
                    break;
                case 2846:
                    //团购
                    ProcessLimitActivityGroupPurchase(notification.GetData<C2846_GroupBuyDetailRespMessage>());
                    break;
                case 2847:
                    //团购购买
                    ProcessLimitActivityGroupPurchaseBuy(notification.GetData<C2847_GroupBuyBuyRespMessage>());
                    break;
                case 2852:
                    //超值回馈总览面板
                    ProcessOperatingCarnivaRewardPanel(notification.GetData<C2852_ReachDayRespMessage>());
                    break;
                case 2853:
                    //领取单天返回面板
                    ProcessOperatingCarnivaRewardDayDetail(notification.GetData<C2853_ReachDayDetailRespMessage>());
                    break;
                case 2854:
                    //领取单天奖励返回
                    ProcessOperatingCarnivaRewardReach(notification.GetData<C2854_ReachRewardRespMessage>());
                    break;
                case 2855:
                    //领取超值回馈七日奖励返回
                    ProcessOperatingCarnivaRewardReachTotal(notification.GetData<C2855_ReachTotalRewardRespMessage>());
                    break;
                case 2856:
                    //每日目标返回
                    ProcessOperatingCarnivaRewardPracticeDetail(notification.GetData<C2856_PracticeDetailRespMessage>());
                    break;
                case 2857:
                    //div内容version4.2.0
                    ProcessOperatingCarnivaRewardPracticeItemDetail(notification.GetData<C2857_PracticeItemDetailRespMessage>());
                    break;
                case 2858:
                    //div内容version4.3.0
                    ProcessOperatingCarnivaRewardPracticeItemDetail1(notification.GetData<C2858_PracticeGuildDetailRespMessage>());
                    break;
                case 2859:
                    //领取每日目标奖励返回
                    ProcessOperatingCarnivaRewardPracticeReward(notification.GetData<C2859_PracticeRewardRespMessage>());
                    break;
                case 2860:
                    //连续登陆活动
                    ProcessOperatingTargetPanel2(notification.GetData<C2860_MarketLoginTotalDetailRespMessage>());
                    break;
                case 2861:
                    //连续登陆领取
                    ProcessOperatingTargetGet2(notification.GetData<C2861_MarketLoginTotalReceiveRespMessage>());
                    break;
                case 2865:
                    //部队充值面板返回数据
                    ProcessOperatingDropMore(notification.GetData<C2865_MarketDropMoreDetailRespMessage>());
                    break;
                case 2869:
                    //达标之路返回数据
                    ProcessArmyRankPathPanel(notification.GetData<C2869_ReachLevelRespMessage>());
                    break;
                case 2870:
                    //单个达标信息返回
                    ProcessArmyRankPathItem(notification.GetData<C2870_ReachLevelDetailRespMessage>());
                    break;
                case 2871:
                    //限时寻宝
                    ProcessLimitTreasureHunt(notification.GetData<C2871_XunBaoDetailRespMessage>());
                    break;
                case 2872:
                    //限时寻宝悬赏物
                    ProcessLimitTreasureHuntGOODSITEM(notification.GetData<C2872_XunBaoSelectPanelRespMessage>());
                    break;
                case 2873:
                    //限时悬赏锁定
                    ProcessLimitLockGOODSITEM(notification.GetData<C2873_XunBaoSelectOpRespMessage>());
                    break;
                case  2874:
                    //寻宝前界面确认
                    ProcessLimitXunBaoPrepare(notification.GetData<C2874_XunBaoPrepareRespMessage>());
                    break;
                case 2875:
                    //寻宝完成界面确认
                    ProcessLimitXunBaoDone(notification.GetData<C2875_XunBaoDoneRespMessage>());
                    break;
                case 2813:
                    //活动规则返回
                    ProcessRaffleRespRule(notification.GetData<C2813_MarketIntroduceRespMessage>());
                    break;
                case 2880:
                    //代币排行商店开启
                    ProcessOpneRankingUI(notification.GetData<C2880_TokenRankDetailRespMessage>());
                    break;
                case 2881:
                    ProcessRankingGoodsItem(notification.GetData<C2881_TokenRankRewardInfoRespMessage>());
                    break;
                case 2891:
                    //商店购买获得代币
                    ProcessShopGoodsItem(notification.GetData<C2891_MarketShopBuyRespMessage>());
                    break;
                case 2885:
                    //幸运翻牌
                    ProcessLuckyFlopUI(notification.GetData<C2885_FlopDetailRespMessage>());
                    break;
                case 2886:
                    //幸运翻牌刷新
                    ProcessFlopReset(notification.GetData<C2886_FlopResetRespMessage>());
                    break;
                case 2887:
                    //确认按钮
                    ProcessFlopPrepare(notification.GetData<C2887_FlopPrepareRespMessage>());
                    break;
                case 2888:
                    //幸运翻牌奖励提示框
                    ProcessFlopDone(notification.GetData<C2888_FlopDoneRespMessage>());
                    break;
                case 2890:
                    //限时市场抢购
                    ProcessFlashScale(notification.GetData<C2890_MarketShopPanelRespMessage>());
                    break;
                case 2895:
                    //召唤石
                    ProcessCallStonePanel(notification.GetData<C2895_CallDetailRespMessage>());
                    break;
                case 2896:
                    //召唤石领取奖励
                    ProcessCallStoneAward(notification.GetData<C2896_CallCondRewardRespMessage>());
                    break;
                case 2897:
                    //召唤石达标领取
                    ProcessCallStoneProgressAward(notification.GetData<C2897_CallProgressRewardRespMessage>());
                    break;
                case 2900:
                    //新品商城
                    ProcessCallNewsDetail(notification.GetData<C2900_NewestDetailRespMessage>());
                    break;
                case 2901:
                    //新品商城购买
                    ProcessCallNewestBuy(notification.GetData<C2901_NewestBuyRespMessage>());
                    break;
                // The 47x shop replies use the ProtoShop message types. They are routed to the
                // shop handlers that sit first in the class.
                case 470:
                    //商店数据返回

                    this.ProcessShopDataListMessage(notification.GetData<ProtoShop.C0470_ShopInfoRespMessage>());
                    break;
                case 471:
                    //购买商品返回
                    this.ProcessGoodBuyDataListMessage(notification.GetData<ProtoShop.C0471_ShopGoodsBuyRespMessage>());
                    break;
                case 473:
                    //商城界面
                    this.ProcessShopMallListMessage(notification.GetData<ProtoShop.C0473_ShopMallListRespMessage>());
                    break;
                case 472:
                    //神秘商店刷新
                    this.ProcessSecretShopRefreshMessage(notification.GetData<ProtoShop.C0472_ShopRefreshRespMessage>());
                    break;
                case 474:
                    this.ProcessShopGiftInfo(notification.GetData<ProtoShop.C0474_ShopGiftInfoRespMessage>());
                    break;
               

                // Ids that are not listed land here. They are left unmarked and produce no log.
                default:
                    handled = false;
                    break;
            }

            // 设置使用
            if (handled)
            {
                // Reached only when both the decode and the handler finished without throwing. An
                // exception jumps to the catch and skips this call.
                notification.MarkUsed();
            }

        }
        catch (Exception e)
        {
            // Any exception from GetData or a handler is logged with the raw, un-negated CommandId
            // and is not rethrown. For example, a reply whose baseItem is null makes the handlers
            // that read baseItem.shape throw, and that error ends up here. Such a notification
            // stays unmarked.
            UnityEngine.Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", notification == null ? 0 : notification.CommandId, e);
        }
    }


    //Start处理 - 商店=====================================================================
    /// <summary>
    /// 处理商店数据返回
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessShopDataListMessage(C0470_ShopInfoRespMessage notify)
    {
        // A state other than 1 is treated as failure: the server text is shown and no shop panel
        // is opened or refreshed.
        if (notify.state != 1)
        {
            AlertHelper.Text(notify.info, 3f);
            return;
        }

        // shopType selects the panel. 0 is the main shop, 1 or 2 go to the auction or plaza shops
        // depending on entryType, and any other value goes to the common shop. For shopType 0, a
        // main shop that is already open is left as it is and does not get this reply's data.
        if (notify.shopType == 0)//普通商店
        {
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_MAIN))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_MAIN, notify);
            }            
        }
        else if (notify.shopType == 2 || notify.shopType == 1)//外联商店 / 累充商店
        {
            // entryType 2 first makes sure the auction main panel exists, opening it with the
            // argument 1. It then opens the auction shop, or sends REFRESH_SHOP with this reply if
            // the shop is already up. Example: shopType 2, entryType 2, auction main and shop both
            // open, so only REFRESH_SHOP runs.
            if (notify.entryType == 2)//新版商店 进行模块切换
            {
                if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_ActionMainUI))
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_ActionMainUI, 1);
                }

                // The main panel is opened before this check, so on a first visit both auction
                // panels open in that order: main first, then shop.
                if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_AUCTION_SHOP))
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_AUCTION_SHOP, notify);
                }
                else
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.REFRESH_SHOP, notify);
                }
            }
            else if (notify.entryType == 1)//老版商店
            {
                // entryType 1 uses the plaza module instead. An open plaza main panel is refreshed
                // with REFRESH_PLAZA; otherwise the panel is opened with this reply.
                if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlaza.MODULE_ID, XBModuleDefine.DefinePlaza.UI_MAIN))
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlaza.MODULE_ID, XBModuleDefine.DefinePlaza.REFRESH_PLAZA, notify);
                }
                else
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePlaza.MODULE_ID, XBModuleDefine.DefinePlaza.UI_MAIN, notify);
                }
            }

            else
            {
                // Any entryType other than 1 or 2 for shopType 1 or 2 is dropped without a
                // message.
                return; 
            }
        }
      
        else//普通神秘商店
        {
            // Reached by every shopType other than 0, 1 and 2, including negative values. The
            // first time it opens the common shop; after that it pushes the new data to the open
            // panel through Opt_UpdateShop.
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_Common_Shop))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_Common_Shop, notify);
            }
            else
            {
                //打开面板
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.Opt_UpdateShop, notify);
            }
        }
    }
    

    /// <summary>
    /// 处理商品购买数据列表返回
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessGoodBuyDataListMessage(C0471_ShopGoodsBuyRespMessage notify)
    {
        // The text is shown before the state check, so it appears after a successful purchase as
        // well as after a failed one.
        AlertHelper.Text(notify.info, 3f);
        if (notify.state != 1)
            return;
        
        // Runs only while one of the two shop panels is showing. On a success in that case the
        // shop module gets Opt_RefreshUpdateShop twice: once here with null, and once with the
        // full reply at the end of the method.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_MAIN) || SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_Common_Shop))
        {
            //商店5和6不用发送请求
            if (notify.shopId != 5 && notify.shopId != 6)
            {
                // Shop ids 5 and 6 skip this request for fresh shop data and only get the refresh
                // call below. Every other shop id sends its shop and item ids back through
                // CommonTools.SendShopReq.
                CommonTools.SendShopReq(notify.shopId, notify.itemId);
            }
            //刷新货币
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.Opt_RefreshUpdateShop,  null);
        }

        //如果是快速购买界面打开，则关闭购买界面
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_BUY))
        {
            // The quick-buy panel is closed after any successful purchase, whether or not a shop
            // panel is open.
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_BUY, null);
        }

        // Both checks are needed: the reply may carry no buyTimes, and the callback may never have
        // been set. If buyTimes were null, reading buyedTimes would throw into OnMessageReceived's
        // catch.
        if (notify.buyTimes != null && HandleShopBuyRespInvok != null)
        {
            //回调给神秘商店
            this.HandleShopBuyRespInvok(notify.itemId, notify.buyTimes.buyedTimes);
        }
        //购买成功，发送消息通知
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.Opt_RefreshUpdateShop, notify);
    
    }

    /// <summary>
    /// 神秘商店刷新回复
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessSecretShopRefreshMessage(C0472_ShopRefreshRespMessage msg)
    { 
        //刷新成功
        if (msg.state == 1)
        {
            // A success shows a fixed language string (key 348) instead of the server text. The
            // refresh confirmation popup is then closed if it is still showing. A failure shows
            // the server text and leaves that popup as it is.
            AlertHelper.Text(ManualLangCommon.GetString(348), 3f);
            //关贤者结晶提示弹窗
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_S_REFRESH))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_S_REFRESH, null);
            }

        }
        else
        {
            //失败
            AlertHelper.Text(msg.info, 3f);        
        }
    }


    /// <summary>
    /// 商城界面查询返回
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessShopMallListMessage(C0473_ShopMallListRespMessage notify)
    {
        // Keeps the list reference from the reply and does nothing else. No panel is opened or
        // refreshed, so code that reads mShopGroups sees the new list only after this reply has
        // been processed.
        mShopGroups = notify.shopList;
    }

    /// <summary>
    /// 神秘商店查询
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessShopGiftInfo(C0474_ShopGiftInfoRespMessage notify)
    {
        // Opens the plaza's UI_SHAPE_GIV panel with the reply. There is no status check and no
        // check whether the panel is already open.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePlaza.MODULE_ID, XBModuleDefine.DefinePlaza.UI_SHAPE_GIV, notify);
    }
    //End


    //Start处理 - 充值和运营=====================================================================
    //运营列表
    private void ProcessOperatingList(C2810_MarketListRespMessage msg) {
        // panelType picks the container: 0 the operating main panel, 2 the group-on main panel, 3
        // or 6 to 10 the limited-time main panel, 4 the carnival reward panel, 5 UI_FRIEND_RECSLL.
        // Any other value, such as 1 or 11, opens nothing. Example: panelType 7 fails the 0 and 2
        // tests, falls in 6..10, and opens UI_LIMIT_MAIN.
        if (msg.panelType == 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN, msg);
        }
        else if (msg.panelType == 2)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGroupOnActivity.MODULE_ID, XBModuleDefine.DefineGroupOnActivity.UI_MAIN, msg);
        }
        else if (msg.panelType == 3 || (msg.panelType >= 6 && msg.panelType <= 10))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN, msg);
        }

        else if (msg.panelType == 4)
        { //部队充值
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PANEL, msg);
        }
        else if (msg.panelType == 5)
        { //限时寻宝抽奖
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL, msg);
        }
       
    }
    //红点消失
    private void ProcessOperatingRedClear(C2812_MarketHintRemoveNotifyMessage msg) {
        //活动列表红点
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLEAR_RED, msg.marketId );
        //限时活动红点
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_CLEAR_RED, msg.marketId);
        //部队充值
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_CLEAR_RED, msg.marketId);
    }

    //基金
    private void ProcessOperatingFundPanel(C2816_MarketFundDetailRespMessage msg) {
        // Handlers of this shape send CLOSE_UI and REFRESH_INFO with the base item before checking
        // UI_MAIN. The operating module is therefore told to close its sub-panel and refresh even
        // when the main panel is closed; only opening UI_FUND depends on UI_MAIN.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN))
            return;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FUND, msg);
    }
    //基金领取返回
    private void ProcessOperatingFundGet(C2817_MarketFundReceiveRespMessage msg) {
        // The server text is shown for every outcome. Only status 1 forwards the reply under
        // GET_FUND.
        AlertHelper.Text(msg.info, 3f);
        if (msg.status != 1)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.GET_FUND, msg);
    }
    //兑换
    private void ProcessOperatingExchangePanel(C2818_MarketExchangeDetailRespMessage msg) {
        // panelType 1, 3 or 6 to 10 goes through the limited-time container, which must already be
        // open. Any other panelType goes through the main operating container. Example: panelType
        // 8 with uiType 2 takes this branch and, because uiType is not 1, opens UI_LIMIT_EXCHANGE.
        if (msg.baseItem.panelType == 1 || msg.baseItem.panelType == 3 || (msg.baseItem.panelType >= 6 && msg.baseItem.panelType <= 10))
        {
            // In this branch the open check comes first. Nothing at all is sent, not even
            // CLOSE_UI, when the limited-time container is closed.
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
                return;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
            // Loads the 3D model for the activity's shape before the exchange panel opens. A null
            // baseItem would already have thrown at panelType in the test above, and the catch in
            // OnMessageReceived logs it.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_LOAD_3D_ACTOR, msg.baseItem.shape);
            // Here uiType 1 selects the box-style exchange panel, while the main-container branch
            // below tests uiType against 0. The same uiType value can therefore pick different
            // panel styles depending on panelType.
            if (msg.uiType == 1)//消耗型消车
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_EXCHANGEBOX, msg);
            else
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_EXCHANGE, msg);
        }
        else
        {
            // Unlike the limited-time branch, close and refresh run before the UI_MAIN check. They
            // take effect even if the method then returns early.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN))
                return;
            // uiType 0 opens the exchange panel. Any other value, including 1, opens the shop
            // panel.
            if (msg.uiType == 0)
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_EXCHANGE, msg);
            else
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_SHOP, msg);
        }
    }
    //兑换领取
    private void ProcessOperatingExchange(C2819_MarketExchangeRespMessage msg) {
        // Unlike most handlers here, the text is shown only when the server actually sent some, so
        // an empty info produces no blank alert.
        if (!string.IsNullOrEmpty(msg.info))
            AlertHelper.Text(msg.info, 3f);
        if (msg.status != 1)
            return;
        // A success reaches the operating module twice: first under LIMIT_EXCHANGE, then under
        // EXCHANGE when uiType is 0 or SHOP_BUY for any other uiType.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_EXCHANGE, msg);
        if (msg.uiType == 0)
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.EXCHANGE, msg);
        else
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.SHOP_BUY, msg);
    }

    //目标
    private void ProcessOperatingTargetPanel(C2820_MarketTargetDetailRespMessage msg) {
        // Goes on when at least one of three containers is open: main, limited-time or
        // UI_FRIEND_RECSLL. With all three closed, the reply is dropped before anything is sent.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) &&
            !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN) &&
            !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        // UI_FRIEND_RECSLL takes priority. While it is open the reply opens UI_RECSLL, even if the
        // main or limited-time container is open as well.
        if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL))
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_RECSLL, msg);
        else{
            // Otherwise the flags are tested in order: login opens the sign-in panel, else
            // hasShape opens the recharge panel, else the plain target panel opens. A reply with
            // both login and hasShape set opens the sign-in panel.
            if (msg.login)
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_SIGN, msg);
            else if (msg.hasShape)//有展示形象
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_RECHARGE, msg);
            else
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_TARGET, msg);
        }
           
    }
    //目标领取
    private void ProcessOperatingTargetGet(C2821_MarketTargetReceiveRespMessage msg) {
        // The text is shown for every outcome, before the status check.
        AlertHelper.Text(msg.info, 3f);
        if (msg.status != 1)
            return;
        // A success is sent under three call ids, GET_TARGET, SIGN and RECHARGE_GET_AWARD. That is
        // one for each of the target, sign-in and recharge panels that ProcessOperatingTargetPanel
        // can open.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.GET_TARGET, msg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.SIGN, msg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.RECHARGE_GET_AWARD, msg);
        // For login rewards, the unlock module's UI_ShowLogin panel opens only when the main
        // container is open and the login item has a non-empty imageId. A null loginItem is
        // skipped without an error.
        if (msg.login)
        {
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN))
                return;
            if (msg.loginItem != null && !string.IsNullOrEmpty(msg.loginItem.imageId))//真人
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, XBModuleDefine.DefineGamePlayUnLock.UI_ShowLogin, msg);
        }
    }

    //回归豪礼
    private void ProcessOperatingGetBackPanel(C2822_MarketBulletinDetailRespMessage msg) {
        // Same order as the fund panel: close, refresh, then open UI_GETBACK only if the main
        // container is showing.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN))
            return;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_GETBACK, msg);
    }
    //领取回归奖励
    private void ProcessOperatingGetBack(C2823_MarketOldUserReceiveRespMessage msg) {
        // The text is always shown. Only status 1 forwards the reply under GETBACK.
        AlertHelper.Text(msg.info, 3f);
        if (msg.status != 1)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.GETBACK, msg);
    }
    //月末豪礼
    private void ProcessOperatingMonthCard(C2824_MarketMonthCardDetailRespMessage msg) {
        // Same close, refresh, check, open order, ending with UI_MONTH_CARD.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN))
            return;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MONTH_CARD, msg);
    }
    //月末领取
    private void ProcessOperatingMonthCardAward(C2825_MarketMonthCardRecevieRespMessage msg) {
        // The text appears either way. Only status 1 forwards the result under MONTH_CARD_AWARD.
        AlertHelper.Text(msg.info, 3f);
        if (msg.status != 1)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.MONTH_CARD_AWARD, msg);
    }
    //主题活动
    private void ProcessOperatingThemeActicties(C2851_MarketThemesRespMessage resp)
    {
        // An open activity main panel is closed before the theme activities panel opens. There is
        // no status check and no container check, so the theme panel opens on every reply.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineActivity.MODULE_ID, XBModuleDefine.DefineActivity.UI_Main))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, XBModuleDefine.DefineActivity.UI_Main, null);
        }

        SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineOperating.MODULE_ID,XBModuleDefine.DefineOperating.UI_ThemeActivtiies , resp );
    }
    //首充礼包
    private void ProcessOperatingFirstRecharge(C2826_MarketChargeFirstDetailRespMessage msg) {
        // Opens the first-recharge panel with the reply every time, with no status or open check.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFristRecharge.MODULE_ID, XBModuleDefine.DefineFristRecharge.UI_MAIN, msg);
    }
    //超值回馈
    private void ProcessOperatingRechargeGiftPanel(C2827_MarketChargeDailyDetailRespMessage msg) {
        // Needs the main or limited-time container. After that it always closes, refreshes and
        // opens the recharge gift panel in that order.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) &&
            !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_RECHARGE_GIFT, msg);
    }
    //首充领取
    private void ProcessOperatingFirstAward(C2828_MarketChargeFirstAwardRespMessage msg) {
        // This reply reports success in type, not status. type 1 resets the first-recharge panel;
        // any other value stops after showing the text.
        AlertHelper.Text(msg.info, 3f);
        if (msg.type != 1)//保证成功
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFristRecharge.MODULE_ID, XBModuleDefine.DefineFristRecharge.RESET_UI, msg);
    }

    //联盟红包
    private void ProcessUnionRedPacket(C2829_MarketRedPacketDetailRespMessage msg) {
        // There is no container check: every call refreshes the base item and opens the union red
        // packet panel. CLOSE_UI is not sent here, so an existing sub-panel is not closed first.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_UNION_RED, msg);
    }

    //限时运营活动目标
    private void ProcessLimitActivityGoalPanel(C2831_MarketGoalDetailRespMessage msg)
    {
        // Uses the same three-container gate as ProcessOperatingTargetPanel, and gives
        // UI_FRIEND_RECSLL the same priority.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && 
            !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN) &&
            !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        // While UI_FRIEND_RECSLL is open, the goal data goes to UI_RECSLL_GO; otherwise it goes to
        // the limited-time goal panel.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL))
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_RECSLL_GO, msg);
        else
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_GOAL, msg);
    }
    //限时活动目标领取
    private void ProcessLimitActivityGoalGetAward(C2832_MarketGoalRewardRespMessage msg)
    {
        // Here the text is shown only on failure, and a success is forwarded without any alert.
        // This differs from handlers such as ProcessOperatingFundGet, which always show the text.
        if (msg.status != 1)
        {
            AlertHelper.Text(msg.info, 3f);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_GOAL_GET_AWARD, msg);
    }
    //限时活动多目标达成
    private void ProcessLimitActivityReachPanel(C2833_MarketMultiTargetDetailRespMessage msg)
    {
        // REFRESH_INFO is sent before CLOSE_UI here, the reverse of most panel handlers. No
        // container is checked before the reach panel opens.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_LOAD_3D_ACTOR, msg.baseItem.shape);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_REACH, msg);
    }
    //限时活动多目标达成领取
    private void ProcessLimitActivityReachGetAward(C2834_MarketMultiTargetRewardRespMessage msg)
    {
        // A failure shows the text and stops. A success goes to LIMIT_REACH_GET_AWARD without any
        // alert.
        if ((msg.status != 1))
        {
            AlertHelper.Text(msg.info, 3f);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_REACH_GET_AWARD, msg);
    }
    //限时超级大礼
    private void ProcessLimitActivityBigGiftPanel(C2835_MarketChargeGiftDetailRespMessage msg)
    {
        // Uses LIMIT_CLOSE_UI instead of CLOSE_UI and sends no REFRESH_INFO before loading the
        // shape and opening the big gift panel.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_LOAD_3D_ACTOR, msg.baseItem.shape);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_RECHARGE_BIG_GIFT, msg);
    }
    //限时超级大礼领取
    private void ProcessLimitActivityBigGiftGetAward(C2836_MarketChargeGiftRewardRespMessage msg)
    {
        // The text is shown only on failure. Status 1 forwards the reply silently.
        if ((msg.status != 1))
        {
            AlertHelper.Text(msg.info, 3f);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_RECHARGE_BIG_GIFT_GET_AWARD, msg);
    }
    //限时淘宝活动
    private void ProcessLimitActivityRafflePanel(C2840_MarketTaobaoPanelRespMessage msg)
    {
        // Only the base-item refresh depends on the limited-time container. Closing, loading the
        // shape and opening the raffle panel happen either way.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_LOAD_3D_ACTOR, msg.baseItem.shape);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_RAFFLE, msg);
    }

    //限时淘宝停止转圈
    private void ProcessLimitActivityRaffleStop(C2841_MarketTaobaoStopPlaceRespMessage msg) {
        // The stop-position reply goes straight to the raffle under LIMIT_RAFFLE_RESULT, with no
        // status or open check.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_RAFFLE_RESULT, msg);
    }

    //限时消费排行
    private void ProcessLimitActivityRanking(C2845_MarketConsumeRankPanelRespMessage msg)
    {
        // Both close calls run, and REFRESH_INFO gets null instead of a base item; baseItem is
        // still read for its shape. There is no container check before the ranking panel opens.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_LOAD_3D_ACTOR, msg.baseItem.shape);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, null);

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_RANKING, msg);
    }
    //限时团购活动
    private void ProcessLimitActivityGroupPurchase(C2846_GroupBuyDetailRespMessage msg)
    {
        // The group-on module's own CLOSE_UI clears its sub-panel. The shape, however, is loaded
        // through the operating module before the group purchase panel opens.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGroupOnActivity.MODULE_ID, XBModuleDefine.DefineGroupOnActivity.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_LOAD_3D_ACTOR, msg.baseItem.shape);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGroupOnActivity.MODULE_ID, XBModuleDefine.DefineGroupOnActivity.UI_GROUP_PURCHASE, msg);
    }
    //限时团购活动购买
    private void ProcessLimitActivityGroupPurchaseBuy(C2847_GroupBuyBuyRespMessage msg)
    {
        // Success is read from result, not status. The text is shown in both cases.
        AlertHelper.Text(msg.info, 3f);
        if (msg.result != 1)
        {
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGroupOnActivity.MODULE_ID, XBModuleDefine.DefineGroupOnActivity.GROUP_PURCHASE_BUY, msg);
    }
    //情人节
    private void ProcessLimitActivityValentinePanel(C2848_GalaDetailRespMessage msg)
    {

    }
    //情人节 领取奖励
    private void ProcessLimitActivityValentineAwardInfo(C2849_GalaScoreAwardInfoRespMessage msg)
    {

    }
    //情人节情人节 购买
    private void ProcessLimitActivityValentineBuy(C2850_GalaBuyRespMessage msg)
    {

    }


    //超值回馈总览面板
    private void ProcessOperatingCarnivaRewardPanel(C2852_ReachDayRespMessage msg)
    {
        // The carnival sub-panels UI_REWARD_DETAL, UI_REWARD_PRACTICE and UI_REWARD_ARMY_RANK_PATH are
        // opened one at a time. Each of the three detail handlers closes the other two before
        // opening its own. They act only while the UI_REWARD_PANEL container is up, so a late reply
        // never opens a stray panel.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PANEL))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PRACTICE, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_ARMY_RANK_PATH, null);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_DETAL, msg);
        }

    }
    //领取单天返回面板
    private void ProcessOperatingCarnivaRewardDayDetail(C2853_ReachDayDetailRespMessage msg)
    {
        // The day detail goes to UI_REWARD_DETAL as a call, not an open. Nothing happens if that
        // panel is not already showing.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_DAYDETAIL, msg);
    }
    //领取单天奖励返回
    private void ProcessOperatingCarnivaRewardReach(C2854_ReachRewardRespMessage msg)
    {
        // A failure shows the text and stops. A success goes to CALL_REWARD_REACH without any
        // alert.
        if (msg.status != 1)
        {
            AlertHelper.Text(msg.info, 3f);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_REACH, msg);
    }
    //领取超值回馈七日奖励返回
    private void ProcessOperatingCarnivaRewardReachTotal(C2855_ReachTotalRewardRespMessage msg)
    {
        // There is no return after the failure text. The carnival module therefore receives
        // CALL_REWARD_REACHTOTAL for every reply, whatever its status; on a failure the server
        // text has already been shown.
        if (msg.status != 1)
        {
            AlertHelper.Text(msg.info, 3f);
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_REACHTOTAL, msg);
    }
    //每日目标返回
    private void ProcessOperatingCarnivaRewardPracticeDetail(C2856_PracticeDetailRespMessage msg)
    {
        // Same rotation as the overview handler. Here UI_REWARD_PRACTICE is the panel being opened,
        // and UI_REWARD_DETAL and UI_REWARD_ARMY_RANK_PATH are the ones closed first.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PANEL))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_DETAL, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_ARMY_RANK_PATH, null);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PRACTICE, msg);
        }

    }
    //div内容version4.2.0
    private void ProcessOperatingCarnivaRewardPracticeItemDetail(C2857_PracticeItemDetailRespMessage msg)
    {
        // Forwarded under CALL_REWARD_PRACTICEITEMDETAIL with no status or open check.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_PRACTICEITEMDETAIL, msg);
    }
    //div内容version4.3.0
    private void ProcessOperatingCarnivaRewardPracticeItemDetail1(C2858_PracticeGuildDetailRespMessage msg)
    {
        // The 2858 reply uses its own call id, CALL_REWARD_PRACTICEITEMDETAIL1, which keeps it
        // apart from the 2857 reply that goes through the handler above.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_PRACTICEITEMDETAIL1, msg);
    }
    //领取每日目标奖励返回
    private void ProcessOperatingCarnivaRewardPracticeReward(C2859_PracticeRewardRespMessage msg)
    {
        // A failure shows the text and stops. A success goes to CALL_PRACTICE_REWARD_REACH without
        // any alert.
        if (msg.status != 1)
        {
            AlertHelper.Text(msg.info, 3f);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_PRACTICE_REWARD_REACH, msg);

    }
    //连续登录领取
    private void ProcessOperatingTargetPanel2(C2860_MarketLoginTotalDetailRespMessage msg)
    {
        // Same close, refresh, check, open order as the fund panel, ending with UI_SIGN2.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN))
            return;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_SIGN2, msg);

    }
    //连续登陆领取返回
    private void ProcessOperatingTargetGet2(C2861_MarketLoginTotalReceiveRespMessage msg)
    {
        // On status 1 it sends the same three calls as ProcessOperatingTargetGet, but it never
        // opens the login follow-up panel.
        AlertHelper.Text(msg.info, 3f);
        if (msg.status != 1)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.GET_TARGET, msg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.SIGN, msg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.RECHARGE_GET_AWARD, msg);
    }
    //部队充值
    private void ProcessOperatingDropMore(C2865_MarketDropMoreDetailRespMessage msg)
    {
        // Needs the main or limited-time container. It then closes, refreshes and opens
        // UI_DROP_MORE.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_DROP_MORE, msg);
    }
    //达标之路
    private void ProcessArmyRankPathPanel(C2869_ReachLevelRespMessage msg)
    {
        // Same rotation again. UI_REWARD_ARMY_RANK_PATH is the panel opened here, after UI_REWARD_DETAL
        // and UI_REWARD_PRACTICE are closed.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PANEL))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_DETAL, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_PRACTICE, null);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_ARMY_RANK_PATH, msg);
        }

    }
    //单个达标信息返回
    private void ProcessArmyRankPathItem(C2870_ReachLevelDetailRespMessage msg)
    {
        // Item detail is forwarded only while the UI_REWARD_ARMY_RANK_PATH panel from the path handler is
        // open. Otherwise it is dropped.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_ARMY_RANK_PATH))
        {

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REWARD_ARMY_RANK_ITEM, msg);

        }

    }
    //限时寻宝
    private void ProcessLimitTreasureHunt(C2871_XunBaoDetailRespMessage msg)
    {
        // The guard's else branch sends REFRESH_INFO, so here the refresh comes before CLOSE_UI.
        // All three steps run only while one of the two containers is open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        else
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_TREASUREHUNT, msg);
    }
    //限时寻宝悬赏物
    private void ProcessLimitTreasureHuntGOODSITEM(C2872_XunBaoSelectPanelRespMessage msg)
    {
        // Checks the guard, then forwards. The same main-or-limited-time check is repeated in most
        // of the handlers below; when both containers are closed, the reply is dropped without a
        // message.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_TREASUREHUNTGOODS, msg);
    }
    //限时寻宝锁定悬赏
    private void ProcessLimitLockGOODSITEM(C2873_XunBaoSelectOpRespMessage msg)
    {
        // The lock result is forwarded under LIMIT_LOCKGOODS only while a container is open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_LOCKGOODS, msg);
    }
    //快速寻宝进入
    private void ProcessLimitXunBaoPrepare(C2874_XunBaoPrepareRespMessage msg)
    {
        // Unlike the other treasure hunt handlers, this one has no container check. The prepare
        // reply is always forwarded under LIMIT_PREPARE.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_PREPARE, msg);
    }
    //寻宝完成面板确认
    private void ProcessLimitXunBaoDone(C2875_XunBaoDoneRespMessage msg)
    {
        // The finish confirmation is forwarded under LIMIT_DONE only while a container is open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_DONE, msg);
    }


    //活动规则返回
    private void ProcessRaffleRespRule(C2813_MarketIntroduceRespMessage pMsg)
    {
        // Builds the help popup: a fixed title from language key 319 and a body taken from the
        // server's desc. It then opens the help module without any status or open check.
        HelpData helpData = new HelpData();
        helpData.setTitle(ManualLangCommon.GetString(319));
        helpData.setDes(pMsg.desc);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN, helpData);
    }


    //代币排行商店开启
    private void ProcessOpneRankingUI(C2880_TokenRankDetailRespMessage msg)
    {
        // Closes both the limited-time and main sub-panels and sends REFRESH_INFO with null before
        // the new ranking panel opens.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, null);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_NEW_RANKING, msg);
    }
    //代币排行界面展示奖品信息
    private void ProcessRankingGoodsItem(C2881_TokenRankRewardInfoRespMessage msg)
    {
        // The reward info is forwarded under LIMIT_RANKING_GOODSITEM only while a container is
        // open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_RANKING_GOODSITEM, msg);
    }
    //代币排行
    private void ProcessShopGoodsItem(C2891_MarketShopBuyRespMessage msg)
    {
        // Forwards the purchase reply to the operating module under the UI_FLASHhSALE id, the same
        // id that ProcessFlashScale opens as a panel.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FLASHhSALE, msg);
    }

    //幸运翻牌
    private void ProcessLuckyFlopUI(C2885_FlopDetailRespMessage msg)
    {
        // Checks the guard before any close call, so a closed container leaves the current
        // sub-panels untouched.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;

        // Closes both sub-panel kinds and refreshes with null, not the base item, before opening
        // the lucky flop panel.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, null);

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LUCKY_FLOP, msg);
    }
    //幸运翻牌随机
    private void ProcessFlopReset(C2886_FlopResetRespMessage msg)
    {
        // The reset result is forwarded under LIMIT_FLOP_RESET only while a container is open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_FLOP_RESET, msg);
    }
    //幸运翻牌确认
    private void ProcessFlopPrepare(C2887_FlopPrepareRespMessage msg)
    {
        // The confirm result is forwarded under LIMIT_FLOP_PREPARE only while a container is open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_FLOP_PREPARE, msg);
    }
    //幸运翻牌完成
    private void ProcessFlopDone(C2888_FlopDoneRespMessage msg)
    {
        // The final flop result is forwarded under LIMIT_FLOP_DONE only while a container is open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_FLOP_DONE, msg);
    }

    //限时商品抢购
    private void ProcessFlashScale(C2890_MarketShopPanelRespMessage msg)
    {
        // Guarded like the flop handlers. Unlike those, it refreshes with the reply's base item
        // instead of null.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FLASHhSALE, msg);
    }
    
    //召唤石
    private void ProcessCallStonePanel(C2895_CallDetailRespMessage msg)
    {
        // There is no container check. Every call closes both sub-panel kinds, refreshes with the
        // base item and opens the call stone panel.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_CALL_STONE, msg);
    }
    //召唤石领取条件奖励
    private void ProcessCallStoneAward(C2896_CallCondRewardRespMessage msg)
    {
        // The text is always shown. Only status 1 forwards the condition reward under
        // CALL_STONE_AWARD.
        AlertHelper.Text(msg.info, 3f);
        if (msg.status != 1)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CALL_STONE_AWARD, msg);
    }
    //召唤石领取进度奖励
    private void ProcessCallStoneProgressAward(C2897_CallProgressRewardRespMessage msg)
    {
        // The text is always shown. Only status 1 forwards the progress reward under
        // CALL_STONE_PROGRESS_AWARD.
        AlertHelper.Text(msg.info, 3f);
        if (msg.status != 1)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CALL_STONE_PROGRESS_AWARD, msg);
    }

    //新品商城
    private void ProcessCallNewsDetail(C2900_NewestDetailRespMessage msg)
    {
        // Needs the main or limited-time container. It then closes, refreshes with the base item
        // and opens the new-item panel.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN))
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.LIMIT_CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.REFRESH_INFO, msg.baseItem);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_NEWS_Preferential, msg);
    }
    //新品购买
    private void ProcessCallNewestBuy(C2901_NewestBuyRespMessage msg)
    {
        // Success is read from result. The text is shown either way, and only result 1 forwards
        // the purchase under OPERATING_NEWES_BUY.
        AlertHelper.Text(msg.info, 3f);
        if (msg.result != 1)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.OPERATING_NEWES_BUY, msg);
    }
    //End
}
