using UnityEngine;
using ProtoCasualGames;
/// <summary>
/// 小游戏模块
/// </summary>
public class CausualGameInfo
{
    /// <summary>
    /// Start parameter for mini-game screens. mDetail carries the game id, the countdown and the
    /// resource ids.
    /// </summary>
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
    /// Guide-close commands. 1001 and 1002 act only when their screen is open. Other operations are
    /// ignored.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case 1001:
                QuestGameBet666 betUI = GetOpennedUi(UIDefine.QuestGameBet666) as QuestGameBet666;
                if (betUI != null)
                    betUI.TryTaskBetGuideClose();
                break;
            case 1002:
                QuestGameDivination divinationUI = GetOpennedUi(UIDefine.QuestGameDivination) as QuestGameDivination;
                if (divinationUI != null)
                    divinationUI.TryTaskGuideClose();
                break;
        }
    }


    /// <summary>
    /// Each entry ties a screen id to its prefab name and class. QuestScratchTicket1 reuses the
    /// QuestScratchTicket class with its own prefab. The parturition screen's prefab name ends in
    /// UI.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(UIDefine.QuestFindDifferentUI, "QuestFindDifferentUI", typeof(QuestFindDifferentUI), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestTranTextureUI, "QuestTranTextureUI", typeof(QuestTransTextureUI), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestTranTextureUI2, "QuestTranTextureUI2", typeof(QuestTransTextureUI2), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestTranWordUI, "QuestTranWordUI", typeof(QuestTransWordUI), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestGameOverUI, "QuestGameOverUI", typeof(QuestGameOverUI), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestTranTextureUI3, "QuestTranTextureUI3", typeof(QuestTransTextureUI3), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestScratchTicket, "QuestScratchTicket", typeof(QuestScratchTicket), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestScratchTicket1, "QuestScratchTicket1", typeof(QuestScratchTicket), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestBrushStroke, "QuestBrushStroke", typeof(QuestBrushStroke), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestHastenParturition, "QuestHastenParturitionUI", typeof(QuestHastenParturition), false));//"催生"
        RegistUI(new UIRegisttryData(UIDefine.QuestEyesGame, "QuestEyesGame", typeof(QuestEyesGame), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestGameBet666, "QuestGameBet666", typeof(QuestGameBet666), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestGameBetTip, "QuestGameBetTip", typeof(QuestGameBetTip), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestGameDivination, "QuestGameDivination", typeof(QuestGameDivination), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestGameDivinationTip, "QuestGameDivinationTip", typeof(QuestGameDivinationTip), false));
        RegistUI(new UIRegisttryData(UIDefine.QuestGameLigature, "QuestGameLigature", typeof(QuestGameLigature), false));
    }

    public override int ModuleID
    {
        get { return 68; }
    }

    public override string ModuleName
    {
        get { return "QuestSmallGames"; }
    }
}
/// <summary>
/// Payload for QuestGameOverUI. That screen treats any non-zero finishState as success. When
/// organGame is set, it is told the result after closing.
/// </summary>
public class QuestGameOverStr
{
    public int finishState;//0: 失败 ,1成功
    public int finishNum;//不同达图的个数
    public int questType;
    public string titleInfo;
    public string tipsInfo;
    public int questId;
    public bool fromOrgan;
    public OrganGame organGame;

}
