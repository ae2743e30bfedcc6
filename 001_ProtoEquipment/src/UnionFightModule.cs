/*
 * Routes guild war notifications to the open guild war panel and registers the module's seven
 * panels. ProcessCustomCommand switches on the operation code, casts param to the matching message
 * and passes it to the battle or main panel found through GetOpennedUi. Battle state and timer
 * messages are also kept in public fields, and a banner message is kept only when no battle panel
 * is open. RegistUIs maps each E_OpenUIType value to a prefab name and a panel class.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoGuildWar;

public class UnionFightModule : ASteinModuleBase
{
    /// <summary>
    /// Panel ids used both for registration and for GetOpennedUi lookups; UnionFightMember uses
    /// UI_BEGIN to find the main panel.
    /// </summary>
    public enum E_OpenUIType
    {
        UI_BEGIN,
        UI_BET,
        UI_RESULT,
        UI_BATTLE,
        UI_RESULT1,
        UI_RULE,
        UI_RANKING,
    }

    public C0785_GuildWarNotifyMessage m_pWarNotifyMsg;
    public C0787_GuildWarTimeNotifyMessage m_pTimeNotifyMsg;
    /// <summary>
    /// Set only when a banner message arrives while no battle panel is open.
    /// </summary>
    public C0788_GuildWarBannerNotifyMessage m_pWarFlagMsg;

    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            // The state message is stored even when no battle panel is open, and is forwarded when
            // one is.
            case XBModuleDefine.DefineUnionFight.OP_BATTLE_STATE_CHANGE:
                C0785_GuildWarNotifyMessage C0785 = param as C0785_GuildWarNotifyMessage;
                m_pWarNotifyMsg = C0785;
                UnionFightBattleUI tUI = GetOpennedUi((int)E_OpenUIType.UI_BATTLE) as UnionFightBattleUI;
                if (tUI != null)
                {
                    tUI.SetState(C0785.selfGuildName, C0785.targetGuildName, C0785.selfNum, C0785.targetNum);
                }
                break;
            case XBModuleDefine.DefineUnionFight.OP_BATTLE_TIMER:
                C0787_GuildWarTimeNotifyMessage C0787 = param as C0787_GuildWarTimeNotifyMessage;
                m_pTimeNotifyMsg = C0787;
                UnionFightBattleUI tUIs = GetOpennedUi((int)E_OpenUIType.UI_BATTLE) as UnionFightBattleUI;
                if (tUIs != null)
                {
                    tUIs.SetTimer(C0787.time);
                }
                break;
            case XBModuleDefine.DefineUnionFight.OP_BET_STATE_CHANGE:
                // A bet response updates the bet marks of the main panel when it is open, and is
                // dropped otherwise.
                C0782_GuildWarGambleRespMessage C0782 = param as C0782_GuildWarGambleRespMessage;
                UnionFightMainUI tUIss = GetOpennedUi((int)E_OpenUIType.UI_BEGIN) as UnionFightMainUI;
                if(tUIss != null)
                {
                    tUIss.SetBetChange(C0782.guildId);
                }
                break;
            // A banner change goes to the open battle panel; otherwise it is kept in
            // m_pWarFlagMsg.
            case XBModuleDefine.DefineUnionFight.OP_FLAG_STATE:
                C0788_GuildWarBannerNotifyMessage C0788 = param as C0788_GuildWarBannerNotifyMessage;
                UnionFightBattleUI tUI2 = GetOpennedUi((int)E_OpenUIType.UI_BATTLE) as UnionFightBattleUI;
                if (tUI2 != null)
                {
                    tUI2.OnFightFlagChange(C0788);
                }
                else
                {
                    m_pWarFlagMsg = C0788;
                }
                break;
            case XBModuleDefine.DefineUnionFight.OP_FLAG_HIDE_OR_SHOW:
                UnionFightBattleUI tUI3 = GetOpennedUi((int)E_OpenUIType.UI_BATTLE) as UnionFightBattleUI;
                if (tUI3 != null)
                {
                    // Here param must be a boxed bool, since the unboxing cast throws for any
                    // other type.
                    tUI3.OnFightFlagHideOrShow((bool)param);
                }
                break;
        }
    }

    /// <summary>
    /// UI_RESULT and UI_RESULT1 share the UnionFightResult class but load different prefabs.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData((int)E_OpenUIType.UI_BEGIN, "UnionFightUI", typeof(UnionFightMainUI)));
        RegistUI(new UIRegisttryData((int)E_OpenUIType.UI_BET, "UnionBetUI", typeof(UnionFightBetUI)));
        RegistUI(new UIRegisttryData((int)E_OpenUIType.UI_RESULT, "UnionFightResult", typeof(UnionFightResult)));
        RegistUI(new UIRegisttryData((int)E_OpenUIType.UI_BATTLE, "UnionFightBattleUI", typeof(UnionFightBattleUI)));
        RegistUI(new UIRegisttryData((int)E_OpenUIType.UI_RESULT1, "UnionFightResult1", typeof(UnionFightResult)));
        RegistUI(new UIRegisttryData((int)E_OpenUIType.UI_RULE, "UnionFightRuleUI", typeof(UnionFightRuleUI)));
        RegistUI(new UIRegisttryData((int)E_OpenUIType.UI_RANKING, "UnionRankListUI", typeof(UnionRankListUI)));
    }
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineUnionFight.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get { return "UnionFight"; }
    }
}
