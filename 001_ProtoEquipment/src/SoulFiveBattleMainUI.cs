/*
 * Runs the main battle screen, which lists monsters, their stages and the player's current shape.
 * OnStart receives the panel response, sorts monsters with open ones first, asks for the stages of
 * the first open monster and fills the monster list. Server replies come back through the public
 * Process methods, which store mMonsterMsg, update the remaining count, or show and apply the
 * shape picker. The fight dialog and the soul list items read mPanelMsg and GetMonsterInfo from
 * this instance, so both messages are shared state. ManualAssembleUI needs the containers bound by
 * OnPostWidgetAssemble.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoShapeShiftingBattle;

public class SoulFiveBattleMainUI : ASteinUIBase
{

	private ContainerWidget mLevelContain;
	private ContainerWidget mMonsterContain;
	private GameObject mMySoul;
	private GameObject mNoSoul;
	private UILabel mRemainTimes;
	private GameObject mRemainTimeBtn;
	private GameObject mSwitchSoulBtn;
	private GameObject mSelectSelfObj;
	private ContainerWidget mSelectSoulContain;
	private GameObject mSelectSelfClose;
	/// <summary>
	/// Latest panel response. OnStart sets it, and ProcessTimesReset and ProcessSoulSwitch change
	/// its fields in place. The fight dialog and the soul items read it.
	/// </summary>
	public C1950_ShapeShiftingBattlePanelRespMessage mPanelMsg;
	/// <summary>
	/// Latest stage response for one monster. Only ProcessMonsterInfo sets it, and GetMonsterInfo
	/// uses its MonsterID to find the selected monster.
	/// </summary>
	public C1951_ShapeShiftingBattleMonsterStageRespMessage mMonsterMsg;
	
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
	public override UIAnimatorType OpenAnim {
		get {
			return UIAnimatorType.SlowFade;
		}
	}


	/// <summary>
	/// Returns the panel's monster whose MonsterID matches the last stage response. It gives null
	/// if either message or the monster list is missing, and Find gives null when no id matches.
	/// </summary>
	public ShapeShiftingBattleMonsterItem GetMonsterInfo(){
		if (mPanelMsg == null || mPanelMsg.monsters == null || mMonsterMsg == null)
		{
			return null;
		}
		return mPanelMsg.monsters.Find(o =>{
			return o.MonsterID == mMonsterMsg.MonsterID;
		});
	}
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name) {
		case "remainTimes":
			mRemainTimes = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "LevelContain":
			mLevelContain = widget as ContainerWidget;
			break;
		case "MonsterlContain":
			mMonsterContain = widget as ContainerWidget;
			break;
		case "MySoul":
			mMySoul = widget.widgetGo;
			break;
		case "NoSoul":
			mNoSoul = widget.widgetGo;
			// The no-soul label text is set once here. The same language string is used as the
			// alert when a stage is clicked without a shape.
			mNoSoul.GetComponent<UILabel>().text = ManualLangCommon.GetString(1000832);
			break;
		case "remainTimesBtn":
			mRemainTimeBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickRemainTimeAdd;
			break;
		case "SwitchBtn":
			// The switch button only asks the server for the shape list. ProcessSoulPanel takes
			// the matching list response and opens the picker.
			UIEventListener.Get(widget.widgetGo).onClick = o =>{
				C1955_ShapeShiftingBattleShapeListReqMessage msg = new C1955_ShapeShiftingBattleShapeListReqMessage();
				Notification notification = GameServerHelper.GetInstance().GetMessage(1955); 
				notification.SetData(msg);
				GameServerHelper.GetInstance().SendMessage(notification);
			};
			break;
		case "SelectSelf":
			mSelectSelfObj = widget.widgetGo;
			// The picker starts hidden and is shown only by ProcessSoulPanel.
			mSelectSelfObj.SetActive(false);
			break;
		case "SoulContain":
			mSelectSoulContain = widget as ContainerWidget;
			break;
		case "SelectSelfCloseBtn":
			UIEventListener.Get(widget.widgetGo).onClick = o =>{
				mSelectSelfObj.SetActive(false);
			};
			break;
		}
	}

	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		// Each container gets a loaded prefab with its item component ensured and tied to this
		// module, then an item-event handler. The three blocks differ only in prefab name, item
		// type and handler.
		SoulFiveBattleMonsterItems item = Module.LoadGameObject("SoulFiveBattleMonsterItem").EnsureComponent<SoulFiveBattleMonsterItems>();
		item.SetModule (Module.ModuleID);
		mMonsterContain.SetPrefab(item);
		mMonsterContain.container.OnItemEvent += HandleMonsterItemEvent;

		SoulFiveBattleLevelItems level = Module.LoadGameObject("SoulFiveBattleLevelItem").EnsureComponent<SoulFiveBattleLevelItems>();
		level.SetModule(Module.ModuleID);
		mLevelContain.SetPrefab(level);
		mLevelContain.container.OnItemEvent += HandleLevelItemEvent;

		SoulFiveBattleSoulItems soulItem = Module.LoadGameObject("SoulFiveBattleSoulItem").EnsureComponent<SoulFiveBattleSoulItems>();
		soulItem.SetModule(Module.ModuleID);
		mSelectSoulContain.SetPrefab(soulItem);
		mSelectSoulContain.container.OnItemEvent += HandleSoulItemEvent;
	}
	/// <summary>
	/// A click on an open monster requests its stages by MonsterID. Closed monsters and items
	/// without data are ignored, and ProcessMonsterInfo takes the matching response.
	/// </summary>
	void HandleMonsterItemEvent (int eventOp, ASUIItemBase item)
	{
		SoulFiveBattleMonsterItems selectItem = item as SoulFiveBattleMonsterItems;
		if (selectItem != null && selectItem.mMonsterItem != null)
		{
			if (selectItem.mMonsterItem.isOpen)
			{
				C1951_ShapeShiftingBattleMonsterStageReqMessage msg = new C1951_ShapeShiftingBattleMonsterStageReqMessage ();
				msg.MonsterID = selectItem.mMonsterItem.MonsterID;
				Notification notification = GameServerHelper.GetInstance().GetMessage(1951);
				notification.SetData(msg);
				GameServerHelper.GetInstance().SendMessage(notification);
			}
		}
	}
	void HandleLevelItemEvent (int eventOp, ASUIItemBase item)
	{
		SoulFiveBattleLevelItems selectItem = item as SoulFiveBattleLevelItems;
		if (selectItem != null && selectItem.mLevelItem != null)
		{
			if (selectItem.mLevelItem.open)
			{
				// The dialog reads roleShape fields, so it opens only when a current shape exists.
				// Otherwise an alert with the no-soul text is shown instead.
				if (mPanelMsg.roleShape != null)
				{
					SteinModuleManager.GetInstance().OpenUI (XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_DIALOG, selectItem.mLevelItem);
				}
				else
				{
					AlertHelper.Text(ManualLangCommon.GetString(1000832), 3);
				}
			}
		}
	}
	/// <summary>
	/// Any click on a listed shape asks the server to switch to it by instanceId, including the
	/// shape already in use.
	/// </summary>
	void HandleSoulItemEvent (int eventOp, ASUIItemBase item)
	{
		SoulFiveBattleSoulItems selectItem = item as SoulFiveBattleSoulItems;
		if (selectItem != null && selectItem.mSoulItem != null)
		{
			C1956_ShapeShiftingBattleChangeShapeReqMessage msg = new C1956_ShapeShiftingBattleChangeShapeReqMessage ();
			msg.instanceId = selectItem.mSoulItem.instanceId;
			Notification notification = GameServerHelper.GetInstance().GetMessage(1956);
			notification.SetData(msg);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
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
	/// <summary>
	/// A null param, or one of another type, returns early and leaves the previous lists and labels
	/// as they were.
	/// </summary>
	public override void OnStart (object param = null)
	{
		// 处理界面开启开始  
		mPanelMsg = param as C1950_ShapeShiftingBattlePanelRespMessage;
		if (mPanelMsg == null)
		{
			return;
		}
		mMonsterContain.container.Clear();
		if (mPanelMsg.monsters != null)
		{
			// Sorting puts open monsters ahead of closed ones. List.Sort is not stable, so order
			// within each group may change. Example: closed A, open B, open C becomes B and C in
			// either order, then A.
			mPanelMsg.monsters.Sort(CompareMonster);
			// After sorting, any open monster is at the front. Its stages are requested without a
			// click, so the stage list fills on opening.
			ShapeShiftingBattleMonsterItem result = mPanelMsg.monsters.Find(o =>{
				return o.isOpen;
			});
			if (result != null)
			{
				C1951_ShapeShiftingBattleMonsterStageReqMessage msg = new C1951_ShapeShiftingBattleMonsterStageReqMessage ();
				msg.MonsterID = result.MonsterID;
				Notification notification = GameServerHelper.GetInstance().GetMessage(1951);
				notification.SetData(msg);
				GameServerHelper.GetInstance().SendMessage(notification);
			}
			// The list is filled only when monsters exist. Clear above runs regardless, so a null
			// list leaves the monster container empty.
			mMonsterContain.SetContents(mPanelMsg.monsters.ToArray());
			mMonsterContain.container.Reposition();
		}
		RefreshMySoul ();
		RefreshTimes ();
	}
	/// <summary>
	/// Compares only isOpen: open sorts before closed, and every other pair counts as equal.
	/// </summary>
	int CompareMonster(ShapeShiftingBattleMonsterItem a, ShapeShiftingBattleMonsterItem b){
		if (a.isOpen && !b.isOpen)
		{
			return -1;
		}
		else if (!a.isOpen && b.isOpen)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}
	/// <summary>
	/// Shows either the shape panel or the no-soul label. The attack icon uses weakAttribute and
	/// the defence icon uses strongAttribute, matching the dialog's weak tip on its attack label.
	/// </summary>
	void RefreshMySoul(){
		if (mPanelMsg.roleShape != null)
		{
			mMySoul.SetActive (true);
			mNoSoul.SetActive (false);
			mMySoul.transform.Find ("Icon").GetComponent<UIIcon> ().IconID = mPanelMsg.roleShape.headId;
			CommonTools.SetQuality (mMySoul.transform.Find ("Quality").GetComponent<UISprite>(), mPanelMsg.roleShape.quality);
			mMySoul.transform.Find ("Level").GetComponent<UILabel> ().text = mPanelMsg.roleShape.level.ToString ();
			mMySoul.transform.Find ("FiveAttr").GetComponent<UISprite>().spriteName = GetFiveAttrTypeSprite(mPanelMsg.roleShape.attribute);
			mMySoul.transform.Find ("Name").GetComponent<UILabel> ().text = CommonTools.GetColorByQuality(mPanelMsg.roleShape.quality)+mPanelMsg.roleShape.name;
			mMySoul.transform.Find ("AtkAttr").GetComponent<UISprite>().spriteName = GetFiveAttrTypeSprite(mPanelMsg.roleShape.weakAttribute);
			mMySoul.transform.Find ("DefAttr").GetComponent<UISprite>().spriteName = GetFiveAttrTypeSprite(mPanelMsg.roleShape.strongAttribute);
		}
		else
		{
			mMySoul.SetActive (false);
			mNoSoul.SetActive (true);
		}
	}
	void RefreshTimes(){
		// Builds label markup from a fixed tag, the language string, a tag chosen by whether num
		// is above zero, and then the count. Example: num 0 takes the second tag and ends in 0.
		mRemainTimes.text = "[3B385E]" + ManualLangCommon.GetString(25003) + (mPanelMsg.num > 0 ? "[00aa00]" : "[aa0000]") + mPanelMsg.num;
	}

	/// <summary>
	/// Stores the stage response, rebuilds the stage list and scrolls to the last open stage. The
	/// drag amount is index over count: with 5 stages and the last open one at index 3 it is 3 / 5
	/// = 0.6. With none open, the index falls back to 0, giving 0.
	/// </summary>
	public void ProcessMonsterInfo(object param){
		mMonsterMsg = param as C1951_ShapeShiftingBattleMonsterStageRespMessage;
		mLevelContain.container.Clear();
		mLevelContain.SetContents(mMonsterMsg.stages.ToArray());
		mLevelContain.container.Reposition();
		int result = mMonsterMsg.stages.FindLastIndex(o =>{
			return o.open;
		});
		if (result < 0)
		{
			result = 0;
		}
		mLevelContain.widgetGo.transform.parent.GetComponent<UIScrollView> ().SetDragAmount (0, result * 1f / mMonsterMsg.stages.Count, false);
		// Every monster item's select mark is turned off, then turned on again for the item whose
		// MonsterID matches the response.
		foreach (ASUIItemBase item in mMonsterContain.container.itemList)
		{
			SoulFiveBattleMonsterItems monsterItem = item as SoulFiveBattleMonsterItems;
			monsterItem.mSelect.SetActive (false);
			if (monsterItem != null && monsterItem.mMonsterItem != null && monsterItem.mMonsterItem.MonsterID == mMonsterMsg.MonsterID)
			{
				monsterItem.mSelect.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Copies only the new count into mPanelMsg and redraws the label.
	/// </summary>
	public void ProcessTimesReset(object param){
		C1952_ShapeShiftingBattleBuyNumRespMessage msg = param as C1952_ShapeShiftingBattleBuyNumRespMessage;
		mPanelMsg.num = msg.num;
		RefreshTimes ();
	}

	/// <summary>
	/// Shows the picker and rebuilds its list from the response. Each item compares itself with
	/// mPanelMsg.roleShape to mark the current shape.
	/// </summary>
	public void ProcessSoulPanel(object param){
		C1955_ShapeShiftingBattleShapeListRespMessage msg = param as C1955_ShapeShiftingBattleShapeListRespMessage;
		mSelectSelfObj.SetActive (true);
		mSelectSoulContain.container.Clear ();
		mSelectSoulContain.SetContents(msg.roleShapes.ToArray());
		mSelectSoulContain.container.Reposition ();
	}

	/// <summary>
	/// Replaces the current shape in mPanelMsg, which the dialog and later list items read, then
	/// redraws the panel and hides the picker.
	/// </summary>
	public void ProcessSoulSwitch(object param){
		C1956_ShapeShiftingBattleChangeShapeRespMessage msg = param as C1956_ShapeShiftingBattleChangeShapeRespMessage;
		mPanelMsg.roleShape = msg.roleShape;
		RefreshMySoul ();
		mSelectSelfObj.SetActive (false);
	}

	/// <summary>
	/// The buy request carries no fields. ProcessTimesReset takes the matching response.
	/// </summary>
	void OnClickRemainTimeAdd(GameObject pObj){
		C1952_ShapeShiftingBattleBuyNumReqMessage msg = new C1952_ShapeShiftingBattleBuyNumReqMessage ();
		Notification notification = GameServerHelper.GetInstance().GetMessage(1952);
		notification.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
	/// <summary>
	/// Unlike the dialog's help button, this sends a tips request rather than opening a UI.
	/// </summary>
	public void OnClickHelp(){
		C1954_ShapeShiftingBattleTipsReqMessage msg = new C1954_ShapeShiftingBattleTipsReqMessage ();
		Notification notification = GameServerHelper.GetInstance().GetMessage(1954);
		notification.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
	public void OnClickClose(){
		SelfClose();
	}
	/// <summary>
	/// Same 1 to 5 sprite mapping as the dialog. Other codes give an empty name.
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
}
