namespace ProtoGrade
{
	/// <summary>
	/// Command numbers of the Grade messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoGrade")]
	public enum ProtoGrade
	{
		C0770_GradeDataNotify = 770,
		C0771_GradeResp = 771,
		C0772_GradeLevelUpResp = 772,
		C0773_GradeInfoNotify = 773,
	}
}
