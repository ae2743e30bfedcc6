/*
 * Runs a grid puzzle of image tiles. OnStart reads the layout, the guide setting and the
 * countdown. OnStart and OnOpenComplete both load the picture asynchronously and, if the view is
 * still open, pass it to SetWordsContent, which builds one tile per entry in posIndex. Tiles swap
 * by two clicks or by dragging one onto another. WordClick tweens both tiles and swaps cardObjs,
 * posIndex and the tile names together; half a second later ValidateCardIsComplete checks that
 * slot i holds piece i. A solved grid shows the full picture and reports completion, while a
 * timeout opens the game-over screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons;
using Ionic.Zip;
using Albenor.Commons.Network;
using ProtoCasualGames;
using Albenor.Commons.Bundles;
using System.Text;

//旋转图块拼接的界面
public class QuestTransTextureUI2 : ASteinUIBase {
	UILabel countDownLbl;
	UITable wordListContainer;
	GameObject wordTemplate;
	int gameid;
	bool fromOrgan;
	OrganGame organGame;
	/// <summary>
	/// False while a swap tween runs; every input handler returns early then.
	/// </summary>
	bool canMove;
	GameObject succSptObj;
	UITexture rightTexture,rightTexture1;
	GameObject guideOffset;
	bool alwaysSucc;
	int textureWidth,textureHeight;
	string resid;
	/// <summary>
	/// Position of the selected tile when it was picked; swap tweens and failed drops send tiles
	/// here.
	/// </summary>
	Vector3 originalPos;
	int spriteWidth,spriteHeight;
	/// <summary>
	/// Tile being dragged; set until a failed drop or MoveEnd clears it, so only one drag runs at a
	/// time.
	/// </summary>
	GameObject dragObj;
	GameObject guideArrow,guideTips;
	bool playGuide;
	GameObject mBody,mCloseFulltBtn;

	List<GameObject> cardObjs;
	/// <summary>
	/// Refers to the detail's indexes list, so swaps reorder it in place; entry n is the piece
	/// shown in slot n.
	/// </summary>
	List<int> posIndex;
	int pressIndex = -1;
	int guideStartPosIndex,guideEndPosIndex;
	CausualGameInfo resp;
	SteinTimer mTimer;
	ParticleEffectProxy mPalyEffect;
	
	public override void OnStart (object param = null)
	{
		if(param == null){
			return;
		}
		canMove = true;
		resp = param as CausualGameInfo;
		posIndex = resp.mDetail.puzzlePicItem.indexes;
		gameid = resp.mDetail.id;
		fromOrgan = resp.mDetail.fromOrgan;
		organGame = resp.mOrgan;
		alwaysSucc = resp.mDetail.timeoutMeansSuccess;
		// textureWidth comes from row and is used as the column count below; textureHeight comes
		// from col and is used as the row count.
		textureWidth = resp.mDetail.puzzlePicItem.row;
		textureHeight = resp.mDetail.puzzlePicItem.col;
		resid = string.Format("zc{0}",resp.mDetail.puzzlePicItem.resId);
		wordListContainer.columns = textureWidth;
		PlayerGuideData data = PlayerGuideManager.GetInstance().GetPlayerGuide(2031,
		                                                                       1);
		// The guide plays only when guide entry 2031 exists and the player's level is at or below
		// the number in its value.
		if(data != null && RoleCharacter.GetInstance().RolePlayer.Level <= int.Parse(data.value)){
			playGuide = true;
		} else {
			playGuide = false;
		}
		guideArrow.SetActive(false);
		// Loads from the texture folder, while OnOpenComplete loads the same name from the sprite
		// folder. Each success rebuilds the tiles, so the later arrival is what is shown.
		IAsyncResult<Texture2D> res = BundleResources.GetResources().LoadAssetAsync<Texture2D>(SteinResType.TEXTURE.ToString() + "/" + resid);
		res.OnCallback(delegate(IAsyncResult<Texture2D> r) {
			if (!string.IsNullOrEmpty(r.Error))
			{
				Debug.LogWarningFormat("加载图片 [{0}] 失败.Error：{1}", resid, r.Error);
			}
			else
			{
				//检测开启状态
				UnityEngine.Object o = Module.GetOpennedUi(mUIIndex);
				// The load may finish after the view has closed; then nothing is built.
				if (o == null)
				{
					return;
				}
				SetWordsContent(textureWidth,textureHeight,r.Result);
			}
		});
		if(mTimer == null){
			mTimer = SteinTimer.GenerateCountDownTimer();
		}
		// Removing before adding keeps the handler from being attached twice to a reused timer.
		mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
		mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
		// With no countdown the label is hidden and the timer is never started.
		if(resp.mDetail.countdown > 0){
			mTimer.StartTimer(resp.mDetail.countdown,0);
		} else {
			countDownLbl.gameObject.SetActive(false);
		}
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
			str.titleInfo = ManualLangCommon.GetString(alwaysSucc?68000:68004);
			str.tipsInfo = ManualLangCommon.GetString(alwaysSucc?68007:68003);
			str.finishState = alwaysSucc?1:0;
			Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver,str);
		}
	}

	/// <summary>
	/// Discards earlier tiles, then clones wordTemplate once per slot. Each clone gets the whole
	/// picture with its piece's UV slice, a share of 512 by 512, a frame 30 larger, a tile-sized
	/// collider, and click and drag handlers.
	/// </summary>
	void SetWordsContent(int width,int height,Texture2D bg){
		int i = 0;
		cardObjs = new List<GameObject>();

		while(i < wordListContainer.gameObject.transform.childCount){
			Transform child = wordListContainer.gameObject.transform.GetChild(i);
			if(child != null){
				child.parent = null;
				GameObject.Destroy(child.gameObject);
			} else {
				i++;
			}
			
		}
		for(int n = 0;n< posIndex.Count;n++){
			GameObject obj = GameObject.Instantiate<GameObject>(wordTemplate);
			obj.transform.parent = wordListContainer.transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			obj.name = n.ToString();
			UITexture texture = obj.transform.Find("uitexture").GetComponent<UITexture>();
			texture.mainTexture = bg;
			for(int x = 0;x< width;x++){
				for(int y = 0;y < height;y++){
					// Pieces are numbered row by row from the top left, while UV y rises from the
					// bottom, hence height - y - 1. On a 3 by 3 grid, piece 5 is x 2, y 1, giving
					// rect (2/3, 1/3, 1/3, 1/3), the middle right slice. Piece 0 is x 0, y 2, the
					// top left.
					if(x + (height - y - 1) * width == posIndex[n]){
						texture.uvRect = new Rect((float)x/width,(float)y/height,1f/width,1f/height);
					}
				}
			}
				// Integer division: three columns give tiles 170 wide.
				texture.width = 512/width;
				texture.height = 512/height;

			UISprite spt = obj.transform.Find("select").GetComponent<UISprite>();
			spt.width = texture.width + 30;
			spt.height = texture.height + 30;
			obj.GetComponent<BoxCollider>().size = new Vector3(texture.width,texture.height);
			UIEventListener.Get(obj).onClick = WordClick;
			UIEventListener.Get(obj).onDrag = WordDrag;
			UIEventListener.Get(obj).onDragEnd = WordDragEnd;
			UIEventListener.Get(obj).onDragStart = WordDragStart;
			cardObjs.Add(obj);
			// Half a tile, which WordDragEnd uses as the drop distance.
			spriteWidth = texture.width/2;
			spriteHeight = texture.height/2;
		}
		rightTexture.mainTexture = bg;
		rightTexture1.mainTexture = bg;

		wordListContainer.Reposition();
		if(playGuide){
			ShowPlayerGuide();

		}
	}

	/// <summary>
	/// Finds the first slot holding a wrong piece, then the slot holding the piece that belongs
	/// there, and loops the arrow between them over 2 seconds. With posIndex 0,2,1,3 the end is
	/// slot 1 and the start is slot 2.
	/// </summary>
	void ShowPlayerGuide(){
		for(int i = 0;i<posIndex.Count;i++){
			if(posIndex[i] != i){
				guideEndPosIndex = i;
				break;
			}
		}
		for(int i = 0;i<posIndex.Count;i++){
			if(posIndex[i] == guideEndPosIndex){
				guideStartPosIndex = i;
				break;
			}
		}
		GameObject startObj = cardObjs[guideStartPosIndex];
		GameObject endObj = cardObjs[guideEndPosIndex];
		guideArrow.transform.localPosition = startObj.transform.localPosition;
		guideArrow.SetActive(true);
		guideTips.SetActive(true);
		TweenPosition tp = TweenPosition.Begin(guideArrow, 2,endObj.transform.localPosition);
		tp.from = startObj.transform.localPosition;
		tp.to = endObj.transform.localPosition;
		tp.style = UITweener.Style.Loop;
	}

	/// <summary>
	/// Closes unsolved and passes alwaysSucc to the organ game, if any.
	/// </summary>
	public void CloseBtnOnClick(){
		SelfClose();

		if(organGame != null){
			organGame.OnGameOverInvoke(alwaysSucc);
		}
	}

	/// <summary>
	/// A tile not yet selected is selected first, which clears any other selection and records its
	/// home in originalPos.
	/// </summary>
	void WordDragStart(GameObject go){
		if(!canMove || dragObj != null){
			return;
		}
		dragObj = go;
		int index = int.Parse(go.name);
		if(pressIndex != index){
			CancelSelectState();
			WordClick(go);
		}
	}

	/// <summary>
	/// Drops onto the first other tile whose centre lies within half a tile on both axes, swapping
	/// through WordClick. Otherwise the tile returns home and stays selected.
	/// </summary>
	void WordDragEnd(GameObject go){
		if(!canMove || go != dragObj || dragObj == null){
			return;
		}

		for(int i = 0;i < cardObjs.Count;i++){
			if(cardObjs[i] == go){
				continue;
			}
			if(Mathf.Abs(go.transform.localPosition.x - cardObjs[i].transform.localPosition.x) <= spriteWidth){
				if(Mathf.Abs(go.transform.localPosition.y - cardObjs[i].transform.localPosition.y) <= spriteHeight){
					WordClick(cardObjs[i]);
					return;
				}
			}
		}

		go.transform.localPosition = originalPos;
		dragObj = null;
	}

	void WordDrag(GameObject go,Vector2 delta){
		if(!canMove || go != dragObj){
			return;
		}
		go.transform.localPosition += new Vector3(delta.x,delta.y,0);
	}

	void WordClick(GameObject go){
		if(!canMove){
			return;
		}
		// Names always equal the tile's slot in cardObjs, since each swap renames both tiles, so
		// the name gives the index.
		int curIndex = int.Parse(go.name);
		//如果是同一个，取消选择
		if(curIndex == pressIndex){
			CancelSelectState();
		} else {
			if(pressIndex != -1){
				//两个位置交换
				canMove = false;
				cardObjs[pressIndex].transform.Find("select").gameObject.SetActive(false);
				Vector3 firstPos = cardObjs[pressIndex].transform.localPosition;
				Vector3 endPos = cardObjs[curIndex].transform.localPosition;
				TweenPosition.Begin(cardObjs[pressIndex],0.5f,endPos).onFinished.Add(new EventDelegate(MoveEnd));
				// The clicked tile moves to the selected tile's recorded home, which still holds
				// after a drag has moved the selected tile away.
				TweenPosition.Begin(cardObjs[curIndex],0.5f,originalPos).onFinished.Add(new EventDelegate(MoveEnd));
				cardObjs[pressIndex].name = curIndex.ToString();
				cardObjs[curIndex].name = pressIndex.ToString();
				//交换公共数据
				GameObject tempObj = cardObjs[pressIndex];
				cardObjs[pressIndex] = cardObjs[curIndex];
				cardObjs[curIndex] = tempObj;

				int tempPos = posIndex[pressIndex];
				posIndex[pressIndex] = posIndex[curIndex];
				posIndex[curIndex] = tempPos;
				pressIndex = -1;
				// Waits the same 0.5 seconds as the swap tweens.
				Invoke("ValidateCardIsComplete",0.5f);

			} else {
				//选中不同道具
				pressIndex = curIndex;
				cardObjs[pressIndex].transform.Find("select").gameObject.SetActive(true);
				originalPos = go.transform.localPosition;
			}
		}
	}


	void CancelSelectState(){
		// Also covers -1, meaning nothing is selected.
		if(pressIndex < 0 || pressIndex >= cardObjs.Count){
			return;
		}
		cardObjs[pressIndex].transform.Find("select").gameObject.SetActive(false);
		pressIndex = -1;
	}

	/// <summary>
	/// Called when each of the two tweens finishes; re-enables input and, with the guide on, points
	/// it at the current layout.
	/// </summary>
	void MoveEnd(){
		canMove = true;
		dragObj = null;
		if(playGuide){
			ShowPlayerGuide();
		}
	}

	/// <summary>
	/// On success the timer is detached so a timeout cannot follow, the grid and body are hidden,
	/// and the full picture and its close button appear. PlayRight is then scheduled five seconds
	/// later.
	/// </summary>
	void ValidateCardIsComplete(){
		for(int i = 0;i<posIndex.Count;i++){
			if(posIndex[i] != i){
				return;
			}
		}
		mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
		mBody.SetActive(false);
		mCloseFulltBtn.SetActive(true);
		rightTexture1.gameObject.SetActive(true);
		guideOffset.SetActive(false);
		SetEffect();
		wordListContainer.gameObject.SetActive(false);
		Invoke("PlayRight",5);
	}

	/// <summary>
	/// Ten steps 0.03 seconds apart. Each step turns succSptObj 3 degrees clockwise, shrinks its
	/// scale by 0.4 and shifts it 25.5 right.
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


	/// <summary>
	/// Starts TimeAnim, which after 0.1 seconds reports the completed game through CommonTools.
	/// </summary>
	public void PlayRight(){
		if(resp.mDetail.closeEndUI){
			StartCoroutine(TimeAnim());
		} else {
			StartCoroutine(TimeAnim());
		}

	}
	
	
	IEnumerator TimeAnim()
	{
		yield return new WaitForSeconds(0.1f);
		CommonTools.SendCompleteQuest(gameid,organGame,true,true);
	}

	/// <summary>
	/// After one second opens the game-over screen as a success.
	/// </summary>
	IEnumerator TimeAnim1(){
		yield return new WaitForSeconds(1f);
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
	/// Ends any running effect before starting the WordEnd effect on the full picture, so repeated
	/// calls keep a single effect.
	/// </summary>
	void SetEffect () {
		if (mPalyEffect != null) {
			mPalyEffect.Terminate();
			mPalyEffect = null;
		}
		mPalyEffect = new ParticleEffectProxy(rightTexture1.gameObject);
		mPalyEffect.SetAttachToPanel(true);
		mPalyEffect.SetScale(1);
		mPalyEffect.Play(((int)ResourceIndex.WordEnd).ToString(), false);
		
	}

	public override void OnOpenBegin ()
	{
		
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
		
		IAsyncResult<Texture2D> res = BundleResources.GetResources().LoadAssetAsync<Texture2D>(SteinResType.SPRITE.ToString() + "/" + resid);
		res.OnCallback(delegate(IAsyncResult<Texture2D> r) {
			if (!string.IsNullOrEmpty(r.Error))
			{
				Debug.LogWarningFormat("加载图片 [{0}] 失败.Error：{1}", resid, r.Error);
			}
			else
			{
				//检测开启状态
				UnityEngine.Object o = Module.GetOpennedUi(mUIIndex);
				if (o == null)
				{
					return;
				}
				SetWordsContent(textureWidth,textureHeight,r.Result);
			}
		});
	}
	
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch(widget.data.type){
		case SteinUIWidgetType.LABLE:
			switch(widget.widgetGo.name){
				
			case "countNum":
				countDownLbl = (widget as SUILableWidget).lable;
				break;
			}
			break;
		case SteinUIWidgetType.RESOURCE_ICON:
			switch(widget.widgetGo.name){
			case "WordList":
				wordListContainer = widget.widgetGo.GetComponent<UITable>();
				break;
			case "QuestWordItem":
				wordTemplate = widget.widgetGo;
				break;
			case "succSpt":
				succSptObj = widget.widgetGo;
				break;
			case "rightTexture":
				rightTexture = widget.widgetGo.GetComponent<UITexture>();
				break;
			case "rightTexture1":
				rightTexture1 = widget.widgetGo.GetComponent<UITexture>();
				break;
			case "GuideArrow":
				guideArrow = widget.widgetGo;
				break;
			case "guideTips":
				guideTips = widget.widgetGo;
				break;
			case "guideOffset":
				guideOffset = widget.widgetGo;
				break;
			case "Body":
				mBody = widget.widgetGo;
				break;
			case "CloseFulltBtn":
				mCloseFulltBtn = widget.widgetGo;
				// Cancelling the pending PlayRight before calling it keeps completion from being
				// reported twice.
				UIEventListener.Get(mCloseFulltBtn).onClick = delegate(GameObject o) {
					CancelInvoke("PlayRight");
					PlayRight();
				};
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
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
			// Keeps the timer from calling into this view after it closes.
			if(mTimer != null){
				mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
			}
	}
}
