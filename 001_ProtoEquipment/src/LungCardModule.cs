using UnityEngine;
using ProtoPuzzle;
using  ProtoSeance;
using Albenor.Commons.Network;

/// <summary>
/// lung 模块模块
/// </summary>
public class LungCardModule : ASteinModuleBase
{

	public override int ModuleID {
		get {
			return (int)ModuleIDDefine.LUNG;
		}
	}

	/// <summary>
	/// 模块名
	/// </summary>
	public override string ModuleName
	{
		get
		{
			return "LungCard";
		}
	}

	
	/// <summary>
	/// 处理开启前的操作
	/// </summary>
	/// <param name="operation">操作类型.</param>
	/// <param name="param">参数.</param>
	public override void ProcessCustomCommand (int operation, object param)
	{
		//用于main控制
		LungCardMainUI mainUi = GetOpennedUi((int)LungUIId.MainUI) as LungCardMainUI;
		//用于解除显示
		LungPsychicUI mPsychicUI = GetOpennedUi((int)LungUIId.mPsychicUI) as LungPsychicUI;
		switch (operation)
		{

		case (int)ChangeTypes.FormationCardInfo:
			//请求回来的数据
			if(mainUi != null){
				mainUi.UpdateCardInfo (param);
			}
			break;
		case (int)ChangeTypes.CardCellSelect:
			//点击卡片 主要是解锁的时候
			if(mainUi != null){
				mainUi.UpdateCardAttr(param);
			}
			break;
		case (int)ChangeTypes.FormationCardAllAttrInfo_S:
			//右侧提示框显示
			if(mainUi != null){
				// param is expected to carry the 0883 all-attribute reply.
				C0883_PuzzleAllAttrRespMessage resp = param as C0883_PuzzleAllAttrRespMessage;
				mainUi.ShowTipsPanelInfo(resp.attrItem,resp.battleScore);
			}
			break;
		case (int)ChangeTypes.FormationPuzzleAttrLevelUp:
			if(mainUi != null){
              C0884_PuzzlePointLevelUpRespMessage resp = param as C0884_PuzzlePointLevelUpRespMessage;
                mainUi.StartNotetoForCard(resp);
			}
			break;
		case (int)ChangeTypes.LungSeanceShopShow:
			//占卜商店的显示于隐藏
            if((bool)param){
                // The shop request is sent only when the screen is newly opened, so repeated show
                // commands don't resend it.
                if(!GetOpennedUi((int)LungUIId.mPsychicUI))
                {
                 ASteinUIBase ui = OpenUI((int)LungUIId.mPsychicUI);
                    //请求数据
                    var req = new C0870_SeancePanelReqMessage();
                    Notification notification = GameServerHelper.GetInstance().GetMessage(870);
                    notification.SetData(req);
                    GameServerHelper.GetInstance().SendMessage(notification);
                }
            }
            else{
                // The shop screen is not closed here; only the main screen is opened if it isn't
                // already.
                if(!GetOpennedUi((int)LungUIId.MainUI))
                {
                ASteinUIBase ui2 = OpenUI((int)LungUIId.MainUI);
                }
            }
			break;
		case (int)ChangeTypes.LungSeanceShopSendInfo:
			//试炼商店
			if (mPsychicUI != null) {
				mPsychicUI.UpdatePanelInfo (param);
			}
			break;
		case (int)ChangeTypes.LungSeanceFlush:
			if (mPsychicUI != null) {
				mPsychicUI.FlushResp (param);
			}
			break;
		case (int)ChangeTypes.LungMainCameraShow:
			if (mPsychicUI != null) {
				// param must be a bool for this command.
				mPsychicUI.ShowOrHideCamera ((bool)param);
			}
			break;
		case (int)ChangeTypes.LungSeanceCountRefresh:
			if (mPsychicUI != null) {
				mPsychicUI.UpdateSeanceCount (param);
			}
			break;
		}
	}


	/// <summary>
	/// 注册ui
	/// </summary>
    protected override void RegistUIs()
	{
		RegistUI(new UIRegisttryData((int)LungUIId.MainUI, "LungMainUI", typeof(LungCardMainUI)));
		RegistUI(new UIRegisttryData((int)LungUIId.BgUI, "LungBgUI", typeof(LungCardBgUI)));
		RegistUI(new UIRegisttryData((int)LungUIId.mPsychicUI, "LungPsychicUI", typeof(LungPsychicUI)));
	}


}
