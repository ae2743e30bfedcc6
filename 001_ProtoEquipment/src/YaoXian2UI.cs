/*
 * Displays a full-screen, scale-animated panel for a C4004 activity response: a 3D model built
 * from the message's bip id and outward items, a description, a reward list, and go, exchange and
 * close buttons. OnStart only stores the message and hides the Activity module's screen. The
 * content is built in OnOpenComplete, which also hides other UI until OnStop restores it. The
 * preview render unit lives in txChar from the first load until OnCloseComplete removes it, and
 * reward cells open item tips through HandleOnOutfitItemEvent.
 */
using ProtoActivity;
using ProtoCommon;
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;

/************************************************************************/
/* 妖仙                                                                  */
/************************************************************************/
public class YaoXian2UI : ASteinUIBase
{
    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Stored by OnStart and read by OnOpenComplete and the click handlers.
    /// </summary>
    private ProtoActivity.C4004_ActivityFamPanelRespMessage mMsg;

    private UILabel mContent;
    private ContainerWidget mContain;

    private UITexture modelTexture;
    private UIRenderPreviewModel txChar;

    /// <summary>
    /// Created when the effect widget is bound; OnStop stops it, terminates it and clears the
    /// field.
    /// </summary>
    private ParticleEffectProxy mEffect;

    public override void OnStart(object param = null)
    {
        mMsg = param as C4004_ActivityFamPanelRespMessage;

        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);
    }

    public override void OnStop(object param = null)
    {
        // Removing a handler that was never added does nothing in C#, so this also holds when
        // OnOpenComplete returned before subscribing.
        mContain.container.OnItemEvent -= HandleOnOutfitItemEvent;
        CommonTools.ShowOrHideUI(true);
        if (mEffect != null)
        {
            mEffect.Stop();
            mEffect.Terminate();
            mEffect = null;
        }

        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, true);
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        CommonTools.ShowOrHideUI(false);

        // The outward rate is passed as the body size, which Load3DCharacter turns into the model
        // scale.
        Load3DCharacter(mMsg.bipId, mMsg.outwardList, mMsg.outwardRate);

        mContent.text = CommonTools.General_Black + mMsg.desc;

        // With no reward list the container is left as it is and the item event is never
        // subscribed, so no tips can open.
        if (mMsg.rewardList == null)
        {
            return;
        }
        mContain.container.OnItemEvent += HandleOnOutfitItemEvent;

        // The reward list becomes ItemCell objects, and each cell's data is what
        // HandleOnOutfitItemEvent later reads back as an ItemCell.
        List<ItemCell> items = CommonTools.GetItemCell(mMsg.rewardList);
        mContain.SetContents(items.ToArray());
        mContain.container.Reposition();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Uses mContain, so the Contain widget must already be bound; the GOODS_ITEM object
        // becomes the prefab for each reward cell.
        ActiviteGoodsTemplate template = Module.LoadGameObject("GOODS_ITEM").EnsureComponent<ActiviteGoodsTemplate>();
        mContain.SetPrefab(template);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (this.txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(this.txChar);
            this.txChar = null;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Content":
                mContent = (widget as SUILableWidget).lable;
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "Avatar":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "effect":
                mEffect = new ParticleEffectProxy(widget.widgetGo);
                break;
        }
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickExchange()
    {
        CommonTools.SendShopReq(mMsg.shopId, 0);
        SelfClose();
    }

    public void OnClickGo()
    {
        // With a point, the player auto-paths to its NPC on its map with the target position left
        // at zero, and both this panel and the Activity screen close. Without one, a 4010 request
        // carrying the activity id is sent and the panel stays open.
        if (mMsg.point != null)
        {
            PointItem item = mMsg.point;
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(Vector3.zero, NavSession.NavFlag.Npc,
                item.mapId, item.npcId, 0, item.shortcut), 0);
            SelfClose();
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 0);
        }
        else
        {
            ProtoActivity.C4010_ActivityFindEnterReqMessage message = new C4010_ActivityFindEnterReqMessage();
            message.activityId = this.mMsg.activityId;

            Notification notification = GameServerHelper.GetInstance().GetMessage(4010);
            notification.SetData(message);
            GameServerHelper.GetInstance().SendMessage(notification);
        }   
    }

    private void Load3DCharacter(int bipResId, List<RoleOutwardItem> list, float bodySize)
    {
        SpriteProtoData data = SpriteProtoData.Create(bipResId.ToString(), list);
        if (txChar == null)
        {
            this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            this.txChar.Enable();
            this.modelTexture.mainTexture = this.txChar.texture;
            RenderTextureUnit textureUnit = RenderTextureMngr.Instance().Get(txChar.Name);
            // Subtracting this vector shifts the model 0.1 up on x, 0.15 up on y and 46.4 back
            // along z.
            this.txChar.model.transform.position -= new Vector3(-0.1f, -0.15f, 46.4f);
            this.txChar.model.transform.localEulerAngles = new Vector3(2f, 176f, 0);
            textureUnit.camera.orthographic = false;
            textureUnit.camera.fieldOfView = 45f;
        }
        else
        {
            this.txChar.ChangeView(data.bipResName, data.bodypartDic);
        }
        // The size is divided by 160 on both the first and later loads, so 160 gives scale 1 and
        // 80 gives 0.5.
        bodySize /= 160f;
        this.txChar.model.SetModelScale(bodySize);
    }

    void HandleOnOutfitItemEvent(int eventOp, ASUIItemBase item)
    {
        ItemCell ic = item.GetData() as ItemCell;
        TipsUtils.OpenTips(TipsSource.None, ic);
    }
}
