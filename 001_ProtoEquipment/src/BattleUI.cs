/*
 * Runs the in-battle overlay: two rosters of BattleItem entries, kill or score labels, a
 * win-condition line and a match clock. OnStart creates two timers and subscribes AddPlayer to
 * character spawns. OnOpenComplete fills the left list with the local side's role IDs and the
 * right list with the targets, tags each item's relation, and starts UpdateInfo. After 10 seconds
 * that coroutine starts the count-up clock and a 2 second retry timer that refreshes items whose
 * actor had not yet appeared. BattleModule calls RefreshKill, RefreshReach and RefreshWateFig as
 * score messages arrive, and OnStop unhooks the timers and the spawn event.
 */
using System ;
using System.Collections ;
using UnityEngine ;

public class BattleUI : ASteinUIBase
    {
        private ContainerWidget mLeft ;
        private ContainerWidget mRight ;
        private UILabel mTime ;
        private UILabel mLeftKill ;
        private UILabel mRightKill ;
        private UILabel mConditionLabel ;

        /// <summary>
        /// A count-down timer used only for its one-second ticks; each tick adds one to mPlayTime,
        /// so the label shows elapsed seconds.
        /// </summary>
        private SteinTimer mPlayTimer ;
        private int mPlayTime ;
        /// <summary>
        /// Fires once, 2 seconds after it starts; its handler restarts it while any item still
        /// lacks its actor.
        /// </summary>
        private SteinTimer mUpdateTimer ;

        public BattleUI ( )
        {
        }

        public override void OnPostWidgetAssemble ( WidgetBase widget )
        {
            base.OnPostWidgetAssemble ( widget ) ;
            switch ( widget.widgetGo.name )
            {
             case "TIMER":
                mTime = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "LEFT_KILL":
                mLeftKill = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "RIGHT_KILL":
                mRightKill = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "LEFT":
                mLeft = widget as ContainerWidget ;
                break ;

             case "RIGHT":
                mRight = widget as ContainerWidget ;
                break ;

             case "WIN_CONDITION":
                mConditionLabel = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;
            }
        }

        public override string DefaultLayer
        {
            get { return "main" ; }
        }

        public override string Displayer
        {
            get { return "Main" ; }
        }

        public override void OnStart ( object param = null )
        {
            if ( mPlayTimer == null )
            {
                mPlayTimer = SteinTimer.GenerateCountDownTimer ( ) ;
                mPlayTimer.OnSteinTimerEvent += HandleOnPlayTimerEvent ;
            }

            if ( mUpdateTimer == null )
            {
                mUpdateTimer = SteinTimer.GenerateCountDownTimer ( ) ;
                mUpdateTimer.OnSteinTimerEvent += HandleOnUpdateTimerEvent ;
            }

            // The clock stays hidden until UpdateInfo shows it after its 10 second wait.
            NGUITools.SetActive(mTime.gameObject, false);


            // Removed again in OnStop, so a stopped window no longer gets spawn callbacks.
            SteinCharacterManager.GetInstance ( ).OnCharacterAdd += AddPlayer ;
        }

        public override void OnOpenBegin ( )
        {
        }

        public override void OnOpenComplete ( )
        {
            base.OnOpenComplete ( ) ;
            RefreshReach ( ) ;
            mLeftKill.gameObject.SetActive ( false ) ;
            mRightKill.gameObject.SetActive ( false ) ;

            // Both lists size their cells from the local side's count: up to two roles gives
            // 240-wide cells, three or more gives 200, and four or more also scales both lists
            // down to 0.7.
            int roleCount = Battle1v1Data.GetInstance ( ).mSelfRoleIDs.Count ;
            // 增加己方的信息
            mLeft.container.Clear ( ) ;
            mLeft.SetContents ( Battle1v1Data.GetInstance ( ).mSelfRoleIDs.ToArray ( ) ) ;
            mLeft.container.mGrid.cellWidth = roleCount <= 2 ? 240 : 200 ;
            mLeft.container.Reposition ( ) ;
            int num = mLeft.container.Count ;
            for ( int i = 0 ; i < num ; i++ )
            {
                var item = mLeft.container.GetItem ( i ) as BattleItem ;
                // Marks left items friendly so Refresh uses non-enemy name colors and bar sprite
                // for them.
                item.mRelation = ACTOR_RELATION.ACTOR_RELATION_FRIEND ;
            }

            // 增加敌人的信息
            mRight.container.Clear ( ) ;
            mRight.SetContents ( Battle1v1Data.GetInstance ( ).mTargetRoleIDs.ToArray ( ) ) ;
            mRight.container.mGrid.cellWidth = roleCount <= 2 ? 240 : 200 ;
            mRight.container.Reposition ( ) ;
            num = mRight.container.Count ;
            for ( int i = 0 ; i < num ; i++ )
            {
                var item = mRight.container.GetItem ( i ) as BattleItem ;
                // Marks right items as enemies, which gives them the enemy name color and bar
                // sprite on Refresh.
                item.mRelation = ACTOR_RELATION.ACTOR_RELATION_ENEMY ;
            }

            if ( roleCount <= 3 )
            {
                mLeft.widgetGo.transform.localScale = new Vector3 ( 1.0f , 1.0f , 1.0f ) ;
                mRight.widgetGo.transform.localScale = new Vector3 ( 1.0f , 1.0f , 1.0f ) ;
            }
            else
            {
                mLeft.widgetGo.transform.localScale = new Vector3 ( 0.7f , 0.7f , 1.0f ) ;
                mRight.widgetGo.transform.localScale = new Vector3 ( 0.7f , 0.7f , 1.0f ) ;
            }

            StartCoroutine ( UpdateInfo ( ) ) ;
        }

        public override void OnStop ( object param = null )
        {
            if ( mPlayTimer != null )
            {
                mPlayTimer.OnSteinTimerEvent -= HandleOnPlayTimerEvent ;
                mPlayTimer.StopTimer ( ) ;
                mPlayTimer = null ;
            }

            if ( mUpdateTimer != null )
            {
                mUpdateTimer.OnSteinTimerEvent -= HandleOnUpdateTimerEvent ;
                mUpdateTimer.StopTimer ( ) ;
                mUpdateTimer = null ;
            }

            SteinCharacterManager.GetInstance ( ).OnCharacterAdd -= AddPlayer ;
        }

        protected override void ManualAssembleUI ( )
        {
            base.ManualAssembleUI ( ) ;
            // 增加左右的角色
            var info = SteinGeneralUtils.EnsureComponent < BattleItem > ( Module.LoadGameObject ( "BattleItem" ) ) ;
            mLeft.SetPrefab ( info ) ;
            mRight.SetPrefab ( info ) ;
        }

        /// <summary>
        /// When a character spawns, finds the item with its role ID, checking the left list first,
        /// resets its relation and refreshes it so the HP hookup happens as soon as the actor
        /// exists. Characters in neither list are ignored. The cast expects every added character
        /// to be an XBActorCharacter.
        /// </summary>
        private void AddPlayer ( ASteinCharacterBase character )
        {
            XBActorCharacter actor = character as XBActorCharacter ;
            string roleId = actor.CharacterModel.RoleId ;
            int num = mLeft.container.Count ;
            for ( int i = 0 ; i < num ; i++ )
            {
                var item = mLeft.container.GetItem ( i ) as BattleItem ;
                if ( item.mRoleID.Equals ( roleId ) )
                {
                    item.mRelation = ACTOR_RELATION.ACTOR_RELATION_FRIEND ;
                    item.Refresh ( ) ;
                    return ;
                }
            }

            num = mRight.container.Count ;
            for ( int i = 0 ; i < num ; i++ )
            {
                var item = mRight.container.GetItem ( i ) as BattleItem ;
                if ( item.mRoleID.Equals ( roleId ) )
                {
                    item.mRelation = ACTOR_RELATION.ACTOR_RELATION_ENEMY ;
                    item.Refresh ( ) ;
                    return ;
                }
            }
        }

        /// <summary>
        /// With a positive mReachNum the line shows it through a format string; zero or less clears
        /// the line.
        /// </summary>
        public void RefreshReach ( )
        {
            if ( Battle1v1Data.GetInstance ( ).mReachNum > 0 )
            {
                mConditionLabel.text = String.Format ( ManualLangCommon.GetString ( 729 ) , Battle1v1Data.GetInstance ( ).mReachNum ) ;
            }
            else
            {
                mConditionLabel.text = string.Empty;
            }
        }

        /// <summary>
        /// param is read as an NvN score message; both labels are shown and get the local side's
        /// and the target side's numbers.
        /// </summary>
        public void RefreshKill ( object param )
        {
             var msg = param as ProtoArena.C0690_ArenaNvNScoreNotifyMessage ;
             mLeftKill.gameObject.SetActive ( true ) ;
             mLeftKill.text = "[00ff00]" + ManualLangCommon.GetString ( 240009 ) + msg.selfNum ;
             mRightKill.gameObject.SetActive ( true ) ;
             mRightKill.text = "[ff0000]" + ManualLangCommon.GetString ( 240039 ) + msg.targetNum ;
        }

        /// <summary>
        /// Closes two quest windows if they are open and shows team battle scores and the over
        /// score. It then detaches the count-up handler, so the clock label is left to InfantTimer
        /// when remainTime is positive.
        /// </summary>
        public void RefreshWateFig ( object param )
        {
            if ( SteinModuleManager.GetInstance ( ).IsOpen ( XBModuleDefine.DefineQuest.MODULE_ID , XBModuleDefine.DefineQuest.UI_START_GAME_INSTANCE_GOAL ) )
            {
                SteinModuleManager.GetInstance ( ).CloseUI ( XBModuleDefine.DefineQuest.MODULE_ID , XBModuleDefine.DefineQuest.UI_START_GAME_INSTANCE_GOAL ) ;
            }

            if ( SteinModuleManager.GetInstance ( ).IsOpen ( XBModuleDefine.DefineQuest.MODULE_ID , XBModuleDefine.DefineQuest.QUEST_SIMPLE ) )
            {
                SteinModuleManager.GetInstance ( ).CloseUI ( XBModuleDefine.DefineQuest.MODULE_ID , XBModuleDefine.DefineQuest.QUEST_SIMPLE ) ;
            }

            var msg = param as ProtoTeamBattle.C1615_TeamBattleScoreNotifyMessage ;
            this.mLeftKill.gameObject.SetActive ( true ) ;
            this.mLeftKill.text = "[00ff00]" + ManualLangCommon.GetString ( 240009 ) + msg.selfNum ;
            this.mRightKill.gameObject.SetActive ( true ) ;
            this.mRightKill.text = "[ff0000]" + ManualLangCommon.GetString ( 240009 ) + msg.targetNum ;
            this.mConditionLabel.text = string.Format ( ManualLangCommon.GetString ( 95215 ) , msg.overScore ) ;
            this.mPlayTimer.OnSteinTimerEvent -= HandleOnPlayTimerEvent ;

            if (msg.remainTime > 0)
            {
                StartCoroutine ( InfantTimer ( msg.remainTime ) ) ;
            }
            
        }

        /// <summary>
        /// Counts down once a second, e.g. time 3 writes 3, 2 and 1, then ends with the text for 1
        /// still showing.
        /// </summary>
        public IEnumerator InfantTimer(int time)
        {
            while (time > 0)
            {
                this.mTime.text = CommonTools.ConvertToHMS6(time);
                yield return new WaitForSeconds ( 1f ) ;
                time--;
            }
            
        }


        /// <summary>
        /// Only TE_TIMER_OUT matters. Each firing refreshes every item whose mIsShow is still false
        /// and restarts the 2 second timer if any needed a refresh, so polling stops on the first
        /// pass that finds every item shown.
        /// </summary>
        private void HandleOnUpdateTimerEvent ( SteinTimerEvent eventType , float [ ] paramArray )
        {
            if ( eventType != SteinTimerEvent.TE_TIMER_OUT )
                return ;

            bool newStart = false ;
            for ( int i = 0 ; i < mLeft.container.Count ; i++ )
            {
                var item = mLeft.container.GetItem ( i ) as BattleItem ;
                if ( item.mIsShow )
                    continue ;
                item.Refresh ( ) ;
                newStart = true ;
            }

            for ( int i = 0 ; i < mRight.container.Count ; i++ )
            {
                var item = mRight.container.GetItem ( i ) as BattleItem ;
                if ( item.mIsShow )
                    continue ;
                item.Refresh ( ) ;
                newStart = true ;
            }

            if ( newStart )
            {
                mUpdateTimer.StartTimer ( 2.0f , 0f ) ;
            }
            else
            {
                mUpdateTimer.StopTimer ( ) ;
            }
        }

        /// <summary>
        /// Ignores every event but TE_LEFT_TIME; the label shows mPlayTime as formatted by
        /// GetTimeStr, counting up from 0.
        /// </summary>
        private void HandleOnPlayTimerEvent ( SteinTimerEvent eventType , float [ ] paramArray )
        {
            if ( eventType == SteinTimerEvent.TE_LEFT_TIME )
            {
                mPlayTime ++ ;
                mTime.text = StringUtils.GetTimeStr ( mPlayTime ) ;
            }
        }

        /// <summary>
        /// Waits 10 seconds, then shows both lists and starts the clock. The 600000 second duration
        /// keeps the count-down timer ticking during play, and HandleOnPlayTimerEvent ignores its
        /// timeout.
        /// </summary>
        private IEnumerator UpdateInfo ( )
        {
            yield return new WaitForSeconds ( 10.0f ) ;
            NGUITools.SetActive ( mLeft.widgetGo , true ) ;
            NGUITools.SetActive ( mRight.widgetGo , true ) ;
            mPlayTimer.StartTimer ( 600000.0f , 1.0f ) ;
            mPlayTime = 0 ;
            NGUITools.SetActive(mTime.gameObject, true);
            mUpdateTimer.StartTimer ( 2.0f , 0f ) ;
        }
    }
