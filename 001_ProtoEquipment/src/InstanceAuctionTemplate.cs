/*
 * Displays one auction goods entry in a list. SetContentImpl takes an
 * InstanceAuctionGoodsDetailItem, resolves its goodsBase into an ItemCell, and fills the name,
 * icon, quality frame, amount and level from that cell. OnPostWidgetAssemble must run first,
 * because it binds by GameObject name the child widgets the later methods write to. UpdateState
 * then switches the focus highlight and the colored state text, and OnClickSelect opens the item
 * tips for the same cached cell.
 */
using UnityEngine;


public class InstanceAuctionTemplate : ASUIItemBase
{
    private GameObject mFocus;
    private UILabel mNameLabel;
    private UILabel mStateLabel;
    private UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mNumLabel;
    private UILabel mLevelLabel;

    public ProtoInstance.InstanceAuctionGoodsDetailItem mDetail;

    /// <summary>
    /// Cached result of SetContentImpl. It is null when the goods could not be resolved; the labels
    /// then keep their previous text and OnClickSelect does nothing.
    /// </summary>
    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Focus":
                mFocus = widget.widgetGo;
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "State":
                mStateLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;

            case "Num":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;


        }
    }

    public override void SetContentImpl(object content)
    {
        mDetail = content as ProtoInstance.InstanceAuctionGoodsDetailItem;

     
        mCell = CommonTools.GetItemCellForLite(mDetail.goodsBase);

        if (mCell != null)
        {
			mNameLabel.text = mCell.data.name;
            mIcon.IconID = mCell.data.imageId;
            CommonTools.SetQuality(mQuality, mCell.data.qualityType);
            mNumLabel.text = CommonTools.GetChineseAmount(mCell.count);
            CommonTools.SetGoodsLevel(mLevelLabel, mCell);
        }

        // New content always starts in state 0, so the focus object is hidden and the first state
        // text shows until the owner calls UpdateState again.
        UpdateState(0);
    }

    public void UpdateState(int state)
    {
        // Only state 1 shows the focus object; 0, 2 and any other value hide it.
        mFocus.SetActive(state == 1);

        // Each case puts an NGUI color tag before the localized text. A value other than 0, 1 or 2
        // matches no case and leaves the previous state text in place.
        switch(state)
        {
            case 0:
                mStateLabel.text = "[000000]" + ManualLangCommon.GetString(14053);
                break;

            case 1:
                mStateLabel.text = "[106500]" + ManualLangCommon.GetString(14052);
                break;

            case 2:
                mStateLabel.text = "[ff0000]" + ManualLangCommon.GetString(14049);
                break;
        }


    }
	
	
	public void OnClickSelect()
	{
	    if (mCell != null)
	   {
	       TipsUtils.OpenTips(TipsSource.None,mCell);
	   }
	}
}
