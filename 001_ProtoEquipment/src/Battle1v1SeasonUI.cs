/*
 * Shows a season's reward table from a C0683 response passed to OnStart. Starting the UI rewinds
 * and replays the panel tween. When opening completes, the title and description are filled and
 * UpdateSeasonPanel lays the rewards into six fixed slots aligned to the end. Clicking a reward
 * cell opens its tooltip.
 */
using UnityEngine;
using ProtoArena;
using System.Collections.Generic;

public class Battle1v1SeasonUI : ASteinUIBase {
    private GameObject mPanel;
    private UILabel mTitle;
    private UILabel mDesc;
    /// <summary>
    /// Six slots, each paired with the container of the same index. They are filled from widgets
    /// named GROUP0–GROUP5 and CONTAIN0–CONTAIN5.
    /// </summary>
    private GameObject[] mGroups = new GameObject[6];
    private ContainerWidget[] mContain = new ContainerWidget[6];

    private C0683_ArenaSeasonRewardRespMessage mSeansonMsg;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "GROUP0":
                mGroups[0] = widget.widgetGo.gameObject;
            break;
            case "GROUP1":
                mGroups[1] = widget.widgetGo.gameObject;
            break;
            case "GROUP2":
                mGroups[2] = widget.widgetGo.gameObject;
            break;
            case "GROUP3":
                mGroups[3] = widget.widgetGo.gameObject;
            break;
            case "GROUP4":
                mGroups[4] = widget.widgetGo.gameObject;
            break;
            case "GROUP5":
                mGroups[5] = widget.widgetGo.gameObject;
            break;
            case "CONTAIN0":
                mContain[0] = widget as ContainerWidget;
            break;
            case "CONTAIN1":
                mContain[1] = widget as ContainerWidget;
            break;
            case "CONTAIN2":
                mContain[2] = widget as ContainerWidget;
            break;
            case "CONTAIN3":
                mContain[3] = widget as ContainerWidget;
            break;
            case "CONTAIN4":
                mContain[4] = widget as ContainerWidget;
            break;
            case "CONTAIN5":
                mContain[5] = widget as ContainerWidget;
            break;
            case "TITLE":
                mTitle = (widget as SUILableWidget).lable;
            break;
            case "DESC":
                mDesc = (widget as SUILableWidget).lable;
            break;
            case "Panel":
                mPanel = widget.widgetGo;
            break;
        }
    }

    public override string DefaultLayer {
        get { return "main"; }
    }

    public override string Displayer {
        get { return "Main"; }
    }

    public override void OnStart(object param = null) {
        mSeansonMsg = param as C0683_ArenaSeasonRewardRespMessage;
        // Re-enables and rewinds the tween so the panel animates from its start each time the UI
        // starts.
        TweenPosition tp = mPanel.GetComponent<TweenPosition>();
        tp.enabled = true;
        tp.ResetToBeginning();
    }

	public override void OnStop(object param = null) {
        
    }

    public override void OnOpenBegin() {
        
    }

    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete() {
        base.OnOpenComplete();
        // mSeansonMsg must be non-null here, which means OnStart must have received a C0683
        // message.
        mTitle.text = string.Format(ManualLangCommon.GetString(1001129, false), mSeansonMsg.season);
        mDesc.text = ManualLangCommon.GetString(390011, false) + mSeansonMsg.seasonTime + "\n" + ManualLangCommon.GetString(390012, false);
        UpdateSeasonPanel();
    }

    public void UpdateSeasonPanel() {
        // All groups are hidden first so that slots shown by an earlier fill do not remain
        // visible.
        for (int i = 0; i < mGroups.Length; i++) {
            NGUITools.SetActive(mGroups[i], false);
        }

        int mGroUpdateNum = mGroups.Length;
        int fill = 0;
        for (int i = 0; i < mGroUpdateNum; i++) {
            // Slots before index stay empty, so the rewards fill the last slots. With 4 rewards,
            // index = 6 - 4 = 2: slots 0 and 1 hide their containers, and slots 2 to 5 show
            // rewards 0 to 3 through fill. With more than 6 rewards, index is negative and only
            // the first six rewards are shown.
            int index = mGroups.Length - mSeansonMsg.seasonRewardItem.Count;
            if (i < index) {
                NGUITools.SetActive(mContain[i].widgetGo, false);
            }
            else {
                NGUITools.SetActive(mGroups[i], true);
                ArenaSeasonRewardItem item = mSeansonMsg.seasonRewardItem[fill];

                UISprite icon = mGroups[i].transform.Find("NAME").GetComponent<UISprite>();
                icon.spriteName = Battle1v1Data.GetInstance().GetDivisionIcon(item.phase);

                UILabel lable = mGroups[i].transform.Find("SCORE").GetComponent<UILabel>();
                lable.text = item.name;

                // A goods prefab is loaded and set as this slot's container template on every
                // update.
                GameObject goodItem = Module.LoadGameObject("GOODS_ITEM");
                BattleGoodsTemplate temp = SteinGeneralUtils.EnsureComponent<BattleGoodsTemplate>(goodItem);
                mContain[i].SetPrefab(temp);

                List<ItemCell> cells = CommonTools.GetItemCell(item.rewardItems, true);
                mContain[i].SetContents(cells.ToArray(), -1);
                mContain[i].container.Reposition();
                // Removing before adding keeps one handler per container across repeated updates.
                mContain[i].container.OnItemEvent -= HandleOnGridItemEvent;
                mContain[i].container.OnItemEvent += HandleOnGridItemEvent;

                fill++;
            }
        }
    }

    /// <summary>
    /// The clicked item's data is taken to be an ItemCell, since the containers are filled with
    /// ItemCell arrays from GetItemCell.
    /// </summary>
    public void HandleOnGridItemEvent(int eventOp, ASUIItemBase item) {
        ItemCell cell = item.GetData() as ItemCell;
        TipsUtils.OpenTips(TipsSource.None, cell);
    }

    public void CloseBtnOnClick() {
        SelfClose();
    }
}
