/*
 * Shows one online-time reward entry. OnPostWidgetAssemble binds child widgets by name, and
 * SetContentImpl fills them from a RewardPanelItem. The item's buttonType sets its state: 1 shows
 * the claimed marker and 2 shows the claim button. Click handlers either claim the reward or open
 * an item tip, and UpdateRewardState moves an entry into the claimed look without new data.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoReward;

public class OnlineItem : ASUIItemBase
{
    private GameObject Awarded;
    private UIIcon GoodsIcon;
    private UISprite GoodsFrame;
    private UILabel Time;
    private UILabel Num;
    private UIButton bgBtn;
    private UILabel Level;
    private GameObject Effect;
    private UISprite chip;
    /// <summary>
    /// First cell of the reward, kept so SetTips can show it after the content is set.
    /// </summary>
    private ItemCell mCell;

    private RewardPanelItem panel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Time":
                Time = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Btn":
                bgBtn = widget.widgetGo.GetComponent<UIButton>();
                UIEventListener.Get(bgBtn.gameObject).onClick = ClickBG;
                break;
            case "GoodsIcon":
                GoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                // By default an icon click opens the tip, and SetContentImpl may rebind it to
                // ClickBG.
                UIEventListener.Get(GoodsIcon.gameObject).onClick = SetTips;
                break;
            case "GoodsFrame":
                GoodsFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Awarded":
                Awarded = widget.widgetGo;
                break;
            case "Num":
                Num = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                Level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Effect":
                Effect = widget.widgetGo;
                break;
            case "Chip":
                chip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            // Null content leaves the previous display as it was.
            Debug.Log("data is null");
            return;
        }

        panel = content as RewardPanelItem;

        Awarded.SetActive(panel.buttonType == 1);
        bgBtn.gameObject.SetActive(panel.buttonType == 2);

        // A claimable entry (buttonType 2) also claims on an icon click, and every other type
        // shows the tip, so a reused item is rebound each time.
        if (panel.buttonType == 2)
        {
            UIEventListener.Get(GoodsIcon.gameObject).onClick = ClickBG;
        }
        else
        {
            UIEventListener.Get(GoodsIcon.gameObject).onClick = SetTips;
        }

        // Only the first cell is shown. With no cells the icon is hidden and the method returns
        // before Num, Time, Level and chip are set, so they keep their earlier text.
        List<ItemCell> list = CommonTools.GetItemCell(panel.item);
        if (list == null || list.Count <= 0)
        {
            GoodsIcon.gameObject.SetActive(false);
            return;
        }
        mCell = list[0];
        GoodsIcon.gameObject.SetActive(true);
        GoodsIcon.IconID = mCell.data.imageId;
        Num.text = CommonTools.GetChineseAmount(mCell.count);
        CommonTools.SetQuality(GoodsFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(Level, mCell);
        CommonTools.SetGoodsEffect(Effect, mCell.data.effectId);
        Time.text = panel.key + ManualLangCommon.GetString(44715);
        CommonTools.SetChipFlag(chip, mCell);
    }

    private void ClickBG(GameObject obj)
    {
        // Sends the claim with type 5 and this entry's key. Concatenating with string.Empty turns
        // a null key into an empty string.
        AwardDataManager.GetInstance().Award(5, string.Empty + panel.key);
    }

    private void SetTips(GameObject obj)
    {
        TipsUtils.OpenTips(TipsSource.GodInstalled, mCell);
    }

    /// <summary>
    /// The key argument is not used, because the caller has already picked the item. This puts the
    /// entry into the claimed state and restores the tip on icon click.
    /// </summary>
    public void UpdateRewardState(string key)
    {
        Awarded.SetActive(true);
        bgBtn.gameObject.SetActive(false);
        UIEventListener.Get(GoodsIcon.gameObject).onClick = SetTips;
    }
}
