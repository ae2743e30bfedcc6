using UnityEngine;

/// <summary>
/// One prize slot on the lottery wheel (UITurnTable.CreateReward). The content is a goods id from
/// the panel's goodsPool; the slot keeps it in mCell so that a draw result can be matched by goods
/// id, and AnimationEffect lights the slot the draw landed on.
/// </summary>
public class UITTAwardItem : ASUIItemBase
{
    public ItemCell mCell;
    private GameObject mSelect;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Select":
                mSelect = widget.widgetGo;
                mSelect.SetActive(false);
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        ItemDataBase data = new ItemDataBase();
        data.goodsId = (int)content;
        mCell = new ItemCell();
        mCell.count = 1;
        mCell.index = -1;
        mCell.SetData(data);
    }

    public void AnimationEffect()
    {
        if (mSelect != null)
        {
            mSelect.SetActive(true);
        }
    }
}
