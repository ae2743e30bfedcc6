namespace ProtoMarket
{
	/// <summary>Values of the ActivityRecvStatus field, read as plain ints by the callers.</summary>
	public static class ActivityRecvStatus
	{
		public const int UNRECEIVED = 0;
		public const int TOBE_RECEIVED = 1;
		public const int RECEIVED = 2;
	}
}
