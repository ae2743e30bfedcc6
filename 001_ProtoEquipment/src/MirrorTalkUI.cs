/*
 * Plays a quest dialogue one step per click, showing the speaker's name, the line and a 3D model
 * of the speaking NPC; after the last step it accepts or delivers the quest. OnStart stores the
 * quest manager. OnOpenComplete picks the accept or submit dialogue list by quest state and
 * preloads the first NPC model. SetBegin shows a start button whose click animation ends in
 * OnBeginScaleComplete. After that, each background click runs OnBGClick, which shows entry
 * mTalkNum and then advances it. NPCFunctionItem, also defined here, is a list row that sends one
 * NPC function request when clicked.
 */
using System.Collections.Generic;
using UnityEngine;

public class MirrorTalkUI : ASteinUIBase
{
    private UILabel mTips;
    private GameObject mBegin;
    private GameObject mNext;
    private UILabel mName;
    private UILabel mContant;
    private GameObject mBG;
    private UITexture mModelTexture;
    private UIRenderPreviewModel mTxChar;
    private GameObject mAccept;
    private GameObject mComplete;
    private GameQuestManager mQuestManager;
    /// <summary>
    /// Index of the next dialogue entry to show. It is reset to 0 in OnOpenComplete and incremented
    /// at the end of every OnBGClick.
    /// </summary>
    private int mTalkNum;
    /// <summary>
    /// Quest state copied in OnOpenComplete. It decides which dialogue list is used and whether the
    /// final click accepts or delivers.
    /// </summary>
    private int mQuestState;
    private List<ProtoQuest.QuestDialogItem> mTalkInfoList;
    /// <summary>
    /// Scale taken from the speaker item and applied to the model's children in On3DModelLoadReady;
    /// 0 leaves the scale untouched.
    /// </summary>
    private float talkNpcRate;
    /// <summary>
    /// Model position recorded just after creation, so later speakers are offset from the same base
    /// instead of from the previous offset.
    /// </summary>
    private Vector3 mNpcPos;
    /// <summary>
    /// bipId of the model currently shown; Load3DCharacter skips a reload when the next speaker has
    /// the same one. -1, set again in OnStart, forces the first load.
    /// </summary>
    private int preBipID = -1;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "0":
                mBegin = widget.widgetGo;
                var truedContent = new ParticleEffectProxy(mBegin);
                truedContent.SetAttachToPanel(true);
                truedContent.SetScale(1f);
                truedContent.Play("23406", false);
                break;
            case "1":
                mNext = widget.widgetGo;
                // Hidden until the start click's tween completes in OnBeginScaleComplete.
                mNext.SetActive(false);
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "content":
                mContant = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BG":
                mBG = widget.widgetGo;
                UIEventListener.Get(mBG).onClick = OnBGClick;
                break;
            case "model_texture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                mModelTexture.shader = Shader.Find("Unlit/Transparent Colored");
                break;
            case "Accpet":
                mAccept = widget.widgetGo;
                break;
            case "Complete":
                mComplete = widget.widgetGo;
                break;
            case "Tips":
                mTips = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// Puts the screen in its start state: the content is hidden, the start button fades in, and
    /// both the start and background colliders are off so no click lands during the fade.
    /// </summary>
    private void SetBegin()
    {
        mContant.gameObject.SetActive(false);

        var tweenAlpha = mBegin.GetComponent<TweenAlpha>();
        tweenAlpha.ResetToBeginning();
        tweenAlpha.enabled = true;

        mBegin.transform.localPosition = Vector3.zero;
        mBegin.GetComponent<BoxCollider>().enabled = false;
        mNext.SetActive(false);
        mBG.GetComponent<BoxCollider>().enabled = false;

        mTips.text = ManualLangCommon.GetString(1070016);
        mTips.alpha = 1.0f;
        // The start button becomes clickable only when its fade-in finishes.
        tweenAlpha.SetOnFinished(() => { mBegin.GetComponent<BoxCollider>().enabled = true; });
        // A click tweens the start button to local zero, the position set above, over 0.3 s and
        // fades the tips out. When the tween ends, iTween sends OnBeginScaleComplete by name to
        // this gameObject, so renaming that method breaks the chain.
        UIEventListener.Get(mBegin).onClick = delegate(GameObject o)
        {
            iTween.MoveTo(mBegin,
                iTween.Hash("target", mBegin, "position", Vector3.zero, "time", 0.3, "islocal", true, "oncomplete",
                    "OnBeginScaleComplete", "oncompletetarget", gameObject));
            TweenAlpha.Begin(mTips.gameObject, 0.3f, 0.01f);
        };
    }

    /// <summary>
    /// Moves input from the start button to the background and shows the first entry at once by
    /// calling the background handler directly.
    /// </summary>
    private void OnBeginScaleComplete()
    {
        mNext.SetActive(true);
        mBegin.GetComponent<BoxCollider>().enabled = false;
        mBG.GetComponent<BoxCollider>().enabled = true;
        OnBGClick(mBG);
    }

    /// <summary>
    /// Shows entry mTalkNum while one exists; otherwise finishes the quest step and closes. With
    /// three entries, clicks show indices 0, 1 and 2, the Accept or Complete marker appears with
    /// index 2, and the fourth click sends the request and closes.
    /// </summary>
    private void OnBGClick(GameObject pObj)
    {
        if (mTalkInfoList.Count >= mTalkNum + 1)
        {
            // The name comes from the other NPC when one is set, otherwise from the player when
            // iSay is set; if neither applies, the previous name stays.
            if (mTalkInfoList[mTalkNum].otherNpcItem != null)
            {
                mName.text = mTalkInfoList[mTalkNum].otherNpcItem.name;
            }
            else if (mTalkInfoList[mTalkNum].iSay)
            {
                mName.text = RoleCharacter.GetInstance().RolePlayer.Name;
            }

            mContant.gameObject.SetActive(true);
            // The content is a format string whose {0} becomes the player's name, prefixed with
            // CommonTools.Dialog.
            mContant.text = CommonTools.Dialog +
                             string.Format(mTalkInfoList[mTalkNum].content, RoleCharacter.GetInstance().RolePlayer.Name);
            mAccept.SetActive(false);
            mComplete.SetActive(false);

            if (mTalkInfoList.Count == mTalkNum + 1)
            {
                if (mQuestState == ProtoQuest.QuestState.CanAccepted)
                {
                    mAccept.SetActive(true);
                }
                else if (mQuestState == ProtoQuest.QuestState.COMPLETED)
                {
                    mComplete.SetActive(true);
                }
            }

            // Voice plays only for entries with a non-zero voice id, and only while no cinema is
            // playing.
            if (mTalkInfoList[mTalkNum].voiceId != 0 && !CinemaManager.instance.IsPlaying())
            {
                AudioManager.GetInstance().PlayNpcSound(mTalkInfoList[mTalkNum].voiceId);
            }

            // Runs on every step; Load3DCharacter returns early for entries with no NPC or with
            // the same bipId as the current model.
            this.Load3DCharacter(mTalkInfoList[mTalkNum].otherNpcItem);
        }
        else
        {
            // Past the last entry, a CanAccepted quest sends accept message 432 with the current
            // quest id and a COMPLETED quest is delivered through the quest manager. ACCEPT only
            // closes.
            if (mQuestState == ProtoQuest.QuestState.CanAccepted)
            {
                var reqMessage = new ProtoQuest.C0432_AcceptRoleQuestReqMessage();
                reqMessage.questId = mQuestManager.curQuest.questId;
                var notification = GameServerHelper.GetInstance().GetMessage(432);
                notification.SetData(reqMessage);
                GameServerHelper.GetInstance().SendMessage(notification);
            }
            else if (mQuestState == ProtoQuest.QuestState.COMPLETED)
            {
                mQuestManager.SendDeliverQuest(mQuestManager.curQuest.questId, mQuestManager.curQuest.type);
            }
            this.SelfClose();
        }

        mTalkNum++;
    }

    /// <summary>
    /// The first call creates a render-texture preview unit, points the texture at it, records the
    /// base position and sets an orthographic camera of size 0.4. Later calls change the model's
    /// look and re-place it from the recorded base.
    /// </summary>
    private void Load3DCharacter(ProtoQuest.QuestNpcItem otherItem)
    {
        if (otherItem == null || otherItem.otherNpcItem == null || this.preBipID == otherItem.otherNpcItem.bipId)
            return;

        preBipID = otherItem.otherNpcItem.bipId;
        this.talkNpcRate = otherItem.npcTalkResRate;

        SpriteProtoData data;
        data = data = SpriteProtoData.Create(otherItem.otherNpcItem.bipId.ToString(), otherItem.otherNpcItem.items, false);
        if (this.mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            mTxChar.model.OnLoadReadyInvoke = this.On3DModelLoadReady;
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;
            mTxChar.model.AnimIdle();
            mNpcPos = mTxChar.model.transform.position;
            // Moves the model down by 0.3 plus npcTalkResHeight hundredths and back by 48 units.
            // For example, a height of 20 gives 0.3 + 0.2 = 0.5 down.
            mTxChar.model.transform.position -= new Vector3(0f, 0.3f + (float)otherItem.npcTalkResHeight * 1f / 100f, 48f);
            mTxChar.model.transform.localEulerAngles = new Vector3(0, 182, 0);
            RenderTextureUnit textureUnit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            textureUnit.camera.orthographic = true;
            textureUnit.camera.orthographicSize = 0.4f;
        }
        else
        {
            mTxChar.model.ChangeView(data.bipResName, data.bodypartDic);
            // Starting again from mNpcPos keeps the offset from adding up across speaker changes.
            mTxChar.model.transform.position = mNpcPos;
            mTxChar.model.transform.position -= new Vector3(0f, 0.3f + (float)otherItem.npcTalkResHeight * 1f / 100f, 48f);
        }
        // Called directly as well as through OnLoadReadyInvoke, so the scale is also applied after
        // a view change.
        this.On3DModelLoadReady();
    }

    /// <summary>
    /// Resets the root scale to one and scales each direct child by talkNpcRate; a rate of 1.2
    /// gives every child (1.2, 1.2, 1.2).
    /// </summary>
    void On3DModelLoadReady()
    {
        if (this.talkNpcRate != 0)
        {
            this.mTxChar.model.transform.localScale = Vector3.one;
            foreach (Transform _transform in this.mTxChar.model.transform)
            {
                _transform.localScale = Vector3.one * this.talkNpcRate;
            }
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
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
    /// param is expected to be the GameQuestManager. Hiding the UI for the dialogue here is undone
    /// in OnCloseBegin.
    /// </summary>
    public override void OnStart(object param)
    {
        this.mQuestManager = param as GameQuestManager;
        SteinGUIManager.GetInstance().HideUIWhenDialog(true);
        this.preBipID = -1;
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.GetItemMethod);
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// Closes at once if the current quest is missing, has a state other than CanAccepted,
    /// COMPLETED or ACCEPT, or leaves no dialogue list.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        var questItem = mQuestManager.FindQuestById(mQuestManager.curQuestId);
        if (questItem == null)
        {
            SelfClose();
            return;
        }
        mQuestManager.curQuest = questItem.questBaseItem;
        mQuestState = questItem.state;
        mTalkNum = 0;
        switch (mQuestState)
        {
            case ProtoQuest.QuestState.CanAccepted:
                mTalkInfoList = questItem.questBaseItem.acceptItem.dialogItem;
                break;
            case ProtoQuest.QuestState.COMPLETED:
                mTalkInfoList = questItem.questBaseItem.submitItem.dialogItem;
                break;
            // ACCEPT selects no list, so the screen continues only if mTalkInfoList already holds
            // one.
            case ProtoQuest.QuestState.ACCEPT:
                break;
            default:
                SelfClose();
                return;
        }

        if (mTalkInfoList == null)
        {
            SelfClose();
            return;
        }
        // Preloads the model of the first entry that names an NPC so it is visible before the
        // first click.
        for (int i = 0; i < mTalkInfoList.Count; i++)
        {
            if (mTalkInfoList[i].otherNpcItem != null)
            {
                Load3DCharacter(mTalkInfoList[i].otherNpcItem);
                break;
            }
        }
        SetBegin();
    }

    public override void OnStop(object param)
    {
    }

    /// <summary>
    /// Removes the preview unit and clears the reference, so the next Load3DCharacter builds a new
    /// one.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_NEXT);
    }

    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
        SteinGUIManager.GetInstance().HideUIWhenDialog(false);
    }
}

public class NPCFunctionItem : ASUIItemBase
{
    private SUILableWidget functionNameLbl;
    private UIIcon functionIconSpt;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Label":
                this.functionNameLbl = widget as SUILableWidget;
                break;
            case "function":
                this.functionIconSpt = widget.widgetGo.GetComponent<UIIcon>();
                break;
        }
    }

    /// <summary>
    /// Expects an NpcFunctionDataItem. Null content is logged and leaves the row unchanged.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            UnityEngine.Debug.Log("item data is null");
            return;
        }
        ProtoNpc.NpcFunctionDataItem data = content as ProtoNpc.NpcFunctionDataItem;
        functionNameLbl.Text = data.functionName;
        functionIconSpt.IconID = data.iconId;
    }

    /// <summary>
    /// Sends message 448 with the row's function id and then closes the NPC function UI. With a
    /// target, its RoleId is parsed as npcId, and a non-numeric RoleId closes the UI without
    /// sending. With no target, the request goes out without setting npcId.
    /// </summary>
    public void FunctionOnClick()
    {
        ProtoNpc.NpcFunctionDataItem data = (this._itemData as ProtoNpc.NpcFunctionDataItem);

        var reqMessage = new ProtoNpc.C0448_NpcFunctionLogicReqMessage();
        reqMessage.functionId = data.functionId;

        if (RoleCharacter.GetInstance().Target != null)
        {
            if (!CommonTools.IsNumic(RoleCharacter.GetInstance().Target.ActorModel.RoleId))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk);
                return;
            }
            reqMessage.npcId = int.Parse(RoleCharacter.GetInstance().Target.ActorModel.RoleId);
        }
        var notification = GameServerHelper.GetInstance().GetMessage(448);
        notification.SetData(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk);
    }
}
