/*
 * Shows the full-screen result panel of a match-three instance, then makes the client leave it.
 * OnPostWidgetAssemble caches named widgets, and OnStart then fills them from the C1795 result
 * message passed as its parameter. RefreshResult runs staggered slide-in animations for the rows
 * and delayed reveals for the reward and score blocks. A countdown timer updates the continue
 * label, and when it completes it sends the map-exit request. The leave button and
 * OnOpenExtraRewardUI send the same request.
 */
using ProtoMatchThree;
using System;
using System.Collections.Generic;
public class HappyClearResult:ASteinUIBase {
	UnityEngine.GameObject mLeaveBtn;
	UILabel mContinueLabel;
	List<UILabel> mResultPigInfo=new List<UILabel>();
	ContainerWidget mMyRewardGrid;
	ContainerWidget mResultPlayerGrid;
	UnityEngine.GameObject mTittleObj;
	UnityEngine.GameObject mScoreTittleObj;
	UnityEngine.GameObject mRewardObj;
	UnityEngine.GameObject mNoReward;
	UnityEngine.GameObject mMailTipObj;
	C1795_MatchThreeResultNotifyMessage instanceResult;
	SteinTimer quitInstanceTimer;
	/// <summary>
	/// Seconds the countdown runs before the exit request is sent automatically.
	/// </summary>
	const float QUIT_WATI_TIME= 14f;
	/// <summary>
	/// Widgets are matched by GameObject name, and unknown names are ignored. RefreshResult reads
	/// every cached field, so all of them must be assembled before OnStart runs.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget) {
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name) {
		case "LeaveBtn":
			mLeaveBtn=widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick=(o) => {
				SendQuitInstanceMsg();
			};
			break;
		case "continueTip":
			mContinueLabel=(widget as SUILableWidget).lable;
			break;
		case "MyRewardGrid":
			mMyRewardGrid=widget as ContainerWidget;
			HappyClearGoodsItem HappyClearRewardItem=SteinGeneralUtils.EnsureComponent<HappyClearGoodsItem>(Module.LoadGameObject("RewardGoods"));
			mMyRewardGrid.SetPrefab(HappyClearRewardItem);
			break;
		case "ResultPlayerGrid":
			mResultPlayerGrid=widget as ContainerWidget;
			HappyClearResutlItem HappyClearResultPlayerItem=SteinGeneralUtils.EnsureComponent<HappyClearResutlItem>(Module.LoadGameObject("HappyClearResultItem"));
			mResultPlayerGrid.SetPrefab(HappyClearResultPlayerItem);
			break;
		case "Tittle":
			mTittleObj=widget.widgetGo;
			break;
		case "ScoreTittle":
			mScoreTittleObj=widget.widgetGo;
			// Needs at least four children under ScoreTittle. Their labels fill mResultPigInfo in
			// child order, and RefreshResult indexes positions 0 to 3.
			for(int i=0; i<4; i++) {
				mResultPigInfo.Add(mScoreTittleObj.transform.GetChild(i).GetComponent<UILabel>());
			}
			break;
		case "Reward":
			mRewardObj=widget.widgetGo;
			break;
		case "MailTip":
			mMailTipObj=widget.widgetGo;
			break;
		case "NoReward":
			mNoReward=widget.widgetGo;
			break;
		default:
			break;
		}
	}
	protected override void ManualAssembleUI() {
		base.ManualAssembleUI();
	}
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
	public override bool FullScreen {
		get {
			return true;
		}
	}
	public override void OnStart(object param) {
		instanceResult=param as C1795_MatchThreeResultNotifyMessage;
		// Sorts the message's own list in place by ascending rankId, so rank 1 becomes the first
		// grid row.
		instanceResult.resultItems.Sort((ProtoMatchThree.RoleRankResultItem a,ProtoMatchThree.RoleRankResultItem b) => {
			return a.rankId.CompareTo(b.rankId);
		}); 
		SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
		RefreshResult();
		StartTickDown();
	}
	void DelayShowReward() {
		mRewardObj.SetActive(true);
	}
	void DelayShowScoreTittle() {
		mScoreTittleObj.SetActive(true);
	}
	void RefreshResult() {
		// Labels are filled in reverse: label 0 shows scoreInfo[3] and label 3 shows scoreInfo[0],
		// so scoreInfo needs at least four entries.
		mResultPigInfo[0].text=string.Format(ManualLangCommon.GetString(1001153),instanceResult.scoreInfo[3].value);
		mResultPigInfo[1].text=string.Format(ManualLangCommon.GetString(1001154),instanceResult.scoreInfo[2].value);
		mResultPigInfo[2].text=string.Format(ManualLangCommon.GetString(1001155),instanceResult.scoreInfo[1].value);
		mResultPigInfo[3].text=string.Format(ManualLangCommon.GetString(1001156),instanceResult.scoreInfo[0].value);
		mMyRewardGrid.container.Clear();
		// The mail tip appears only when the item converts to at least one cell. A null item or an
		// empty cell list shows NoReward instead.
		if(instanceResult.item!=null) {
			List<ItemCell> itemcell=CommonTools.GetItemCell(instanceResult.item);
			mMyRewardGrid.SetContents(itemcell.ToArray(),-1);
			if(itemcell.Count>0) {
				mMailTipObj.SetActive(true);
				mNoReward.SetActive(false);
			} else {
				mMailTipObj.SetActive(false);
				mNoReward.SetActive(true);
			}
		} else {
			mMailTipObj.SetActive(false);
			mNoReward.SetActive(true);
		}
		mResultPlayerGrid.container.Clear();
		if(instanceResult.resultItems!=null) {
			mResultPlayerGrid.SetContents(instanceResult.resultItems.ToArray(),-1);
			mResultPlayerGrid.container.Reposition();
		}
		// The UIGrid is disabled after Reposition so the laid-out y positions stay fixed while the
		// rows are tweened.
		mResultPlayerGrid.widgetGo.GetComponent<UIGrid>().enabled=false;
		// Each row jumps to x = -1500 and slides to x = 0 over 0.35 s with a delay of i*0.35 +
		// 0.7. Row 0 starts at 0.7 s and row 2 at 1.4 s, so each row starts as the previous one
		// finishes.
		for(int i=0; i<mResultPlayerGrid.container.Count; i++) {
			UnityEngine.Transform item=mResultPlayerGrid.container.GetItem(i).transform;
			item.localPosition=new UnityEngine.Vector3(-1500f,item.localPosition.y,0f);
			UnityEngine.Vector3 to=new UnityEngine.Vector3(0f,item.localPosition.y,0f);
			iTween.MoveTo(item.gameObject,iTween.Hash("position",to,"islocal",true,"time",0.35f,"delay",(float)i*0.35f+0.7f));
		}
		mTittleObj.transform.localPosition=UnityEngine.Vector3.zero;
		iTween.MoveTo(mTittleObj,iTween.Hash("position",UnityEngine.Vector3.up*260f,"islocal",true,"time",0.5f));
		// The title rises 260 units over 0.5 s. The score block appears when that finishes, and
		// the reward block at 2.5 s. Invoke looks these methods up by name string, so renaming
		// them breaks the reveal.
		mRewardObj.SetActive(false);
		mScoreTittleObj.SetActive(false);
		this.Invoke("DelayShowScoreTittle",0.5f);
		this.Invoke("DelayShowReward",2.5f);
		// Finds the local player's row by comparing roleId as a string with RolePlayer.RoleId,
		// then writes the localized rank text into its mUp label.
		if(instanceResult.rankId>0) {
			foreach(ASUIItemBase item in mResultPlayerGrid.container.itemList) {
				HappyClearResutlItem resultItem=item as HappyClearResutlItem;
				if(resultItem.pRoleResultItem.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)) {
					resultItem.mUp.text=string.Format(ManualLangCommon.GetString(99139),instanceResult.rankId);
				}
			}
		}
	}
	/// <summary>
	/// Stops path movement and auto-fight and closes the HappyClear module UI before this panel
	/// opens.
	/// </summary>
	public override void OnOpenBegin() {
		RoleCharacter.GetInstance().StopPathMove();
		AutoFightManager.GetInst().SetAutoFightState(false,false);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineHappyClear.MODULE_ID,1,null);
	}
	public override void OnOpenComplete() {
		base.OnOpenComplete();
		if(instanceResult==null) {
			return;
		}
		// The sound plays only when OnStart has stored a result.
		UIFuncAudioManager.GetInstance().Play(216);
	}
	public override void OnCloseComplete() {
		base.OnCloseComplete();
	}
	/// <summary>
	/// Stopping the timer here keeps its Complete event from sending an exit after the panel stops.
	/// </summary>
	public override void OnStop(object param) {
		if(quitInstanceTimer!=null) {
			quitInstanceTimer.StopTimer();
		}
	}
	void StartTickDown() {
		if(quitInstanceTimer==null) {
			quitInstanceTimer=SteinTimer.GenerateCountDownTimer();
		}
		// The timer is reused across starts. Removing the handler before adding it keeps exactly
		// one subscription.
		quitInstanceTimer.OnSteinTimerEvent-=HandleOnQuitInstanceTimerEvent;
		quitInstanceTimer.OnSteinTimerEvent+=HandleOnQuitInstanceTimerEvent;
		quitInstanceTimer.StartTimer(QUIT_WATI_TIME,0f);
	}
	void HandleOnQuitInstanceTimerEvent(SteinTimerEvent eventType,float[] paramArray) {
		if(eventType==SteinTimerEvent.Complete)// quit scene if end timer.
		{
			SendQuitInstanceMsg();
		}
		else if(eventType==SteinTimerEvent.OnTick) {
			// Shows the remaining time with minutes, hours and days hidden, prefixed by the yellow
			// colour code and followed by localized string 14014.
			mContinueLabel.text=CommonTools.Yellow+StringUtils.GetTimeStr(quitInstanceTimer.LeftTime,isShowMimute: false,isShowDay: false,isShowHour: false)+ManualLangCommon.GetString(14014);
		}
	}
	public void OnOpenExtraRewardUI() {
		SendQuitInstanceMsg();
	}
	void SendQuitInstanceMsg() {
		// Sends an empty map-exit request as message 212, then closes this panel.
		ProtoMap.C0212_MapExitReqMessage msg=new ProtoMap.C0212_MapExitReqMessage();
		Albenor.Commons.Network.Notification notification=GameServerHelper.GetInstance().GetMessage(212);
		notification.SetData<ProtoMap.C0212_MapExitReqMessage>(msg);
		GameServerHelper.GetInstance().SendMessage(notification);
		SelfClose(null);
	}
}
