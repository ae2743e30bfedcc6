/*
 * Shows one reward card in the gift box grid. Widgets are bound by name during assembly, and
 * SetContentImpl fills the card from an ItemCell. Turn later swaps the card to the decomposed
 * goods that the manager holds for this item's id, as a flip: it rotates the click widget to 90
 * degrees on Y over 0.6 seconds, then iTween calls TurnBack on this object. TurnBack redraws with
 * the new cell, shows the hint and rotates back to 0 after a 0.3 second delay. Clicking the card
 * opens the tip for whichever cell is current.
 */
using UnityEngine;
public class GiftBoxItem : ASUIItemBase {
    private GameObject mClick;
    private UISprite mQuality;
    private UIIcon mIcon;
    private UILabel mCountLabel;
    private UILabel mNameLabel;
    private UILabel mLevelLabel;
    private UISprite mChip;
    private GameObject mEffect;
    private UILabel mHintLabel;

    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "BtnClick":
                mClick = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickTip;
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                // On the sea build the name label is only disabled, so Refresh still writes its
                // text.
                if ( SDKConnecterRoot.sIsSea ) {
                    mNameLabel.enabled = false;
                }
                break;
            case "Count":
                mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Effect":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Hint":
                mHintLabel = widget.widgetGo.GetComponent<UILabel>();
                if ( SDKConnecterRoot.sIsSea ) {
                    // Places the hint 50 units below its parent's origin, replacing the position
                    // it had in the layout.
                    mHintLabel.transform.localPosition = Vector3.down * 50f;
                }
                break;
        }

    }

    public override void SetContentImpl(object content) {
        mCell = content as ItemCell;

        // Content that is not an ItemCell leaves the card showing its previous state.
        if (mCell == null)
        {
            return;
        }

        // Resets any rotation left by an earlier flip so the card starts face-on for new content;
        // the hint stays hidden until TurnBack shows it.
        mClick.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        mHintLabel.gameObject.SetActive(false);
        mHintLabel.text = ManualLangCommon.GetString((int)LanguageGoldCat.GOLD_CAT_OPEN_BOX_HINT);

        Refresh();
    }

    private void Refresh()
    {
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        mCountLabel.text = CommonTools.GetChineseAmount(mCell.count);
        mNameLabel.text = mCell.data.name;
        CommonTools.SetGoodsLevel(mLevelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    //------------------------------------ui

    public void Turn()
    {
        ItemCell cell = OPenGiftBoxManager.GetInstance().GetResolveGoods(id);
        // An item with no decomposed goods keeps its card and does not flip.
        if (cell == null)
        {
            return;
        }

        mCell = cell;
        iTween.RotateTo(mClick, iTween.Hash("rotation", new Vector3(0, 90, 0), "time", 0.6f,
            "easeType", iTween.EaseType.linear, "oncomplete", "TurnBack", "oncompletetarget", gameObject));
    }

    public void TurnBack()
    {
        Refresh();

        mHintLabel.gameObject.SetActive(true);

        iTween.RotateTo(mClick, iTween.Hash("rotation", new Vector3(0, 0, 0), "time", 0.3f, "delay", 0.3f, 
            "easeType", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
    }

    public void OnClickTip(GameObject go)
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
