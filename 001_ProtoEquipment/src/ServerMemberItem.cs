/*
 * Shows a role's name and battle score in a list row. On click it opens the player operation view
 * for that role in inspect mode, unless the role is the local player.
 */
using UnityEngine;

public class ServerMemberItem : ASUIItemBase
{
	//<Defines
	private const int OPERATION_INSPECT = 3145749;
	//>

	//<Fields
	private UILabel mName;
	private UILabel mScore;
	private ProtoArena.ArenaCondRoleItem mMember;
	//>

	//<SteinUIItemBase

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
			case "NAME": mName = widget.widgetGo.GetComponent<UILabel>(); break;
			case "SCORE": mScore = widget.widgetGo.GetComponent<UILabel>(); break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if(content == null) return;
		
		mMember = content as ProtoArena.ArenaCondRoleItem;
		mName.text = mMember.roleName;
		mScore.text = mMember.battleScore.ToString();
	}

	//<Event Handles
	public void OnClickSelect()
	{
		// Clicking your own row does nothing; the PlayerOperationInfo singleton is filled with
		// this role before the role head module is called.
		if(!mMember.roleId.Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
		{
			PlayerOperationInfo info = PlayerOperationInfo.GetInstance();
			info.SetInfo(mMember.roleId, mMember.roleName, string.Empty, string.Empty, 0, mMember.career, OPERATION_INSPECT, Vector3.zero, null);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.CallPlayerOperationOpen, true);
		}
	}
}
