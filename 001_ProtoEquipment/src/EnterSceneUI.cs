/*
 * Shows the scene-entry banner: a fixed particle effect behind the panel, a fade-in of the current
 * scene's name, a fade-out after two seconds and then a self-close. OnStart starts the effect and
 * OnOpenComplete starts the fade and timers. OnCloseComplete asks the role-head module to refresh
 * and releases the effect.
 */
using UnityEngine;

public class EnterSceneUI : ASteinUIBase
{
    UISprite mPanel;
    GameObject mBg;
    UILabel mTextLabel;
    ParticleEffectProxy mEffect;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Widgets are matched by GameObject name only.
        switch (widget.widgetGo.name)
        {
            case "Panel":
                {
                    mPanel = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "Bg":
                {
                    mBg = widget.widgetGo;
                      break;
                }
            case "Text":
                {
                    mTextLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            default:
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // The effect proxy is kept between starts and is released only in OnCloseComplete.
        if (mEffect == null)
        {
            mEffect = new ParticleEffectProxy(mBg);
        }
        mEffect.SetAttachToPanel(true);
        mEffect.SetScale(1f);

        mEffect.Play(26012.ToString(), false);
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Begins almost transparent so the forward alpha tween fades the panel in.
        mPanel.alpha = 0.1f;
        TweenAlpha tween = mPanel.GetComponent<TweenAlpha>();
        tween.enabled = true;
        tween.PlayForward();
        // ResetToBeginning runs right after PlayForward, so the tween restarts from its first
        // value even if it was left at its end by an earlier fade.
        tween.ResetToBeginning();
        mTextLabel.text = SteinSceneManager .GetInstance().CurSceneName;
        // The name stays on screen for 2 seconds, FadeBack then reverses the tween, and Close
        // fires 1.1 seconds after that, about 3.1 seconds in all.
        Invoke("FadeBack", 2f);
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStop(object param = null)
    {
        
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // Closing the banner triggers a refresh in the role-head module.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.FunctionRefresh);
        
        if (mEffect != null)
        {
            mEffect.Terminate();
            mEffect = null;
        }
    }

    public override string DefaultLayer
    {
        get { return "Tip"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public void FadeBack()
    {
        TweenAlpha tween = mPanel.GetComponent<TweenAlpha>();
        tween.enabled = true;
        tween.PlayReverse();
        Invoke("Close", 1.1f);
    }

    public void Close()
    {
        SelfClose();
    }
}
