/*
 * One row in the level reward list, filled from a RewardPanelItem. Its state comes from
 * buttonType: a claimed row shows the "Awarded" marker and hides the button, and other rows show a
 * button enabled and grayed by AwardDataManager. Clicks pass the row key and the manager's mID to
 * AwardDataManager.Award. UpgradeUI calls UpdateRewardState to mark the row claimed locally.
 */
using System;
using UnityEngine;
using Albenor;
using Albenor.Commons;
using ProtoReward;


public class UpgradeItem: ASUIItemBase
{
    UILabel level;
    UIButton bgBtn;
    UILabel StateDes;
    public UIButton AwardButton;
    UISprite Sprite;
    ContainerWidget container;
    RewardPanelItem mReward;
    GameObject Awarded;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        string name = widget.widgetGo.name;

        switch (name)
        {
            case "Level":
                level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BG":
                bgBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "AwardButton":
                AwardButton = widget.widgetGo.GetComponent<UIButton>();
                UIEventListener.Get(AwardButton.gameObject).onClick = OnClickAward;
                break;
            case "StateDes":
                StateDes = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Sprite":
                Sprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "AwardTable":
                container = widget as ContainerWidget;
                SimpleGoodsItem goods = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineAward.MODULE_ID).LoadGameObject("AchieveGoodsItem"));
                container.SetPrefab(goods);
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("data is null");
            return;
        }

        Awarded = transform.Find("BG/Awarded").gameObject;
        mReward = content as RewardPanelItem;
        // The marker is looked up under "BG/Awarded" on each fill, so that child path must exist
        // in the prefab.
        Awarded.SetActive(mReward.buttonType == (int)EAwardTaskState.Complete);
        // The order depends on sIsSea: the suffix comes first there, and after the key otherwise.
        if (SDKConnecterRoot.sIsSea)
        {
            level.text = AwardDataManager.GetInstance().mSuffix + "\n" + mReward.key;
        }
        else
        {
            level.text = mReward.key + "\n" + AwardDataManager.GetInstance().mSuffix;
        }
        AwardButton.gameObject.SetActive(!(mReward.buttonType == (int)EAwardTaskState.Complete));
        AwardButton.isEnabled = AwardDataManager.GetInstance().SetIsEnable(mReward.buttonType);
        ColorUtils.GraySprite(Sprite, !(AwardDataManager.GetInstance().SetIsEnable(mReward.buttonType)));
        // Copies the sprite name to the button's normal sprite, so the button's state handling
        // keeps the sprite set by the gray step above.
        AwardButton.normalSprite = Sprite.spriteName;
        StateDes.text = AwardDataManager.GetInstance().SetAwardState(mReward.buttonType);
        container.SetContents(CommonTools.GetItemCell(mReward.item).ToArray());

        container.container.Reposition();
    }

	/// <summary>
	/// Lets the player guide trigger the same claim path as a real click.
	/// </summary>
	public void GuideOnClick()
	{
		OnClickAward(null);
	}

    private void OnClickAward(GameObject obj)
    {
        // Rows not yet eligible show alert 44712 and send nothing.
        if (mReward.buttonType == (int)EAwardTaskState.NotEligible)
        {
            AlertHelper.Text(ManualLangCommon.GetString(44712),3f);
            return;
        }
        AwardDataManager.GetInstance().Award(AwardDataManager.GetInstance().mID, mReward.key);
    }

    public void UpdateRewardState(String key)
    {
        Awarded.SetActive(true);
        AwardButton.gameObject.SetActive(false);
        // Only local state changes here; the stored buttonType becomes Complete, so a refill of
        // this row shows it as claimed.
        mReward.buttonType = (int)EAwardTaskState.Complete;
    }
}
