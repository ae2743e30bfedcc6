
/// <summary>
/// List cell for the relation container. It binds the "icon" widget to a UIIcon, adding one if
/// needed, and the "relation" label to mRelation. SetContentImpl then fills them from a
/// ClimbTeamIconItem's iconId and iconDesc.
/// </summary>
public class HeartTower_RelationItem : ASUIItemBase
{
	private UIIcon mIcon;
	private UILabel mRelation;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "icon")) {
				if (name == "relation") {
					mRelation = (widget as SUILableWidget).lable;
				}
			} else {
				mIcon = widget.widgetGo.EnsureComponent<UIIcon>();
			}
		}
	}

	public override void SetContentImpl(object content)
	{
		ProtoClimbTeam.ClimbTeamIconItem climbTeamIconItem = content as ProtoClimbTeam.ClimbTeamIconItem;
		mIcon.IconID = climbTeamIconItem.iconId;
		mRelation.text = climbTeamIconItem.iconDesc;
	}
}
