/*
 * Runs a quest hand-over dialog: OnStart looks up the manager's current quest, picks the accept or
 * submit dialog list by quest state, and either shows an NPC intro panel first or shows the first
 * line at once. clickBGBtn03 is the main step function. It shows the line at curTalkNum with a 3D
 * preview of the speaker, and on the last line it adds rewards, an accept or submit button, or
 * selectable options. Once past the end it sends the accept or deliver request. Timers drive
 * auto-advance, the intro panel and the bullet panel. OnCloseBegin and OnCloseComplete detach
 * timers and free models and render units.
 */
using System;
using UnityEngine;
using ProtoCommon;
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoQuest;

public class QuestHandOverUI : ASteinUIBase
{
	private UILabel spriteName; // 任务标题
	private UILabel contentText; // 任务正文
	private ContainerWidget rewardContainer;
	private SUIButtonWidget acceptButton; // 接受任务按钮
	private UILabel acceptLbl;
	private SUIButtonWidget continueButton; // 继续对话按钮
	private UISprite cameraBgspt; // 摄像机背景,装饰用
	private GameObject questContObj;
	private UITexture modelTexture;
	private UIPanel modelTexturePanel;
	private UIPanel rootPanel;
	UIRenderPreviewModel txChar;
	private Model prviewMode; //角色
	private Model prviewMode2; // NPC
	public float forward = 3f;
	public float carearUp = 1.0f;
	public float lookUp = 1f;
	public float right = 2.0f;
	public float lookForward = 1f;

	private GameObject bottomObj;
	private UI3DCharacterRotate characterRotate;
	private UIButton mCloseBtn;
	/// <summary>
	/// Countdown timer created on close; its tick asks the quest manager to show the selected NPC's
	/// HUD again.
	/// </summary>
	private SteinTimer timeDelay;
	List<ProtoQuest.QuestDialogItem> talkInfoList;
	/// <summary>
	/// Index of the next dialog line to show. It is incremented after every clickBGBtn03 pass, so
	/// while a line is on screen it sits at that line's index plus one.
	/// </summary>
	private int curTalkNum = 0; // 对话位置
	/// <summary>
	/// Set from the quest's state in OnStart. Values 1 and 2 pick the submit or accept dialog list,
	/// 0 continues with the existing list, and any other value closes the UI.
	/// </summary>
	private int curQuestState = 0; // 任务进度(分为对话接受和对话提交)

	private bool flag = true;
	private GameObject mIntro2;
	private UILabel mIntro2Tittle;
	private ContainerWidget mIntro2Contain;
	private UITexture mIntro2Texture;
	private GameObject mIntro2Bg;
	/// <summary>
	/// Taken from the quest type's basic item; when true, each dialog step restarts mTimer so the
	/// dialog advances by itself.
	/// </summary>
	private bool auto;

	public QuestHandOverUI() : base()
	{
	}

	private GameQuestManager gameQuestManager;

	/// <summary>
	/// Counts background clicks and sent requests. Assigning any value above 10 closes the UI, e.g.
	/// the eleventh increment. OnStop resets it to 0, which does not trigger a close.
	/// </summary>
	private int _step;
	private int Step
	{
		get
		{
			return _step;
		}
		set
		{
			_step = value;
			if (_step > 10)
			{
				this.SelfClose();
				return;
			}
		}
	}


	/// <summary>
	/// Called once per assembled widget; the widget's GameObject name selects which reference to
	/// cache and unknown names are ignored. Later code uses these references without null checks,
	/// so every listed name must exist in the prefab.
	/// </summary>
	override public void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "name_text":
			{
				spriteName = (widget as SUILableWidget).lable;
				break;
			}
		case "content":
			{
				contentText = (widget as SUILableWidget).lable;
				break;
			}
		case "reward_list":
			{
				rewardContainer = widget as ContainerWidget;
				break;
			}
		case "TaskButton":
			{
				acceptButton = widget as SUIButtonWidget;
				// The button's child "Label" is switched between the accept and submit strings
				// depending on the stage.
				acceptLbl = acceptButton.widgetGo.transform.Find("Label").GetComponent<UILabel>();
				break;
			}
		case "ContinueButton":
			{
				continueButton = widget as SUIButtonWidget;
				break;
			}
		case "Rolecharacter_rotate":
			{
				this.characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
				break;
			}
		case "model_texture":
			{
				modelTexture = widget.widgetGo.GetComponent<UITexture>();
				modelTexturePanel = widget.widgetGo.GetComponentInParent<UIPanel>();
				rootPanel = GetComponent<UIPanel>();
				break;
			}
		case "CamerBg":
			{
				cameraBgspt = widget.widgetGo.GetComponent<UISprite>();
				break;
			}
		case "questContent":
			{
				questContObj = widget.widgetGo;
				break;
			}
		case "CloseBg":
			{
				mCloseBtn = widget.widgetGo.GetComponent<UIButton>();
				break;
			}
		case "mIntro":
			{
				mNpcIntroObj = widget.widgetGo;
				break;
			}
		case "model_texture2":
			{
				modelTexture2 = widget.widgetGo.GetComponent<UITexture>();
				break;
			}
		case "mNpcNameSpt":
			{
				mNpcNameSpt = widget.widgetGo.GetComponent<UISprite>();
				break;
			}		
		case  "npcIntroLabel1":
			{
				mNpcIntroLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			}
		case "npcIntroLabel2":
			{
				mNpcIntroLabel2 = widget.widgetGo.GetComponent<UILabel>();
				break;
			}
		case "bottom":
			{
				bottomObj = widget.widgetGo;
				break;
			}
		case "mClickEff":
			{
				mClickEffObj = widget.widgetGo;
				break;
			}
		case "optionContainer":
			{
				optionContainer = widget as ContainerWidget;
				break;
			}
			
		case "mIntro2":
			{
				mIntro2 = widget.widgetGo;
				// The first BoxCollider under mIntro2, searched including inactive children; its
				// click handler is attached only after the bullet timer ticks.
				mIntro2Bg = mIntro2.GetComponentInChildren<BoxCollider>(true).gameObject;
				break;
			}
		case "Intro2Tittle":
			{
				mIntro2Tittle = widget.widgetGo.GetComponent<UILabel>();
				break;
			}
		case "Intro2Contain":
			{
				mIntro2Contain = widget as ContainerWidget;
				break;
			}
		case "Intro2Model":
			{
				mIntro2Texture = widget.widgetGo.GetComponent<UITexture>();
				break;
			}
		}
	}

	/// <summary>
	/// Ignores the close request while the NPC intro panel is active, so the intro cannot be
	/// skipped by closing.
	/// </summary>
	private void CloseUIOnClick(GameObject go)
	{
		if (mNpcIntroObj.activeInHierarchy)
		{
			return;
		}
		this.SelfClose();
	}

	/// <summary>
	/// Vertical offset for the player's own preview model by career value, e.g. career 1 lifts the
	/// model 50 units and career 4 lifts it 100; unlisted careers get 0.
	/// </summary>
	private int RoleOffsetHeight(int carea)
	{
		switch (carea)
		{
		case 0:
			return 0;
		case 1:
			return 50;
		case 2:
			return 20;
		case 3:
			return 0;
		case 4:
			return 100;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Scale factor shared by both preview models. It is set before each load and read by the
	/// load-ready callbacks; 0 skips the child rescaling there.
	/// </summary>
	private float talkNpcRate = 0;
	/**
	 * 显示3D形象
	 */
	private void Load3DCharacter(XBActor actor, ProtoQuest.QuestNpcItem otherItem = null)
	{
		// The source model is chosen in order: a quest-defined NPC when no actor is given, then
		// the actor's own NPC data, otherwise the player's model without wing. NPC rates are
		// multiplied by 1.5, while the player gets 1.5 flat.
		SpriteProtoData spriteData = null;
		talkNpcRate = 0;
		int yOffset = 0;
		if (actor == null && otherItem != null && otherItem.otherNpcItem != null)
		{
			spriteData = SpriteProtoData.Create(otherItem.otherNpcItem.bipId.ToString(), otherItem.otherNpcItem.items, false);
			talkNpcRate = otherItem.npcTalkResRate * 1.5f;
			yOffset = otherItem.npcTalkResHeight;
		}
		else if (actor is XBNpc)
		{
			talkNpcRate = (actor as XBNpc).npcTalkRate * 1.5f;
			yOffset = (actor as XBNpc).npcTalkHeight;
			spriteData = SpriteProtoData.Create(actor);
		}
		else
		{
			talkNpcRate = 1.5f;
			spriteData = SpriteProtoData.CreateRoleProtoDataWithoutWing();
			yOffset = RoleOffsetHeight(RoleCharacter.GetInstance().RolePlayer.Career);
		}

		// If the same skeleton is already loaded, the current model is kept as is, including its
		// existing scale and position; the newly computed rate and offset are not applied.
		if (prviewMode != null)
		{
			if (prviewMode.bipName.Equals(spriteData.bipResName))
			{
				return;
			}
			prviewMode.Release();
			prviewMode = null;
		}

		if (prviewMode == null)
		{
			prviewMode = new Model();
			// A new Model reports completion through On3DModelLoadReady, which covers loads that
			// finish after ChangeView returns.
			prviewMode.OnLoadReadyInvoke = new SteinSimpleDele(On3DModelLoadReady);
		}

		// Cleared here; On3DModelLoadReady sets it again when the UI is inactive, so
		// OnOpenComplete can play the animation later.
		NeedModleAnimIdle = false;

		// When the transform already exists after ChangeView, the model is placed and the ready
		// handler is called directly; otherwise the OnLoadReadyInvoke callback handles it.
		prviewMode.ChangeView(spriteData.bipResName, spriteData.bodypartDic);
		if (prviewMode.transform != null)
		{
			prviewMode.transform.parent = modelTexture.transform;
			NGUITools.SetLayer(prviewMode.transform.gameObject, 19);
			// Places the model 550 units ahead along the texture's local z, raised by yOffset, and
			// turns it 180 degrees about y. For example, career 4 gives a local position of (0,
			// 100, 550).
			prviewMode.transform.localPosition = Vector3.forward * 550 + Vector3.up * yOffset;
			prviewMode.transform.localRotation = Quaternion.Euler(0, 180, 0);
			prviewMode.transform.localScale = Vector3.one;
			ParticleEffectCompLow particle = prviewMode.transform.gameObject.EnsureComponent<ParticleEffectCompLow>();
			particle.RecaculateAll();

			On3DModelLoadReady();
		}
	}
	/// <summary>
	/// Skeleton names that have already played AnimReset since the last OnStart, so each non-player
	/// speaker plays its reset animation only the first time it appears.
	/// </summary>
	private HashSet<string> showModeId = new HashSet<string>();
	/// <summary>
	/// 3D模型加载完毕.
	/// </summary>
	private void On3DModelLoadReady()
	{
		// While the UI is inactive the animation is deferred to OnOpenComplete. The player's main
		// skeleton always returns to idle, and other models reset only once per opening.
		if (!gameObject.activeInHierarchy)
		{
			NeedModleAnimIdle = true;
		}
		else
		{
			NeedModleAnimIdle = false;
			if (prviewMode.bipName.Equals(RoleCharacter.GetInstance().RolePlayer.ViewData.MainBipId))
			{
				prviewMode.AnimIdle();
			}
			else if (!showModeId.Contains(prviewMode.bipName))
			{
				showModeId.Add(prviewMode.bipName);
				prviewMode.AnimReset();
			}
		}

		// The root keeps unit scale and each direct child is scaled by 333 times the rate. For
		// example, npcTalkRate 0.8 gives a rate of 1.2 and a child scale of 399.6, and the
		// player's 1.5 gives 499.5.
		if (talkNpcRate != 0)
		{
			prviewMode.transform.localScale = Vector3.one;
			foreach (Transform trans in prviewMode.transform)
			{
				trans.localScale = Vector3.one * 333 * talkNpcRate;
			}

			ParticleEffectCompLow particle = prviewMode.transform.gameObject.EnsureComponent<ParticleEffectCompLow>();
			particle.RecaculateAll();
		}
	}



	public void clickBGBtn()
	{
		// Each click counts toward the Step limit even when no request is sent.
		Step++;
		switch (curQuestState)
		{
		case 0: // 对话阶段
			break;
		case 1: // 交任务阶段
			// A selection quest with no option chosen yet cannot be submitted from here.
			if(IsSelectionQuest &&optionTimes == 0  )
			{
				break;
			}
			sendDeliverQuestMessage();
			break;
		case 2: // 接任务阶段
			sendAcceptQuestMessage();
			break;
		case 3:
			break;
		case 4:
			break;
		}
	}
	/// <summary>
	/// Auto-advance timer; OnCloseBegin unsubscribes its handler and drops it.
	/// </summary>
	private SteinTimer mTimer;
	private ContainerWidget optionContainer;
	private GameObject mClickEffObj;
	ParticleEffectProxy mEff;

	public void clickBGBtn02()
	{
		if (mEff == null)
		{
			// The effect proxy is created on first click and reused until OnCloseComplete
			// terminates it.
			mEff = new ParticleEffectProxy(mClickEffObj);
			mEff.SetAttachToPanel(true);
			mEff.SetScale(1f);
		}
		mEff.Play(23397.ToString(), false);
		// Moves the effect under the cursor by converting the mouse position through the current
		// UI camera.
		mClickEffObj.transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
		clickBGBtn03(true);
	}
	public void clickBGBtn03(bool checkBullet = false)
	{
		// Because curTalkNum was already advanced, curTalkNum - 1 is the line on screen. If that
		// line carries a bullet item, the bullet panel is shown instead of advancing, and closing
		// it later advances without this check.
		if (checkBullet && curTalkNum > 0 && curTalkNum <= talkInfoList.Count && talkInfoList[curTalkNum - 1].bullet != null)
		{
			SetIntro2(talkInfoList[curTalkNum - 1].bullet);
			return;
		}
		questContObj.SetActive(true);
		mNpcIntroObj.SetActive(false);
		switch (curQuestState)
		{
		case 0: // 对话阶段
			break;
		case 1: // 交任务阶段
			if (talkInfoList == null)
			{
				SelfClose();
				return;
			}
			// Example with three lines: curTalkNum 0 and 1 show plain lines with both buttons
			// hidden, 2 is the last line, and 3 sends the request.
			if (talkInfoList.Count > curTalkNum + 1)
			{
				this.showTalk(talkInfoList[curTalkNum]);
				
				this.acceptButton.widgetGo.SetActive(false);
				this.continueButton.widgetGo.SetActive(false);
			}
			else if (talkInfoList.Count == curTalkNum + 1)
			{
				if (IsSelectionQuest)
				{
					this.showTalk(talkInfoList[curTalkNum]);
					this.acceptButton.widgetGo.SetActive(false);
					this.continueButton.widgetGo.SetActive(false);
					// The options come from the first condition item of the quest being executed;
					// OptionItemEvent handles the click.
					optionContainer.SetContents(gameQuestManager.curExecuteQuest.roleQuestConditionItemList[0].selectItems.ToArray(),-1);

				}
				else
				{
					List<ItemCell> cell = new List<ItemCell>();
					cell = CommonTools.GetItemCell(gameQuestManager.curQuest.rewardItemList);
					this.showTalk(talkInfoList[curTalkNum], cell);
					this.acceptButton.widgetGo.SetActive(true);
					this.continueButton.widgetGo.SetActive(false);
					// Non-selection quests show their rewards on the last line, and the accept
					// button carries the submit label.
					acceptLbl.text = ManualLangCommon.GetString(60907);
				}

			}
			else
			{
				// Past the end, a selection quest still waits until an option has been chosen.
				if (IsSelectionQuest && optionTimes == 0)
				{
					break;
				}
				sendDeliverQuestMessage();
			}
			break;
		case 2: // 接任务阶段
			if (talkInfoList == null)
			{
				SelfClose();
				return;
			}
			if (talkInfoList.Count > curTalkNum + 1)
			{
				this.showTalk(talkInfoList[curTalkNum]);
				this.acceptButton.widgetGo.SetActive(false);
				this.continueButton.widgetGo.SetActive(false);
			}
			else if (talkInfoList.Count == curTalkNum + 1)
			{
				List<ItemCell> cell = new List<ItemCell>();
				cell = CommonTools.GetItemCell(gameQuestManager.curQuest.rewardItemList);
				this.showTalk(talkInfoList[curTalkNum], cell);
				this.acceptButton.widgetGo.SetActive(true);
				this.continueButton.widgetGo.SetActive(false);
				acceptLbl.text = ManualLangCommon.GetString(60906);
			}
			else
			{
				sendAcceptQuestMessage();
			}
			break;
		case 3:
			break;
		case 4:
			break;
		}
		// Incremented on every pass that reaches here, including ones that only sent a request or
		// were blocked waiting for an option.
		curTalkNum++;
		if (!auto)
		{
			return;
		}
		if (mTimer == null)
		{
			mTimer = SteinTimer.GenerateCountDownTimer();
			mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
		}
		// Restarts the auto timer; its tick calls clickBGBtn03(false), so auto steps never open
		// bullet panels.
		mTimer.StartTimer(3, 0f);
	}

	private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.OnTimeTick)
		{
			clickBGBtn03(false);
		}
	}

	/**
	 * 发送接任务的协议消息
	 */
	public void sendAcceptQuestMessage()
	{
		// Throttle: calls within one second of the previous send, measured in unscaled real time,
		// are dropped. OnStart resets timetemp to 0.
		if (Time.realtimeSinceStartup - timetemp < 1)
		{
			return;
		}
		Step++;
		timetemp = Time.realtimeSinceStartup;
		C0432_AcceptRoleQuestReqMessage message = new C0432_AcceptRoleQuestReqMessage();
		message.questId = gameQuestManager.curQuest.questId;
		// The notification for message 432 is fetched from the server helper, filled with the
		// accept request and sent.
		Albenor.Commons.Network.Notification notif = GameServerHelper.GetInstance().GetMessage(432);
		notif.SetData<C0432_AcceptRoleQuestReqMessage>(message);
		GameServerHelper.GetInstance().SendMessage(notif);
	}

	/**
	 * 发送提交任务的协议消息
	 */
	public void sendDeliverQuestMessage()
	{
		if (Time.realtimeSinceStartup - timetemp < 1)
		{
			return;
		}
		Step++;
		timetemp = Time.realtimeSinceStartup;
		// optionTimes is passed with the delivery request; it stays 0 for quests without options.
		gameQuestManager.SendDeliverQuest(gameQuestManager.curQuest.questId, gameQuestManager.curQuest.type, false, optionTimes);
	}

	/// <summary>
	/// Relies on rewardContainer, optionContainer and mIntro2Contain having been cached by
	/// OnPostWidgetAssemble.
	/// </summary>
	override protected void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		QuestGoodsItem goodsItem = Module.LoadGameObject("quest_goods_item").EnsureComponent<QuestGoodsItem>();
		rewardContainer.SetPrefab(goodsItem);
		QuestOptionItem optionItem = Module.LoadGameObject("QuestOptionItem").EnsureComponent<QuestOptionItem>();
		optionContainer.SetPrefab(optionItem);
		// Option clicks are routed to OptionItemEvent with the item's event value.
		optionContainer.container.OnItemEvent += OptionItemEvent;
		NpcIntroTemplate introItem = Module.LoadGameObject("NpcIntroTemplate").EnsureComponent<NpcIntroTemplate>();
		mIntro2Contain.SetPrefab(introItem);
	}

	/// <summary>
	/// The event value becomes optionTimes and multiplies every reward count, e.g. value 3 with a
	/// reward of 5 shows 15. The options are then cleared, the submit button is shown and the
	/// option's dialog line is displayed.
	/// </summary>
	void OptionItemEvent(int eventOp,ASUIItemBase item)
	{
		optionTimes = eventOp;
		optionContainer.container.Clear();
		this.acceptButton.widgetGo.SetActive(true);
		this.continueButton.widgetGo.SetActive(false);
		acceptLbl.text = ManualLangCommon.GetString(60907);
		ProtoQuest.QuestSelectItem selectItem = item.GetData() as ProtoQuest.QuestSelectItem;
		List<ItemCell> cell = new List<ItemCell>();
		cell = CommonTools.GetItemCell(gameQuestManager.curQuest.rewardItemList);
		if (cell != null)
		{
			foreach(ItemCell items in cell)
			{
				items.count *= optionTimes;
			}
		}
		this.showTalk(selectItem.dialogItem, cell);
	}

	public override string DefaultLayer
	{
		get
		{
			return "upon_main";
		}
	}

	override public string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	override public void OnStart(object param)
	{
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0)) // 技巧宝典连续打斗时, 再打开对话界面会导致死循环开关界面
		{
			this.SelfClose();
			return;
		}
		occ3 = false;
		showModeId.Clear();
		Module.CloseUI(XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk);
		// param must be the GameQuestManager; its current quest id selects the quest to show.
		gameQuestManager = param as GameQuestManager;
		curQuestState = -1;
		curTalkNum = 0;
		timetemp = 0;
		ProtoQuest.RoleQuestItem temp = gameQuestManager.FindQuestById(gameQuestManager.curQuestId);
		if (temp == null)
		{
			this.SelfClose();
			return;
		}
		// Stays true while the dialog is open; OnStop clears it and triggers an immediate check.
		GetNewEuuipmentManager.GetInstance().mIsTalk2Npc = true;
		gameQuestManager.curQuest = temp.questBaseItem;
		IsSelectionQuest = false;
		// Condition type 23 marks a quest that needs an option choice before submitting, and
		// optionTimes 0 means none has been chosen.
		if(temp.questBaseItem.questCondType == 23)
		{
			IsSelectionQuest = true;
			optionTimes = 0;
		}
		SetCurQuestState(temp.state);

		switch (curQuestState)
		{
		case 0: // 对话阶段
			break;
		case 1: // 交任务阶段
			talkInfoList = gameQuestManager.curQuest.submitItem.dialogItem;
			break;
		case 2: // 接任务阶段
			talkInfoList = gameQuestManager.curQuest.acceptItem.dialogItem;
			break;
		default:
			this.SelfClose();
			return;
		}
		SteinGUIManager.GetInstance().HideUIWhenDialog(true);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineHelp.MODULE_ID, 3);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.GetItemMethod);

		auto = gameQuestManager.GetBasicItemByType(temp.questBaseItem.type).auto;
		mNpcIntroObj.SetActive(false);
		mIntro2.SetActive(false);
		if (talkInfoList.Count>0 && !string.IsNullOrEmpty(talkInfoList[0].npcDesc))
		{
			questContObj.SetActive(false);
			mNpcIntroObj.SetActive(true);
			var tweens = mNpcNameSpt.GetComponentsInChildren<TweenAlpha>(true);
			foreach(TweenAlpha item in tweens)
			{
				item.ResetToBeginning();
				item.enabled = true;
			}
			var tween = mNpcIntroObj.transform.Find("Bg").GetComponent<TweenPosition>();
			tween.ResetToBeginning();
			tween.enabled = true;
			if (prviewMode2 != null)
			{
				prviewMode2.Release();
			}
			SetNpcContentInfo(talkInfoList[0]);
		}
		else
		{
			clickBGBtn03();
		}
		
	}
	private void SetCurQuestState(int state)
	{
		curQuestState = state;
	}

	/**
	 * 显示对话内容
	 */
	private void showTalk(ProtoQuest.QuestDialogItem dialogItem, List<ItemCell> cell = null)
	{
		// The speaker is chosen in order: a quest-defined NPC, the player when iSay is set,
		// otherwise the selected NPC. With no selected NPC the UI closes, but the text below is
		// still written.
		if (dialogItem.otherNpcItem != null)
		{
			spriteName.text = dialogItem.otherNpcItem.name;
			Load3DCharacter(null, dialogItem.otherNpcItem);
		}
		else if (dialogItem.iSay)
		{
			spriteName.text = RoleCharacter.GetInstance().RolePlayer.Name;
			Load3DCharacter(RoleCharacter.GetInstance().RolePlayer);
		}
		else
		{
			if (gameQuestManager.CurSelectNPC != null)
			{
				Load3DCharacter(gameQuestManager.CurSelectNPC);
				spriteName.text = gameQuestManager.CurSelectNPC.Name;
			}
			else
			{
				SelfClose();
			}
		}
		// The dialog text is used as a format string whose {0} is replaced by the player's name,
		// and it is prefixed with CommonTools.Dialog.
		contentText.text = CommonTools.Dialog + string.Format(dialogItem.content, RoleCharacter.GetInstance().RolePlayer.Name);
		if (cell != null)
		{
			rewardContainer.container.Clear();
			// The grid's children are destroyed as well as the container being cleared, so old
			// reward items do not remain before the new set is added.
			rewardContainer.container.mGrid.DestroyChildren();
			rewardContainer.widgetGo.transform.parent.gameObject.SetActive(true);
			rewardContainer.SetContents(cell.ToArray(), -1);
		}
		else
		{
			rewardContainer.widgetGo.transform.parent.gameObject.SetActive(false);
			rewardContainer.container.Clear();
		}
		rewardContainer.container.Reposition();
		// The voice line plays only when there is one and no cinema sequence is running.
		if (dialogItem.voiceId != 0 && !CinemaManager.instance.IsPlaying())
		{
			// npc冒泡说话
			AudioManager.GetInstance().PlayNpcSound(dialogItem.voiceId);
		}
	}
	override public void OnOpenBegin()
	{
		// Subscribed on open and unsubscribed in OnStop.
		SteinSceneManager.GetInstance().OnSceneLoadEvent += OnSceneLoadEvent;
	}
	private void OnSceneLoadEvent(SceneLoadEventType eventType, float progress)
	{
		if (eventType == SceneLoadEventType.LoadComplete)
		{
			// Closes the dialog once a copy-logic scene, a 3v3 arena server scene or a water map
			// finishes loading.
			if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.CopyLogic || SteinSceneManager.GetInstance().sceneType == SceneType.ArenaServer3V3||SteinSceneManager.GetInstance().sceneType == SceneType.WaterMap)
			{
				SelfClose();
			}
		}
	}
	/// <summary>
	/// Unity calls this on each activation; it returns the player's own model to idle.
	/// </summary>
	private void OnEnable()
	{
		if (prviewMode != null)
		{
			if (prviewMode.bipName.Equals(RoleCharacter.GetInstance().RolePlayer.ViewData.MainBipId))
			{
				prviewMode.AnimIdle();
			}
		}
	}
	override public void OnOpenComplete()
	{
		// Plays any animation deferred by On3DModelLoadReady, closes the player guide, repositions
		// rewards, and hides the quest detail view when one of the listed UIs is open.
		base.OnOpenComplete();
		//送货任务，打开交任务界面，自动退出复位人物状态
		AutoFightManager.GetInst().SetAutoFightState(false, false);
		//由于打开界面前任何动作都会被渲染屏蔽,所以特殊处理
		if (NeedModleAnimIdle)
		{
			NeedModleAnimIdle = false;
			if (prviewMode != null)
			{
				if (prviewMode.bipName.Equals(RoleCharacter.GetInstance().RolePlayer.ViewData.MainBipId))
				{
					prviewMode.AnimIdle();
				}
				else
				{
					prviewMode.AnimReset();
				}
			}
		}
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0);
		}
		rewardContainer.container.Reposition();

		//给以下界面让出空间；
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_GIFT) ||
		    SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_DIALOG) ||
		    SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_QuestDivination) ||
		    SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSoul.MODULE_ID, 21)
		    )
		{
			SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, false);
		}
	}
	override public void OnStop(object param)
	{
		SteinSceneManager.GetInstance().OnSceneLoadEvent -= OnSceneLoadEvent;
		// Uses the setter, but 0 never reaches the close threshold.
		Step = 0;
		GetNewEuuipmentManager.GetInstance().mIsTalk2Npc = false;
		GetNewEuuipmentManager.GetInstance().CheckImmediately();
	}
	override public void OnCloseBegin()
	{
		base.OnCloseBegin();

		GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;


		// The UI hidden for the dialog is restored unless a fellow NPC gift or dialog UI is still
		// open.
		if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_GIFT) &&
		    !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_DIALOG))
		{
			SteinGUIManager.GetInstance().HideUIWhenDialog(false);
		}
		if (timeDelay == null)
		{
			timeDelay = SteinTimer.GenerateCountDownTimer();
			timeDelay.OnSteinTimerEvent += HandleOnOpenCardTimerEvent;
		}
		// The NPC HUD is restored after a short countdown rather than immediately.
		timeDelay.StartTimer(0.2f, 0);
		if (mTimer != null)
		{
			mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
			mTimer = null;
		}
		if (mIntroTimer != null)
		{
			mIntroTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent02;
			mIntroTimer = null;
		}
	}


	override public void OnCloseComplete()
	{
		base.OnCloseComplete();

		NeedModleAnimIdle = false;
		// Stops coroutines, then frees the intro2 render unit, the main preview model and the
		// click effect, and finally hands the manager to the role-head module.
		StopAllCoroutines();

		if (txChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(txChar);
			txChar = null;
		}
		if (mIntro2Char != null)
		{
			mIntro2Texture.mainTexture = null;
			UIRenderTextureMngr.Instance().RemoveUnit(mIntro2Char);
			mIntro2Char = null;
		}
		if (prviewMode != null)
		{
			prviewMode.Release();
			prviewMode = null;
		}
		if (mEff != null)
		{
			mEff.Terminate();
			mEff = null;
		}
		mIntro2Contain.container.Clear();
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_NEXT, gameQuestManager);
	}
	private void HandleOnOpenCardTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.OnTimeTick)
		{
			// Uses the manager's selected NPC character at tick time.
			gameQuestManager.QuestOverShowNpcHud(gameQuestManager.curSelectNpcCharacter);
		}
	}

	private void SetIntro2(ProtoQuest.QuestDialogBulletItem pItem)
	{
		// The click handler and close button stay disabled until the bullet timer ticks, so the
		// panel cannot be dismissed at once.
		questContObj.SetActive(false);
		mIntro2.SetActive(true);
		UIEventListener.Get(mIntro2Bg).onClick = null;
		mIntro2Tittle.text = pItem.title;
		Load3DCharacterIntro2(pItem.shape);


		// The separator is the two-character text backslash-n, not a newline, e.g. "A\nB" yields
		// "A" and "B".
		string[] contents = pItem.content.Split(new string[] { @"\n"}, System.StringSplitOptions.None);
		if (contents == null || contents.Length <= 0)
		{
			mIntro2Contain.container.Clear();
		}
		else
		{
			mIntro2Contain.SetContents(contents);
			mIntro2Contain.container.Reposition();
		}

		if (mIntro2Timer == null)
		{
			mIntro2Timer = SteinTimer.GenerateCountDownTimer();
			mIntro2Timer.OnSteinTimerEvent += HandleOnSteinTimerIntro2;
		}
		mIntro2Timer.StartTimer(3, 0.8f);
		mCloseBtn.enabled = false;
	}

	private void HandleOnSteinTimerIntro2(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.OnTimeTick)
		{
			// Re-arms dismissal of the bullet panel and re-enables the close button.
			UIEventListener.Get(mIntro2Bg).onClick = clickIntro2Bg;
			mCloseBtn.enabled = true;
		}
	}

	/// <summary>
	/// Returns to the dialog and advances without the bullet check, so the same bullet is not shown
	/// again.
	/// </summary>
	private void clickIntro2Bg(GameObject pObj)
	{
		questContObj.SetActive(true);
		mIntro2.SetActive(false);
		clickBGBtn03();
	}

	private void Load3DCharacterIntro2(ProtoCommon.ShapeItem pShapeItem)
	{
		// The texture is cleared first, so a shape that is missing or has bipId 0 leaves the panel
		// with no model.
		mIntro2Texture.mainTexture = null;
		if (pShapeItem == null || pShapeItem.bipId == 0)
		{
			return;
		}

		SpriteProtoData spriteData = SpriteProtoData.Create(pShapeItem.bipId.ToString(), pShapeItem.items, false);
		// Any earlier render unit is removed before a new one is added, so only one intro2 unit
		// exists at a time.
		if (mIntro2Char != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(mIntro2Char);
			mIntro2Char = null;
		}
		mIntro2Char = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteData);
		mIntro2Char.Enable();
		RenderTextureUnit rtUnit = RenderTextureMngr.Instance().Get(mIntro2Char.Name);
		// Switches the render camera to a 45-degree perspective view, then pushes the model 47
		// units back in world z at scale 1.
		rtUnit.camera.orthographic = false;
		rtUnit.camera.fieldOfView = 45;

		mIntro2Texture.mainTexture = mIntro2Char.texture;
		mIntro2Char.model.transform.position += new Vector3(0, 0, -47);
		mIntro2Char.model.SetModelScale(1);
	}

	private GameObject mNpcIntroObj;

	private UITexture modelTexture2;

	private UILabel mNpcIntroLabel;
	private UILabel mNpcIntroLabel2;

        private UISprite mNpcNameSpt;
	private bool isNpcIntro;
	/// <summary>
	/// Real time of the last accept or deliver request, used by the one-second throttle.
	/// </summary>
	private float timetemp;

	private void SetNpcContentInfo(ProtoQuest.QuestDialogItem item)
	{
		// The name sprite is looked up by the numeric resource id and sized to its pixels.
		mNpcNameSpt.spriteName = item.npcNameResId.ToString();
		mNpcNameSpt.MakePixelPerfect();

		// The description is split on ';' and only the first two parts are shown, e.g. "A;B;C"
		// fills the labels with A and B.
		string[] NpcDesc = item.npcDesc.Split(';');
		mNpcIntroLabel.text = string.Empty;
		mNpcIntroLabel2.text = string.Empty;
		if (NpcDesc != null)
		{
			if (NpcDesc.Length > 0)
			{
				mNpcIntroLabel.text = NpcDesc[0];
			}
			if (NpcDesc.Length > 1)
			{
				mNpcIntroLabel2.text = NpcDesc[1];
			}
		}

		// Resetting occ3 lets On3DNpcModelLoadReady run its body once for this intro.
		occ1 = false;
		occ2 = false;
		occ3 = false;
		if (mIntroTimer == null)
		{
			mIntroTimer = SteinTimer.GenerateCountDownTimer();
			mIntroTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent02;
		}
		// When this timer ticks, the panel leaves the intro and shows the first dialog line.
		mIntroTimer.StartTimer(3.0f, 1.0f);

		// Uses the selected NPC unless the item defines its own NPC model.
		if (item.otherNpcItem == null || item.otherNpcItem.otherNpcItem == null)
		{
			Load3DCharacterNPCIntro(gameQuestManager.CurSelectNPC);
		}
		else
		{
			Load3DCharacterNPCIntro(item.otherNpcItem);
		}
		mCloseBtn.isEnabled = false;
		// The close button is disabled for one second; Invoke finds CanClose by its name.
		Invoke("CanClose", 1.0f);
	}

	public void CanClose()
	{
		mCloseBtn.isEnabled = true;
	}

	private void HandleOnSteinTimerEvent02(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.OnTimeTick)
		{
			questContObj.SetActive(true);
			mNpcIntroObj.SetActive(false);
			clickBGBtn03();
			if (prviewMode2 != null)
			{
				prviewMode2.Release();
			}
		}
	}


	private void Load3DCharacterNPCIntro(ProtoQuest.QuestNpcItem otherItem)
	{
		// The caller guarantees otherItem.otherNpcItem is set. Unlike Load3DCharacter, there is no
		// same-skeleton shortcut, and the shared talkNpcRate is overwritten.
		SpriteProtoData spriteData = SpriteProtoData.Create(otherItem.otherNpcItem.bipId.ToString(), otherItem.otherNpcItem.items, false);
		talkNpcRate = otherItem.npcTalkResRate * 1.5f;
		int yOffset = otherItem.npcTalkResHeight;
		if (prviewMode2 == null)
		{
			prviewMode2 = new Model();
			prviewMode2.OnLoadReadyInvoke = new SteinSimpleDele(On3DNpcModelLoadReady);
		}
		prviewMode2.ChangeView(spriteData.bipResName, spriteData.bodypartDic);
		if (prviewMode2.transform != null)
		{
			prviewMode2.transform.parent = modelTexture2.transform;
			NGUITools.SetLayer(prviewMode2.transform.gameObject, 19);
			prviewMode2.transform.localPosition = Vector3.forward * 550 + Vector3.up * yOffset;
			prviewMode2.transform.localRotation = Quaternion.Euler(0, 180, 0);
			prviewMode2.transform.localScale = Vector3.one;
			On3DNpcModelLoadReady();
		}
	}

	private void Load3DCharacterNPCIntro(XBActor actor)
	{
		if (actor == null)
		{
			return;
		}
		SpriteProtoData spriteData = null;
		// Expects an XBNpc; the same cast supplies the rate here and the height below.
		talkNpcRate = (actor as XBNpc).npcTalkRate * 1.5f;
		spriteData = SpriteProtoData.Create(actor);

		if (prviewMode2 == null)
		{
			prviewMode2 = new Model();
			prviewMode2.OnLoadReadyInvoke = new SteinSimpleDele(On3DNpcModelLoadReady);
		}
		prviewMode2.ChangeView(spriteData.bipResName, spriteData.bodypartDic);
		if (prviewMode2.transform != null)
		{
			prviewMode2.transform.parent = modelTexture2.transform;
			NGUITools.SetLayer(prviewMode2.transform.gameObject, 19);
			prviewMode2.transform.localPosition = Vector3.forward * 550 + Vector3.up * (actor as XBNpc).npcTalkHeight;
			prviewMode2.transform.localRotation = Quaternion.Euler(0, 180, 0);
			prviewMode2.transform.localScale = Vector3.one;
			On3DNpcModelLoadReady();
		}
	}

	/// <summary>
	/// 3D模型加载完毕.
	/// </summary>
	private void On3DNpcModelLoadReady()
	{
		// Can be reached twice for one load, directly and through OnLoadReadyInvoke, so occ3
		// limits the fade, scaling and reset animation to one pass per intro.
		if (occ3 == false)
		{
			occ3 = true;
			// Fades the NPC name sprite to full opacity over half a second.
			TweenAlpha.Begin(mNpcNameSpt.gameObject, 0.5f, 1.0f);
			if (talkNpcRate != 0)
			{
				prviewMode2.transform.localScale = Vector3.one;
				foreach (Transform trans in prviewMode2.transform)
				{
					trans.localScale = Vector3.one * 333 * talkNpcRate;
				}

				ParticleEffectCompLow particle = prviewMode2.transform.gameObject.EnsureComponent<ParticleEffectCompLow>();
				particle.RecaculateAll();
			}
			prviewMode2.AnimReset();
		}
	}
	/// <summary>
	/// Event value of the chosen option; 0 means no option chosen, and it multiplies the reward
	/// counts and is sent with the delivery request.
	/// </summary>
	private int optionTimes = 0;

	/// <summary>
	/// Set when a model finishes loading while the UI is inactive; OnOpenComplete plays the
	/// animation and clears it.
	/// </summary>
	private bool NeedModleAnimIdle = false;
	private bool showCameraBg = false;
	private bool cameraBgHide;
	private int num;
	private SteinTimer mIntro2Timer;
	private UIRenderPreviewModel mIntro2Char;

	private SteinTimer mIntroTimer;

	private bool occ1 = false;
	private bool occ2 = false;
	/// <summary>
	/// Guards the intro model's ready handler; reset in OnStart and SetNpcContentInfo.
	/// </summary>
	private bool occ3 = false;

	/// <summary>
	/// True for quests with condition type 23, which show options on the last submit line.
	/// </summary>
	private bool IsSelectionQuest = false;

	private static System.Collections.Generic.Dictionary<string, int> bcs;
}
