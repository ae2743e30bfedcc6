/*
 * Shows a confirmation dialog before a stage fight. OnStart takes the chosen stage item as its
 * param. It reads the player's current shape from the panel message of the already-open main UI
 * and the enemy from that UI's GetMonsterInfo, then fills the two portrait panels. When a monster
 * is found, one of three tip labels is shown, picked by comparing the monster's attribute with the
 * shape's weak and strong attributes. The fight and sweep buttons send the same request for the
 * stored stage, differing only in type 0 or 1.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoShapeShiftingBattle;

public class SoulFiveBattleDialog : ASteinUIBase
{
	private GameObject mMySoul;
	private GameObject mEnemySoul;
	private UILabel mAtkLabel;
	private UILabel mDefLabel;
	private UILabel mEqualLabel;

	/// <summary>
	/// Stage item stored by OnStart. Its level labels the enemy and its stageId goes into both
	/// battle requests, so OnFightClick and OnSweepClick rely on OnStart having set it.
	/// </summary>
	private ShapeShiftingBattleStageItem pMonsterLevelItem;
	 
	public override string DefaultLayer {
		get {
			return "main";
		}
	}
	public override string Displayer {
		get {
			return "Main";
		}
	}
	/// <summary>
	/// Runs once per assembled widget and matches the GameObject name to cache the portrait roots
	/// and the three tip labels. Names not listed are ignored, so a widget with a different name
	/// leaves its field null.
	/// </summary>
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name) {
		case "MySoul":
			mMySoul = widget.widgetGo;
			break;
		case "EnemySoul":
			mEnemySoul = widget.widgetGo;
			break;
		case "AtkLabel":
			mAtkLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "DefLabel":
			mDefLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "EqualLabel":
			mEqualLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();

	}

	public override void OnOpenBegin ()
	{
	}
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}
	public override void OnCloseComplete ()
	{
		// 处理界面关闭完成  
		base.OnCloseComplete ();
	}
	public override void OnStart (object param = null)
	{
		// 处理界面开启开始  
		pMonsterLevelItem = param as ShapeShiftingBattleStageItem;
		// The player's shape shown here comes from the open main UI's mPanelMsg, not from param.
		SoulFiveBattleMainUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN) as SoulFiveBattleMainUI;
		mMySoul.transform.Find ("Icon").GetComponent<UIIcon> ().IconID = ui.mPanelMsg.roleShape.headId;
		CommonTools.SetQuality (mMySoul.transform.Find ("Quality").GetComponent<UISprite>(), ui.mPanelMsg.roleShape.quality);
		mMySoul.transform.Find ("Level").GetComponent<UILabel> ().text = ui.mPanelMsg.roleShape.level.ToString ();
		mMySoul.transform.Find ("FiveAttr").GetComponent<UISprite>().spriteName = GetFiveAttrTypeSprite(ui.mPanelMsg.roleShape.attribute);
		mMySoul.transform.Find ("Name").GetComponent<UILabel> ().text = CommonTools.GetColorByQuality(ui.mPanelMsg.roleShape.quality)+ui.mPanelMsg.roleShape.name;
		// All three tip labels are hidden first, so none stays visible from an earlier state when
		// no monster is found or another branch is taken.
		mAtkLabel.gameObject.SetActive (false);
		mDefLabel.gameObject.SetActive (false);
		mEqualLabel.gameObject.SetActive (false);
		ShapeShiftingBattleMonsterItem monster = ui.GetMonsterInfo ();
		if (monster != null)
		{
			mEnemySoul.transform.Find ("Icon").GetComponent<UIIcon> ().IconID = monster.headId;
			CommonTools.SetQuality (mEnemySoul.transform.Find ("Quality").GetComponent<UISprite>(), monster.quality);
			// The enemy level comes from the chosen stage item, not from the monster record.
			mEnemySoul.transform.Find ("Level").GetComponent<UILabel> ().text = pMonsterLevelItem.level.ToString ();
			mEnemySoul.transform.Find ("FiveAttr").GetComponent<UISprite>().spriteName = GetFiveAttrTypeSprite(monster.attribute);
			mEnemySoul.transform.Find ("Name").GetComponent<UILabel> ().text = CommonTools.GetColorByQuality(monster.quality)+monster.name;
			C1950_ShapeShiftingBattlePanelRespMessage panelMsg = (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN) as SoulFiveBattleMainUI).mPanelMsg;
			// The order of the checks matters: an attribute equal to weakAttribute gets the weak
			// tip even if strongAttribute holds the same value. Example: with weakAttribute 2 and
			// strongAttribute 4, a monster attribute of 4 shows mDefLabel with strongTip, and 3
			// falls through to equalTip.
			if (monster.attribute == panelMsg.roleShape.weakAttribute)
			{
				mAtkLabel.gameObject.SetActive(true);
				mAtkLabel.text = panelMsg.weakTip;
			}
			else if (monster.attribute == panelMsg.roleShape.strongAttribute)
			{
				mDefLabel.gameObject.SetActive(true);
				mDefLabel.text = panelMsg.strongTip;
			}
			else 
			{
				mEqualLabel.gameObject.SetActive(true);
				mEqualLabel.text = panelMsg.equalTip;
			}
		}
	}

	/// <summary>
	/// Help opens a separate UI of the soul module, with no param.
	/// </summary>
	public void OnClickHelp(){
		SteinModuleManager.GetInstance().OpenUI (XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE);
	}
	public void OnCloseClick(){
		SelfClose();
	}
	/// <summary>
	/// Maps attribute codes 1 to 5 to sprite names. Any other code, including 0, gives an empty
	/// sprite name.
	/// </summary>
	private string GetFiveAttrTypeSprite(int FiveAttrType)
	{
		switch (FiveAttrType)
		{
		case 1: //  金 
			return "bs_jin1";
		case 2: //  木 
			return "bs_mu1";
		case 3: //  水 
			return "bs_shui1";
		case 4: //  火 
			return "bs_huo1";
		case 5: //  土 
			return "bs_tu1";
		}
		return string.Empty;
	}

	/// <summary>
	/// Sends type 0 with the stored stageId through a notification fetched by id 1953. OnSweepClick
	/// sends the same message with type 1. This class handles no reply.
	/// </summary>
	public void OnFightClick(){
		C1953_ShapeShiftingBattleReqMessage msg = new C1953_ShapeShiftingBattleReqMessage ();
		msg.type = 0;
		msg.stageId = pMonsterLevelItem.stageId;
		Notification notification = GameServerHelper.GetInstance().GetMessage(1953);
		notification.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
	public void OnSweepClick(){
		C1953_ShapeShiftingBattleReqMessage msg = new C1953_ShapeShiftingBattleReqMessage ();
		msg.type = 1;
		msg.stageId = pMonsterLevelItem.stageId;
		Notification notification = GameServerHelper.GetInstance().GetMessage(1953);
		notification.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
}
