/*
 * Shows one other player's help request. The row lists the requested goods with the local player's
 * held and needed counts, the requester's name and guild, an optional gold amount and a nested
 * list of reward items. OnInit sets the reward row prefab and subscribes to item count changes,
 * OnRemove unsubscribes, and any change to the shown goods rebinds the row. The help buttons send
 * request 597 with the quest and role ids and a type of 0 or 1.
 */
using LormeZa;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoCommon;
using ProtoQuest;
public class RunShopHelpItem : ASUIItemBase
{
    private UIIcon icon;
    private UILabel lbl_1;
    private UILabel lbl_2;
    private UILabel lbl_3;
    private UIIcon moneyIcon;
    private UILabel moneyNumLbl;
    private UISprite qualityFram;
    private GameObject helpBtnObj;
    private UILabel level;
    private GameObject effect;
    private UISprite chip;
    private ContainerWidget rewardCon;

    /// <summary>
    /// Goods id from the last bind; RefreshItemEvent compares changes against it, and it stays 0
    /// until the first bind.
    /// </summary>
    private int goodsId;
    #region MonoBehaviour Life Circle
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "quality":
                this.qualityFram = widget.widgetGo.GetComponent<UISprite>();
                break;

            case "icon":
                this.icon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "moneyIcon":
                this.moneyIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "name1":
                this.lbl_1 = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "name2":
                this.lbl_2 = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "name3":
                this.lbl_3 = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "moneyNum":
                this.moneyNumLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LEVEL":
                level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EFFECT":
                this.effect = widget.widgetGo;
                break;
            case "Chip":
                this.chip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "rewardCon":
                this.rewardCon = widget as ContainerWidget;
                break;
            case "HelpBtn":
                this.helpBtnObj = widget.widgetGo;
                break;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        base.SetModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID);
        // Loads the RunShopHelpGoodsItem prefab, ensures its component and uses it for reward
        // rows; rewardCon must already be assigned.
        GameObject pernfab = base.LoadGameObject("RunShopHelpGoodsItem");
        rewardCon.SetPrefab(SteinGeneralUtils.EnsureComponent<RunShopHelpGoodsItem>(pernfab));
        // Must stay paired with the removal in OnRemove.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += RefreshItemEvent;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= RefreshItemEvent;
    }

    private void RefreshItemEvent(ItemCellUpdateType type, ItemCell cell)
    {
        // Ignores events that come before widget assembly, while lbl_1 is still null.
        if (cell == null || lbl_1 ==null)
            return;
        QuestBusinessHelpPanelItem qbHelpItem = this.GetData() as QuestBusinessHelpPanelItem;
        // Rebinds the current data only when the changed item is the requested goods.
        if (cell.data.goodsId == goodsId)
            this.SetContentImpl(this.GetData());
    }
    #endregion

    #region DataBind&Refresh
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        QuestBusinessHelpPanelItem item = content as QuestBusinessHelpPanelItem;
        ItemCell ic = CommonTools.GetItemCellForLite(item.goodsItem);

        icon.IconID = ic.data.imageId;
        CommonTools.SetQuality(qualityFram, ic.data.qualityType);
        CommonTools.SetGoodsLevel(level, ic);
        CommonTools.SetGoodsEffect(effect, ic.data.effectId);
        CommonTools.SetChipFlag(chip, ic);

        goodsId = ic.data.goodsId;
        bool isComplete = false;
        if (item.goodsItem != null)
        {
            // Counts the requested goods the local player holds; isComplete holds once that count
            // reaches the needed count.
            int items = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(ic.data.goodsId,false,false);

            if (items >= ic.count)
            {
                isComplete = true;
            }
            // With sIsSea set the label omits the goods name: holding 2 of 3 gives "[524E66]2/3"
            // instead of "name [524E66](2/3)".
            if (SDKConnecterRoot.sIsSea)
            {
                this.lbl_1.text = string.Format("[524E66]{0}/{1}", items, ic.count);
            }
            else
            {
                this.lbl_1.text = string.Format("{0} [524E66]({1}/{2})", ic.data.name, items, ic.count); 
            }

        }

        // The object name becomes 1 or 9 followed by this.id; id 7 gives "17" when complete and
        // "97" otherwise.
        if (isComplete)
        {
            this.gameObject.name = string.Format("1{0}", this.id);
        }
        else
        {
            this.gameObject.name = string.Format("9{0}", this.id);
        }

        // Without gold, icon id 0 and empty text blank the money display.
        if (item.gold > 0)
        {
            this.moneyIcon.IconID = CommonTools.GetTokenTypeIcon((int)ProtoCommon.MoneyTypeEnum.MoneyType_Gold);
            this.moneyNumLbl.text = item.gold.ToString();
        }
        else
        {
            this.moneyIcon.IconID = 0;
            this.moneyNumLbl.text = string.Empty;
        }

        this.lbl_2.text = item.roleName;
        this.lbl_3.text = item.roleGuildName;

        // Converts the reward list to ItemCells for the nested container, then lays it out.
        this.rewardCon.SetContents(CommonTools.GetItemCell(item.rewardItem).ToArray());
        rewardCon.container.Reposition();
    }
    #endregion

    #region UIEvent Handler
    public void HelpBtnOnClick()
    {
        QuestBusinessHelpPanelItem item = this._itemData as QuestBusinessHelpPanelItem;

        C0597_QuestBusinessHelpReqMessage message = new C0597_QuestBusinessHelpReqMessage();
        message.questId = item.questId;
        message.roleId = item.roleId;
        // Type 0 here; HelpBtnOnClick02 sends the same message with type 1.
        message.type = 0;
        Notification notification = GameServerHelper.GetInstance().GetMessage(597);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void HelpBtnOnClick02()
    {
        QuestBusinessHelpPanelItem item = this._itemData as QuestBusinessHelpPanelItem;

        C0597_QuestBusinessHelpReqMessage message = new C0597_QuestBusinessHelpReqMessage();
        message.questId = item.questId;
        message.roleId = item.roleId;
        // Only the type differs from HelpBtnOnClick.
        message.type = 1;
        Notification notification = GameServerHelper.GetInstance().GetMessage(597);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void UpdateHelpBtnState()
    {
        // Hides the help button; nothing in this class shows it again.
        helpBtnObj.SetActive(false);
    }
    #endregion

    #region Internal Method

    public void OnShowTipsBtn()
    {
        QuestBusinessHelpPanelItem item = this._itemData as QuestBusinessHelpPanelItem;
        // Builds the tip from the bound request's goods.
        ItemCell ic = CommonTools.GetItemCellForLite(item.goodsItem);
        TipsUtils.OpenTips(TipsSource.Instance, ic);
    }

    #endregion
}
