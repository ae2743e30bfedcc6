namespace ProtoSkill
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoSkill
	{
		C0328_SkillNoticeResp = 328,
		C1121_SkillReplaceNotifyMessage = 1121
	}
}
