/*
 * Displays one GoodsBaseNumItem gift, showing its quality, icon and count, and builds an ItemCell
 * on click so the tips view can show it.
 */
using ProtoGoodsCommon;
using UnityEngine;

public class SignInGiftItem : ASUIItemBase
{
	private UISprite mQulitySprite;
	private UIIcon mGoodsIcon;
	private UILabel mGoodCount;

	private GoodsBaseNumItem mItem;

	public override void SetContentImpl(object content)
	{
		// Null or non-matching content leaves the widgets unchanged and does not activate the
		// GameObject.
		mItem = content as GoodsBaseNumItem;
	    if (mItem != null)
	    {
	        CommonTools.SetQuality(mQulitySprite, mItem.item.commonItem.qualityType);
	        mGoodsIcon.IconID = mItem.item.commonItem.imageId;
	        mGoodCount.text = mItem.num.ToString();
	        gameObject.SetActive(true);
	    }
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		    case "qulity":
		        mQulitySprite = widget.widgetGo.GetComponent<UISprite>();
		        // Clicking the quality frame opens tips for the item set by SetContentImpl.
		        UIEventListener.Get(widget.widgetGo).onClick = OnClickBtnTips;
		        break;
		    case "Icon":
		        mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
		        break;
		    case "countLabel":
		        mGoodCount = widget.widgetGo.GetComponent<UILabel>();
		        break;
		}
	}

	private void OnClickBtnTips(GameObject go)
	{
	    // Creates item data from the goods type, fills it from the item, and wraps it in an
	    // ItemCell, the form TipsUtils.OpenTips takes.
	    GoodsDataType type = (GoodsDataType)mItem.item.commonItem.type;
        ItemDataBase dataBase = ItemDataBase.CreateGoodsDataByType(type);
	    dataBase.Init(mItem.item);
        ItemCell itemCell = new ItemCell();
	    itemCell.SetData(dataBase);
        TipsUtils.OpenTips(TipsSource.None, itemCell);
	}

    public override void ClearContent()
    {
        base.ClearContent();
    }
}
