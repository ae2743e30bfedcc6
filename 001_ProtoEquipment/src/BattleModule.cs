/// <summary>
/// Routes battle-mode commands to the open windows that handle them and declares those windows to
/// the module manager. ProcessCustomCommand looks up the candidate windows once per call. A switch
/// on the operation code then forwards param to the matching window, in most cases only when that
/// window is open, so commands for closed windows are dropped. RegistUIs pairs each window ID with
/// its prefab name and class. Because GetOpennedUi results are cast with as, a window registered
/// under another class would look closed to the dispatcher.
/// </summary>
public class BattleModule : ASteinModuleBase
    {
        /// <summary>
        /// The same ID BattleItem stores in _moduleId before it loads its buff icon prefab.
        /// </summary>
        public override int ModuleID
        {
            get { return XBModuleDefine.Define1v1.MODULE_ID ; }
        }

        public override string ModuleName
        {
            get { return "Battle" ; }
        }

        public BattleModule( )
        {
        }

        public override void ProcessCustomCommand ( int operation , object param )
        {
            // All six windows are fetched before the switch, though no case uses more than two of
            // them; any that are not open, or are of another type, come back null.
            BattleMainUI mBattleMainUI = GetOpennedUi (XBModuleDefine.Define1v1.UI_MAIN ) as BattleMainUI ;
            BattleUI battleUI = GetOpennedUi (XBModuleDefine.Define1v1.UI_BATTLE ) as BattleUI ;
            Server1v1MainUI server1V1MainUI = GetOpennedUi (XBModuleDefine.Define1v1.UI_MAIN_1V1 ) as Server1v1MainUI ;
            Server1v1MatchUI server1V1MatchUI = GetOpennedUi (XBModuleDefine.Define1v1.UI_MATCH_1V1 ) as Server1v1MatchUI ;
            Team4MainUI mTeam4MainUI = GetOpennedUi (XBModuleDefine.Define1v1.UI_MAIN_MELEEFOUR ) as Team4MainUI ;
            Team4BattleUI mTeam4BattleUI = GetOpennedUi (XBModuleDefine.Define1v1.UI_BATTLE_MELEEFOUR ) as Team4BattleUI ;
            switch ( operation )
            {
             case XBModuleDefine.Define1v1.OPEN_1V1_SERVER_RANK:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.RefreshServerInfo ( param ) ;
                }
                break ;

             case XBModuleDefine.Define1v1.OPEN_1V1_SERVER_SCORE:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.RefreshServerScore ( param ) ;
                }
                break ;

             case XBModuleDefine.Define1v1.SET_1V1_SERVER_NAME:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.SetServerNameForInfo ( param ) ;
                }
                break ;

             case XBModuleDefine.Define1v1.SET_1V1_SERVER_ORDER:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.SetServerOrderForInfo ( param ) ;
                }
                break ;

             case XBModuleDefine.Define1v1.OPEN_1V1_SERVER_MEMBER:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.RefreshMembers ( param ) ;
                }
                break ;

             // Swaps the main window for the match window without checking which windows are open,
             // and passes no param to either call.
             case XBModuleDefine.Define1v1.MATCH_SUCCESS:
                SteinModuleManager.GetInstance ( ).CloseUI ( ModuleID , XBModuleDefine.Define1v1.UI_MAIN , null ) ;
                SteinModuleManager.GetInstance ( ).OpenUI ( ModuleID , XBModuleDefine.Define1v1.UI_MATCH_1V1 , null ) ;
                break ;

             // param must be a boxed bool here; an unboxing cast throws if it is anything else,
             // and with neither window open it is never read.
             case XBModuleDefine.Define1v1.MATCH_STATE:
                if ( mBattleMainUI != null )
                {
                    bool match1 = ( bool )param ;
                    mBattleMainUI.SetMatch ( match1 ) ;
                }

                if ( server1V1MainUI != null )
                {
                    bool match2 = ( bool )param ;
                    server1V1MainUI.SetMatch ( match2 ) ;
                }
                break ;

             case XBModuleDefine.Define1v1.KILL_NUM:
                if ( battleUI != null )
                {
                    battleUI.RefreshKill ( param ) ;
                }
                break ;

             case XBModuleDefine.Define1v1.REFRESH_REACH:
                if ( battleUI != null )
                {
                    battleUI.RefreshReach ( ) ;
                }
                break ;

             case XBModuleDefine.Define1v1.MELEEFOUR_AWARD:
                if ( mTeam4MainUI != null )
                {
                    mTeam4MainUI.RefreshAward ( param ) ;
                }
                break ;

             // Same boxed-bool rule as MATCH_STATE, applied only to the four-team main window.
             case XBModuleDefine.Define1v1.MELEEFOUR_MATCH:
                if ( mTeam4MainUI != null )
                {
                    bool tmatch = ( bool )param ;
                    mTeam4MainUI.SetMatch ( tmatch ) ;
                }
                break ;

             case XBModuleDefine.Define1v1.MELEEFOUR_MATCH_SUCCESS:
                if ( mTeam4MainUI != null )
                {
                    mTeam4MainUI.RefreshEnterSuccess ( param ) ;
                }
                break ;

             case XBModuleDefine.Define1v1.MELEEFOUR_SCORE_UPDATE:
                if ( mTeam4BattleUI != null )
                {
                    mTeam4BattleUI.Refresh ( param ) ;
                }
                break ;

             // param is cast to string, so a non-string value throws while the four-team battle
             // window is open; with that window closed it is ignored.
             case XBModuleDefine.Define1v1.MELEEFOUR_SHOW_FIRST_PLAYER:
                if ( mTeam4BattleUI != null )
                {
                    string msg = ( string )param ;
                    mTeam4BattleUI.ShowRightPanel ( msg ) ;
                }
                break ;

             // Clears the shared auto-find-target flag in Battle1v1Data, but only while the
             // four-team battle window is open.
             case XBModuleDefine.Define1v1.MELEEFOUR_CANCEL_FIND_TARGET:
                if ( mTeam4BattleUI != null )
                {
                    bool isCancel = ( bool )param ;
                    Battle1v1Data.GetInstance ( ).mIsAutoFindTarget = false ;
                }
                break ;

             case XBModuleDefine.Define1v1.ARENA_RANK_INFO_NOTIFY:
                if ( mBattleMainUI != null )
                {
                    mBattleMainUI.NotifySelfRank ( param ) ;
                }
                break ;

             // The history window is looked up only for this case, because it is not among the six
             // fetched before the switch.
             case XBModuleDefine.Define1v1.HISTORY_MYSELF:

                HallHistoryUI mHallHistoryUI = GetOpennedUi (XBModuleDefine.Define1v1.UI_HISTORY ) as HallHistoryUI ;
                if ( mHallHistoryUI != null )
                {
                    mHallHistoryUI.UpdateHistoryCon ( ) ;
                }

                break ;
             // Forwarded to the battle window, which reads param as a team battle score message.
             case XBModuleDefine.Define1v1.BATTLE_WATER:

                 if (battleUI != null)
                 {
                     battleUI.RefreshWateFig(param);
                 }
                 break;

            }
        }

        /// <summary>
        /// Each entry ties a window ID from XBModuleDefine.Define1v1 to its prefab name and the
        /// class created for it; the trailing false is the same for all sixteen.
        /// </summary>
        protected override void RegistUIs ( )
        {
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_MAIN , "BattleMainUI" , typeof ( BattleMainUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_ENTER , "BattleEnterUI" , typeof ( BattleEnterUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_DIVISION , "BattleDivisionUI" , typeof ( BattleDivisionUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_BATTLE , "BattleUI" , typeof ( BattleUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_OWN_INFO , "BattleInfoUI" , typeof ( BattleInfoUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_RESULT , "BattleResultUI" , typeof ( BattleResultUI ) , false ) ) ;
            // Here and in the 1v1 battle entry the prefab name differs from the class name, so the
            // two must be kept in step separately.
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_SEASON_AWARD , "1v1SeasonUI" , typeof ( Battle1v1SeasonUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_MAIN_1V1 , "Server1v1MainUI" , typeof ( Server1v1MainUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_MATCH_1V1 , "Server1v1MatchUI" , typeof ( Server1v1MatchUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_RESULT_1V1 , "Server1v1Result" , typeof ( Server1v1Result ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_BATTLE_1V1 , "1v1BattleUI" , typeof ( Battle1v1BattleUI ) , false ) ) ;

            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_BATTLE_MELEEFOUR , "Team4BattleUI" , typeof ( Team4BattleUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_MAIN_MELEEFOUR , "Team4MainUI" , typeof ( Team4MainUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_RESULT_MELEEFOUR , "Team4ResultUI" , typeof ( Team4ResultUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_HISTORY , "HallHistoryUI" , typeof ( HallHistoryUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData (XBModuleDefine.Define1v1.UI_HISTORY_DETAIL , "HallHistoryDetailUI" , typeof ( HallHistoryDetailUI ) , false ) ) ;
        }
    }
