/*
 * Serves as the list item for the type, option and level tables of CreateTeamUI. SetContentImpl
 * stores the given int in data. The owner then calls SetTargetType, SetTarget or SetLevel to read
 * that value, fill the label and set the public fields it reads back.
 */
using UnityEngine;

/// <summary>
/// 显示事件类型或者事件名称或者level的可复用模板
/// </summary>
public class FilOptionTemplate : ASUIItemBase
{
    private UILabel mTypeLabel;
    /// <summary>
    /// The highlight object that the owning screen shows or hides to mark the selected item.
    /// </summary>
    public GameObject mSelect;
    public int data;        
    //传进去的data
    public int TypeID;      
    //destinationType.csv的ID
    public int TargetID;    //destinationTarget.csv的ID
    public int indexID;     //所有频道info.csv的ID
    public int minLevel;    
    //minmax.csv
    public int maxLevel;    
    //（数据没用到）
    public string TypeName; 
    //destinationType  targetType（团队目标类型）
    public string TargetName;   //destinationTarger  targetID	（团队目标）
    public string Level;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.Lable:
                switch (widget.widgetGo.name)
                {
                    case "DestiLabel":
                        mTypeLabel = (widget as SUILableWidget).lable;
                        break;
                }
                break;

            case SteinUIWidgetType.Sprite:
                switch (widget.widgetGo.name)
                {
                    case "selected_bg":
                        mSelect = widget.widgetGo;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Content is unboxed to int, so it must be a boxed int; null content only logs and leaves data
    /// unchanged.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("data is null");
            return;
        }
        _itemData = content;
        data = (int)content;
    }

    /// <summary>
    /// 显示event type（data为typeid）
    /// </summary>
    public void SetTargetType()
    {
        TypeID = data;
        TypeName = TeamBaseManager.GetInstance().getTargetTypeNameByID(TypeID);
        mTypeLabel.text = TypeName;
    }

    /// <summary>
    /// 显示event名称
    /// </summary>
    public void SetTarget()
    {
        // The caller must set TypeID first, because the name lookup takes both TypeID and
        // TargetID.
        TargetID = data;
        TargetName = TeamBaseManager.GetInstance().getTeamTargetNameByID(TypeID, TargetID);
        mTypeLabel.text = TargetName;
    }

    /// <summary>
    /// 显示level（显示最小等级）
    /// </summary>
    public void SetLevel(int limitCount, int[] levelLimit)
    {
        // Only element 0 of the limit array is used, and limitCount is not read. Level keeps the
        // formatted label text, which CreateTeamUI shows in its header. Example: [20,…] sets
        // minLevel 20 and formats text 417 with 20.
        minLevel = levelLimit[0];

        mTypeLabel.text = string.Format(ManualLangCommon.GetString(417), minLevel);
        Level = mTypeLabel.text;
    }

    
}
