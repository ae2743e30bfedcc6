/*
 * Routes numbered commands to this module's UI panels. ProcessCustomCommand first looks up whether
 * the main and psychic panels are open. It then uses the operation code to pass param to the
 * matching panel method, and does nothing when that panel is not open. The toggle operation
 * instead opens a panel: the psychic panel, which also sends request message 870, or the main
 * panel, in each case only if it is not already open. RegistUIs registers the three panels by id,
 * prefab name and type.
 */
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
			return XBModuleDefine.DefineLungCard.MOUDLE_ID;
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
		LungCardMainUI mainUi = GetOpennedUi(XBModuleDefine.DefineLungCard.UI_Main) as LungCardMainUI;
		//用于解除显示
		LungPsychicUI mPsychicUI = GetOpennedUi(XBModuleDefine.DefineLungCard.UI_Psychic) as LungPsychicUI;
		switch (operation)
		{

		case XBModuleDefine.DefineLungCard.UI_OptUpdateCardInfo:
			//请求回来的数据
			if(mainUi != null){
				mainUi.UpdateCardInfo (param);
			}
			break;
		case XBModuleDefine.DefineLungCard.UI_OptUpdateCardAttr:
			//点击卡片 主要是解锁的时候
			if(mainUi != null){
				mainUi.UpdateCardAttr(param);
			}
			break;
		case XBModuleDefine.DefineLungCard.UI_ShowTatalAttr:
			//右侧提示框显示
			if(mainUi != null){
				// param is cast with as, and the message's attrItem and battleScore go straight to
				// the tips panel.
				C0883_PuzzleAllAttrRespMessage resp = param as C0883_PuzzleAllAttrRespMessage;
				mainUi.ShowTipsPanelInfo(resp.attrItem,resp.battleScore);
			}
			break;
		case XBModuleDefine.DefineLungCard.UI_NotetoBarInfo:
			if(mainUi != null){
              C0884_PuzzlePointLevelUpRespMessage resp = param as C0884_PuzzlePointLevelUpRespMessage;
                mainUi.StartNotetoForCard(resp);
			}
			break;
		case XBModuleDefine.DefineLungCard.UI_OptToggleSelect:
			//占卜商店的显示于隐藏
            if((bool)param){
                // The panel is opened and request 870 is sent only when the panel is not open yet,
                // so repeated toggles do not resend it.
                if(!GetOpennedUi(XBModuleDefine.DefineLungCard.UI_Psychic))
                {
                 ASteinUIBase ui = OpenUI(XBModuleDefine.DefineLungCard.UI_Psychic);
                    //请求数据
                    var req = new C0870_SeancePanelReqMessage();
                    // The notification for message 870 is fetched from GameServerHelper, given the
                    // new request with no fields set, and sent.
                    Notification notification = GameServerHelper.GetInstance().GetMessage(870);
                    notification.SetData(req);
                    GameServerHelper.GetInstance().SendMessage(notification);
                }
            }
            else{
                if(!GetOpennedUi(XBModuleDefine.DefineLungCard.UI_Main))
                {
                ASteinUIBase ui2 = OpenUI(XBModuleDefine.DefineLungCard.UI_Main);
                }
            }
			break;
		case XBModuleDefine.DefineLungCard.UI_OptSceanPanelInfo:
			//试炼商店
			if (mPsychicUI != null) {
				mPsychicUI.UpdatePanelInfo (param);
			}
			break;
		case XBModuleDefine.DefineLungCard.UI_OptSceanFlushResp:
			if (mPsychicUI != null) {
				mPsychicUI.FlushResp (param);
			}
			break;
		case XBModuleDefine.DefineLungCard.UI_Show3DCamera:
			if (mPsychicUI != null) {
				mPsychicUI.ShowOrHideCamera ((bool)param);
			}
			break;
		case XBModuleDefine.DefineLungCard.BuySeanceTenCount:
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
		// Each id is tied to a prefab name and a panel type. These are the same ids that
		// GetOpennedUi and OpenUI use above.
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineLungCard.UI_Main, "LungMainUI", typeof(LungCardMainUI)));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineLungCard.UI_Bg, "LungBgUI", typeof(LungCardBgUI)));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineLungCard.UI_Psychic, "LungPsychicUI", typeof(LungPsychicUI)));
	}


}
