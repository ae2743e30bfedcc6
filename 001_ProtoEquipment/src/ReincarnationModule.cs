/*
 * Routes gold body commands, identified by the ModuleCustomComandType codes, to the module's
 * single registered panel. The panel response is the only command handled without the panel. It
 * stores the message, hands the same object to GoldBodyRedPointSystem, and then either opens the
 * panel with it or just refreshes the red point. Every other command is forwarded to the open
 * ReincarnationUI, unwrapping server messages where the UI takes fields rather than the whole
 * message.
 */
using ProtoCommon;
using ProtoGoldBody;
using ProtoGoods;
using ProtoGoodsCommon;
using UnityEngine;

public class ReincarnationModule : ASteinModuleBase
{
    /// <summary>
    /// Last panel response; the same reference is shared with the red point system, so both read
    /// the same slot data.
    /// </summary>
    public C1050_GoldBodyPanelRespMessage msg;

    public ReincarnationModule()
    {

    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // Looked up once before the switch; index 0 is the panel registered in RegistUIs, and when
        // it is not open the UI commands below are dropped.
        ReincarnationUI ui = GetOpennedUi(0) as ReincarnationUI;
        switch (operation)
        {        
            case ModuleCustomComandType.GoldBodyPanelResp:
                msg = param as C1050_GoldBodyPanelRespMessage;
                // Assigned before either status branch, so the red point check reads fresh data
                // even when status is neither 1 nor 2.
                GoldBodyRedPointSystem.GetInstance().msg = msg;
                if (msg.status == 1)
                {
                    // Status 1 opens the panel and passes the message as its open parameter.
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineReincarnation.MODULE_ID, 0, msg);
                }
                else if (msg.status == 2)
                {
                    // Status 2 leaves the UI alone and only recomputes the red point.
                    GoldBodyRedPointSystem.GetInstance().OnGoodsAndTockenUpdateInvoke();
                }
                break;
            case ModuleCustomComandType.GoldBodyClickItem:
                if (ui)
                {
                    ui.OnClickItem(param);
                }
                break;            
            case ModuleCustomComandType.GoldBodyShowItemDetail:
                if (ui)
                {
                    ui.ShowItemDetail(param);
                }
                break;
            case ModuleCustomComandType.GoldBodyUpDateItemDetail:
                if (ui)
                {
                    ui.UpDateItemDetail(param);
                }
                break;
            case ModuleCustomComandType.GoldBodyUpDateContent:
                if (ui)
                {
                    ui.UpDateContent(param);
                }
                break;
            case ModuleCustomComandType.GoldBodyAttributeNotify:
                C1053_GoldBodyAttributeNotifyMessage BodyAttributeNotifyMessage = param as C1053_GoldBodyAttributeNotifyMessage;
                if (ui)
                {
                    ui.UpdateAttri(BodyAttributeNotifyMessage.attributes,BodyAttributeNotifyMessage.battleScore);
                }
                break;
            case ModuleCustomComandType.GoldBodyGetDescResp:
                C1054_GoldBodyDescRespMessage desc = param as C1054_GoldBodyDescRespMessage;
                if (ui)
                {
                    ui.ShwoDesc(desc.desc);
                }
                break;
            case ModuleCustomComandType.GoldBodyUpDateEquData:
                if (ui)
                {
                    ui.updateEquItem();
                }
                break;
            case ModuleCustomComandType.GoldBodyClickWearItem:
                if (ui)
                {
                    ui.OnClickCloseInfo(null);
                    ui.CloseWearBoxOnClick();
                }
                break;
            case ModuleCustomComandType.GoldBodyEquUpDateData:
                if(ui)
                {
                    // The notify message is cast only when the panel is open, and its pos and
                    // upgradeInfo are passed separately.
                    C1056_GoldBodyEquipUpgradeInfoNotifyMessage equInfoNotifyMsg = param as C1056_GoldBodyEquipUpgradeInfoNotifyMessage;
                    ui.updateEquipUpdateData(equInfoNotifyMsg.pos, equInfoNotifyMsg.upgradeInfo);
                }
                break;
        }
    }

    protected override void RegistUIs()
    {
        // Index 0 must match GetOpennedUi(0) and the OpenUI call in the panel response branch.
        RegistUI(new UIRegisttryData(0, "Reincarnation", typeof(ReincarnationUI), false));
    }

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineReincarnation.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Reincarnation";
        }
    }
}

/// <summary>
/// Integer operation codes matched in ProcessCustomCommand; they must stay distinct, since a switch
/// rejects duplicate case values.
/// </summary>
public class ModuleCustomComandType
{
    public const int GoldBodyPanelResp = 7;
    public const int GoldBodyClickItem = 1;
    public const int GoldBodyShowItemDetail = 2;
    public const int GoldBodyUpDateItemDetail = 3;
    public const int GoldBodyUpDateContent = 4;
    public const int GoldBodyAttributeNotify = 5;
    public const int GoldBodyGetDescResp = 6;
    public const int GoldBodyUpDateEquData = 8;
    public const int GoldBodyClickWearItem = 9;
    public const int GoldBodyEquUpDateData = 10;
}
