public class HuangFeiModule : ASteinModuleBase
{
    const int OP_QUEEN_DATA_NOTIFY = 0;
    const int OP_QUEEN_FEEL_RESP = 1;
    const int OP_QUEEN_GIFT_RESP = 2;

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineHuangfei.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "HuangFei"; }
    }
    /// <summary>
    /// Replies are stored in the manager before the open page is called, because OnUpdte and
    /// OnUpdate read them back from there. Ops 1 and 2 call into the main page only when it is
    /// open.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        HuangFeiMain open = GetOpennedUi(XBModuleDefine.DefineHuangfei.UI_MAIN) as HuangFeiMain;
        switch (operation)
        {
            // The notify message is only stored here. OnStart and HuangItem read it later as the
            // shared base data.
            case OP_QUEEN_DATA_NOTIFY:
                HuangFeiManager.GetInst().Queen = param as ProtoQueen.C0940_QueenDataNotifyMessage;
                break;
            case OP_QUEEN_FEEL_RESP:
                HuangFeiManager.GetInst().QeenT = param as ProtoQueen.C0942_QueenFeelRespMessage;
                if (open != null) open.OnUpdte();
                break;
            case OP_QUEEN_GIFT_RESP:
                HuangFeiManager.GetInst().QeenS = param as ProtoQueen.C0943_QueenGiftRespMessage;
                if (open != null) open.OnUpdate();
                break;

        }
    }
    /// <summary>
    /// 注册UI的Id
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineHuangfei.UI_MAIN, "HuangFeiMainUI", typeof(HuangFeiMain)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineHuangfei.UI_Gift, "HuangFeiGift", typeof(HuangFeiGift)));
    }
}
