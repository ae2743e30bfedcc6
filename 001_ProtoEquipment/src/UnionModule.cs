/*
 * Routes union commands to whichever union windows are open and registers those windows with the
 * module system. ProcessCustomCommand compares the operation code against each known command. It
 * looks up the target window with GetOpennedUi and forwards the param to that window's refresh
 * method. Commands for closed windows are mostly dropped. The exceptions are the failure alerts of
 * the one-key and war replies, the member count written in ONLINE_PLUS1, and the window closing in
 * UNION_INFO_REFRESH. RegistUIs maps each window id to a prefab name and a class.
 */
using UnityEngine;
using ProtoGuild;

public class UnionModule : ASteinModuleBase
{

    /// <summary>
    /// Public union state shared through the module. In the code here only curPeople is written, by
    /// ONLINE_PLUS1, and unionCamp starts as GUILD_IN_NONE.
    /// </summary>
    public string unionName = null;
    public int unionCamp = (int)SteinGuildCamp.GUILD_IN_NONE;
    public int unionLevel;
    public int curPeople;
    public int maxPeople;
    public int  donateType;

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineUnion.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Union";
        }
    }

    public override bool UnLoadWhenCloseAll { get { return true; } }

    /// <summary>
    /// Codes come from UnionModuleCustomOperations, UnionWarModuleCostomOperations and DefineUnion
    /// constants. They are tested in separate if statements, so every branch whose code matches
    /// runs. Each branch checks its window for null before forwarding.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        if (operation == (int)UnionModuleCustomOperations.UNION_LIST_REFRESH)
        {
            UnionListUI listui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_LIST) as UnionListUI);
            if (listui != null)
            {
                listui.RefreshUI(param);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.MAIN_REFRESH)
        {
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                // MAIN_REFRESH expects a C1700_GuildDetailRespMessage; any other param reaches
                // RefreshMain as null through the as cast.
                mainui.RefreshMain(param as C1700_GuildDetailRespMessage);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.INFO_REFRESH)
        {

            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                mainui.RefreshUI(param);
            }

        }

        if (operation == (int)UnionModuleCustomOperations.MEMBER_REFRESH)
        {

            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                mainui.RefreshUIMember(param);
            }

        }
        // Donation updates go both to the donate window and to the main window's red-dot refresh,
        // each only if that window is open.
        if (operation == (int)UnionModuleCustomOperations.DONATE_REFRESH)
        {
            var donateui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_DONATE) as UnionDonateUI);
            if (donateui != null)
            {
                donateui.RefreshUI(param);
            }
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                mainui.RefreshDonateRed(param);
            }
        }
        if (operation == (int)UnionModuleCustomOperations.UNION_INFO_REFRESH)
        {
            // UNION_INFO_REFRESH ignores param and closes the main and create windows if either is
            // open.
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN))
            {
                CloseUI(XBModuleDefine.DefineUnion.UI_MAIN);
            }
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_CREATE))
            {
                CloseUI(XBModuleDefine.DefineUnion.UI_UNION_CREATE);
            }
        }
        if (operation == (int)UnionModuleCustomOperations.MESSAGE_REFRESH)
        {
            var listui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_MESSAGE) as UnionMessageUI);
            if (listui != null)
            {
                listui.RefreshUI(param);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.ONLINE_PLUS1)
        {
            // curPeople is set from the string param even when the main window is closed, and
            // int.Parse throws on null or non-numeric text. PeoplePlus1 then receives the raw
            // param, not the parsed number.
            curPeople = int.Parse(param as string);
            var listui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (listui != null)
            {
                listui.PeoplePlus1(param);
            }
        }


        if (operation == (int)UnionModuleCustomOperations.UNION_LIST_REFRESH_JOIN_APPLY)
        {
            var listui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_LIST) as UnionListUI);
            if (listui != null)
            {
                listui.joinApplyRefresh();
            }
        }

        if (operation == (int)UnionModuleCustomOperations.BOSS_REFRESH)
        {
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_Boss) as UnionBossUI);
            if (mainui != null)
            {
                mainui.SetUnionStartLbl();
            }
        }
        // Compared against a DefineUnion constant rather than the custom-operation enum.
        if (operation == XBModuleDefine.DefineUnion.UI_GuideClose)
        {
           var listui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_LIST) as UnionListUI);
            if (listui != null)
            {
                listui.ShowCloseGuide();
            }
        }

        if (operation == (int)UnionModuleCustomOperations.ONEKEY_REFRESH)
        {
            var notify = param as C1724_GuildJoinOneKeyRespMessage;
            // On failure the server's failureInfo is shown for 3 seconds whether or not the list
            // is open. On success only an open list gets the new one-key cooldown.
            if (notify.success)
            {
                UnionListUI listui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_LIST) as UnionListUI);
                if (listui != null)
                {
                    listui.UpdateOneKeyBtn(notify.oneKeyCD);
                }
            }
            else
            {
                AlertHelper.Text(notify.failureInfo, 3.0f);
            }
        }

        if (operation == XBModuleDefine.DefineUnion.SET_AUTO_AGREE)
        {
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                // param is unboxed to bool only inside this check, so the cast runs only while the
                // main window is open.
                var state = (bool)param;
                mainui.RefreshAutoAgree(state);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.ALLIANCE_LIST_REFRESH)
        {
            var listui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_Alliance) as UnionAllianceListUI);
            if (listui != null)
            {
                listui.RefreshUI(param);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.ALLIANCE_ONEKEY_REFRESH)
        {
            // Same success and failure handling as ONEKEY_REFRESH, aimed at the alliance list.
            var notify = param as C1737_GuildAllyOneKeyRespMessage;
            if (notify.success)
            {
                UnionAllianceListUI listui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_Alliance) as UnionAllianceListUI);
                if (listui != null)
                {
                    listui.UpdateOneKeyBtn(notify.oneKeyCD);
                }
            }
            else
            {
                AlertHelper.Text(notify.failureInfo, 3.0f);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.STRUCT_REFRESH)
        {
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                mainui.Construction(param);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.MONEY_REFRESH)
        {
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                // param must be a boxed int; the unbox runs only while the main window is open.
                mainui.SetMoney((int)param);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.PEOPLE_DONATE_REFRESH)
        {
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                mainui.PeopleOfferMoeny(param);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.PEOPLE_UNIONNUM_REFRESH)
        {
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                mainui.PeopleUnionNum(param);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.PEOPLE_ALLIANCE_REFRESH)
        {
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                mainui.PeopleAlly(param);
            }
        }

        // War list commands come from UnionWarModuleCostomOperations, not the union enum.
        if (operation == (int)UnionWarModuleCostomOperations.WAR_LIST_REFRESH)
        {
            var listui = GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_WAR) as UnionWarListUI;
            if (listui != null)
            {
                listui.RefreshUI(param);
            }
        }

        if (operation == (int)UnionModuleCustomOperations.PEOPLE_WAR_REFRESH)
        {
            var mainui = GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1;
            if (mainui != null)
            {
                mainui.PeopleWar(param);
            }
        }

        if (operation == (int)UnionWarModuleCostomOperations.WAR_ONEKEY_REFRESH)
        {
            // Same pattern for war applications: an open war list gets warCD on success, and a
            // failure alert appears regardless of which windows are open.
            var notify = param as C1763_GuildWarApplyRespMessage;
            if (notify.success)
            {
                var listui = GetOpennedUi(XBModuleDefine.DefineUnion.UI_UNION_WAR) as UnionWarListUI;
                if (listui != null)
                {
                    listui.UpdateWarCD(notify.warCD);
                }
            }
            else
            {
                AlertHelper.Text(notify.failureInfo, 3.0f);
            }
        }

        // The last two checks form an else-if chain, so SHOW_CITY_TOGGLE is tested only when the
        // operation is not CHANGE_NAME.
        if (operation == (int)UnionModuleCustomOperations.CHANGE_NAME)
        {
            var mainui = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainui != null)
            {
                mainui.SetName(param);
            }
        }else if (operation == XBModuleDefine.DefineUnion.SHOW_CITY_TOGGLE)
        {
            var mainUI = (GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1);
            if (mainUI != null)
            {
                mainUI.ShowCityToggle();
            }
        }
    }

    #region Regist UI

    /// <summary>
    /// Each entry links a window id to a prefab name and a class, and all fifteen pass false as the
    /// last argument. Prefab and class names differ for UI_UNION_OTHER_VIEW and UI_WEEK_REWARD_UI,
    /// so renaming a class leaves its prefab name unchanged.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_MAIN, "UnionMainUI1", typeof(UnionMainUI1), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_LIST, "UnionListUI", typeof(UnionListUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_INFO, "UnionInfoUI", typeof(UnionInfoUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_MEMBER, "UnionMemberUI", typeof(UnionMemberUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_CREATE, "UnionCreateUI", typeof(UnionCreateUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_DONATE, "UnionDonateUI", typeof(UnionDonateUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_MESSAGE, "UnionMessageUI", typeof(UnionMessageUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_Boss, "UnionBossUI", typeof(UnionBossUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_OTHER_VIEW, "UnionViewUI", typeof(UnionOtherViewUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_CONDITION_UI, 
            "UnionApplySelectUI", typeof(UnionApplySelectUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_POSITION_SET_UI, "UnionPositionSetUI",
            typeof(UnionPositionSetUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_Alliance, "UnionAllianceListUI",
            typeof(UnionAllianceListUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_UNION_WAR, "UnionWarListUI",
            typeof(UnionWarListUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_WEEK_REWARD_UI, "UnionWeekReward",
            typeof(UnionWeekRewardUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnion.UI_RE_NAME_UI, "ReUnionNamePanel",
            typeof(ReUnionNamePanel), false));
    }

    #endregion
}
