/*
 * Shows the monster-valley entry panel. OnStart fills the description, the remaining-times text, a
 * reward list and a 3D boss preview from a C1880 panel response. OnGoClick sends an enter request.
 * The preview renders into a texture shown on the Role widget. It is created on the first load,
 * re-dressed on later loads, and released in OnCloseComplete. OnGoClick and OnMaskClick are
 * public, and no listener is attached to them inside this class.
 */
using LormeZa;
using UnityEngine;

public class KillManyMonsterMainUI : ASteinUIBase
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

    private GameObject mBg;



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
            // The case string must match the widget's GameObject name exactly, spelling included.
            // The container gets its item prefab at once: the GOODS_ITEM object with an
            // ActiviteGoodsTemplate ensured on it.
            case "RewardContianer":
                {
                    mRewardContainer = widget as ContainerWidget;
                    ActiviteGoodsTemplate template = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(Module.LoadGameObject("GOODS_ITEM"));
                    mRewardContainer.SetPrefab(template);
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
            case "Mask":
                {
                    mBg = widget.widgetGo;
                }

                break;
        }
    }


    /// <summary>
    /// Sends an empty enter request by id 1881. The panel stays open afterwards, unlike
    /// MarriedAnswerUI, which closes after sending.
    /// </summary>
    public void OnGoClick()
    {
        var enterMsg = new ProtoMonsterValley.C1881_MonsterValleyEnterReqMessage();
        var notification = GameServerHelper.GetInstance().GetMessage(1881);
        notification.SetData<ProtoMonsterValley.C1881_MonsterValleyEnterReqMessage>(enterMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnMaskClick()
    {
        SelfClose();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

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

    public override void OnStart(object param)
    {
        // The parameter must be a C1880 panel response.
        var msg = param as ProtoMonsterValley.C1880_MonsterValleyPanelRespMessage;

        mDescLabel.text = msg.detail;
        // The times text turns red only when num is exactly 0. For example, 0/2 is red and 1/2 is
        // plain.
        if (msg.roleInfo.num == 0)
            mTimesLabel.text = string.Format("[ff0000]{0}/{1}", msg.roleInfo.num, msg.roleInfo.maxNum);
        else
            mTimesLabel.text = string.Format("{0}/{1}", msg.roleInfo.num, msg.roleInfo.maxNum);

        //reward

        var arry = CommonTools.GetItemCell(msg.reward);
        // The container is cleared, refilled, then repositioned. This keeps rewards from an
        // earlier open from lingering and lays out the new cells.
        mRewardContainer.container.Clear();
        mRewardContainer.SetContents(arry.ToArray());
        mRewardContainer.container.Reposition();


        Load3DCharacter(msg.bossShape);
    }

    /// <summary>
    /// Builds model data from the shape's bipId and items. The first call creates the
    /// render-texture unit and sets the camera and pose. Later calls only swap the model's
    /// appearance, so position, angle and scale stay as first set.
    /// </summary>
    private void Load3DCharacter(ProtoCommon.ShapeItem item)
    {
        SpriteProtoData data = SpriteProtoData.Create(item.bipId.ToString(), item.items, false);
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);
            // Subtracting (0.3, -y/100, 41) lowers x by 0.3, raises y by item.y/100 and lowers z
            // by 41. For example, a y of 50 lifts the model by 0.5.
            txChar.model.transform.position -= new Vector3(0.3f, 0 - (item.y / 100f), 41f);
            txChar.model.transform.localEulerAngles = new Vector3(13.7f, 162f, 0f);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 45f;
            // Scale is also in hundredths: 100 gives 1.0 and 150 gives 1.5.
            txChar.model.SetModelScale(item.scale / 100f);
        }
        else
        {
            txChar.ChangeView(data.bipResName,data.bodypartDic);
        }
    }


    /// <summary>
    /// 界面打开之前  一般界面的动画将会在这里播放
    /// </summary>
    public override void OnOpenBegin()
    {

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

        // Clearing the field makes the next OnStart create a fresh unit rather than touch one
        // already removed.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

    public override void OnStop(object param)
    {

    }
}
