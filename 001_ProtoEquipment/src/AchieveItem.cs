/*
 * A list row showing one achievement reward entry: a title, a description, progress as current/max
 * stage with a slider, a grid of reward goods cells, and a claim button or an "awarded" marker.
 * OnPostWidgetAssemble captures child widgets by game-object name. SetContentImpl then fills them
 * from a RewardAchievePanelItem, so assembly has to happen first or the captured fields are still
 * null. The click handler reads the panel stored by the last SetContentImpl call.
 * UpdateRewardState simply runs the same fill again with new data.
 */
using UnityEngine;
using ProtoReward;
using ProtoGoodsCommon;

public class AchieveItem : ASUIItemBase
{
    ContainerWidget container;
    private UILabel name;
    private UILabel Des;
    private UILabel RateNum;
    private UISlider RateBar;
    private UIButton bgBtn;
    private GameObject Awarded;
    private UILabel StateDes;
    private UIButton AwardButton;
    private UISprite Sprite;
    TokenAndGoodsItem goods;
    int countIndex;
    RewardAchievePanelItem panel;

    /// <summary>
    /// Widgets are matched only by their game-object name within each widget type, so a renamed
    /// prefab child leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.Container:
                switch (widget.widgetGo.name)
                {
                    case "Get":
                        container = widget as ContainerWidget;
                        // The award module's "AchieveGoodsItem" object is given a SimpleGoodsItem
                        // component and becomes the template that the container clones for each
                        // reward cell.
                        SimpleGoodsItem SimplegoodsItem = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineAward.MODULE_ID).LoadGameObject("AchieveGoodsItem"));
                        container.SetPrefab(SimplegoodsItem);
                        break;

                }
                break;
            case SteinUIWidgetType.Prefab:
                switch (widget.widgetGo.name)
                {
                    case "Name":
                        name = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "BG":
                        bgBtn = widget.widgetGo.GetComponent<UIButton>();
                        break;
                    case "Des":
                        Des = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "RateNum":
                        RateNum = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "RateBar":
                        RateBar = widget.widgetGo.GetComponent<UISlider>();
                        break;
                    case "AwardButton":
                        AwardButton = widget.widgetGo.GetComponent<UIButton>();
                        // The handler is bound here, but it depends on the panel that
                        // SetContentImpl assigns later.
                        UIEventListener.Get(AwardButton.gameObject).onClick = OnClickAward;
                        break;
                    case "StateDes":
                        StateDes = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Sprite":
                        Sprite = widget.widgetGo.GetComponent<UISprite>();
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Null content only logs and returns, so the row keeps whatever it showed before.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("data is null");
            return;
        }

        // Unlike the other widgets, the Awarded marker is found by path under BG on every fill.
        Awarded = transform.Find("BG/Awarded").gameObject;

        panel = content as RewardAchievePanelItem;
        name.text = panel.title;
        Des.text = panel.details;
        RateNum.text = panel.curStage + "/" + panel.maxStage;
        // The float cast makes the division fractional. For example, stage 3 of 4 gives 0.75,
        // where integer division would give 0.
        RateBar.value = (float)panel.curStage / panel.maxStage;
        // buttonType 1 shows the Awarded marker and hides the claim button, so exactly one of the
        // two is visible.
        Awarded.SetActive(panel.item.buttonType == 1);
        AwardButton.gameObject.SetActive(!(panel.item.buttonType == 1));
        AwardButton.isEnabled = AwardDataManager.GetInstance().SetIsEnable(panel.item.buttonType);
        // The sprite is grayed for buttonType 0 or 1, and its current sprite name is then copied
        // to the button's normal sprite, so this call must come first.
        ColorUtils.GraySprite(Sprite, panel.item.buttonType == 0 || panel.item.buttonType == 1);
        AwardButton.normalSprite = Sprite.spriteName;
        StateDes.text = AwardDataManager.GetInstance().SetAwardState(panel.item.buttonType);
        // The reward goods list is converted to cells and replaces the container's contents.
        container.SetContents(CommonTools.GetItemCell(panel.item.item).ToArray());
        container.container.Reposition();
    }

    /// <summary>
    /// buttonType 0 shows a localized alert for 3 seconds and sends nothing. Any other type asks
    /// AwardDataManager to award with category 3 and this entry's key.
    /// </summary>
    void OnClickAward(GameObject obj)
    {
        if (panel.item.buttonType == 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(44712), 3f);
            return;
        }

        AwardDataManager.GetInstance().Award(3, panel.item.key);
    }

    /// <summary>
    /// The key is not used; the row is just refilled from panelData.
    /// </summary>
    public void UpdateRewardState(string key, ProtoReward.RewardAchievePanelItem panelData)
    {
        SetContentImpl(panelData);
    }

}
