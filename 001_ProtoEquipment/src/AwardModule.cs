/*
 * Routes award commands to the award module's panels and opens them. ProcessCustomCommand switches
 * on the operation code. Most cases look up a panel that is already open and forward param to it,
 * while the OPEN_ cases go through OpenAwardUI. The offline-experience and recovery payloads are
 * stored on properties instead of being passed as the open parameter, so those panels read them
 * from the module. OpenAwardUI makes sure the main award window is up first, and RegistUIs ties
 * each panel id to its prefab name and class.
 */
using ProtoOffline;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoReward;
using ProtoRevovery;
using ProtoLucky;

public partial class AwardModule : ASteinModuleBase
{
    /// <summary>
    /// Set by the OPEN_UI_OFFLINR case before the panel opens; OffLineUI reads it in OnStart.
    /// </summary>
    public C0980_OfflineExpPanelRespMessage OffLineServerData { get; set; }


    /// <summary>
    /// Set by the OPEN_UI_RETRIEVE case before the retrieve panel opens.
    /// </summary>
    public C0983_RecoveryPanelRespMessage RetieveServerData { get; set; }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // Looked up once for all the sign-in cases; it is null when the sign-in panel is closed,
        // and those cases then do nothing.
        SignInUI signUI = GetOpennedUi(XBModuleDefine.DefineAward.UI_SignIn) as SignInUI;
        switch (operation)
        {
            // -------------------- award --------------------
            // 刷新奖励显示
            case XBModuleDefine.DefineAward.OP_UPDATE_AWARD:
                AwardUI awardUi = GetOpennedUi(XBModuleDefine.DefineAward.UI_Award) as AwardUI;
                if (awardUi != null)
                {
                    awardUi.UpdateAwardView();
                }

                break;

            case XBModuleDefine.DefineAward.UI_Add_Item:
                // Forwards an achievement entry to the tip container, but only while that
                // container is open.
                AchievementTipContainer tTip= GetOpennedUi(XBModuleDefine.DefineAward.UI_Achievement_Tip) as AchievementTipContainer;
                if (tTip!=null)
                {
                    tTip.AddItem(param as AchievementItem);
                }
                
                break;
            // 领取奖励
            case XBModuleDefine.DefineAward.OP_UPDATE_REWARD_STATE:
                UpdateRewardState(param);
                break;
            // 签到规则
            case XBModuleDefine.DefineAward.SignSuc:
                if (signUI != null)
                {
                    signUI.UpdateSignResult(param);
                }

                break; 
            // 签到界面
            case XBModuleDefine.DefineAward.UpdateSignPanel:
                if (signUI != null)
                {
                    signUI.UpdateSignPanel(param);
                }

                break;

            // 点击物品
            case XBModuleDefine.DefineAward.ClickSignbtn:
                if (signUI != null)
                {
                    signUI.ClickSignBtn(param);
                }

                break;

            // 领取
            case XBModuleDefine.DefineAward.GetGiftSuc:
                if (signUI != null)
                {
                    signUI.UpdateRewardResult(param);
                }

                break;

            // 刷新签到界面
            case XBModuleDefine.DefineAward.GetCanSignItem:
                if (signUI != null)
                {

                    // param must be a boxed int here; any other type throws InvalidCastException.
                    signUI.ScrollToCanSignItem((int)param);
                    
                }
                break;

            // 刷新签到界面
            case XBModuleDefine.DefineAward.AddSignConfirm:

               

                break;

            //--------------------   离线获得  ----------------
            case XBModuleDefine.DefineAward.OPEN_UI_OFFLINR:
                // Stores the payload first because the offline panel pulls it from this property
                // on start; a payload of another type is stored as null.
                OffLineServerData = param as C0980_OfflineExpPanelRespMessage;
                OpenAwardUI(XBModuleDefine.DefineAward.UI_Offline);
                break;

            //--------奖励找回------------

            case XBModuleDefine.DefineAward.OP_COMPOSE_ITEM:
                break;

            //充值界面
            case XBModuleDefine.DefineAward.OPEN_UI_GRADE:
                // The OPEN_ cases pass param through as the panel's start parameter.
                OpenAwardUI(XBModuleDefine.DefineAward.UI_Upgrade, param);
                break;
            //成就界面
            case XBModuleDefine.DefineAward.OPEN_UI_ACHIEVE:
                OpenAwardUI(XBModuleDefine.DefineAward.UI_Achieve, param);
                break;
            //在线奖励
            case XBModuleDefine.DefineAward.OPEN_UI_ONLINE:
                OpenAwardUI(XBModuleDefine.DefineAward.UI_Online, param);
                break;
            //兑换界面
            case XBModuleDefine.DefineAward.OPEN_UI_EXCHANGE:
                OpenAwardUI(XBModuleDefine.DefineAward.UI_Exchang, param);
                break;
            //签到界面
            case XBModuleDefine.DefineAward.OPEN_UI_SIGNIN:
                OpenAwardUI(XBModuleDefine.DefineAward.UI_SignIn, param);
                break;
        //获取找回信息
            case XBModuleDefine.DefineAward.OPEN_UI_RETRIEVE:
                // As in the offline case, the payload is stored before opening, since no message
                // is passed to OpenAwardUI here.
                RetieveServerData = param as C0983_RecoveryPanelRespMessage;
                OpenAwardUI(XBModuleDefine.DefineAward.UI_Retrieve);
                break;
            //刷新离线信息
            case XBModuleDefine.DefineAward.GetOffLineExpCallBack:
                OffLineUI offLineUI = GetOpennedUi(XBModuleDefine.DefineAward.UI_Offline) as OffLineUI;
                if (offLineUI != null)
                {
                    offLineUI.RefreshGet();
                }
                break;

            //刷新找回
            case XBModuleDefine.DefineAward.RetrieveCallBack:
                // Copies both token values from the reply into the open retrieve panel's data,
                // then has the panel mark the affected entry and refresh the rest.
                C0984_RecoveryRespMessage retieveMsg = param as C0984_RecoveryRespMessage;
               RetrieveUI  retrieveUi = GetOpennedUi(XBModuleDefine.DefineAward.UI_Retrieve) as RetrieveUI;
                retrieveUi.ServerData.perfectRecoveryToken = retieveMsg.perfectRecoveryToken;
                retrieveUi.ServerData.recoveryToken = retieveMsg.recoveryToken;
                retrieveUi.FindRetrieveItemAndSetNot(retieveMsg);
                retrieveUi.UpdateOther();


                break;

            //一键领取
            case XBModuleDefine.DefineAward.OneKeyRetrieveCallBack:
                 // Notifies the open retrieve panel; the reply payload itself is not passed on.
                 RetrieveUI  twoUi = GetOpennedUi(XBModuleDefine.DefineAward.UI_Retrieve) as RetrieveUI;
                twoUi.YieldSetOneKeyBackNot();

                break;
            //理财返回界面
            case XBModuleDefine.DefineAward.OPEN_UI_GETMONEY:
                OpenAwardUI(XBModuleDefine.DefineAward.UI_GetMoney,param);
                break;

                //更新理财界面
            case XBModuleDefine.DefineAward.GET_MONEY_NOTIFY:

                OperatingGetMoneyUI moneyUI = GetOpennedUi(XBModuleDefine.DefineAward.UI_GetMoney) as OperatingGetMoneyUI;
                if (moneyUI != null)
                {
                    moneyUI.RefreshGetMoney(param as C1751_LuckyExecuteRespMessage);
                }
                break;


            case XBModuleDefine.DefineAward.OPEN_TAB:
                
                // param is the id of the panel to open as a tab, for example UI_Offline, and must
                // be a boxed int.
                int au = (int)param;
                OpenAwardUI(au);
                break;
            
        }
    }

    /// <summary>
    /// If the main award window is closed, opens it and simulates a click on the sidebar row whose
    /// UI_Type equals uiid, so msg goes unused on this path. If the window is already open, closes
    /// every sub-panel and opens uiid directly with msg.
    /// </summary>
    public void OpenAwardUI(int uiid, object msg = null)
    {

        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Award))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Award);

            AwardUI awardui = GetOpennedUi(XBModuleDefine.DefineAward.UI_Award) as AwardUI;

            awardui.ExeBtnItemClickByUiType(uiid);
        }
        else
        {
            AwardDataManager.GetInstance().SetCloseUI();

            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAward.MODULE_ID, uiid, msg);
        }
    }

    /// <summary>
    /// Maps each panel id to its prefab name and class for the module's UI lookup.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_Award, "AwardUI", typeof(AwardUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_Upgrade, "UpgradeUI", typeof(UpgradeUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_Achieve, "AchieveUI", typeof(AchieveUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_Online, "OnlineUI", typeof(OnlineUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_Exchang, "ExchangUI", typeof(ExchangUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_SignIn, "SignInUI", typeof(SignInUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_Offline, "OffLineUI", typeof(OffLineUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_Retrieve, "RetrieveUI", typeof(RetrieveUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_GetMoney, "OperatingGetMoney", typeof(OperatingGetMoneyUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineAward.UI_Achievement_Tip, "AchievementTipContainer", typeof(AchievementTipContainer), false));


    }

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineAward.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "Award"; }
    }

  /// <summary>
  /// Dispatches a claim reply by functionId. Sign and Dungeon advance the guide on the main window
  /// and pass the key to the upgrade panel, Onlien and Achieve update their own panels, and any
  /// other id is ignored. Panels that are closed are skipped.
  /// </summary>
  void UpdateRewardState(object param)
    {

        C1011_RewardRespMessage msg = param as C1011_RewardRespMessage;
        switch (msg.functionId)
        {
            case (int)EnumRewardType.Sign:
            case (int)EnumRewardType.Dungeon:
                AwardUI awardUi = GetOpennedUi(XBModuleDefine.DefineAward.UI_Award) as AwardUI;
                if (awardUi != null)
                {
                    awardUi.PlayCloseGuide();
                }

                UpgradeUI upgradeUi = GetOpennedUi(XBModuleDefine.DefineAward.UI_Upgrade) as UpgradeUI;
                if (upgradeUi != null)
                {
                    upgradeUi.UpdateRewardState(msg.key);
                }
                break;
            case (int)EnumRewardType.Onlien:
                OnlineUI onlineUi = GetOpennedUi(XBModuleDefine.DefineAward.UI_Online) as OnlineUI;
                if (onlineUi != null)
                {
                    onlineUi.UpdateRewardState(msg.key);
                }
                break;
            case (int)EnumRewardType.Achieve:

                AchieveUI achieveUi = GetOpennedUi(XBModuleDefine.DefineAward.UI_Achieve) as AchieveUI;
                if (achieveUi != null)
                {
                    
             
                    achieveUi.UpdateRewardState(msg.key,msg.achieveItem);
                }
                break;
          
           
                
           
            default:
                break;
        }
    }
}
