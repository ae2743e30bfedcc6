/*
 * Routes equipment-related server responses and notifications to client data managers and UI
 * modules. Startup subscribes OnMessageReceived to the shared server connector's MessageReceived
 * event, and Terminate removes that subscription. While subscribed, each notification's command ID
 * is negated and matched against a fixed set of codes. The payload is parsed into the matching
 * message type and passed to a private handler. Most handlers show the server's info text, stop
 * when the success field reports failure, write new values into GodWeaponManager,
 * OutfitDataManager or the player's equipment cells, and then ask a UI module to refresh. Handled
 * notifications are marked used, unknown codes are left untouched, and exceptions are logged
 * rather than rethrown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons;
using Albenor.Commons.Network;
using ProtoEquipment;
using ProtoEquipmentMake;
using ProtoGoods;
using ProtoGodWeapon;

/// <summary>
/// Holds no per-instance data of its own. All state it reads or writes lives in other singletons,
/// such as GodWeaponManager, OutfitDataManager, RoleCharacter and SteinModuleManager, so the
/// handlers can run in any order without sharing fields here.
/// </summary>
public sealed class GameMainEquipManager
{
    /// <summary>
    /// The single instance is created lazily by GetInstance. The private constructor means no other
    /// code can make a second one.
    /// </summary>
    private static GameMainEquipManager mInstance;
    private GameMainEquipManager()
    {
            
    }
    /// <summary>
    /// Creates the instance on the first call and returns the same object on every later call. No
    /// lock is taken, so the first call decides which object all callers share.
    /// </summary>
    public static GameMainEquipManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GameMainEquipManager();
        }
        return mInstance;
    }

    /// <summary>
    /// Adds OnMessageReceived to the connector event. C# events keep duplicate subscriptions, so
    /// calling Startup twice without Terminate between the calls makes each message run through the
    /// handler twice.
    /// </summary>
    public void Startup()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
    }
    /// <summary>
    /// Removes one subscription added by Startup. Call it once for each Startup so that no handler
    /// stays attached after shutdown.
    /// </summary>
    public void Terminate()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }
    
    /// <summary>
    /// Single entry point for every message from the connector. It picks a handler by command ID,
    /// and it marks the notification used only when a case matched, so other subscribers can still
    /// see unmatched messages as unused.
    /// </summary>
    public void OnMessageReceived(IConnector connector,Notification notification)
    {
        try
        {
            bool use = true;
            // Responses arrive with negative command IDs, and the sign is flipped before matching.
            // For example, a notification with CommandId -541 becomes 541 and goes to
            // ProcessOutfitStrengthMessage, while a positive 541 becomes -541 and falls to the
            // default case.
            switch (-notification.CommandId)
            {
                case 523:
                    ProcessSynthesisItems(notification.GetData<C0523_GoodsMixFormulaRespMessage>());
                    break;
                case 524:
                    ProcessSynthesisResult(notification.GetData<C0524_GoodsMixExecRespMessage>());
                    break;
                case 526:
                    ProcessGoodsAutoUse(notification.GetData<C0526_GoodsAutoUseNotifyMessage>());
                    break;
                case 527:
                    ProcessGoodsBaseGem(notification.GetData<C0527_GoodsBaseGemListNotifyMessage>());
                    break;
                case 528:
                    ProcessShapeView(notification.GetData<C0528_GoodsShapeRespMessage>());
                    break;
                case 560:
                    ProcessEquipmentAskWearNotifyMessage(notification.GetData<C0560_EquipmentAskWearNotifyMessage>());
                    break;
                case 561:
                    ProcessEquipmentLightNotifyMessage(notification.GetData<C0561_EquipmentLightNotifyMessage>());
                    break;
                case 562:
                    ProcessEquipmentLightInfoMessage(notification.GetData<C0562_EquipmentLightDetailsRespMessage>());
                    break;
                case 563:
                    ProcessEquipmentLightPanelMessage(notification.GetData<C0563_EquipmentLightPanelNotifyMessage>());
                    break;
                case 1430:
                    ProcessGodWeaponPanel(notification.GetData<C1430_GodWeaponPanelRespMessage>());
                    break;
                case 1431:
                    ProcessGodWeaponData(notification.GetData<C1431_GodWeaponDataNotifyMessage>());
                    break;
                case 1432:
                    ProcessGodWeaponFengling(notification.GetData<C1432_GodWeaponFenglingRespMessage>());
                    break;
                case 1433:
                    ProcessGodWeaponStage(notification.GetData<C1433_GodWeaponStageRespMessage>());
                    break;
                case 1434:
                    ProcessGodWeaponActive(notification.GetData<C1434_GodWeaponShapeActiveRespMessage>());
                    break;
                case 1435:
                    ProcessGodWeaponWear(notification.GetData<C1435_GodWeaponShapeWearRespMessage>());
                    break;
                case 1436:
                    ProcessGodWeaponTimeOut(notification.GetData<C1436_GodWeaponTimeOutNotifyMessage>());
                    break;
                case 1437:
                    ProcessGodWeaponShapeTime(notification.GetData<C1437_GodWeaponShapePanelRespMessage>());
                    break;
                case 564:
                    ProcessEquipStarReturn(notification.GetData<C0564_EquipmentStarReturnRespMessage>());
                    break;
                case 565:
                    ProcessSuitInfo(notification.GetData<C0565_EquipmentSuitInfoRespMessage>());
                    break;
                case 549:
                    ProcessEquipmentInheritMessage(notification.GetData<C0549_EquipmentInheritNotifyMessage>());
                    break;
                case 548:
                    ProcessEquipSmeltDataMessage(notification.GetData<C0548_GoodsSmeltRespMessage>()); 
                    break;
                case 542:
                    ProcessOutfitUpGradeDataMessage(notification.GetData<C0542_EquipmentPolishInfoRespMessage>()); 
                    break;
                case 543:
                    ProcessOutfitAfterUpGradeDataMessage(notification.GetData<C0543_EquipmentPolishRespMessage>());   
                    break;
                case 569:
                    ProcessOutfitPrecisionDataMessage(notification.GetData<C0569_EquipmentStarPanelRespMessage>());
                    break;
                case 570:
                    ProcessOutfitPrecisionExcuteMessage(notification.GetData<C0570_EquipmentStarExecuteRespMessage>());
                    break;
                    //神器祝福
                case 572:
                    ProcessOutfitBlessMessage(notification.GetData<C0572_EquipmentLuckExecuteRespMessage>()); 
                    break;
                case 571:
                    ProcessOutfitBlessPanelMessage(notification.GetData<C0571_EquipmentLuckPanelRespMessage>()); 
                    break;
                case 573:
                    ProcessOutfitGodStrengthReqMessage(notification.GetData<C0573_EquipmentGodRespMessage>());
                    break;
                case 574:
                    ProcessOutfitGodStrengthCastMessage(notification.GetData<C0574_EquipmentGodCastingRespMessage>());
                    break;
                case 576:
                    ProcessOutfitGodFlyPanel(notification.GetData<C0576_EquipmentUpgradePanelRespMessage>());
                    break;
                case 577:
                    ProcessOutfitGodFly(notification.GetData<C0577_EquipmentUpgradeRespMessage>());
                    break;
                case 578:
                    ProcessOutfitGodFlyConsume(notification.GetData<C0578_EquipmentUpgradeNotifyMessage>());
                    break;
                    //镶嵌
                case 545:
                    ProcessOutfitInlayCostDataMessage(notification.GetData<C0545_EquipmentGemConsumeRespMessage>()); 
                    break;
                case 546:
                    ProcessOutfitInlayMosaicDataMessage(notification.GetData<C0546_EquipmentGemMosaicRespMessage>()); 
                    break;
                case 547:
                    ProcessOutfitInlayExciseDataMessage(notification.GetData<C0547_EquipmentGemExciseRespMessage>()); 
                    break;
                case 541:
                    ProcessOutfitStrengthMessage(notification.GetData<C0541_EquipmentStrengthenRespMessage>());
                    break;
                    
                case 544:
                    ProcessOutfitStrengthManyMessage(notification.GetData<C0544_EquipmentStrengthenDetailNotifyMessage>());
                    break;
                case 540:
                    ProcessOutfitStrengthDataMessage(notification.GetData<C0540_EquipmentStrengthenInfoRespMessage>());
                    break;
                case 566:
                    // Code 566 has no handler method. The gem upgrade payload is handed straight
                    // to the inlay level-up screen, which opens it.
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_INLAY_LEVELUP, notification.GetData<C0566_EquipmentGemUpgradeInfoNotifyMessage>());
                    break;

                
                case 1340:
                    ProcessMakePhase(notification.GetData<C1340_EquipmentMakePhaseRespMessage>()); 
                    break;
                case 1342:
                    ProcessMakePhaseAndQuality(notification.GetData<C1342_EquipmentMakeSecondRespMessage>()); 
                    break;
                case 1341:
                    ProcessMakeMode1(notification.GetData<C1341_EquipmentMakeFirstRespMessage>()); 
                    break;
                case 1343:
                    ProcessMakeMode2(notification.GetData<C1343_EquipmentMakeQualityRespMessage>()); 
                    break;
                case 1344:
                    ProcessMakeResult(notification.GetData<C1344_EquipmentMakeDoRespMessage>()); 
                    break;
                case 1346:
                    ProcessMakeRedData(notification.GetData<C1346_EquipmentMakeDataNotifyMessage>()); 
                    break;
                case 1347:
                // Codes 1347 and 1348 share one handler, and both payloads are parsed as
                // C1347_EquipmentMakeCanDoRespMessage. A new code whose payload has a different
                // layout needs its own case.
                case 1348:
                    ProgressMakeProgress(notification.GetData<C1347_EquipmentMakeCanDoRespMessage>());
                    break;
                case 1349:
                    ProcessMakeGodEquipList(notification.GetData<C1349_EquipmentMakeUpgradeDataNotifyMessage>());
                    break;
                case 1350:
                    ProcessMakeUpagradeGod(notification.GetData<C1350_EquipmentMakeUpgradeRespMessage>());
                    break;

                // Unmatched codes set use to false, so the notification is neither processed nor
                // marked used here.
                default:
                    use = false;
                    break;
            }
            // MarkUsed is reached only after the handler has returned normally. If the handler
            // throws, control jumps to the catch and the notification stays unmarked.
            if (use)
            {
                notification.MarkUsed();
            }
        }
        catch (Exception ex)
        {
            // A null notification throws inside the switch when CommandId is read. The log then
            // shows 0 instead of a command ID, and the exception is swallowed so the connector's
            // event loop keeps running.
            UnityEngine.Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", notification == null ? 0 : notification.CommandId, ex);
        }
    }

    /// <summary>
    /// Panel response for the current god weapon. On success it copies the remaining count, battle
    /// score and token/goods list into CurrentGodWeapon before any UI sees the message, so the
    /// screen reads fresh values.
    /// </summary>
    private void ProcessGodWeaponPanel(C1430_GodWeaponPanelRespMessage msg)
    {
        // A success value of 0 means failure. Only the info text is shown, and the stored god
        // weapon state stays unchanged.
        if (msg.success == 0)
        {
            AlertHelper.Text(msg.info);
            return;
        }

        GodWeaponManager.GetInstance().CurrentGodWeapon.RemainTimes = msg.surplusNum;
        GodWeaponManager.GetInstance().CurrentGodWeapon.BattleScore = msg.battleScore;
        // Only the tokenAndGoodsItem field of the existing FengLingItem is replaced. The other
        // parts of that item keep their previous values until a 1432 or 1433 response replaces the
        // whole item.
        GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingItem.tokenAndGoodsItem = msg.tokenAndGoodsItem;

        // The first panel response opens the main god weapon screen with the message. Later
        // responses, arriving while the screen is open, send a refresh command with the message
        // instead of opening it again.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.UI_MAIN, msg);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.GODWEAPON_REFRESH, msg);
        }
    }

    private void ProcessGodWeaponData(C1431_GodWeaponDataNotifyMessage msg)
    {
        // GodWeaponManager stores the data first, so GetGodWeaponItemByID below finds the new
        // weapon when the unlock display is opened.
        GodWeaponManager.GetInstance().ProcessGodWeaponData(msg);
        // Only a newly gained god weapon shows the new-model display and refreshes the role head
        // menu. Plain data updates stop after the store.
        if (msg.newGodWeapon == true)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, XBModuleDefine.DefineGamePlayUnLock.GET_NEW_MODEL, GodWeaponManager.GetInstance().GetGodWeaponItemByID(msg.godWeaponId));

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.REFRESH_MENU);
        }
    }

    /// <summary>
    /// Result of a fengling action. It replaces the whole FengLingItem and takes the attribute list
    /// from that same item, so GodWeaponAttrs and FengLingItem always come from one message.
    /// </summary>
    private void ProcessGodWeaponFengling(C1432_GodWeaponFenglingRespMessage msg)
    {
        if (msg.success == 0)
        {
            AlertHelper.Text(msg.info);
            return;
        }

        GodWeaponManager.GetInstance().CurrentGodWeapon.RemainTimes = msg.surplusNum;
        GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingItem = msg.fenglingItem;
        GodWeaponManager.GetInstance().CurrentGodWeapon.BattleScore = msg.battleScore;
        GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponAttrs = msg.fenglingItem.attrItems;

        // The module call comes after the state writes, and the red point refresh comes last, so
        // both read the updated remaining count and item.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.FENGLING, msg);

        GodWeaponManager.GetInstance().RefreshRedPoint();
    }

    private void ProcessGodWeaponStage(C1433_GodWeaponStageRespMessage msg)
    {
        // The info text is shown before the success check, so both failures and successes display
        // the server's message.
        AlertHelper.Text(msg.info);

        if (msg.success == 0)
        {
            return;
        }

        // StageItem, FengLingItem, BattleScore and attributes are replaced together. Skill and
        // StageLevel are taken only when stageItem is present; otherwise they keep their old
        // values.
        GodWeaponManager.GetInstance().CurrentGodWeapon.StageItem = msg.stageItem;
        GodWeaponManager.GetInstance().CurrentGodWeapon.FengLingItem = msg.fenglingItem;
        GodWeaponManager.GetInstance().CurrentGodWeapon.BattleScore = msg.battleScore;
        GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponAttrs = msg.fenglingItem.attrItems;

        if(msg.stageItem != null)
        {
            GodWeaponManager.GetInstance().CurrentGodWeapon.Skill = msg.stageItem.skillItem;
            GodWeaponManager.GetInstance().CurrentGodWeapon.StageLevel = msg.stageItem.id;
        }
    
        // A godWeaponId of 0 means no weapon change. A nonzero ID that equals the current weapon's
        // ID also skips activation. Only a different ID activates that weapon and shows it in the
        // new-model display. For example, with the current weapon at 3, a message with 5 activates
        // 5, and a message with 3 does nothing here.
        if (msg.godWeaponId != 0)
        {
            if (GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponID != msg.godWeaponId)
            {
                GodWeaponManager.GetInstance().GodWeaponActive(msg.godWeaponId);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, XBModuleDefine.DefineGamePlayUnLock.GET_NEW_MODEL, GodWeaponManager.GetInstance().GetGodWeaponItemByID(msg.godWeaponId));
            }

        }

        // The stage screen and red points are refreshed after any activation above, so they
        // reflect the active weapon.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.STAGE, msg);

        GodWeaponManager.GetInstance().RefreshRedPoint();
    }

    /// <summary>
    /// Activation of a god weapon shape. persistTime is passed along with the ID to
    /// GodWeaponActive.
    /// </summary>
    private void ProcessGodWeaponActive(C1434_GodWeaponShapeActiveRespMessage msg)
    {
        if (msg.success == 0)
        {
            AlertHelper.Text(msg.info);
            return;
        }

        GodWeaponManager.GetInstance().GodWeaponActive(msg.godWeaponId, msg.persistTime);

        // The module is told about the activation before the new-model display opens. The display
        // takes its item from GodWeaponManager after GodWeaponActive has run.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.Active, msg);

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, XBModuleDefine.DefineGamePlayUnLock.GET_NEW_MODEL, GodWeaponManager.GetInstance().GetGodWeaponItemByID(msg.godWeaponId));
    }

    /// <summary>
    /// Switches the worn shape in GodWeaponManager on success and then tells the god weapon module,
    /// which receives the message.
    /// </summary>
    private void ProcessGodWeaponWear(C1435_GodWeaponShapeWearRespMessage msg)
    {
        if (msg.success == 0)
        {
            AlertHelper.Text(msg.info);
            return;
        }

        GodWeaponManager.GetInstance().GodWeaponWear(msg.godWeaponId);

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.Wear, msg);
    }

    /// <summary>
    /// Server notice that shapes have expired. For each listed ID it clears the expiry time and the
    /// active flag on that item, and an empty list changes nothing.
    /// </summary>
    private void ProcessGodWeaponTimeOut(C1436_GodWeaponTimeOutNotifyMessage msg)
    {
        for(int i = 0; i < msg.shapeIds.Count; ++i)
        {
            GodWeaponManager.GetInstance().GetGodWeaponItemByID(msg.shapeIds[i]).expiredTime = 0;

            GodWeaponManager.GetInstance().GetGodWeaponItemByID(msg.shapeIds[i]).active = false;

            // The Wear command runs once per expired ID inside the loop, so three expired shapes
            // cause three refresh calls.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.Wear);
        }
    }

    /// <summary>
    /// Loads expiry data for shape items. The module is refreshed only once, after every item in
    /// the list has been updated.
    /// </summary>
    private void ProcessGodWeaponShapeTime(C1437_GodWeaponShapePanelRespMessage msg)
    {
        if (msg.success == 0)
        {
            AlertHelper.Text(msg.info);
            return;
        }

        for (int i = 0; i < msg.shapeTimeItems.Count; ++i)
        {
            GodWeaponShapeTimeItem item = msg.shapeTimeItems[i];
            // persistTime is stored as-is in expiredTime. The client tick recorded with it marks
            // when the value arrived, so elapsed client time can be measured against it.
            GodWeaponManager.GetInstance().GetGodWeaponItemByID(item.godWeaponId).expiredTime = msg.shapeTimeItems[i].persistTime;
            // The client tick is realtimeSinceStartup rounded up to a whole second. For example,
            // 12.3 seconds is stored as 13.
            GodWeaponManager.GetInstance().GetGodWeaponItemByID(item.godWeaponId).expiredTimeClientTick = Mathf.CeilToInt(Time.realtimeSinceStartup);

            GodWeaponManager.GetInstance().GetGodWeaponItemByID(item.godWeaponId).active = msg.shapeTimeItems[i].active;
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.SHAPE_TIME);
    }

    //请求单件装备强化装备回调
    private void ProcessOutfitStrengthDataMessage(C0540_EquipmentStrengthenInfoRespMessage notify)
    {
        // Forwards the single-item strengthen data to the outfit process module without storing it
        // here.
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UPDATE_DATA_STRENGTH, notify));
    }

    //请求装备一键强化装备回调
    private void ProcessOutfitStrengthManyMessage(C0544_EquipmentStrengthenDetailNotifyMessage notify)
    {
        // This detail notice is dropped unless the result screen is already open. When the screen
        // is open, OpenUI is called again with the notice to pass it the new data.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTHFIVERESP)) return;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTHFIVERESP, notify);
    }

    //请求装备强化回调
    private void ProcessOutfitStrengthMessage(C0541_EquipmentStrengthenRespMessage notify)
    {
        // A failed strengthen shows the server text and leaves every equipment record unchanged.
        if (!notify.success)
        {
            AlertHelper.Text(notify.info);
            return;
        }

        // When faceBlack is set, no local data is updated. A fresh 540 info request is sent for
        // the same container, instance and position, and the module is told about the failed
        // request, which receives the flag. The 540 response then refreshes the screen through
        // ProcessOutfitStrengthDataMessage.
        if (notify.faceBlack)
        {
            C0540_EquipmentStrengthenInfoReqMessage message = new C0540_EquipmentStrengthenInfoReqMessage();
            message.containerType = notify.containerType;
            message.goodsInstanceId = notify.goodsInstanceId;
            message.positionType = notify.positionType;
            // GetMessage supplies a notification for command 540. The request payload is attached
            // to it before SendMessage.
            Notification netInfo = GameServerHelper.GetInstance().GetMessage(540);
            netInfo.SetData<C0540_EquipmentStrengthenInfoReqMessage>(message);
            GameServerHelper.GetInstance().SendMessage(netInfo);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_STRENGTH_FAILED, notify.faceBlack));
            return;
        }

        EquipmentData equipData = null;

        // Position type 12 selects the current god weapon's equipment data instead of a container
        // lookup. The same rule appears in the polish, precision, mosaic and excise handlers.
        if (notify.positionType == 12)
        {
            equipData = GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponEquipmentData;
        }
        else
        {
            GoodsContainerType containerType = (GoodsContainerType)notify.containerType;

            GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

            ItemCell equipCell = null;
            // The item is looked up in the container named by the message. Outfit and GoldBody
            // search by instance ID on their managers, and RoleBag uses the item manager. Any
            // other container type leaves the cell null, so nothing is updated.
            switch (containerType)
            {
                case GoodsContainerType.Outfit:
                    equipCell = player.equipmentmanager.GetCellByInstanceId(notify.goodsInstanceId);
                    break;
                case GoodsContainerType.RoleBag:
                    equipCell = player.itemManager.GetItemCellById(notify.goodsInstanceId);
                    break;
                case GoodsContainerType.GoldBody:
                    equipCell = player.goldBodyManager.GetCellByInstanceId(notify.goodsInstanceId);
                    break;
            }

            if (equipCell != null)
            {
                equipData = equipCell.data as EquipmentData;
            }
        }

        // When the item cannot be found, the handler ends without a UI refresh or token notice.
        if (equipData != null)
        {
            equipData.UpdateStrengthInfo(notify.newStrengthenLevel, notify.newAttrItems, notify.strengthenConsume);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_STRENGTH_AFTER, null));
            RoleCharacter.GetInstance().NotifyTockenAndGoodsChange();
            equipData.score = notify.newBattleSocre;
            // A new max star level of 0 or less is ignored, and the stored value is kept. Only a
            // positive value replaces it.
            if (notify.newMaxStarLevel > 0)
                equipData.maxStarLevel = notify.newMaxStarLevel;

            // A god weapon's equipment data also triggers a refresh of the god weapon panel, on
            // top of the outfit process refresh above.
            if (equipData is GodWeaponEquipmentData)
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.PROCESS_REFRESH);
            }
        }
    }

    //请求装备升阶手上部分回调
    private void ProcessOutfitUpGradeDataMessage(C0542_EquipmentPolishInfoRespMessage notify)
    {
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UPDATE_DATA_UPGRADE, notify));
    }

    //请求装备升阶回调
    private void ProcessOutfitAfterUpGradeDataMessage(C0543_EquipmentPolishRespMessage notify)
    {

        // The attribute screen receives the message before the success check, so it sees failed
        // polish results as well as successful ones.
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID,XBModuleDefine.DefineOutfitProcess.UPDATE_ATTR, notify));

        if (!notify.success)
            return;


        // The same container lookup as in the strengthen handler. Here, an unknown container type
        // or a missing cell skips the update.
        GoodsContainerType containerType = (GoodsContainerType)notify.containerType;

        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

        ItemCell scrCell = null;
        switch (containerType)
        {
            case GoodsContainerType.Outfit:
                scrCell = player.equipmentmanager.GetCellByInstanceId(notify.goodsInstanceId);
                break;
            case GoodsContainerType.RoleBag:
                scrCell = player.itemManager.GetItemCellById(notify.goodsInstanceId);
                break;
            case GoodsContainerType.GoldBody:
                scrCell = player.goldBodyManager.GetCellByInstanceId(notify.goodsInstanceId);
                break;
        }

        if (scrCell != null)
        {
            EquipmentData equipData = (scrCell.data as EquipmentData);
            // On success, the cell's added properties and battle score are replaced with the
            // values from the message.
            equipData.UpdateAddPropertyInfo(notify.items);
            equipData.score = notify.newBattleSocre;
        }
    }

    //请求装备精炼回调
    private void ProcessOutfitPrecisionDataMessage(C0569_EquipmentStarPanelRespMessage pMsg)
    {
        // Forwards the refine panel data to the outfit process module without changing any stored
        // equipment.
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UPDATE_DATA_PRECISION, pMsg));
    }
    //請求装备精炼回调
    private void ProcessOutfitPrecisionExcuteMessage(C0570_EquipmentStarExecuteRespMessage pMsg)
    {
        // Shows the server text first. A failed refine then returns before any data or UI update.
        AlertHelper.Text(pMsg.info);
        if (pMsg.success == false)
            return;

        if (pMsg.positionType == 12)
        {
            // For position 12, precision level, rate, score and star effect are written to the god
            // weapon's equipment data, and then the god weapon panel is refreshed.
            GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponEquipmentData.UpdatePrecisionInfo(pMsg.newLevel, pMsg.newRate, pMsg.newBattleScore);
            GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponEquipmentData.starEffectID = pMsg.newEffectId;

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID,XBModuleDefine.DefineGodWeapon.PROCESS_REFRESH);
        }
        else
        {

            GoodsContainerType containerType = (GoodsContainerType)pMsg.containerType;

            GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

            ItemCell scrCell = null;
            switch (containerType)
            {
                case GoodsContainerType.Outfit:
                    scrCell = player.equipmentmanager.GetCellByInstanceId(pMsg.goodsInstanceId);
                    break;
                case GoodsContainerType.RoleBag:
                    scrCell = player.itemManager.GetItemCellById(pMsg.goodsInstanceId);
                    break;
                case GoodsContainerType.GoldBody:
                    scrCell = player.goldBodyManager.GetCellByInstanceId(pMsg.goodsInstanceId);
                    break;
            }

            if (scrCell != null)
            {
                EquipmentData equipData = (scrCell.data as EquipmentData);
                equipData.UpdatePrecisionInfo(pMsg.newLevel, pMsg.newRate, pMsg.newBattleScore);
                equipData.starEffectID = pMsg.newEffectId;
            }
        }
        // The precision success command and the token/goods change notice run for both branches.
        // They run even when the container lookup found no cell.
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_PRECISION_SUCCESS));
        RoleCharacter.GetInstance().NotifyTockenAndGoodsChange();

    }

    //神器祝福成功
    private void ProcessOutfitBlessMessage(C0572_EquipmentLuckExecuteRespMessage resp)
    {
        AlertHelper.Text(resp.info);
        // Bless data is updated only when the response carries new consumes or a nonzero score.
        // For example, an empty consume list with score 0 updates nothing, but the bless screen
        // still receives the response.
        if (resp.newConsumes.Count != 0 || resp.newBattleScore != 0)
            GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponEquipmentData.UpdateBlessInfo(resp.newLuck, resp.newBattleScore, resp.newConsumes, resp.prec);

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.BLESS_RESP, resp);


    }
    //祝福消耗回调
    private void ProcessOutfitBlessPanelMessage(C0571_EquipmentLuckPanelRespMessage resp)
    {
        if(GodWeaponManager.GetInstance().CurrentGodWeapon!=null)
        GodWeaponManager.GetInstance().CurrentGodWeapon.LuckInfo = string.Format("[ffffff]" + resp.info, "2f803c");

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.BLESS_PANEL, resp);
    }
    //百炼成神回调
    private void ProcessOutfitGodStrengthReqMessage(C0573_EquipmentGodRespMessage pMsg)
    {
        // An empty or missing info string shows no alert. Only a success value of exactly 1
        // forwards the result to the module.
        if (!string.IsNullOrEmpty(pMsg.info))
        {
            AlertHelper.Text(pMsg.info);
        }
        if (pMsg.success != 1)
            return;

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.STRENGTH_GOD_REQUEST, pMsg);
    }
    /// <summary>
    /// Casting result, handled like the 573 response. Any info text is shown, and the success
    /// command is sent only when success is exactly 1.
    /// </summary>
    private void ProcessOutfitGodStrengthCastMessage(C0574_EquipmentGodCastingRespMessage pMsg)
    {
        if (!string.IsNullOrEmpty(pMsg.info))
        {
            AlertHelper.Text(pMsg.info);
        }
        if (pMsg.success != 1)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.STRENGTH_GOD_SUCCESS, pMsg);
    }

    //装备进阶界面消耗信息
    private void ProcessOutfitGodFlyPanel(C0576_EquipmentUpgradePanelRespMessage msg)
    {
        // Forwards the upgrade panel's consume data to the outfit process module without storing
        // it here.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.FLY_GOD_REQUEST, msg);
    }
    //进阶响应
    private void ProcessOutfitGodFly(C0577_EquipmentUpgradeRespMessage msg)
    {
        // The info text is always shown. Only a success value of 1 sends the upgrade success
        // command.
        AlertHelper.Text(msg.info);
        if (msg.success != 1)
            return;

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.FLY_GOD_SUCCESS);
    }
    //推动消耗
    private void ProcessOutfitGodFlyConsume(C0578_EquipmentUpgradeNotifyMessage msg)
    {
        // Stores the new upgrade consume data first, so the red point refresh that follows reads
        // the updated values.
        OutfitDataManager.GetInstance().UpdateFlyConsume(msg);
        GetGoods.GetInstance().OnPointRefreshGodEquipFly();
    }

    //镶嵌可镶嵌钻石颜色级别回调
    private void ProcessOutfitInlayCostDataMessage(C0545_EquipmentGemConsumeRespMessage notify)
    {
        // The gem consume list is replaced with a new list instead of being cleared. Entries from
        // an earlier response are dropped, and an empty response leaves an empty list.
        OutfitDataManager.GetInstance().gemconsumelist = new List<GemConsumeItem>();
        for (int i = 0; i < notify.consumeItems.Count; ++i)
        {
            GemConsumeItem gem = new GemConsumeItem();
            gem.mGemLevel = notify.consumeItems[i].level;
            gem.mGemmosaicConsume = notify.consumeItems[i].mosaicConsume;
            gem.mGemexciseConsume = notify.consumeItems[i].exciseConsume;
            OutfitDataManager.GetInstance().gemconsumelist.Add(gem);
        }
        // The VIP level list from the message is stored as received. Red points for inlay are
        // refreshed only after both lists are set.
        OutfitDataManager.GetInstance().gemLockList = notify.vipLevels;
        GetGoods.GetInstance().OnPointRefreshForInlay();
    }

    //镶嵌装备回调
    private void ProcessOutfitInlayMosaicDataMessage(C0546_EquipmentGemMosaicRespMessage notify)
    {
        if (!notify.success)
        {
           AlertHelper.Text(notify.info);
            return;
        }
        // On success, the gem level-up screen is closed and the inlay screen updates its item with
        // the message. Token and goods totals are then refreshed.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_INLAY_LEVELUP);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UPDATE_ITEM, notify));
        RoleCharacter.GetInstance().NotifyTockenAndGoodsChange();
        // Position 12 updates only the god weapon's battle score. Other positions update the score
        // on the cell found in the message's container, and an unknown container or a missing cell
        // skips the update.
        if (notify.positionType == 12)
        {
            GodWeaponManager.GetInstance().CurrentGodWeapon.BattleScore = notify.newBattleSocre;
        }
        else
        {
            GoodsContainerType containerType = (GoodsContainerType)notify.containerType;


            GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

            ItemCell mosaicCell = null;
            switch (containerType)
            {
                case GoodsContainerType.Outfit:
                    mosaicCell = player.equipmentmanager.GetCellByInstanceId(notify.goodsInstanceId);
                    break;
                case GoodsContainerType.RoleBag:
                    mosaicCell = player.itemManager.GetItemCellById(notify.goodsInstanceId);
                    break;
                case GoodsContainerType.GoldBody:
                    mosaicCell = player.goldBodyManager.GetCellByInstanceId(notify.goodsInstanceId);
                    break;
            }
            if (mosaicCell != null)
            {
                EquipmentData equipData = (mosaicCell.data as EquipmentData);
                equipData.score = notify.newBattleSocre;
            }
        }
    }

    //卸装备消耗回调；
    private void ProcessOutfitInlayExciseDataMessage(C0547_EquipmentGemExciseRespMessage notify)
    {
        if (!notify.success)
        {
            AlertHelper.Text(notify.info);
            return;
        }
        // Only the emptied hole's index is sent to the module. Score handling then follows the
        // same position and container rules as a mosaic.
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.REMOVE_ITEM, notify.holeIndex));
        RoleCharacter.GetInstance().NotifyTockenAndGoodsChange();

        if (notify.positionType == 12)
        {
            GodWeaponManager.GetInstance().CurrentGodWeapon.BattleScore = notify.newBattleSocre;
        }
        else
        {
            GoodsContainerType containerType = (GoodsContainerType)notify.containerType;

            GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

            ItemCell mosaicCell = null;
            switch (containerType)
            {
                case GoodsContainerType.Outfit:
                    mosaicCell = player.equipmentmanager.GetCellByInstanceId(notify.goodsInstanceId);
                    break;
                case GoodsContainerType.RoleBag:
                    mosaicCell = player.itemManager.GetItemCellById(notify.goodsInstanceId);
                    break;
                case GoodsContainerType.GoldBody:
                    mosaicCell = player.goldBodyManager.GetCellByInstanceId(notify.goodsInstanceId);
                    break;
            }

            if (mosaicCell != null)
            {
                EquipmentData equipData = (mosaicCell.data as EquipmentData);
                equipData.score = notify.newBattleSocre;
            }
        }
    }

    //装备制作的通知
    private void ProcessMakePhase(C1340_EquipmentMakePhaseRespMessage msg)
    {
        // Forwards make-phase data to the outfit process module without storing it.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_PHASE_DATA, msg);
    }

    /// <summary>
    /// Forwards the second make step's phase and quality data to the outfit process module.
    /// </summary>
    private void ProcessMakePhaseAndQuality(C1342_EquipmentMakeSecondRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_QUALITY_DATA, msg);
    }

    /// <summary>
    /// Forwards the first make mode data to the outfit process module.
    /// </summary>
    private void ProcessMakeMode1(C1341_EquipmentMakeFirstRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_MODE1, msg);
    }

    private void ProcessMakeMode2(C1343_EquipmentMakeQualityRespMessage msg)
    {
        // An entranceId of 1 opens the make screen with the message. Any other value only updates
        // the screen when it is already open and is otherwise dropped.
        if (msg.entranceId == 1)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAKE, msg);
        }
        else
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAKE))
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_MODE2, msg);
        }
        
    }

    private void ProcessMakeRedData(C1346_EquipmentMakeDataNotifyMessage msg)
    {
        // The red point data list is handed to OutfitDataManager to store.
        OutfitDataManager.GetInstance().AddMakeRedData(msg.items);
    }

    private void ProcessMakeResult(C1344_EquipmentMakeDoRespMessage msg)
    {
        // The info text is always shown. Only a type of 1 sends the make success command.
        AlertHelper.Text(msg.info);
        if (msg.type != 1)
            return;

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_SUCCESS);
    }

    private void ProgressMakeProgress(C1347_EquipmentMakeCanDoRespMessage msg)
    {
        // This handles both 1347 and 1348. The text is shown, and the progress command is sent
        // only when type is 1.
        AlertHelper.Text(msg.info);
        if (msg.type != 1)
            return;

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_PROGRESS);
    }

    private void ProcessMakeGodEquipList(C1349_EquipmentMakeUpgradeDataNotifyMessage msg)
    {
        // The list of god equipment that can be upgraded is handed to OutfitDataManager to store.
        OutfitDataManager.GetInstance().AddMakeUpgradeGodList(msg.items);
    }

    private void ProcessMakeUpagradeGod(C1350_EquipmentMakeUpgradeRespMessage msg)
    {
        // Failure shows only the info text. Success, a type of 1, shows no text and only sends the
        // upgrade success command.
        if (msg.type != 1)
        {
            AlertHelper.Text(msg.info);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UPGRADE_GOD_SUCCESS);
        }
    }
    
    //处理装备传承
    void ProcessEquipmentInheritMessage(C0549_EquipmentInheritNotifyMessage notify)
    {
        // The inherit notice opens the inherit tip with the message.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.UI_EQUIPINHERIT, notify);
    }

    //处理装备熔炼
    void ProcessEquipSmeltDataMessage(C0548_GoodsSmeltRespMessage mesBack)
    {
        // A failed smelt shows the server text, and no reward screen opens.
        if (!mesBack.success)
        {
            AlertHelper.Text(mesBack.info);
            return;
        }
        // The reward view data is built from the response. Token rewards become type/value pairs,
        // and goods rewards become new ItemCell objects that are not placed in any container.
        EquipSmeltInfo data = new EquipSmeltInfo();

        //资源类奖励
        for (int i = 0; i < mesBack.reward.tokens.Count; ++i)
        {
            TypeAndValue item = new TypeAndValue(mesBack.reward.tokens[i].type, mesBack.reward.tokens[i].num);
            data.specialList.Add(item);
        }

        //物品类奖励
        for (int i = 0; i < mesBack.reward.goodses.Count; ++i)
        {
            ItemDataBase itemDb = new ItemDataBase();
            // Each goods reward gets its own ItemDataBase built from the message item. Its count
            // comes from num, not from the item data.
            itemDb.Init(mesBack.reward.goodses[i].item);
            ItemCell itemCell = new ItemCell();
            itemCell.SetData(itemDb);
            // Reward cells are given the fixed index -10000.
            itemCell.index = -10000;
            itemCell.count = mesBack.reward.goodses[i].num;
            data.itemCell.Add(itemCell);
        }
        // The reward screen opens before the decompose success command is sent.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_DeCompress_Succ, data);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.DECOMPOSE_SUCCESS);
    }
    //处理星魂归还
    void ProcessEquipStarReturn(C0564_EquipmentStarReturnRespMessage notify)
    {
        // A failure shows failInfo and closes the star return screen if it is open. The handler
        // then continues to the confirm check below.
        if (notify.success == false)
        {
            AlertHelper.Text(notify.failInfo);
            if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTips.MODULE_ID,XBModuleDefine.DefineTips.STAR_RETURN_UI))
                  SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTips.MODULE_ID,XBModuleDefine.DefineTips.STAR_RETURN_UI);
        }
        // When confirm is false, the star return screen opens with the message, the strengthen
        // screen is closed, and the handler returns without changing data, even on success.
        if (notify.confirm == false)
        {
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.STAR_RETURN_UI))
                  SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.STAR_RETURN_UI, notify);
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOutfitProcess.MODULE_ID,XBModuleDefine.DefineOutfitProcess.UI_STRENGTH))
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH);
            return;       
        }
        else
        {
            // When confirm is true, the star return screen is closed before the result is applied.
            if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTips.MODULE_ID,XBModuleDefine.DefineTips.STAR_RETURN_UI))
              SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.STAR_RETURN_UI);
        }

        // The update runs only when success and confirm are both true. For example, success false
        // with confirm true closes the screen and changes nothing.
        if (notify.success == true)
        {
            // The equipment is looked up only in the role bag's item manager, not in the outfit or
            // gold body containers.
            ItemCell itemCalendar = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemCellById(notify.goodsInstanceId);
            EquipmentData equipData = (itemCalendar.data as EquipmentData);
            equipData.UpdatePrecisionInfo(notify.newLevel, notify.newRate, notify.newBattleScore);
            equipData.effectId = notify.newEffectId;
            // The confirmation text comes from the language table entry with ID 1000775.
            AlertHelper.Text(ManualLangCommon.GetString(1000775));
        }
    }
    void ProcessSuitInfo(C0565_EquipmentSuitInfoRespMessage notify)
    {
        // A targetRoleId of 0 means the player's own suit data, which is added to SuitManager. The
        // property tip and suit info screens are then refreshed.
        if (notify.targetRoleId == 0)
        {
            SuitManager.GetInstance().AddSuit(notify);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.REFRESH_PROPERTY);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.REFRESH_SUITINFO, notify);
        }
        else
        {
            // A nonzero target role is another role's suit data. It goes to the look-equipment
            // suit store, and only the look suit tip is refreshed.
            SuitManager.GetInstance().UpdateLookEquipmentSuitInfo(notify);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.REFRESH_LOOK_SUITINFO);
            return;
        }
    }

    //收到 拾取装备赋值的消息
    void ProcessEquipmentAskWearNotifyMessage(C0560_EquipmentAskWearNotifyMessage Notify)
    {
        // Builds an item cell from the goods in the notice. The cell's instance ID is then set
        // from instanceGoodsId before the cell joins the list of newly picked-up equipment.
        ItemCell cell = CommonTools.GetItemCell(Notify.goods);
        cell.instanceId = Notify.instanceGoodsId;
        GetNewEuuipmentManager.GetInstance().AddNewEquipToList(cell);
    }

    //拾取装备处理获取点亮星阶信息指令
    void ProcessEquipmentLightInfoMessage(C0562_EquipmentLightDetailsRespMessage resp)
    {
        // Light details are dropped unless the role bag is open.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.Opt_LightUpInfo, resp);
        }
    }
    //拾取装备处理转发点亮消耗类型信息指令
    void ProcessEquipmentLightNotifyMessage(C0561_EquipmentLightNotifyMessage notify)
    {
        // The effect ID and light-up levels are stored on the equipment manager whether or not the
        // bag is open. The bag screen is refreshed only when it is already open.
        RoleCharacter.GetInstance().RolePlayer.equipmentmanager.effId = notify.effectId;
        RoleCharacter.GetInstance().RolePlayer.equipmentmanager.SetLightUpLevel(notify.lights);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.Opt_LightUpInfo2, null);
        }
    }
    //拾取装备来自福袋的点亮消息
    void ProcessEquipmentLightPanelMessage(C0563_EquipmentLightPanelNotifyMessage notify)
    {
        // A light panel notify always opens the role head's light-up screen.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_LIGHT_UP, notify);
    }

    //查询上商城合成的消息返回
    private void ProcessSynthesisItems(C0523_GoodsMixFormulaRespMessage msg)
    {
        // The formula data and confirm quality are stored before the compose, soul and fellow red
        // points are refreshed, so those refreshes read the new data.
        OutfitDataManager.GetInstance().AddSynthesisData(msg.formulaes);
        OutfitDataManager.GetInstance().mConfirmQuality = msg.confirmQuality;
        GetGoods.GetInstance().OnPointRefreshForCompose();
        SoulManager.GetInstance().OnPointRefresh();
        FellowManager.GetInst().OnPointRefresh();
    }

    //和商城合成的结果的返回
    private void ProcessSynthesisResult(C0524_GoodsMixExecRespMessage msg)
    {
        // The info text is always shown. Only a status of 1 sends the synthesis success command.
        AlertHelper.Text(msg.info);
        if (msg.status != 1)
            return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SYNTHESIS_SUC_RESULT);
    }

    //道具自动使用
    private void ProcessGoodsAutoUse(C0526_GoodsAutoUseNotifyMessage msg)
    {
        // When automatic item use is off in the settings, the notice is ignored.
        if (!SettingsData.GetInstance().AutoUseGoods)
            return;
        // Collects consumable cells whose second type matches the message, and the loop below uses
        // at most one of them.
        List<ItemCell> cellList = RoleCharacter.GetInstance().RolePlayer.itemManager.GetBloodOrBlueConsume(GoodsDataType.Consumable, msg.goodsSecondTypeId);
        for (int i = 0; i < cellList.Count; ++i)
        {
            ComsumableGoodsData data = cellList[i].data as ComsumableGoodsData;
            // Only a cell with leftTime exactly 0 is used. For example, cells with leftTime 0.5, 0
            // and 0 lead to one use message for the second cell, and the loop stops there.
            if (data.leftTime == 0)
            {
                RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage(1, cellList[i].instanceId);
                // leftTime is set to 2 right after the use request is sent, so another notice
                // arriving within that time will not use the same cell.
                data.leftTime = 2f;
                break;
            }
        }       
    }
    //记录宝石等级

    private void ProcessGoodsBaseGem(C0527_GoodsBaseGemListNotifyMessage msg)
    {
        // The whole gem list message is handed to OutfitDataManager, which records the base gem
        // data.
        OutfitDataManager.GetInstance().AddBaseGem(msg);
    }

    //时装预览
    private void ProcessShapeView(C0528_GoodsShapeRespMessage msg)
    {
        // Opens the plaza shape view screen with the preview response.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePlaza.MODULE_ID, XBModuleDefine.DefinePlaza.UI_SHAPE_VIEW, msg);
    }
}
