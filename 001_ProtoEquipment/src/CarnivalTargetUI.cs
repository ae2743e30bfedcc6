/*
 * Shows a carnival goal panel. Widgets are captured by name as the UI assembles. OnStart then
 * hands the panel response message to Refresh, which fills the title, description, progress text
 * and bar, the got marker and the reward grid.
 */
using UnityEngine;
using ProtoCarnival;


	public class CarnivalTargetUI : ASteinUIBase {

		private GameObject mPanel;
		private ContainerWidget mContain;
		private UILabel mTitle;
		private ProgressBarWidget mProgressBar;
		private UILabel mProgress;
		private UILabel mDesc;
		private GameObject mGot;

		/// <summary>
		/// Fields are bound by widget GameObject name; Refresh uses them all, so it only works once
		/// assembly has run for every listed widget.
		/// </summary>
		public override void OnPostWidgetAssemble(WidgetBase widget) {
			base.OnPostWidgetAssemble(widget);
			switch (widget.widgetGo.name) {
			case "Contain":
				mContain = widget as ContainerWidget;
				// The reward container's cell prefab is loaded from the module and given a
				// CarnivalGoodsItem component before it is set.
				CarnivalGoodsItem item = SteinGeneralUtils.EnsureComponent<CarnivalGoodsItem>(Module.LoadGameObject("Carnival_reward_item"));
				mContain.SetPrefab(item);
				break;
			case "Title":
				mTitle = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "ProgressValue":
				mProgress = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Desc":
				mDesc = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "ProgressBar":
				mProgressBar = widget as ProgressBarWidget;
				break;
			case "Panel":
				mPanel = widget.widgetGo;
				break;
			case "Got":
				mGot = widget.widgetGo;
				break;
			}
		}

		public override void OnStart(object param = null) {
			ProtoCarnival.C0930_CarnivalPanelRespMessage msg = param as ProtoCarnival.C0930_CarnivalPanelRespMessage;
			Refresh(msg);
		}

		public override void OnOpenBegin() {
		
		}

		protected override void ManualAssembleUI() {
			base.ManualAssembleUI();
		}

		public override void OnOpenComplete() {
			base.OnOpenComplete();
		}

		public void OnClickClose() {
			SelfClose();
		}

		public override void OnStop(object param = null) {
		
		}

		public override string DefaultLayer {
			get {
				return XBModuleDefine.LAYER_MAIN;
			}
		}

		public override string Displayer {
			get {
				return XBModuleDefine.DISPLAYER_MAIN;
			}
		}

		public override void OnCloseComplete()
		{
			base.OnCloseComplete();
		}

		public void Refresh(ProtoCarnival.C0930_CarnivalPanelRespMessage msg) {

			this.mTitle.text = msg.reachTitle;
			this.mDesc.text = msg.reachDesc;
			this.mProgress.text = msg.curReachCount+"/"+ msg.maxReachCount;
			// Multiplying by 1.0f makes the division floating-point: 3 of 5 gives 0.6, where
			// integer division would give 0.
			this.mProgressBar.Value = msg.curReachCount * 1.0f / msg.maxReachCount;
			this.mGot.SetActive(msg.award);
			this.mContain.SetContents(CommonTools.GetItemCell(msg.reachReward, true).ToArray(),-1);
			// Reposition lays out the grid again after its contents change.
			this.mContain.container.Reposition();
		}

	}
