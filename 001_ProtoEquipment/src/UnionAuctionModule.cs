/// <summary>
/// 公会拍卖模块
/// </summary>
public class UnionAuctionModule : ASteinModuleBase
{
    /// <summary>
    /// No custom commands are handled, so every operation is ignored.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {

    }

    public override int ModuleID
    {
        get
        {
            return UnionAuctionManager.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "UnionAuction";
        }
    }

    /// <summary>
    /// Each UI id from the manager is bound to its prefab path and UI class; the main UI is what
    /// the manager opens when a search response arrives, and rows open the buy UI with a
    /// UnionAuctionBuyInfo.
    /// </summary>
    protected override void RegistUIs()
    {
        //主界面
        this.RegistUI(
            new UIRegisttryData(UnionAuctionManager.MAIN_UI_ID,
                UnionAuctionManager.MAIN_UI_PATH,
                typeof(UnionAuctionMainUI),false));

        //买卖界面
        this.RegistUI(
            new UIRegisttryData(UnionAuctionManager.BUY_UI_ID,
                UnionAuctionManager.BUY_UI_PATH,
                typeof(UnionAuctionBuyAssert), false));

        //记录界面
        this.RegistUI(
            new UIRegisttryData(UnionAuctionManager.RECORD_UI_ID,
                UnionAuctionManager.RECORD_UI_PATH,
                typeof(UnionAuctionInfo), false));
    }
}
