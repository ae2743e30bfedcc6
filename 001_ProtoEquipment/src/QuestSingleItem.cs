/*
 * Shows a selectable quest-name row. Clicking an unselected row sends its quest id to the owning
 * module as custom command 10 and shows the highlight. RestSelectState lets the owner sync
 * highlights so only the row holding a given quest id stays selected.
 */
using UnityEngine;

public class QuestSingleItem : ASUIItemBase
{
    private UILabel questNameLbl;
    private GameObject selectObj;
    private bool isSelect = false;
    /**
        * 完成各部件组装之后做的事情。可能还包含UI文件中手动绑定的事件
        * @param widget 
        * 
        */ 
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Any LABEL widget is taken as the name label and any COIN widget as the highlight; if
        // several are assembled, the last one wins.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.LABEL:
                this.questNameLbl = (widget as SUILableWidget).lable;
                break;
            case SteinUIWidgetType.COIN:
                this.selectObj = widget.widgetGo;
                break;

            default:
                break;
        }
    }
    /**
        * 设置条目内容，
        * */
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        // Setting content clears the selection, so a reused row starts unselected.
        UIEventListener.Get(this.gameObject).onClick = QuestItemClick;
        this.selectObj.SetActive(false);
        isSelect = false;
        ProtoQuest.RoleQuestItem tmpData = content as ProtoQuest.RoleQuestItem;
        this.questNameLbl.text = tmpData.questBaseItem.questName;
    }

    /**
        * 本item被点击的话，就回调动作方法，并将自己的数据提供过去
        * */
    public void QuestItemClick(GameObject go)
    {
        // Repeat clicks on a row that is already selected send nothing.
        if (!isSelect)
        {
            this.OwnerModule.ProcessCustomCommand(10, (this._itemData as ProtoQuest.RoleQuestItem).questId);
            isSelect = true;
            this.selectObj.SetActive(true);
        }
    }
    /**
        * 重置选中状态
        * */ 
    public void RestSelectState(int questID)
    {
        if (questID != (_itemData as ProtoQuest.RoleQuestItem).questId)
        {
            isSelect = false;
            this.selectObj.SetActive(false);
        }else
        {
            isSelect = true;
            this.selectObj.SetActive(true);
        }
    }
}
