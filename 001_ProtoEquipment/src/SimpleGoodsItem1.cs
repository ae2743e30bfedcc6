/*
 * Generic item cell that opens item tips. Widgets are routed first by widget type and then by
 * object name. SetContentImpl fills them from an ItemCell, and OnShowTips opens tips for
 * GetData(). The name and lock widgets are optional and null-checked, while frame, icon and num
 * must exist.
 */
using UnityEngine;

/*
 * 简易通用物品控件
 * 用于点击弹出物品Tips界面
 */
public class SimpleGoodsItem1 : ASUIItemBase
{
    private UISprite frame;
    private UIIcon icon;
    private UILabel num;
    private UILabel goodsName;
    private UISprite mLock; 
    private GameObject mEffect; 
    private UILabel mLevel;

    /// <summary>
    /// Replaced by the incoming content on each fill; content that is not an ItemCell makes it
    /// null.
    /// </summary>
    private ItemCell cell = new ItemCell();

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.SPRITE:
                SUISpriteWidget sw = widget as SUISpriteWidget;
                switch (widget.widgetGo.name)
                {
                    case "frame":
                        frame = sw.sprite; break;
                    case "icon":
                        icon = sw.sprite.GetComponent<UIIcon>(); break;
                    case "lock":
                        mLock = sw.sprite; break;
                }
                break;
            case SteinUIWidgetType.LABLE:
                SUILableWidget lw = widget as SUILableWidget;
                switch (widget.widgetGo.name)
                {
                    case "num": num = lw.lable; break;
                    // Both "name" and "Name" land in goodsName, so either spelling works in the
                    // prefab.
                    case "name" : goodsName = lw.lable; break;
                    case "Name" : goodsName = lw.lable; break;
                    case "LEVEL": mLevel = lw.lable; break;
                }
                break;
            // Any prefab widget is taken as the effect object, so if several are assembled the
            // last one wins.
            case SteinUIWidgetType.PREFAB:
                mEffect = widget.widgetGo; 
            break;
        }
    } 
     
    public override void SetContentImpl(System.Object content)
    {
        if (content == null) return;
         
        cell = content as ItemCell;

        gameObject.SetActive(true);
        CommonTools.SetQuality(frame, cell.data.qualityType);
        icon.IconID = cell.data.imageId;

        // Without BaseData the label shows only count. With it, the label shows the role's held
        // amount over count, so 3 held and 5 required gives "3/5".
        if (cell.data.BaseData == null)
        {
            num.text = cell.count.ToString();
        }
        else
        {
            num.text = string.Format("{0}/{1}",
                RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(cell.data.goodsId, false, false), cell.count.ToString());
        }
         

        if (goodsName != null)
        {
            goodsName.text = cell.data.name;
        }

        if (mLock != null)
        {
            // The lock is shown for any bindType other than 0.
            NGUITools.SetActive(mLock.gameObject, !(cell.data.bindType == 0));
        }

        CommonTools.SetGoodsLevel(mLevel, cell);
        CommonTools.SetGoodsEffect(mEffect, cell.data.effectId);
    } 

    public void OnShowTips()
    {
        TipsUtils.OpenTips(TipsSource.Instance, (GetData() as ItemCell)); 
    }
}
