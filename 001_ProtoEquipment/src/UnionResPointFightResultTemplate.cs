/*
 * Fills one row of the guild-site battle result list from a GuildAltarRoleResultItem. The row
 * shows the rank as an icon or a number, then role name, guild name, kill count and damage.
 * OnPostWidgetAssemble binds each label by widget name, and SetContentImpl writes the values.
 */
using ProtoGuildAltar;
using UnityEngine;

public class UnionResPointFightResultTemplate : ASUIItemBase
{
	private UISprite mRankIcon;

	private UILabel mRankLabel;

	private UILabel mNameLabel;

	private UILabel mUnionLabel;

	private UILabel mKillLabel;

	private UILabel mDamageLabel;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "RankIcon"))
			{
				if (!(name == "Rank"))
				{
					if (!(name == "Name"))
					{
						if (!(name == "Union"))
						{
							if (!(name == "Kill"))
							{
								if (name == "Damage")
								{
									this.mDamageLabel = widget.widgetGo.GetComponent<UILabel>();
								}
							}
							else
							{
								this.mKillLabel = widget.widgetGo.GetComponent<UILabel>();
							}
						}
						else
						{
							this.mUnionLabel = widget.widgetGo.GetComponent<UILabel>();
						}
					}
					else
					{
						this.mNameLabel = widget.widgetGo.GetComponent<UILabel>();
					}
				}
				else
				{
					this.mRankLabel = widget.widgetGo.GetComponent<UILabel>();
				}
			}
			else
			{
				this.mRankIcon = widget.widgetGo.GetComponent<UISprite>();
			}
		}
	}

	public override void SetContentImpl(object content)
	{
		// Content of another type makes the cast null, so the field reads below require a
		// GuildAltarRoleResultItem.
		GuildAltarRoleResultItem guildAltarRoleResultItem = content as GuildAltarRoleResultItem;
		// When id is 2 or less, the icon for id + 1 is shown and the rank label blanked; e.g. id 0
		// asks GetIconByRank for 1. Otherwise the icon is hidden and the label shows id + 1; e.g.
		// id 5 shows 6.
		if (this.id <= 2)
		{
			this.mRankIcon.gameObject.SetActive(true);
			this.mRankIcon.spriteName = CommonTools.GetIconByRank(this.id + 1);
			this.mRankLabel.text = string.Empty;
		}
		else
		{
			this.mRankIcon.gameObject.SetActive(false);
			this.mRankLabel.text = (this.id + 1).ToString();
		}
		this.mNameLabel.text = guildAltarRoleResultItem.roleName;
		this.mUnionLabel.text = guildAltarRoleResultItem.guildName;
		this.mKillLabel.text = guildAltarRoleResultItem.killNum.ToString();
		this.mDamageLabel.text = guildAltarRoleResultItem.damage.ToString();
	}
}
