/*
 * Shows one row of the union auction record list: OnPostWidgetAssemble caches the labels and the
 * cost icon by widget name, then SetContentImpl fills them from a record item and stripes the row
 * background. The cost icon follows the token type of the manager's current search response, not a
 * field of the record.
 */
using System;
using UnityEngine;
using Albenor.Commons.Network;



/// <summary>
/// 公会拍卖记录
/// </summary>
public class UnionAuctionInfoItem : ASUIItemBase
{
    UILabel mTime;
    UILabel mName;
    UILabel mDesc;
    UILabel mCost;
	UISprite mCostIcon;
	ProtoBid.BidRecordItem mRecordItem;
    

    override public void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Time":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Cost":
                mCost = widget.widgetGo.GetComponent<UILabel>();
                mCostIcon = widget.widgetGo.transform.Find("CostIcon").GetComponent<UISprite>();
                break;
            case "Detail":
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    override public void SetContentImpl(System.Object content)
    {
        if (null == content)
        {
            Debug.Log("item data is null");
            return;
        }
        mRecordItem = content as ProtoBid.BidRecordItem;
        mTime.text = mRecordItem.time;
        // The quality color prefix from CommonTools is put in front of the goods name.
        mName.text = CommonTools.GetColorByQuality(mRecordItem.goodsQuality)+mRecordItem.goodsName;
        mCost.text = mRecordItem.price.ToString();
		CommonTools.SetTokenTypeSmallIcon(mCostIcon,UnionAuctionManager.GetInstance().SearchMsg.bidTokenType);
        mDesc.text = mRecordItem.info;
        // Rows with an even id show the Bg child and odd ones hide it, so ids 0, 1, 2 give shown,
        // hidden, shown.
        transform.Find("Bg").gameObject.SetActive(this.id % 2 == 0);
    }
}
