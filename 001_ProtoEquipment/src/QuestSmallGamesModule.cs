/*
 * Defines the quest mini-game module and the two data holders passed between its panels.
 * CausualGameInfo carries a game's server detail and an OrganGame into a mini-game's OnStart.
 * QuestGameOverStr carries the outcome, texts, quest id and OrganGame into the game-over panel.
 * The module registers each panel id with its prefab name and driving class, and forwards two
 * custom commands to panels that are currently open.
 */
using UnityEngine;
using ProtoCasualGames;
/// <summary>
/// 小游戏模块
/// </summary>
public class CausualGameInfo
{
    public CasualGamesDetailItem mDetail;
    public OrganGame mOrgan;
    public CausualGameInfo(CasualGamesDetailItem pDetail, OrganGame pGame)
    {
        mDetail = pDetail;
        mOrgan = pGame;
    }
}
public class QuestSmallGamesModule : ASteinModuleBase
{
    /// <summary>
    /// Operations 1001 and 1002 each look up one panel and, only if it is open, ask it to close its
    /// guide. Other operation values are ignored, and param is unused.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case 1001:
                QuestGameBet666 betUI = GetOpennedUi(XBModuleDefine.DefineQuestSmallGames.UI_Bet666) as QuestGameBet666;
                if (betUI != null)
                    betUI.TryTaskBetGuideClose();
                break;
            case 1002:
                QuestGameDivination divinationUI = GetOpennedUi(XBModuleDefine.DefineQuestSmallGames.UI_QuestDivination) as QuestGameDivination;
                if (divinationUI != null)
                    divinationUI.TryTaskGuideClose();
                break;
        }
    }


    protected override void RegistUIs()
    {
        // Each entry links a panel id to the prefab name and the class that drives it.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_FindDifferent, "QuestFindDifferentUI", typeof(QuestFindDifferentUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_TranTexture, "QuestTranTextureUI", typeof(QuestTransTextureUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_TranTexture2, "QuestTranTextureUI2", typeof(QuestTransTextureUI2), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_TranWord, "QuestTranWordUI", typeof(QuestTransWordUI), false));
        // This is the panel that QuestScratchTicket opens when its countdown runs out.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, "QuestGameOverUI", typeof(QuestGameOverUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_TranTexture3, "QuestTranTextureUI3", typeof(QuestTransTextureUI3), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_QuestScratchTicket, "QuestScratchTicket", typeof(QuestScratchTicket), false));
        // A second scratch-ticket id reuses the same QuestScratchTicket class with a different
        // prefab; QuestGameOverUI closes both ids.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_QuestScratchTicket1, "QuestScratchTicket1", typeof(QuestScratchTicket), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_QuestBrushStroke, "QuestBrushStroke", typeof(QuestBrushStroke), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_QuestHastenParturition, "QuestHastenParturitionUI", typeof(QuestHastenParturition), false));//"催生"
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_QuestEyesGame, "QuestEyesGame", typeof(QuestEyesGame), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_Bet666, "QuestGameBet666", typeof(QuestGameBet666), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_BetTip, "QuestGameBetTip", typeof(QuestGameBetTip), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_QuestDivination, "QuestGameDivination", typeof(QuestGameDivination), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_QuestDivinationTip, "QuestGameDivinationTip", typeof(QuestGameDivinationTip), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_QuestOneLine, "QuestGameLigature", typeof(QuestGameLigature), false));
    }

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineQuestSmallGames.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "QuestSmallGames"; }
    }
}
public class QuestGameOverStr
{
    /// <summary>
    /// Only 0 is read as failure by QuestGameOverUI; any other value counts as success.
    /// </summary>
    public int finishState;//0: 失败 ,1成功
    public int finishNum;//不同达图的个数
    public int questType;
    public string titleInfo;
    public string tipsInfo;
    public int questId;
    /// <summary>
    /// When organGame is set, the game-over panel passes its win or loss back to it on close.
    /// </summary>
    public bool fromOrgan;
    public OrganGame organGame;

}
