/*
 * Shows a popup announcing a newly unlocked game function. OnPostWidgetAssemble caches widgets by
 * their GameObject name. OnStart fills them from the GameFunctionDataItem it receives, stops the
 * player, plays two particle effects and fades in the background. It also schedules the UI to
 * close itself after five seconds. OnStop records where the icon ends up, marks the guide
 * condition for the function as reached, tells the role-head module to continue, and ends both
 * effects.
 */
using System;
using ProtoActivity;
using UnityEngine;

public class GamePlayUnLockMainUI : ASteinUIBase
{
    private GameObject mMask;
    private UILabel mDesc;
    private UILabel mName;
    private UIIcon mIcon;
    private UISprite mBg;
    private GameObject mTittle;
    private UISprite mTitleSprite;
    private GameObject mTittleEffect;

    private ParticleEffectProxy mTxTitle;
    private ParticleEffectProxy mTxIcon;

    private GameObject mEffect;
    private GameFunctionDataItem mMenuItem;

    /// <summary>
    /// Widgets are matched only by GameObject name, so a renamed prefab child leaves its field
    /// null, and OnStart uses these fields without null checks.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "mask":
            {
                mMask = widget.widgetGo;
                break;
            }
            case "Des":
            {
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            }
            case "Name":
            {
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            }
            case "IconSprite":
            {
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            }
            case "Bg":
            {
                mBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            }
            case "Title":
            {
                mTittle = widget.widgetGo;
                mTitleSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            }
            case "TitleEffect":
            {
                mTittleEffect = widget.widgetGo;
                break;
            }
            case "Effect":
            {
                mEffect = widget.widgetGo;
                break;
            }
        }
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
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        // Param must be a GameFunctionDataItem; any other type makes mMenuItem null, and reading
        // functionName a few lines down then throws.
        mMenuItem = param as GameFunctionDataItem;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 35, mMenuItem);
        RoleCharacter.GetInstance().StopMove();
        mName.text = mMenuItem.functionName;
        mDesc.text = mMenuItem.des;
        mIcon.IconID = mMenuItem.iconId;
        
        mTitleSprite.spriteName = "null";
        
        mTxTitle = new ParticleEffectProxy(mTittleEffect);
        mTxTitle.SetAttachToPanel(true);
        mTxTitle.SetScale(1f);
        // The effect id is the sum of the two integers written as a decimal string, and false is
        // passed as the second argument; the icon effect below uses the next id.
        mTxTitle.Play((2461 + 20877).ToString(), false);

        mTxIcon = new ParticleEffectProxy(mEffect);
        mTxIcon.SetAttachToPanel(true);
        mTxIcon.SetScale(1f);
        mTxIcon.Play((2461 + 20878).ToString(), false);

        // The background starts almost transparent and the tween is reset before it runs, so the
        // fade replays from its start on every open.
        mBg.alpha = 0.01f;
        TweenAlpha alpha = mBg.GetComponent<TweenAlpha>();
        alpha.enabled = true;
        alpha.ResetToBeginning();
        // Invoke looks the method up by its string name, so renaming OnTweenPosFinish would stop
        // the five-second auto-close.
        Invoke("OnTweenPosFinish", 5f);
    }

    private void OnTweenPosFinish()
    {
        SelfClose();
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
        // This is a fixed local offset of (0, -12.7, 0), which replaces the icon's current local
        // position.
        Vector3 target = Vector3.up*(-12.7f);

        mIcon.transform.localPosition = target;
        // TargetPos is read after the move above, so it holds the icon's world position at the new
        // offset.
        FunctionDataManager.GetInstance().TargetPos = mIcon.transform.position;
        base.OnStop(param);
        // A failure in the guide call is logged, and the module notification and effect cleanup
        // below still run.
        try
        {
            PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.Function, mMenuItem.functionId.ToString(), true);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.ToString());
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_NEXT, null);
        // Each proxy is terminated and set to null, so a second OnStop skips it.
        if (mTxTitle != null)
        {
            mTxTitle.Terminate();
            mTxTitle = null;
        }

        if (mTxIcon != null)
        {
            mTxIcon.Terminate();
            mTxIcon = null;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

}
