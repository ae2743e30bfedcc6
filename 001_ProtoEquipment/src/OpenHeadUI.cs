/*
 * Announcement screen for a newly unlocked head icon, with the same light spin and particle
 * effects as the gift box screen. OnStart reads the icon from the head activation response passed
 * as its parameter and hides other UI while the dialog is up. OnStop restores that UI and
 * terminates both effects. OnOpenComplete sets up the looping light tween and starts the effects,
 * and the confirm button just closes the screen.
 */
using System.Linq;
using UnityEngine;
using ProtoPartner;
using ProtoGoods;
using ProtoRole;

public class OpenHeadUI : ASteinUIBase {

    private GameObject mLightgo;
    private TweenRotation mTweenRotate;

    private GameObject mEffect;
    private ParticleEffectProxy effectProxySucc = null;
    private GameObject mTitle;
    private ParticleEffectProxy mTitleEffect = null;

    private UIIcon mHead;
    private UISprite mHeadBg;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Light":
                {
                    mLightgo = widget.widgetGo;
                }break;
            case "Head":
                {
                    mHead = widget.widgetGo.GetComponent<UIIcon>();
                }break;
            case "HeadBg":
                {
                    mHeadBg = widget.widgetGo.GetComponent<UISprite>();
                }break;
            case "Effect":
                {
                    mEffect = widget.widgetGo;
                }break;
            case "Title":
                {
                    mTitle = widget.widgetGo;
                }break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get
        {
            return "upon_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStart(object param = null)
    {
        // The parameter must be a C1662_RoleHeadActiveRespMessage, since its HeadIcon is read
        // without a check.
        mHead.IconID = (param as C1662_RoleHeadActiveRespMessage).HeadIcon;
        SteinGUIManager.GetInstance().HideUIWhenDialog(true);
    }

    public override void OnStop(object param = null)
    {
        // Undoes the hide from OnStart; the effect proxies are terminated and set to null so the
        // next opening builds new ones.
        SteinGUIManager.GetInstance().HideUIWhenDialog(false);
        if (effectProxySucc != null)
        {
            effectProxySucc.Terminate();
            effectProxySucc = null;
        }

        if (mTitleEffect != null)
        {
            mTitleEffect.Terminate();
            mTitleEffect = null;
        }        
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Same setup as the gift box screen: reuse or add a TweenRotation and loop the light
        // through 360 degrees every 3 seconds.
        mTweenRotate = mLightgo.GetComponent<TweenRotation>();
        if (mTweenRotate == null)
        {
            mTweenRotate = mLightgo.AddComponent<TweenRotation>();
        }

        mTweenRotate.from = Vector3.zero;
        mTweenRotate.to = new Vector3(0, 0, 360);
        mTweenRotate.style = UITweener.Style.Loop;
        mTweenRotate.duration = 3;

        // Plays the same effect resources as the gift box screen, attached to the panel at scale
        // 1.
        if (effectProxySucc == null)
        {
            effectProxySucc = new ParticleEffectProxy(mEffect);
        }
        effectProxySucc.SetAttachToPanel(true);
        effectProxySucc.SetScale(1.0f);
        effectProxySucc.Play(((int)EResCommonUI.ParticleEffectPath_OpenGiftBox).ToString(), false);

        if(mTitleEffect == null)
        {
            mTitleEffect = new ParticleEffectProxy(mTitle);
        }
        mTitleEffect.SetAttachToPanel(true);
        mTitleEffect.SetScale(1.0f);
        mTitleEffect.Play(((int)EResCommonUI.ParticleEffectPath_OpenGiftTitle).ToString(), false);
    }

    //-------------------------------------UI command

    public void OnClickSureBtn()
    {
        SelfClose();
    }    

    public void UpdateGiftData(object param)
    {
    }
}
