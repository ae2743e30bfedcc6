/*
 * Shows the guild city battle panel for one selected city. Widgets are captured by name as they
 * are assembled, and each panel response then fills the city list, owner, daily rewards,
 * declared-guild count, durability and reward state. The declare area is cleared first and then
 * set by the response status. When the battle can start, a button-state request goes to the
 * server, and the reply comes back through SetBattleButtonState to show attack or defend buttons
 * and a countdown. One timer waits for the opening time and then requests the button state, a
 * second shows the remaining battle time, and OnStop stops both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using System.Text;
public class UnionCityFightMainUI:ASteinUIBase
{
	private ContainerWidget mCityItemContainer;
	private UILabel mCityName;
	private UILabel mUnionName;
	private ContainerWidget mCityGoodsContainer;
	private UILabel mBeDeclared;
	private UILabel mDurablePer;
	private ButtonWidget mCheckBtn;
	private ButtonWidget mRepairBtn;
	private GameObject mCheckDetail;
	private UILabel mDeclareDesc;
	private UILabel mTargetUnion;
	private UILabel mRemainTime;
	private ButtonWidget mHelpBtn;
	private ButtonWidget mDeclareBtn;
	private ButtonWidget mAttackBtn;
	private ButtonWidget mDefenseBtn;
	private ContainerWidget mButtonContainer;
	private SteinTimer mRemainOpenTimer;
	private SteinTimer mRemainBattleTimer;
	private ButtonWidget mGetBtn;
	private GameObject mGetRedPoint;
	private GameObject mGetFlag;
	/// <summary>
	/// Last panel response. The help text, declare description and declare request id are read from
	/// it later, so those handlers need RefreshPanelData to have run first.
	/// </summary>
	private ProtoGuildBattle.C1820_GuildBattlePanelRespMessage mPaneData;
	/// <summary>
	/// Names of the guilds that declared on the shown city, taken from the last panel response and
	/// listed by OnCheckClick; null until the first refresh.
	/// </summary>
	private List<string> declareUnions;
	public override string DefaultLayer{
		get{
			return "main";
		}
	}
	public override string Displayer{
		get{
			return "Main";
		}
	}
	/// <summary>
	/// Runs once per assembled widget, and the GameObject name picks which field it fills; other
	/// names are ignored. Later methods use these fields without null checks, so each named widget
	/// must exist.
	/// </summary>
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name) {
		case "city_name":
			mCityName = (widget as SUILableWidget).lable;
			break;
		case "union_name":
			mUnionName = (widget as SUILableWidget).lable;
			break;
		case "goods_container":
			mCityGoodsContainer = widget as ContainerWidget;
			break;
		case "beDeclared_times":
			mBeDeclared = (widget as SUILableWidget).lable;
			break;
		case "durable_per":
			mDurablePer = (widget as SUILableWidget).lable;
			break;
		case "check_btn":
			mCheckBtn = widget as ButtonWidget;
			break;
		case "repair_btn":
			mRepairBtn = widget as ButtonWidget;
			break;
		case "beDeclared_detail":
			mCheckDetail = widget.widgetGo;
			// Clicking the popup's bgClick child hides the declared-guild popup that OnCheckClick
			// shows.
			UIEventListener.Get(mCheckDetail.transform.Find("bgClick").gameObject).onClick = o =>{
				NGUITools.SetActive(mCheckDetail, false);
			};
			break;
		case "declare_desc":
			mDeclareDesc = (widget as SUILableWidget).lable;
			break;
		case "target_union_name":
			mTargetUnion = (widget as SUILableWidget).lable;
			break;
		case "remainTime":
			mRemainTime = (widget as SUILableWidget).lable;
			break;
		case "help_btn":
			mHelpBtn = widget as ButtonWidget;
			break;
		case "defense_btn":
			mDefenseBtn = widget as ButtonWidget;
			break;
		case "attack_btn":
			mAttackBtn = widget as ButtonWidget;
			break;
		case "declare_btn":
			mDeclareBtn = widget as ButtonWidget;
			break;
		case "ChoosebuttonContainer":
			mButtonContainer = widget as ContainerWidget;
			break;
		case "cityItemContainer":
			mCityItemContainer = widget as ContainerWidget;
			break;
		case "get_btn":
			mGetBtn = widget as ButtonWidget;
			break;
		case "get_redpoint":
			mGetRedPoint = widget.widgetGo;
			break;
		case "get_flag":
			mGetFlag = widget.widgetGo;
			break;
		}
	}
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		// Reward cells are built from the module's GOODS_ITEM object, which gets an
		// ActiviteGoodsTemplate component if it lacks one. The prefab must be set before
		// RefreshPanelData calls SetContents.
		ActiviteGoodsTemplate template = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(
			this.Module.LoadGameObject("GOODS_ITEM")
			);
		mCityGoodsContainer.SetPrefab(template);

	}
	public override void OnOpenBegin ()
	{
		
	}
	public override void OnStart (object param = null)
	{
		// An open without a panel response leaves the panel unfilled, and nothing is requested.
		if(null == param){
			return;
		}
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID,XBModuleDefine.DefineUnion.SHOW_CITY_TOGGLE);
		RefreshPanelData(param as  ProtoGuildBattle.C1820_GuildBattlePanelRespMessage);
	}
	public override void OnStop (object param = null)
	{
		base.OnStop (param);
		// Both countdowns are stopped so their events no longer reach a closed panel, and the
		// fields are cleared so the next open starts new timers.
		if (null != mRemainOpenTimer) {
			mRemainOpenTimer.StopTimer ();
			mRemainOpenTimer = null;
		}
		if (null != mRemainBattleTimer) {
			mRemainBattleTimer.StopTimer ();
			mRemainBattleTimer = null;
		}
		
		
	}
	/// <summary>
	/// 刷新界面数据
	/// </summary>
	/// <param name="data">Data.</param>
	public void RefreshPanelData(ProtoGuildBattle.C1820_GuildBattlePanelRespMessage data){
		// The response is stored before the count check below, so mPaneData changes even when the
		// refresh is skipped.
		mPaneData = data;
		// City items are existing children of the container, not rows built from data. If the item
		// count differs from the child count, the rest of the refresh is skipped; for example, 5
		// children and 4 items return here and leave the old content on screen.
		if (mCityItemContainer.container.transform.childCount != mPaneData.items.Count) {
			return;
		}
		for (int i = 0; i < mCityItemContainer.container.transform.childCount; i++) {
			// Child i is bound to items[i], and only the item whose ID equals the response id is
			// marked selected.
			UnionCityFight_CityItem item = SteinGeneralUtils.EnsureComponent<UnionCityFight_CityItem> (mCityItemContainer.container.transform.GetChild (i).gameObject);
			item.Init();
			item.SetData(data.items[i]);
			item.SetSelect(mPaneData.id == item.ID);
		}
		mCityName.text = mPaneData.cityInfoItem.name;
		// An empty or null owner name shows a fixed localized text instead.
		if (string.IsNullOrEmpty(mPaneData.cityInfoItem.guildName)) {
			mUnionName.text = ManualLangCommon.GetString(1000921);
		}else{
			mUnionName.text = mPaneData.cityInfoItem.guildName;
		}
		
		List<ItemCell> rewarditems = CommonTools.GetItemCell(mPaneData.cityInfoItem.dayRewardItem);
		// Old reward cells are cleared before the new ones are added, and the grid is then
		// repositioned.
		mCityGoodsContainer.container.Clear();
		mCityGoodsContainer.SetContents(rewarditems.ToArray());
		mCityGoodsContainer.container.Reposition();


		// Shows how many guilds declared, not their names; the names are kept for OnCheckClick.
		mBeDeclared.text = mPaneData.cityInfoItem.guildNames.Count.ToString();
		mDurablePer.text = mPaneData.cityInfoItem.durable ;
		// The repair button is both disabled and grayed when the city cannot be repaired.
		mRepairBtn.GetComponent<UIButton>().isEnabled = mPaneData.cityInfoItem.canRepair;
		ColorUtils.GraySprite(mRepairBtn.GetComponent<UIWidget>(), !mPaneData.cityInfoItem.canRepair);
		declareUnions =  mPaneData.cityInfoItem.guildNames;

		if (string.IsNullOrEmpty(mPaneData.declareName)) {
			mTargetUnion.text = ManualLangCommon.GetString(1000921);
		}else{
			mTargetUnion.text = mPaneData.declareName;
		}
		// Every declare-area widget is hidden first, so each status branch only turns on what it
		// needs.
		ResetDeclarePanel();
		// Status 0 requests the button state, 1 shows the declare button, and 2 to 7 show the
		// server's declare description. Any other value leaves the area hidden.
		switch (mPaneData.status) {
			
		case 0:
			GetBattleButtonState();
			break;
		case 1:
			NGUITools.SetActive(mDeclareDesc.gameObject, false);
			NGUITools.SetActive(mDeclareBtn.widgetGo, true);
			break;
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
			NGUITools.SetActive(mDeclareDesc.gameObject, true);
			mDeclareDesc.text = mPaneData.declareDesc;
			break;
		}
		// With no time left before opening and a status other than 3, the button state is
		// requested now; otherwise a countdown is set. For example, status 3 with remainOpenTime 0
		// reaches SetOpenTimeTimer, which starts nothing because the time is not positive.
		if (mPaneData.remainOpenTime <= 0 && mPaneData.status != 3) {
			GetBattleButtonState();
		}else{
			SetOpenTimeTimer(mPaneData.remainOpenTime);
		}
		// Reward state 0 hides both the get button and the received flag, 1 shows only the button,
		// 2 shows only the flag, and any other value hides both.
		if (mPaneData.cityInfoItem.rewardState == 0) {
			mGetBtn.widgetGo.SetActive(false);
			mGetFlag.SetActive(false);

		} else {
			mGetBtn.widgetGo.SetActive(mPaneData.cityInfoItem.rewardState == 1);
			mGetFlag.SetActive(mPaneData.cityInfoItem.rewardState == 2);
		}
	}
	/// <summary>
	/// 重新整理宣战部分
	/// </summary>
	private void ResetDeclarePanel(){
		NGUITools.SetActive(mRemainTime.gameObject, false);
		NGUITools.SetActive(mDeclareDesc.gameObject, false);
		NGUITools.SetActive(mDeclareBtn.widgetGo, false);
		NGUITools.SetActive(mAttackBtn.widgetGo, false);
		NGUITools.SetActive(mDefenseBtn.widgetGo, false);
	}
	/// <summary>
	/// 拉取战斗面板状态
	/// </summary>
	private void GetBattleButtonState(){
		// Sends an empty request. The module's CMD_REFRESH_BUTTON case passes the C1821 reply to
		// SetBattleButtonState.
		ProtoGuildBattle.C1821_GuildBattleButtonReqMessage request = new ProtoGuildBattle.C1821_GuildBattleButtonReqMessage();
		Notification notification = GameServerHelper.GetInstance().GetMessage(1821);
		notification.SetData(request);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
	public void SetBattleButtonState(ProtoGuildBattle.C1821_GuildBattleButtonRespMessage msg){
		// The declare button is hidden here, the attack and defend buttons follow the reply flags,
		// and the container is repositioned so the visible buttons close up.
		NGUITools.SetActive(mDeclareBtn.widgetGo, false);
		NGUITools.SetActive(mAttackBtn.widgetGo, msg.hasAttack);
		NGUITools.SetActive(mDefenseBtn.widgetGo, msg.hasDefend);
		mButtonContainer.container.Reposition();
		// With neither action available, the declare description from the last panel response is
		// shown; otherwise the battle countdown starts.
		if (!msg.hasAttack && !msg.hasDefend) {
			NGUITools.SetActive(mDeclareDesc.gameObject, true);
			mDeclareDesc.text = mPaneData.declareDesc;
		} else {
			NGUITools.SetActive(mDeclareDesc.gameObject, false);
			SetRemainTimer(msg.remainTime);
		}
	}
	public void SetRepairResult(ProtoGuildBattle.C1824_GuildBattleRepairRespMessage msg){
		// Only the durability text changes, and the repair button keeps the state the last panel
		// refresh gave it.
		mDurablePer.text = msg.durable;
	}
	/// <summary>
	/// 设置从开启还有多久开始战斗
	/// </summary>
	/// <param name="remainTime">Remain time.</param>
	private void SetOpenTimeTimer(int remainTime){
		// A time of zero or less starts nothing, so no TIMER_FINISHED event follows and no button
		// request is sent from this path.
		if (remainTime > 0) {
			if (null != mRemainOpenTimer) {
				// Any earlier timer is unsubscribed and stopped before it is replaced, so repeated
				// calls do not leave two timers firing the handler.
				mRemainOpenTimer.OnSteinTimerEvent -= OnRemainOpenTimerEvent;
				mRemainOpenTimer.StopTimer ();
				mRemainOpenTimer = null;
			}
			mRemainOpenTimer = SteinTimer.GenerateCountDownTimer();
			mRemainOpenTimer.OnSteinTimerEvent += OnRemainOpenTimerEvent;
			mRemainOpenTimer.StartTimer((float)remainTime,0);
		}
	}

	private void OnRemainOpenTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
	{
		switch (eventType)
		{
		// When the opening wait ends, the button state is requested from the server.
		case SteinTimerEvent.TIMER_FINISHED:
			GetBattleButtonState();
			break;
		}
	}

	/// <summary>
	/// 设置剩余时间定时器
	/// </summary>
	/// <param name="remainTime">Remain time.</param>
	private void SetRemainTimer(int remainTime){
		
		// Uses the same replace-then-start steps as SetOpenTimeTimer. A time of zero or less
		// leaves any running battle timer as it is.
		if (remainTime > 0) {
			if (null != mRemainBattleTimer) {
				mRemainBattleTimer.OnSteinTimerEvent -= OnRemainBattleTimerEvent;
				mRemainBattleTimer.StopTimer ();
				mRemainBattleTimer = null;
			}
			mRemainBattleTimer = SteinTimer.GenerateCountDownTimer();
			mRemainBattleTimer.OnSteinTimerEvent += OnRemainBattleTimerEvent;
			mRemainBattleTimer.StartTimer((float)remainTime,1);
		}
	}
	private void OnRemainBattleTimerEvent(SteinTimerEvent timeEvent, params float[] paramArray)
	{
		switch (timeEvent)
		{
		// Start shows the label, each tick rewrites it with the left time in minutes and seconds
		// through the localized format, and finish hides it.
		case SteinTimerEvent.TIMER_START:
			NGUITools.SetActive(mRemainTime.gameObject, true);
			mRemainTime.text = String.Format(ManualLangCommon.GetString(1000922),CommonTools.ConvertToMinSec((int)mRemainBattleTimer.LeftTime));
			break;
		case SteinTimerEvent.TIMER_ONTIME:
			mRemainTime.text = String.Format(ManualLangCommon.GetString(1000922),CommonTools.ConvertToMinSec((int)mRemainBattleTimer.LeftTime));
			break;
		case SteinTimerEvent.TIMER_FINISHED:
			NGUITools.SetActive(mRemainTime.gameObject, false);
			break;
		}
	}
	public void OnCheckClick(){
		UILabel content = mCheckDetail.transform.Find ("union").GetComponent<UILabel> ();
		// A null or empty list shows a fixed localized text in the popup instead of names.
		if (null == declareUnions || (declareUnions.Count == 0)) {
			content.text = ManualLangCommon.GetString(1000921);
			NGUITools.SetActive(mCheckDetail, true);
			return;
		}
		StringBuilder builder = new StringBuilder ();
		// Each guild name goes on its own line, and a newline also follows the last one.
		for (int i = 0; i < declareUnions.Count; i++) {
			builder.Append(declareUnions[i]+"\n");
		}
		mCheckDetail.transform.Find ("union").GetComponent<UILabel> ().text = builder.ToString();
		NGUITools.SetActive(mCheckDetail, true);
	}
	public void OnRepairBtn(){
		ProtoGuildBattle.C1824_GuildBattleRepairReqMessage request = new ProtoGuildBattle.C1824_GuildBattleRepairReqMessage();
		Notification notification = GameServerHelper.GetInstance().GetMessage(1824);
		notification.SetData(request);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
	public void OnHelpBtn(){
		HelpData helpdata = new HelpData();
		helpdata.setTitle(ManualLangCommon.GetString(319));
		helpdata.setDes(mPaneData.desc);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpdata);
	}
	public void OnDefenseBtn(){
		ProtoGuildBattle.C1823_GuildBattleEnterReqMessage request = new ProtoGuildBattle.C1823_GuildBattleEnterReqMessage();
		// The defend button sends enter type 1 and the attack button sends type 0; the two
		// requests are otherwise the same.
		request.type = 1;
		Notification notification = GameServerHelper.GetInstance().GetMessage(1823);
		notification.SetData(request);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
	public void OnAttackClick(){
		ProtoGuildBattle.C1823_GuildBattleEnterReqMessage request = new ProtoGuildBattle.C1823_GuildBattleEnterReqMessage();
		request.type = 0;
		Notification notification = GameServerHelper.GetInstance().GetMessage(1823);
		notification.SetData(request);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
	public void OnDeclareClick(){
		ProtoGuildBattle.C1822_GuildBattleDeclareReqMessage request = new ProtoGuildBattle.C1822_GuildBattleDeclareReqMessage();
		// Declares on the city id from the last panel response.
		request.id = mPaneData.id;
		Notification notification = GameServerHelper.GetInstance().GetMessage(1822);
		notification.SetData(request);
		GameServerHelper.GetInstance().SendMessage(notification);
	}
	public void OnGetBtnClick(){
		ProtoGuildBattle.C1831_GuildBattleRewardReqMessage request = new ProtoGuildBattle.C1831_GuildBattleRewardReqMessage();
		Notification notification = GameServerHelper.GetInstance().GetMessage(1831);
		notification.SetData(request);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	/// <summary>
	/// Runs after a successful reward request. It hides the get button, shows the received flag and
	/// turns off red point 77 without a new panel request.
	/// </summary>
	public void GetRewardSuccess(){
		mGetBtn.widgetGo.SetActive(false);
		mGetFlag.SetActive(true);
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(77,false);
	}
}
