/*
 * Covers a role position change with two alpha tweens on the background sprite. OnStart keeps the
 * position-change message, and OnPostWidgetAssemble captures the "bg" widget. OnOpenBegin starts
 * the first tween. When it ends, the second tween starts, the role is moved and the skybox may be
 * swapped. When the second tween ends, the UI closes itself.
 */
using UnityEngine;
using Albenor.Commons.Network;

/// <summary>
/// 要求每一个UI脚本必须继承自一个SteinUIBase实例.
/// 需要覆盖SteinUIBase的方法来完成工作.
/// 1)OnInit会在UI库启动后立即执行,此时整个UI库尚未初始化完成,因此无论如何都不能再执行该方法中访问任何UI库内所管理的UI对象.
/// 2)OnStart是在UI库完成之后，实际的UI对象(也就是GameObject实例)被创建出来之前被调用 - 此时仍不应访问任何UI库内所管理的UI对象.
/// 3)OnPostWidgetAssemble是在UI库完成所有私有流程之后被调用 - 我们可以在该方法中访问UI对象并为其设置内容.
/// 
/// FYI. UI库的启动流程:
/// 1)UI库零初始化;
///   调用RegistUI将一个自己的实现,UI脚本加入到UI库中;
/// 2)启动UI库;
/// 3)OnInit...
/// 4)OnStart(参数)
/// 5)实例化UI资源/引入界面prefab定义的各种组件...
/// 6)OnPostWidgetAssemble
/// </summary>
public class BlackScreenAnimationUI : ASteinUIBase
{
    GameObject Bg;
    /// <summary>
    /// Position change applied between the two tweens; it is taken from the OnStart parameter.
    /// </summary>
    ProtoRole.C0609_RoleChangePointNotifyMessage mRoleChangePosMsg;
    #region 组件事件
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch(widget.widgetGo.name)
        {
            case "bg":
                this.Bg = widget.widgetGo;
                break;
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    #endregion

    #region ASteinUIBase override
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Guide"; }
    }

    public override void OnStart(object param = null)
    {
        this.mRoleChangePosMsg = param as ProtoRole.C0609_RoleChangePointNotifyMessage;
    }

    public override void OnOpenBegin()
    {
        this.Bg.GetComponent<UISprite>().alpha = 0.01f;

        // Expects at least two TweenAlpha components under Bg, in hierarchy order: index 0 runs
        // first and index 1 runs after it.
        TweenAlpha[] pTweenAlphas = this.Bg.GetComponentsInChildren<TweenAlpha>();

        pTweenAlphas[0].ResetToBeginning();
        pTweenAlphas[0].enabled = true;

        pTweenAlphas[0].SetOnFinished(()=> {
            
            pTweenAlphas[1].ResetToBeginning();
            pTweenAlphas[1].enabled = true;

            RoleCharacter.GetInstance().UpdateRolePosByMsg(this.mRoleChangePosMsg);//角色位置变更

            // skyBox is a 1-based index into the scene's skybox materials, and 0 or less keeps the
            // current skybox. For example, skyBox 3 uses skyBoxMat[2] and needs a Length of at
            // least 3 and a non-null entry.
            if(mRoleChangePosMsg.skyBox > 0)
            {
                SteinSceneData sceneData = SceneViewObject.GetInstance().SceneGO.GetComponent<SteinSceneData>();
                if(sceneData.skyBoxMat != null && sceneData.skyBoxMat.Length > (mRoleChangePosMsg.skyBox - 1)
                    && sceneData.skyBoxMat[mRoleChangePosMsg.skyBox - 1] != null)
                {
                    RenderSettings.skybox = sceneData.skyBoxMat[mRoleChangePosMsg.skyBox - 1];
                }
            }
        });

        // The UI stays open until both tweens have finished.
        pTweenAlphas[1].SetOnFinished(()=>{
            this.SelfClose();
        });
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {

    }
    #endregion
}
