/*
 * Runs the guild donation panel. It is opened with a C1709 panel response, fills the header labels
 * from it, and hands the donation items to a grid whose cells are UnionDonateTemplate instances.
 * Widgets are bound in OnPostWidgetAssemble by widget type and then by name. ManualAssembleUI sets
 * the grid's cell prefab, OnOpenComplete starts the currency display and draws everything, and
 * RefreshUI later rewrites the header labels from a newer response. Closing stops any point
 * particle effect still running.
 */
using Albenor;
using ProtoGuild;
using System.Collections.Generic;
using UnityEngine;

public class UnionDonateUI : ASteinUIBase
{
    private UILabel unionLevel;
    private UILabel unionDonate;
    private UILabel expValue;
    private UILabel donateNum;

    private UIProgressBar expBar;

    private ContainerWidget donateGrid;

    private GameObject fxNode;
    private CommonCurrencyHelper currencyHelper;

    /// <summary>
    /// Slot positions keyed by index 0 to 2, with a start row and a middle row.
    /// </summary>
    private Dictionary<int, Vector3> posList_start = new Dictionary<int, Vector3>(new IntEqualityComparer()) {
        { 0, new Vector3(-300f, -230f, 0f) },
        { 1, new Vector3(1f, -230f, 0f) },
        { 2, new Vector3(300f, -230f, 0f) }
    };

    private Dictionary<int, Vector3> posList_mid = new Dictionary<int, Vector3>(new IntEqualityComparer()) {
        { 0, new Vector3(-400f, -100f, 0f) },
        { 1, new Vector3(100f, -100f, 0f) },
        { 2, new Vector3(400f, -100f, 0f) }
    };

    /// <summary>
    /// Holds the latest panel response; OnStart and RefreshUI each replace it with their parameter.
    /// </summary>
    private C1709_GuildDonatePanelRespMessage notify = new C1709_GuildDonatePanelRespMessage();
    private C1709_GuildDonatePanelRespMessage lastPanelData;

    private int curExp;
    private int maxExp;
    private bool reachedNextLevel;
    private int curUnionLevel;
    private float expBarTargetValue;

    private ParticleEffectProxy effectProxy_point;

    private List<GameObject> pathList = new List<GameObject>();

    public UnionDonateUI() { }

    /// <summary>
    /// notify and lastPanelData end up pointing at the same response object.
    /// </summary>
    public override void OnStart(object param = null)
    {
        notify = param as C1709_GuildDonatePanelRespMessage;
        lastPanelData = notify;
    }

    public override void OnOpenBegin() { }

    public override void OnOpenComplete()
    {

        base.OnOpenComplete();
        // currencyHelper is only created when a Custom widget named money_component is assembled,
        // so that widget must exist before the panel opens.
        currencyHelper.Init();

        curUnionLevel = notify.guildLevel;

        showAll();
    }

    /// <summary>
    /// Remaining donations are maxUsed minus todayUsed over maxUsed, e.g. maxUsed 5 and todayUsed 2
    /// shows "3/5".
    /// </summary>
    private void showAll()
    {
        unionLevel.text = ManualLangCommon.GetString(700052) + " " + UnionInfoManager.GetInstance().mGuildFunds.ToString();
        unionDonate.text = ManualLangCommon.GetString(700003) + notify.donateValue;
        donateNum.text = ManualLangCommon.GetString(700004) + (notify.maxUsed - notify.todayUsed) + "/" + notify.maxUsed;

        // With a null or empty item list the grid is left untouched rather than cleared.
        if (notify.items != null && notify.items.Count > 0)
        {
            donateGrid.SetContents(notify.items.ToArray());
            // Reposition lays the freshly set cells out in the grid.
            donateGrid.container.Reposition();
        }
    }

    /// <summary>
    /// Dispatches first on widget type and then, for labels and custom widgets, on GameObject name;
    /// unknown names are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Container:
                donateGrid = widget as ContainerWidget;                
                break;
            case SteinUIWidgetType.Label:
                SUILableWidget label = widget as SUILableWidget;
                switch (widget.widgetGo.name)
                {
                    case "unionLevel":
                        unionLevel = label.lable;
                        break;
                    case "unionDonate":
                        unionDonate = label.lable;
                        break;
                    case "expValue":
                        expValue = label.lable;
                        break;
                    case "donateNum":
                        donateNum = label.lable;
                        break;
                }
                break;
            case SteinUIWidgetType.ProgressBar:
                expBar = (widget as SUIProgressBarWidget).progressbar;
                break;
            case SteinUIWidgetType.Custom:
                switch (widget.widgetGo.name)
                {
                    case "fx_node":
                        fxNode = widget.widgetGo;
                        break;
                    case "money_component":
                        currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                        break;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// donateGrid must already be bound by OnPostWidgetAssemble when SetPrefab runs.
    /// EnsureComponent makes sure the loaded template carries a UnionDonateTemplate, which becomes
    /// the prefab for every grid cell.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        UnionDonateTemplate item = SteinGeneralUtils.EnsureComponent<UnionDonateTemplate>(this.Module.LoadGameObject("UnionDonateTemplate"));
        donateGrid.SetPrefab(item);
    }
    public override bool FullScreen { get { return true; } }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override void OnStop(object param = null)
    {
    }

    /// <summary>
    /// The proxy is nulled after Terminate, so a later close does not terminate it again.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (effectProxy_point != null)
        {
            effectProxy_point.Terminate();
            effectProxy_point = null;
        }
    }

    public void OnCloseClick()
    {
        SelfClose(null);
    }

    /// <summary>
    /// Updates only the header labels and the stored guild level; the donation grid keeps its
    /// current cells.
    /// </summary>
    public void RefreshUI(object param)
    {
        notify = param as C1709_GuildDonatePanelRespMessage;

        donateNum.text = ManualLangCommon.GetString(700004) + (notify.maxUsed - notify.todayUsed) + "/" + notify.maxUsed;
        unionDonate.text = ManualLangCommon.GetString(700003) + notify.donateValue;
        unionLevel.text = ManualLangCommon.GetString(700052) + " " + UnionInfoManager.GetInstance().mGuildFunds.ToString();
        curUnionLevel = notify.guildLevel;
    }

    /// <summary>
    /// Parenting comes first so that the local position, unit scale and identity rotation are
    /// relative to this panel's transform.
    /// </summary>
    private GameObject CreatePathNode(Vector3 pos)
    {
        GameObject go = new GameObject();
        go.transform.parent = base.transform;
        go.transform.localPosition = pos;
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.identity;
        return go;
    }
}
