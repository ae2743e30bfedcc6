/*
 * Plays a short skill name banner. OnStart reads the name and icon from an XBSkillInfo and places
 * the banner off to the right with its label transparent. OnOpenComplete fills the widgets,
 * darkens the scene camera and slides the banner in, and a tween callback then fades the label in
 * and schedules hiding the banner. A timer of cameraEffectTime restores the camera and closes the
 * view through CloseSkillRoleEffect, which OnCloseComplete also calls.
 */
using UnityEngine;
using System;

public class BrushManSkillTextUI : ASteinUIBase
{
    private UISprite mSkillNameBg;
    private UILabel mSkillNameLabel;
    private UIIcon mIcon;

    private string mSkillName;
    private int mSkillIconid;
    private float mFlyTime = 0.1f;
    private float mFadeOutTime = 0.2f;
    public float txtOutTime = 0.8f;       //文本显示
    public float cameraEffectTime = 2.5f;        // 镜头效果时间

    private Vector3 mStartPos = new Vector3(1000, 80);
    private Vector3 mEndPos = new Vector3(220, 80);

    public override void OnStart(object param = null)
    {
        // param must be an XBSkillInfo. It is cast with as and read without a null check.
        XBSkillInfo skillInfo = param as XBSkillInfo;
        mSkillName = skillInfo.Name;
        mSkillIconid = skillInfo.iconId;
        mSkillNameBg.transform.localPosition = mStartPos;
        mSkillNameLabel.alpha = 0;
    }

    public override void OnOpenBegin()
    {

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mSkillNameLabel.text = mSkillName;
        mIcon.IconID = mSkillIconid;
        ShowSkillRoleEffect();
        SkillNameFlyAnim();

    }


    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        CloseSkillRoleEffect();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are cached by type, so if several share a type the last one assembled is kept.
        switch (widget.Type)
        {
            case SteinUIWidgetType.SPRITE:
                mSkillNameBg = (widget as SUISpriteWidget).sprite;
                break;
            case SteinUIWidgetType.LABEL:
                mSkillNameLabel = (widget as SUILableWidget).lable;
                break;
            case SteinUIWidgetType.ATLASICON:
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
        }


    }

    private void SkillNameFlyAnim()
    {
        mSkillNameBg.gameObject.SetActive(true);
        // Over mFlyTime (0.1 s) the banner moves from x 1000 to x 220, which is 780 units left at
        // the same height.
        TweenPosition tp = TweenPosition.Begin(mSkillNameBg.gameObject, mFlyTime, mEndPos);
        EventDelegate.Add(tp.onFinished, SkillNameTextFadeOut);
    }

    private void SkillNameTextFadeOut()
    {
        // Despite the method name, the label alpha rises from the 0 set in OnStart up to 1 over
        // mFadeOutTime.
        TweenAlpha ta = TweenAlpha.Begin(mSkillNameLabel.gameObject, mFadeOutTime, 1);
        // The banner itself is hidden txtOutTime (0.8 s) after the fade starts, called by name
        // through Unity's Invoke.
        Invoke("SkillNameOut", txtOutTime);
    }

    private void SkillNameOut()
    {
        mSkillNameBg.gameObject.SetActive(false);
    }

    public override void OnStop(object param = null)
    {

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

    private void ShowSkillRoleEffect()
    {
        if (SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst)
        {

            // Clears bits 14 and 22 of the main camera's culling mask, turns on the skill role
            // camera and enables the dark effect at 0.05. The start-game scene skips all of this.
            SteinSceneCamManager.GetInstance().mainCamera._camera.cullingMask = SteinSceneCamManager.GetInstance().mainCamera._camera.cullingMask & (~(1 << 14)) & (~(1 << 22));
            SteinSceneCamManager.GetInstance().mainCamera._SkillRoleCamera.gameObject.SetActive(true);
            SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.DarkCameraEffect>().SetCameraEffectParam(0.05f);
            SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.DarkCameraEffect>().enabled = true;
        }
        // This is scheduled in every scene, so the view closes itself after cameraEffectTime (2.5
        // s) even when the camera was left alone.
        Invoke("CloseSkillRoleEffect", cameraEffectTime);
    }

    private void CloseSkillRoleEffect()
    {

        if (SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst)
        {
            // The OR sets bits 14 and 22 back on, whatever their state was before the effect.
            SteinSceneCamManager.GetInstance().mainCamera._camera.cullingMask = SteinSceneCamManager.GetInstance().mainCamera._camera.cullingMask | (1 << 14) | (1 << 22);
            SteinSceneCamManager.GetInstance().mainCamera._SkillRoleCamera.gameObject.SetActive(false);

            SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.DarkCameraEffect>().enabled = false;
        }
        SelfClose();
    }
}
