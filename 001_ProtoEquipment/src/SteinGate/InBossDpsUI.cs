/*
 * Shows a boss-DPS damage ranking from a C0491 notify. It shows the local player's rank line, or a
 * no-ranking marker, plus a grid of ranked entries built from DPSRankingTemplate rows. OnStart and
 * refreshRankingList both store the message and redraw through showAll, so a later notify replaces
 * the whole view.
 */
using UnityEngine;
using ProtoCommon;
using ProtoActivity;
using Albenor.Commons.Network;


namespace SteinGate
{
	public class InBossDpsUI : ASteinUIBase
	{

        private ContainerWidget playerGrid;
        private UILabel myName;
        private UILabel myDPS;
        private GameObject noRanking;
        private UIScrollView mScrollView;

        /// <summary>
        /// Last notify received. showAll reads only this field, so it must be set before each
        /// redraw.
        /// </summary>
        private C0491_ActivityDpsHurtRankNotifyMessage rankItem;
		
		public override void OnStart(object param = null)
		{
            rankItem = param as C0491_ActivityDpsHurtRankNotifyMessage;
            // Calls the role head module (op 5) with true. OnStop makes the matching call with
            // false.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 5, true);
            showAll();
			
		}
		
		public override void OnOpenBegin()
		{

		}
		
		public override void OnOpenComplete()
		{
			base.OnOpenComplete();
		  
		}

        private void showAll()
        {
            // SelfClose does not end showAll, so the rest of the redraw still runs on the closing
            // screen.
            if (rankItem.close)
            {
                SelfClose(null);
            }
            // A myRank of 0 means the player has no place, so only the no-ranking marker is shown
            // and both personal labels are hidden.
            if (rankItem.myRank == 0)
            {
                NGUITools.SetActive(noRanking.gameObject, true);
                NGUITools.SetActive(myName.gameObject, false);
                NGUITools.SetActive(myDPS.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(noRanking.gameObject, false);
                NGUITools.SetActive(myName.gameObject, true);
                NGUITools.SetActive(myDPS.gameObject, true);
                // Rank 3 gives "3." followed by two spaces and then the local role's name.
                myName.text = string.Format("{0}.  {1}", rankItem.myRank, RoleCharacter.GetInstance().RolePlayer.Name);
                // Damage followed by its percentage in parentheses, e.g. hurtValue 12000 and
                // hurtPercent 15 give "12000(15)".
                myDPS.text = rankItem.hurtValue + "(" + rankItem.hurtPercent + ")";
            }
            // With a null list the grid keeps whatever rows it showed before.
            if (rankItem.items != null)
            {
                playerGrid.SetContents (rankItem.items.ToArray());
                playerGrid.container.Reposition();
            }
            // Moves the scroll view back to its start after each redraw.
            mScrollView.SetDragAmount(0, 0, false);
        }

        public void refreshRankingList(object param){
            rankItem = param as C0491_ActivityDpsHurtRankNotifyMessage;
            showAll();
        }

        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            base.OnPostWidgetAssemble(widget);

             switch (widget.widgetGo.name)
            {
                case "myName":
                    myName = (widget as SUILableWidget).lable;
                    break;
                case "myDPS":
                    myDPS = (widget as SUILableWidget).lable;
                    break;
                case "NoRanking":
                    noRanking = widget.widgetGo;
                    break;
                case "ScrollView":
                    mScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                    break;
                case "roleGrid":
                    playerGrid = widget as ContainerWidget;
                    break;
            }
        }

        protected override void ManualAssembleUI()
        {
            base.ManualAssembleUI();

            // Uses playerGrid, so the roleGrid widget must already have passed through
            // OnPostWidgetAssemble.
            DPSRankingTemplate item = SteinGeneralUtils.EnsureComponent<DPSRankingTemplate>(Module.LoadGameObject("DPSRankingTemplate"));
            playerGrid.SetPrefab(item);
        }
		
		public override string DefaultLayer
		{
			get { return "main"; }
		}
		
		public override string Displayer
		{
			get { return "Main"; }
		}
		
		public override void OnStop(object param = null)
		{
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 5, false);
		}

        public void OnCloseClick()
        {
            SelfClose(null);
        }
	}
}
