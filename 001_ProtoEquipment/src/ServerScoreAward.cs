/*
 * Shows one reward tier of the ranking rewards: a rank-range title and up to two reward items,
 * each in its own button that opens an item tip when clicked. SetContentImpl builds mList from the
 * reward's items, and RefreshGoods and both click handlers read from that list by index.
 */
using System.Collections.Generic;
using UnityEngine;

public class ServerScoreAward : ASUIItemBase
{
	//<Fields
	private UILabel mName;
	private UIButton mGoods1;
	private UIButton mGoods2;

	private ProtoArena.ArenaDark1v1GoodsItem mAward;
	private List<ItemCell> mList;
	//>

	//<SteinUIItemBase

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
			case "GOODS1": mGoods1 = widget.widgetGo.GetComponent<UIButton>(); break;
			case "GOODS2": mGoods2 = widget.widgetGo.GetComponent<UIButton>(); break;
			case "NAME": mName = widget.widgetGo.GetComponent<UILabel>(); break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if(content == null) return;
		
		mAward = content as ProtoArena.ArenaDark1v1GoodsItem;
		// A single-rank tier such as 4 to 4 uses a one-number format, while a range such as 4 to
		// 10 uses a format with both bounds.
		if(mAward.minRank == mAward.maxRank)
		{
			mName.text = string.Format(ManualLangCommon.GetString(66106), mAward.minRank);
		}
		else
		{
			mName.text = string.Format(ManualLangCommon.GetString(370010), mAward.minRank, mAward.maxRank);
		}

		// Only the first two cells are shown. A button whose cell is missing is hidden, and cells
		// past the second get no button.
		mList = CommonTools.GetItemCell(mAward.item, true);
		if(mList.Count >= 1)
		{
			NGUITools.SetActive(mGoods1.gameObject, true);
			RefreshGoods(mGoods1.gameObject, mList[0]);
		}
		else
		{
			NGUITools.SetActive(mGoods1.gameObject, false);
		}
	
		if(mList.Count >= 2)
		{
			NGUITools.SetActive(mGoods2.gameObject, true);
			RefreshGoods(mGoods2.gameObject, mList[1]);
		}
		else
		{
			NGUITools.SetActive(mGoods2.gameObject, false);
		}
	}

	public void RefreshGoods(GameObject item, ItemCell cell)
	{
		if(item == null || cell == null || cell.data == null) return;

		// Expects ICON, QUALITY and NUM children under the button object.
		UIIcon icon = item.transform.Find("ICON").GetComponent<UIIcon>();
		icon.IconID = cell.data.imageId;
		UISprite quality = item.transform.Find("QUALITY").GetComponent<UISprite>();
		CommonTools.SetQuality(quality, cell.data.qualityType);
		// The count label only shows a number when more than one item is given.
		UILabel num = item.transform.Find("NUM").GetComponent<UILabel>();
		num.text = cell.count > 1 ? cell.count.ToString() : string.Empty;
	}

	//<Event Handles
	public void OnClickGoods1()
	{
		// Guards the index, so a click with an empty list opens no tip.
		if(mList.Count <= 0) return;
		
		ItemCell cell = mList[0];
		TipsUtils.OpenTips(TipsSource.None, cell);
	}
	
	public void OnClickGoods2()
	{
		if(mList.Count <= 1) return;
		
		ItemCell cell = mList[1];
		TipsUtils.OpenTips(TipsSource.None, cell);
	}
	//>
}
