namespace ProtoCommon
{
	/// <summary>
	/// Values of Attr as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Attr")]
	public enum Attr
	{
		ATTACK_PER = 0,
		ATTR_FLYING_HURT_PROB = 1,
		LUCKY_PER = 2,
	}
}
