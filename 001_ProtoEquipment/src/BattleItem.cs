/*
 * Shows one combatant's panel in a battle roster (name, level, career icon, head, HP bar, death
 * marker and active buffs) for the role ID given as content. OnPostWidgetAssemble caches widgets
 * by game object name. SetContentImpl stores the ID and either fills the panel or hides it.
 * Refresh looks up the actor, hooks RefreshHP to its HP event and writes the fields that do not
 * change. ShowBuff runs from Unity's Update each frame, so the buff row follows the actor's buff
 * list with no event. mIsShow records whether Refresh found the actor, which lets the owning list
 * retry items whose actor had not spawned yet.
 */
using System.Collections.Generic ;
using Albenor.Commons.Network ;
using UnityEngine ;

public class BattleItem : ASUIItemBase
    {
        private UIProgressBar mHP ;
        private UISprite mHPSprite ;
        private UILabel mName ;
        private UILabel mLevel ;
        private UISprite mCareer ;
        private UIIcon m_head ;
        private GameObject mDead ;
        private GameObject mPanel ;

        /// <summary>
        /// Role ID of the tracked player; every actor lookup and local-player comparison in this
        /// class uses it, so SetContentImpl must set it before Refresh, ShowBuff or RefreshHP run.
        /// </summary>
        public string mRoleID ;
        /// <summary>
        /// Assigned from outside, by BattleUI; Refresh reads it to choose the enemy name color and
        /// bar sprite, so it has to be set before Refresh for the panel to look right.
        /// </summary>
        public ACTOR_RELATION mRelation ;

        /// <summary>
        /// Stays false until Refresh finds a live actor; BattleUI's update timer re-refreshes every
        /// item still false here and keeps polling while any remain.
        /// </summary>
        public bool mIsShow ;

        private ContainerWidget buffContainter ;

        private GameObject buffBtn ;

        private XBPlayer role ;

        public BattleItem ( )
        {
        }

        public override void OnPostWidgetAssemble ( WidgetBase widget )
        {
            base.OnPostWidgetAssemble ( widget ) ;
            switch ( widget.widgetGo.name )
            {
             case "Name":
                mName = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "Level":
                mLevel = widget.widgetGo.GetComponent < UILabel > ( ) ;
                break ;

             case "Career":
                mCareer = widget.widgetGo.GetComponent < UISprite > ( ) ;
                break ;

             case "DEAD":
                mDead = widget.widgetGo ;
                break ;

             case "Bar":
                mHP = widget.widgetGo.GetComponent < UIProgressBar > ( ) ;
                mHPSprite = widget.widgetGo.GetComponent < UISprite > ( ) ;
                break ;

             case "PANEL":
                mPanel = widget.widgetGo ;
                break ;

             case "HeadIcon":
                m_head = widget.widgetGo.GetComponent < UIIcon > ( ) ;
                break ;
            // Loads the small buff icon prefab through the owning module and makes sure it carries
            // a BuffIconItem, which the container then uses as the template for each buff entry.
            case "BUFF_CONTAIN":
                buffContainter = widget as ContainerWidget;
                 _moduleId  = XBModuleDefine.Define1v1.MODULE_ID ;
                GameObject tempBuffItem = base.OwnerModule.LoadGameObject("small_buff_item");
                BuffIconItem info = SteinGeneralUtils.EnsureComponent<BuffIconItem>(tempBuffItem);
                buffContainter.SetPrefab(info);
                break;
            case "BUFF_BTN":
                buffBtn = widget.widgetGo;
                // Assigning onClick rather than adding to it means reassembly replaces the handler
                // instead of stacking a second one.
                UIEventListener.Get(buffBtn).onClick = OnClickBuff;
                break;

            }
        }

        public override void OnAdd ( )
        {
            base.OnAdd ( ) ;
        }

        /// <summary>
        /// Unhooks RefreshHP from the actor's HP event so a removed item stops receiving updates;
        /// if the actor is no longer valid the method returns without unhooking.
        /// </summary>
        public override void OnRemove ( )
        {
            base.OnRemove ( ) ;
            var character = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player,mRoleID);
            if (character == null)
            {
                return;
            }

            XBPlayer player = character.ActorModel as XBPlayer;
            player.OnHpChange -= RefreshHP;
        }
        
        /// <summary>
        /// Only the local player's own item sends the role buff list request to the server; clicks
        /// on other players' items do nothing.
        /// </summary>
        public void OnClickBuff ( GameObject g )
        {
            if(RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(mRoleID))
            {
                ProtoRole.C0313_RoleBuffListReqMessage msg = new ProtoRole.C0313_RoleBuffListReqMessage();
                Notification notification = GameServerHelper.GetInstance().GetMessage(313);
                notification.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(notification);
            }
        }

        /// <summary>
        /// Only the local player's item is filled at once; other items are hidden with mIsShow
        /// false and stay blank until Refresh is called, as BattleUI's AddPlayer and update timer
        /// do. Null content changes nothing.
        /// </summary>
        public override void SetContentImpl ( object content )
        {
            if ( content == null )
            {
                return ;
            }

            mIsShow = false ;
            mRoleID = content as string ;
            if ( RoleCharacter.GetInstance ( ).RolePlayer.RoleId.Equals ( mRoleID ) )
            {
                Refresh ( ) ;
            }
            else
            {
                NGUITools.SetActive ( mPanel , false ) ;
            }
        }

        public void Refresh ( )
        {
            var character = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player,mRoleID);
            ShowBuff();
            if (character == null)
            {
                return ;
            }
            
            mIsShow = true ;
            NGUITools.SetActive ( mPanel , true ) ;
            NGUITools.SetActive ( mDead , false ) ;

            role = character.ActorModel as XBPlayer ;
            // Removing before adding keeps exactly one subscription, since Refresh can be called
            // repeatedly for the same item.
            role.OnHpChange -= RefreshHP ;
            role.OnHpChange += RefreshHP ;
            // The enemy check comes first; otherwise the local player gets its own color prefix
            // and bar sprite, and any other friend gets the plain name with that same sprite.
            if ( mRelation == ACTOR_RELATION.ACTOR_RELATION_ENEMY )
            {
                mName.text = "[ff0000]" + role.Name ;
                mHPSprite.spriteName = "zjm_xuetiao" ;
            }
            else if ( role.RoleId.Equals ( RoleCharacter.GetInstance ( ).RolePlayer.RoleId ) )
            {
                mName.text = "[00ffff]" + role.Name ;
                mHPSprite.spriteName = "zjm_xuetiao1" ;
            }
            else
            {
                mName.text = role.Name ;
                mHPSprite.spriteName = "zjm_xuetiao1" ;
            }

            mLevel.text = string.Format ( ManualLangCommon.GetString ( 24401 ) , role.Level ) ;
            CommonTools.SetCareerHead ( m_head , role.Career , role.HeadIcon ) ;
            CommonTools.SetCareerIcon ( mCareer , role.Career ) ;
            // Sets the bar to the current fraction, e.g. CurHp 750 of MaxHp 1000 gives 0.75; later
            // changes arrive through RefreshHP.
            mHP.value = ( float ) character.ActorModel.CurHp / ( float ) character.ActorModel.MaxHp ;
        }

        /// <summary>
        /// Polls instead of listening for buff changes, so each item does an actor lookup and
        /// rebuilds its buff list every frame.
        /// </summary>
        private void Update()
        {
            ShowBuff();
        }

        private void ShowBuff()
        {
            var character = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRoleID);
            // With no actor or no buff list, the buff widgets keep whatever state they last
            // had.
            if (character!=null && character.spriteBuffList != null)
            {
                var gamebuff = character.spriteBuffList;

                // Keeps only buffs with a positive icon, e.g. three buffs with icons 0, 12 and 7
                // give a two-entry list.
                List<GameBuff> tempbuffList = new List<GameBuff>();
                for (int i = 0; i < gamebuff.Count; i++)
                {
                    if (gamebuff[i].icon > 0)
                        tempbuffList.Add(gamebuff[i]);
                }

                // An empty filtered list hides both the buff container and its button together.
                if (tempbuffList.Count <= 0)
                {
                    NGUITools.SetActive(buffContainter.widgetGo, false);
                    NGUITools.SetActive(buffBtn, false);
                }
                else
                {
                    NGUITools.SetActive(buffContainter.widgetGo, true);
                    NGUITools.SetActive(buffBtn, true);
                    buffContainter.SetContents(tempbuffList.ToArray(),-1);
                    buffContainter.container.Reposition();
                }
            }
        }

        /// <summary>
        /// An HP of zero or a vanished actor empties the bar and shows the death marker; otherwise
        /// the bar is hp over the actor's max HP, e.g. 300 of 1200 gives 0.25, and the marker is
        /// hidden.
        /// </summary>
        public void RefreshHP ( int hp )
        {
            var character = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player,mRoleID);
            if (character == null || hp == 0)
            {
                mHP.value = 0 ;
                NGUITools.SetActive ( mDead.gameObject , true ) ;
            }
            else
            {
                mHP.value = (float) hp / (float) character.ActorModel.MaxHp ;
                NGUITools.SetActive ( mDead.gameObject , false ) ;
            }
        }

        /// <summary>
        /// Uses FindCharacter rather than GetValidActor, then hands the actor to the local player's
        /// target selector as a manual pick; returns early if no actor is found.
        /// </summary>
        public void OnClickSelect ( )
        {
            var character = XBCharacterManager.GetInstance ( ).FindCharacter ( XBActorType.Player , mRoleID ) ;
            if ( character == null )
            {
                return ;
            }

            RoleCharacter.GetInstance ( ).RoleCombatController.mTargetSelecter.ManualSelect ( character ) ;
        }
    }
