/*
 * Registers the five panels of the event under their ids and prefab names, and routes module
 * commands to the main panel when it is open. A command that arrives while the main panel is
 * closed is dropped.
 */
using Albenor;
using ProtoMelee;
/// <summary>
/// "盗墓竞技"相关界面
/// </summary>
public class TombKing2Module : ASteinModuleBase
{
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineTombKing2.MODULE_ID;
        }
    }
    public override string ModuleName
    {
        get
        {
            return "TombKing2";
        }
    }

    /// <summary>
    /// Looks up the open main panel once; the match, cancel and description commands go to it, and
    /// any other operation is ignored. The description command requires param to be a string.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        TombKing2MainUI main = GetOpennedUi(XBModuleDefine.DefineTombKing2.UI_MAIN) as TombKing2MainUI;
        switch (operation)
        {
            case XBModuleDefine.DefineTombKing2.REFRESH_Match:
                if (main != null)
                {
                    main.MatchResp(param);
                }
                break;
            case XBModuleDefine.DefineTombKing2.REFRESH_CancelMatch:
                if (main != null)
                {
                    main.CancelMatch(param);
                }
                break;
            case XBModuleDefine.DefineTombKing2.REFRESH_PlayDes:
                if (main != null)
                {
                    main.UpdatePlayDes((string)param);
                }
                break;
        }
    }

    /// <summary>
    /// Each entry ties a UI id to a prefab name and a panel type; the prefab name need not match
    /// the class name, e.g. "TombKing2tipUI" opens TombKing2TipsUI.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineTombKing2.UI_MAIN,
            "TombKing2MainUI",
            typeof(TombKing2MainUI)));

        RegistUI(new UIRegisttryData(XBModuleDefine.DefineTombKing2.UI_TOMBKING,
            "TombKing2UI",
            typeof(TombKing2UI)));

        RegistUI(new UIRegisttryData(XBModuleDefine.DefineTombKing2.UI_SINGLERANK,
            "TombKing2SingleRanklUI",
            typeof( TombKing2SingleRankUI)));

        RegistUI(new UIRegisttryData(XBModuleDefine.DefineTombKing2.UI_FINGHTRANK,
            "TombKing2InFightRankUI",
            typeof(TombKing2InFightRankUI)));

        RegistUI(new UIRegisttryData(XBModuleDefine.DefineTombKing2.UI_Tip,
            "TombKing2tipUI",
            typeof(TombKing2TipsUI)));
    }
}
