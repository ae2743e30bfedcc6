/// <summary>
/// Fills one row of a battle result list from an ArenaNvNResultItem: head icon, name, and three
/// numbers for kills, deaths and honor. Widgets are cached by game object name during assembly, and
/// SetContentImpl writes them. The row whose role ID matches the local player gets one color prefix
/// on every label, and all other rows get another; the numeric role ID is turned into a string for
/// that comparison. Null content leaves the row unchanged.
/// </summary>
public class BattleResultItem : ASUIItemBase
    {
        private UIIcon mHead ;
        private UILabel mName ;
        private UILabel mScore1 ;
        private UILabel mScore2 ;
        private UILabel mScore3 ;

        public BattleResultItem ( )
        {
        }

        public override void OnPostWidgetAssemble ( WidgetBase widget )
        {
            base.OnPostWidgetAssemble ( widget ) ;
            switch ( widget.widgetGo.name )
            {
             case "HEAD":
                mHead = widget.widgetGo.GetComponent < UIIcon > ( ) ;
                break ;

             case "NAME":
                mName = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "SCORE1":
                mScore1 = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "SCORE2":
                mScore2 = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "SCORE3":
                mScore3 = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;
            }
        }

        public override void SetContentImpl ( object content )
        {
            if ( content == null )
            {
                return ;
            }

            var msg = content as ProtoArena.ArenaNvNResultItem ;
            mHead.mMakePerfect = true ;
            mHead.IconID = msg.hearId ;
            string col = RoleCharacter.GetInstance ( ).RolePlayer.RoleId.Equals ( msg.roleId.ToString() ) ? "[FFFF00]" : "[FFFFFF]" ;
            mName.text = col + msg.roleName ;
            mScore1.text = col + msg.killNum.ToString ( ) ;
            mScore2.text = col + msg.deadNum.ToString ( ) ;
            mScore3.text = col + msg.honor.ToString ( ) ;
        }
    }
