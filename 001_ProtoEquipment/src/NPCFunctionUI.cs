/*
 * Shows a full-screen dialogue for the targeted NPC: its name, its gossip line, a 3D model
 * parented under the model texture, and rows built from the server's function list. OnStart stores
 * the response message, and OnOpenBegin subscribes to scene loads. OnOpenComplete checks the
 * target, loads the model, fills the rows, hides other UI and registers two guide steps. OnStop
 * unsubscribes and clears the talk flag on GetNewEuuipmentManager. OnCloseComplete drops the
 * message and releases the model. OnCloseBegin restores the UI and starts a short timer that
 * refreshes the target's quest HUD.
 */
using UnityEngine;

public class NPCFunctionUI : ASteinUIBase
{
    private UILabel spriteName;
    private UILabel contentText;
    private ContainerWidget functionContainer;
    private UISprite cameraBgspt;
    private GameObject contentObj;
    private UITexture modelTexture;
    private UI3DCharacterRotate characterRotate;
    private Model prviewMode;
    private bool mIsWorship;
    private float talkNpcRate;
    /// <summary>
    /// Function list received in OnStart. It is read in OnOpenComplete and cleared in
    /// OnCloseComplete.
    /// </summary>
    private ProtoNpc.C0447_NpcFunctionDataListRespMessage msgback;
    private bool showCameraBg = false;
    private bool cameraBgHide = false;
    public float forward = 2.9f;
    public float carearUp = 2f;
    public float lookUp = 1.4f;
    public float right = 2f;
    public float lookForward = 0.8f;
    bool flag = true;
    private int num;
    /// <summary>
    /// Created on the first close and reused afterwards; its handler stays subscribed for the life
    /// of this screen.
    /// </summary>
    private SteinTimer timeDelay;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "name_text":
                this.spriteName = (widget as SUILableWidget).lable;
                break;
            case "content":
                this.contentText = (widget as SUILableWidget).lable;
                break;
            case "function_list":
                this.functionContainer = widget as ContainerWidget;
                break;
            case "Rolecharacter_rotate":
                this.characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "model_texture":
                this.modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "CamerBg":
                this.cameraBgspt = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "questContent":
                this.contentObj = widget.widgetGo;
                break;
            // The background, close background and close button all close the screen.
            case "bg":
            case "CloseBg":
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = this.CloseOnClick;
                break;
        }
    }

    public void CloseUIOnClick()
    {
        this.SelfClose();
    }

    private void CloseOnClick(GameObject go)
    {
        SelfClose();
    }

    /// <summary>
    /// The base scale is 1.5, multiplied by npcTalkRate for XBNpc actors; a rate of 0.8 gives 1.2.
    /// The Model is created once and only re-viewed on later opens.
    /// </summary>
    private void Load3DCharacter(XBActor actor)
    {
        SpriteProtoData data = SpriteProtoData.Create(actor);
        this.talkNpcRate = 1.5f;
        if (actor is XBNpc)
        {
            this.talkNpcRate = (actor as XBNpc).npcTalkRate * 1.5f;
        }
        if (prviewMode == null)
        {
            prviewMode = new Model();
            prviewMode.OnLoadReadyInvoke = this.On3DModelLoadReady;
        }
        prviewMode.ChangeView(data.bipResName, data.bodypartDic);
        // Placement runs only once the model's transform exists: parent it to the texture, put it
        // on layer 19, move it 550 units forward plus npcTalkHeight up, and turn it 180 degrees.
        if (prviewMode.transform != null)
        {
            prviewMode.transform.parent = this.modelTexture.transform;
            NGUITools.SetLayer(prviewMode.transform.gameObject, 19);
            prviewMode.transform.localPosition = Vector3.forward * 550f + Vector3.up * (actor as XBNpc).npcTalkHeight;
            prviewMode.transform.localRotation = Quaternion.Euler(0, 180, 0);
            prviewMode.transform.localScale = Vector3.one;
            On3DModelLoadReady();
        }
    }

    /// <summary>
    /// Resets the animation and, for a non-zero rate, scales each direct child by 333 times
    /// talkNpcRate; a rate of 1.5 gives 499.5. A ParticleEffectComp is then ensured on the model
    /// and RecaculateAll is called on it.
    /// </summary>
    private void On3DModelLoadReady()
    {
        prviewMode.AnimReset();
        if (this.talkNpcRate != 0)
        {
            prviewMode.transform.localScale = Vector3.one;
            foreach (Transform _transform in prviewMode.transform)
            {
                _transform.localScale = Vector3.one * 333 * this.talkNpcRate;
            }
            var effectComp = prviewMode.transform.gameObject.EnsureComponent<ParticleEffectComp>();
            effectComp.RecaculateAll();
        }
    }

    /// <summary>
    /// Gives the loaded NpcFunctionItem prefab the NPCFunctionItem component, so the rows the
    /// container creates from it can be cast to NPCFunctionItem in OnOpenComplete and the guide
    /// methods.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        var item = this.Module.LoadGameObject("NpcFunctionItem").EnsureComponent<NPCFunctionItem>();
        this.functionContainer.SetPrefab(item);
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

    public override void OnStart(object param)
    {
        this.msgback = param as ProtoNpc.C0447_NpcFunctionDataListRespMessage;
    }

    public override void OnOpenBegin()
    {
        SteinSceneManager.GetInstance().OnSceneLoadEvent += OnSceneLoadEvent;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        var targetChar = RoleCharacter.GetInstance().Target;
        // A target that is not an XBNpc can pass here while the quest detail UI is open, but it
        // still closes at the tempNpc check below.
        if (targetChar == null || (!(targetChar.CharacterModel is XBNpc) && Module.GetOpennedUi(XBModuleDefine.DefineQuest.QUEST_DETAIL) == null))
        {
            this.SelfClose();
            return;
        }
        // Set here and cleared in OnStop, which then asks the manager to check immediately.
        GetNewEuuipmentManager.GetInstance().mIsTalk2Npc = true;
        var tempNpc = targetChar.CharacterModel as XBNpc;
        if (tempNpc == null)
        {
            this.SelfClose();
            return;
        }
        this.Load3DCharacter(tempNpc);
        this.spriteName.text = tempNpc.Name;
        // gossip is a format string whose {0} becomes the player's name.
        this.contentText.text = CommonTools.Dialog + string.Format(tempNpc.gossip, RoleCharacter.GetInstance().RolePlayer.Name);
        if (msgback == null)
        {
            functionContainer.container.Clear();
        }
        else
        {
            // Rows are rebuilt from the message on every open, forced active and repositioned.
            // Without a message the list stays empty.
            functionContainer.container.Clear();
            functionContainer.SetContents(msgback.NpcFunctionDataItemList.ToArray(), -1);
            for (int i = 0; i < functionContainer.container.Count; ++i)
            {
                NPCFunctionItem item = functionContainer.container.GetItem(i) as NPCFunctionItem;
                item.gameObject.SetActive(true);
            }
            functionContainer.container.Reposition();
        }
        SteinGUIManager.GetInstance().HideUIWhenDialog(true);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineHelp.MODULE_ID, 3);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.GetItemMethod);
        if (tempNpc.musicId != 0)
        {
            AudioManager.GetInstance().PlayCombatSound(tempNpc.musicId, null);
        }

        // If a fellow NPC gift or dialog UI is open, this screen is hidden rather than closed.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_GIFT) || SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_DIALOG))
        {
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk, false);
        }
        // The guides run last because they search the rows filled above.
        TryTaskBetGuide();
        TryTaskBet2Guide();
    }

    public override void OnStop(object param)
    {
        SteinSceneManager.GetInstance().OnSceneLoadEvent -= OnSceneLoadEvent;
        GetNewEuuipmentManager.GetInstance().mIsTalk2Npc = false;
        GetNewEuuipmentManager.GetInstance().CheckImmediately();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        msgback = null;
        if (prviewMode != null)
        {
            prviewMode.Release();
        }
    }

    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
        var roleinfo = RoleCharacter.GetInstance().RolePlayer;

        SteinGUIManager.GetInstance().HideUIWhenDialog(false);
        if (SteinSceneManager.GetInstance().sceneType == SceneType.None || SteinSceneManager.GetInstance().sceneType == SceneType.MainCity)
        {
            PlayNotcieManager.GetInstance().ShowCurrentPlayItem();
        }

        // The first close creates the timer, and every close restarts it with 0.2 s.
        if (timeDelay == null) {
            timeDelay = SteinTimer.GenerateCountDownTimer();
            timeDelay.OnSteinTimerEvent += HandleOnOpenCardTimerEvent;
        }
        timeDelay.StartTimer(0.2f, 0f);
    }

    /// <summary>
    /// Reacts only to SteinTimer_Render events and passes the current target, cast to
    /// XBNpcCharacter, to the quest manager's HUD update.
    /// </summary>
    void HandleOnOpenCardTimerEvent(SteinTimerEvent eventType, System.Single[] paramArray)
    {
        if(eventType == SteinTimerEvent.SteinTimer_Render)
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.QuestOverShowNpcHud(RoleCharacter.GetInstance().Target as XBNpcCharacter);
        }
    }

    /// <summary>
    /// Closes the screen when a main scene load finishes in a CopyLogic, ArenaServer3V3 or WaterMap
    /// scene. The first test reads CurSceneData, the other two read sceneType.
    /// </summary>
    private void OnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        if (eventType == SceneLoadEventType.MainLoadComplete)
        {
            if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.CopyLogic
                || SteinSceneManager.GetInstance().sceneType == SceneType.ArenaServer3V3
                || SteinSceneManager.GetInstance().sceneType == SceneType.WaterMap)
            {
                SelfClose();
            }
        }
    }

    /// <summary>
    /// When guide 10043 step 2 is open, each row whose functionId, as text, equals that step's
    /// value is registered with the guide, and the guided action runs the row's click. A value "7"
    /// matches the row with functionId 7.
    /// </summary>
    void TryTaskBetGuide()
    {
        if (!PlayerGuideManager.GetInstance().GuideIsOpen(10043, 2))
            return;
        for (int i = 0; i < this.functionContainer.container.Count; ++i)
        {
            NPCFunctionItem gItem = this.functionContainer.container.GetItem(i) as NPCFunctionItem;
            if (gItem.GetData() != null)
            {
                if ((gItem.GetData() as ProtoNpc.NpcFunctionDataItem).functionId.ToString().Equals(PlayerGuideManager.GetInstance().GetPlayerGuide(10043, 2).value))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(gItem.gameObject, () =>
                    {
                        gItem.FunctionOnClick();
                    }, 10043, 2);
                }
            }
        }
    }

    /// <summary>
    /// Same matching as TryTaskBetGuide, for guide 10050 step 2.
    /// </summary>
    void TryTaskBet2Guide()
    {
        if (!PlayerGuideManager.GetInstance().GuideIsOpen(10050, 2))
            return;
        for (int i = 0; i < this.functionContainer.container.Count; ++i)
        {
            NPCFunctionItem gItem = this.functionContainer.container.GetItem(i) as NPCFunctionItem;
            if (gItem.GetData() != null)
            {
                if ((gItem.GetData() as ProtoNpc.NpcFunctionDataItem).functionId.ToString().Equals(PlayerGuideManager.GetInstance().GetPlayerGuide(10050, 2).value))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(gItem.gameObject, () =>
                    {
                        gItem.FunctionOnClick();
                    }, 10050, 2);
                }
            }
        }
    }
}
