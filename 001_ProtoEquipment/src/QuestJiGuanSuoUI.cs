/*
 * Runs a timed lock-picking mini-game: the player drags to turn a key dial and must line it up, in
 * a set order, with lock positions read as digits from the quest's puzzle string. OnStart loads
 * the quest data, fills the order grid and starts a countdown timer, and Update checks the dial
 * angle each frame, moving curLockIndex on at each match. Clearing every lock, or the countdown
 * ending, leads to PlayResult, which shows the outcome and uses Invoke to call CloseBtnOnClick;
 * that method sends a completion message only on success, then closes. The timer handler is added
 * in OnStart and removed on completion, on close and in OnCloseComplete.
 */
using System.Reflection;
using System;
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;

using ProtoCasualGames;
using ProtoSkill;

using ProtoPlayer;
using ProtoShop;

using UnityStandardAssets.ImageEffects;

public class QuestJiGuanSuoUI : ASteinUIBase
{
	private GameObject mTitle;
	private ContainerWidget orderGrid;
	private UIProgressBar timeProgressBar;
	private UILabel countDownLbl;
	private GameObject wordListObj;
	private GameObject di1; // 锁头圆盘
	private GameObject di3; // 钥匙旋转
	private GameObject tipsArrow;
	private UILabel mTipLabel;
	private UILabel mSuccessLabel;
	private UILabel mFailLabel;
	private UILabel mHintLabel;
	private UILabel mNameLabel;
	private SteinTimer mTimer;

	/// <summary>
	/// Countdown length from the quest data, kept so the timer handler can turn the time left into
	/// a 0..1 progress value.
	/// </summary>
	private float totalTime = 0;
	/// <summary>
	/// Lock digits in the order they must be opened, parsed from the puzzle string; it is null
	/// until OnStart runs with data.
	/// </summary>
	private List<int> orderLockIndexes;
	/// <summary>
	/// Last pointer position, in the drag widget's local space; each drag step measures its angle
	/// change from this point.
	/// </summary>
	public Vector3 mousePos = Vector3.zero;
	/// <summary>
	/// Position in orderLockIndexes of the next lock to open; it equals Count once every lock is
	/// open.
	/// </summary>
	private int curLockIndex = 0;

	private GameObject di3EffObj;
	private ParticleEffectProxy di3EffProxy;

	private GameObject mEffectObj;
	private ParticleEffectProxy mBGEffect;
	private ParticleEffectProxy mBGEffect1;

	private GameObject mSuccessEffectObj;
	private ParticleEffectProxy mSuccessEffect;

	private bool playGuide;
	private string desTips;
	/// <summary>
	/// When true, the countdown running out counts as a success and not a failure.
	/// </summary>
	private bool alwaysSucc;
	private bool mIsSuccess = false;
	private bool fromeOrgan = false;
	private int mQuestID = 0;

	private GameObject mCloseFulltBtn;

	private GameObject mBody;
	private GameObject mSmallCompass;
	private GameObject mCompass;

	private TweenScale mCompassTx;

	/// <summary>
	/// Called once for each assembled widget; it caches each widget by its GameObject name and
	/// wires the close button and the drag handlers, so the fields stay null if a named widget is
	/// absent.
	/// </summary>
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);

		switch (widget.widgetGo.name) {
		case "WordList":
			wordListObj = widget.widgetGo;
			break;
		case "Compass":
			mCompass = widget.widgetGo;
			break;
		case "CompassTx":
			mCompassTx = widget.widgetGo.GetComponent<TweenScale>();
			break;
		case "CloseFulltBtn":
			mCloseFulltBtn = widget.widgetGo;
			UIEventListener.Get(mCloseFulltBtn).onClick = (GameObject o) => {
				CloseBtnOnClick();
			};
			break;
		case "Body":
			mBody = widget.widgetGo;
			break;
		case "SmallCompass":
			mSmallCompass = widget.widgetGo;
			break;
		case "Title":
			mTitle = widget.widgetGo;
			break;
		case "TimeProgress":
		{
			timeProgressBar = widget.widgetGo.GetComponent <UIProgressBar>();
		}
			break;
		case "OrderGrid":
		{
			orderGrid = widget as ContainerWidget;
		}
			break;
		case "Circle":
			di1 = widget.widgetGo;
			break;
		case "di3":
			di3 = widget.widgetGo;
			break;
		case "di3Eff":
			di3EffObj = widget.widgetGo;
			break;
		case "drag":
		{
			UIEventListener.Get(widget.widgetGo).onDrag = LockOnDrag;
			UIEventListener.Get(widget.widgetGo).onDragStart = LockOnDragStart;
			UIEventListener.Get(widget.widgetGo).onDragEnd = LockOnDragEnd;
		}
			break;
		case "TipsArrow":
			tipsArrow = widget.widgetGo;
			break;
		case "tips":
		{
			mTipLabel = widget.widgetGo.GetComponent <UILabel>();
		}
			break;
		case "countNum":
		{
			countDownLbl = widget.widgetGo.GetComponent <UILabel>();
		}
			break;
		case "Success"://成功不解释
		{
			mSuccessLabel = widget.widgetGo.GetComponent <UILabel>();
		}
			break;
		case "Fail"://失败不解释
		{
			mFailLabel = widget.widgetGo.GetComponent <UILabel>();
		}
			break;
		case "Hint"://提示文本
		{
			mHintLabel = widget.widgetGo.GetComponent <UILabel>();
		}
			break;
		case "Name"://锁名称
		{
			mNameLabel = widget.widgetGo.GetComponent <UILabel>();
		}
			break;

		case "Effect":
		{
			mEffectObj = widget.widgetGo;
		}
			break;

		case "SuccessEffect":
		{
			mSuccessEffectObj = widget.widgetGo;
		}
			break;
		}
	}

	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI (); 

		// Uses orderGrid as cached by OnPostWidgetAssemble, so the grid must have been assembled
		// first.
		var go = Module.LoadGameObject("OrderItem");
		var orderItem = go.EnsureComponent<JiGuanSuoTemplate>();
		orderGrid.SetPrefab(orderItem);
	}

	public override string DefaultLayer {
		get {
			return "main";
		}
	}

	public override string Displayer   {
		get {
			return "Main";
		}
	}

	public override bool FullScreen {
		get {
			return true;
		}
	}

	public override void OnStop(object param = null)
	{
		// Brings back the UI that OnStart hides with ShowOrHideUI(false).
		CommonTools.ShowOrHideUI(true);
	}

	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();

		if (di3EffProxy != null) 
		{
			di3EffProxy.Terminate ();
			di3EffProxy = null;
		}
		if (mTimer != null) 
		{
			mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
		}
		if (mBGEffect != null) 
		{
			mBGEffect.Terminate ();
			mBGEffect = null;
		}

	}

	public override void OnOpenBegin ()
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
		if (playGuide) 
		{
			mTipLabel.gameObject.SetActive (true);
			ShowPlayerGuide ();
		} 
		else 
		{
			mTipLabel.gameObject.SetActive (false);
		}
	}

	public override void OnStart (object param = null)
	{
		// The rotation tweens and result labels are reset before the null check, so opening with
		// no data still leaves a clean screen but starts no timer or puzzle.
		TweenRotation tween = wordListObj.GetComponent<TweenRotation>();
		tween.ResetToBeginning();
		tween.enabled = false;
		tween = di1.GetComponent<TweenRotation>();
		tween.ResetToBeginning();
		tween.enabled = false;
		mSuccessLabel.gameObject.SetActive (false);
		mFailLabel.gameObject.SetActive (false);
		mHintLabel.gameObject.SetActive (false);
		mNameLabel.gameObject.SetActive (false);
		mTitle.SetActive (true);

		if (param == null)
			return;
		
		CommonTools.ShowOrHideUI(false);

		CausualGameInfo info = param as CausualGameInfo;
		mQuestID = info.mDetail.id;
		fromeOrgan = info.mDetail.fromOrgan;
		alwaysSucc = info.mDetail.timeoutMeansSuccess;
		totalTime = info.mDetail.countdown;
		desTips = ManualLangCommon.GetString (75003, false);
		mNameLabel.text = info.mDetail.successInfo;
		if (mTimer == null) {
			mTimer = SteinTimer.GenerateCountDownTimer ();
		}
		// Removing the handler before adding it keeps a reused timer from calling the handler
		// twice when the screen opens again.
		mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
		mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
		mTimer.StartTimer (info.mDetail.countdown, 0);
		countDownLbl.text = totalTime.ToString();
		timeProgressBar.gameObject.SetActive (true);

		SetOrderContents (info.mDetail.puzzleLockData);

		PlayerGuideData dat = PlayerGuideManager.GetInstance ().GetPlayerGuide (2029, 1);
		// The guide plays only while the player's level is at or below the number parsed from the
		// guide entry's value; with no entry the arrow is hidden.
		if (dat != null && RoleCharacter.GetInstance ().RolePlayer.Level <= int.Parse (dat.value)) {
			playGuide = true;
		} else {
			playGuide = false;
			tipsArrow.SetActive (false);
		}
		// The close button inside the body is hidden when the game was opened from an organ.
		mBody.transform.Find("closeBtn").gameObject.SetActive(!fromeOrgan);
	}
	//锁芯顺序
	private void SetOrderContents(string puzzleLockData)
	{
		// Each character must be a single digit or int.Parse throws; an empty string leaves the
		// list empty and Update does nothing. Example: "317" adds locks 3, 1 and 7, in that order.
		char[] ca = puzzleLockData.ToCharArray ();
		orderLockIndexes = new List<int> ();
		for (int i = 0; i < ca.Length; i++)
		{
			int index = int.Parse (ca [i].ToString ());
			orderGrid.container.AddItem(index);
			orderLockIndexes.Add (index);
		}
		orderGrid.container.Reposition ();
	}

	private static Dictionary <string, int> bcx;

	private void Update()
	{
		if (orderLockIndexes == null || orderLockIndexes.Count <= 0)
			return;
		if (curLockIndex >= orderLockIndexes.Count)
			return;

		// The target angle puts lock n at (8 - n) * 45 degrees. Example: lock 3 gives 225, and a
		// dial at z = 45 gives b = (45 + 180) % 360 = 225, which matches.
		int a = (8 - orderLockIndexes[curLockIndex]) * 45;
		a = a % 360;
		// 当前指针的旋转角度
		float b = (di3.transform.localEulerAngles.z + 180) % 360;
		// A match is accepted within 5 degrees either way; the 355 test covers the wrap at 0/360,
		// as with a = 0 and b = 358.
		if (Mathf.Abs (a - b) <= 5 || Mathf.Abs (a - b) >= 355) 
		{
			ShowUnLockEff (orderLockIndexes [curLockIndex], curLockIndex);
			RefreshKey ();
			curLockIndex ++;
			// After the last lock the timer is stopped by ValidateIsComplete and the guide arrow
			// hidden; otherwise the guide moves on to the next lock.
			if (curLockIndex == orderLockIndexes.Count) {
				ValidateIsComplete ();
				tipsArrow.SetActive (false);
				return;
			}
			if (playGuide) {
				ShowPlayerGuide ();
				mTipLabel.gameObject.SetActive (false);
			}
		}
	}
	//开锁光flash效果
	private void ShowUnLockEff(int lockIndex, int index)
	{
		// Only one flash effect runs at a time: any earlier one is ended before a new one is built
		// on the flashed sprite.
		if (mBGEffect != null) 
		{
			mBGEffect.Terminate ();
		}
		mBGEffect = null;
		var sp = wordListObj.transform.Find (lockIndex.ToString ()).GetChild(0).GetComponent<UISprite>();
		sp.gameObject.SetActive (true);
		sp.transform.localScale = Vector3.one * 2;
		sp.gameObject.SetActive (true);
		sp.alpha = 1;
		if (mBGEffect == null) {
			mBGEffect = new ParticleEffectProxy(sp.gameObject);
		}
		mBGEffect.SetAttachToPanel(true);
		mBGEffect.SetScale(1f);
		mBGEffect.Play(26014.ToString(),false);

		// The sprite fades out over 0.5 s, and Lock runs at the same moment to switch a sprite
		// off.
		TweenAlpha.Begin (sp.gameObject, 0.5f, 0).style = UITweener.Style.Once;
		Invoke ("Lock", 0.5f);
	}

	private void Lock()
	{
		// Returns once curLockIndex has passed the last lock.
		if (curLockIndex >= orderLockIndexes.Count)
			return;
		int num = orderLockIndexes[curLockIndex];
		var sp = wordListObj.transform.Find (num.ToString ()).GetChild(0).GetComponent<UISprite>();
		sp.gameObject.SetActive (false);
	}
	//刷新锁键 色调
	private void RefreshKey()
	{
		// Lights the grid item at curLockIndex; Update calls this before it increments the index.
		var item = orderGrid.container.GetItem(curLockIndex) as JiGuanSuoTemplate;
		if (item == null)
		{
			return;
		}
		item.RefreshLight ();
	}

	//时间
	private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.CountDownTimeChanged) 
		{
			// The label shows the time left truncated to whole seconds, and the bar shows the time
			// left as a fraction of totalTime.
			int timeLeft = (int)mTimer.LeftTime;
			countDownLbl.text = timeLeft.ToString();
			timeProgressBar.value = mTimer.LeftTime/totalTime;
		} 
		else if (eventType == SteinTimerEvent.CountDownTimeEnd) 
		{
			timeProgressBar.gameObject.SetActive (false);
			// A timeout ends the game as a success only when alwaysSucc is set.
			PlayResult (alwaysSucc);
		}
	}

	//离开
	public void CloseBtnOnClick ()
	{
			
		// The completion request for mQuestID goes to the server only after a success; a failed or
		// timed-out game closes without it.
		if (mIsSuccess) 
		{
			C1734_CasualGamesCompleteReqMessage message = new C1734_CasualGamesCompleteReqMessage ();
			message.id = mQuestID;
			Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance ().GetMessage (1734);
			notification.SetData <C1734_CasualGamesCompleteReqMessage> (message);
			GameServerHelper.GetInstance ().SendMessage (notification);
			Camera cam = UICamera.currentCamera;
			cam.GetComponent<WaterWaveEffect> ().enabled = true;
		}
		if (mTimer != null) {
			mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
		}
		SelfClose ();
	}
	//验证完成状态
	private void ValidateIsComplete()
	{
		// Stopping the timer first keeps a late CountDownTimeEnd from calling PlayResult while the
		// 1.7 s spin and the 2 s delay before PlaySuccess are running.
		mTimer.StopTimer ();
		mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
		timeProgressBar.gameObject.SetActive (false);

		TweenRotation tween = wordListObj.GetComponent<TweenRotation>();
		tween.duration = 1.7f;
		tween.ResetToBeginning();
		tween.enabled = true;
		tween = di1.GetComponent<TweenRotation>();
		tween.duration = 1.7f;
		tween.ResetToBeginning();
		tween.enabled = true;
		Invoke ("PlaySuccess", 2f);
	}
	private void PlaySuccess()
	{
		PlayResult(true);
	}
	private void PlayResult(bool isSuccess)
	{
		// mIsSuccess is read later by CloseBtnOnClick to decide whether to report completion.
		mIsSuccess = isSuccess;
		mTitle.SetActive(false);
		timeProgressBar.gameObject.SetActive(false);
		TweenRotation tween = wordListObj.GetComponent<TweenRotation>();
		tween.enabled = false;
		tween = di1.GetComponent<TweenRotation>();
		tween.enabled = false;
		if (isSuccess) 
		{
			mNameLabel.gameObject.SetActive (true);
			TweenAlpha ta = mNameLabel.gameObject.GetComponent<TweenAlpha> ();
			ta.enabled = true;
			ta.ResetToBeginning ();

			mSuccessLabel.gameObject.SetActive (true);

			mBody.SetActive (false);
			mCloseFulltBtn.SetActive(true);
			mSuccessLabel.text = ManualLangCommon.GetString (68008, false);
			if (mSuccessEffect == null) 
			{
				mSuccessEffect = new ParticleEffectProxy(mSuccessEffectObj);
			}
			mSuccessEffect.SetAttachToPanel(true);
			mSuccessEffect.SetScale(1f);
			mSuccessEffect.Play(23362.ToString(),false);
				
			// The extra hint text is set only when the game counts a timeout as success; otherwise
			// it is empty.
			mHintLabel.text = alwaysSucc ? ManualLangCommon.GetString (68007, false) : string.Empty;
			CloseAgo ();
		} 
		else 
		{
			mFailLabel.gameObject.SetActive (true);
			mFailLabel.text = ManualLangCommon.GetString (68009, false);
			mHintLabel.text = ManualLangCommon.GetString (68003, false);
		}

		// Both outcomes close the screen on their own after 6 seconds, unless the player closes it
		// first.
		Invoke ("CloseBtnOnClick", 6);
	}

	/// <summary>
	/// Starts a three-step sequence: the compass effect plays, 0.5 s later the compass scale tween
	/// starts, and 1.5 s after that the large compass is swapped for the small one.
	/// </summary>
	public void CloseAgo()
	{
		if (mBGEffect1 == null) 
		{
			mBGEffect1 = new ParticleEffectProxy(mCompass);
		}
		mBGEffect1.SetAttachToPanel(true);
		mBGEffect1.SetScale(1f);
		mBGEffect1.Play(26013.ToString(),false);
		Invoke ("CloseAgoOne", 0.5f);
	}

	public void CloseAgoOne()
	{
		mCompassTx.enabled = true;
		Invoke ("CloseAgoTWo", 1.5f);
	}

	public void CloseAgoTWo()
	{
		mSmallCompass.SetActive (true);
		mCompass.SetActive (false);
		mSmallCompass.transform.Find ("Sprite").gameObject.SetActive (true);
	}
	//新手引导
	private void ShowPlayerGuide()
	{
		// Shows a looping fade-in on the target lock's highlight sprite so the player can see
		// which lock is next.
		var child = wordListObj.transform.Find(orderLockIndexes[curLockIndex].ToString()).GetChild(0);
		child.localScale = Vector3.one;
		child.GetComponent<UISprite>().alpha = 0;
		TweenAlpha ta = TweenAlpha.Begin(child.gameObject, 1f, 1f);
		ta.style = UITweener.Style.Loop;
		ta.enabled = true;
		child.gameObject.SetActive (true);
		TweenRotation tr = tipsArrow.transform.GetChild (0).GetComponent<TweenRotation> ();
		// The arrow sweeps from the dial's current angle to the target; if the target is larger,
		// 360 is taken off so the sweep always goes toward lower angles. Example: from 90 to lock
		// 7 gives 225, which becomes -135.
		tr.from = new Vector3 (0, 0, (360 + di3.transform.localEulerAngles.z) % 360);
		tr.to = new Vector3 (0, 0, (((8 - orderLockIndexes [curLockIndex]) * 45 + 180) % 360));
		if (tr.to.z > tr.from.z) {
			tr.to.z -= 360f;
		}
		tr.duration = 3f;
		tipsArrow.SetActive (true);
		// The hint text takes the character of desTips at the lock digit, so desTips must be
		// longer than the largest digit used.
		mTipLabel.text = string.Format (ManualLangCommon.GetString (75002, false), desTips.ToCharArray () [orderLockIndexes [curLockIndex]]);
	}

	//弹簧效果【双时锁】
	private void LockOnDragEnd(GameObject go)
	{
		AudioManager.GetInstance().CombatAudioManager.StopNpcSound();
		// The remainder is taken from di1's angle plus 180, mod 45, and di3 is turned to the
		// nearest 45-degree step. Example: a remainder of 30 turns it forward 15, and a remainder
		// of 10 turns it back 10.
		float value = (di1.transform.localEulerAngles.z + 180) % 45;
		if (value > 22.5f) {
			di3.transform.Rotate (Vector3.forward * (45 - value), Space.World);
		} else {
			di3.transform.Rotate (-Vector3.forward * value, Space.World);
		}
	}
	//转动
	private void LockOnDragStart(GameObject go)
	{
		mousePos = go.transform.InverseTransformPoint (UICamera.mainCamera.ScreenToWorldPoint (Input.mousePosition));
		AudioManager.GetInstance().CombatAudioManager.PlayNPCSound (998, true);
	}
	//滑动
	private void LockOnDrag(GameObject go, Vector2 delta)
	{
		Vector3 currentPos = go.transform.InverseTransformPoint (UICamera.mainCamera.ScreenToWorldPoint (Input.mousePosition));
		// Atan2 gives each point's angle about the widget's origin, and the dial turns by the
		// difference. A jump across ±180, such as 179 to -179, gives -358, which ends at the same
		// orientation as +2.
		float mouseAngle = Mathf.Atan2 (mousePos.y, mousePos.x) * 180.0f / Mathf.PI;
		float rotationAngle = Mathf.Atan2 (currentPos.y, currentPos.x) * 180.0f / Mathf.PI;
		di3.transform.Rotate (Vector3.forward * (rotationAngle - mouseAngle), Space.World);
		mousePos = currentPos;
	}
	private void LockOnPress(GameObject go, bool state)
	{

	}
}
