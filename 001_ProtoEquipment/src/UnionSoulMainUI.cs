/*
 * Guild tower entry panel built from a C1300 message. It shows both guild names, with a win marker
 * chosen by type (1 on the guild name, 2 on the target), plus the open time, the login count and a
 * list of shape options. A container item event stores the chosen shape and its colour, and
 * OnClickFight confirms through an alert before OnConfirmEnter sends message 1301 with that
 * shapeId. When the message already carries a shapeId above 0, the matching row is preselected,
 * every row button is disabled and Fight sends without asking.
 */
using UnityEngine;
using Albenor.Commons.Network;

public class UnionSoulMainUI : ASteinUIBase
{
    private ContainerWidget mContain;

    private UILabel mTimeLabel;

    private UILabel mNameLabel;

    private UILabel mName2Label;

    private UILabel mValueLabel;

    private ProtoGuildTower.C1300_GuildTowerPanelRespMessage mMsg1300;

    /// <summary>
    /// The shape and colour chosen through container events, or preselected in OnStart.
    /// </summary>
    private ProtoGuildTower.GuildTowerShapeItem mSelectType;
    private string mSelectTypeColor;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                this.mContain = widget as ContainerWidget;
                UnionSoulTypeTemplate template = this.Module.LoadGameObject("UnionSoulTypeTemplate").EnsureComponent<UnionSoulTypeTemplate>();
                this.mContain.SetPrefab(template);
                break;
            case "Time":
                this.mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                this.mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name2":
                this.mName2Label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Value":
                this.mValueLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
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

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.OT_SceenFade;
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStart(object param)
    {
        this.mMsg1300 = param as ProtoGuildTower.C1300_GuildTowerPanelRespMessage;

        // An empty name falls back to string 283, and the same applies to the target name below.
        if (string.IsNullOrEmpty(this.mMsg1300.guildName))
        {
            this.mName2Label.text = ManualLangCommon.GetString(283);
        }
        else
        {
            this.mName2Label.text = this.mMsg1300.guildName;
        }

        GameObject win = this.mName2Label.transform.Find("Win").gameObject;
        win.SetActive(this.mMsg1300.type == 1);

        if (string.IsNullOrEmpty(this.mMsg1300.targetGuildName))
        {
            this.mNameLabel.text = ManualLangCommon.GetString(283);
        }
        else
        {
            this.mNameLabel.text = this.mMsg1300.targetGuildName;
        }

        win = this.mNameLabel.transform.Find("Win").gameObject;
        win.SetActive(this.mMsg1300.type == 2);

        // The time text is prefixed with CommonTools.General_Black, and the login count with
        // string 1002445.
        this.mTimeLabel.text = CommonTools.General_Black + this.mMsg1300.openTime;
        this.mValueLabel.text = ManualLangCommon.GetString(1002445) + this.mMsg1300.guildLoginNum;

        // Removing the handler before adding it keeps a single subscription when OnStart runs
        // again.
        this.mContain.container.OnItemEvent -= this.SoulTypeContainInvoke;
        this.mContain.container.OnItemEvent += this.SoulTypeContainInvoke;
        this.mContain.SetContents(this.mMsg1300.shapeItems.ToArray());
        this.mContain.container.Reposition();
        // Without a preset shape, the rows stay clickable for the player to choose.
        if (this.mMsg1300.shapeId <= 0)
        {
            return;
        }
        // GetItem(i) is taken to be the row built from shapeItems[i]. The matching row is checked
        // and remembered, and all rows, including the match, lose their button.
        for (int i = 0; i < this.mMsg1300.shapeItems.Count; i++)
        {
            UnionSoulTypeTemplate tp = this.mContain.container.GetItem(i) as UnionSoulTypeTemplate;
            if (this.mMsg1300.shapeItems[i].shapeId == this.mMsg1300.shapeId)
            {
                tp.mBtn.Set(true);
                tp.mFocus.SetActive(true);
                this.mSelectType = tp.mType;
                this.mSelectTypeColor = tp.mColor;
            }
            tp.mBtn.enabled = false;
        }
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// Drops the handler added in OnStart.
    /// </summary>
    public override void OnStop(object param)
    {
        this.mContain.container.OnItemEvent -= this.SoulTypeContainInvoke;
    }

    public void OnClickClose()
    {
        this.SelfClose(null);
    }

    /// <summary>
    /// A preset shape skips both the selection check and the confirmation. With no selection, a
    /// 3-second notice (27430) is shown instead.
    /// </summary>
    public void OnClickFight()
    {
        if (this.mMsg1300.shapeId > 0)
        {
            this.OnConfirmEnter(null);
            return;
        }
        if (this.mSelectType == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(27430), 3f);
            return;
        }
        // Format argument 0 is the chosen colour and argument 1 is the shape name. Confirming the
        // alert calls OnConfirmEnter.
        string msg = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(27431), this.mSelectTypeColor, this.mSelectType.name);
        AlertHelper.openAlert(ManualLangCommon.GetString(60110), msg, ManualLangCommon.GetString(12004), this.OnConfirmEnter, ManualLangCommon.GetString(12005));
    }

    public void OnConfirmEnter(object data)
    {
        // The request carries the shapeId of mSelectType and is sent as message 1301.
        ProtoGuildTower.C1301_GuildTowerEnterReqMessage msg = new ProtoGuildTower.C1301_GuildTowerEnterReqMessage();
        msg.shapeId = this.mSelectType.shapeId;
        Notification n = GameServerHelper.GetInstance().GetMessage(1301);
        n.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(n);
    }

    /// <summary>
    /// Opens the help module with the message's general description. OnClickValueHelp does the same
    /// with the login-count description.
    /// </summary>
    public void OnClickHelp()
    {
        HelpData hd = new HelpData();
        hd.setTitle(ManualLangCommon.GetString(319));
        hd.setDes(this.mMsg1300.desc);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, hd);
    }

    public void OnClickValueHelp()
    {
        HelpData hd = new HelpData();
        hd.setTitle(ManualLangCommon.GetString(319));
        hd.setDes(this.mMsg1300.guildLoginDesc);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, hd);
    }

    /// <summary>
    /// eventOp is ignored, so any item event makes that row the current selection.
    /// </summary>
    public void SoulTypeContainInvoke(int eventOp, ASUIItemBase item)
    {
        UnionSoulTypeTemplate template = item as UnionSoulTypeTemplate;
        this.mSelectType = template.mType;
        this.mSelectTypeColor = template.mColor;
    }
}
