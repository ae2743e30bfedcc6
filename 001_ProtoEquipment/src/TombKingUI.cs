/// <summary>
/// Shows the rank list, the player's rank and the player's score during play, and it is not
/// full-screen. OnStart shows fallback text without data, or calls Refresh with a GuildAltar rank
/// notify message. The module calls Refresh to update the whole list and RefreshKill to update only
/// the score line from a FourSeas score message. OnClickHelp asks the server for a function
/// description.
/// </summary>
public class TombKingUI : ASteinUIBase
{
    private UILabel mMyRankLabel;
    private UILabel mMyKillLabel;
    private ContainerWidget mContain;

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

    public override bool FullScreen
    {
        get
        {
            return false;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                {
                    mContain = widget as ContainerWidget;
                    break;
                }
            case "MyRank":
                {
                    mMyRankLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "MyKill":
                {
                    mMyKillLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        var rankTemplate = SteinGeneralUtils.EnsureComponent<TombKingRankTemplate>(base.Module.LoadGameObject("TombKingRankTemplate"));
        mContain.SetPrefab(rankTemplate);
    }

    /// <summary>
    /// With no param, the list is emptied and both labels show their fallbacks: string 53013 for
    /// the rank and 0 for the score.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            (mContain.container).Clear();
            mMyRankLabel.text = ManualLangCommon.GetString(94209, true) + ManualLangCommon.GetString(53013, false);
            mMyKillLabel.text = ManualLangCommon.GetString(94235, true) + 0;
            return;
        }
        Refresh(param);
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
    }

    /// <summary>
    /// The list is replaced by the notify items on every call. A null myData gives the same
    /// fallback text as OnStart with no param.
    /// </summary>
    public void Refresh(object param)
    {
        var notify = param as ProtoGuildAltar.C1842_GuildAltarRankNotifyMessage;
        mContain.SetContents(notify.items.ToArray(), -1);
        (mContain.container).Reposition();
        if (notify.myData == null)
        {
            mMyRankLabel.text = ManualLangCommon.GetString(94209, true) + ManualLangCommon.GetString(53013, false);
            mMyKillLabel.text = ManualLangCommon.GetString(94235, true) + 0;
            return;
        }
        // A key of 0 or less counts as having no rank and shows string 53013. A positive key is
        // shown as the rank.
        if (notify.myData.key > 0)
        {
            mMyRankLabel.text = ManualLangCommon.GetString(94209, true) + notify.myData.key;
        }
        else
        {
            mMyRankLabel.text = ManualLangCommon.GetString(94209, true) + ManualLangCommon.GetString(53013, false);
        }
        mMyKillLabel.text = ManualLangCommon.GetString(94235, true) + notify.myData.value;
    }

    /// <summary>
    /// Only the score line changes here, and the rank list and rank label keep their last values.
    /// </summary>
    public void RefreshKill(object param)
    {
        var notify = param as ProtoFourSeas.C2107_FourSeasScoreNotifyMessage;
        mMyKillLabel.text = ManualLangCommon.GetString(94235, true) + notify.score;
    }

    public void OnClickHelp()
    {
        // The request asks by the fixed name FOUR_SEAS_CAREER under message id 26.
        var request = new ProtoBase.C0026_FunctionDescReqMessage();
        request.funcName = "FOUR_SEAS_CAREER";
        var message = GameServerHelper.GetInstance().GetMessage(26);
        message.SetData<ProtoBase.C0026_FunctionDescReqMessage>(request);
        GameServerHelper.GetInstance().SendMessage(message);
    }
}
