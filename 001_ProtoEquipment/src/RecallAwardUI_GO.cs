/*
 * Lists market goals from a 2831 response, one RecallAwardItem_GO row per goal, and handles
 * claiming a goal or jumping to it. Each row shows the goal's name, progress and goods, and one of
 * three button states chosen by rewardState. The claim button sends 2832 with the market id of the
 * open list (UI 72) and the goal's condId; when the response arrives, RefreshGetted marks the
 * matching row received. The go button sends 1021 with the goal's forwardId.
 */
using System.Collections.Generic;
using System.Linq;
using Albenor.Commons.Network;
using UnityEngine;

public class RecallAwardUI_GO : ASteinUIBase
{
    private SUIWrapContainerWidget mContain;

    private ProtoMarket.C2831_MarketGoalDetailRespMessage mMsg2831;
    /// <summary>
    /// Set from baseItem.marketId in OnOpenComplete and read by RecallAwardItem_GO.OnClickGet
    /// through UI index 72.
    /// </summary>
    public int mOperatingID; 

    

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as SUIWrapContainerWidget;
                break;
        }
    }

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }

    public override void OnOpenBegin()
    {
    }


    public override void OnStart(object param = null)
    {
        mMsg2831 = param as ProtoMarket.C2831_MarketGoalDetailRespMessage;        
    }

    public override void OnStop(object param = null)
    {
        mContain.container.Clear();
    }

    public int ParentUIIndex
    {
        get
        {
            // With no message or baseItem the parent is UI_MAIN, and unlisted panel types, such as
            // 1, give UI_LIMIT_MAIN.
            if (mMsg2831 == null || mMsg2831.baseItem == null)
            {
                return XBModuleDefine.DefineOperating.UI_MAIN;
            }
            else
            {
                switch (mMsg2831.baseItem.panelType)
                {
                    case 0:
                        return XBModuleDefine.DefineOperating.UI_MAIN;
                    case 2:
                        return 0;
                    case 3:
                        return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                    case 4:
                        return XBModuleDefine.DefineOperating.UI_MONTH_CARD;
                    case 5:
                        return XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL;
                    default:
                        return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                }
            }
        }
    }

    public override int[] BackBgUI { get { return new int[] { XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL }; } }


    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        RecallAwardItem_GO item = base.Module.LoadGameObject("RECALL_AWARD_ITEM").EnsureComponent<RecallAwardItem_GO>();
        item.SetModule(XBModuleDefine.DefineOperating.MODULE_ID);
        mContain.SetPrefab(item);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mOperatingID = mMsg2831.baseItem.marketId;
        mContain.container.Clear();
        mContain.SetContents(mMsg2831.goalCondItems.ToArray());
        mContain.container.Reposition();
    }

    /// <summary>
    /// Handles a 2832 response: a null param, or a market id other than this list's, is ignored.
    /// Only the first row with the response's condId changes.
    /// </summary>
    public void RefreshGetted(object param)
    {
        if (param == null)
        {
            return;
        }
        ProtoMarket.C2832_MarketGoalRewardRespMessage drMessage = param as ProtoMarket.C2832_MarketGoalRewardRespMessage;
        if (mMsg2831.baseItem.marketId != drMessage.marketId)
        {
            return;
        }
        for (int i = 0; i < mContain.container.Count; ++i)
        {
            RecallAwardItem_GO item = mContain.container.GetItem(i) as RecallAwardItem_GO;
            if (item.mGoal.condId == drMessage.condId)
            {
                // The state is written into the row's goal object, so a later redraw of that goal
                // shows it as received.
                item.mGoal.rewardState = (int)RewardState.RECEIVED;
                item.PlayGetted();
                break;
            }
        }
    }
}


    public class RecallAwardItem_GO : ASUIItemBase
    {
        private ContainerWidget mContain;
        private UILabel mDesc;

        public GameObject mGetBtn;
        public GameObject mGetted;
        public GameObject mGoBtn;
        private UILabel mProgress;
        public ProtoMarket.MarketGoalCondItem mGoal;

        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            base.OnPostWidgetAssemble(widget);

            switch (widget.widgetGo.name)
            {
                case "CONTAIN":
                    mContain = widget as ContainerWidget;
                    // Removing before adding keeps a single subscription if the widget is
                    // assembled more than once.
                    mContain.container.onReposition -= OnReposition;
                    mContain.container.onReposition += OnReposition;
                    break;
                case "DESC":
                    mDesc = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "PROGRESS":
                    mProgress = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "GET_BTN":
                    mGetBtn = widget.widgetGo;
                    break;
                case "GO_BTN":
                    mGoBtn = widget.widgetGo;
                    break;
                case "GETTED":
                    mGetted = widget.widgetGo;
                    break;
            }
        }

        /// <summary>
        /// Switching the grid's GameObject off and on after each reposition makes Unity run
        /// OnDisable and OnEnable on its components.
        /// </summary>
        private void OnReposition()
        {
            mContain.widgetGo.SetActive(false);
            mContain.widgetGo.SetActive(true);
        }

        public override void SetContentImpl(object content)
        {
            mGoal = content as ProtoMarket.MarketGoalCondItem;
            mDesc.text = mGoal.name;
            // For example, curValue 2 and goalValue 10 show 2/10.
            mProgress.text = string.Format("{0}/{1}", mGoal.curValue, mGoal.goalValue);

            _moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
            OperatingGoods goods =
                base.OwnerModule.LoadGameObject("GOODS_ITEM").EnsureComponent<OperatingGoods>();
            mContain.SetPrefab(goods);

            List<ItemCell> cells = CommonTools.GetItemCell(mGoal.tokenGoodsItem, true);
            // Contents are set only when there is at least one cell, and the grid is then flagged
            // to reposition on its next update.
            if (cells != null)
            {
                int count = cells.Count;

                if (count > 0)
                {
                    mContain.SetContents(cells.ToArray());
                mContain.container.mGrid.repositionNow = true;
                }
            }

            // NOREACH shows the go button only when forwardId is above 0 and then raises the
            // progress label to y 46, or keeps it at 0 otherwise. REACHABLE shows the claim button
            // and RECEIVED the claimed mark. Other values leave the buttons as they were.
            switch (mGoal.rewardState)
            {
                case (int)RewardState.NOREACH:
                    mGetBtn.SetActive(false);
                    mGetted.SetActive(false);
                    mGoBtn.SetActive(mGoal.forwardId > 0);
                    mProgress.transform.localPosition =
                        new Vector3(mProgress.transform.localPosition.x,
                            mGoal.forwardId > 0 ? 46 : 0, mProgress.transform.localPosition.z);
                    break;
                case (int)RewardState.REACHABLE:
                    mGetBtn.SetActive(true);
                    mGetted.SetActive(false);
                    mGoBtn.SetActive(false);
                    break;
                case (int)RewardState.RECEIVED:
                    mGetBtn.SetActive(false);
                    mGetted.SetActive(true);
                    mGoBtn.SetActive(false);
                    break;
            }
        }

        public void OnClickGet()
        {
            ProtoMarket.C2832_MarketGoalRewardReqMessage msg = new ProtoMarket.C2832_MarketGoalRewardReqMessage();
            // The market id is read from the open RecallAwardUI_GO at index 72, so that list must
            // be open.
            msg.marketId =(OwnerModule.GetOpennedUi(72) as RecallAwardUI_GO).mOperatingID;
            msg.condId = mGoal.condId;

            Notification note = GameServerHelper.GetInstance().GetMessage(2832);
            note.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(note);
        }

        public void OnClickGo()
        {
            ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
            Notification note = GameServerHelper.GetInstance().GetMessage(1021);

            msg.goId = mGoal.forwardId;
            note.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(note);
        }

        /// <summary>
        /// Shows the claimed state without redrawing the row; RefreshGetted sets rewardState first
        /// so that the data and the buttons agree.
        /// </summary>
        public void PlayGetted()
        {
            mGetBtn.SetActive(false);
            mGetted.SetActive(true);
            mGoBtn.SetActive(false);
        }
    }
