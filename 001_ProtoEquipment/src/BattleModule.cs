/// <summary>
/// Routes arena server notices to this module's screens and registers those screens. A screen gets
/// a notice only while it is open.
/// </summary>
public class BattleModule : ASteinModuleBase
    {
        public override int ModuleID
        {
            get { return 29 ; }
        }

        public override string ModuleName
        {
            get { return "Battle" ; }
        }

        public BattleModule( )
        {
        }

        /// <summary>
        /// Each screen is looked up once per call. A notice whose screen is closed is dropped and
        /// not queued. The bool and string casts below throw if param is null or of another type.
        /// </summary>
        public override void ProcessCustomCommand ( int operation , object param )
        {
            BattleMainUI mBattleMainUI = GetOpennedUi ( ( int )ENUM_BATTLE_UI_LIST.E_BATLLE_MAIN_UI ) as BattleMainUI ;
            BattleUI battleUI = GetOpennedUi ( ( int )ENUM_BATTLE_UI_LIST.E_BATTLE_UI ) as BattleUI ;
            Server1v1MainUI server1V1MainUI = GetOpennedUi ( ( int )ENUM_BATTLE_UI_LIST.E_S1V1_MAIN_UI ) as Server1v1MainUI ;
            Server1v1MatchUI server1V1MatchUI = GetOpennedUi ( ( int )ENUM_BATTLE_UI_LIST.E_S1V1_MATCH_UI ) as Server1v1MatchUI ;
            Team4MainUI mTeam4MainUI = GetOpennedUi ( ( int )ENUM_BATTLE_UI_LIST.E_TEAM4_MAIN ) as Team4MainUI ;
            Team4BattleUI mTeam4BattleUI = GetOpennedUi ( ( int )ENUM_BATTLE_UI_LIST.E_TEAM4_BATTLE ) as Team4BattleUI ;
            switch ( ( ( EnumBattleOpCode )operation ) )
            {
             case EnumBattleOpCode.REFRESH_BATTLE_SERVER_INFO:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.RefreshServerInfo ( param ) ;
                }
                break ;

             case EnumBattleOpCode.REFRESH_BATTLE_SERVER_SCORE:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.RefreshServerScore ( param ) ;
                }
                break ;

             case EnumBattleOpCode.SET_SERVER_NAME_FOR_INFO:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.SetServerNameForInfo ( param ) ;
                }
                break ;

             case EnumBattleOpCode.SET_SERVER_ORDER_FOR_INFO:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.SetServerOrderForInfo ( param ) ;
                }
                break ;

             case EnumBattleOpCode.REFRESH_BATTLE_SERVER_MEMBERS:
                if ( server1V1MainUI != null )
                {
                    server1V1MainUI.RefreshMembers ( param ) ;
                }
                break ;

             // Always closes the arena main screen and opens the cross-server 1v1 match screen,
             // whichever screens are open now. The close comes first, so the two are not shown
             // together.
             case EnumBattleOpCode.LEAVE_1V1_NVN_MATCH:
                SteinModuleManager.GetInstance ( ).CloseUI ( ModuleID , ( int )ENUM_BATTLE_UI_LIST.E_BATLLE_MAIN_UI , null ) ;
                SteinModuleManager.GetInstance ( ).OpenUI ( ModuleID , ( int )ENUM_BATTLE_UI_LIST.E_S1V1_MATCH_UI , null ) ;
                break ;

             // The same match flag goes to both the arena main screen and the cross-server 1v1
             // main screen when they are open. The cast happens only inside an open screen's
             // branch, so a bad param throws only then.
             case EnumBattleOpCode.MATCH_1V1NVN:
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

             case EnumBattleOpCode.OVERSEAS_NVN_SCORE:
                if ( battleUI != null )
                {
                    battleUI.RefreshKill ( param ) ;
                }
                break ;

             case EnumBattleOpCode.UPDATE_BATTLE_REACH:
                if ( battleUI != null )
                {
                    battleUI.RefreshReach ( ) ;
                }
                break ;

             case EnumBattleOpCode.BATTLE_4v4_AWARD:
                if ( mTeam4MainUI != null )
                {
                    mTeam4MainUI.RefreshAward ( param ) ;
                }
                break ;

             case EnumBattleOpCode.TEAM4_MATCH:
                if ( mTeam4MainUI != null )
                {
                    bool tmatch = ( bool )param ;
                    mTeam4MainUI.SetMatch ( tmatch ) ;
                }
                break ;

             case EnumBattleOpCode.TEAM4_ENTER_SUCCESS:
                if ( mTeam4MainUI != null )
                {
                    mTeam4MainUI.RefreshEnterSuccess ( param ) ;
                }
                break ;

             case EnumBattleOpCode.TEAM4_REFRESH_BATTLE:
                if ( mTeam4BattleUI != null )
                {
                    mTeam4BattleUI.Refresh ( param ) ;
                }
                break ;

             case EnumBattleOpCode.TEAM4_REFRESH_BATTLE_ITEM:
                if ( mTeam4BattleUI != null )
                {
                    string msg = ( string )param ;
                    mTeam4BattleUI.ShowRightPanel ( msg ) ;
                }
                break ;

             // Auto-find is cleared only while the 4v4 battle screen is open. The value carried in
             // param does not change what is set.
             case EnumBattleOpCode.CANCEL_AUTOFIND:
                if ( mTeam4BattleUI != null )
                {
                    bool isCancel = ( bool )param ;
                    Battle1v1Data.GetInstance ( ).mIsAutoFindTarget = false ;
                }
                break ;

             case EnumBattleOpCode.ARENA_RANK_INFO_NOTIFY:
                if ( mBattleMainUI != null )
                {
                    mBattleMainUI.NotifySelfRank ( param ) ;
                }
                break ;

             case EnumBattleOpCode.HALL_HISTORY:

                // Looked up here rather than at the top because only this notice uses the history
                // screen.
                HallHistoryUI mHallHistoryUI = GetOpennedUi ( ( int )ENUM_BATTLE_UI_LIST.E_HALL_BATTLE_HISTORY ) as HallHistoryUI ;
                if ( mHallHistoryUI != null )
                {
                    mHallHistoryUI.UpdateHistoryCon ( ) ;
                }

                break ;
             // param must be the team-battle score notice that RefreshWateFig reads.
             case EnumBattleOpCode.BATTLE_WATER:

                 if (battleUI != null)
                 {
                     battleUI.RefreshWateFig(param);
                 }
                 break;

            }
        }

        /// <summary>
        /// The IDs registered here must match the ENUM_BATTLE_UI_LIST values used by GetOpennedUi
        /// and OpenUI. An unregistered ID is never found as open.
        /// </summary>
        protected override void RegistUIs ( )
        {
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_BATLLE_MAIN_UI , "BattleMainUI" , typeof ( BattleMainUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_BATTLE_ENTER_UI , "BattleEnterUI" , typeof ( BattleEnterUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_BATTLE_DIVISION_UI , "BattleDivisionUI" , typeof ( BattleDivisionUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_BATTLE_UI , "BattleUI" , typeof ( BattleUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_BATTLE_INFO_UI , "BattleInfoUI" , typeof ( BattleInfoUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_BATTLE_RESUIT_UI , "BattleResultUI" , typeof ( BattleResultUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_1V1_SEASON , "1v1SeasonUI" , typeof ( Battle1v1SeasonUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_S1V1_MAIN_UI , "Server1v1MainUI" , typeof ( Server1v1MainUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_S1V1_MATCH_UI , "Server1v1MatchUI" , typeof ( Server1v1MatchUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_S1V1_RESULT , "Server1v1Result" , typeof ( Server1v1Result ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_1V1_BATTLE , "1v1BattleUI" , typeof ( Battle1v1BattleUI ) , false ) ) ;

            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_TEAM4_BATTLE , "Team4BattleUI" , typeof ( Team4BattleUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_TEAM4_MAIN , "Team4MainUI" , typeof ( Team4MainUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_TEAM4_RESULT , "Team4ResultUI" , typeof ( Team4ResultUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_HALL_BATTLE_HISTORY , "HallHistoryUI" , typeof ( HallHistoryUI ) , false ) ) ;
            RegistUI ( new UIRegisttryData ( ( int )ENUM_BATTLE_UI_LIST.E_HALL_BATTLE_HISTORY_DETAIL , "HallHistoryDetailUI" , typeof ( HallHistoryDetailUI ) , false ) ) ;
        }
    }
