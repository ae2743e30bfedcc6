/*
 * Shows a full-screen, scale-animated panel for a C1940 response: a boss model built from the
 * message's shape, a detail text, a reward list, and enter, find-team and close buttons. OnStart
 * fills everything at once while the Activity module's screen 0 is hidden, and OnStop shows that
 * screen again. The preview render unit is created on the first load and removed in
 * OnCloseComplete. The team target from the message is kept for the find-team request.
 */
using UnityEngine;
using ProtoAncientWorld;
using System.Collections.Generic;
using ProtoCommon;
using Albenor.Commons.Network;

/************************************************************************/
/* 妖仙                                                                  */
/************************************************************************/
public class YaoXianUI : ASteinUIBase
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

    private UILabel mContent;
    private ContainerWidget mContain;

    private UITexture modelTexture;
    private UIRenderPreviewModel txChar;

    private ParticleEffectProxy mEffect;

    /// <summary>
    /// Copied from the response in OnStart and sent in the 2601 team list request.
    /// </summary>
    private int mTargetType;
    private int mTargetID;

    public override void OnStart(object param = null)
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);

        var data = param as ProtoAncientWorld.C1940_AncientWorldPanelRespMessage;
        Load3DCharacter(data.bossShape.bipId, data.bossShape.items, data.bossShape.scale);
        mContent.text = CommonTools.General_Black + data.detail;
        // A null or empty reward list clears the container instead of filling it.
        if (data.rewards == null || data.rewards.Count <= 0)
        {
            mContain.container.Clear();
        }
        else
        {
            mContain.SetContents(data.rewards.ToArray());
            mContain.container.Reposition();
        }
        this.mTargetType = data.teamTargetType;
        this.mTargetID = data.teamTargetId;
    }



    public override void OnStop(object param = null)
    {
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
    }

    /// <summary>
    /// Uses mContain, so the Contain widget must already be bound; YaoxianTemplate becomes the
    /// prefab for each reward cell.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        YaoxianTemplate template = Module.LoadGameObject("YaoxianTemplate").EnsureComponent<YaoxianTemplate>();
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

    public void OnClickFindTeam()
    {
        // The request carries the stored team target, and the panel closes right after sending it.
        ProtoTeam.C2601_TeamListReqMessage message = new ProtoTeam.C2601_TeamListReqMessage();
        message.targetType = mTargetType;
        message.targetId = mTargetID;

        Notification notification = GameServerHelper.GetInstance().GetMessage((2601));
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);

        SelfClose();
    }

    public void OnClickEnter()
    {
        // The enter request is sent with no fields set, and the panel stays open afterwards.
        ProtoAncientWorld.C1942_AncientWorldEnterReqMessage message = new ProtoAncientWorld.C1942_AncientWorldEnterReqMessage();

        Notification notification = GameServerHelper.GetInstance().GetMessage(1942);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    private void Load3DCharacter(int bipResId, List<RoleOutwardItem> list, float bodySize)
    {
        SpriteProtoData data = SpriteProtoData.Create(bipResId.ToString(), list);
        // The first call creates and enables the preview, binds its texture to the Avatar texture
        // and switches its render camera to perspective at 45 degrees. Later calls only change the
        // view.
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
        // The shape's scale is divided by 160, so 160 gives 1 and 240 gives 1.5.
        bodySize /= 160f;
        this.txChar.model.SetModelScale(bodySize);
    }
}
