/*
 * Shows the end-of-match screen: win or fail banner, match duration, both teams' rows and scores,
 * and the division badge with stars, then leaves the map. OnStart keeps the result message and
 * starts a 20 second countdown whose ticks update the leave label. OnOpenComplete starts a
 * coroutine that hides the panel for 2 seconds before filling it. When the countdown runs out, or
 * OnClickClose is called, a map exit request is sent and the window closes. OnStop detaches and
 * drops the timer and reverses the ShowOrHideUI call made in OnStart.
 */
using System.Collections ;
using Albenor.Commons.Network ;
using UnityEngine ;

public class BattleResultUI : ASteinUIBase
    {
        private GameObject mWin ;
        private GameObject mFail ;
        private UILabel mTime ;
        private ContainerWidget mLeft ;
        private ContainerWidget mRight ;
        private UILabel mLeftKill ;
        private UILabel mRightKill ;
        private GameObject mPanel ;
        private UISprite mGroup ;
        private UILabel mGroupName ;
        private ContainerWidget mStars ;
        private UILabel mLeaveLabel ;

        /// <summary>
        /// Set only when OnStart gets a non-null param; Refresh reads it directly, so the window
        /// has to be opened with the result message.
        /// </summary>
        private ProtoArena.C0689_ArenaNvNResultNotifyMessage mMsg ;

        private SteinTimer mExitTimer ;

        public BattleResultUI ( )
        {
        }

        public override void OnPostWidgetAssemble ( WidgetBase widget )
        {
            base.OnPostWidgetAssemble ( widget ) ;
            switch ( widget.widgetGo.name )
            {
             case "PANEL":
                mPanel = widget.widgetGo ;
                break ;

             case "WIN":
                mWin = widget.widgetGo ;
                break ;

             case "FAIL":
                mFail = widget.widgetGo ;
                break ;

             case "Time":
                mTime = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "LeftScore":
                mLeftKill = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "RightScore":
                mRightKill = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "LeftContain":
                mLeft = widget as ContainerWidget ;
                break ;

             case "RightContain":
                mRight = widget as ContainerWidget ;
                break ;

             case "GROUP":
                mGroup = widget.widgetGo.GetComponent < UISprite > ( ) ;
                break ;

             case "GROUP_NAME":
                mGroupName = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "STARS":
                mStars = widget as ContainerWidget ;
                break ;

             case "LeaveLabel":
                mLeaveLabel = widget.widgetGo.GetComponent < UILabel > ( ) ;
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
            if ( param != null )
            {
                mMsg = param as ProtoArena.C0689_ArenaNvNResultNotifyMessage ;
            }

            // The timer is created once and kept until OnStop, so a repeated OnStart reuses it;
            // either way it restarts at 20 seconds with 1 second ticks.
            if ( mExitTimer == null )
            {
                mExitTimer = SteinTimer.GenerateCountDownTimer ( ) ;
                mExitTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent ;
            }

            mExitTimer.StartTimer ( 20.0f , 1.0f ) ;

            // Starts the label at the same 20 as the timer so it reads correctly before the first
            // tick arrives.
            mLeaveLabel.text = ( 20 ) + ManualLangCommon.GetString ( 14014 ) ;

            // Called with false here and with true in OnStop, so the two calls bracket the
            // window's lifetime.
            CommonTools.ShowOrHideUI(false);
        }

        public override void OnOpenBegin ( )
        {
        }

        public override void OnOpenComplete ( )
        {
            base.OnOpenComplete ( ) ;
            StartCoroutine ( Refresh ( ) ) ;
        }

        public override void OnStop ( object param = null )
        {
            if ( mExitTimer != null )
            {
                mExitTimer.OnSteinTimerEvent -= HandleOnInstanceTimerEvent ;
                mExitTimer.StopTimer ( ) ;
                mExitTimer = null ;
            }

            CommonTools.ShowOrHideUI(true);
        }

        /// <summary>
        /// Both team lists share one BattleResultItem prefab, and the star row uses a
        /// BattleStarItem prefab; the containers need these before Refresh adds contents.
        /// </summary>
        protected override void ManualAssembleUI ( )
        {
            base.ManualAssembleUI ( ) ;
            var info = SteinGeneralUtils.EnsureComponent < BattleResultItem > ( Module.LoadGameObject ( "BattleResultItem" ) ) ;
            mLeft.SetPrefab ( info ) ;
            mRight.SetPrefab ( info ) ;

            var star = SteinGeneralUtils.EnsureComponent < BattleStarItem > ( Module.LoadGameObject ( "STAR_ITEM" ) ) ;
            mStars.SetPrefab ( star ) ;
        }

        /// <summary>
        /// The 2 second wait overlaps the exit countdown already running, so the filled panel is on
        /// screen for about 18 of the 20 seconds.
        /// </summary>
        private IEnumerator Refresh ( )
        {
            NGUITools.SetActive ( mPanel , false ) ;
            yield return new WaitForSeconds ( 2.0f ) ;
            NGUITools.SetActive ( mPanel , true ) ;
            mTime.text = ManualLangCommon.GetString ( 350010 ) + StringUtils.GetTimeStr ( mMsg.battleTime ) ;
            mWin.SetActive ( mMsg.type == 1 ) ;
            mFail.SetActive ( mMsg.type != 1 ) ;
            // When type is 1 the winners fill the left list and left score and the losers the
            // right; for any other type the two sides are swapped.
            if ( mMsg.type == 1 )
            {
                mLeft.SetContents ( mMsg.winItem.ToArray ( ) ) ;
                mLeft.container.Reposition ( ) ;
                mRight.SetContents ( mMsg.loseItem.ToArray ( ) ) ;
                mRight.container.Reposition ( ) ;
                mLeftKill.text = ManualLangCommon.GetString ( 450015 ) + ":" + mMsg.winScore ;
                mRightKill.text = ManualLangCommon.GetString ( 450016 ) + ":" + mMsg.loseScore ;
            }
            else
            {
                mLeft.SetContents ( mMsg.loseItem.ToArray ( ) ) ;
                mLeft.container.Reposition ( ) ;
                mRight.SetContents ( mMsg.winItem.ToArray ( ) ) ;
                mRight.container.Reposition ( ) ;
                mLeftKill.text = ManualLangCommon.GetString ( 450015 ) + ":" + mMsg.loseScore ;
                mRightKill.text = ManualLangCommon.GetString ( 450016 ) + ":" + mMsg.winScore ;
            }

            // The division comes from the post-match integral. Stars are laid out one per
            // mStarMax, with the first mIndex filled, e.g. mStarMax 5 and mIndex 3 add 1, 1, 1, 0,
            // 0.
            Division div = Battle1v1Data.GetInstance ( ).GetDivision ( mMsg.afterIntegral ) ;
            mGroup.spriteName = Battle1v1Data.GetInstance ( ).GetDivisionIcon ( div.mType ) ;
            mGroupName.text = div.Name ( ) ;
            int starNum = div.mStarMax ;
            // Clearing first stops stars from an earlier refresh piling up.
            mStars.container.Clear ( ) ;
            for ( int i = 1 ; i <= starNum ; i++ )
            {
                mStars.container.AddItem ( div.mIndex >= i ? 1 : 0 ) ;
            }

            mStars.container.Reposition ( ) ;
        }

        /// <summary>
        /// TE_LEFT_TIME ticks rewrite the label from the timer's remaining time, truncated to whole
        /// seconds; TE_TIMER_OUT leaves the map the same way the close button does.
        /// </summary>
        private void HandleOnInstanceTimerEvent ( SteinTimerEvent eventType , float [ ] paramArray )
        {
            if ( eventType == SteinTimerEvent.TE_LEFT_TIME )
            {
                int left = ( int )mExitTimer.LeftTime ;
                mLeaveLabel.text = ( left ) + ManualLangCommon.GetString ( 14014 ) ;
            }
            else if ( eventType == SteinTimerEvent.TE_TIMER_OUT )
            {
                OnClickClose ( ) ;
            }
        }

        /// <summary>
        /// Sends the map exit request to the server before closing this window.
        /// </summary>
        public void OnClickClose ( )
        {
            ProtoMap.C0212_MapExitReqMessage msg = new ProtoMap.C0212_MapExitReqMessage ( ) ;
            Notification notification = GameServerHelper.GetInstance ( ).GetMessage ( 212 ) ;
            notification.SetData ( msg ) ;
            GameServerHelper.GetInstance ( ).SendMessage ( notification ) ;
            SelfClose ( ) ;
        }
    }
