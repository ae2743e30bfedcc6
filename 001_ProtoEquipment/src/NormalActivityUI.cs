/*
 * Shows a generic activity panel driven by a C4018 response. It fills the title, description and
 * role data, plus optional rewards, an optional boss preview, and one or two action buttons. Both
 * buttons send a C4019 request for the same activityId and differ only in the ext flag. The
 * response stays in mMsg so the click handlers can read the activity id. The boss preview is
 * created on first use and freed in OnCloseComplete.
 */
using LormeZa;
using UnityEngine;

public class NormalActivityUI : ASteinUIBase
{
    private SUIButtonWidget mGoButton;
    private UILabel mBtnLabel;

    private SUIButtonWidget mGoButton2;
    private UILabel mBtn2Label;

    private ContainerWidget mRewardContainer;
    private UILabel mDescLabel;
    private UILabel mTimesLabel;
    private UILabel mTitleLabel;
    private UILabel mActivityTimesLabel;
    private UILabel mRewardLabel;


    //模型相关
    private GameObject mRole;
    private UITexture modelTexture;
    private UIRenderPreviewModel txChar;

    private GameObject mBg;

    /// <summary>
    /// Set in OnStart and read by both click handlers.
    /// </summary>
    private ProtoActivity.C4018_ActivityCommonPanelRespMessage mMsg;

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
            case "go_btn2":
                {
                    mGoButton2 = widget as SUIButtonWidget;

                }
                break;
            case "RewardContianer":
                {
                    mRewardContainer = widget as ContainerWidget;
                    // The GOODS_ITEM object gets an ActiviteGoodsTemplate ensured on it and
                    // becomes the reward cell prefab.
                    ActiviteGoodsTemplate template = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(Module.LoadGameObject("GOODS_ITEM"));
                    mRewardContainer.SetPrefab(template);
                }
                break;
            case "desc":
                {
                    mDescLabel = (widget as SUILableWidget).lable;
                }
                break;
            // The times label is hidden as soon as it is assembled, and nothing in this class
            // shows it again.
            case "times_label":
                {
                    mTimesLabel = (widget as SUILableWidget).lable;
                    widget.widgetGo.SetActive(false);
                    break;
                }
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
            case "activity_times":
                {
                    mActivityTimesLabel = (widget as SUILableWidget).lable;
                    // The reward title is found as the sibling named reward_label under the same
                    // parent, not through a widget of its own.
                    mRewardLabel = widget.widgetGo.transform.parent.Find("reward_label").GetComponent<UILabel>();
                }
                break;
            case "btn_lable":
                {
                    mBtnLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "btn2_lable":
                {
                    mBtn2Label = (widget as SUILableWidget).lable;
                }
                break;
            case "title":
                {
                    mTitleLabel = (widget as SUILableWidget).lable;
                    break;
                }
        }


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
        // The parameter must be a C4018 panel response.
        mMsg = param as ProtoActivity.C4018_ActivityCommonPanelRespMessage;

        mDescLabel.text = mMsg.detail;
        mTitleLabel.text = mMsg.name;
        mActivityTimesLabel.text = mMsg.roleData;

        // Old cells are cleared even when no reward comes. A null reward list therefore leaves the
        // grid empty and hides its title.
        mRewardContainer.container.Clear();
        if (mMsg.reward != null)
        {
            mRewardLabel.gameObject.SetActive(true);
            var arry = CommonTools.GetItemCell(mMsg.reward);
            mRewardContainer.SetContents(arry.ToArray());
            mRewardContainer.container.Reposition();
        }
        else
        {
            mRewardLabel.gameObject.SetActive(false);
        }



        // The preview loads only when a boss shape is sent. With no shape, nothing is loaded or
        // removed here.
        if (mMsg.bossShape != null)
        {
            Load3DCharacter(mMsg.bossShape);
        }

        mBtnLabel.text = mMsg.funcName;

        // The second button's label and widget may be absent from the layout, so both uses are
        // null-checked.
        if (mBtn2Label != null)
        {
            mBtn2Label.text = mMsg.extFuncName;
        }

        // The second button shows only when extFuncName is non-empty. Null or "" hides it.
        if (string.IsNullOrEmpty(mMsg.extFuncName))
        {
            if (mGoButton2 != null)
            {
                mGoButton2.widgetGo.SetActive(false);
            }
        }
        else
        {
            if (mGoButton2 != null)
            {
                mGoButton2.widgetGo.SetActive(true);
            }
        }
    }


    /// <summary>
    /// Main action: sends request 4019 with ext set to false.
    /// </summary>
    public void OnGoClick()
    {
        var req = new ProtoActivity.C4019_ActivityCommonFuncReqMessage();
        req.activityId = mMsg.activityId;
        req.ext = false;
        var msg = GameServerHelper.GetInstance().GetMessage(4019);
        msg.SetData<ProtoActivity.C4019_ActivityCommonFuncReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Same request as OnGoClick, with ext set to true for the extra function.
    /// </summary>
    public void OnGo2Click()
    {
        var req = new ProtoActivity.C4019_ActivityCommonFuncReqMessage();
        req.activityId = mMsg.activityId;
        req.ext = true;
        var msg = GameServerHelper.GetInstance().GetMessage(4019);
        msg.SetData<ProtoActivity.C4019_ActivityCommonFuncReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Same placement as the monster-valley panel, with the shape's y and scale in hundredths. For
    /// example, a y of 100 lifts the model by 1 and a scale of 80 gives 0.8. Later calls only
    /// change the view.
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
            txChar.model.transform.position -= new Vector3(0.3f, 0 - (item.y / 100f), 41f);
            txChar.model.transform.localEulerAngles = new Vector3(13.7f, 162f, 0f);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 45f;
            txChar.model.SetModelScale(item.scale / 100f);
        }
        else
        {
            txChar.ChangeView(data.bipResName, data.bodypartDic);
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

        // Frees the preview unit and nulls the field so a later open builds a new one.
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
