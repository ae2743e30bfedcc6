/*
 * Runs a wheel puzzle whose slots sit 45 degrees apart. OnPostWidgetAssemble stores the named
 * widgets, and OnStart uses them to build a scrambled wheel and an ordered reference wheel, then
 * starts an optional countdown. A click on the wheel background becomes a slot index by its angle.
 * The first click highlights a slot, and the second swaps the two cards in the scene, in cardObjs
 * and in posIndexes, which must stay aligned slot for slot. After each swap a cyclic order opens
 * the game-over screen as a success, while the timer's end opens it with the timeout result.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoCasualGames;

//大转盘旋转法

public class QuestTransTextureUI : ASteinUIBase {
	GameObject cardListObj;
	GameObject smallCardListObj;
	UILabel countDownLbl;
	GameObject cardTemplate;
	GameObject smallCardTemplate;
	UILabel cardNameLbl;
	int gameid;
	bool fromOrgan;
	OrganGame organGame;
	/// <summary>
	/// Refers to the same list as the puzzle detail's indexes, so swaps reorder that list in place;
	/// entry n is the piece shown in slot n.
	/// </summary>
	List<int> posIndexes;
	/// <summary>
	/// Cards of the scrambled wheel only, ordered by slot.
	/// </summary>
	List<GameObject> cardObjs;

	/// <summary>
	/// Slot picked by the first click, or -1 while none waits for a swap partner.
	/// </summary>
	int pressIndex = -1;
	SteinTimer mTimer;
	GameObject succSptObj;

	bool alwaysSucc;

	/// <summary>
	/// A null param returns before any card is built or any timer is started.
	/// </summary>
	public override void OnStart (object param = null)
	{
		if(param == null){
			return;
		}
		CausualGameInfo info = param as CausualGameInfo;
		alwaysSucc = info.mDetail.timeoutMeansSuccess;
		cardNameLbl.text = info.mDetail.puzzlePicItem.name;
		gameid = info.mDetail.id;
		fromOrgan = info.mDetail.fromOrgan;
		organGame = info.mOrgan;
		posIndexes = info.mDetail.puzzlePicItem.indexes;
		// Scrambled wheel: slot n shows icon resId + indexes[n]. This call also rebuilds cardObjs.
		SetCard(info.mDetail.puzzlePicItem.resId,
		        info.mDetail.puzzlePicItem.indexes,
		        cardListObj,
		        cardTemplate,
		        true);

		// Reference wheel: slot n shows icon resId + n, in plain slot order.
		SetCard(info.mDetail.puzzlePicItem.resId,
		        info.mDetail.puzzlePicItem.indexes,
		        smallCardListObj,
		        smallCardTemplate,
		        false);
		if(info.mDetail.countdown > 0){
			if(mTimer == null){
				mTimer = SteinTimer.GenerateCountDownTimer();
			}
			// Removing before adding keeps a reused timer from holding the handler twice when
			// OnStart runs again.
			mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
			mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
			mTimer.StartTimer(info.mDetail.countdown,0);
		}
		// Hides the other UI while the puzzle is open; OnStop shows it again.
		CommonTools.ShowOrHideUI(false);
	}
	

	void HandleOnSteinTimerEvent (SteinTimerEvent eventType, float[] paramArray)
	{
		if(eventType == SteinTimerEvent.ON_STEIN_TIMER_BEGIN){
			countDownLbl.text = string.Format(ManualLangCommon.GetString(392),(int)paramArray[0]);
		}else if(eventType == SteinTimerEvent.ON_STEIN_TIMER_END){
			QuestGameOverStr str = new QuestGameOverStr();
			str.questId = gameid;
			str.fromOrgan = fromOrgan;
			str.organGame = organGame;
			// With alwaysSucc the timeout counts as success (finishState 1), otherwise as failure
			// (finishState 0).
			str.titleInfo = ManualLangCommon.GetString(alwaysSucc?68000:68001);
			str.finishState = alwaysSucc?1:0;
			if(alwaysSucc){
				str.tipsInfo = ManualLangCommon.GetString(68007); 
			} else {
				str.tipsInfo = ManualLangCommon.GetString(str.finishState == 1?68002:68003); 
			}

			Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver,str);
		}
	}
	
	public override void OnOpenBegin ()
	{
		
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}

	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		// OnStart dereferences these fields, so the widgets must be assembled before it runs.
		switch(widget.data.type){
		case SteinUIWidgetType.RESOURCE_ICON:
			switch(widget.widgetGo.name){
			case "CardList":
				cardListObj = widget.widgetGo;
				break;
			case "CardTemplate":
				cardTemplate = widget.widgetGo;
				break;
			case "SmallCardList":
				smallCardListObj = widget.widgetGo;
				break;
			case "SmallCardTemplate":
				smallCardTemplate = widget.widgetGo;
				break;
			case "runeBgSpt":
				// Clicks land on the wheel background, not on single cards; CardIconOnClick finds
				// the slot from the click position.
				UIEventListener.Get(widget.widgetGo).onClick = CardIconOnClick;
				break;
			case "succSpt":
				succSptObj = widget.widgetGo;
				break;
			}
			break;
		case SteinUIWidgetType.LABLE:
			switch(widget.widgetGo.name){
			
			case "countNum":
				countDownLbl = (widget as SUILableWidget).lable;
				break;
			case "cardNameLbl":
				cardNameLbl = (widget as SUILableWidget).lable;
				break;
			}
			break;
		}
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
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
	
	public override void OnStop (object param = null)
	{
		CommonTools.ShowOrHideUI(true);
	}

	/// <summary>
	/// Clears parentObj, then adds one copy of tempObj per entry at the wheel centre. Copy n is
	/// turned n*45 degrees clockwise so it covers slot n, and it is named after its slot. Its first
	/// child, which marks the selected card, starts hidden.
	/// </summary>
	void SetCard(int stratIconid,List<int> indexes,GameObject parentObj,GameObject tempObj,bool isWrong){
		int i = 0;
		if(isWrong){
			cardObjs = new List<GameObject>();

		}
		// Detaching drops childCount at once, since Destroy takes effect later, so index i keeps
		// pointing at the next child to remove.
		while(i < parentObj.transform.childCount){
			Transform child = parentObj.transform.GetChild(i);
			if(child != null){
				child.parent = null;
				GameObject.Destroy(child.gameObject);
			} else {
				i++;
			}

		}
		for(int n = 0;n< indexes.Count;n++){
			GameObject obj = GameObject.Instantiate<GameObject>(tempObj);
			obj.transform.parent = parentObj.transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			obj.transform.localRotation = Quaternion.Euler(0,0,-n * 45);
			obj.name = n.ToString();
			obj.transform.GetChild(0).gameObject.SetActive(false);
			if(isWrong){
				obj.transform.Find("Sprite").GetComponent<UIIcon>().IconID = stratIconid + indexes[n];
				cardObjs.Add(obj);
			} else {
				obj.transform.Find("Sprite").GetComponent<UIIcon>().IconID = stratIconid + n;
			}
		}
	}


	void CardIconOnClick(GameObject go){
		// Converts the click into the background's local space, so the offset is measured from the
		// wheel centre.
		Vector3 offsetPos = go.transform.InverseTransformPoint(UICamera.mainCamera.ScreenToWorldPoint(Input.mousePosition));

		// Atan2(x, y) measures clockwise from straight up; negative angles are moved into 0..360.
		double tempAngle = Mathf.Atan2(offsetPos.x,offsetPos.y)*180f/3.14159;
		if(tempAngle < 0){
			tempAngle = (tempAngle) + 360;
		}
		// Adding 22.5 centres each 45-degree sector on its slot. A click at (1, 1) gives 67.5,
		// slot 1. A click at (-1, 0) gives 292.5, slot 6. An angle of 350 gives 372.5, which is 8
		// and wraps by % 8 to slot 0.
		int tempIndex = ((int)(tempAngle+22.5) / 45) % 8;
		if(tempIndex == pressIndex){
			return;
		}
		if(pressIndex != -1){
			cardObjs[pressIndex].transform.GetChild(0).gameObject.SetActive(false);
			// Each card is turned to the other's slot angle, then both lists swap the same entries
			// so cardObjs and posIndexes stay aligned.
			cardObjs[pressIndex].transform.localRotation = Quaternion.Euler(0,0,-tempIndex * 45);
			cardObjs[tempIndex].transform.localRotation = Quaternion.Euler(0,0,-pressIndex * 45);
			GameObject tempObj = cardObjs[pressIndex];
			cardObjs[pressIndex] = cardObjs[tempIndex];
			cardObjs[tempIndex] = tempObj;

			int tempPos = posIndexes[pressIndex];
			posIndexes[pressIndex] = posIndexes[tempIndex];
			posIndexes[tempIndex] = tempPos;

			pressIndex = -1;
			ValidateCardIsComplete();
		}else{
			pressIndex = tempIndex;
			cardObjs[pressIndex].transform.GetChild(0).gameObject.SetActive(true);
		}
	}



	struct CardStr{
		public GameObject go;
		public int icon;
	}

	/// <summary>
	/// Solved when each next slot holds the next piece, allowing a wrap from highest to lowest.
	/// With eight pieces, 3,4,5,6,7,0,1,2 passes because 7 - 0 = Count - 1, so any rotation of the
	/// ordered wheel counts. The first break returns with no effect.
	/// </summary>
	void ValidateCardIsComplete(){
		for(int i = 0;i<posIndexes.Count;i++){
			if(i == posIndexes.Count - 1){
				continue;
			}
			if(posIndexes[i] - posIndexes[i+1] == -1 || posIndexes[i] - posIndexes[i+1] == posIndexes.Count - 1){
				continue;
			}
			return;
		}

		// Detaching stops a later timeout from opening a second game-over screen.
		if(mTimer != null){
			mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
		}
		QuestGameOverStr str = new QuestGameOverStr();
		str.questId = gameid;
		str.fromOrgan = fromOrgan;
		str.organGame = organGame;
		str.titleInfo = ManualLangCommon.GetString(68000);
		str.tipsInfo = ManualLangCommon.GetString(68002);
		str.finishState = 1;
		Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver,str);
	}

	/// <summary>
	/// Ten steps 0.03 seconds apart. Each step turns succSptObj 3 degrees clockwise, shrinks its
	/// scale by 0.4 and shifts it 25.5 right: 30 degrees and 255 units in all.
	/// </summary>
	IEnumerator RotateSuccSpt(){
		for(int i = 0;i<10;i++){
			Vector3 vec = succSptObj.transform.localEulerAngles;
			succSptObj.transform.localRotation = Quaternion.Euler(vec - new Vector3(0,0,3));
			succSptObj.transform.localScale -= Vector3.one * 0.4f;
			succSptObj.transform.localPosition += new Vector3(25.5f,0,0);
			yield return new WaitForSeconds(0.03f);
		}
		yield return null;
	}


	void HandOnQuestCompleteEvent (SteinTimerEvent eventType, float[] paramArray)
	{
		if(eventType == (SteinTimerEvent.ON_STEIN_TIMER_END)){
			SendCompleteQuest();
		}
	}



	/// <summary>
	/// Reports the game id with message 1734, then closes this view.
	/// </summary>
	void SendCompleteQuest(){
		C1734_CasualGamesCompleteReqMessage reqMessage = new C1734_CasualGamesCompleteReqMessage();
		reqMessage.id = gameid;
		Notification msg = GameServerHelper.GetInstance().GetMessage(1734);
		msg.SetData<C1734_CasualGamesCompleteReqMessage>(reqMessage);
		GameServerHelper.GetInstance().SendMessage(msg);
		SelfClose();
	}


	

	public void CloseBtnOnClick(){
		SelfClose();
	}

	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
			// Keeps the timer from calling into this view after it closes.
			if(mTimer != null){
				mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
			}
	}

}
