/*
 * Shows one team member's head and name from a TeamBattleHeadItem. The career head icon is set
 * first as a fallback. A circular avatar container is then requested for the role id and replaces
 * the fallback only if loading succeeds. The container is built once per item and kept in
 * oneroleIcon for reuse.
 */
using ProtoTeamBattle;
using UnityEngine;

public class WaterHeadItem : ASUIItemBase
{
	private UIIcon icon;

	private UILabel name;

	private TeamBattleHeadItem team;

	private AvatarComponent oneroleIcon;

	private GameObject iconTexturePrefab;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Name":
			this.name = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Icon":
			this.icon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		this.team = (content as TeamBattleHeadItem);
		// oneroleIcon is null on the first call and is then filled in by SetHead, so later calls
		// reuse the same avatar object.
		this.SetHead(this.oneroleIcon, this.team);
	}

	public void SetHead(AvatarComponent roleIcon, TeamBattleHeadItem item)
	{
		if (item == null)
		{
			return;
		}
		this.name.text = item.name;
		CommonTools.SetCareerHead(this.icon, item.career, item.headIcon);
		// The prefab is loaded from Resources and instantiated only the first time; afterwards the
		// roleIcon passed in (this.oneroleIcon) is used.
		if (this.iconTexturePrefab == null)
		{
			this.iconTexturePrefab = (Resources.Load("UI/Mask/HeadContainer_circle") as GameObject);
			roleIcon = NGUITools.AddChild(this.icon.transform.parent.gameObject, this.iconTexturePrefab).GetComponent<AvatarComponent>();
			this.oneroleIcon = roleIcon;
		}
		this.UpdateHead(this.icon, item.career, item.roleId.ToString(), roleIcon, item.headIcon);
	}

	/// <summary>
	/// The fallback icon is shown until DateSet reports back. On success the avatar replaces it at
	/// 80x80, drawn 10 depth units above the icon. On failure the avatar is hidden and the career
	/// icon stays visible.
	/// </summary>
	public void UpdateHead(UIIcon ic, int id, string icid, AvatarComponent roleIcon, int headIco)
	{
		ic.gameObject.SetActive(true);
		roleIcon.DateSet(icid, delegate(bool isSuccess)
		{
			if (isSuccess)
			{
				ic.gameObject.SetActive(false);
				roleIcon.gameObject.SetActive(true);
				roleIcon.SetSize(80, 80).SetDepth(ic.GetComponent<UIWidget>().depth + 10);
			}
			else
			{
				roleIcon.gameObject.SetActive(false);
			}
		});
	}
}
