/*
 * Shows a full-screen panel for a C1743 square-dance response: a description, a remaining-time
 * label, and a 3D role preview rendered to a texture. Its button auto-paths the player to a point
 * and closes related screens. Widget fields are bound by name in OnPostWidgetAssemble, and OnStart
 * reads them when it fills the panel from the message. The preview unit made in Load3DCharacter is
 * held in txChar until OnStop removes it.
 */
using ProtoCommon;
using ProtoMap;
using ProtoSquareDance;
using Albenor.Commons.Network;
using UnityEngine;

public class SquareDanceUI : ASteinUIBase
{
    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override bool FullScreen { get { return true; } }

    private UIRenderPreviewModel txChar;
    private UITexture modelTexture;
    private ButtonWidget mGoBtn;
    private ButtonWidget mMaskBtn;
    private UILabel mRemainTimeLabel;
    private UILabel mDescLabel;

    /// <summary>
    /// Response stored by OnStart; OnGoClick reads its point later.
    /// </summary>
    private C1743_SquareDancePanelRespMessage msg;

    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// Widgets are matched by their GameObject name, and names not listed here are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "remainTimeLabel":
                this.mRemainTimeLabel = (widget as SUILableWidget).lable;
                break;
            case "go_btn":
                this.mGoBtn = widget as ButtonWidget;
                break;
            case "mask":
                this.mMaskBtn = widget as ButtonWidget;
                break;
            case "Role":
                this.modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "descLabel":
                this.mDescLabel = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        this.msg = param as C1743_SquareDancePanelRespMessage;
        this.mDescLabel.text = this.msg.desc;
        // The remaining time is divided by 60 and rounded up, so 125 becomes 3 and 60 stays 1. The
        // result fills the first placeholder of localized string 1000873.
        this.mRemainTimeLabel.text = string.Format(ManualLangCommon.GetString(1000873), Mathf.CeilToInt(this.msg.remainTime / 60f));
        this.Load3DCharacter();
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        if(this.txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(this.txChar);
            this.txChar = null;
        }
    }

    private void Load3DCharacter()
    {
        SpriteProtoData data = SpriteProtoData.CreateRoleProtoData(false);
        // The preview unit is created only once; while txChar exists, later calls only swap the
        // model's body and parts.
        if (txChar == null)
        {
            this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            this.txChar.Enable();
            this.modelTexture.mainTexture = this.txChar.texture;
            this.txChar.model.PlayerGiveExp(true, false);
            // The render-texture unit is looked up by the preview's name so its camera can be
            // switched to perspective with a 45 degree field of view.
            RenderTextureUnit textureUnit = RenderTextureMngr.Instance().Get(txChar.Name);
            // Subtracting this vector moves the model 46.6 units back along z and leaves x and y
            // unchanged.
            this.txChar.model.transform.position -= new Vector3(-0f, 0, 46.6f);
            this.txChar.model.transform.localEulerAngles = new Vector3(2f, 178f, 0);
            textureUnit.camera.orthographic = false;
            textureUnit.camera.fieldOfView = 45f;
        }
        else
        {
            this.txChar.model.ChangeView(data.bipResName, data.bodypartDic);
        }
    }
    public void OnGoClick()
    {
        PointItem item = msg.point;
        // The point's y and z are swapped here: item.z goes into the vector's y and item.y into
        // its z.
        RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(item.x, item.z, item.y), NavSession.NavFlag.Npc,
            item.mapId, item.npcId, 0, item.shortcut), 0);
        // The Activity module's screen 0 and ImproveSelf's main screen close before this panel
        // does.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 0);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineImproveSelf.MODULE_ID, XBModuleDefine.DefineImproveSelf.UI_MAIN);
        SelfClose();
    }

    public void OnMaskClick()
    {
        SelfClose();
    }
}
