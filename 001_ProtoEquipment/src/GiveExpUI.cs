/*
 * Shows a full-screen experience transfer panel built from a transfer panel response, with a 3D
 * preview of the player's role. OnStart stores the response, fills the description and builds the
 * preview. OnOpenComplete writes the times count and hides the other UI and the activity module
 * UI. OnStop shows them again and releases the preview and effect. The give-me button sends a
 * transfer ask request.
 */
using System;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoTransfer;

public class GiveExpUI : ASteinUIBase
{
    /// <summary>
    /// Set in OnStart and read again in OnOpenComplete, so OnStart must run first with a C1740
    /// message.
    /// </summary>
    private C1740_TransferPanelRespMessage mMsgInfo = null;
    private UILabel mGiveOtherExpTimeVal = null;
    private UILabel mGiveMeExpTimeVal = null;
    private UILabel mDescLabel = null;
    private GameObject mGiveExpEffect = null;
    private GameObject mGiveExpRole = null;
    private UITexture modelTexture = null;
    private UIRenderPreviewModel txChar = null;
    private ParticleEffectProxy mEffect = null;
    private ParticleEffectComp mRenderRoleComp = null;
    //******重载*********//
    public override String DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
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
        mMsgInfo = param as C1740_TransferPanelRespMessage;
        mDescLabel.text = mMsgInfo.desc;
        Load3DCharacter();
    }
    public override void OnStop(object param = null)
    {
        // Restores what OnOpenComplete hid, so closing brings back the rest of the UI.
        CommonTools.ShowOrHideUI(true);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, true); 
        if (txChar != null)
        {
            // The render unit is removed and the field cleared, so a later Load3DCharacter builds
            // a new one.
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
        if (mEffect != null)
        {
            mEffect.Stop();
            mEffect.Terminate();
            mEffect = null;
        }
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Shows times against totalTimes; times 2 and totalTimes 5 give 2/5.
        mGiveOtherExpTimeVal.text = string.Format("{0}/{1}", mMsgInfo.times.ToString(), mMsgInfo.totalTimes.ToString());
        CommonTools.ShowOrHideUI(false);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ruleValue1":
                mGiveOtherExpTimeVal = (widget as SUILableWidget).lable;
                break;
            case "ruleValue2":
                mGiveMeExpTimeVal = (widget as SUILableWidget).lable;
                break;
            case "Role":
                mGiveExpRole = widget.widgetGo;
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "desc":
                mDescLabel = (widget as SUILableWidget).lable;
                break;
        }
    }

    //******接口*********//
    public void OnMaskClick()
    {
        SelfClose();
    }

    public void OnGiveMeExpClick()
    {
        C1741_TransferAskReqMessage reqMsg = new C1741_TransferAskReqMessage();
        Notification msg = GameServerHelper.GetInstance().GetMessage(1741);

        // Only targetRoleId is filled before the request goes out as message 1741.
        reqMsg.targetRoleId = 0;
        msg.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnGiveOtherExpClick()
    {
    }

    //******私有*********//
    private void Load3DCharacter()
    {
        SpriteProtoData spriteData = SpriteProtoData.CreateRoleProtoData(false);
        // The first load creates the render unit, binds its texture and plays the give-exp pose.
        // Once a unit exists, later loads only change the model's view to the current role data.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteData);
            txChar.Enable();

            modelTexture.mainTexture = txChar.texture;
            txChar.model.PlayerGiveExp(true, true);
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);
            // Moves the model 46.6 units along negative z and turns it 178 degrees about y. The
            // unit's camera, found by the preview name, is switched to perspective with a 45
            // degree field of view.
            txChar.model.transform.position -= new Vector3(-0f, 0f, 46.6f);
            txChar.model.transform.localEulerAngles = new Vector3(2f, 178f, 0f);

            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 45f;
        }
        else
        {
            txChar.model.ChangeView(spriteData.bipResName, spriteData.bodypartDic);
        }
    }
}
