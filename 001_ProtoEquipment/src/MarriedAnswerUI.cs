/*
 * Shows the marriage quiz entry panel from a C1070 response. It fills text labels and a reward
 * list, and shows a 3D preview of the sent shape or, when none is sent, of the player's own role.
 * OnGoClick sends an empty C1071 enter request and closes the panel. While the panel is open,
 * OnStart hides a UI of the activity module. OnStop shows that UI again and releases the preview
 * unit, so the two calls work as a pair.
 */
using System.Reflection;
using UnityEngine;

public class MarriedAnswerUI : ASteinUIBase
{
    private SUIButtonWidget mGoButton;

    private ContainerWidget mRewardContainer;

    private UILabel mDescLabel;
    private UILabel mRequireLabel;
    private UILabel mTimeLabel;
    private UILabel mTimesLabel;

    //模型相关
    private GameObject mRole;
    private UITexture modelTexture;
    private UIRenderPreviewModel txChar;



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

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "go_btn":
                {
                    mGoButton = widget as SUIButtonWidget;
                }
                break;
            // Unlike the sibling panels, the reward prefab is set in ManualAssembleUI rather than
            // here.
            case "RewardContianer":
                {
                    mRewardContainer = widget as ContainerWidget;

                }
                break;
            case "desc":
                {
                    mDescLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "require_label":
                {
                    mRequireLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "time_label":
                {
                    mTimeLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "times_label":
                {
                    mTimesLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "Role":
                {
                    mRole = widget.widgetGo;
                    modelTexture = mRole.GetComponent<UITexture>();

                }
                break;
        }
    }

    /// <summary>
    /// This reads mRewardContainer, so it needs the widget pass done first. It clears old cells and
    /// installs the GOODS_ITEM template as the reward prefab.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        var template = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(Module.LoadGameObject("GOODS_ITEM"));

        mRewardContainer.container.Clear();
        mRewardContainer.SetPrefab(template);
    }


    /// <summary>
    /// The request is sent before closing, and SelfClose does not wait for any reply.
    /// </summary>
    public void OnGoClick()
    {
        SendAnswerRequest();
        SelfClose();
    }

    public void OnMaskClick()
    {
        SelfClose();
    }

    private void SendAnswerRequest()
    {
        var notification = GameServerHelper.GetInstance().GetMessage(1071);
        var message = new ProtoMarryAnswer.C1071_MarryAnswerEnterReqMessage();
        notification.SetData<ProtoMarryAnswer.C1071_MarryAnswerEnterReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }



    /// <summary>
    /// The panel opens with the Scale animation type.
    /// </summary>
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }

    /// <summary>
    /// 界面打开之前  一般界面的动画将会在这里播放
    /// </summary>
    public override void OnOpenBegin()
    {

    }



    /// <summary>
    /// The response is kept in a field because Load3DCharaceter reads its shape after OnStart
    /// returns.
    /// </summary>
    ProtoMarryAnswer.C1070_MarryAnswerRespMessage marryAnswerPanel;
    public override void OnStart(object param = null)
    {
        marryAnswerPanel = param as ProtoMarryAnswer.C1070_MarryAnswerRespMessage;
        mDescLabel.text = marryAnswerPanel.tips;
        mRequireLabel.text = marryAnswerPanel.condition;
        mTimeLabel.text = marryAnswerPanel.timeDesc;
        // Language string 335 is formatted with curTimes and maxTimes.
        mTimesLabel.text = string.Format(ManualLangCommon.GetString(335), marryAnswerPanel.curTimes, marryAnswerPanel.maxTimes);
        var arry = CommonTools.GetItemCell(marryAnswerPanel.item, true);
        // Contents are set here without a clear. The container is cleared only in
        // ManualAssembleUI.
        mRewardContainer.SetContents(arry.ToArray());
        mRewardContainer.container.Reposition();
        Load3DCharaceter();
        // Hides the activity module's UI (index 0) while this panel is up. OnStop passes true to
        // restore it.
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);
    }


    /// <summary>
    /// Uses the server shape when present, otherwise the player's role data. The first call builds
    /// the unit, camera and pose. Later calls only change the model's view.
    /// </summary>
    private void Load3DCharaceter()
    {
        SpriteProtoData data = null;
        if (marryAnswerPanel.shape != null)
        {
            data = SpriteProtoData.Create(marryAnswerPanel.shape.bipId.ToString(), marryAnswerPanel.shape.items, false);
        }
        else
        {
            data = SpriteProtoData.CreateRoleProtoData(false);
        }

        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);

            // Lowers z by 46.6 with no x or y shift and turns the model to 178 degrees on y. No
            // scale is applied, unlike the boss previews.
            txChar.model.transform.position -= new Vector3(-0f, 0, 46.6f);
            txChar.model.transform.localEulerAngles = new Vector3(2, 178, 0);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 45f;
        }
        else
        {
            txChar.model.ChangeView(data.bipResName,  data.bodypartDic);
        }
    }




    /// <summary>
    /// Restores the UI hidden in OnStart through CommonTools and the activity module, then frees
    /// the preview. Nulling txChar lets the next OnStart build a new unit.
    /// </summary>
    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        CommonTools.ShowOrHideUI(true);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, true);
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

}
