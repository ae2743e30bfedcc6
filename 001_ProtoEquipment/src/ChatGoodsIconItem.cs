/*
 * Shows an item from a chat message as an icon cell and opens its tips when clicked.
 * OnPostWidgetAssemble maps child widgets by name. SetContentImpl fills in the icon, quality
 * frame, bound marker, outfit marker, fragment flag and level from an ItemCell.
 */
using UnityEngine;

public class ChatGoodsIconItem : ASUIItemBase
{

    private GameObject mBind;
    private UISprite mQuality;
    private UIIcon mIcon;
    private UILabel mLevel;
    private GameObject mBody;
    private UISprite mChip;

    /// <summary>
    /// This is the last ItemCell shown; the click handler passes it to the tips window.
    /// </summary>
    public ItemCell mItemCell;

    #region override

    public override void OnRemove()
    {
        base.OnRemove();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "BIND":
                mBind = widget.widgetGo;
                break;
            case "ICON":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "LEVEL":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Body":
                mBody = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            // Every widget whose name matches no case becomes the quality sprite and gets the
            // click handler, so with several such widgets the last one assembled is kept as
            // mQuality.
            default:
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                UIEventListener.Get(widget.widgetGo).onClick = ItemClick;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        // Any non-null content is treated as an ItemCell.
        mItemCell = content as ItemCell;
        //已绑定
        mBind.SetActive(mItemCell.data.bindType != 0);
        //设置品质
        CommonTools.SetQuality(mQuality, mItemCell.data.qualityType);
        //设置图标
        mIcon.IconID = mItemCell.data.imageId;
        //是否身装备
        if (SDKConnecterRoot.sIsSea)
        {
            // When this flag is set, the outfit marker is always hidden whatever the container
            // type is.
            mBody.SetActive(false);
        }
        else
        {
            mBody.SetActive(mItemCell.data.containerType == (int)GoodsContainerType.Outfit);
        }
        CommonTools.SetChipFlag(mChip, mItemCell);
        CommonTools.SetGoodsLevel(mLevel, mItemCell);
    }

    #endregion

    public void ItemClick(GameObject pObj) 
    {
        TipsUtils.OpenTips(TipsSource.ChatUI, mItemCell);
    }
}
