/*
 * Fills one row of the lottery ranking list. NGUI widgets are bound by GameObject name in
 * OnPostWidgetAssemble. SetContentImpl then takes a ProtoLottery.LotteryRewardItem and writes its
 * role info and first reward into those widgets. Rows without role info fall back to a counter
 * shared through the static UITurnTable.rankIndex, which UITurnTable resets before each fill.
 * Clicking the quality sprite opens an item tip for the stored reward.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITTRankItem : ASUIItemBase
{

	private ProtoGoodsCommon.TokenAndGoodsLiteItem Reward;
    /// <summary>
    /// 获奖者姓名
    /// </summary>
    private UILabel nameLabel;
    /// <summary>
    /// 获奖者积分
    /// </summary>
    private UILabel jiFenLabel;

    /// <summary>
    /// 获奖者排名
    /// </summary>
    private UILabel numLabel;
	/// <summary>
	/// 名次的图片
	/// </summary>
	private UISprite rankSprite;
	/// <summary>
	/// 物品数量
	/// </summary>
	private UILabel rewardNumLabel;
	
	/// <summary>
	/// 物品质量
	/// </summary>
	private UISprite rewardQualitySprite;
	/// <summary>
	/// 物品图片
	/// </summary>
	private UIIcon rewardIconSprite;
	/// <summary>
	/// 奖励的颜色
	/// </summary>
	private UITexture rewardTexture;

	/// <summary>
	/// 排行榜用户信息
	/// </summary>
	public ProtoLottery.LotteryRankItem Data{ get ; set ;}

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "NameLabel":
                nameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "JifenLabel":
                jiFenLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
			case "Sprite":
				rankSprite = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "numLabel":
				numLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "qualitySprite":
				rewardQualitySprite = widget.GetComponent<UISprite>();
				UIEventListener.Get(widget.widgetGo).onClick = OnitemClick;
				break;
			case "iconSprite":
				rewardIconSprite = widget.GetComponent<UIIcon>();
				break;
			case "rewardNumLabel":
				rewardNumLabel = widget.GetComponent<UILabel>();
				break;
			case "effectTexture":
				rewardTexture = widget.GetComponent<UITexture>();
				break;
        }
    }

    public override void SetContentImpl(object content)
    {
		// Incremented on every call, even for null content. With the counter reset to 0 before a
		// fill, the third row filled sees 3, and that value is what a row without role info shows
		// below.
		UITurnTable.rankIndex += 1;
		if(content == null){return;}

		this.Data = (content as ProtoLottery.LotteryRewardItem).roleInfo;
		if(this.Data != null){
			nameLabel.text = this.Data.roleName;
			jiFenLabel.text = string.Format("{0}:{1}",ManualLangCommon.GetString(51013),this.Data.score);
			string nameIcon = CommonTools.GetIconByRank(this.Data.rank);
			// A rank for which CommonTools.GetIconByRank returns a non-null icon name shows the
			// sprite and hides the number. Any other rank is printed as plain text instead.
			if (nameIcon != null)
			{
				rankSprite.spriteName = nameIcon;
				rankSprite.MakePixelPerfect();
                numLabel.gameObject.SetActive(false);
			}
			else
			{
                rankSprite.gameObject.SetActive(false);
				numLabel.gameObject.SetActive(true);
				numLabel.text = this.Data.rank.ToString();
			}
		}else{
			// No role on this row: the name becomes localised text 1000613, the score label is
			// hidden and the position comes from rankIndex rather than Data.rank.
			nameLabel.text = ManualLangCommon.GetString(1000613);
			rankSprite.gameObject.SetActive(false);
			numLabel.gameObject.SetActive(true);
			numLabel.text = UITurnTable.rankIndex.ToString();
			jiFenLabel.gameObject.SetActive(false);
		}

		Reward = (content as ProtoLottery.LotteryRewardItem).reward;
		if (this.Reward != null)
		{
			// Tokens take precedence over goods, and only the first entry of either list is shown.
			// The token branch also overwrites the name label set above with the token type's
			// name. Only the goods branch sets quality and effect.
			if (Reward.tokens != null && Reward.tokens.Count > 0)
            {
                ProtoCommon.TokenTypeValueItem t = Reward.tokens[0];
                rewardIconSprite.IconID = CommonTools.GetTokenTypeIcon(t.type);
                nameLabel.text = CommonTools.GetTokenTypeName(t.type);
                rewardNumLabel.text = t.num.ToString();
            }
            else if (Reward.goodses != null && Reward.goodses.Count > 0)
            {
                ProtoGoodsCommon.GoodsLiteItem g = Reward.goodses[0];
                rewardIconSprite.IconID = g.imageId;
                rewardNumLabel.text = g.number.ToString();
                CommonTools.SetQuality(rewardQualitySprite, g.qualityType);
                CommonTools.SetGoodsEffect(rewardTexture.gameObject, g.effectId);
            }
		}

    }

    private void OnitemClick(GameObject pObj)
    {
        // Converts the whole stored reward into item cells and shows a tip for the first one; a
        // null or empty result opens nothing.
        List<ItemCell> Afterall = CommonTools.GetItemCell(Reward);

        if (Afterall != null && Afterall.Count > 0)
        {
            TipsUtils.OpenTips(TipsSource.None, Afterall[0]);
        }
    }
}
