/*
 * Shows a short quest banner that fades out over 1.5 seconds and then closes itself. OnStart reads
 * a "type_id" string to pick the sprite. Widget assembly finds the banner sprite, the effect
 * texture and a click target that closes the view. CloseSelfUI and OnCloseComplete release any
 * render or particle effect still held.
 */
using System;
using LormeZa;
using UnityEngine;
using ProtoInstance;

public class QuestCompleteUI : ASteinUIBase
{
    private GameObject completeObj;
    private UISprite completeSpt;


    private string effId;
    private UITexture effTx;
    private GameObject effObj;

    private UIRenderEffect levelUpTxEff;
    private ParticleEffectProxy proxy1;


    private bool delayShowAnim;
    private float delayTime;
    private bool starCount;
    private float timeCount = 1.5f;

    public override void OnStart(object param)
    {
        // The param is split on '_', so "2_15" gives type 2 and effId "15". Type 1 shows the
        // complete sprite and sets effId to "0", type 2 shows the accept sprite, and any other
        // type keeps the current sprite. A param without '_' makes the lookup at index 1 throw.
        string eff = param as string;
        int type = int.Parse(eff.Split('_')[0]);
        effId = eff.Split('_')[1];

        switch (type)
        {
            case 1:
                completeSpt.spriteName = "quest_Complete";
                effId = "0";
                break;
            case 2:
                completeSpt.spriteName = "acceptquest";
                break;
            default:
                break;
        }
        // The sprite is made opaque again first, because a previous run left it at 0.
        completeSpt.alpha = 1;
        TweenAlpha.Begin(completeSpt.gameObject, 1.5f, 0).onFinished.Add(new EventDelegate(this.CloseSelfUI));
    }

    void CloseSelfUI()
    {
        SelfClose();
        if (levelUpTxEff != null)
        {
            levelUpTxEff.Destroy();
            levelUpTxEff = null;
        }

        if (proxy1 != null)
        {
            proxy1.Terminate();
            proxy1 = null;
        }

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        SteinUIWidgetType type = widget.data.type;
        switch (type)
        {
            case SteinUIWidgetType.SIMPLE_WIDGET:
                // Any simple widget not named eff or Sprite becomes the banner, so if there are
                // several such widgets the last one assembled is kept.
                if (widget.widgetGo.name.Equals("eff") == true)
                {
                    effTx = widget.widgetGo.GetComponent<UITexture>();
                    effObj = widget.widgetGo;
                }
                else if (widget.widgetGo.name.Equals("Sprite") == true)
                {
                    UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(CloseBtnOnClick);
                }
                else
                {
                    this.completeObj = widget.widgetGo;
                    this.completeSpt = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
        }
    }

    private void CloseBtnOnClick(GameObject go)
    {
        SelfClose();
    }

    public override string DefaultLayer
    {
        get
        {
            return "upon_main";
        }
    }

    public void ShowCompleteEff()
    {
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.TRANSPARENT;
        }
    }
    public override void OnOpenBegin()
    {
        ShowCompleteEff();
        delayShowAnim = true;
        delayTime = 0.2f;
    }

    void StartCountCloseSelf()
    {
        starCount = true;
        timeCount = 1.5f;
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (levelUpTxEff != null)
        {
            // Returns the render unit to UIRenderTextureMngr once the view has fully closed.
            UIRenderTextureMngr.Instance().RemoveUnit(levelUpTxEff);
            levelUpTxEff = null;
        }
    }
}
