/*
 * Shows a full-screen picture. OnStart loads a texture asynchronously by name from the UITexture
 * resource folder and puts it on the Matter widget. OnStop clears the texture. The CloseButton and
 * Close widgets both close the panel.
 */
using UnityEngine;
using Albenor.Commons.Bundles;
public class SDKPicIntro : ASteinUIBase {

    private UITexture m_print;

    private GameObject m_CloseButton;

    private ProtoMarket.C2851_MarketThemesRespMessage item;


    int i;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "Matter":
                m_print = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject go) =>
                {
                    SelfClose();
                };
                break;
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject go) =>
                {
                    SelfClose();
                };
                break;


        }
    }

    /// <summary>
    /// 界面打开之前  一般界面的动画将会在这里播放
    /// </summary>
    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// 关闭界面完成
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    
    public override void OnStart(object param = null)
    {
        // The parameter is a texture name joined to the enum member's name. For example, "intro"
        // gives the path "UITexture/intro".
        string path = SteinResType.UITexture.ToString() + "/" + (param as string);
        var assetRequest = BundleResources.GetResources().LoadAssetAsync<Texture>(path);
        assetRequest.OnCallback(asyncResult =>
        {
            // On a load error, only a warning with the path is logged and the texture is left
            // unchanged.
            if (!string.IsNullOrEmpty(asyncResult.Error))
            {
                Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", path, asyncResult.Error);
                return;
            }
            // The result lands whenever loading finishes, which may be after OnStart has returned.
            m_print.mainTexture = asyncResult.Result;
        });
    }
    public override void OnStop(object param = null)
    {

        base.OnStop(param);
        // Dropping the texture means the next open shows no picture until its own load finishes.
        m_print.mainTexture = null;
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

    void Start()
    {


    }


    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

}
