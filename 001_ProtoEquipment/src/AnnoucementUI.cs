/*
 * Shows announcements in a popup, either as one title and body or as a list of tabs. OnStart
 * accepts three kinds of parameter: a list of SDK notices, a gateway announcement module, or a
 * galaxy notice response. In "MULTI-TABS" mode the entries are put into the shared
 * AnnoucementManager singleton and handed to the container as tabs. ManualAssembleUI installs a
 * delegate on that singleton, and each AnnoutItem invokes it when clicked, so the window
 * highlights that tab and shows its text. OnOpenComplete selects the first tab through the same
 * path.
 */
using System;
using System.Collections.Generic;
using ProtoGateWay;
using UnityEngine;

public class AnnoucementUI : ASteinUIBase
{

    /// <summary>
    /// Receives the title in single-announcement mode but is hidden there, so only the body is
    /// shown.
    /// </summary>
    private UILabel m_Tittle;
    private UILabel m_Contant;

    private ContainerWidget m_Panel;

    private GameObject m_Close;
    /// <summary>
    /// Public so AnnoutItem can reset the scroll position after a tab is selected.
    /// </summary>
    public UIScrollView mScrollView;
    private AnnoutItem ait;
    private string selectId;
    /// <summary>
    /// Binds child widgets by GameObject name and ignores names it does not list; both labels are
    /// emptied so nothing shows before OnStart fills them.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Tittle":
                m_Tittle = widget.widgetGo.GetComponent<UILabel>();
                m_Tittle.text = string.Empty;
                break;

            case "Contant":
                m_Contant = widget.widgetGo.GetComponent<UILabel>();
                m_Contant.text = string.Empty;
                break;

            case "Announ":
                m_Panel = widget as ContainerWidget;
                break;

            case "Panel":
                mScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                break;

            case "Close":
                m_Close = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
        }
    }
    public override void OnStart(object param = null)
    {
        // SDK notices become Annou entries with icon "0", which makes AnnoutItem hide its point
        // marker; their id stays null, so the "-1" check never hides their highlight.
        if (param is System.Collections.Generic.List<Msdk.NoticeInfo>)
        {
            System.Collections.Generic.List<Msdk.NoticeInfo> notics = param as System.Collections.Generic.List<Msdk.NoticeInfo>;
            this.m_Panel.container.Clear();
            // A fresh list replaces the singleton's list, so entries from an earlier opening are
            // not kept.
            AnnoucementManager.AnnouManager.Annou = new List<Annou>();
            foreach (Msdk.NoticeInfo msdk in notics)
            {
                Annou newAnnou = new Annou();
                newAnnou.title = msdk.msg_title;
                newAnnou.content = msdk.msg_content;
                newAnnou.icon = "0";
                AnnoucementManager.AnnouManager.Annou.Add(newAnnou);
            }
            this.m_Panel.SetContents(AnnoucementManager.AnnouManager.Annou.ToArray());
        }
        else if (param is MGGatewayAnnouncement)
        {            
            MGGatewayAnnouncement module = param as MGGatewayAnnouncement;
            // Any exception thrown while parsing or assembling closes the window.
            try
            {
                // A title of "MULTI-TABS" marks the content as a JSON array of Annou objects; an
                // empty array closes the window at once.
                if (module.Tittle == "MULTI-TABS")
                {
                    this.m_Panel.container.Clear();
                    AnnoucementManager.AnnouManager.Annou = LitJson.JsonMapper.ToObject< System.Collections.Generic.List<Annou>>(module.Contant);
                    if (AnnoucementManager.AnnouManager.Annou.Count == 0)
                    {
                        SelfClose();
                        return;
                    }
                    this.m_Panel.SetContents(AnnoucementManager.AnnouManager.Annou.ToArray());

                }
                else
                {
                    this.m_Tittle.text = module.Tittle;
                    // CommonTools.General_Black is prepended to the body text.
                    this.m_Contant.text = CommonTools.General_Black + module.Contant;
                    this.m_Tittle.gameObject.SetActive(false);
                }
                // Only this branch calls ManualAssembleUI, so only here is the tab delegate
                // installed.
                ManualAssembleUI();
            }
            catch
            {
                SelfClose();
            }
           
        }
        else if (param is ProtoGateWay.C6101_GalaxyNoticeGetRespMessage)
        {
            ProtoGateWay.C6101_GalaxyNoticeGetRespMessage nama = param as ProtoGateWay.C6101_GalaxyNoticeGetRespMessage;
            // Same two modes as the gateway branch, but without the try/catch and without calling
            // ManualAssembleUI.
            if (nama.title == "MULTI-TABS")
            {
                this.m_Panel.container.Clear();
                AnnoucementManager.AnnouManager.Annou = LitJson.JsonMapper.ToObject<System.Collections.Generic.List<Annou>>(nama.content);
                if (AnnoucementManager.AnnouManager.Annou.Count == 0)
                {
                    SelfClose();
                    return;
                }
                this.m_Panel.SetContents(AnnoucementManager.AnnouManager.Annou.ToArray());
            }
            else
            {
                this.m_Tittle.text = nama.title;
                this.m_Contant.text = CommonTools.General_Black + nama.content;
                this.m_Tittle.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Loads the "AnnoutItem" object, makes sure it has the component, and sets it as the container
    /// prefab. The selection delegate it installs replaces any earlier one on the singleton and
    /// captures this window.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        ait = SteinGeneralUtils.EnsureComponent<AnnoutItem>(Module.LoadGameObject("AnnoutItem"));
        ait.gameObject.SetActive(true);
        m_Panel.SetPrefab(ait);
        AnnoucementManager.AnnouManager.curAnnouAction = delegate(GameObject annou)
            {
                // The highlight is decided by GameObject name: only items whose name equals the
                // clicked object's name show m_set. If two items share a name, both are
                // highlighted.
                for (int i = 0; i < m_Panel.container.Count; i++)
                {
                    AnnoutItem item = m_Panel.container.GetItem(i) as AnnoutItem;
                    NGUITools.SetActive(item.m_set.gameObject, item.name == annou.name);
                }
                // The text comes from the clicked object's own AnnoutItem data, not from the
                // container.
                Annou anne = annou.GetComponent<AnnoutItem>().data;
                this.m_Tittle.text = anne.Title;
                this.m_Contant.text = CommonTools.General_Black + anne.Content; return;
            };
    }

    private void HandOnItemEvent(int eventOp , ASUIItemBase item)
    {
        Annou data = item.GetData() as Annou;
        if (data != null)
        {
        }
    }

    public override void OnOpenBegin()
	{
	}

    /// <summary>
    /// If there is at least one tab, clicking item 0 through code shows its content right away,
    /// using the same path as a user click.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        if (this.m_Panel.container.Count > 0)
        {
            ASUIItemBase item = m_Panel.container.GetItem(0);
            (item as AnnoutItem).OnActivate_Btn_Click(item.gameObject);
        }
        // The server-select counter is reset to 0 and an SDK event is raised each time the window
        // finishes opening.
        MainMenuModule.testSelectServerCount = 0;
        SDKConnecterRoot.CallSDKEvent("10", "23", string.Empty);
    }

	public override void OnStop(object param = null)
	{
	}

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.ScaleToBig; }
    }

    /// <summary>
    /// Closes the window first, then detaches HandOnItemEvent from the container.
    /// </summary>
    public void OnCloseClick(GameObject pObj)
    {
        SelfClose();
        this.m_Panel.container.OnItemEvent -= this.HandOnItemEvent;
    }
}
/// <summary>
/// A single tab row in the announcement list. It shows the entry's title, and clicking its
/// background passes control to the window through the shared delegate.
/// </summary>
public class AnnoutItem : ASUIItemBase
{
    private GameObject m_Bg;
    private GameObject m_point;
    /// <summary>
    /// Public so the window's delegate can switch this row's highlight on or off.
    /// </summary>
    public GameObject m_set;
    public string ind;

    private UILabel m_Tittle1;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Tittle1":
                m_Tittle1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Point":
                m_point = widget.widgetGo;
                break;
            case "BG":
                m_Bg = widget.widgetGo;
                break;
            case "Set":
                m_set = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Passes its own gameObject to the delegate rather than the go argument. It then resets the
    /// scroll view, but only if the announcement window is the one that is open.
    /// </summary>
    public void OnActivate_Btn_Click(GameObject go)
    {
        if (AnnoucementManager.AnnouManager.curAnnouAction != null)
        {
            AnnoucementManager.AnnouManager.curAnnouAction(gameObject);
        }
        AnnoucementUI annUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_ANNOUCEMENT) as AnnoucementUI;
        if (annUI != null)
        {
            annUI.mScrollView.ResetPosition();
        }
    }

    public Annou data { get; private set; }
    public override void SetContentImpl(object content)
    {
      
        data = content as Annou;
        m_Tittle1.text = data.Title;
        ind = data.Id;

        UIEventListener.Get(m_Bg).onClick = OnActivate_Btn_Click;

        // Id "-1" hides the highlight when the row is bound; any other id leaves m_set as it is.
        if (ind == "-1")
        {
            NGUITools.SetActive(m_set.gameObject,false);
        }
        // Icon "0" hides the point marker; any other value, null included, shows it.
        if (data.Icon == "0")
        {
            m_point.SetActive(false);
        }
        else
        {
            m_point.SetActive(true);
        }
    }
}
/// <summary>
/// Holds one announcement; each property reads and writes the public field of the same name, so
/// both spellings see one value.
/// </summary>
public class Annou
{
    public string title;
    public string icon;
    public string id;
    public string content;
    public string Title
    {
        get { return this.title; }
        set { this.title = value; }
    }
    public string Icon
    {
        get { return this.icon; }
        set { this.icon = value; }
    }
    public string Content
    {
        get { return this.content; }
        set { this.content = value; }
    }
    public string Id
    {
        get { return this.id; }
        set { this.id = value; }
    }
}

/// <summary>
/// Shared by the window and its items: it holds the current announcement list and the selection
/// delegate.
/// </summary>
public class AnnoucementManager
{
    /// <summary>
    /// Stays null until ManualAssembleUI sets it, and AnnoutItem skips the call while it is null.
    /// </summary>
    public Action<GameObject> curAnnouAction;
    /// <summary>
    /// 公告管理类
    /// </summary>
    private static AnnoucementManager annouManager;
    private List<Annou> annou = new System.Collections.Generic.List<Annou>();
    /// <summary>
    /// Created on first access and reused afterwards.
    /// </summary>
    public static AnnoucementManager AnnouManager
    {
        get
        {
            if (annouManager == null)
            {
                annouManager = new AnnoucementManager();
            }
            return annouManager;
        }
    }
    public List<Annou> Annou
    {
        get { return this.annou; }
        set
        {
            this.annou = value;
        }
    }
}
