/*
 * Registers the marriage feature's UI panels with the module framework and forwards module
 * commands to whichever of those panels are open. Each panel is registered under a
 * MarriageModuleUIID value, a prefab name and its UI type. ProcessCustomCommand looks panels up by
 * the same ids, so an id, its registration and its lookups must agree. MarriageModuleCmd supplies
 * the command codes, and the response payload comes in as an object.
 */
using UnityEngine;
using ProtoBuf;

/// <summary>
/// 婚姻模块
/// </summary>
public class MarriageModule : ASteinModuleBase
{
    public override int ModuleID {
        get { return XBModuleDefine.DefineMarriage.MODULE_ID; }
    }
    public override string ModuleName {
        get { return "Marriage"; }
    }
    protected override void RegistUIs()
    {
        // The prefab name is the second argument and does not always match the enum name. For
        // example, MarriageFeicitate loads "Felicitate" and WeddingPartyConfirm loads "ConfirmUI".
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.Marriage, "MarriageMainUI", typeof(MarriageMainUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageBasic, "MarriageBasicUI", typeof(MarriageBasicUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageRing, "MarriageRingUI", typeof(MarriageRingUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageImmortalConfirm, "MarriageImmortalConfirmUI", typeof(MarriageImmortalConfirmUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageAddAttInfo, "MarriageAddAttInfo", typeof(MarriageAddAttInfo), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageRingSelect, "MarriageRingSelectUI", typeof(MarriageRingSelectUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageInstanceInfo, "MarriageInstanceInfo", typeof(MarriageInstanceInfo), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageRequset, "MarriageRequestUI", typeof(MarriageRequestUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageFeicitate, "Felicitate", typeof(MarriageFelicitateUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MairriageHowtoPlay, "MairriageHowtoPlay", typeof(MairriHowtoPlayUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.WeddingParty, "WeddingParty", typeof(WeddingParty), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.WeddingPartyList, "WeddingPartyList", typeof(WeddingPartyList), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.WeddingPartyConfirm, "ConfirmUI", typeof(WeddingPartyConfirmUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.WeddingTip, "WeddingTip", typeof(WeddingPartyTips), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.WeddingExplain, "WeddingExplain", typeof(WeddingExplain), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.Spousal, "Spousal", typeof(SpousalUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MaririageSpual, "MaririageSpual", typeof(MaririageSpualUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.SpousalRPacket, "SpousalRPacket", typeof(SpousalRPackeUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageDivorceTip, "MarriageDivorceTip", typeof(MarriageDivorceTip), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageCertificate, "MarriageCertificate", typeof(MarriageCertificateUI), false));
        RegistUI(new UIRegisttryData((int)MarriageModuleUIID.MarriageInvitationCard, "MarriageInvitationCard", typeof(MairriInvitationCardUI), false));
    


    }
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Each case looks up an open panel and does nothing if that panel is closed. A payload of
        // another type reaches the panel as null through the as cast.
        switch (operation)
        {
            // One C1236 response refreshes both the main panel and the basic panel when either is
            // open.
            case (int)MarriageModuleCmd.ON_FUCEKD:
                MarriageMainUI a = GetOpennedUi((int)MarriageModuleUIID.Marriage) as MarriageMainUI;
                if (a != null)
                {
                    a.RefreshFucked(param as ProtoMarry.C1236_MarryFuckRespMessage);
                }

                MarriageBasicUI b = GetOpennedUi((int)MarriageModuleUIID.MarriageBasic) as MarriageBasicUI;
                if (b != null)
                {
                    b.RefreshFucked(param as ProtoMarry.C1236_MarryFuckRespMessage);
                }
                break;
            case (int)MarriageModuleCmd.ON_ADDFUCKED:
                MarriageRequestUI c = GetOpennedUi((int)MarriageModuleUIID.MarriageRequset) as MarriageRequestUI;
                if (c != null)
                {
                    c.RefreshFucked(param as ProtoMarry.C1243_MarriageAddRespMessage);
                }
                break;
            // Shows the child toggle on the main panel if it is open; param is not used here.
            case (int)MarriageModuleCmd.ON_SHOW_BABYTOGGLE:
                MarriageMainUI d = GetOpennedUi((int)MarriageModuleUIID.Marriage) as MarriageMainUI;
                if (d != null)
                {
                    d.ShowBaByToggle();
                }
                break;

            default:
                break;
        }
    }
}


/// <summary>
/// Values are partly explicit and partly implicit, so member order matters. Marriage to
/// MarriageInstanceInfo run 0 to 6, and WeddingParty = 19 makes WeddingPartyList to MaririageSpual
/// run 20 to 26. The explicit 8, 12, 13, 14, 15 and 27 fill the gaps, and no two members share a
/// value. Inserting a member after an implicit one shifts every implicit id after it.
/// </summary>
public enum MarriageModuleUIID
{
    Marriage = 0,
    MarriageBasic,
    MarriageRing,
    MarriageImmortalConfirm,
    MarriageAddAttInfo,
    MarriageRingSelect,
    MarriageInstanceInfo,
    MarriageRequset = 8, //提交求娶、征婚信息
    MarriageFeicitate = 12,
    MairriageHowtoPlay = 14,
    MarriageInvitationCard = 13,
    //Wedding Party
    WeddingParty = 19,
    WeddingPartyList,
    WeddingPartyConfirm,
    WeddingTip,
    WeddingExplain,
    //夫妻关系界面
    Spousal,
    SpousalRPacket,
    MaririageSpual,
    /// <summary>
    /// Set explicitly to 15, out of order; left implicit it would take 27 after MaririageSpual and
    /// collide with MarriageCertificate.
    /// </summary>
    MarriageDivorceTip = 15,
    MarriageCertificate = 27,
}

/// <summary>
/// 婚姻模块 CMD
/// </summary>
public enum MarriageModuleCmd
{
    /// <summary>
    /// 现在的愿望值， result的值是为 tokenItem , param值是为 liteItem
    /// </summary>
    ON_FUCEKD = 0,

    /// <summary>
    /// 现在的物品是从娶过来的仪式那种 result的值是为 tokenItem , param值是为 liteItem
    /// </summary>
    ON_FUCEKGOOD,
    /// <summary>
    /// 选择仪式 result的值是为 game_ring_index ,
    /// </summary>
    ON_SELECTRING,

    /// <summary>
    /// Jumps to 11, so the next two implicit members become 12 and 13, while ON_SHOW_BABYTOGGLE is
    /// listed last but fixed at 3.
    /// </summary>
    ON_ADDFUCKED = 11,
    MARRIAGEPLAYERRECVE,
    MARRIAGEPLAYERRECVE_NONENTITY,
   /// <summary>
   /// 初次进入界面显示孩子的Toggle
   /// </summary>
    ON_SHOW_BABYTOGGLE = 3,
}
