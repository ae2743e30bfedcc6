/*
 * One cell of the gift grid. It caches its child widgets by name during assembly, then draws an
 * ItemCell in one of two ways: grayed out when none are owned, or in full color with quality,
 * effect, count and chip flag when some are. On selection it forwards the cell to other modules
 * through SteinModuleManager. NpcGiftUI builds these cells from its container and reads mCell back
 * to decide whether to auto-select the first one.
 */
using UnityEngine;

public class GoodsTemplate : ASUIItemBase
{
    public UIToggle mBtn;
    GameObject mFocus;
    UILabel mCountLabel;
	UIIcon mIcon;
	UISprite mQuality;
	GameObject mEffect;
	UISprite mChip;
    /// <summary>
    /// Last content drawn by SetContentImpl; OnClickSelect and the owning grid read its count.
    /// </summary>
    public ItemCell mCell = null;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Child widgets are matched by GameObject name, so renaming one in the prefab leaves its
        // field unset.
        switch (widget.widgetGo.name)
        {
            case "Btn":
				mBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
			case "Focus":
				mFocus = widget.widgetGo;
				break;
			case "Icon":
				mIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "Quality":
				mQuality = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "Count":
				mCountLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Effect":
				mEffect = widget.widgetGo;
				break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }
    public override void SetContentImpl(object content)
	{
		if(content == null)
        {
            return;
        }
        mCell = content as ItemCell;
        // The selection highlight is cleared on every redraw; only OnClickSelect turns it back on.
        mFocus.SetActive(false);
        mIcon.IconID = mCell.data.imageId;
        if (mCell.count <= 0)
        {
            ColorUtils.GraySprite(mIcon.UISprite,true);
            ColorUtils.GraySprite(mQuality,true);
            mEffect.SetActive(false);
            mCountLabel.text = string.Empty;
            mChip.gameObject.SetActive(false);
        }
        else
        {
            ColorUtils.GraySprite(mIcon.UISprite,false);
            ColorUtils.GraySprite(mQuality,false);
		    CommonTools.SetQuality(mQuality, mCell.data.qualityType);
		    CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
            // A single item shows no number: count 1 gives an empty label, count 7 gives "7".
            mCountLabel.text = (mCell.count >= 2) ? mCell.count.ToString() : string.Empty;
            CommonTools.SetChipFlag(mChip, mCell);
        }
    }
	public void OnClickSelect()
	{
		mBtn.Set(true);
		mFocus.SetActive(true);
        // Items with none owned only open tips and send the close-gift-tips call; owned items are
        // passed as the selected gift and to the award view.
        if (mCell.count <= 0)
        {
            TipsUtils.OpenTips(TipsSource.None, mCell);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.NPC_RELATION_GIFT_CLOSE_TIPS, null);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.NPC_GIFT_SELECT, mCell);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.MASTER_AWARD_VIEW, mCell);
        }

	}
}
