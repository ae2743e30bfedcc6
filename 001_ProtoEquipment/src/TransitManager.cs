/*
 * A lazily created singleton that keeps the latest transit panel and transfer responses.
 * ProessTransitPanel stores the panel data, then either opens the transit UI or sends command 10,
 * which TransitModule turns into a refresh of the open UI. ProcessTransitTransferResult stores the
 * result and, on success, updates the role's stage, fires TransitSucessEvent and closes the UI.
 * ProcessSkillReplace rebuilds the normal skill list.
 */
using ProtoSkill;
using ProtoTransit;

public class TransitManager
{
	private static TransitManager minstance;

	public SteinSimpleDele TransitSucessEvent;

	private C2630_TransitPanelRespMessage mTransitPanelData;

	private C2631_TransitTransferRespMessage mTransferResult;

	public C2630_TransitPanelRespMessage TransitPanelData
	{
		get
		{
			return mTransitPanelData;
		}
	}

	public int CurrentInstanceID
	{
		get
		{
			// Reads through mTransitPanelData, so a panel response must already be stored.
			return mTransitPanelData.trailInstanceId;
		}
	}

	public int CurrentStage
	{
		get
		{
			// Reads through mTransferResult, so a transfer response must already be stored.
			return mTransferResult.stage;
		}
	}

	public static TransitManager GetInstance()
	{
		if (minstance == null)
		{
			minstance = new TransitManager();
		}
		return minstance;
	}

	public void ProessTransitPanel(C2630_TransitPanelRespMessage result)
	{
		mTransitPanelData = result;
		if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTransit.MODULE_ID))
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTransit.MODULE_ID, 0, null);
		}
		else
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTransit.MODULE_ID, 10, null);
		}
	}

	public void ProcessTransitTransferResult(C2631_TransitTransferRespMessage result)
	{
		mTransferResult = result;
		// A result of 1 is success and 0 shows the server's info text; any other value is only
		// stored.
		if (result.result == 1)
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 29, 23327);
			RoleCharacter.GetInstance().CharacterModel.TransitStage = result.stage;
			if (TransitSucessEvent != null)
			{
				TransitSucessEvent();
			}
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTransit.MODULE_ID, 0, null);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeadingRole.MODULE_ID, 8, null);
			return;
		}
		if (result.result == 0)
		{
			AlertHelper.Text(result.info);
		}
	}

	public void ProcessSkillReplace(C1121_SkillReplaceNotifyMessage message)
	{
		// The skill policy is set first and the list is cleared before refilling, so the list
		// holds exactly the message's skills when it is made active at the end.
		RoleCharacter.GetInstance().RolePlayer.SetSkillGroupPolicy(GameRolePlayer.SkillListType.NormalSkill, message.skillGroupPolicyItem);
		XBSkillList skillList = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill);
		skillList.Clear();
		foreach (RoleSkillItem skillItem in message.skillItems)
		{
			XBSkillInfo skill = new XBSkillInfo(skillItem);
			RoleCharacter.GetInstance().AddSkill(GameRolePlayer.SkillListType.NormalSkill, skill);
		}
		RoleCharacter.GetInstance().RolePlayer.ChangeActiveSkillList(GameRolePlayer.SkillListType.NormalSkill);
	}
}
