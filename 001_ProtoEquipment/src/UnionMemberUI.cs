/*
 * Shows the guild member list in a scrollable container. OnStart takes the member list and
 * OnOpenComplete displays it, scrolled to the top. RefreshUI swaps in a new list but restores the
 * scrollbar position afterwards. Widget assembly must set memberContainer and currencyHelper
 * before ManualAssembleUI and OnOpenComplete use them.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoGuild;

public class UnionMemberUI : ASteinUIBase
{
    /// <summary>
    /// Row container whose rows use the UnionMemberTemplate prefab; set when the MemberTable widget
    /// is assembled.
    /// </summary>
    ContainerWidget memberContainer;
    CommonCurrencyHelper currencyHelper;


    /// <summary>
    /// Supplied by OnStart and replaced on every RefreshUI.
    /// </summary>
    List<GuildMembersItem> memberList;

    public override void OnStart(object param = null)
    {
        memberList = param as List<GuildMembersItem>;
    }


    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // currencyHelper is added during widget assembly, so it exists by the time Init runs here.
        currencyHelper.Init();
        showAll();
    }

    public void RefreshUI(object param)
    {
        memberList = param as List<GuildMembersItem>;
        //用来防止滚动条自动跳回顶部
        var sv = memberContainer.container.transform.parent.GetComponent<UIScrollView>();
        // Read before SetContents and written back after Reposition, so the rebuilt list keeps the
        // user's position.
        var value = sv.verticalScrollBar.value;
        memberContainer.SetContents(memberList.ToArray(), -1);
        memberContainer.container.Reposition();
        sv.SetDragAmount(0, value, false);
    }

    void showAll()
    {
        // A null or empty list returns early and leaves the container as it was.
        if (memberList == null || memberList.Count <= 0)
        {
            return;
        }
        memberContainer.SetContents(memberList.ToArray(), -1);
        memberContainer.container.Reposition();
        var sv = memberContainer.container.transform.parent.GetComponent<UIScrollView>();
        // First display starts at the top, unlike RefreshUI, which keeps the current position.
        sv.SetDragAmount(0, 0, false);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "MemberTable":
                memberContainer = widget as ContainerWidget;
                break;
            case "money_component":
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Uses memberContainer, which is set only once the MemberTable widget has been assembled.
        // The loaded prefab is given a UnionMemberTemplate component so each row runs that code.
        var memberPrefab = SteinGeneralUtils.EnsureComponent<UnionMemberTemplate>(Module.LoadGameObject("UnionMemberTemplate"));
        memberContainer.SetPrefab(memberPrefab);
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

    public override void OnStop(object param = null)
    {

    }
    public void OnCloseClick()
    {
        SelfClose(null);
    }
}
