namespace ProtoAttri
{
	/// <summary>
	/// Command numbers of the Attri messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoAttri")]
	public enum ProtoAttri
	{
		C1101_RoleAttrPanelResp = 1101,
		C1103_WorldLevelResp = 1103,
	}
}
