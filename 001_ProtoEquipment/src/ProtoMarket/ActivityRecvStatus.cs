namespace ProtoMarket
{
	[global::ProtoBuf.ProtoContract(Name=@"ActivityRecvStatus")]
	public enum ActivityRecvStatus
	{
		UNRECEIVED = 0,
		TOBE_RECEIVED = 1,
		RECEIVED = 2
	}
}
