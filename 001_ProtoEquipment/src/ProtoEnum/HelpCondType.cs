namespace ProtoEnum
{
	/// <summary>
	/// Condition types of an instance's help data (InstanceHelpDataItem.condType), as QuestUI's
	/// goal button reads them. No value has a source: they are numbered in order of first use,
	/// from 1, so that an unset condType (0) matches none.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"HelpCondType")]
	public enum HelpCondType
	{
		HELP_COND_TYPE_BOSS = 1,
		HELP_COND_TYPE_POS = 2,
		HELP_COND_TYPE_ORAGN_STRENGTH = 3,
	}
}
