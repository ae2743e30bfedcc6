/*
 * Runs a spot-the-difference mini game. Two copies of one picture are loaded side by side, and a
 * pair of clickable hotspots is laid over them for each difference. OnPostWidgetAssemble must run
 * first, since OnStart fills the containers and labels it captures. OnStart then loads the picture
 * asynchronously, builds the hotspot pairs and starts the countdown. Clicking either hotspot of a
 * pair marks both, matched by their shared index name, and AddCount opens a success screen once
 * every pair is marked. If the countdown completes first, HandleOnSteinTimerEvent opens the
 * game-over screen instead, with the outcome set by the timeoutMeansSuccess flag.
 */
using System.Collections;
using System.Collections.Generic;
using ProtoCasualGames;
using Albenor.Commons.Bundles;
using Albenor.Commons.Network;
using UnityEngine;
using LormeZa;

public class QuestFindDifferentUI : ASteinUIBase
{
	private GameObject firstObj;
	private GameObject secondObj;
	private GameObject differentTemplate;
	private UILabel countDownLbl;
	private UILabel processLbl;
	
	/// <summary>
	/// Number of difference pairs, taken from the item list in OnStart; curDifferentNum counts the
	/// marked pairs and is clamped to this value.
	/// </summary>
	private int totalDifferentNum;
	private int curDifferentNum;
	private int questid;
	/// <summary>
	/// fromOrgan and organGame are only copied into the game-over payloads built in
	/// HandleOnSteinTimerEvent and AddCount.
	/// </summary>
	private bool fromOrgan;
	private OrganGame organGame;
	private GameObject succSptObj;        //通关后的动画
	private GameObject starObj;           //星星控件
	private SteinTimer mTimer;
	private bool alwaysSucc;//到时间直接算成功
	
	private UIProgressBar timeBar;
	/// <summary>
	/// Countdown length as given in OnStart, used as the denominator of the time bar's fill.
	/// </summary>
	private float totalTime;
	
	public override void OnStart (object param=null)
	{
		// Without a payload nothing is built and no timer is started, so the screen stays empty.
		if(param == null)
		{
			return;
		}
		
		CausualGameInfo info=param as CausualGameInfo;
		// The picture is requested by a path built from the item's resId. The callback may arrive
		// after the UI has closed, so it only instantiates when this UI is still open.
		BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Sprite.ToString() + "/" + "SmallGameszc" + info.mDetail.findingFaultItem.resId).OnCallback(
			(r) =>
			{
				if(!string.IsNullOrEmpty(r.Error))
				{
					Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}","SmallGameszc" + info.mDetail.findingFaultItem.resId, r.Error);
					return;
				}
				if(base.Module.GetOpennedUi(mUIIndex) == null)
				{
					return;
				}
				
				// One clone goes under each side's container. Their clone names are not a bare
				// index, so the name matching in the click handlers does not pick them up.
				GameObject go = GameObject.Instantiate(r.Result);
				GameObject go2 = GameObject.Instantiate(r.Result);
				
				go.transform.parent = firstObj.transform;
				go.transform.localScale = UnityEngine.Vector3.one;
				go.transform.localPosition = Vector3.zero;
				
				go2.transform.parent = secondObj.transform;
				go2.transform.localScale = UnityEngine.Vector3.one;
				go2.transform.localPosition = Vector3.zero;
			}				);
		
		
		alwaysSucc = info.mDetail.timeoutMeansSuccess;
		questid = info.mDetail.id;
		fromOrgan = info.mDetail.fromOrgan;
		organGame = info.mOrgan;
		totalDifferentNum = info.mDetail.findingFaultItem.items.Count;
		// The progress label starts at zero of the total, for example "0/5" for five items.
		processLbl.text = string.Format("{0}/{1}", 0, totalDifferentNum);
		
		curDifferentNum=0;
		for(int i=0;i<info.mDetail.findingFaultItem.items.Count;++i)
		{
			// The item's left flag decides which side shows the real icon, and i becomes the name
			// of both hotspots of the pair.
			AddDifferentTexture(info.mDetail.findingFaultItem.items[i], info.mDetail.findingFaultItem.items[i].left ,i);
		}

        // The timer is created once per instance and reused. The handler is subscribed on every
        // start, once only.
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
        }
        mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
        mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
        // A countdown of zero or less starts no timer in this call and leaves totalTime as it was.
        if (info.mDetail.countdown>0)
		{
           mTimer.StartTimer(info.mDetail.countdown, 0.2f);
		   totalTime = info.mDetail.countdown;
        }
		
		// Hides other UI while the game is open; OnStop shows it again.
		CommonTools.ShowOrHideUI(false);
		
		// All three progress stars start greyed.
		for(int i=0;i<3;++i)
		{
			ColorUtils.GraySprite(starObj.transform.GetChild(i).GetComponent<UISprite>() , true);
		}
	}

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}
	private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		// On each tick paramArray[0] is shown truncated by the int cast, so 12.8 shows as 12, and
		// is divided by totalTime for the bar: 15 of 60 gives a fill of 0.25.
		if (eventType == SteinTimerEvent.Tick) 
		{
			// TickEvent	
			countDownLbl.text=string.Format(ManualLangCommon.GetString(392),(int)paramArray[0]);
			timeBar.value = paramArray[0]/totalTime;
		} 
		else if (eventType == SteinTimerEvent.Complete) 
		{
			// With alwaysSucc set, the title and tip use the success entries and finishState is 1.
			// Without it, finishState is 0 and the tip either says all were found or is formatted
			// with curDifferentNum to show how many were.
			QuestGameOverStr str = new QuestGameOverStr();
			str.questId = questid;
			str.fromOrgan = fromOrgan;
			str.organGame = organGame;
			str.titleInfo = ManualLangCommon.GetString(alwaysSucc?68000:68004);
			if(alwaysSucc){
				str.tipsInfo = ManualLangCommon.GetString(68007);
			}
			else
			{
			    str.tipsInfo = curDifferentNum >= totalDifferentNum ? ManualLangCommon.GetString(68005) : string.Format(ManualLangCommon.GetString(68006),curDifferentNum);
			}
			str.finishState = alwaysSucc ? 1 : 0;
			// AddCount unsubscribes this handler when the last pair is found, so a later timer
			// completion cannot open a second game-over screen for the same game.
			base.Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, str);
		}
	}
	
	/// <summary>
	/// Builds one hotspot pair from the shared template at the item's x and y on both sides, both
	/// named by index, each with its "select" marker hidden.
	/// </summary>
	private void AddDifferentTexture(CasualGamesFaultItem item, bool left, int index)
	{
		GameObject firstgo = GameObject.Instantiate(differentTemplate);
		firstgo.transform.parent = firstObj.transform;
		firstgo.transform.localScale = Vector3.one;
		firstgo.transform.localPosition=new Vector3(item.x,item.y);
		firstgo.transform.Find("select").gameObject.SetActive(false);
		firstgo.name = index.ToString();

		GameObject secondgo = GameObject.Instantiate(differentTemplate);
		secondgo.transform.parent = secondObj.transform;
		secondgo.transform.localScale = Vector3.one;
		secondgo.transform.localPosition=new Vector3(item.x,item.y);
		secondgo.transform.Find("select").gameObject.SetActive(false);
		secondgo.name = index.ToString();

		UISprite firstSprite = firstgo.transform.Find("icon").GetComponent<UISprite>();
		UISprite secondSprite = secondgo.transform.Find("icon").GetComponent<UISprite>();
				
		// Only the side chosen by left shows the item's icon at native size, and the other side
		// gets sprite "0". Both widgets then copy that icon's size, so the two hotspots have the
		// same clickable area.
		if (left) {
			firstSprite.spriteName=item.resId.ToString();
			firstSprite.MakePixelPerfect();
					 
			secondSprite.spriteName="0";
			
			UIWidget firstWidget = firstgo.GetComponent<UIWidget>();
			firstWidget.width= firstSprite.width;
			firstWidget.height= firstSprite.height;
			
			UIWidget secondWidget = secondgo.GetComponent<UIWidget>();
			secondWidget.width = firstSprite.width;
			secondWidget.height = firstSprite.height;
			
		} else {
			secondSprite.spriteName=item.resId.ToString();
			secondSprite.MakePixelPerfect();
			
			firstSprite.spriteName="0";
			
			UIWidget secondWidget = secondgo.GetComponent<UIWidget>();
			secondWidget.width= secondSprite.width;
			secondWidget.height= secondSprite.height;
			
			UIWidget firstWidget = firstgo.GetComponent<UIWidget>();
			firstWidget.width = secondSprite.width;
			firstWidget.height = secondSprite.height;
		}
		
		// Resizes each collider to its widget, so the clickable area follows the sizes set above.
		NGUITools.UpdateWidgetCollider (firstgo, false);
		NGUITools.UpdateWidgetCollider (secondgo, false);
				
		// The two handlers differ only in which container they search for the partner hotspot.
		UIEventListener.Get(firstgo).onClick = LeftDifferentOnClick;
		UIEventListener.Get(secondgo).onClick = RightDifferentOnClick;
	}
	
	private void RightDifferentOnClick(GameObject go)
	{
		// A pair already marked is ignored, so repeat clicks on either side never count twice.
		if(go.transform.Find("select").gameObject.activeInHierarchy)
		{
			return;
		}
		AddCount();
		Transform obj = go.transform.Find("select");
		obj.gameObject.SetActive(true);
		//通过名字查找
		for(int i=0;i<firstObj.transform.childCount;++i)
		{
			// The partner is the child of the other container with the same index name; the loop
			// does not stop at the first match.
			if(firstObj.transform.GetChild(i).name.Equals(go.name))
			{
				Transform target = firstObj.transform.GetChild(i).Find("select");
				target.gameObject.SetActive(true);
			}
		}
	}
	
	private void LeftDifferentOnClick(GameObject go)
	{
		if(go.transform.Find("select").gameObject.activeInHierarchy)
		{
			return;
		}
		AddCount();
		Transform obj = go.transform.Find("select");
		obj.gameObject.SetActive(true);
		
		//通过名字查找
		for(int i=0;i<secondObj.transform.childCount;++i)
		{
			if(secondObj.transform.GetChild(i).name.Equals(go.name))
			{
				Transform target = secondObj.transform.GetChild(i).Find("select");
				target.gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Counts one found pair, refreshes the label and stars, and ends the game on the last one.
	/// With five items, the fifth call reaches 5 &gt;= 5, opens the success screen, and the label
	/// then reads "5/5".
	/// </summary>
	private void AddCount()
	{
		curDifferentNum++;
		if(curDifferentNum >= totalDifferentNum)
		{
			// Unsubscribing here keeps a later timer completion from opening another game-over
			// screen.
			mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
			curDifferentNum = totalDifferentNum;
			QuestGameOverStr str = new QuestGameOverStr();
			str.questId = questid;
			str.fromOrgan = fromOrgan;
			str.organGame = organGame;
			str.titleInfo = ManualLangCommon.GetString(68000);
			str.tipsInfo = string.Format(ManualLangCommon.GetString(68005),totalDifferentNum);
			str.finishState = 1;
			base.Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, str);
		}
		processLbl.text = string.Format("{0}/{1}",curDifferentNum, totalDifferentNum);
		
		// Stars below index curDifferentNum are lit and those from it upward stay grey. With three
		// or more finds all three are lit.
		for(int i=0;i<3;++i)
		{
			ColorUtils.GraySprite(starObj.transform.GetChild(i).GetComponent<UISprite>() , i >= curDifferentNum);
		}
	}
	
	private IEnumerator RotateSuccSpt()
	{
		//成功特效：旋转，缩小，位移
		for(int i=0;i<10;++i)
		{
			Vector3 vec = succSptObj.transform.localEulerAngles;
			succSptObj.transform.localRotation = Quaternion.Euler (vec-new Vector3(0f,0f,3f));
			succSptObj.transform.localScale-=Vector3.one*0.4f;//缩小
			succSptObj.transform.localPosition +=new Vector3(25.5f,0f,0f);
			yield return new WaitForSeconds(0.03f);
		}
		yield return null;
	}

    private void HandOnQuestCompleteEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.Complete)
        {
			SendCompleteQuest();
		}
    }
	
	public void CloseBtnOnClick()
	{
		SelfClose(null);
	}
	
	public override void OnOpenBegin ()
	{
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}
	
	/// <summary>
	/// Captures containers and labels by widget name as the layout is assembled. OnStart relies on
	/// firstObj, secondObj, differentTemplate, processLbl and starObj, and the tick handler relies
	/// on timeBar and countDownLbl.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.data.type)
		{
		case SteinUIWidgetType.Container:
			switch(widget.widgetGo.name)
			{
			case "first":
				firstObj = widget.widgetGo;
				break;
			case "second":
				secondObj = widget.widgetGo;
				break;
			case "DifferentItem":
				differentTemplate = widget.widgetGo;
				break;
			case "succSpt":
				succSptObj = widget.widgetGo;
				break;
			case "timeProgress":
				timeBar = widget.widgetGo.GetComponent<UIProgressBar>();
				break;
			case "processStar":
				starObj = widget.widgetGo;
				break;
			default:
				break;
			}
			break;
		case SteinUIWidgetType.Lable:
			switch(widget.widgetGo.name)
			{
			case "countNum":
				countDownLbl = (widget as SUILableWidget).lable;
				break;
			case "processLbl":
				processLbl = (widget as SUILableWidget).lable;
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
	
	/// <summary>
	/// Restores the UI hidden in OnStart.
	/// </summary>
	public override void OnStop (object param = null)
	{
		CommonTools.ShowOrHideUI(true);
	}

	/// <summary>
	/// Removing the handler keeps a timer that is still running from updating or ending this closed
	/// screen.
	/// </summary>
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
		if(mTimer != null)
		{
 			mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
		}
	}
	
	//发送完成小游戏
	private void SendCompleteQuest()
	{
		C1734_CasualGamesCompleteReqMessage req = new C1734_CasualGamesCompleteReqMessage();
		req.id = questid;
		Notification msg = GameServerHelper.GetInstance().GetMessage(1734);
		msg.SetData(req);
		GameServerHelper.GetInstance().SendMessage(msg);
		SelfClose(null);
	}

}
