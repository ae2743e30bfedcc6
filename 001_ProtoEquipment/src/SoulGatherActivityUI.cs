/*
 * Shows a full-screen soul gather activity panel from a C4020 response: a mana icon and amount, a
 * description, and a preview of the player's own role playing the DuJie action. OnStart only
 * stores the response. OnOpenBegin fills the widgets, so OnStart must run before it. The go button
 * sends an activity enter request unless the player is already on a soul gather map, and a player
 * guide step can trigger the same click.
 */
using LormeZa;
using UnityEngine;

public class SoulGatherActivityUI : ASteinUIBase
{
    private ProtoActivity.C4020_ActivityImmortalMapPanelRespMessage mMsg;

    private UIRenderPreviewModel txChar;
    private UILabel mManaLabel;
    private UISprite mManaIcon;
    private GameObject mGotoBtn;
    private GameObject mMask;

    //模型相关
    private GameObject mRole;
    private UILabel mDesc;
    private UITexture mModelTexture;

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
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

    public override void OnStart(object param = null)
    {
        // Only stores the response. Reading it here would come before the widgets are filled in
        // OnOpenBegin.
        mMsg = param as ProtoActivity.C4020_ActivityImmortalMapPanelRespMessage;
    }
    public override void OnStop(object param = null)
    {

    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }

    /// <summary>
    /// Fills the panel from mMsg at open time. For example, a manaValue of 120 shows the mana token
    /// name, ": " and 120. It then loads the preview and checks the guide.
    /// </summary>
    public override void OnOpenBegin()
    {
        mManaIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(TokenTypeEnum.Mana);
        mManaLabel.text = CommonTools.GetTokenTypeName(TokenTypeEnum.Mana) + ": " + mMsg.manaValue.ToString();
        mDesc.text = mMsg.desc;
        Load3DCharacter();
        OnPlayGuide();
    }

    /// <summary>
    /// 界面打开完成  
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// 关闭界面完成
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Frees the preview unit and nulls the field so the next open creates it again.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "manaLabel":
                {
                    mManaLabel = (widget as SUILableWidget).lable;
                    break;
                }
            case "manaIcon":
                {
                    mManaIcon = (widget as SUISpriteWidget).sprite;
                    break;
                }
            case "go_btn":
                {
                    mGotoBtn = widget.widgetGo;
                    // The go button uses a named handler so that OnPlayGuide can run the same
                    // logic.
                    UIEventListener.Get(mGotoBtn).onClick = OnClickGoto;
                    break;
                }
            case "mask":
                {
                    mMask = widget.widgetGo;
                    UIEventListener.Get(mMask).onClick = (o) =>
                    {
                        SelfClose();
                    };
                    break;
                }
            case "Role":
                {
                    mRole = widget.widgetGo;
                    mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                    break;
                }
            case "descLabel":
                {
                    mDesc = (widget as SUILableWidget).lable;
                    break;
                }
        }
    }

    /// <summary>
    /// On a soul gather map already, a text alert shows for 3 seconds and nothing is sent.
    /// Otherwise a C4005 enter request carries the stored activityId. pObj is not read, so the
    /// guide passes null.
    /// </summary>
    private void OnClickGoto(GameObject pObj)
    {
        if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.SoulGatherMap)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000914), 3f);
        }
        else
        {
            var req = new ProtoActivity.C4005_ActivityEnterReqMessage();
            var msg = GameServerHelper.GetInstance().GetMessage(4005);
            req.activityId = mMsg.activityId;
            msg.SetData<ProtoActivity.C4005_ActivityEnterReqMessage>(req);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }

    /// <summary>
    /// Always previews the player's role. The unit, the DuJie action and the camera are set up only
    /// on creation. Later calls just change the model's view.
    /// </summary>
    private void Load3DCharacter()
    {
        SpriteProtoData data = SpriteProtoData.CreateRoleProtoData(false);
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            txChar.Enable();
            mModelTexture.mainTexture = txChar.texture;
            txChar.model.PlayerActionWithStr("DuJie", 1, 1);
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);
            txChar.model.transform.position -= new Vector3(-0f, 0, 46.6f);
            txChar.model.transform.localEulerAngles = new Vector3(2, 178, 0);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 45f;
        }
        else
        {
            txChar.model.ChangeView(data.bipResName, data.bodypartDic);
        }
    }

    /// <summary>
    /// When the CallSoul guide at index 0 is open, it hands the go button and a callback running
    /// OnClickGoto to the guide manager.
    /// </summary>
    private void OnPlayGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.CallSoul, 0))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mGotoBtn.gameObject, () => {
                OnClickGoto(null);
            }, XBModuleDefine.DefinePlayerGuide.CallSoul, 0);
        }
    }
}
