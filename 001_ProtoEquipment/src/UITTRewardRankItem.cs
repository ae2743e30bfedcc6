/*
 * Fills one row of the reward table. Widgets are bound by name, and SetContentImpl shows the rank
 * as an icon or a number, plus the first goods entry's quality, icon, count and name. It also
 * keeps the first item cell of the whole reward for the click tip and the effect.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITTRewardRankItem : ASUIItemBase
{
	/// <summary>
	/// 排名图片
	/// </summary>
	private UISprite rankSprite;
	/// <summary>
	/// 背景图片
	/// </summary>
	private UISprite qualitySprite ;
	/// <summary>
	/// 物品名
	/// </summary>
	private UILabel nameLabel;

	/// <summary>
	/// 排名名称
	/// </summary>
	private UILabel rankLabel;
	/// <summary>
	/// 物品数量
	/// </summary>
	private UILabel numLabel ;

	/// <summary>
	/// 物品颜色
	/// </summary>
	private GameObject effectTexture ;
	private ItemCell mCell;

	public ProtoLottery.LotteryRewardItem Data{
		get;
		set;
	}

	/// <summary>
	/// 图标
	/// </summary>
	public UIIcon iconSptite{
		get;
		set;
	}

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

			case "rankSprite":
				rankSprite = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "qualitySprite":
				qualitySprite = widget.widgetGo.GetComponent<UISprite>();
                UIEventListener.Get(qualitySprite.gameObject).onClick = Item_Click;
				break;
			case "iconSprite":
				iconSptite = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "nameLabel":
				nameLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "rankLabel":
				rankLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "numLabel":
				numLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "effectTexture":
				effectTexture = widget.widgetGo;
				break;
        }
    }

    public override void SetContentImpl(object content)
    {
		this.Data = content as ProtoLottery.LotteryRewardItem;
		// Same rule as the ranking rows: a non-null icon name from CommonTools.GetIconByRank shows
		// the sprite and hides the text, otherwise the rank number is printed.
		string nameIcon = CommonTools.GetIconByRank(this.Data.rank);
		if (nameIcon != null)
		{
			rankSprite.spriteName = nameIcon;
			rankSprite.MakePixelPerfect();
			rankLabel.gameObject.SetActive(false);
		}else{
			rankSprite.gameObject.SetActive(false);
			rankLabel.gameObject.SetActive(true);
			rankLabel.text = this.Data.rank.ToString();
		}
		//奖励
		if(this.Data.reward.goodses.Count > 0 ){
			// Only the first goods entry is displayed. goodses must be non-null here, and with no
			// entries the labels and icon keep their previous values.
			ItemCell cell = CommonTools.GetItemCellForLite(this.Data.reward.goodses[0]);
			CommonTools.SetQuality(qualitySprite,cell.data.qualityType);
			this.iconSptite.IconID = cell.data.imageId;
			this.numLabel.text = cell.count.ToString();
			this.nameLabel.text = cell.data.name;
		}

        // The effect and the tip come from GetItemCell over the whole reward rather than from the
        // goods entry above; mCell stays unset when that list is empty.
        List<ItemCell> Afterall = CommonTools.GetItemCell(this.Data.reward);

        if (Afterall.Count > 0)
        {
            mCell = Afterall[0];
            CommonTools.SetGoodsEffect(effectTexture, mCell.data.effectId);
        }

    }
    public void Item_Click(GameObject go)
    {
        // Clicks before content was set, or on a reward with no item cells, do nothing.
        if(mCell != null)
        {
            TipsUtils.OpenTips(TipsSource.None, mCell);
        }
    }
}
