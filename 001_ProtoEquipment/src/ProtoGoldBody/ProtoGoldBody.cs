namespace ProtoGoldBody
{
	/// <summary>
	/// Command numbers of the GoldBody messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoGoldBody")]
	public enum ProtoGoldBody
	{
		C1050_GoldBodyPanelResp = 1050,
		C1052_GoldBodyEquPosUpgradeResp = 1052,
		C1053_GoldBodyAttributeNotify = 1053,
		C1054_GoldBodyDescResp = 1054,
		C1055_GoldBodyInjectExpResp = 1055,
		C1056_GoldBodyEquipUpgradeInfoNotify = 1056,
	}
}
