/*
 * Renders one row of the boss damage ranking: rank number, player name, damage and damage share,
 * colored by rank. OnPostWidgetAssemble keeps the two labels by name. SetContentImpl formats them
 * from an ActivityDpsHurtRankItem, using the row's id from the base item as the zero-based rank.
 */
using UnityEngine;
using ProtoCommon;
using ProtoActivity;

public class DPSRankingTemplate : ASUIItemBase
{
    private UILabel roleName;
    private UILabel roleDPS;
    private ActivityDpsHurtRankItem item = new ActivityDpsHurtRankItem();

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            // Sprite widgets are recognised, but nothing is kept from them.
            case SteinUIWidgetType.Sprite:
                var spriteWidget = widget as SUISpriteWidget;
                break;
            case SteinUIWidgetType.Lable:
                var lableWidget = widget as SUILableWidget;
                switch (widget.widgetGo.name)
                {
                    case "roleName":
                        roleName = lableWidget.lable;
                        break;
                    case "roleDPS":
                        roleDPS = lableWidget.lable;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// UI数据
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if(content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        _itemData = content;
        item = content as ActivityDpsHurtRankItem;
        // The first three ranks each get their own NGUI color tag and every later rank gets white,
        // each closed by [-]. With id 0, hurtValue 1200 and hurtPercent 30, the lines read
        // "[FFF38A]1.  Name[-]" and "[FFF38A]1200(30)[-]".
        if (id == 0)
        {
            roleName.text = string.Format("{0}{1}.  {2}[-]", "[FFF38A]", id + 1, item.roleName);
            roleDPS.text = string.Format("{0}{1}({2})[-]", "[FFF38A]", item.hurtValue, item.hurtPercent);
        }
        else if (id == 1)
        {
            roleName.text = string.Format("{0}{1}.  {2}[-]", "[DA8CFF]", id + 1, item.roleName);
            roleDPS.text = string.Format("{0}{1}({2})[-]", "[DA8CFF]", item.hurtValue, item.hurtPercent);
        }
        else if (id == 2)
        {
            roleName.text = string.Format("{0}{1}.  {2}[-]", "[9CAFC0]", id + 1, item.roleName);
            roleDPS.text = string.Format("{0}{1}({2})[-]", "[9CAFC0]", item.hurtValue, item.hurtPercent);
        }
        else
        {
            roleName.text = string.Format("{0}{1}.  {2}[-]", "[FFFFFF]", id + 1, item.roleName);
            roleDPS.text = string.Format("{0}{1}({2})[-]", "[FFFFFF]", item.hurtValue, item.hurtPercent);
        }
    }

}
