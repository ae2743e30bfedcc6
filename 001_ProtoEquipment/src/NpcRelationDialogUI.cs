/*
 * Runs a conversation with one relationship NPC. The panel shows the NPC's 3D model and name,
 * reloads the locally cached history through NpcRelationManager, and sends request 1774 with the
 * cached sequence number. Each response reaches Refresh, which rebuilds the history when the
 * response carries it, appends the NPC's new line, and then either lists reply options or shows a
 * closing line. Picking an option stores its id in mDialogIndex, and OnClickSend posts that id as
 * request 1775. RefreshReply appends the answer, and NextDialog asks for the next step two seconds
 * later. The two template classes draw the option buttons and the chat bubbles, and guide 10051
 * drives steps 1 to 5 through these same methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Albenor.Commons.Network;

public class NpcRelationDialogUI : ASteinUIBase
{
	UITexture mModelTexture;
	UI3DCharacterRotate characterRotate;
	Model mPrviewMode;
	GameObject mContentPanel;
	ContainerWidget mBtnContain;
	UILabel mContentLabel;
	UISprite mContentBG;
	GameObject mSendBtn;
	ContainerWidget mDialogContain;
	UITable mTable;
	GameObject mLastAnchor;
	UILabel mLastTalkLabel;
	UIIcon mLastHead;
	/// <summary>
	/// Bound to the "Mask" widget. It is disabled on start and whenever new options arrive, and
	/// enabled only in the closing branch of Refresh.
	/// </summary>
	UIButton mCloseBtn;
	UILabel mNameLabel;
	/// <summary>
	/// Bound to the "Close" widget. Guide step 5 targets this object, not mCloseBtn.
	/// </summary>
	GameObject mRealCloseBtn;

	private int mCurSeq;

	private XBNpc mNpc;
	/// <summary>
	/// Scale factor for the model's children in On3DModelLoadReady. Load3DCharacter sets it, and a
	/// value of 0 skips the rescale.
	/// </summary>
	private float mTalkNpcRate = 0;
	/// <summary>
	/// Id of the chosen reply option. Refresh sets it to -1 when options arrive, and OnClickSend
	/// refuses to send while it is below 0.
	/// </summary>
	private int mDialogIndex;

	/// <summary>
	/// Captures widgets by GameObject name, so a widget renamed in the prefab leaves its field
	/// null.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
			case "Rolecharacter_rotate":

				this.characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
				break;

			case "model_texture":
				this.mModelTexture = widget.widgetGo.GetComponent<UITexture>();
				break;
			case "ContentPanel":
				this.mContentPanel = widget.widgetGo;
				break;
			case "ContentContain":
				this.mBtnContain = widget as ContainerWidget;
				break;
			case "Content":
				this.mContentLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "ContentBG":
				this.mContentBG = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "SendBtn":
				this.mSendBtn = widget.widgetGo;
				break;
			case "Table":
				this.mDialogContain = widget as ContainerWidget;
				this.mTable = widget.widgetGo.GetComponent<UITable>();
				break;
			case "LastAnchor":
				this.mLastAnchor = widget.widgetGo;
				break;
			case "LastTalk":
				this.mLastTalkLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "LastHead":
				this.mLastHead = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "Mask":
				this.mCloseBtn = widget.widgetGo.GetComponent<UIButton>();
				break;
			case "name":
				this.mNameLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Close":
				this.mRealCloseBtn = widget.widgetGo;
				break;
		}
	}

	/// <summary>
	/// Needs mBtnContain and mDialogContain already captured in OnPostWidgetAssemble. It gives them
	/// their item prefabs, so option items are built as NpcRelationBtnTemplate and history items as
	/// NpcRelationDialogTemplate.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();

		var item = SteinGeneralUtils.EnsureComponent<NpcRelationBtnTemplate>(Module.LoadGameObject("NPCRelationDialogButton"));
		mBtnContain.SetPrefab(item);

		var item2 = SteinGeneralUtils.EnsureComponent<NpcRelationDialogTemplate>(Module.LoadGameObject("NPCRelationDialogTemplate"));
		mDialogContain.SetPrefab(item2);
	}

	public override string DefaultLayer
	{
		get { return "upon_main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override bool FullScreen
	{
		get { return true; }
	}

	/// <summary>
	/// The param must be the XBNpc to talk to; any other object leaves mNpc null. Resetting the
	/// end-of-conversation widgets and the guide reply counter makes a reopened panel start fresh.
	/// </summary>
	public override void OnStart(object param)
	{
		this.mNpc = param as XBNpc;
		mLastAnchor.SetActive(false);
		mCloseBtn.enabled = false;
		checkGuideTick = 0;
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();

		// Hides other UI while the dialog is up. OnStop decides when to show it again.
		SteinGUIManager.GetInstance().HideUIWhenDialog(true);
        this.Load3DCharacter(this.mNpc);

        this.mNameLabel.text = this.mNpc.Name;

		// Load fills or nulls the manager's mDialog from the local cache. Its result picks the
		// sequence to request, which is 0 when nothing is cached.
		bool isload = NpcRelationManager.GetInstance().Load(mNpc.relationShipID);

		ProtoRelationship.C1774_RelationshipDialogReqMessage dialogReq = new ProtoRelationship.C1774_RelationshipDialogReqMessage();
		dialogReq.id = mNpc.relationShipID;
		dialogReq.seq = isload ? NpcRelationManager.GetInstance().mDialog.mSeq : 0;
		Notification notify = GameServerHelper.GetInstance().GetMessage(1774);
		notify.SetData(dialogReq);
		GameServerHelper.GetInstance().SendMessage(notify);

// Option clicks raised by NpcRelationBtnTemplate.OnClickSelect reach ContentContainerItemEvent
// through this handler.
mBtnContain.container.OnItemEvent += ContentContainerItemEvent;
	}

	public override void OnStop(object param)
	{
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, true);
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Complete, true);
		// The UI hidden in OnOpenComplete is restored only when neither the quest detail panel nor
		// the NPC function/idle talk panel is open, so it stays hidden while either is open.
		if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL) && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk))
		{
			SteinGUIManager.GetInstance().HideUIWhenDialog(false);
		}
	}

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

		// mPrviewMode is created only in Load3DCharacter, so it is null if that method never ran.
		if (mPrviewMode != null)
		{
			mPrviewMode.Release();
		}

		if (PlayerGuideManager.GetInstance().GuideIsOpen(10051, 5))
		{
			PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(10051);
		}
    }

	public override void OnCloseBegin()
	{
		base.OnCloseBegin();
	}

	public void OnClickClose()
	{
		SelfClose();
	}

	/// <summary>
	/// Builds or reuses the preview model from the actor's sprite data and parents it under the
	/// model texture. A non-NPC actor uses scale rate 1.5. An NPC uses npcTalkRate × 1.25 and its
	/// npcTalkHeight; for example, npcTalkRate 2 gives 2.5.
	/// </summary>
	private void Load3DCharacter(XBActor actor)
	{
		SpriteProtoData spdata = SpriteProtoData.Create(actor);

        mTalkNpcRate = 1.5f;
		int talkHeight = 0;
        if (actor is XBNpc)
        {
			mTalkNpcRate = (actor as XBNpc).npcTalkRate * 1.25f;
			talkHeight = (actor as XBNpc).npcTalkHeight;
        }
        


		// The model is created once and reused across calls. Its load-ready callback runs the same
		// scaling as the direct call at the end of this method.
		if (this.mPrviewMode == null)
		{
			this.mPrviewMode = new Model();
			this.mPrviewMode.OnLoadReadyInvoke = this.On3DModelLoadReady;
		}
		this.mPrviewMode.ChangeView(spdata.bipResName, spdata.bodypartDic);

		// With no transform yet there is nothing to place, so the positioning below is skipped.
		if (this.mPrviewMode.transform == null)
			return;

		this.mPrviewMode.transform.parent = this.mModelTexture.transform;

		NGUITools.SetLayer(this.mPrviewMode.transform.gameObject, 19);

		// Places the model 550 units forward and talkHeight units up inside the texture, turned
		// 180 degrees about Y. For example, a height of 40 gives the position (0, 40, 550).
		this.mPrviewMode.transform.localPosition = UnityEngine.Vector3.forward * 550f + UnityEngine.Vector3.up * talkHeight;
		this.mPrviewMode.transform.localRotation = UnityEngine.Quaternion.Euler(0, 180, 0);
		this.mPrviewMode.transform.localScale = UnityEngine.Vector3.one;

		this.On3DModelLoadReady();
	}

	/// <summary>
	/// Resets the animation. When the rate is nonzero, the root stays at unit scale while each
	/// direct child is scaled by 333 × rate (rate 1.25 gives 416.25), and the particle effects are
	/// then recalculated for the new size.
	/// </summary>
	private void On3DModelLoadReady()
	{
		this.mPrviewMode.AnimReset();
		if (mTalkNpcRate != 0)
		{
			mPrviewMode.transform.localScale = Vector3.one;
			foreach (Transform c in mPrviewMode.transform)
			{
				c.localScale = Vector3.one * 333 * mTalkNpcRate;
			}
			var item = SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(mPrviewMode.transform.gameObject);
			item.RecaculateAll();
		}
	}

	/// <summary>
	/// When guide 10051 is at step 1 or 3, highlights the first option. Tapping it selects the
	/// option the same way a click would and then chains step 2 or 4 on the send button. Nothing
	/// happens if the option list has no first item.
	/// </summary>
	private void CheckGuide()
	{
		if (PlayerGuideManager.GetInstance().GuideIsOpen(10051, 1))
		{
			if(mBtnContain != null && mBtnContain.container != null && mBtnContain.container.GetItem(0) != null)
			{
				PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBtnContain.container.GetItem(0).gameObject, delegate
				{
					ContentContainerItemEvent(0, mBtnContain.container.GetItem(0));

					PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mSendBtn, delegate
					{
						OnClickSend();
					}, 10051, 2);

				}, 10051, 1);
			}
		}
		else if (PlayerGuideManager.GetInstance().GuideIsOpen(10051, 3))
		{
			if (mBtnContain != null && mBtnContain.container != null && mBtnContain.container.GetItem(0) != null)
			{
				PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBtnContain.container.GetItem(0).gameObject, delegate
				{
					ContentContainerItemEvent(0, mBtnContain.container.GetItem(0));

					PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mSendBtn, delegate
					{
						OnClickSend();
					}, 10051, 4);

				}, 10051, 3);
			}
		}
	}

	/// <summary>
	/// Counts replies received while guide step 5 is open; OnStart resets it to 0.
	/// </summary>
	private int checkGuideTick = 0;
	private void CheckGuideReply()
	{
		if (PlayerGuideManager.GetInstance().GuideIsOpen(10051, 5))
		{
			checkGuideTick++;
			// The close-button guide is registered only from the second such reply on. The first
			// reply makes the tick 1 and is skipped; the second makes it 2 and registers.
			if (checkGuideTick > 1)
			{
				PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mRealCloseBtn, delegate
				{
					OnClickClose();

				}, 10051, 5);
			}
		}
	}

	#region Dialog
	/// <summary>
	/// Handles the 1774 response, which may carry history, a new NPC line and options, or a closing
	/// line.
	/// </summary>
	public void Refresh(object param)
	{
		ProtoRelationship.C1774_RelationshipDialogRespMessage msg = param as ProtoRelationship.C1774_RelationshipDialogRespMessage;
		// When the response carries history, it replaces the cached dialog. Each sync item adds
		// the NPC line and then the player line, so entries alternate NPC and player, and the last
		// item's seq becomes the sequence for the next request. For example, 2 items give 4 texts
		// and the seq of the second item.
		if (msg.syncItems != null && msg.syncItems.Count > 0)
		{
			NpcRelationManager.GetInstance().mDialog = new NpcDialog();
			NpcRelationManager.GetInstance().mDialog.mID = msg.id;
			NpcRelationManager.GetInstance().mDialog.mTexts = new List<string>();
			for (int i = 0; i < msg.syncItems.Count; i++)
			{
				NpcRelationManager.GetInstance().mDialog.mTexts.Add(msg.syncItems[i].npcSay);
				NpcRelationManager.GetInstance().mDialog.mTexts.Add(msg.syncItems[i].iSay);

				if (i == (msg.syncItems.Count - 1))
				{
					NpcRelationManager.GetInstance().mDialog.mSeq = msg.syncItems[i].seq;
				}
			}
		}

		// With no dialog (nothing cached and no history sent), the list is cleared instead. Both
		// branches re-run the container and table layout.
		NpcDialog dialog = NpcRelationManager.GetInstance().mDialog;
		if (dialog != null)
		{
			mDialogContain.SetContents(dialog.mTexts.ToArray());
			mDialogContain.container.Reposition();
			mTable.enabled = true;
			mTable.Reposition();
			mTable.repositionNow = true;
		}
		else
		{
			mDialogContain.container.Clear();
			mDialogContain.container.Reposition();
			mTable.enabled = true;
			mTable.Reposition();
			mTable.repositionNow = true;
		}

		// On success, desc is the NPC's new line: it is appended and the options are shown.
		// Otherwise desc is the closing line, shown in the last-talk area with the NPC's icon, and
		// the mask button is enabled.
		if (msg.success)
		{
			mDialogContain.container.AddItem(msg.desc);
			mDialogContain.container.Reposition();
			mTable.enabled = true;
			mTable.Reposition();
			mTable.repositionNow = true;
			mLastAnchor.SetActive(false);
			mCloseBtn.enabled = false;
			mContentPanel.SetActive(true);
			mBtnContain.SetContents(msg.options.ToArray());
			mBtnContain.container.Reposition();
			// The background grows 45 units per option plus 10: three options give 145.
			mContentBG.height = msg.options.Count * 45 + 10;
			mContentLabel.text = "[808080]" + ManualLangCommon.GetString(26984);
			// Setting -1 drops any earlier choice, so Send needs a fresh pick.
			mDialogIndex = -1;
			mBtnContain.widgetGo.SetActive(true);
			CheckGuide();
		}
		else
		{
			mLastAnchor.SetActive(true);
			mLastTalkLabel.text = msg.desc;
			mLastHead.IconID = this.GetHeadIcon();
			mCloseBtn.enabled = true;
			mContentPanel.SetActive(false);
		}
		mSendBtn.SetActive(true);

		// Scrolls to the end of the vertical range only when the content is taller than the panel,
		// so the newest line is visible; shorter content stays where it is.
		UIScrollView p = mDialogContain.container.transform.parent.GetComponent<UIScrollView>();
		p.UpdatePosition();
		UIPanel panel = p.GetComponent<UIPanel>();
		if (p.bounds.max.y - p.bounds.min.y > panel.height)
		{
			p.SetDragAmount(0, 1, false);
		}
	}

	/// <summary>
	/// Shows the option's possibly shortened text as the chosen reply, keeps its id as the index to
	/// send, and hides the option list and its background.
	/// </summary>
	public void ContentContainerItemEvent(int eventOp, ASUIItemBase item)
	{
		NpcRelationBtnTemplate tmplate = item as NpcRelationBtnTemplate;
		mContentLabel.text = CommonTools.General_Black + tmplate.mText;
		mDialogIndex = tmplate.id;
		mContentBG.gameObject.SetActive(false);
		mBtnContain.widgetGo.SetActive(false);
	}

	public void OnClickSend()
	{
		if (mDialogIndex < 0)
		{
			AlertHelper.Text(ManualLangCommon.GetString(26985), 3f);
			return;
		}

		ProtoRelationship.C1775_RelationshipDialogReplyReqMessage msg = new ProtoRelationship.C1775_RelationshipDialogReplyReqMessage();
		msg.id = mNpc.relationShipID;
		msg.index = mDialogIndex;
		Notification notify = GameServerHelper.GetInstance().GetMessage(1775);
		notify.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(notify);

		// Send is hidden for 2 seconds so it cannot be pressed again meanwhile. Invoke finds
		// ShowSendBtn by its name, so renaming that method stops the button from coming back.
		mSendBtn.SetActive(false);
		Invoke("ShowSendBtn", 2);
	}

	public void ShowSendBtn()
	{
		mSendBtn.SetActive(true);
	}

	/// <summary>
	/// Toggles the option list. Reopening it does not reshow mContentBG, which
	/// ContentContainerItemEvent hid.
	/// </summary>
	public void OnClickContent()
	{
		if (mBtnContain.widgetGo.activeSelf)
		{
			mContentBG.gameObject.SetActive(false);
			mBtnContain.widgetGo.SetActive(false);
		}
		else
		{
			mBtnContain.widgetGo.SetActive(true);
		}
	}

	/// <summary>
	/// Appends a reply line, re-lays out the list and scrolls to the end when it overflows. After 2
	/// seconds it asks for the next step through NextDialog, which Invoke also finds by name.
	/// </summary>
	public void RefreshReply(string reply)
	{
		mDialogContain.container.AddItem(reply);
		mDialogContain.container.Reposition();
		mTable.enabled = true;
		mTable.Reposition();
		mTable.repositionNow = true;

		UIScrollView p = mDialogContain.container.transform.parent.GetComponent<UIScrollView>();
		p.UpdatePosition();
		UIPanel panel = p.GetComponent<UIPanel>();
		if (p.bounds.max.y - p.bounds.min.y > panel.height)
		{
			p.SetDragAmount(0, 1, false);
		}

		Invoke("NextDialog", 2);

		CheckGuideReply();
	}

	/// <summary>
	/// Requests the next step with the manager's current mDialog.mSeq, so mDialog must be non-null
	/// by then.
	/// </summary>
	public void NextDialog()
	{
		ProtoRelationship.C1774_RelationshipDialogReqMessage dialogReq = new ProtoRelationship.C1774_RelationshipDialogReqMessage();
		dialogReq.id = mNpc.relationShipID;
		dialogReq.seq = NpcRelationManager.GetInstance().mDialog.mSeq;
		Notification notify = GameServerHelper.GetInstance().GetMessage(1774);
		notify.SetData(dialogReq);
		GameServerHelper.GetInstance().SendMessage(notify);
	}

	#endregion

	/// <summary>
	/// The NPC icon is used for the left-side bubbles and for the closing line.
	/// </summary>
	public int GetHeadIcon()
	{
		return mNpc.Icon;
	}
}

#region Dialog UI Template

/// <summary>
/// One reply option button. Its text is shortened for display, and a click is raised as item event
/// 0 to the container's OnItemEvent.
/// </summary>
public class NpcRelationBtnTemplate : ASUIItemBase
{
	private UILabel mLabel;
	public string mText;
	/// <summary>
	/// 添加Widgets的
	/// </summary>	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
			case "Label":
				this.mLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}

	/// <summary>
	/// Null content leaves the button as it was. Text of 15 or more characters keeps its first 13
	/// plus "...", so a 20-character option becomes 16 characters. mText holds the shortened form,
	/// which the dialog then shows as the chosen reply.
	/// </summary>
	public override void SetContentImpl(System.Object content)
	{
		if (content == null)
		{
			return;
		}
		gameObject.SetActive(true);
		mText = content as string;
		if (mText.Length >= 15)
		{
			mText = mText.Substring(0, 13) + "...";
		}
		mLabel.text = CommonTools.General_Black + mText;
	}

	public void OnClickSelect()
	{
		this.InvokeItemEvent(0);
	}
}

/// <summary>
/// One chat bubble row. An even id draws on the left with the NPC's icon, and an odd id draws on
/// the right with the player's icon.
/// </summary>
public class NpcRelationDialogTemplate : ASUIItemBase
{
	GameObject mLeft;
	GameObject mRight;
	/// <summary>
	/// 添加Widgets的
	/// </summary>	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
			case "Left":
				mLeft = widget.widgetGo;
				break;
			case "Right":
				mRight = widget.widgetGo;
				break;
		}
	}

	public override void SetContentImpl(System.Object content)
	{
		if (content == null)
		{
			return;
		}

		// Both sides are hidden first, so a reused row shows only one side.
		mLeft.SetActive(false);
		mRight.SetActive(false);

		if (id % 2 == 0)
		{
			// Gets the NPC's icon from the open NpcRelationDialogUI, so that panel must be open
			// under the Fellow module's UI_NPC_DIALOG id.
			NpcRelationDialogUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_DIALOG) as NpcRelationDialogUI;
			Refresh(mLeft, content, ui.GetHeadIcon());
		}
		else
		{
			int head = RoleCharacter.GetInstance().CharacterModel.Icon;
			Refresh(mRight, content, head);
		}
	}

	/// <summary>
	/// Fills one side through its child paths Panel/Head, Dialog and DialogBG, and skips a null
	/// side. The background's InitUpdate runs after the text is set.
	/// </summary>
	private void Refresh(GameObject panel, System.Object content, int head)
	{
		if (panel == null)
		{
			return;
		}
		panel.SetActive(true);
		UIIcon uiIcon = panel.transform.Find("Panel").Find("Head").GetComponent<UIIcon>();
		uiIcon.IconID = head;
		UILabel uiLabel = panel.transform.Find("Dialog").GetComponent<UILabel>();
		uiLabel.text = CommonTools.Chat_Default + (content as String);
		UISprite uiSprite = panel.transform.Find("DialogBG").GetComponent<UISprite>();
		uiSprite.InitUpdate();
	}
}

#endregion
