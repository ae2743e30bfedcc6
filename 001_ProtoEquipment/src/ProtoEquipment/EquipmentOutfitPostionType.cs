namespace ProtoEquipment
{
	/// <summary>
	/// Values of EquipmentOutfitPostionType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EquipmentOutfitPostionType")]
	public enum EquipmentOutfitPostionType
	{
		PROTO_EQUIPMIENT_OUTFIT_POSTION_TYPE_GUIDE = 0,
	}
}
