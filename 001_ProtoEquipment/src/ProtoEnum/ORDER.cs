namespace ProtoEnum
{
	/// <summary>Words of the puzzle lock, in the order of its tips text (0 to 7 around the wheel).</summary>
	[global::ProtoBuf.ProtoContract(Name=@"ORDER")]
	public enum ORDER
	{
		ORDER_QI = 0,
		ORDER_XUI = 1,
		ORDER_NEI = 2,
		ORDER_GONG = 3,
		ORDER_XUE = 4,
		ORDER_ZHEN = 5,
		ORDER_LI = 6,
		ORDER_DAO = 7
	}
}
