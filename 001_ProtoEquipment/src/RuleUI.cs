/*
 * Full-screen panel that shows one texture by name. OnStart takes the resource name as a string
 * param, starts an async load from the UITEXTURE bundle folder, and hides other UI until
 * OnCloseComplete restores it. On error the load callback logs a warning and stops, and it does
 * not assign the texture if this UI is no longer open.
 */
using System;
using Albenor.Commons.Bundles;
using UnityEngine;

public class RuleUI : ASteinUIBase
{
    UITexture m_print;
    string mResourceName;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Matter":
                {
                    m_print = widget.widgetGo.GetComponent<UITexture>();
                }
                break;
            case "CloseButton":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = delegate (GameObject go)
                    {
                        SelfClose();
                    };
                }
                break;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        CommonTools.ShowOrHideUI(true);
    }

    public override void OnStart(object param = null)
    {
        mResourceName = param as string;
        Renovation();
        CommonTools.ShowOrHideUI(false);
    }

    void Renovation()
    {
        // The path is the resource type's name, a slash, then the given name; a null param makes
        // the path end in the slash.
        IAsyncResult<Texture> resResult = BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.UITEXTURE.ToString() + "/" + mResourceName);
        resResult.OnCallback((r) =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", mResourceName, r.Error);
                return;
            }
            // The load can finish after the panel has closed; this check keeps the texture off a
            // UI that is no longer open.
            if (Module.GetOpennedUi(mUIIndex) == null) { return; }
            m_print.mainTexture = r.Result;
        });
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
    public override bool FullScreen
    {
        get { return true; }
    }
}
