/*
 * Full-screen popup that shows the theme entries of a 2851 response one by one. OnStart stores the
 * response, sets the panel depth, shows the first entry and hides the rest of the UI, which
 * OnCloseComplete shows again. Renovation loads each entry's picture from a URL or the texture
 * bundles and advances the cursor, closing the panel once the entries run out. The picture click
 * and the Goto button both act on the entry currently shown.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMarket;

public class ThemeActicties : ASteinUIBase
{
    UITexture m_print;
    UILabel m_Name;
    UILabel m_Describe;
    UIPanel m_Panel;
    GameObject m_CloseButton;
    GameObject m_Goto;

    C2851_MarketThemesRespMessage item;
    /// <summary>
    /// i counts entries already shown, which is the next position to show, and index marks the
    /// entry on screen; only Renovation updates them.
    /// </summary>
    int i;
    int index;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Matter":
                m_print = widget.widgetGo.GetComponent<UITexture>();
                // The picture acts as a button for Goto.
                UIEventListener.Get(widget.widgetGo).onClick = Goto;
                break;
            case "Name":
                m_Name = (widget as SUILableWidget).lable;
                break;
            case "Describe":
                m_Describe = (widget as SUILableWidget).lable;
                break;
            case "CloseButton":
                // Close and CloseButton both call Renovation, so they page forward; the panel
                // closes itself only when no entries are left.
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject go) =>
                {
                    Renovation();
                };
                break;
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject go) =>
                {
                    Renovation();
                };
                break;
            case "Goto":
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject go) =>
                {
                    C2810_MarketListReqMessage msg = new C2810_MarketListReqMessage();
                    // i - 1 is the entry shown last, the same one index points to once any entry
                    // has been shown.
                    msg.selectId = item.themesItems[i - 1].marketId;
                    Notification notify = GameServerHelper.GetInstance().GetMessage(2810);
                    notify.SetData(msg);
                    GameServerHelper.GetInstance().SendMessage(notify);
                    SelfClose();
                };
                break;
        }
    }
    /// <summary>
    /// 面板开始打开时调用
    /// </summary>
    public override void OnOpenBegin()
    {

    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        CommonTools.ShowOrHideUI(true);
    }
    /// <summary>
    /// 面板开始起初调用
    /// </summary>
    /// <param name="param"></param>
    public override void OnStart(object param = null)
    {
        item = param as C2851_MarketThemesRespMessage;

        UIPanel m_Panel = transform.GetComponent<UIPanel>();
        // Depth 3000 places this panel above NGUI panels with lower depth.
        m_Panel.depth = 3000;

        Renovation();

        CommonTools.ShowOrHideUI(false);
    }
    void Renovation()
    {
        // Example with two entries: OnStart shows entry 0, the next call shows entry 1, and the
        // third call finds i = 2 and closes.
        if (i >= item.themesItems.Count)
        {
            SelfClose();
        }
        else
        {
            // themePic can be either a URL, downloaded through PictureDownloader, or a texture
            // name loaded asynchronously from the textures path.
            if (PictureDownloader.IsUrl(item.themesItems[i].themePic))
            {
                PictureDownloader.GetTexture(item.themesItems[i].themePic, ((Texture2D obj) => { if (obj != null && m_print != null) m_print.mainTexture = obj; }));
            }
            else
            {
                string themePic = item.themesItems[i].themePic;
                Albenor.Commons.Bundles.IAsyncResult<Texture> loader = Albenor.Commons.Bundles.BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.textures.ToString() + "/" + item.themesItems[i].themePic);

                loader.OnCallback((Albenor.Commons.Bundles.IAsyncResult<Texture> r) =>
                {
                    // A failed load only logs a warning naming the picture, and the texture stays
                    // as it was.
                    if (!string.IsNullOrEmpty(r.Error))
                    {
                        Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", themePic, r.Error);
                        return;
                    }

                    if (Module.GetOpennedUi(mUIIndex) == null)
                    {
                        //UI已经关闭
                        return;
                    }
                    m_print.mainTexture = r.Result;
                });
            }
            // index is set right away to the entry being shown, before its image has arrived.
            index = i;

            i++;
        }
    }
    void Goto(GameObject go)
    {
        // Only entries with a positive goId react to the picture click: they send proceed request
        // 1021 with that goId and then page forward.
        if (item.themesItems[index].goId > 0)
        {
            ProtoProceed.C1021_ProceedGoReqMessage req = new ProtoProceed.C1021_ProceedGoReqMessage();
            Notification notify = GameServerHelper.GetInstance().GetMessage(1021);
            req.goId = item.themesItems[index].goId;
            notify.SetData(req);
            GameServerHelper.GetInstance().SendMessage(notify);

            Renovation();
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
