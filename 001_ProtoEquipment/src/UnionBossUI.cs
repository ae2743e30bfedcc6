/*
 * A full-screen guild boss panel filled from a C1721 response: boss name, tips text, a 3D preview
 * model drawn into a render texture, and a grid of reward cells. OnStart hides the general UI and
 * the quest UI, and OnStop shows both again and shuts down the particle effect. OnCloseComplete
 * releases the render unit so the next open builds a new one. The start button either navigates to
 * the response's point or sends activity entry request 4010. In both cases it then closes this
 * panel, the quest UI and the role head UI.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnionBossUI : ASteinUIBase
{
    private UILabel bossNameLbl;

    private UILabel unionNameLbl;

    private UILabel bossStartLevelLbl;

    private SUIContainerWidget dropContainer;

    private UITexture modelTexture;

    private UIRenderPreviewModel txChar;

    private UI3DCharacterRotate characterRotate;

    private UILabel startLbl;

    private ParticleEffectProxy mEffect;

    private ProtoCommon.PointItem pointitem;
    private int mActivityID;
    private bool enterLand;

    public override void OnStart(object param = null)
    {
        var roleActivityItem = param as ProtoGuild.C1721_GuildBossPanelRespMessage;
        // If param is null or of another type, the panel closes at once.
        if (roleActivityItem == null)
        {
            SelfClose(null);
            return;
        }
        // pointitem may be null. Its presence chooses the branch in StartBtnOnClick.
        pointitem = roleActivityItem.point;
        mActivityID = roleActivityItem.activityId;
        bossNameLbl.text = roleActivityItem.bossName;
        Load3DCharacter(roleActivityItem.bossShape, roleActivityItem.scale);
        // When rewardItems is null, the method returns here. The tips text, the start label and
        // the hiding of other UI below are then not applied.
        if (roleActivityItem.rewardItems == null)
        {
            Debug.Log("reward item is null");
            return;
        }
        List<ItemCell> items = new List<ItemCell>();
        for (int i = 0; i < roleActivityItem.rewardItems.Count; i++)
        {
            // Each reward's commonItem.type picks the ItemDataBase subclass, which is then
            // initialised from the reward and wrapped in an ItemCell. Three rewards give three
            // cells.
            GoodsDataType type = (GoodsDataType)roleActivityItem.rewardItems[i].commonItem.type;
            ItemDataBase itemdb = ItemDataBase.CreateGoodsDataByType(type);
            itemdb.Init(roleActivityItem.rewardItems[i]);
            ItemCell cell = new ItemCell();
            cell.SetData(itemdb);
            items.Add(cell);
        }
        dropContainer.SetContents(items.ToArray());
        unionNameLbl.text = roleActivityItem.tips;
        SetUnionStartLbl();
        // These two calls are reversed, with true, in OnStop.
        CommonTools.ShowOrHideUI(false);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, 0, false);
    }

    public void SetUnionStartLbl()
    {
        // Sets the start button's label to string 27303 and sets enterLand.
        startLbl.text = ManualLangCommon.GetString(27303);
        enterLand = true;
    }

    private void Load3DCharacter(ProtoCommon.ShapeItem item, int scale)
    {
        // The model is described by bipId as a string plus the shape's part items.
        SpriteProtoData data = SpriteProtoData.Create(item.bipId.ToString(), item.items);
        // The first load creates the render unit and sets up its camera and rotation. Later loads
        // reuse the unit through ChangeView.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;
            RenderTextureUnit the3dCharTexture = RenderTextureMngr.Instance().Get(txChar.Name);
            // Subtracting (-0.4, 0.7, 43.9) moves the model +0.4 on x, -0.7 on y and -43.9 on z.
            txChar.model.transform.position -= new Vector3(-0.4f, 0.7f, 43.9f);
            // The preview camera is switched to perspective with a 45 degree field of view.
            the3dCharTexture.camera.orthographic = false;
            the3dCharTexture.camera.fieldOfView = 45;
            characterRotate.SetRotate(177.9f, 4.5f);
        }
        else
        {
            txChar.ChangeView(data.bipResName, data.bodypartDic);
        }

        // Float division makes scale relative to 50: scale 50 gives 1.0, and 75 gives 1.5.
        txChar.model.SetModelScale(scale / 50f);
        // Points the rotate control at the current model and applies its perspective rotation on
        // every load.
        characterRotate.target = txChar.model.transform;
        characterRotate.SetPerspectiveRotate();
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (txChar != null)
        {
            // The unit is removed and txChar cleared, so Load3DCharacter creates a fresh unit on
            // the next open.
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "bossNameLabel":
                bossNameLbl = (widget as SUILableWidget).lable;
                break;
            case "unionName":
                unionNameLbl = (widget as SUILableWidget).lable;
                break;
            case "unionLevelName":
                bossStartLevelLbl = (widget as SUILableWidget).lable;
                break;
            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Rolecharacter_rotate":
                // AddComponent attaches a new UI3DCharacterRotate each time this widget is
                // assembled.
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "StartBtn":
                UIEventListener.Get(widget.widgetGo).onClick = StartBtnOnClick;
                // The label text is set later by SetUnionStartLbl.
                startLbl = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
                break;
            case "DropContainer":
                dropContainer = widget as SUIContainerWidget;
                break;
            case "effect":
                mEffect = new ParticleEffectProxy(widget.widgetGo);
                break;
        }

    }

    private void StartBtnOnClick(GameObject go)
    {
        // With a point, the player auto-navigates using the Worship flag, the point's map, npc and
        // shortcut, a zero position and a 0f argument. Without a point, request 4010 asks the
        // server for entry to mActivityID.
        if (pointitem != null)
        {
            RoleCharacter.GetInstance().AutoGotoPos(
            new NavSession(
                UnityEngine.Vector3.zero,
                NavSession.NavFlag.Worship,
                pointitem.mapId,
                pointitem.npcId,
                shortCut: pointitem.shortcut), 0f);
        }
        else
        {
            ProtoActivity.C4010_ActivityFindEnterReqMessage message1 = new ProtoActivity.C4010_ActivityFindEnterReqMessage();
            message1.activityId = mActivityID;
            Albenor.Commons.Network.Notification GameServerRequest1 = GameServerHelper.GetInstance().GetMessage(4010);
            GameServerRequest1.SetData(message1);
            GameServerHelper.GetInstance().SendMessage(GameServerRequest1);
        }
        // The panel closes in both branches, followed by the quest UI and the role head main UI.
        SelfClose(null);

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, 0);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN);
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Reward cells use the "Union_Grid_Item" prefab with an UnionGridItem component.
        // dropContainer must already be bound when this runs.
        UnionGridItem unionDropItem = SteinGeneralUtils.EnsureComponent<UnionGridItem>(Module.LoadGameObject("Union_Grid_Item"));
        dropContainer.SetPrefab(unionDropItem);
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.ANIM5;
        }
    }
    public override bool FullScreen { get { return true; } }

    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, 0, true);

        // The null check and the reset to null make a repeated OnStop skip the effect teardown.
        if (mEffect != null)
        {
            mEffect.Stop();
            mEffect.Terminate();
            mEffect = null;
        }
    }

    public void CloseBtnOnClick()
    {
        SelfClose();
    }
}
