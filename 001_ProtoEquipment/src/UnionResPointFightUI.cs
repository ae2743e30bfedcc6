/*
 * In-battle panel for the guild altar fight. OnStart reads a C1844 message and picks which part to
 * show by type. It also stores the target position and NPC id used by the Go button, and checks
 * the first of four list toggles. RefreshRank fills the rank list from C1842. RefreshDps caches a
 * C1847 message and shows the list that matches the checked toggle, and the toggle click handlers
 * redraw from that cached message. Both containers use UnionResPointFightBattleItem rows, which
 * show a shortened name, a formatted amount and a 1-based rank.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;

public class UnionResPointFightBattleItem : ASUIItemBase
{
    private UILabel mName;

    private UILabel mDps;

    private UILabel mRank;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "roleName":
                this.mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "roleDPS":
                this.mDps = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Rank":
                this.mRank = widget.widgetGo.GetComponent<UILabel>();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// msg must be a GuildAltarRankItem, or the name read throws. Names longer than 9 characters
    /// keep the first 4 and the last 2, so the 12-character "ABCDEFGHIJKL" becomes "ABCD...KL". The
    /// &gt; 9 check keeps both Substring calls in range. The value is formatted by
    /// CommonTools.GetChineseBigAmount.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        ProtoGuildAltar.GuildAltarRankItem msg = content as ProtoGuildAltar.GuildAltarRankItem;
        if (msg.name.Length > 9)
        {
            this.mName.text = msg.name.Substring(0, 4) + "..." + msg.name.Substring(msg.name.Length - 2, 2);
        }
        else
        {
            this.mName.text = msg.name;
        }
        
        this.mDps.text = CommonTools.GetChineseBigAmount(msg.value);

        // id is zero-based, so the first row shows rank 1.
        this.mRank.text = (this.id + 1).ToString();
    }
}

public class UnionResPointFightUI : ASteinUIBase
{
    private GameObject mCallBtn;

    private GameObject mGoBtn;

    private UILabel mGoLabel;

    private GameObject mRankPart;
    private ContainerWidget mRankContainer;

    private GameObject mDpsPart;

    private UILabel mHintLabel;
    private ContainerWidget mDpsContainer;

    private UIToggle mUnionDpsBtn;

    private UIToggle mDpsBtn;

    private UIToggle mUnionKillBtn;

    private UIToggle mKillBtn;

    /// <summary>
    /// NPC sprite id from C1844. When it is empty, OnClickGo goes to mTargetPos instead.
    /// </summary>
    private string mTargetTemplateID;

    private Vector3 mTargetPos;

    /// <summary>
    /// Last DPS message received. The toggle handlers redraw from it.
    /// </summary>
    private ProtoGuildAltar.C1847_GuildAltarGuildRankNotifyMessage mMsg1847;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CallBtn":
                this.mCallBtn = widget.widgetGo;
                break;
            case "GoBtn":
                this.mGoBtn = widget.widgetGo;
                this.mGoLabel = this.mGoBtn.transform.Find("Label").GetComponent<UILabel>();
                break;
            case "RankPart":
                this.mRankPart = widget.widgetGo;
                break;
            case "RankContain":
                this.mRankContainer = widget as ContainerWidget;
                UnionResPointFightBattleItem battleItem = this.Module.LoadGameObject("UnionResPointFightInBattleItem").EnsureComponent<UnionResPointFightBattleItem>();
                battleItem._moduleId = this.Module.ModuleID;
                this.mRankContainer.SetPrefab(battleItem);
                break;
            case "DpsPart":
                this.mDpsPart = widget.widgetGo;
                break;
            case "Hint":
                this.mHintLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "DpsContain":
                this.mDpsContainer = widget as ContainerWidget;
                // Both containers load the same row prefab.
                UnionResPointFightBattleItem rankItem = this.Module.LoadGameObject("UnionResPointFightInBattleItem").EnsureComponent<UnionResPointFightBattleItem>();
                rankItem._moduleId = this.Module.ModuleID;
                this.mDpsContainer.SetPrefab(rankItem);
                break;
            case "UnionDpsBtn":
                this.mUnionDpsBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "DpsBtn":
                this.mDpsBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "UnionKillBtn":
                this.mUnionKillBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "KillBtn":
                this.mKillBtn = widget.widgetGo.GetComponent<UIToggle>();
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
            return "under_main";
        }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStart(object param)
    {
        ProtoGuildAltar.C1844_GuildAltarInfoNotifyMessage msg = param as ProtoGuildAltar.C1844_GuildAltarInfoNotifyMessage;
        // The message's x and y become world X and Z, with height 0.
        this.mTargetPos = new Vector3(msg.x, 0, msg.y);
        this.mTargetTemplateID = msg.npcId;

        // Type 0 or 2 shows the DPS part and type 1 shows the rank part; any other type hides
        // both. Go uses string 27412 for type 0 and 27424 otherwise.
        this.mDpsPart.SetActive(msg.type == 0 || msg.type == 2);
        this.mRankPart.SetActive(msg.type == 1);

        this.mGoLabel.text = ManualLangCommon.GetString(msg.type == 0 ? 27412 : 27424);
        // The Go button is visible only when an NPC id was given.
        this.mGoBtn.SetActive(!string.IsNullOrEmpty(this.mTargetTemplateID));
        // Type 2 prefixes the NGUI colour tag [ff0000] (red) to string 27425. Other types use
        // 27417.
        this.mHintLabel.text = msg.type == 2 ? "[ff0000]" + ManualLangCommon.GetString(27425) : ManualLangCommon.GetString(27417);

        // The union DPS toggle starts checked. RefreshDps picks its list from the first checked
        // toggle in the order union damage, role damage, union kill, role kill.
        this.mUnionDpsBtn.Set(true);
        this.mDpsBtn.Set(false);
        this.mUnionKillBtn.Set(false);
        this.mKillBtn.Set(false);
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
    /// Clearing the cache makes the toggle handlers do nothing until a new RefreshDps arrives.
    /// </summary>
    public override void OnStop(object param)
    {
        this.mMsg1847 = null;
        this.mTargetTemplateID = string.Empty;
    }

    public void OnClickCall()
    {
        // Sends an empty summon-members request as message 1725.
        ProtoGuild.C1725_GuildSummonMembersReqMessage msg = new ProtoGuild.C1725_GuildSummonMembersReqMessage();
        Notification n = GameServerHelper.GetInstance().GetMessage(1725);
        n.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(n);
    }

    /// <summary>
    /// With no NPC id, the character auto-navigates with AutoFight to the stored position.
    /// Otherwise it looks up a live monster by sprite id and navigates to where that monster stands
    /// now. If no monster is found, nothing happens.
    /// </summary>
    public void OnClickGo()
    {
        if (string.IsNullOrEmpty(this.mTargetTemplateID))
        {
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(this.mTargetPos, NavSession.NavFlag.AutoFight), 0);
            return;
        }

        XBActorCharacter npc = XBCharacterManager.GetInstance().FindNpcBySpriteId(this.mTargetTemplateID, XBActorType.Monster);
        if(npc == null)
        {
            return;
        }

        Vector3 position = npc.GetTransform.position;
        RoleCharacter.GetInstance().AutoGotoPos(new NavSession(position, NavSession.NavFlag.AutoFight), 0);
    }

    public void RefreshRank(object param)
    {
        // param must be a C1842 message, or the read of items throws.
        ProtoGuildAltar.C1842_GuildAltarRankNotifyMessage msg = param as ProtoGuildAltar.C1842_GuildAltarRankNotifyMessage;

        this.mRankContainer.SetContents(msg.items.ToArray());
        this.mRankContainer.container.Reposition();
        UIScrollView scroll = this.mRankContainer.container.transform.parent.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// A null param redraws from the cached message with the current toggle. Nothing is drawn until
    /// a message has arrived. If no toggle is checked, the rows stay unchanged and only the layout
    /// is reset.
    /// </summary>
    public void RefreshDps(object param)
    {
        if (param != null)
        {
            this.mMsg1847 = param as ProtoGuildAltar.C1847_GuildAltarGuildRankNotifyMessage;
        }

        if (this.mMsg1847 == null)
        {
            return;
        }

        if (this.mUnionDpsBtn.value)
        {
            this.RefreshData(this.mMsg1847.guildDamageItems);
        }
        else if (this.mDpsBtn.value)
        {
            this.RefreshData(this.mMsg1847.roleDamageItems);
        }
        else if (this.mUnionKillBtn.value)
        {
            this.RefreshData(this.mMsg1847.guildKillItems);
        }
        else if (this.mKillBtn.value)
        {
            this.RefreshData(this.mMsg1847.roleKillItems);
        }

        this.mDpsContainer.container.Reposition();
        UIScrollView scroll = this.mDpsContainer.container.transform.parent.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);
    }

    public void OnClickUnionDps()
    {
        if (this.mMsg1847 == null)
        {
            return;
        }
        this.RefreshData(this.mMsg1847.guildDamageItems);
    }

    public void OnClickDps()
    {
        if (this.mMsg1847 == null)
        {
            return;
        }
        this.RefreshData(this.mMsg1847.roleDamageItems);
    }

    public void OnClickUnionKill()
    {
        if (this.mMsg1847 == null)
        {
            return;
        }
        this.RefreshData(this.mMsg1847.guildKillItems);
    }

    public void OnClickKill()
    {
        if (this.mMsg1847 == null)
        {
            return;
        }
        this.RefreshData(this.mMsg1847.roleKillItems);
    }

    /// <summary>
    /// A null or empty list clears the rows rather than calling SetContents. Either way the layout
    /// and scroll position are reset.
    /// </summary>
    private void RefreshData(List<ProtoGuildAltar.GuildAltarRankItem> list)
    {
        if (list == null || list.Count <= 0)
        {
            this.mDpsContainer.container.Clear();
        }
        else
        {
            this.mDpsContainer.SetContents(list.ToArray());
        }
        
        this.mDpsContainer.container.Reposition();
        UIScrollView scroll = this.mDpsContainer.container.transform.parent.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);
    }
}
