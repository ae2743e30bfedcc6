/*
 * Shows one layer's sweep rewards as a list item. Widget assembly captures the layer label and a
 * goods container. SetContentImpl then writes the layer number into the label, loads the
 * reward-goods prefab into the container, and fills and repositions it from the item's goods.
 */
using UnityEngine;

/// <summary>
/// 关卡奖励Item
/// </summary>
public class ClimbingTowerGateReward : ASUIItemBase
{
    private UILabel mName;
    private ContainerWidget mContain;

    #region ASUIItemBase

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Gate":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content returns early, so the label and goods from the previous content stay on
        // screen.
        if (content == null)
        {
            return;
        }
		
		ProtoClimb.SweepRewardItem msg = content as ProtoClimb.SweepRewardItem;
        mName.text = string.Format(ManualLangCommon.GetString("SC0800_2"), msg.layer);

		_moduleId = XBModuleDefine.DefineClimbingTower.MODULE_ID;
		
         ClimbingTowerAwardGoods Reward = SteinGeneralUtils.EnsureComponent<ClimbingTowerAwardGoods>(OwnerModule.LoadGameObject("RewardGoods"));
        // The prefab is set before SetContents on every call, so the cells are built as
        // ClimbingTowerAwardGoods items.
        this.mContain.SetPrefab(Reward);
		
		
		
        var cells = CommonTools.GetItemCell(msg.goodsItem);
        mContain.SetContents(cells.ToArray());
        mContain.container.Reposition();
		
    }
	
    #endregion
}
