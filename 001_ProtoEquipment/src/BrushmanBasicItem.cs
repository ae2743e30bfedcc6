/// <summary>
/// Shows one slot of a rise-star consume list from a RiseStarConsumeData. OnPostWidgetAssemble
/// caches widgets by type and name. SetContentImpl hides the icon, level and stars for an empty
/// slot and fills them otherwise. ClickItem uses useType to decide whether to move the item into or
/// out of the consume list held by BrushManDataManager, then raises an item event to the list.
/// </summary>
public class BrushmanBasicItem : ASUIItemBase
{
    private UIIcon mIconSprite;

    private UILabel mLevelLabel;
    
    private UnityEngine.GameObject mStarsObj;
    private RiseStarConsumeData Consumeitem;
    private UILabel starNumLbl;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.Type)
        {
            case SteinUIWidgetType.LABEL:
                // Any label not named LevelLabel becomes the star count label.
                if (widget.widgetGo.name == "LevelLabel")
                {
                    mLevelLabel = (widget as SUILableWidget).lable;
                }
                else
                {
                    starNumLbl = (widget as SUILableWidget).lable;
                }
                break;
            case SteinUIWidgetType.SPRITE:
                switch (widget.widgetGo.name)
                {
                    case "IconSprite":
                        mIconSprite = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                }
                break;
            case SteinUIWidgetType.ATLASICON:
                if (widget.widgetGo.name == "stars")
                {
                    mStarsObj = widget.widgetGo;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }

        Consumeitem = content as RiseStarConsumeData;
        // A null IceceptItem marks an empty slot. The star count label is not hidden here.
        if (Consumeitem.IceceptItem == null)
        {
            NGUITools.SetActive(mIconSprite.gameObject, false);
            NGUITools.SetActive(mLevelLabel.gameObject, false);
            NGUITools.SetActive(mStarsObj, false);
        }
        else
        {
            NGUITools.SetActive(mIconSprite.gameObject, true);
            NGUITools.SetActive(mLevelLabel.gameObject, true);
            NGUITools.SetActive(mStarsObj, true);

            mIconSprite.IconID = Consumeitem.IceceptItem.item.iconId;
            mLevelLabel.text = Consumeitem.IceceptItem.level.ToString();
            ShowStarByStarLevel(Consumeitem.IceceptItem.curStar);
        }
    }

    private void ShowStarByStarLevel(int starLevel)
    {
        for (int i = 0; i < mStarsObj.transform.childCount; i++)
        {
            mStarsObj.transform.GetChild(i).GetComponent<UISprite>().alpha = 0;
        }

        // Six or more shows one star and a count such as "X8". Fewer lights that many children and
        // blanks the count.
        if (starLevel >= 6)
        {
            mStarsObj.transform.GetChild(0).GetComponent<UISprite>().alpha = 1;

            starNumLbl.text = string.Format("X{0}", starLevel);
        }
        else
        {
            for (int i = 0; i < starLevel; i++)
            {
                mStarsObj.transform.GetChild(i).GetComponent<UISprite>().alpha = 1;
            }

            starNumLbl.text = string.Empty;
        }
    }

    public void ClickItem()
    {
        // RiseStarSelect raises event 1 at once. RiseStarCostTop removes a filled slot's item from
        // the consume list and raises event 0, while RiseStarCostBottom adds it and raises event
        // 1. Empty cost slots, the Fushen types and any other type do nothing.
        switch (Consumeitem.useType)
        {
            case UseType.RiseStarSelect:
                InvokeItemEvent(1);
                break;
            case UseType.RiseStarCostTop:
                if(Consumeitem.IceceptItem!=null){
                    BrushManDataManager.GetInstance().RemoveIceceptFromConsumeList(Consumeitem);
                    InvokeItemEvent(0);
                }
                break;
            case UseType.RiseStarCostBottom:
                if(Consumeitem.IceceptItem!=null){
                    BrushManDataManager.GetInstance().AddConsumeIceceptList(Consumeitem);
                    InvokeItemEvent(1);
                }
                break;
            case UseType.FushenSelectTop:
            case UseType.FushenSelectBottom:
            case UseType.FushenSelect:
            default:
                break;
        }
    }
}
