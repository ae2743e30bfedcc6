/*
 * Routes numbered commands to the bounty quest screen or the loop quest screen, whichever is open.
 * RegistUIs registers both screens under their UIName values. ProcessCustomCommand looks each
 * screen up by that same value and calls the screen method tied to the operation code, passing the
 * boxed parameter along. Codes from the two op enums share one int space, so a number picks its
 * handler no matter which enum produced it.
 */
using ProtoQuest;

/// <summary>
/// 悬赏妖灵称谷
/// </summary>
public class SumQuestModule : ASteinModuleBase
{
    //ui的枚举
    #region uiName

    public enum UIName
    {
        /// <summary>
        /// SumQuestUI is 0 and LoopQuestUI is 1. These ints are the keys used both for registration
        /// and for the GetOpennedUi lookups.
        /// </summary>
        SumQuestUI,
        LoopQuestUI,//跑环任务
    }

    #endregion

    #region uiBeOp

    /// <summary>
    /// 悬赏任务ui行为
    /// </summary>
    public enum SumQuestUiOpId
    {
        QuestItemCilck = 10,//点击任务item
        QuestKindClick = 11,//点击类型选项
        FillTypeQuestsCon = 12,//填充当前类型任务容器
        ShowCaimaAnim = 13,//展示摇色子动画
        RefreshCurSumKind = 14,//刷新当前种类
        UpdateKindInfo = 15,//更新种类信息
        UpdteQuestInfo = 16,//更新任务信息
        ShowHelpPanel = 17,//点击协助后返回
        TurnGridLayout = 8,//发送求助成功
        GetShareItemBack = 19,//获取领取分享奖励物品返回
        SendHelpBack = 20,//发送协助后
        SendLoopShopInfo = 21,//发送悬赏商店指令
        RefreshLuckValue = 22,//刷新幸运值
        GetLoopItemBack = 23,//获取悬赏物品返回
        UpdateGetRewardItems = 24,//更新获取奖励物品
        GetTeamQuestBack= 25,//获取团队任务返回
        CloseQuestTree = 26,//关闭任务树
        /// <summary>
        /// With no explicit values these members count on from 26: GetShowMiniMapDisBack is 27,
        /// GetShowMapMaxLineDisBack is 28, and so on up to SendQuestRelationMsg at 33. Inserting a
        /// member above them shifts every later code.
        /// </summary>
        GetShowMiniMapDisBack, //获取小地图显示距离返回
        GetShowMapMaxLineDisBack,//获取最大连线距离返回
        UnAcceptTeamQuest,//拒绝组队任务
        GetRecommandItemBack,//获取推荐任务返回
        GetRefWelfIdBack,//获取福利Id返回
        OpenInfoQuestUI,//弹出悬赏详情信息页面
        SendQuestRelationMsg, //发送任务相关操作请求
        SumQuestDefaultOp = 100,
    }
    /// <summary>
    /// 跑环任务ui行为
    /// </summary>
    public enum LoopQuestUiOpId
    {
        UPCompleteBtnState = 21,//更新完成任务按钮状态
        /// <summary>
        /// Counting on from 17 gives AskHelpBack 18, HelpOtherBack 19, UpdateRewardContents 20,
        /// GetRewardBack 21 and LoopQuestOpEnd 22. Values 17, 19, 20 and 21 also belong to
        /// SumQuestUiOpId members, and the switch can hold only one case per number.
        /// </summary>
        UpdateHelpPanel = 17,//展示求助面板
        AskHelpBack,//我要求助返回
        HelpOtherBack,//帮助他人返回
        UpdateRewardContents,//更新战利品内容
        GetRewardBack,//获取战利品返回
        LoopQuestOpEnd,
    }

    #endregion

    public override void ProcessCustomCommand(int operation, object param)
    {
        // Both lookups run on every command. A screen that is not open, or is not of the cast
        // type, yields null, and its cases then do nothing. Codes with no case at all are ignored
        // as well.
        var sumQuestUi = GetOpennedUi((int)UIName.SumQuestUI) as SumQuestUI;
        var loopQuestUi = GetOpennedUi((int)UIName.LoopQuestUI) as LoopQuestUI;
        switch (operation)
        {
            case (int)SumQuestUiOpId.QuestItemCilck:
                if (null != sumQuestUi)
                {
                    // The (int) cast unboxes, so param must be a boxed int. Any other type throws
                    // InvalidCastException, and null throws NullReferenceException.
                    sumQuestUi.QuestItemClick((int) param);
                }
                break;
            case (int)SumQuestUiOpId.QuestKindClick:
                if (null != sumQuestUi)
                {
                    sumQuestUi.QuestTypeClick(param, true);
                }
                break;
            case (int)SumQuestUiOpId.CloseQuestTree:
                if (null != sumQuestUi)
                {
                    sumQuestUi.QuestTypeCloseTree();
                }
                break;
            case (int)SumQuestUiOpId.GetTeamQuestBack:
                if (null != sumQuestUi)
                {
                    sumQuestUi.ShowUnAcceptTeamPanel();
                }
                break;
            case (int)SumQuestUiOpId.FillTypeQuestsCon:
                if (null != sumQuestUi)
                {
                    sumQuestUi.FillTypeQuestCon(param);
                }
                break;
            case (int)SumQuestUiOpId.RefreshCurSumKind:
                if (null != sumQuestUi)
                {
                    sumQuestUi.RefreshCurKindQuest((int) param);
                }
                break;
            case (int)SumQuestUiOpId.UpdteQuestInfo:
                if (null != sumQuestUi)
                {
                    sumQuestUi.UpdateQuestInfo((int) param);
                }
                break;
            case (int)SumQuestUiOpId.ShowCaimaAnim:
                if (null != sumQuestUi)
                {
                    sumQuestUi.UpdateBoxAnim(true);
                }
                break;
            case (int)SumQuestUiOpId.RefreshLuckValue:
                if (null != sumQuestUi)
                {
                    sumQuestUi.RefreshLuckValue();
                }
                break;
            case (int)SumQuestUiOpId.UpdateKindInfo:
                if (null != sumQuestUi)
                {
                    sumQuestUi.UpdateKindInfo((int) param);
                }
                break;
            //跑环任务
            case (int)LoopQuestUiOpId.AskHelpBack:
                if (null != loopQuestUi)
                {
                    loopQuestUi.AskHelpBack(param);
                }
                break;
            // HelpOtherBack is 19, the same number as SumQuestUiOpId.GetShareItemBack, so sending
            // 19 from either enum lands here.
            case (int)LoopQuestUiOpId.HelpOtherBack:
                if (null != loopQuestUi)
                {
                    loopQuestUi.HelpOtherBack(param);
                }
                break;
            // This case and the next use SumQuestUiOpId codes (24 and 23) but act on the loop
            // screen.
            case (int)SumQuestUiOpId.UpdateGetRewardItems:
                if (null != loopQuestUi)
                {
                    loopQuestUi.UpdateRewardContents(param);
                }
                break;
            case (int)SumQuestUiOpId.GetLoopItemBack:
                if (null != loopQuestUi)
                {
                    loopQuestUi.GetRewardBack();
                }
                break;
            case (int)LoopQuestUiOpId.UpdateHelpPanel:
                if (null != loopQuestUi)
                {
                    loopQuestUi.ShowHelpPanel(param);
                }
                break;
            // Code 21 drives both screens: the bounty screen sends its shop info, and the loop
            // screen updates its complete button, matching LoopQuestUiOpId.UPCompleteBtnState,
            // which is also 21. The int cast on param only runs when the loop screen is open.
            case (int)SumQuestUiOpId.SendLoopShopInfo:
                if (null != sumQuestUi)
                {
                    sumQuestUi.SendLoopShopInfo();
                }

                if (null != loopQuestUi)
                {
                    loopQuestUi.UpdateCompleteQuestBtnState((int)param);
                }
                break;
            case (int)SumQuestUiOpId.SendHelpBack:
                if (null != sumQuestUi)
                {
                    sumQuestUi.ShowInfoPanel();
                }
                break;
            case (int)SumQuestUiOpId.GetShowMiniMapDisBack:
                if (null != sumQuestUi)
                {
                    // The as cast yields null when param is not this response message, and that
                    // null is passed on to ShowRelationPanel.
                    sumQuestUi.ShowRelationPanel(param as C0587_QuestRelationPanelRespMessage);
                }
                break;
            case (int)SumQuestUiOpId.GetShowMapMaxLineDisBack:
                if (null != sumQuestUi)
                {
                    sumQuestUi.ShowDefault();
                }
                break;
        }

    }

    /// <summary>
    /// 注册ui
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData((int)UIName.SumQuestUI, "SumQuestUI", typeof(SumQuestUI), false));
        // The loop screen is registered under the string "RunShopQuestUI", not under its class
        // name, while its key is still UIName.LoopQuestUI.
        RegistUI(new UIRegisttryData((int)UIName.LoopQuestUI, "RunShopQuestUI", typeof(LoopQuestUI), false));
    }
    //ui的功能模块Id
    public override int ModuleID
    {
        // The module id is read from XBModuleDefine.DefineSumQuest rather than stored here.
        get{ return XBModuleDefine.DefineSumQuest.MOUDLE_ID;}
    }

    //名字
    public override string ModuleName
    {
        // The module name is the same string as the bounty screen's registered name.
        get { return "SumQuestUI";}
    }
}
